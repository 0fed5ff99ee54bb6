/*
 * Drives the in-game HUD: it builds and mirrors the on-screen controls, keeps the clock, battery,
 * coordinate and network badges current, and shows or hides groups of widgets as modes change.
 * Init_First sets up each sub-panel and allocates the instrument roots array, and Init_Second then
 * picks a toolbar slot, shows the main roots and runs Layout. After that the owner calls _Update
 * every frame, while other parts of the program call the Enable, Check_Active, Hide and Network
 * methods when state changes. The nested classes hold the shared mutable state (timers, step ids,
 * remembered root index) and the readonly layout constants these methods read.
 */
using UnityEngine;

/// <summary>
/// Sub-panel references come first, followed by the scene objects this class positions and toggles.
/// Small state holders at the end of the field list are shared by the methods below.
/// </summary>
public class UI_Gameplay : MyBehaviour {
	// ## Mag ##
	public Manager mag;
	public UI_Gameplay_Storage storage;
	public UI_Gameplay_Toolbar toolbar;
	public UI_Gameplay_Message message;
	public UI_Gameplay_Update update;
	public UI_Gameplay_Playback playback;
	public UI_Gameplay_Photo photo;
	public UI_Gameplay_Video video;
	public UI_Gameplay_Tile_Edit tile_Edit;
	public UI_Gameplay_Toggle_Mode toggle_Mode;
	public UI_Gameplay_Window window;
	public UI_Gameplay_Free_Candy free_Candy;
	public UI_Gameplay_Clock clock;
	public UI_Gameplay_Calendar calendar;
	public UI_Gameplay_Compass compass;
	public UI_Gameplay_Calculator calculator;
	public UI_Gameplay_Eye_Test_Paper eye_Test_Paper;
	public UI_Gameplay_Instrument instrument;
	public UI_Gameplay_Piano piano;
	public UI_Gameplay_Vibraphone vibraphone;
	public UI_Gameplay_Drum_Kit drum_Kit;
	public UI_Gameplay_Trumpet trumpet;
	public UI_Gameplay_Temple_Block temple_Block;
	public UI_Gameplay_Taiko taiko;
	public UI__Gameplay__Table_Game table_Game;
	public UI__Gameplay__Crocodile_Dentist crocodile_Dentist;
	public UI__Gameplay__Penguin_Trap penguin_Trap;
	public UI__Gameplay__Connect_Four connect_Four;

	// ## Gameplay ##
	public Control control = new Control();

	public GameObject root;
	public GameObject main_Root;

	public GameObject top_Anchor_Left;
	public GameObject top_Anchor_Right;

	public GameObject top_Left_Pivot;
	public GameObject top_Right_Pivot;

	public GameObject top_Left_Root;
	public GameObject build_Record_Root;
	public GameObject button_Backward_Root;
	public GameObject button_Backward_Obj;
	public UISprite button_Backward_Sprite;
	public BoxCollider button_Backward_Collider;
	public GameObject button_Forward_Root;
	public GameObject button_Forward_Obj;
	public UISprite button_Forward_Sprite;
	public BoxCollider button_Forward_Collider;

	public GameObject chat_Root;
	public GameObject button_Chat_Obj;
	public UISprite button_Chat_Sprite;
	public BoxCollider button_Chat_Collider;

	public GameObject button_Voice_Root;
	public GameObject button_Voice_Obj;
	public UISprite button_Voice_Sprite;
	public BoxCollider button_Voice_Collider;

	public GameObject voice_Text_Root;
	public GameObject[] voice_Text_Objs;
	public UILabel[] voice_Text_Labels;

	public GameObject coord_Obj;
	public UILabel coord_Label;

	public GameObject button_Zoom_Root;
	public GameObject button_Zoom_Sprite_Obj;
	public UISprite button_Zoom_Sprite;
	public GameObject button_Zoom_Label_Obj;
	public UILabel button_Zoom_Label;
	public BoxCollider button_Zoom_Collider;

	public GameObject control_Pivot;
	public GameObject button_Up_Pivot;
	public GameObject button_Down_Pivot;
	public GameObject button_Left_Pivot;
	public GameObject button_Right_Pivot;

	public GameObject[] button_Up_Objs;
	public GameObject[] button_Down_Objs;
	public GameObject[] button_Left_Objs;
	public GameObject[] button_Right_Objs;

	public GameObject button_Up_Left_Obj;
	public GameObject button_Up_Right_Obj;
	public GameObject button_Down_Left_Obj;
	public GameObject button_Down_Right_Obj;

	public UISprite arrow_Key_Sprite;
	public BoxCollider[] button_Arrow_Colliders;

	public GameObject button_Action;
	public UISprite button_Action_Sprite;
	public BoxCollider button_Action_Collider;

	public GameObject button_Jump;
	public UISprite button_Jump_Sprite;
	public BoxCollider button_Jump_Collider;

	public GameObject bottom_Anchor_Left;
	public GameObject bottom_Anchor_Right;
	
	public GameObject[] bottom_Pivots;
	
	public GameObject button_Menu_Obj;
	public UISprite button_Menu_Sprite;
	public BoxCollider button_Menu_Collider;

	public GameObject clock_Root;
	public GameObject clock_Obj;
	public UILabel clock_Label;

	public GameObject battery_Obj;
	public UISprite battery_Sprite;
	public UISprite battery_Bg_Sprite;

	public GameObject button_Toolbar_Root;

	public GameObject button_Shovel_Root;
	public GameObject button_Shovel_Obj;
	public UISprite button_Shovel_Sprite;
	public BoxCollider button_Shovel_Collider;

	public GameObject button_Network_Obj;
	public UISprite button_Network_Sprite;
	public BoxCollider button_Network_Collider;
	public GameObject network_Prompt_Obj;
	public GameObject network_Prompt_Pivot;
	public UILabel network_Prompt_Label;

	public GameObject network_Text_Obj;
	public UILabel network_Text_Label;

