/*
 * Turns per-frame touch input into control state and dispatches it to whichever screen the game
 * state names. When input is allowed, _Update clears the key flags, advances the tap effect and,
 * on mobile platforms, raycasts every touch through both the UI camera and the default camera.
 * Each touch then goes by phase to the began handler, to Stationary, or to Ended. Stationary
 * rebuilds which keys are held this frame, and Ended releases the keys owned by a lifted touch.
 * The resulting direction is computed last in Update__Check. On Android the Escape key is checked
 * first and, when pressed, ends the frame's touch handling after closing or backing out of the
 * current screen.
 */
using UnityEngine;
using System;

/// <summary>
/// Init must run before the first _Update, because the mobile path indexes the touch arrays that
/// Init allocates. Most hit-testing helpers share the hit_Obj and object_Id fields as side outputs,
/// so their callers read those fields right after the call.
/// </summary>
public class Input__Manager : MyBehaviour {
	public Manager mag;
	public Input__Began began;
	public GameObject effect_Obj = null;
	public UISprite effect_Sprite = null;

	/// <summary>
	/// One control's per-frame flags. keep means a touch is on the control during this frame. prev
	/// keeps last frame's keep value. end is raised when the owning touch lifts and no earlier
	/// touch in the same frame holds the control.
	/// </summary>
	public class _Key {
		public bool prev = false;
		public bool start = false;
		public bool keep = false;
		public bool end = false;
	}
	/// <summary>
	/// The four directional keys, jump and action are all refreshed together each frame in
	/// Update__Refresh, and they are set again only by touches that land on their buttons.
	/// </summary>
	public _Key _up = new _Key();
	public _Key _down = new _Key();
	public _Key _left = new _Key();
	public _Key _right = new _Key();
	public _Key jump = new _Key();
	public _Key action = new _Key();

	/// <summary>
	/// Gates all of _Update, so nothing is read or dispatched while it is false.
	/// </summary>
	[NonSerialized] public bool is_Can_Input = false;
	/// <summary>
	/// Cleared at the start of each frame and set by any touch that holds a control button, so it
	/// means "a control was pressed this frame".
	/// </summary>
	[NonSerialized] public bool is_Input = false;

	/// <summary>
	/// Resolved facing on each axis, written only by Update__Check from the values in Directions.
	/// </summary>
	public class Direction { 
		public int horizontal = 0;
		public int vertical = 0;
	}
	/// <summary>
	/// Axis values: left and down are -1, right and up are 1, and _null (0) means no input on that
	/// axis.
	/// </summary>
	public class Directions {
		public readonly int _null = 0;
        public readonly int left = -1;
		public readonly int right = 1;
        public readonly int up = 1;
        public readonly int down = -1;
	}
	public Direction direction = new Direction();
	public Directions directions = new Directions();

	/// <summary>
	/// Set only while a touch holds the active record control (backward or forward). When it stays
	/// false through a frame, Update__Check ends the record's continuous run.
	/// </summary>
	[NonSerialized] public bool is_Build_Record = false;
	[NonSerialized] public bool is_Buy_Item = false;
    /// <summary>
    /// Index of the last button matched by Term__Inputs. Callers read it right after a successful
    /// match to learn which array element was touched.
    /// </summary>
    [NonSerialized] public int object_Id = 0;
    [NonSerialized] public int page_Direction = 0;
    /// <summary>
    /// The collider object of the hit most recently examined by Term__Input__Objects. It is
    /// overwritten even when that hit is not tagged as UI.
    /// </summary>
    [NonSerialized] public GameObject hit_Obj;
    
	/// <summary>
	/// State of the shrinking tap marker. active is true from Effect__Activate until the X scale
	/// reaches zero or below.
	/// </summary>
	public class _Effect {
		public bool active = false;
		public readonly float scale_Speed = 5f;
	}
	public _Effect _effect = new _Effect();

	/// <summary>
	/// Scratch space reused for each touch. distance (10) is the length passed to every RaycastAll,
	/// so colliders farther than 10 units from a camera are not hit.
	/// </summary>
	public class _Ray {
		public RaycastHit hit;
        public RaycastHit[] hits_Ui;
        public RaycastHit[] hits_Default;
        public Ray ray;
		public readonly int center_Z = -2;
		public readonly int distance = 10;
	}
	public _Ray _ray = new _Ray();

	#region "Touch"
	/// <summary>
	/// Per-touch positions for up to number_Limit touches. ui holds positions mapped through the UI
	/// camera, and _default holds positions mapped through the default camera. number is this
	/// frame's clamped touch count.
	/// </summary>
	public class _Touch {
        public class UI {
            public Vector2 position = new Vector2();
        }
		public class _Default {
			public Vector2 position = new Vector2();
			public bool start = false;
			public bool keep = false;
		}
		public int number = 0;
		/// <summary>
		/// Also used as the "no owner" value for touch_Ids. Touch indexes in the loop run from 0 to
		/// 4, so 5 never matches a live touch.
		/// </summary>
		public readonly int number_Limit = 5;
        public UI[] ui = null;
		public _Default[] _default = null;
		/// <summary>
		/// Cleared each frame in Touch_Start and set when any UI-tagged collider is touched while
		/// holding or lifting.
		/// </summary>
		public bool touch_UI = false;
	}
	public _Touch _touch = new _Touch();
	/// <summary>
	/// The touch index that currently owns each control button. All ids start at 0, so touch 0
	/// matches every control until a release resets an id to number_Limit.
	/// </summary>
	public class Touch_Ids {
		public int up = 0;
		public int down = 0;
		public int left = 0;
		public int right = 0;
        public int up_Left = 0;
        public int up_Right = 0;
        public int down_Left = 0;
        public int down_Right = 0;
		public int jump = 0;
		public int action = 0;
	}
	public Touch_Ids touch_Ids = new Touch_Ids();
    /// <summary>
    /// Only the touch with this index runs the toolbar logic at the top of Ended.
    /// </summary>
    [NonSerialized] public int touch_Id_Tile_Menu = 0;
    private Vector3 camera_Viewport_Point = new Vector3();
	#endregion

	#region "Init"
	/// <summary>
	/// Resets both direction axes to zero and allocates number_Limit (5) entries in each touch
	/// array. Calling it again replaces all entries and drops any stored positions.
	/// </summary>
	public void Init() {
		Set(ref direction.horizontal, directions._null);
		Set(ref direction.vertical, directions._null);
        _touch.ui = new _Touch.UI[_touch.number_Limit];
        _touch._default = new _Touch._Default[_touch.number_Limit];
        // Both arrays have number_Limit entries, so one loop fills the two of them.
        for (int a=0; a<_touch.ui.Length; a++) {
            _touch.ui[a] = new _Touch.UI();
            _touch._default[a] = new _Touch._Default();
        }
	}
    #endregion

    #region "UPDATE"
    /// <summary>
    /// The order is fixed. Refresh clears last frame's flags, the touch handlers set new ones, and
    /// only then does Update__Check turn them into a direction. If Check ran before the touches, it
    /// would always see released keys.
    /// </summary>
    public void _Update() {
		if (is_Can_Input) {
			Update__Refresh();
			Effect__Update();

			if (Term_Platform_Mobile()) {
				Mobile();
			}

			Update__Check();
		}
	}
	/// <summary>
	/// Clears every frame-scoped flag so that only touches seen this frame can set them again.
	/// </summary>
	private void Update__Refresh() {
		False(ref is_Input);

		Update__Refresh__Key(_up);
		Update__Refresh__Key(_down);
		Update__Refresh__Key(_left);
		Update__Refresh__Key(_right);
		Update__Refresh__Key(action);
		Update__Refresh__Key(jump);

		False(ref is_Build_Record);
		False(ref is_Buy_Item);
	}
	/// <summary>
	/// Saves last frame's hold into prev before clearing, so a held-to-released change stays
	/// visible after the refresh.
	/// </summary>
	private void Update__Refresh__Key(_Key Key) {
		Key.prev = Key.keep;
		Key.start = false;
		Key.keep = false;
		Key.end = false;
	}
	/// <summary>
	/// Resolves each axis from this frame's key flags. A start flag first writes its direction. The
	/// keep checks then override it. Example: only _left.keep is true, so the first horizontal
	/// check is skipped and the second finds right not held but left held, giving -1. When neither
	/// key is held, both checks write 0. When both are held, neither check runs, so the value from
	/// start or from an earlier frame stands.
	/// </summary>
	private void Update__Check() {
		if (_left.start) {
			direction.horizontal = directions.left;
		}
		if (_right.start) {
			direction.horizontal = directions.right;
		}
		if (_down.start) {
			direction.vertical = directions.down;
		}
		if (_up.start) {
			direction.vertical = directions.up;
		}
		// The check is split into two mirrored blocks so that a single held key wins over a
		// released opposite key.
		if (!_left.keep) {
			if (_right.keep) {
				direction.horizontal = directions.right;
			} else {
				direction.horizontal = directions._null;
			}
		}
		if (!_right.keep) {
			if (_left.keep) {
				direction.horizontal = directions.left;
			} else {
				direction.horizontal = directions._null;
			}
		}
		// Same pattern for the vertical axis. Up and down each override the other only when the
		// other is not held.
		if (!_up.keep) {
			if (_down.keep) {
				direction.vertical = directions.down;
			} else {
				direction.vertical = directions._null;
			}
		}
		if (!_down.keep) {
			if (_up.keep) {
				direction.vertical = directions.up;
			} else {
				direction.vertical = directions._null;
			}
		}

		// is_Build_Record was cleared in Update__Refresh and is set again only by holding the
		// matching record button, so releasing that button stops the record run on the next frame.
		if (!is_Build_Record) {
			mag.tile.record.Continue_End();
		}
	}
    #endregion

    #region "Effect"
    /// <summary>
    /// Shows the tap marker at the given x and y, with its scale reset to one and full alpha. It
    /// then shrinks in Effect__Update until it hides itself.
    /// </summary>
    public void Effect__Activate(Vector3 Position) {
		Active(effect_Obj, true);
		PosSet(effect_Obj, Position.x, Position.y);
		ScaleOne(effect_Obj);
		Sprite_Alpha(ref effect_Sprite, 1f);
		True(ref _effect.active);
	}
	/// <summary>
	/// Adds TiMe(scale_Speed).Opposite() to the marker's scale each frame while active. Once the X
	/// scale is at or below zero, the marker is disabled.
	/// </summary>
	private void Effect__Update() {
		if (_effect.active) {
			ScaleAdd(effect_Obj, TiMe(_effect.scale_Speed).Opposite());
			if (ScaleX(effect_Obj) <= 0f) {
				Effect__Disable();
			}
		}
	}
	/// <summary>
	/// Hides the marker by setting its alpha to 0 and clearing active. The object itself stays
	/// enabled.
	/// </summary>
	public void Effect__Disable() {
		False(ref _effect.active);
		Sprite_Alpha(ref effect_Sprite, 0f);
	}
    #endregion