	public GameObject button_Skip_Root;
	public GameObject button_Skip_Obj;

	public GameObject color_Root;
	public UISprite color_Sprite;

	public GameObject second_Root;

	public GameObject second_Bottom_Anchor_Right;

	public GameObject button_Hide;

	public GameObject button_Take_Photo;

	public GameObject button_Zoom_Playback_Obj;
	public UISprite button_Zoom_Playback_Sprite;

	public GameObject button_Zoom_Edit_Mode_Obj;
	public UISprite button_Zoom_Edit_Mode_Sprite;

	public GameObject second_Button_Skip_Root;
	public GameObject second_Button_Skip_Obj;

	public GameObject third__Root;

	public GameObject third__Top__Anchor__Left;

	public GameObject third__Top__Left__Pivot;

	public GameObject third__Button__Voice__Root;
	public GameObject third__Button__Voice__Obj;
	public UISprite third__Button__Voice__Sprite;

	public GameObject third__Voice__Text__Root;
	public GameObject[] third__Voice__Text__Objs;
	public UILabel[] third__Voice__Text__Labels;

	/// <summary>
	/// State objects are created inline, so Init_First can assign their step ids and curves without
	/// null checks.
	/// </summary>
	public _Edit_Mode _edit_Mode = new _Edit_Mode();
	public _Replays _replays = new _Replays();
	public _Clock _clock = new _Clock();
	public Battery battery = new Battery();
	public _Shovel _shovel = new _Shovel();
	public Network network = new Network();
	public _Layout _layout = new _Layout();
	public _Roots _roots = new _Roots();

	/// <summary>
	/// Allocated by Init_Roots with one slot per instrument id. Entries stay null until assigned
	/// elsewhere, and Roots_Enable skips null entries.
	/// </summary>
	public GameObject[] roots;


	// ===============
	// * _1_1_1_Init *
	// ===============
	public void Init_First() {
		// Runs first because Init_Second later scans toolbar.slots for the first non-empty tile.
		toolbar.Init(); // Set slots.

		playback.Init();

		Init_Coord();

		storage.Init();

		// Starts with the zoom-out button group hidden; passing false also skips the edit-mode
		// sprite refresh.
		Zoom_Out_Enable(false);

		Init_Clock();
		Clock_Check_Active();

		Init_Battery();
		Battery_Check_Active();

		Shovel_Refresh();

		// Assigns prompt and joining step ids and builds the prompt curve; Network__Refresh and
		// Network__Prompt__Update depend on these values.
		Network__Init();
		Active(button_Skip_Root, false);

		// Puts the color swatch at the depth reserved for the toggle-mode background color.
		Sprite_Depth(ref color_Sprite, _Sprite.depth.toggle_Mode.bg_Color);

		window.Init();

		photo.Init();
		video.Init();

		message.Init();

		free_Candy.Init();
		
		clock.Init();
		calendar.Init();
		compass.Init();
		calculator.Init();

		instrument.Init();

		piano.Init();
		vibraphone.Init();
		drum_Kit.Init();
		trumpet.Init();
		temple_Block.Init();

		table_Game.Init();

		crocodile_Dentist.Init();

		penguin_Trap.Init();

		connect_Four.Init();

		// Last step: allocates roots, which Roots_Enable indexes.
		Init_Roots();
	}

	// ================
	// * _1_1_2_Init_ *
	// ================
	public void Init_Second() {
		// Selects the first slot whose tile is not empty, then stops. If every slot is empty, the
		// select index keeps its previous value.
		for(int a=0; a<toolbar.slots.Length; a++) {
			if(toolbar.slots[a].tile_id != _Tile.id.empty) {
				Set(ref toolbar.slot.id.select, a);
				break;
			}
		}
		toolbar.TemP();
		toolbar.Refresh();

		tile_Edit.Init();

		// Shows main_Root and second_Root, while the third root group starts hidden.
		Enable();
		Active(mag.ui.gameplay.third__Root, false);
		
		Network__Refresh();

		// Layout runs last so that objects activated above are also positioned for the current
		// direction.
		Layout();
	}