    #region "MOBILE"
    /// <summary>
    /// Converts the mouse position into viewport space for the given camera and passes it to
    /// Screen_To_Local, which writes the result into Local_Position.
    /// </summary>
    private void Screen_To_Local_Mouse(Camera Camera, ref Vector2 Local_Position) {
        Screen_To_Local(Camera, Camera.ScreenToViewportPoint(Input.mousePosition), ref Local_Position);
	}
    /// <summary>
    /// Same conversion as the mouse version, but for the touch at index Touch_Id. That index must
    /// be below Input.touchCount.
    /// </summary>
    private void Screen_To_Local_Mobile(int Touch_Id, Camera Camera, ref Vector2 Local_Position) {
        Screen_To_Local(Camera, Camera.ScreenToViewportPoint(Input.GetTouch(Touch_Id).position), ref Local_Position);
	}
	/// <summary>
	/// Runs once per mobile frame before any touch is examined. It zeroes the count, clears
	/// touch_UI and every _default start/keep flag, then lets the active minigame or instrument
	/// prepare for this frame's input.
	/// </summary>
	private void Touch_Start() {
		Zero(ref _touch.number);
		False(ref _touch.touch_UI);
		for (int a=0; a<_touch._default.Length; a++) {
			False(ref _touch._default[a].start);
			False(ref _touch._default[a].keep);
		}

        // Only one instrument is notified, checked in the order piano, vibraphone, trumpet.
        if (mag.main.Term__State(_State.gameplay.active)) {
			if (mag.ui.gameplay.piano.Term_Active()) {
				mag.ui.gameplay.piano.Input_Start();
			} else if (mag.ui.gameplay.vibraphone.Term_Active()) {
				mag.ui.gameplay.vibraphone.Input_Start();
			} else if (mag.ui.gameplay.trumpet.Term_Active()) {
				mag.ui.gameplay.trumpet.Input_Update_Start();
			}
		} else if (mag.main.Term__State(_State.gameplay.penguin_Trap)) {
			mag.ui.gameplay.penguin_Trap.Ice_Cube__Input__Update__Start();
		} else if (mag.main.Term__State(_State.gameplay.connect_Four)) {
            mag.ui.gameplay.connect_Four.Piece__Input__Update__Start();
        }
	}
	/// <summary>
	/// Runs after all touches of the frame, so the same piano, vibraphone, trumpet or penguin-trap
	/// handler that was started in Touch_Start can finish its frame of input.
	/// </summary>
	private void Touch_End() {
		if (mag.main.Term__State(_State.gameplay.active)) {
			if (mag.ui.gameplay.piano.Term_Active()) {
				mag.ui.gameplay.piano.Input_End();
			} else if (mag.ui.gameplay.vibraphone.Term_Active()) {
				mag.ui.gameplay.vibraphone.Input_End();
			} else if (mag.ui.gameplay.trumpet.Term_Active()) {
				mag.ui.gameplay.trumpet.Input_Update_End();
			}
		} else if (mag.main.Term__State(_State.gameplay.penguin_Trap)) {
			mag.ui.gameplay.penguin_Trap.Ice_Cube__Input__Update__End();
		}
	}
	/// <summary>
	/// Android back handling runs first and, when it fires, skips Touch_Start, the touch loop and
	/// Touch_End for this frame.
	/// </summary>
	private void Mobile() {
		if (Mobile__Android__Back()) {
			return;
		}

        Touch_Start();
		// With zero touches, only Touch_Start and Touch_End run, so every key flag stays cleared
		// and a held control counts as released.
		if (Input.touchCount > 0) {
			Set(ref _touch.number, Input.touchCount);
			// The loop below indexes five-slot arrays, so the touch count is checked against
			// number_Limit first.
			Check_Limit_Bigger(ref _touch.number, _touch.number_Limit);
			for (int a=0; a<_touch.number; a++) {
                // Each touch gets two local positions, one per camera. UI handlers read _touch.ui,
                // and world and tile handlers read _touch._default.
                Screen_To_Local_Mobile(a, mag.camera.cameras[mag.camera._id.ui], ref _touch.ui[a].position);
                Screen_To_Local_Mobile(a, mag.camera.cameras[mag.camera._id._default], ref _touch._default[a].position);
                // A touch is cast once through the UI camera and once through the default camera.
                // The same _ray.ray field is reused, so it ends up holding the default-camera ray.
                _ray.ray = mag.camera.cameras[mag.camera._id.ui].ScreenPointToRay(Input.GetTouch(a).position);
                _ray.hits_Ui = Physics.RaycastAll(_ray.ray, _ray.distance);
                _ray.ray = mag.camera.cameras[mag.camera._id._default].ScreenPointToRay(Input.GetTouch(a).position);
                _ray.hits_Default = Physics.RaycastAll(_ray.ray, _ray.distance);
				// Began hands both hit lists to the began handler together with the touch index.
				// Moved is treated the same as Stationary, so dragging a finger keeps the held
				// controls held. Ended receives only the UI hits.
				if (Input.GetTouch(a).phase == TouchPhase.Began) {
                    began.Input(_ray.hits_Ui, _ray.hits_Default, a);
				} else if (Input.GetTouch(a).phase == TouchPhase.Stationary || Input.GetTouch(a).phase == TouchPhase.Moved) {
                    Stationary(_ray.hits_Ui, a);
				} else if (Input.GetTouch(a).phase == TouchPhase.Ended) {
                    Ended(_ray.hits_Ui, a);
				}
			}

            // Any frame with at least one touch resets the idle state of mag.multi.
            mag.multi.Idle_Reset();
		}
		Touch_End();
	}
    /// <summary>
    /// Returns true only on Android when Escape went down this frame, and then always returns true,
    /// even if no state below matched. The branches are grouped by gameplay, gameplay-menu, menu
    /// and network states. In each group the first state that matches gets its back or close
    /// action, so each press takes one step back.
    /// </summary>
    private bool Mobile__Android__Back() {
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {
            if (mag.main.Term__State__Gameplay()) {
                if (mag.main.Term__State(_State.gameplay.active)) {
                    // During plain gameplay and while it is hidden, the tutorial lock decides
                    // whether back may toggle the gameplay UI between the hide and active states.
                    if (mag.tutorial.Term_Lock()) {
                        mag.ui.gameplay.Hide(_State.gameplay.hide, false);
                    }
                } else if (mag.main.Term__State(_State.gameplay.hide)) {
                    if (mag.tutorial.Term_Lock()) {
                        mag.ui.gameplay.Hide(_State.gameplay.active, true);
                    }
                } else if (mag.main.Term__State(_State._update.updated)) {
                    mag.ui.menu.Close();
                } else if (mag.main.Term__State(_State._update.new_Version)) {
                    mag.ui.gameplay.update.Input__Update_Confirm__Back();
                } else if (mag.main.Term__State(_State.gameplay.tile_Edit)) {
                    mag.ui.gameplay.tile_Edit.Input_Quit();
                } else if (mag.main.Term__State(_State.gameplay.toggle)) {
                    mag.ui.gameplay.toggle_Mode.Close();
                } else if (mag.main.Term__State(_State.gameplay.playback)) {
                    mag.ui.gameplay.playback.Input__Back();
                } else if (mag.main.Term__State(_State.gameplay.free_Candys_Confirm)) {
                    mag.ui.gameplay.free_Candy.Input_Confirm_Close();
                } else if (mag.main.Term__State(_State.gameplay.tutorial_Skip_Confirm)) {
                    mag.tutorial.Input_Skip_Confirm_No();
                } else if (mag.main.Term__State(_State.gameplay.clock)) {
                    mag.ui.gameplay.clock.Close();
                } else if (mag.main.Term__State(_State.gameplay.calendar)) {
                    mag.ui.gameplay.calendar.Close();
                } else if (mag.main.Term__State(_State.gameplay.compass)) {
                    mag.ui.gameplay.compass.Close();
                } else if (mag.main.Term__State(_State.gameplay.calculator)) {
                    mag.ui.gameplay.calculator.Close();
                } else if (mag.main.Term__State(_State.gameplay.eye_Test_Paper)) {
                    mag.ui.gameplay.eye_Test_Paper.Close();
                } else if (mag.main.Term__State(_State.gameplay.crocodile_Dentist)) {
                    mag.ui.gameplay.crocodile_Dentist.Close();
                } else if (mag.main.Term__State(_State.gameplay.penguin_Trap)) {
                    mag.ui.gameplay.penguin_Trap.Close();
                } else if (mag.main.Term__State(_State.gameplay.connect_Four)) {
                    mag.ui.gameplay.connect_Four.Close();
                }
            } else if (mag.main.Term__State__Menu__Gameplay()) {
                if (mag.main.Term__State(_State.menu.tile)) {
                    if (mag.tutorial.Term_Lock()) {
                        mag.ui.menu.Close();
                    }
                } else if (mag.main.Term__State(_State.menu._tile.buy)) {
                    mag.ui.menu.tile.Input_Buy_Close();
                } else if (mag.main.Term__State(_State.menu._tile.candy_Not_Enough)) {
                    mag.ui.menu.tile.Candy_Not_Enough_Confirm_No();
                } else if (mag.main.Term__State(_State.menu.dressing)) {
                    // The dressing, main menu, world and world-save screens use their own tutorial
                    // checks, so each of them can block back separately.
                    if (mag.tutorial.Term_Lock_Input_Menu_Dressing_Close()) {
                        mag.ui.menu.Close();
                    }
                } else if (mag.main.Term__State(_State.menu._dressing.buy)) {
                    mag.ui.menu.dressing.Input__Buy__Close();
                } else if (mag.main.Term__State(_State.menu._dressing.candy_Not_Enough)) {
                    mag.ui.menu.dressing.Candy_Not_Enough__Confirm__No();
                } else if (mag.main.Term__State(_State.menu.photo)) {
                    mag.ui.gameplay.photo.Input_Menu_Close();
                }
            } else if (mag.main.Term__State__Menu__Menu()) {
                if (mag.main.Term__State(_State.menu.main)) {
                    if (mag.tutorial.Term_Lock_Input_Main_Menu_Close()) {
                        mag.ui.menu.Close();
                    }
                } else if (mag.main.Term__State(_State.menu.world)) {
                    if (mag.tutorial.Term_Lock_Input_Menu_World_Close()) {
                        mag.ui.menu.main.Main_(false);
                    }
                } else if (mag.main.Term__State(_State.menu._world._new.main)) {
                    mag.ui.menu.world.Main_Menu();
                } else if (mag.main.Term__State(_State.menu._world._new.confirm)) {
                    mag.ui.menu.world.Input_New_Confirm_No();
                } else if (mag.main.Term__State(_State.menu._world._new.terrain)) {
                    // The terrain, geology and size pages of new-world creation all return to the
                    // same new-world main page.
                    mag.ui.menu.world.New_Main(false);
                } else if (mag.main.Term__State(_State.menu._world._new.geology)) {
                    mag.ui.menu.world.New_Main(false);
                } else if (mag.main.Term__State(_State.menu._world._new.size)) {
                    mag.ui.menu.world.New_Main(false);
                } else if (mag.main.Term__State(_State.menu._world.save)) {
                    if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Close()) {
                        mag.ui.menu.world.Main_Menu();
                    }
                } else if (mag.main.Term__State(_State.menu._world.save_Confirm)) {
                    if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Confirm_No()) {
                        mag.ui.menu.world.Input_Save_Confirm_No();
                    }
                } else if (mag.main.Term__State(_State.menu._world.load)) {
                    mag.ui.menu.world.Main_Menu();
                } else if (mag.main.Term__State(_State.menu._world.load_Confirm)) {
                    mag.ui.menu.world.Input_Load_Confirm_No();
                } else if (mag.main.Term__State(_State.menu._world.delete)) {
                    mag.ui.menu.world.Main_Menu();
                } else if (mag.main.Term__State(_State.menu._world.delete_Confirm)) {
                    mag.ui.menu.world.Input_Delete_Confirm_No();
                } else if (mag.main.Term__State(_State.menu._world.slot.buy)) {
                    mag.ui.menu.world.Input_Data_Slot_Add_Close();
                } else if (mag.main.Term__State(_State.menu._world.slot.candy_Not_Enough)) {
                    mag.ui.menu.world.Data_Slot_Add_Candy_Not_Enough_No();
                } else if (mag.main.Term__State(_State.menu.shop)) {
                    mag.ui.menu.main.Main_(false);
                } else if (mag.main.Term__State(_State.menu.get_Candys)) {
                    began.menu.Get_Candys__Close();
                } else if (mag.main.Term__State(_State.menu.free_Candys_Confirm)) {
                    mag.ui.menu.get_Candy.Input_Confirm_Close();
                } else if (mag.main.Term__State(_State.menu.iap_Closed_Message)) {
                    mag.ui.menu.get_Candy.Input_Message();
                } else if (mag.main.Term__State(_State.menu.unlock.tile.menu)) {
                    mag.ui.menu.unlock.Menu_Back();
                } else if (mag.main.Term__State(_State.menu.unlock.tile._all.confirm)) {
                    mag.ui.menu.unlock.Tile_Menu();
                } else if (mag.main.Term__State(_State.menu.unlock.tile._all.candy_Not_Enough)) {
                    mag.ui.menu.unlock.Tile_Buy_All_Candy_Not_Enough_No();
                } else if (mag.main.Term__State(_State.menu.unlock.tile.type)) {
                    mag.ui.menu.unlock.Tile_Type_Back();
                } else if (mag.main.Term__State(_State.menu.unlock.tile._type.confirm)) {
                    mag.ui.menu.unlock.Tile_Type();
                } else if (mag.main.Term__State(_State.menu.unlock.tile._type.candy_Not_Enough)) {
                    mag.ui.menu.unlock.Tile_Buy_Type_Candy_Not_Enough_No();
                } else if (mag.main.Term__State(_State.menu.unlock.dressing.menu)) {
                    mag.ui.menu.unlock.Menu_Back();
                } else if (mag.main.Term__State(_State.menu.unlock.dressing._all.confirm)) {
                    mag.ui.menu.unlock.Dressing_Menu();
                } else if (mag.main.Term__State(_State.menu.unlock.dressing._all.candy_Not_Enough)) {
                    mag.ui.menu.unlock.Dressing_Buy_All_Candy_Not_Enough_No();
                } else if (mag.main.Term__State(_State.menu.unlock.dressing.type)) {
                    mag.ui.menu.unlock.Dressing_Type_Back();
                } else if (mag.main.Term__State(_State.menu.unlock.dressing._type.confirm)) {
                    mag.ui.menu.unlock.Dressing_Type();
                } else if (mag.main.Term__State(_State.menu.unlock.dressing._type.candy_Not_Enough)) {
                    mag.ui.menu.unlock.Dressing_Buy_Type_Candy_Not_Enough_No();
                } else if (mag.main.Term__State(_State.menu.profile)) {
                    mag.ui.menu.profile.Back();
                } else if (mag.main.Term__State(_State.menu.task)) {
                    mag.ui.menu.task.Back();
                } else if (mag.main.Term__State(_State.menu.setting)) {
                    mag.ui.menu.main.Main_(false);
                } else if (mag.main.Term__State(_State.menu._setting.sound)) {
                    // Every setting sub-page except language goes back to the settings main page
                    // through Main_(true). Language uses its own Back.
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.ui)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.graphic)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.multiplayer)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.player)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.language)) {
                    mag.ui.menu.setting.language.Back();
                } else if (mag.main.Term__State(_State.menu._setting.update)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.advertise)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu._setting.protect)) {
                    mag.ui.menu.setting.Main_(true);
                } else if (mag.main.Term__State(_State.menu.rate_It_Confirm)) {
                    mag.ui.menu.main.Rate_It__Confirm__Input__No();
                } else if (mag.main.Term__State(_State.menu.download)) {
                    mag.ui.menu.download.Back();
                } else if (mag.main.Term__State(_State.menu.message)) {
                    mag.ui.menu.message.Back();
                } else if (mag.main.Term__State(_State.menu.contact)) {
                    mag.ui.menu.contact.Back();
                } else if (mag.main.Term__State(_State.menu.about)) {
                    mag.ui.menu.about.Back();
                } else if (mag.main.Term__State(_State.menu.homepage_Confirm)) {
                    mag.ui.menu.main.Homepage__Confirm__Input__No();
                } else if (mag.main.Term__State(_State.menu._tutorial.confirm)) {
                    mag.ui.menu.main.Tutorial__Confirm__Input__No();
                } else if (mag.main.Term__State(_State.menu._quit.confirm)) {
                    mag.ui.menu.main.Quit__Confirm__Input__No();
                } else if (mag.main.Term__State(_State.menu.texture)) {
                    mag.ui.texture.Close();
                }
            } else if (mag.main.Term__State__Network()) {
                if (mag.main.Term__State(_State.network.single.menu)) {
                    mag.network.single.Menu__Close();
                } else if (mag.main.Term__State(_State.network.single.multiplayer)) {
                    mag.network.single.Menu();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.main)) {
                    mag.network.single.multiplayer.world.Main__Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.main)) {
                    mag.network.single.multiplayer.world.Main_();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating)) {
                    mag.network.single.multiplayer.world.create.Quick_Create__Creating__Close();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.create_Fail)) {
                    mag.network.single.multiplayer.world.create.Quick_Create__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.room_Name.main)) {
                    mag.network.single.multiplayer.world.create.configure.Room_Name__Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.type.main)) {
                    mag.network.single.multiplayer.world.create.configure.Type__Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.region)) {
                    mag.network.single.multiplayer.world.region.Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.main)) {
                    mag.network.single.multiplayer.world.create.configure.Setting__Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.confirm)) {
                    mag.network.single.multiplayer.world.create.configure.Setting__Confirm__Input__No();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating)) {
                    mag.network.single.multiplayer.world.create.configure.Connect__Creating__Close();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.create_Fail)) {
                    mag.network.single.multiplayer.world.create.configure.Connect__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.process)) {
                    mag.network.single.multiplayer.world.Main_();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.region)) {
                    mag.network.single.multiplayer.world.region.Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.select_Room)) {
                    mag.network.single.multiplayer.world.join.select_Room.Back();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.password_Wrong)) {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Password_Wrong_Ok();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite)) {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Join_Cancel();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.join_Fail)) {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Join_Room_Fail_Ok();
                } else if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite_Rejected)) {
                    mag.network.single.multiplayer.world.join.select_Room.Input_Invite_Rejected_Ok();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.main)) {
                    mag.network.single.Menu();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.share.select)) {
                    mag.network.single.world_Cloud.Menu();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.share.detail)) {
                    mag.network.single.world_Cloud.share.Detail__Back();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.share.upload.timeout)) {
                    mag.network.single.world_Cloud.share.Upload__Input__Timeout__OK();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.download.select)) {
                    mag.network.single.world_Cloud.download.Select__Back();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.download.detail)) {
                    mag.network.single.world_Cloud.download.Detail__Back();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.download.data)) {
                    mag.network.single.world_Cloud.download.Detail();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.download.data_Confirm)) {
                    mag.network.single.world_Cloud.download.Data__Confirm__No();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.download.timeout)) {
                    mag.network.single.world_Cloud.download.Download__Input__Timeout__OK();
                } else if (mag.main.Term__State(_State.network.single.world_Cloud.download.data_Success)) {
                    mag.network.single.world_Cloud.download.Download__Success__Confirm__No();
                } else if (mag.main.Term__State(_State.network.account.offline)) {
                    mag.account.offline.Close();
                } else if (mag.main.Term__State(_State.network.account.login.boku_Id.entry)) {
                    mag.account.login.Boku_Id__Back();
                } else if (mag.main.Term__State(_State.network.account.login.password.entry)) {
                    mag.account.login.Password__Back();
                } else if (mag.main.Term__State(_State.network.account.login._login.fail)) {
                    mag.account.login.Login__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.reset_Password.email.entry)) {
                    mag.account.reset_Password.Back();
                } else if (mag.main.Term__State(_State.network.account.reset_Password.reset.confirm)) {
                    mag.account.reset_Password.Reset__Confirm__Input__No();
                } else if (mag.main.Term__State(_State.network.account.reset_Password.reset.success)) {
                    mag.account.reset_Password.Reset__Success__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.reset_Password.reset.fail)) {
                    mag.account.reset_Password.Reset__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.sign_Up.boku_Id.entry)) {
                    mag.account.sign_Up.Boku_Id__Back();
                } else if (mag.main.Term__State(_State.network.account.sign_Up.password.entry)) {
                    mag.account.sign_Up.Password__Back();
                } else if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.success)) {
                    mag.account.sign_Up.Sign_Up__Success__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.same_Id)) {
                    mag.account.sign_Up.Sign_Up__Same_Id__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.fail)) {
                    mag.account.sign_Up.Sign_Up__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.main)) {
                    mag.account.main.Menu__Back();
                } else if (mag.main.Term__State(_State.network.account.message.list)) {
                    mag.account.message_List.Back();
                } else if (mag.main.Term__State(_State.network.account.message.chat.main)) {
                    mag.account.message_Chat.Back();
                } else if (mag.main.Term__State(_State.network.account.friend.list)) {
                    mag.account.friend_List.Back();
                } else if (mag.main.Term__State(_State.network.account.friend.main)) {
                    mag.account.friend_Profile.Main__Back();
                } else if (mag.main.Term__State(_State.network.account.friend.detail)) {
                    mag.account.friend_Profile.Detail__Back();
                } else if (mag.main.Term__State(_State.network.account.friend.more)) {
                    mag.account.friend_Profile.More__Back();
                } else if (mag.main.Term__State(_State.network.account.friend._more.confirm.reject_Message)) {
                    mag.account.friend_Profile.More__Input__Reject_Message__Confirm__No();
                } else if (mag.main.Term__State(_State.network.account.friend._more.confirm.relieve_Reject)) {
                    mag.account.friend_Profile.More__Input__Relieve_Reject__Confirm__No();
                } else if (mag.main.Term__State(_State.network.account.friend._more.confirm.remove_Friend)) {
                    mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__No();
                } else if (mag.main.Term__State(_State.network.account.friend_Verify.list)) {
                    mag.account.friend_Verify.List__Back();
                } else if (mag.main.Term__State(_State.network.account.friend_Verify.verify.main)) {
                    mag.account.friend_Verify.Verify__Back();
                } else if (mag.main.Term__State(_State.network.account.friend_Verify.decline_Confirm)) {
                    mag.account.friend_Verify.Input__Verify__Confirm__Decline__No();
                } else if (mag.main.Term__State(_State.network.account.friend_Verify.detail)) {
                    mag.account.friend_Verify.Detail__Back();
                } else if (mag.main.Term__State(_State.network.account.friend_Verify.success)) {
                    mag.account.friend_Verify.Success__Back();
                } else if (mag.main.Term__State(_State.network.account.add_Friend.search.main)) {
                    mag.account.add_Friend.Search__Back();
                } else if (mag.main.Term__State(_State.network.account.add_Friend.submit.main)) {
                    mag.account.add_Friend.Submit__Back();
                } else if (mag.main.Term__State(_State.network.account.add_Friend.detail)) {
                    mag.account.add_Friend.Detail__Back();
                } else if (mag.main.Term__State(_State.network.account.blacklist.list)) {
                    mag.account.blacklist.List__Back();
                } else if (mag.main.Term__State(_State.network.account.blacklist.main)) {
                    mag.account.blacklist.Main__Back();
                } else if (mag.main.Term__State(_State.network.account.blacklist.confirm)) {
                    mag.account.blacklist.Main__Input__Blacklist_Relieve__Confirm__No();
                } else if (mag.main.Term__State(_State.network.account.blacklist.detail)) {
                    mag.account.blacklist.Detail__Back();
                } else if (mag.main.Term__State(_State.network.account.my_Account.detail)) {
                    mag.account.my_Account.Detail__Back();
                } else if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.edit)) {
                    mag.account.portrait_Edit.Input__Button__Ok();
                } else if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.buy)) {
                    mag.account.portrait_Edit.Input__Buy__Close();
                } else if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.candy_Not_Enough)) {
                    mag.account.portrait_Edit.Candy_Not_Enough__Confirm__No();
                } else if (mag.main.Term__State(_State.network.account.my_Account.edit_Email.entry)) {
                    mag.account.my_Account.Edit_Email__Back();
                } else if (mag.main.Term__State(_State.network.account.my_Account.edit_Email.upload.fail)) {
                    mag.account.my_Account.Edit_Email__Upload__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.change_Password.old_Password.entry)) {
                    mag.account.change_Password.Old_Password__Back();
                } else if (mag.main.Term__State(_State.network.account.change_Password.old_Password.check__Fail)) {
                    mag.account.change_Password.Old_Password__Check__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.change_Password.new_Password.entry)) {
                    mag.account.change_Password.New_Password__Back();
                } else if (mag.main.Term__State(_State.network.account.change_Password.change.success)) {
                    mag.account.change_Password.Change__Success__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.change_Password.change.fail)) {
                    mag.account.change_Password.Change__Fail__Input__Ok();
                } else if (mag.main.Term__State(_State.network.account.logout.confirm)) {
                    mag.account.main.Logout__Confirm__No();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.chat)) {
                    mag.multi.chat.Close();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.player_List)) {
                    mag.multi.Player_List__Close();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.guest_Profile)) {
                    mag.multi.guest_Profile.Back();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.guest_Detail)) {
                    mag.multi.guest_Detail.Back();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.kick_Confirm)) {
                    mag.multi.guest_Profile.Kick_Confirm__Input__No();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.set_Value)) {
                    mag.multi.give_Candy.Back();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.confirm)) {
                    mag.multi.give_Candy_Confirm.Back();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.message_Confirm)) {
                    mag.multi.give_Candy_Confirm.Confirm__Input__No();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.room)) {
                    mag.multi.room.Back();
                } else if (mag.main.Term__State(_State.network.multiplayer.common.menu.disconnect.confirm)) {
                    mag.multi.Disconnect__Confirm__No();
                } else if (mag.main.Term__State(_State.network.multiplayer.server.menu)) {
                    mag.ui.menu.Close();
                } else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.list)) {
                    // The invite-verify list and both data-transfer screens all return to server
                    // menu page 1.
                    mag.multi.server.Menu(1);
                } else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.confirm)) {
                    mag.multi.server.Invite_Verify__Input__Confirm__No();
                } else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.world_Data_Transfer)) {
                    mag.multi.server.Menu(1);
                } else if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.beside_Data_Transfer)) {
                    mag.multi.server.Menu(1);
                } else if (mag.main.Term__State(_State.network.multiplayer.server.setting)) {
                    mag.multi.Setting_Back();
                } else if (mag.main.Term__State(_State.network.multiplayer.client.menu)) {
                    mag.ui.menu.Close();
                } else if (mag.main.Term__State(_State.network.multiplayer.client.disconnect.message)) {
                    mag.ui.menu.Close();
                }
            }
            // Returning true stops all touch handling in Mobile for this frame, which also holds
            // when no branch matched the current state.
            return true;
		}
        return false;
    }
    #endregion

    #region "Stationary"
    /// <summary>
    /// Handles one touch that is held or moving. It marks the touch as held, then lets
    /// Stationary__UI set control keys and report whether UI or a control was touched. After that,
    /// it tests the active instrument or minigame objects. An early return from those tests skips
    /// the tile-edit, shovel and slider handling below.
    /// </summary>
    private void Stationary(RaycastHit[] Hits, int Touch_Id) {
        True(ref _touch._default[Touch_Id].keep);
        bool is_Tap_UI = false;
        bool is_Tap_Control = false;

        // Stationary__UI must run first, because is_Tap_UI and is_Tap_Control gate the tile-edit
        // and shovel painting at the end.
        Stationary__UI(ref is_Tap_UI, ref is_Tap_Control, Hits, Touch_Id);

        if (mag.main.Term__State(_State.gameplay.active)) {
            if (mag.ui.gameplay.piano.Term_Active()) {
                // Black keys are tested across all hits before white keys, so a touch that hits
                // both registers as the black key.
                for (int a=0; a<Hits.Length; a++) {
                    if (Term__Input__Objects__Array(Hits, a, mag.ui.gameplay.piano.cls.key_Black_Objs)) {
                        True(ref is_Tap_UI);
                        mag.ui.gameplay.piano.Input_Key_Black_Stationary(object_Id);
                        return;
                    }
                }
                for (int a=0; a<Hits.Length; a++) {
                    if (Term__Input__Objects__Array(Hits, a, mag.ui.gameplay.piano.cls.key_White_Objs)) {
                        True(ref is_Tap_UI);
                        mag.ui.gameplay.piano.Input_Key_White_Stationary(object_Id);
                        return;
                    }
                }
            }

            if (mag.ui.gameplay.vibraphone.Term_Active()) {
                for (int a=0; a<Hits.Length; a++) {
                    if (Term__Input__Objects__Array(Hits, a, mag.ui.gameplay.vibraphone.cls.key_Objs)) {
                        True(ref is_Tap_UI);
                        // The vibraphone also gets this touch's UI-camera position along with the
                        // key index.
                        mag.ui.gameplay.vibraphone.Input_Key_Stationary(object_Id, _touch.ui[Touch_Id].position);
                        return;
                    }
                }
            }

            if (mag.ui.gameplay.trumpet.Term_Active()) {
                for (int a=0; a<Hits.Length; a++) {
                    if (Term__Input__Objects(Hits, a)) {
                        // The mouthpiece does not return, so the loop goes on and a valve hit
                        // further down the list can register in the same frame.
                        if (hit_Obj == mag.ui.gameplay.trumpet.cls.trumpet_Mouthpiece_Obj) {
                            True(ref is_Tap_UI);
                            mag.ui.gameplay.trumpet.Input_Mouthpiece();
                        } else {
                            if (Term__Inputs(hit_Obj, mag.ui.gameplay.trumpet.cls.trumpet_Valve_Objs)) {
                                True(ref is_Tap_UI);
                                mag.ui.gameplay.trumpet.Input_Valve(object_Id);
                                return;
                            }
                        }
                    }
                }
            }
        } else if (mag.main.Term__State(_State.gameplay.crocodile_Dentist)) {
			// In the crocodile-dentist state, only the voice button is handled, and every hit on
			// it calls the voice handler.
			for (int a=0; a<Hits.Length; a++) {
                if (Term__Input__Objects(Hits, a)) {
                    if (hit_Obj == mag.ui.gameplay.third__Button__Voice__Root) {
                        mag.ui.gameplay.table_Game.voice.Input__Stationary();
                    }
                }
            }
        } else if (mag.main.Term__State(_State.gameplay.penguin_Trap)) {
            // The cls null check protects against a penguin-trap screen whose content is not
            // loaded.
            if (mag.ui.gameplay.penguin_Trap.cls != null) {
                for (int a=0; a<Hits.Length; a++) {
                    if (Term__Input__Objects(Hits, a)) {
                        if (hit_Obj == mag.ui.gameplay.third__Button__Voice__Root) {
                            mag.ui.gameplay.table_Game.voice.Input__Stationary();
                        }
                        // The first ice cube whose colliders include the hit gets the hold, with
                        // its array index, and the method returns.
                        for (int b = 0; b < mag.ui.gameplay.penguin_Trap.cls.ice_Cubes.Length; b++) {
                            if (Term__Inputs(hit_Obj, mag.ui.gameplay.penguin_Trap.cls.ice_Cubes[b].colliders)) {
                                mag.ui.gameplay.penguin_Trap.Input__Ice_Cube__Stationary(b);
                                return;
                            }
                        }
                    }
                }
            }
		} else if (mag.main.Term__State(_State.gameplay.connect_Four)) {
			if (mag.ui.gameplay.connect_Four.cls != null) {
                for (int a=0; a<Hits.Length; a++) {
                    if (Term__Input__Objects(Hits, a)) {
                        if (hit_Obj == mag.ui.gameplay.third__Button__Voice__Root) {
                            mag.ui.gameplay.table_Game.voice.Input__Stationary();
                        }
                    }
                }
                // Only touch 0 can drag a connect-four piece, and only while a piece is taken. The
                // drag follows that touch's UI-camera position.
                if (mag.ui.gameplay.connect_Four._piece.take.active && Touch_Id == 0) {
                    mag.ui.gameplay.connect_Four.Piece__Input__Stationary(_touch.ui[Touch_Id].position);
                }
            }
        }

		// Tile editing receives both the screen-local and the converted world position, but only
		// when no UI-tagged object was under the touch.
		if (!is_Tap_UI) {
			if (mag.main.Term__State(_State.gameplay.tile_Edit)) {
				Vector2 World_Position = mag.converter.Position__Input__To__World(_touch._default[Touch_Id].position);
				mag.ui.gameplay.tile_Edit.Input_Stationary(_touch._default[Touch_Id].position, World_Position);
			}
		}

		// Shovel painting runs only when the touch is not on a control button, the game is in
		// plain gameplay with the shovel active, and the player's is_Tile_Change flag is set.
		if (!is_Tap_Control) {
			if (mag.main.state == _State.gameplay.active) {
				if (mag.ui.gameplay._shovel.is_Active) {
					if (mag.player.is_Tile_Change) {
						Vector2 World_Position = mag.converter.Position__Input__To__World(_touch._default[Touch_Id].position);
						mag.tile.paint._Update(World_Position, _touch._default[Touch_Id].position);
					}
				}
			}
		}

		// The sound slider and the two chat scrollers follow only touch 0, and only while their
		// own input is active. Example: a second finger (index 1) on the slider is ignored.
		if (mag.main.Term__State(_State.menu._setting.sound)) {
			if (Term__Touch__First(Touch_Id, mag.ui.menu.setting.__sound.input.active)) {
				mag.ui.menu.setting.Sound__Input__Stationary(_touch.ui[Touch_Id].position.x);
			}
		}
		if (mag.main.Term__State(_State.network.account.message.chat.main)) {
			if (Term__Touch__First(Touch_Id, mag.account.message_Chat._message.input.active)) {
				mag.account.message_Chat.Message__Input__Stationary(_touch._default[Touch_Id].position.y);
			}
		}
        if (mag.main.Term__State(_State.network.multiplayer.common.chat)) {
			if (Term__Touch__First(Touch_Id, mag.multi.chat._message.input.active)) {
				mag.multi.chat.Message__Pivot__Input__Stationary(_touch._default[Touch_Id].position.y);
			}
		}
	}
	/// <summary>
	/// Scans the UI-camera hits. Every UI-tagged hit marks the touch as a UI touch, even if it is
	/// not a button. The first control button found sets its key and records this touch as its
	/// owner. The method returns on most matches, so a single touch drives one button. Non-UI hits
	/// are skipped, and a UI hit that matches nothing lets the scan continue to later hits.
	/// </summary>
	private void Stationary__UI(ref bool Is_Tap_UI, ref bool Is_Tap_Control, RaycastHit[] Hits, int Touch_Id) {
		for (int a=0; a<Hits.Length; a++) {
			if (Term__Input__Objects(Hits, a)) {
				True(ref _touch.touch_UI);
				True(ref Is_Tap_UI);
				if (mag.main.Term__State(_State.gameplay.active)) {
					// The directional buttons are arrays, so several objects can act as the same
					// button. Term__Inputs also sets object_Id as a side effect.
					if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Left_Objs)) {
						Stationary__Control(ref _left, ref touch_Ids.left, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Right_Objs)) {
						Stationary__Control(ref _right, ref touch_Ids.right, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Up_Objs)) {
						Stationary__Control(ref _up, ref touch_Ids.up, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (Term__Inputs(hit_Obj, mag.ui.gameplay.button_Down_Objs)) {
						Stationary__Control(ref _down, ref touch_Ids.down, Touch_Id, ref Is_Tap_Control);
						return;
					}
					// Diagonal buttons hold two keys at once and are owned through their own touch
					// id, so either key can be released on its own later.
					if (hit_Obj == mag.ui.gameplay.button_Up_Left_Obj) {
						Stationary__Control__Corner(ref _up, ref _left, ref touch_Ids.up_Left, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (hit_Obj == mag.ui.gameplay.button_Up_Right_Obj) {
						Stationary__Control__Corner(ref _up, ref _right, ref touch_Ids.up_Right, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (hit_Obj == mag.ui.gameplay.button_Down_Left_Obj) {
						Stationary__Control__Corner(ref _down, ref _left, ref touch_Ids.down_Left, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (hit_Obj == mag.ui.gameplay.button_Down_Right_Obj) {
						Stationary__Control__Corner(ref _down, ref _right, ref touch_Ids.down_Right, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (hit_Obj == mag.ui.gameplay.button_Jump) {
						Stationary__Control(ref jump, ref touch_Ids.jump, Touch_Id, ref Is_Tap_Control);
						return;
					}
					if (hit_Obj == mag.ui.gameplay.button_Action) {
						Stationary__Control(ref action, ref touch_Ids.action, Touch_Id, ref Is_Tap_Control);
						return;
					}
					// The backward and forward buttons only run the record when the record's
					// current control type matches the button. Otherwise the scan continues.
					if (hit_Obj == mag.ui.gameplay.button_Backward_Root) {
						if (mag.tile.record._control.type == mag.tile.record._control.types.backward) {
							Stationary__UI__Build_Record();
							return;
						}
					} else if (hit_Obj == mag.ui.gameplay.button_Forward_Root) {
						if (mag.tile.record._control.type == mag.tile.record._control.types.forward) {
							Stationary__UI__Build_Record();
							return;
						}					
					} else if (hit_Obj == mag.ui.gameplay.button_Voice_Root) {
						// The voice button does not return, so later hits in the list are still
						// examined.
						mag.ui.voice.Input_Stationary();
					} else {
						// The piano's and vibraphone's upper and lower buttons are checked through
						// their active fields rather than Term_Active.
						if (mag.ui.gameplay.piano.active) {
							if (hit_Obj == mag.ui.gameplay.piano.cls.button_Upper_Obj) {
								mag.ui.gameplay.piano.Input_Upper_Stationary();
								return;
							}
							if (hit_Obj == mag.ui.gameplay.piano.cls.button_Lower_Obj) {
								mag.ui.gameplay.piano.Input_Lower_Stationary();
								return;
							}
						}
						if (mag.ui.gameplay.vibraphone.active) {
							if (hit_Obj == mag.ui.gameplay.vibraphone.cls.button_Upper_Obj) {
								mag.ui.gameplay.vibraphone.Input_Upper_Stationary();
								return;
							}
							if (hit_Obj == mag.ui.gameplay.vibraphone.cls.button_Lower_Obj) {
								mag.ui.gameplay.vibraphone.Input_Lower_Stationary();
								return;
							}
						}
					}
				} else if (mag.main.Term__State(_State.network.multiplayer.common.chat)) {
					// In multiplayer chat, the only held UI control is the chat voice button.
					if (hit_Obj == mag.multi.chat.cls.button__Voice__Root) {
						mag.multi.chat.Input__Voice__Stationary();
						return;
					}
				}
			}
		}
    }
    /// <summary>
    /// Setting is_Build_Record keeps Update__Check from ending the record run this frame.
    /// </summary>
    private void Stationary__UI__Build_Record() {
        mag.tile.record.Continue_Run();
        True(ref is_Build_Record);
    }
    /// <summary>
    /// Marks the key as held and stores the touch index as its owner, so that Ended releases it
    /// only when this same touch lifts.
    /// </summary>
    private void Stationary__Control(ref _Key Key, ref int Input_Touch_Id, int Touch_Id, ref bool Is_Tap_Control) {
        True(ref is_Input);
        True(ref Key.keep);
        Set(ref Input_Touch_Id, Touch_Id);
        True(ref Is_Tap_Control);
    }
    /// <summary>
    /// Diagonal version: both keys are held and share one owner id. Example: touch 2 on up-left
    /// sets _up.keep and _left.keep and sets touch_Ids.up_Left to 2.
    /// </summary>
    private void Stationary__Control__Corner(ref _Key Key_1, ref _Key Key_2, ref int Input_Touch_Id, int Touch_Id, ref bool Is_Tap_Control) {
        True(ref is_Input);
        True(ref Key_1.keep);
        True(ref Key_2.keep);
        Set(ref Input_Touch_Id, Touch_Id);
        True(ref Is_Tap_Control);
    }
    #endregion

    #region "Ended"
    /// <summary>
    /// Handles a lifted touch. When it is the toolbar's touch, a release over a toolbar slot, or
    /// anywhere while toolbar input is active, ends the toolbar input and returns before any
    /// control is released. After that, each control owned by this touch is released, and tile
    /// editing gets the release position.
    /// </summary>
    private void Ended(RaycastHit[] Hits, int Touch_Id) {
        if (touch_Id_Tile_Menu == Touch_Id) {
            bool is_Tap_Button = false;
            for (int a=0; a<Hits.Length; a++) {
                if (Term__Input__Objects(Hits, a)) {
                    True(ref _touch.touch_UI);
                    True(ref is_Tap_Button);

                    // With the tutorial lock closed, any UI hit makes the method return here,
                    // before toolbar input ends and before the controls owned by this touch are
                    // released.
                    if (!mag.tutorial.Term_Lock()) {
                        return;
                    }
                    if (mag.main.Term__State(_State.gameplay.active)) {
                        // Lifting over a slot passes the slot's array index, taken from object_Id.
                        if (Term__Inputs(hit_Obj, mag.ui.gameplay.toolbar.slot_Objs)) {
                            mag.ui.gameplay.toolbar.Input_End(object_Id);
                            return;
                        }
                    }
                }
            }

            if (mag.main.Term__State(_State.gameplay.active)) {
                // Lifting elsewhere while toolbar input is active passes the empty slot id.
                if (mag.ui.gameplay.toolbar._input.is_Active) {
                    mag.ui.gameplay.toolbar.Input_End(mag.ui.gameplay.toolbar.slot.id._null);
                    return;
                }
            }
        }

        // Each control is checked against its own owner id. Only those owned by this touch are
        // released.
        Ended__Control(ref touch_Ids.up, Touch_Id, ref _up);
        Ended__Control(ref touch_Ids.down, Touch_Id, ref _down);
        Ended__Control(ref touch_Ids.left, Touch_Id, ref _left);
        Ended__Control(ref touch_Ids.right, Touch_Id, ref _right);
        Ended__Control__Corner(ref touch_Ids.up_Left, Touch_Id, ref _up, ref _left);
        Ended__Control__Corner(ref touch_Ids.up_Right, Touch_Id, ref _up, ref _right);
        Ended__Control__Corner(ref touch_Ids.down_Left, Touch_Id, ref _down, ref _left);
        Ended__Control__Corner(ref touch_Ids.down_Right, Touch_Id, ref _down, ref _right);
        Ended__Control(ref touch_Ids.jump, Touch_Id, ref jump);
        Ended__Control(ref touch_Ids.action, Touch_Id, ref action);

        if (mag.main.Term__State(_State.gameplay.tile_Edit)) {
            Vector2 World_Position = mag.converter.Position__Input__To__World(_touch._default[Touch_Id].position);
            mag.ui.gameplay.tile_Edit.Input_Ended(_touch._default[Touch_Id].position, World_Position);
        }
	}
    /// <summary>
    /// Releases a key only when this touch owns it and no touch handled earlier in this frame's
    /// loop holds the key. Example: touch 0 owned left, lifts, and no lower-index touch is on left,
    /// so touch_Ids.left becomes 5 and _left.end is set.
    /// </summary>
    private void Ended__Control(ref int Input_Touch_Id, int Touch_Id, ref _Key Key) {
        if (Input_Touch_Id == Touch_Id) {
            if (!Key.keep) {
                Set(ref Input_Touch_Id, _touch.number_Limit);
                True(ref Key.end);
            }
        }
    }
    /// <summary>
    /// The shared owner id is reset when either key is no longer held. end is raised only for the
    /// keys that are free, so a direction still held by another touch keeps going.
    /// </summary>
    private void Ended__Control__Corner(ref int Input_Touch_Id, int Touch_Id, ref _Key Key_1, ref _Key Key_2) {
        if (Input_Touch_Id == Touch_Id) {
            if (!Key_1.keep || !Key_2.keep) {
                Set(ref Input_Touch_Id, _touch.number_Limit);
                if (!Key_1.keep) {
                    True(ref Key_1.end);
                }
                if (!Key_2.keep) {
                    True(ref Key_2.end);
                }
            }
        }
    }
    #endregion

    #region "Term"
    /// <summary>
    /// True only when the hit is UI-tagged and its object is in Buttons. Both hit_Obj and object_Id
    /// are left set for the caller.
    /// </summary>
    public bool Term__Input__Objects__Array(RaycastHit[] Hit_Objects, int Id, GameObject[] Buttons) {
        if (Term__Input__Objects(Hit_Objects, Id) && Term__Inputs(hit_Obj, Buttons)) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Always overwrites hit_Obj with the hit's collider object, whatever the result. Returns true
    /// only when that object's tag equals str_UI. Id must be a valid index into Hit_Objects.
    /// </summary>
    public bool Term__Input__Objects(RaycastHit[] Hit_Objects, int Id) {
        hit_Obj = Hit_Objects[Id].collider.gameObject;
        if (hit_Obj.tag == str_UI) {
            return true;
        }
        return false;
    }
	/// <summary>
	/// Linear search that stores the first matching index in object_Id. When the same object
	/// appears twice, the lower index wins. An empty array returns false and leaves object_Id
	/// unchanged.
	/// </summary>
	public bool Term__Inputs(GameObject Hit_Object, GameObject[] Buttons) {
		for (int a=0; a<Buttons.Length; a++) {
			if (Hit_Object == Buttons[a]) {
				Set(ref object_Id, a);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// True only for touch index 0 while State is true, so multi-touch drags are limited to the
	/// first finger.
	/// </summary>
	public bool Term__Touch__First(int Touch_Id, bool State) {
		if (Touch_Id == 0 && State) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Compares the object with the two page buttons at indices page_Prev and page_Next. It sets
	/// page_Direction to prev_int or next_int, and prev is checked first. Buttons must be long
	/// enough for both indices.
	/// </summary>
	public bool Term__Input__Page(GameObject Hit_Object, GameObject[] Buttons) {
		if (Hit_Object == Buttons[page_Prev]) {
			Set(ref page_Direction, prev_int);
			return true;
		}
		if (Hit_Object == Buttons[page_Next]) {
			Set(ref page_Direction, next_int);
			return true;
		}
		return false;
	}
	#endregion
}