	/// <summary>
	/// Mirrors the HUD for the layout direction by multiplying each constant X offset by d. For
	/// example, top_Left_Pivot goes to 22*d, so the same constants serve both directions. ScaleSetX
	/// with d or its opposite flips sprites, and label pivots switch between Left and Right so text
	/// grows away from its anchor.
	/// </summary>
	public void Layout() {
		int d = Global.layout.direction;

		// Anchors sit at half the screen width on each side; with d flipped, left and right
		// anchors swap sides.
		PosSetX(top_Anchor_Left, MyExtension.Opposite(MyExtension.Half(_Screen.width))*d);
		PosSetX(top_Anchor_Right, MyExtension.Half(_Screen.width)*d);

		PosSetX(top_Left_Pivot, _layout.position_X.top_Left.root*d);
		PosSetX(button_Backward_Root, MyExtension.Opposite(_layout.position_X.top_Left.button)*d);
		ScaleSetX(button_Backward_Obj, d);
		// The collider center is moved separately because flipping the object scale does not
		// reposition it.
		Collider_Center_X(ref button_Backward_Collider, _layout.position_X.top_Left.button_Left_Collider*d);
		PosSetX(button_Forward_Root, _layout.position_X.top_Left.button*d);
		// Forward uses the opposite of d so that it always faces away from the backward button.
		ScaleSetX(button_Forward_Obj, MyExtension.Opposite(d));

		PosSetX(button_Chat_Obj, MyExtension.Opposite(_layout.position_X.top_Left.button)*d);

		PosSetX(button_Voice_Root, _layout.position_X.top_Left.button*d);
		PosSetX(button_Voice_Obj, _layout.position_X.top_Left.voice.sprite*d);
		ScaleSetX(button_Voice_Obj, d);
		PosSetX(voice_Text_Root, _layout.position_X.top_Left.voice.text*d);
		// When d equals right, each label is pivoted on its left edge so text extends outward, and
		// each line is reset to x = 0 under voice_Text_Root.
		for(int a=0; a<voice_Text_Objs.Length; a++) {
			if(d == right) {
				voice_Text_Labels[a].pivot = UIWidget.Pivot.Left;
			} else {
				voice_Text_Labels[a].pivot = UIWidget.Pivot.Right;
			}
			PosSetX(voice_Text_Objs[a], 0.0f);
		}

		PosSetX(storage.button_Toggle_Obj, _layout.position_X.storage.toggle.button*d);
		PosSetX(storage.button_Toggle_Sprite_Obj, _layout.position_X.storage.toggle.sprite*d);
		PosSetX(storage.button_Toggle_Label_Obj, _layout.position_X.storage.toggle.text*d);
		// Storage buttons step by -21 per slot, from _1 = -78 to _6 = -183. Take_Photo and Camera
		// reuse the _1 and _2 slots.
		PosSetX(storage.button_Edit_Mode_Obj, _layout.position_X.storage.button._1*d);
		PosSetX(storage.button_Toggle_Mode_Root, _layout.position_X.storage.button._2*d);
		PosSetX(storage.button_Background_Obj, _layout.position_X.storage.button._3*d);
		PosSetX(storage.button_Period_Obj, _layout.position_X.storage.button._4*d);
		PosSetX(storage.button_Weather_Obj, _layout.position_X.storage.button._5*d);
		PosSetX(storage.button_Hide_Obj, _layout.position_X.storage.button._6*d);
		PosSetX(storage.button_Take_Photo_Obj, _layout.position_X.storage.button._1*d);
		PosSetX(storage.button_Camera_Obj, _layout.position_X.storage.button._2*d);
		PosSetX(storage.button_Root, _layout.position_X.button_Storage*d);
		ScaleSetX(storage.button_Pivot, d);

		PosSetX(button_Zoom_Root, _layout.position_X.zoom.button*d);
		PosSetX(button_Zoom_Sprite_Obj, _layout.position_X.zoom.sprite*d);
		ScaleSetX(button_Zoom_Sprite_Obj, d);
		PosSetX(button_Zoom_Label_Obj, _layout.position_X.zoom.text*d);
		Collider_Center_X(ref button_Zoom_Collider, _layout.position_X.zoom.collider*d);

		PosSetX(bottom_Anchor_Left, MyExtension.Opposite(MyExtension.Half(_Screen.width))*d);
		PosSetX(bottom_Anchor_Right, MyExtension.Half(_Screen.width)*d);

		PosSetX(button_Menu_Obj, _layout.position_X.menu.button*d);
		Collider_Center_X(ref button_Menu_Collider, _layout.position_X.menu.collider*d);

		PosSetX(clock_Root, _layout.position_X.clock*d);
		if(d == right) {
			clock_Label.pivot = UIWidget.Pivot.Left;
		} else {
			clock_Label.pivot = UIWidget.Pivot.Right;
		}
		PosSetX(clock_Obj, 0.0f);

		PosSetX(battery_Obj, _layout.position_X.battery*d);
		ScaleSetX(battery_Obj, d);
		
		ScaleSetX(toolbar.bg_Obj, d);
		PosSetX(toolbar.button_Dressing_Obj, _layout.position_X.button_Dressing*d);
		PosSetX(toolbar.slot_Root, _layout.position_X.slot_Root*d);
		// Slots are spaced evenly from slot_Root: slot 2 lands at 17*2*d = 34*d.
		for(int a=0; a<toolbar.slot_Objs.Length; a++) {
			PosSetX(toolbar.slot_Objs[a], _layout.position_X.slot_Interval*a*d);
		}
		PosSetX(toolbar.button_Dropper_Obj, _layout.position_X.button_Dropper*d);
		PosSetX(toolbar.button_Eraser_Obj, _layout.position_X.button_Eraser*d);

		PosSetX(button_Shovel_Root, _layout.position_X.button_Shovel*d);
		ScaleSetX(button_Shovel_Obj, d);

		PosSetX(button_Network_Obj, _layout.position_X.button_Network*d);
		PosSetX(network_Prompt_Obj, _layout.position_X.network_Prompt*d);

		PosSetX(button_Skip_Root, _layout.position_X.button_Skip*d);
		ScaleSetX(button_Skip_Obj, d);
		
		PosSetX(button_Hide, _layout.position_X.second.button._1*d);
		PosSetX(button_Take_Photo, _layout.position_X.second.button._2*d);

		// The playback zoom button is hidden in every layout; only the edit-mode zoom button is
		// positioned.
		False(button_Zoom_Playback_Obj);
		PosSetX(button_Zoom_Edit_Mode_Obj, _layout.position_X.second.button._3*d);

		PosSetX(second_Bottom_Anchor_Right, MyExtension.Half(_Screen.width)*d);

		PosSetX(second_Button_Skip_Root, _layout.position_X.button_Skip*d);
		ScaleSetX(second_Button_Skip_Obj, d);

		// The third root group repeats the top-left voice layout. Its voice root takes the
		// negative button offset, as the chat button does in the main group.
		PosSetX(third__Top__Anchor__Left, MyExtension.Opposite(MyExtension.Half(_Screen.width))*d);

		PosSetX(third__Top__Left__Pivot, _layout.position_X.top_Left.root*d);

		PosSetX(third__Button__Voice__Root, MyExtension.Opposite(_layout.position_X.top_Left.button)*d);
		PosSetX(third__Button__Voice__Obj, _layout.position_X.top_Left.voice.sprite*d);
		ScaleSetX(third__Button__Voice__Obj, d);
		PosSetX(third__Voice__Text__Root, _layout.position_X.top_Left.voice.text*d);
		for(int a=0; a<third__Voice__Text__Objs.Length; a++) {
			if(d == right) {
				third__Voice__Text__Labels[a].pivot = UIWidget.Pivot.Left;
			} else {
				third__Voice__Text__Labels[a].pivot = UIWidget.Pivot.Right;
			}
			PosSetX(third__Voice__Text__Objs[a], 0.0f);
		}
	}

	// ==========
	// * Action *
	// ==========
	public void Enable(bool _Enable=true) {
		if(!_Enable) {
			window.Disable();
		}
		Active(main_Root, _Enable);
		Active(second_Root, _Enable);
	}

	// ==========
	// * Update *====
	// ==============
	public void _Update() {
		toolbar._Update();
		Clock_Update();
		Battery_Refresh();
		
		playback._Update();
		video.Update_();
		free_Candy._Update();


	}
	
	// *****************
	// < Public Method >
	// *****************
	public void Check_Active() {
		if(mag.tutorial.Term_Lock()) {
			free_Candy._Start(); // Termination condition.
			Coord_Check_Active();
			Clock_Check_Active();
			Battery_Check_Active();
			Network__Refresh();

			// Voice
			mag.ui.voice.Clear();
		}
	}

	// ! Temp !
	public void Enable_Coord(bool Is_Enable) {
		// Coordinates can only be toggled while storage is closed and the coord setting is on;
		// otherwise the call does nothing.
		if(!storage.enable && Global.setting.ui.is_Coord) {
			Active(coord_Obj, Is_Enable);
		}
	}

	// ! Temp !
	public void Enable_Storage(bool Is_Enable) {
		Active(storage.button_Root, Is_Enable);

		if(storage.enable) {
			Active(storage.button_Toggle_Obj, Is_Enable);
			// page is used 1-based here, so page 1 maps to page_Objs[0].
			Active(storage.page_Objs[storage.page-1], Is_Enable);
		}
	}

	// ! Temp !
	public void Enable_Tile_Menu(bool Is_Enable) {
		// The toolbar root follows Is_Enable only while the shovel is active, so a closed toolbar
		// stays closed; the shovel button always follows.
		if(_shovel.is_Active) {
			Active(toolbar.root, Is_Enable);
		}
		Active(button_Shovel_Root, Is_Enable);
	}

	// ! Temp !
	public void Top_Left_Enable(bool Enable=true) {
		if(Enable) {
			if(Term_Top_Left_Enable()) {
				Active(top_Left_Root, true);

				if(mag.multi.Term_Single_Mode()) {
					Active(build_Record_Root, true);
					// The record is refreshed at the moment it becomes visible.
					mag.tile.record.Refresh();
					Active(chat_Root, false);
				} else {
					Active(build_Record_Root, false);

					// ## Multiplay ##
					if(mag.multi.__network.type == mag.multi.__network._type.world) {
						Active(chat_Root, true);
					} else {
						Active(chat_Root, false);
					}
				}
			} else {
				Active(top_Left_Root, false);
			}
		} else {
			Active(top_Left_Root, false);
		}
	}
	/// <summary>
	/// True when the camera is fully zoomed (state_Max) or storage is closed; false only when
	/// storage is open at a lower zoom.
	/// </summary>
	bool Term_Top_Left_Enable() {
		if(mag.camera.zoom.state == mag.camera.zoom.state_Max) {
			return true;
		}
		if(!storage.enable) {
			return true;
		}
		return false;
	}

	// * Coord *
	void Init_Coord() {
		// The label fill starts at the off alpha, while its outline effect color is forced to
		// alpha 1 and keeps its RGB.
		Label_Alpha(ref coord_Label, mag.ui.button.alpha.off);
		coord_Label.effectColor = new Color(coord_Label.effectColor.r, coord_Label.effectColor.g, coord_Label.effectColor.b, 1.0f);
	}
	/// <summary>
	/// The coordinate label is shown only when storage is closed, zoom is below max and the coord
	/// setting is on. Any other combination hides it.
	/// </summary>
	public void Coord_Check_Active() {
		if(!storage.enable) {
			if(mag.camera.zoom.state != mag.camera.zoom.state_Max && Global.setting.ui.is_Coord) {
				Active(coord_Obj, true);
				Coord_Refresh();
			} else {
				Active(coord_Obj, false);
			}
		} else {
			Active(coord_Obj, false);
		}
	}
	/// <summary>
	/// Writes the player's tile position as "x,y", for example tile (12, -3) gives "12,-3".
	/// </summary>
	public void Coord_Refresh() {
		if(!storage.enable && Global.setting.ui.is_Coord) {
			Label_Text(ref coord_Label, mag.player.phy.position.tile.x.ToString()+","+mag.player.phy.position.tile.y.ToString());
		}
	}
			
	// * Menu_Button *
	public void Menu_Enable(bool Is_Enable) {
		// While any instrument is active the menu button is left as it is.
		if(!Term_Instrument()) { // ! Terminate task ! : Music_Game.
			Active(button_Menu_Obj, Is_Enable);
		}
	}

	// * Clock *
	void Init_Clock() {
		Label_Alpha(ref clock_Label, mag.ui.button.alpha.off);
		clock_Label.effectColor = new Color(clock_Label.effectColor.r, clock_Label.effectColor.g, clock_Label.effectColor.b, 1.0f); // Reset.
	}
	public void Clock_Enable(bool Is_Enable) {
		// No change while an instrument is active or the clock setting is off.
		if(!Term_Instrument() && Global.setting.ui.is_Clock) { // ! Terminate task ! : Music_Game.
			Active(clock_Root, Is_Enable);
		}
	}
	public void Clock_Check_Active() {
		if(Global.setting.ui.is_Clock) {
			Active(clock_Root, true);
			Clock_Refresh();
		} else {
			Active(clock_Root, false);
		}
	}
	/// <summary>
	/// When Term_Timer reports on _clock.timer against _clock.time (60), the hour and minute are
	/// read from local system time, the label is rebuilt, and a graphics refresh is flagged.
	/// </summary>
	void Clock_Update() {
		if(Term_Timer(ref _clock.timer, _clock.time)) {
			Set(ref _clock.hour, System.DateTime.Now.Hour);
			Set(ref _clock.minute, System.DateTime.Now.Minute);
			Clock_Refresh();
			True(ref mag.graphic.is_Refresh);
		}
	}
	void Clock_Refresh() {
		if(Global.setting.ui.is_Clock) {
			// The hour is written as is, and the minute is appended through String_Add_Length with
			// length 2 and fill "0".
			string a = _clock.hour + ":";
			String_Add_Length(ref a, _clock.minute, _clock.length, "0");
			Label_Text(ref clock_Label, a);
		}
	}
	
	// * Battery *
	void Init_Battery() {
		Sprite_Alpha(ref battery_Sprite, mag.ui.button.alpha.off);
		Sprite_Alpha(ref battery_Bg_Sprite, mag.ui.button.alpha.off);
	}
	public void Battery_Enable(bool Is_Enable) {
		if(!Term_Instrument() && Global.setting.ui.is_Battery) { // ! Terminate task ! : Music_Game.
			Active(battery_Obj, Is_Enable);
		}
	}
	public void Battery_Check_Active() {
		if(Global.setting.ui.is_Battery) {
			Active(battery_Obj, true);
			Battery_Refresh();
		} else {
			Active(battery_Obj, false);
		}
	}
	/// <summary>
	/// Counts down battery.timer each frame. On expiry it adds back 300 seconds and, on Android
	/// only, reads the capacity file as text and divides by 100 for the fill: "42" becomes 0.42. If
	/// parsing fails, TryParse leaves 0, so the fill becomes 0. Color is reapplied on every call,
	/// even between reads.
	/// </summary>
	public void Battery_Refresh() { // ! Temp !
		if(Global.setting.ui.is_Battery) {
			battery.timer -= Time.deltaTime;
			if(battery.timer < 0.0f) {
				// Adding the period rather than resetting keeps any overshoot. Because timer
				// starts at 0, the first call already expires and reads at once.
				battery.timer += battery.time;
				if(Application.platform == RuntimePlatform.Android) {
					if(File_Exist(battery.android_Path)) {
						battery.capacity_String = File_Read_Text(battery.android_Path);
						int.TryParse(battery.capacity_String, out battery.capacity_Int);
						battery_Sprite.fillAmount = (float)battery.capacity_Int/100f;
					}
				}
			}


			// * Change Color *
			if(battery_Sprite.fillAmount < 0.125f) {
				Sprite_Color(ref battery_Sprite, _Palette._red._3, mag.ui.button.alpha.off);
			} else if(battery_Sprite.fillAmount < 0.375f) {
				Sprite_Color(ref battery_Sprite, _Palette._orange.b._3, mag.ui.button.alpha.off);
			} else {
				Sprite_Color(ref battery_Sprite, _Palette.white, mag.ui.button.alpha.off);
			}
		}
	}

	// * Tile_Menu *
	public void Toolbar_Enable(bool Is_Enable) {
		// The toolbar button root responds only while the shovel is active.
		if(_shovel.is_Active) {
			Active(button_Toolbar_Root, Is_Enable);
		}
	}
	/// <summary>
	/// Toggles shovel mode and shows the toolbar root to match. It also updates the shovel sprite
	/// alpha, forces an immediate graphics refresh and plays the tap sound.
	/// </summary>
	public void Shovel() {
		Switch(ref _shovel.is_Active);
		Active(toolbar.root, _shovel.is_Active);
		Shovel_Refresh();

		mag.graphic.Refresh_Now();
		mag.sound.Tap();
	}
	/// <summary>
	/// Alpha on means shovel mode is active. Init_First calls this so the sprite matches the
	/// initial is_Active value of true.
	/// </summary>
	void Shovel_Refresh() {
		if(_shovel.is_Active) {
			Sprite_Alpha(ref button_Shovel_Sprite, mag.ui.button.alpha.on);
		} else {
			Sprite_Alpha(ref button_Shovel_Sprite, mag.ui.button.alpha.off);
		}
	}

	void Network__Init() {
		// Step ids are assigned by Order in sequence from -1, so interval and animation each
		// receive their own id; joining ids restart from -1 independently.
		int a = -1; // Reset id.
		Order(ref a, ref network.prompt.steps.interval);
		Order(ref a, ref network.prompt.steps.animation);
		// Curve for the prompt bounce: 0 at time 0, position_Offset (2.0) at the Half point of the
		// 0.2 s animation time, and back to 0 at 0.2 s.
		network.prompt.animation = new AnimationCurve(new Keyframe(0.0f, 0.0f), new Keyframe(MyExtension.Half(network.prompt.times.animation), network.prompt.position_Offset), new Keyframe(network.prompt.times.animation, 0.0f));

		a = -1; // Reset id.
		Order(ref a, ref network.joining.steps.visible);
		Order(ref a, ref network.joining.steps.invisible);
		// The joining text starts hidden and inactive.
		Network__Joining__Disable();
	}

	// * Network *
	public void Network__Enable(bool Is_Enable) {
		if(!Term_Instrument()) { // ! Terminate task ! : Music_Game.
			Active(button_Network_Obj, Is_Enable);
		}
	}
	/// <summary>
	/// Chooses the network icon from single, server or client mode. It then shows or hides the
	/// prompt badge and resets the joining blink to visible. If none of the three modes matches,
	/// the icon keeps its sprite.
	/// </summary>
	public void Network__Refresh() { // * Called when Toolbar_Update, Active_Free_Candy.
		// Sprite.
		if(mag.multi.Term_Single_Mode()) {
			Sprite_Refresh(ref button_Network_Sprite, network.sprite_Name.single, 0);
		} else if(mag.multi.Term_Server_Mode()) {
			Sprite_Refresh(ref button_Network_Sprite, network.sprite_Name.server, 0);
		} else if(mag.multi.Term_Client_Mode()) {
			Sprite_Refresh(ref button_Network_Sprite, network.sprite_Name.client, 0);
		}

		// Prompt.
		if(Term__Network__Prompt()) {
			Network__Prompt__Enable();
		} else {
			Network__Prompt__Disable();
		}

		// Joining.
		Network__Joining__Reset();
	}
	/// <summary>
	/// In single mode only pending messages or friend verifications count. In multiplayer, a server
	/// on the world network with at least one invite also counts.
	/// </summary>
	bool Term__Network__Prompt() {
		if(mag.multi.Term_Single_Mode()) {
			return Term__Network__Prompt__Message();
		} else {
			if(mag.multi.Term_Server_Mode() && mag.multi.__network.type == mag.multi.__network._type.world && mag.multi._name.invites.Count > 0) {
				return true;
			}
			return Term__Network__Prompt__Message();
		}
	}
	bool Term__Network__Prompt__Message() {
		if(mag.account._check__Message.prompt > 0 || mag.account._check__Friend_Verify.prompt > 0) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The badge number is messages plus friend verifications (only when logged in) plus world
	/// invites in multiplayer, capped at invite_Max. For example, 7 + 4 = 11 is shown as "9". Each
	/// enable restarts the animation step with the timer and bounce count at zero.
	/// </summary>
	void Network__Prompt__Enable() {
		Active(network_Prompt_Obj, true);

		// Define prompt number.
		int a = 0;
		if(Global.account.is_Logined) {
			a += mag.account._check__Message.prompt;
			a += mag.account._check__Friend_Verify.prompt;
		}

		// Define invite number.
		int b = 0;
		if(mag.multi.Term_Multiplay_Mode() && mag.multi.__network.type == mag.multi.__network._type.world) {
			Set(ref b, mag.multi._name.invites.Count);
		}
		
		// Define result number.
		int c = a + b;
		if(c > network.prompt.invite_Max) {
			Set(ref c, network.prompt.invite_Max);
		}
		Label_Text(ref network_Prompt_Label, c.ToString());
		
		Set(ref network.prompt.step, network.prompt.steps.animation);
		Zero(ref network.prompt.timer);
		Zero(ref network.prompt.number);

		True(ref network.prompt.active);
	}
	void Network__Prompt__Disable() {
		False(ref network.prompt.active);
		Active(network_Prompt_Obj, false);
	}
	/// <summary>
	/// Runs only for a server with an active prompt. The interval step waits times.Interval (3 s)
	/// and then starts the animation step. The animation step drives the pivot Y from the curve and
	/// returns to interval once the bounce count reaches number_Limit (2).
	/// </summary>
	public void Network__Prompt__Update() {
		if(mag.multi.Term_Server_Mode() && network.prompt.active) {
			if(network.prompt.step == network.prompt.steps.interval) {
				if(Term_Timer(ref network.prompt.timer, network.prompt.times.Interval)) {
					Set(ref network.prompt.step, network.prompt.steps.animation);
					Zero(ref network.prompt.number);
				}
			} else if(network.prompt.step == network.prompt.steps.animation) {
				PosSetY(network_Prompt_Pivot, network.prompt.animation.Evaluate(network.prompt.timer));
				// Term_Timer_Step advances number and timer together; the limit check runs only on
				// the calls where it returns true.
				if(Term_Timer_Step(ref network.prompt.number, ref network.prompt.timer, network.prompt.times.animation)) {
					if(network.prompt.number >= network.prompt.number_Limit) {
						Set(ref network.prompt.step, network.prompt.steps.interval);
					}
				}
			}
		}
	}
	/// <summary>
	/// Resets the blink first so that each new arrival starts visible. A null name becomes empty,
	/// which yields "\nis coming." rather than an exception from concatenation. The name and text
	/// sit on separate lines.
	/// </summary>
	public void Network__Joining__Enable(string Id_Name) {
		Network__Joining__Reset();
		Active(ref network.joining.active, true);
		Active(network_Text_Obj, true);

		if(Id_Name == null) {
			Id_Name = string.Empty;
		}
		Label_Text(ref network_Text_Label, Id_Name + MyBehaviour.str_Newline + network.joining.texts.is_Coming);
	}
	public void Network__Joining__Disable() {
		False(ref network.joining.active);
		Active(network_Text_Obj, false);
	}
	/// <summary>
	/// While active, alternates label alpha: it stays visible for 0.5 s, then hidden for 0.25 s,
	/// and repeats until Network__Joining__Disable clears active.
	/// </summary>
	public void Network__Joining__Update() {
		if(network.joining.active) {
			if(network.joining.step == network.joining.steps.visible) {
				if(Term_Timer(ref network.joining.timer, network.joining.times.visible)) {
					Set(ref network.joining.step, network.joining.steps.invisible);
					Label_Alpha(ref network_Text_Label, 0.0f);
				}
			} else if(network.joining.step == network.joining.steps.invisible) {
				if(Term_Timer(ref network.joining.timer, network.joining.times.invisible)) {
					Set(ref network.joining.step, network.joining.steps.visible);
					Label_Alpha(ref network_Text_Label, 1.0f);
				}
			}
		}
	}
	public void Network__Joining__Reset() {
		Set(ref network.joining.step, network.joining.steps.visible);
		Zero(ref network.joining.timer);
		Label_Alpha(ref network_Text_Label, 1.0f);
	}

	// * Hide *
	public void Hide(int State, bool Is_Enable) { // Called when Button_Hide, Edit_Mode_Start.
		mag.main.State__Set(State);

		if(!Is_Enable) {
			mag.ui.gameplay.window.Disable();
		}

		Active(main_Root, Is_Enable);
		Active(second_Root, Is_Enable);
		Roots_Enable(Is_Enable);

		mag.sound.Tap();
	}
		
	// * Zoom-Out *
	public void Zoom_Out_Enable(bool Enable) {
		Active(button_Hide, Enable);
		Active(button_Take_Photo, Enable);
		Active(button_Zoom_Edit_Mode_Obj, Enable);
		if(Enable) {
			Zoom_Out__Refresh();
		}
	}
	void Zoom_Out__Refresh() {
		// Alpha on while tile editing has started.
		if(tile_Edit.Term_Start()) {
			Sprite_Alpha(ref button_Zoom_Edit_Mode_Sprite, mag.ui.button.alpha.on);
		} else {
			Sprite_Alpha(ref button_Zoom_Edit_Mode_Sprite, mag.ui.button.alpha.off);
		}
	}

	// * Sound *
	// If instrument sound is turned off.
	public void Instrument_Sound_Check(bool Is_Sound) {
		if(!Is_Sound) {
			// Background.
			mag.sound.Background__Stop();

			// Playback.
			if(mag.graphic._sound.is_Active[mag.graphic._sound._id.cooker]) {
				False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.cooker]);
				mag.sound.Cooker__Stop();
			}
			if(mag.graphic._sound.is_Active[mag.graphic._sound._id.microwave]) {
				False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.microwave]);
				mag.sound.Microwave__Stop();
			}
			if(mag.graphic._sound.is_Active[mag.graphic._sound._id.fan]) {
				False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.fan]);
				mag.sound.Fan__Stop();
			}
			if(mag.graphic._sound.is_Active[mag.graphic._sound._id.washer]) {
				False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.washer]);
				mag.sound.Washer__Stop();
			}
			if(mag.graphic._sound.is_Active[mag.graphic._sound._id.exhaust_Fan]) {
				False(ref mag.graphic._sound.is_Active[mag.graphic._sound._id.exhaust_Fan]);
				mag.sound.Exhaust_Fan__Stop();
			}
			if(mag.graphic._sound.is_Active[mag.graphic._sound._id.gear]) {
				False(ref mag.tile_Sprite._sound.gear.is_Active);
				mag.sound.Gear__Stop();
			}
		} else {
			mag.sound.Background__Refresh();
			mag.graphic.Refresh_Now();
		}
	}

	// = Instrument =
	// Check instrument is now using.
	public bool Term_Instrument() {
		if(piano.Term_Active() || vibraphone.Term_Active() || drum_Kit.Term_Active() || trumpet.Term_Active() || temple_Block.Term_Active() || taiko.Term_Active()) {
			return true;
		}
		return false;
	}
	// Check instrument sound is now playing.
	public bool Term_Instrument_Sound() {
		if(!piano.Term_Active_Sound() || !vibraphone.Term_Active_Sound() || !drum_Kit.Term_Active_Sound() || !trumpet.Term_Active_Sound() || !temple_Block.Term_Active_Sound() || !taiko.Term_Active_Sound()) {
			return false;
		}
		return true;
	}

	// * Roots * _1_1_0_Init_
	void Init_Roots() {
		int a = -1;
		Order(ref a, ref _roots.id.piano);
		Order(ref a, ref _roots.id.vibraphone);
		Order(ref a, ref _roots.id.drum_Kit);
		Order(ref a, ref _roots.id.trumpet);
		Order(ref a, ref _roots.id.temple_Block);
		Order(ref a, ref _roots.id.taiko);
		Order(ref a, ref _roots.id.number);
		roots = new GameObject[_roots.id.number];
	}
	/// <summary>
	/// Disabling hides only the first active non-null root, records its index in _roots.temp and
	/// returns. Enabling restores that root only when zoom is below max, then clears temp to -1. At
	/// max zoom, temp is kept so a later enable can still restore it.
	/// </summary>
	public void Roots_Enable(bool Is_Enable) { // Shared by Hide, Eye_Test_Paper.
		if(Is_Enable) { // Is enable mode.
			if(mag.camera.zoom.state != mag.camera.zoom.state_Max) {
				// Skips the restore when temp is -1, outside the array, or points at a null entry.
				if(_roots.temp.Inside_Id_Length(roots.Length) && roots[_roots.temp] != null) {
					Active(roots[_roots.temp], true);
				}
				Set(ref _roots.temp, -1);
			}
		} else { // Is disable mode.
			for(int a=0; a<roots.Length; a++) {
				if(roots[a] != null && roots[a].active) {
					Active(roots[a], false);
					Set(ref _roots.temp, a);
					return;
				}
			}
		}
	}


	// *************
	// * Structure *
	// *************
	public class Control {// * complete *

		// * _1_1_3_Control *
		public Position_Y position_Y = new Position_Y();
		public Arrow_Key arrow_Key = new Arrow_Key();


		// ####################
		// # Door Class Start #

		// * Position_Y *
		public class Position_Y {
			/// <summary>
			/// Readonly vertical constants: a standard Y of -8.0 and an offset rate of 0.5.
			/// </summary>
			public readonly float standard = -8.0f;
			public readonly float offset_Rate = 0.5f;
		}
		
		public class Arrow_Key {
			public readonly string sprite_Name = "UI_Gameplay_Arrow_Key";
		}


		// # Door Class End #
		// ##################
		// ##################
	}

	// * Edit mode *
	public class _Edit_Mode {
		public string sprite_Name = "UI_Gameplay_Edit_Mode";
	}

	// * Replays *
	public class _Replays {// * complete *
		
		// ####################
		// # Door Class Start #

		// * Replay *
		public Messages messages = new Messages();

		public class Messages {
			public Confirm confirm = new Confirm();
			
			public class Confirm {
				/// <summary>
				/// Fixed confirm dialog text for the replay prompt.
				/// </summary>
				public string title = "WATCH REPLAYS?";
				public string content = "GO TO WATCH MORE REPLAYS?";
			}
		}

		// # Replays Class End #
		// ##################
		// ##################
	}

	// * Clock *
	public class _Clock {
		public int hour;
		public int minute;
		/// <summary>
		/// timer starts equal to time (60), both used by Term_Timer in Clock_Update; length 2 is
		/// the minute width passed to String_Add_Length.
		/// </summary>
		public float timer = 60.0f;
		public readonly int time = 60;
		public int length = 2;
	}

	// * Battery *
	public class Battery {
		/// <summary>
		/// Starts at 0 so the first Battery_Refresh reads at once. After that, time gives 300
		/// seconds between reads.
		/// </summary>
		public float timer;
		public readonly int time = 300;
		/// <summary>
		/// Android only: this file's text is parsed as an integer percent and divided by 100 for
		/// the sprite fill.
		/// </summary>
		public readonly string android_Path = "/sys/class/power_supply/battery/capacity";
		public string capacity_String;
		public int capacity_Int;
	}

	// * Shovel *
	public class _Shovel {
		/// <summary>
		/// Starts true, so the toolbar is treated as open until the first Shovel toggle.
		/// </summary>
		public bool is_Active = true;
	}

	public class Network {// * complete *
		
		// ####################
		// # Door Class Start #

		// * Network * _1_1_1_Init_
		public Sprite_Name sprite_Name = new Sprite_Name();
		public Prompt prompt = new Prompt();
		public Joining joining = new Joining();

		public class Sprite_Name {
			public string single = "UI_Gameplay_Network_Single";
			public string server = "UI_Gameplay_Network_Server";
			public string client = "UI_Gameplay_Network_Client";
		}

		public class Prompt {
			public bool active;
			/// <summary>
			/// step holds one of the ids from Steps, assigned in Network__Init; timer and number
			/// are reset by Network__Prompt__Enable.
			/// </summary>
			public int step;
			public float timer;
			public readonly float position_Offset = 2.0f;
			public AnimationCurve animation;
			public int number;
			public readonly int number_Limit = 2;
			/// <summary>
			/// Upper bound for the badge number; larger totals display as this value.
			/// </summary>
			public int invite_Max = 9;

			public Steps steps = new Steps();
			public Times times = new Times();

			public class Steps {
				public int interval;
				public int animation;
			}
			public class Times {
				public readonly float Interval = 3.0f;
				public readonly float animation = 0.2f;
			}
		}

		public class Joining {
			public bool active;
			/// <summary>
			/// step switches between the visible and invisible ids; Network__Joining__Reset puts it
			/// back to visible with timer 0.
			/// </summary>
			public int step;
			public float timer;

			public Steps steps = new Steps();
			public Times times = new Times();
			public Texts texts = new Texts();

			public class Steps {
				public int visible;
				public int invisible;
			}
			public class Times {
				public readonly float visible = 0.5f;
				public readonly float invisible = 0.25f;
			}
			public class Texts {
				public string is_Coming = "is coming.";
			}
		}


		// # Network Class End #
		// ##################
		// ##################
	}

	// * Layout *
	public class _Layout {// * complete *

		// * _1_1_2_Init *
		public Position_X position_X = new Position_X();

		
		// ####################
		// # Door Class Start #
		public class Position_X {
			/// <summary>
			/// X offsets written for one direction; Layout multiplies each by the direction value,
			/// so negative values mean toward the left anchor when d is positive.
			/// </summary>
			public Top_Left top_Left = new Top_Left();
			public Storage storage = new Storage();
			public readonly float button_Storage = -36.0f;
			public Zoom zoom = new Zoom();
			public Menu menu = new Menu();
			public readonly float clock = 26.0f;
			public readonly float battery = 29.5f;
			public readonly float button_Dressing = -43.5f;
			public readonly float slot_Root = -25.0f;
			public readonly float slot_Interval = 17.0f;
			public readonly float button_Dropper = 27.5f;
			public readonly float button_Eraser = 43.5f;
			public readonly float button_Shovel = -36.0f;
			public readonly float button_Network = -15.0f;
			public readonly float network_Prompt = 6.0f;
			public readonly float button_Skip = -15.0f;
			public Second second = new Second();
			
			public class Top_Left {
				public readonly float root = 22.0f;
				public readonly float button = 9.0f;
				public readonly float button_Left_Collider = -2.5f;
				public Voice voice = new Voice();
				
				public class Voice {
					public readonly float sprite = 1.0f;
					public readonly float text = 11.0f;
				}
			}
			
			public class Storage {
				public Toggle toggle = new Toggle();
				public Button button = new Button();
				
				public class Toggle {
					public readonly float button = -57.0f;
					public readonly float sprite = 2.0f;
					public readonly float text = -3.5f;
				}
				
				public class Button {
					public readonly float _1 = -78.0f;
					public readonly float _2 = -99.0f;
					public readonly float _3 = -120.0f;
					public readonly float _4 = -141.0f;
					public readonly float _5 = -162.0f;
					public readonly float _6 = -183.0f;
				}
			}
			
			public class Zoom {
				public readonly float button = -15.0f;
				public readonly float sprite = -0.5f;
				public readonly float text = 5.5f;
				public readonly float collider = 2.5f;
			}
			
			public class Menu {
				public readonly float button = 13.0f;
				public readonly float collider = -1.5f;
			}

			public class Second {
				public Button button = new Button();
				public class Button {
					public readonly float _1 = -21.0f;
					/// <summary>
					/// Left unassigned, so it takes the language default 0.0 and the take-photo
					/// button sits at x = 0 between _1 (-21) and _3 (21).
					/// </summary>
					public readonly float _2;
					public readonly float _3 = 21.0f;
				}
			}
		}
		// # Door Class End #
		// ##################
		// ##################
	}

	// * _Roots *
	public class _Roots {// * complete *

		// ####################
		// # Door Class Start #
		
		// ### id ###
		public Id id = new Id();
		/// <summary>
		/// -1 means no hidden root is remembered; Roots_Enable stores the index of the root it hid
		/// here.
		/// </summary>
		public int temp = -1;

		public class Id {
			public int piano;
			public int vibraphone;
			public int drum_Kit;
			public int trumpet;
			public int temple_Block;
			public int taiko;
			/// <summary>
			/// Set last by Init_Roots, so it equals the count of instrument ids and sizes the roots
			/// array.
			/// </summary>
			public int number;
		}
		// # Door Class End #
		// ##################
		// ##################
	}
}
