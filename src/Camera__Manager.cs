/*
 * Drives the game cameras: it fits the UI roots, steps the orthographic zoom through four sizes
 * with a timed linear animation, shakes a holder object, and tests whether a world point is on
 * screen. Init__First builds the ids and the size table, and Init__Camera must come after it
 * because it indexes zoom.sizes. _Update plays the zoom and shake animations each frame, while
 * Zoom__Input and Shake only set up the state that later updates play out. Zoom also switches
 * gameplay UI at the max and zero states, and Term__Display measures distance from the player
 * across the horizontally wrapping world.
 */
using UnityEngine;

public partial class Camera__Manager : MyBehaviour {
	public Manager mag;
	public Camera__View_Mask view_Mask;
	public UIRoot[] roots;
	public Camera[] cameras;
	public GameObject[] root_Objs;
	public GameObject shake_Obj;
	public GameObject position_Obj;
	public _Id _id = new _Id();
	public _Size _size = new _Size();
	public Zoom zoom = new Zoom();
	public _Shake _shake = new _Shake();
	public PerfectPixelCamera perfectPixelCamera;

	/// <summary>
	/// Scratch value filled by Zoom_UI__State with the player's special or standard state.
	/// </summary>
	int state_Temp;

	#region 0. Init
	public void Init__First() {
		Init__Id();
		Init__Zoom_Size();
		Init__Sprite__Scale__Offset();
	}

	void Init__Id() {
		// The counter starts at -1 and is passed to Order for ui first, then _default, so the two
		// ids follow that order.
		int n = -1;
		Order(ref n, ref _id.ui);
		Order(ref n, ref _id._default);
	}

	void Init__Zoom_Size() {
		for(int n = 0;n<roots.Length;n++) {
			_Screen.Root_Fit(roots[n]);
		}
		// The table has state_Max + 1 slots, 4 in all, one for each _size value, so the states
		// 0..3 map to 0.75, 1, 1.5 and 2. A smaller state_Max would throw when the later slots are
		// written.
		zoom.sizes = new float[zoom.state_Max + 1];
		int index = 0;
		Set(ref zoom.sizes[index], _size._1);
				index++;
		Set(ref zoom.sizes[index], _size._2);
				index++;
		Set(ref zoom.sizes[index], _size._3);
				index++;
		Set(ref zoom.sizes[index], _size._4);
				index++;
	}

	void Init__Sprite__Scale__Offset() {
		// On mobile the standard offset is overwritten with the zoom offset, so the swap between
		// them during zoom has no visible effect there.
		if(Term_Platform_Mobile()) {
			perfectPixelCamera.enabled = false;
			Set(ref mag.tile_Sprite.sprite._scale_Offset.standard, mag.tile_Sprite.sprite._scale_Offset.zoom);
		}
		Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.zoom);
	}

	public void Init__Camera() {
		False(ref zoom.is_Active);
		False(ref zoom.is_Refresh);
		False(ref zoom.is_Zoom_In_End);
		One(ref zoom.state);
		// The camera jumps straight to the starting size without animating; zoom.sizes must
		// already exist from Init__First.
		cameras[_id._default].orthographicSize = zoom.sizes[zoom.state];
		Zoom__Button__Refresh();
		view_Mask.Init();
	}
	#endregion
	#region 1. Update
	public void _Update() {
		Zoom__Update();
		Shake__Update();
	}

	//Zoom
	void Zoom__Update() {
		if(zoom.is_Active) {
			// When the timer reaches zoom.time, the target size is applied exactly and the
			// dependent graphics, grid and sprite offset are refreshed once.
			if(Term_Timer(ref zoom.timer, zoom.time)) {
				cameras[_id._default].orthographicSize = zoom.size;
				mag.graphic.Refresh_Now();
				mag.grid.Set_Refresh_Scale();
				Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.standard);
				False(ref zoom.is_Active);
				// Ending at state 0 marks the finished zoom-in, which Term_Is_Zoom_In no longer
				// reports once is_Active is false.
				if(zoom.state == 0)
					True(ref zoom.is_Zoom_In_End);
			} else {
				// Between start and end the size follows the linear curve, for example halfway
				// through 0.2 s going from 2 to 0.75 gives 1.375.
				cameras[_id._default].orthographicSize = zoom.anim.Evaluate(zoom.timer);
			}
			// The mask, period background scale and background texture follow the current size on
			// every animated frame, not only at the end.
			view_Mask.Pivot__Scale__Refresh();
			ScaleSet(mag.bg.period.root, cameras[_id._default].orthographicSize);
			mag.bg.camera.Texture__Zoom();
		}
	}
	public void Zoom__Input() {
		// The zoom offset is used while animating, and Zoom__Update puts the standard offset back
		// when the animation ends.
		Set(ref mag.tile_Sprite.sprite.scale_Offset, mag.tile_Sprite.sprite._scale_Offset.zoom);
		// The state is advanced within 0..state_Max; the checks below act only on arriving at the
		// max or at 0.
		Add_Loop(ref zoom.state, 0, zoom.state_Max, 1, 1);
		Set(ref zoom.size, zoom.sizes[zoom.state]);
		Zoom__Button__Refresh();
		if(zoom.state == zoom.state_Max)
			Zoom_UI__Max();
		else if(zoom.state == 0)
			Zoom_UI__Reset();
		// The curve starts from the camera's current size, so an input during an animation
		// continues smoothly from where the camera is.
		zoom.anim = AnimationCurve.Linear(0f, cameras[_id._default].orthographicSize, zoom.time, zoom.size);
		Zero(ref zoom.timer);
		True(ref zoom.is_Active);
		True(ref zoom.is_Refresh);
		mag.sound.Tap();
	}

	void Zoom__Button__Refresh() {
		// The label is 1-based, so states 0..3 show as 1..4.
		Label_Text(ref mag.ui.gameplay.button_Zoom_Label, (zoom.state + 1).ToString());
	}

	void Zoom_UI__Max() {////ZOOM
		// The player's tile-change flag is saved before being forced on, so Zoom_UI__Reset can
		// restore it afterwards.
		Active(ref zoom.temp_Is_Tile_Change, mag.player.is_Tile_Change);
		True(ref mag.player.is_Tile_Change);
		Zoom_UI__State();
		mag.ui.gameplay.Enable_Coord(false);
		mag.ui.gameplay.Enable_Storage(false);
		mag.ui.gameplay.window.Disable();
		False(mag.ui.gameplay_Control);
		mag.ui.gameplay.Top_Left_Enable(true);
		mag.ui.gameplay.Zoom_Out_Enable(true);
		Actives(mag.ui.gameplay.bottom_Pivots, true);
		mag.ui.gameplay.Toolbar_Enable(true);
		mag.ui.gameplay.Roots_Enable(false);
	}

	void Zoom_UI__Reset() {////ANTI-ZOOM
		// The flag is cleared only if it was off before the max zoom. If it was already on, it
		// stays on.
		if(!zoom.temp_Is_Tile_Change)
			False(ref mag.player.is_Tile_Change);
		Zoom_UI__State();
		mag.ui.gameplay.Zoom_Out_Enable(false);
		// While an instrument is active, the top-left, bottom and toolbar UI stay hidden even
		// after the zoom resets.
		if(mag.ui.gameplay.Term_Instrument()) {
			mag.ui.gameplay.Top_Left_Enable(false);
			Falses(mag.ui.gameplay.bottom_Pivots);
			mag.ui.gameplay.Toolbar_Enable(false);
		} else {
			if(mag.character.state.term.Special(mag.player.state))
				mag.ui.gameplay.Toolbar_Enable(false);
			mag.ui.gameplay.Top_Left_Enable(true);
		}
		mag.ui.gameplay.Enable_Coord(true);
		mag.ui.gameplay.Enable_Storage(true);
		True(mag.ui.gameplay_Control);
		mag.ui.gameplay.Roots_Enable(true);
	}

	void Zoom_UI__State() {
		Zero(ref state_Temp);
		if(mag.character.state.term.Special(mag.player.state)) //special action
			Set(ref state_Temp, mag.player.states.special);
		else //normal action
			Set(ref state_Temp, mag.player.states.standard);
	}

	//Shake
	public void Shake() {
		// The default shake runs three step cycles at the standard offset of 0.5.
		Set(ref _shake.number, 3);
		Set(ref _shake.position_Offset, _shake.position_Offset_Standard);
		Zero(ref _shake.step);
		Zero(ref _shake.timer);
		True(ref _shake.active);
		Shake__Refresh();
	}
	public void Shake(int Number, float Position_Offset) {
		Set(ref _shake.number, Number);
		Set(ref _shake.position_Offset, Position_Offset);
		Zero(ref _shake.step);
		Zero(ref _shake.timer);
		True(ref _shake.active);
		Shake__Refresh();
	}

	void Shake__Update() {
		if(_shake.active) {
			// Each tick of _shake.time moves one of steps 0..3. A full pass is 4 × 0.05 = 0.2 s,
			// so the default three passes take about 0.6 s.
			if(Term_Timer_Step_Loop(ref _shake.step, 0, 3, ref _shake.timer, _shake.time)) {
				// The count goes down each time the loop returns to step 0, and at zero the holder
				// snaps back to the origin and stops.
				if(_shake.step == 0) {
					_shake.number--;
					if(_shake.number <= 0) {
						PosZero(shake_Obj);
						False(ref _shake.active);
						return;
					}
				}
				Shake__Refresh();
			}
		}
	}

	void Shake__Refresh() {
		// The steps move the holder to the left, up, down and right by the offset.
		if(_shake.step == 0)
			PosSet(shake_Obj, MyExtension.Opposite(_shake.position_Offset), 0);
		else if(_shake.step == 1)
			PosSet(shake_Obj, 0, _shake.position_Offset);
		else if(_shake.step == 2)
			PosSet(shake_Obj, 0, MyExtension.Opposite(_shake.position_Offset));
		else if(_shake.step == 3)
			PosSet(shake_Obj, _shake.position_Offset, 0);
	}
	#endregion
	#region 2. Term
	public bool Term__Display(Vector2 Position, int Offset = 0) {
		Vector2 position_Display = Vector2.zero;
		return Term__Display_(Position, false, ref position_Display, Offset);
	}
	public bool Term__Display(Vector2 Position, ref Vector2 Position_Display, int Offset = 0) {
		return Term__Display_(Position, true, ref Position_Display, Offset);
	}
	public bool Term__Display_(Vector2 Position, bool Is_Return, ref Vector2 Position_Display, int Offset = 0) {
		// The half view extents are the screen dimensions scaled by half the orthographic size,
		// widened by the TPS of Offset.
		float camera_Half_Size = MyExtension.Half(cameras[_id._default].orthographicSize);
		float left = _Screen.width * camera_Half_Size + MyExtension.TPS(Offset);
		float up = _Screen.height * camera_Half_Size + MyExtension.TPS(Offset);
		Vector2 displacement = Position - mag.player.phy.position.world;
		float d_Point_X = 0;
		float d_Display_Y = Mathf.Abs(displacement.y);
		if(d_Display_Y < up) {
			bool is_Reverse_X_Warp = false;
			float x_Warp_Left = mag.player.phy.position.world.x - left;
			float x_Warp_Right = mag.player.phy.position.world.x + left;
			// If the view crosses x = 0 or the TPS world width, points may be closer across the
			// wrap than by straight distance.
			if(x_Warp_Left < 0 || x_Warp_Right > MyExtension.TPS(mag.tile.world_Size.width))
				is_Reverse_X_Warp = true;
			if(!is_Reverse_X_Warp) {
				Set(ref d_Point_X, Mathf.Abs(displacement.x));
				return Term__Display__X(d_Point_X, left, Is_Return, ref Position_Display, middle, displacement);
			} else {
				// A point to the left of the view is measured around the right edge. For example,
				// with a width of 100, the player at 95, left at 10 and the point at 2, the
				// distance is 100 - 95 + 2 = 7.
				if(Position.x < mag.player.phy.position.world.x && Position.x < x_Warp_Left) {
					d_Point_X = MyExtension.TPS(mag.tile.world_Size.width) - mag.player.phy.position.world.x + Position.x;
					return Term__Display__X(d_Point_X, left, Is_Return, ref Position_Display, right, displacement);
				} else if(Position.x > mag.player.phy.position.world.x && Position.x > x_Warp_Right) {
					d_Point_X = MyExtension.TPS(mag.tile.world_Size.width) - Position.x + mag.player.phy.position.world.x;
					// The local left shadows the inherited direction constant, so the inherited
					// one is qualified with MyBehaviour.
					return Term__Display__X(d_Point_X, left, Is_Return, ref Position_Display, MyBehaviour.left, displacement);
				} else {
					Set(ref d_Point_X, Mathf.Abs(displacement.x));
					return Term__Display__X(d_Point_X, left, Is_Return, ref Position_Display, middle, displacement);
				}
			}
		}
		// Points outside the vertical half view are rejected before any horizontal test.
		return false;
	}
	/// <summary>
	/// Visible when the horizontal distance is inside the half view. The display position is the
	/// point from the player, with a wrapped point (Direction right or left) placed beyond that side.
	/// </summary>
	bool Term__Display__X(float D_Point_X, float Left, bool Is_Return, ref Vector2 Position_Display, int Direction, Vector2 Displacement) {
		if(D_Point_X >= Left)
			return false;
		if(Is_Return) {
			if(Direction == middle) Position_Display = Displacement;
			else Position_Display = new Vector2(D_Point_X * Direction, Displacement.y);
		}
		return true;
	}

	public bool Term_Is_Not_Max() {
		if(zoom.state == zoom.state_Max)
			return false;
		return true;
	}
	public bool Term_Is_Not_Zooming() {
		// Returns false only while an animation toward state 0 is running.
		if(zoom.state == 0 && zoom.is_Active == true)
			return false;
		return true;
	}

	public bool Term_Is_Zoom_Max() {
		// Is true once any zoom input has happened and the state sits at the max.
		if(zoom.is_Refresh && zoom.state == zoom.state_Max)
			return true;
		return false;
	}
	public bool Term_Is_Zoom_In() {
		if(zoom.is_Active && zoom.state == 0)
			return true;
		return false;
	}
	#endregion

	[System.Serializable]
	public class _Id {
		public int ui;
		public int _default;
	}
	[System.Serializable]
	public class _Size {
		/// <summary>
		/// The four camera sizes, in the order Init__Zoom_Size loads them into zoom.sizes.
		/// </summary>
		public readonly float
			_1 = 0.75f,
			_2 = 1,
			_3 = 1.5f,
			_4 = 2;
	}
	[System.Serializable]
	public class Zoom {
		public bool is_Active;
		public bool is_Refresh;
		public bool is_Zoom_In_End;

		/// <summary>
		/// Rebuilt on each zoom input to run from the current size to the target over time.
		/// </summary>
		public AnimationCurve anim;

		public float size;
		public float timer;
		public readonly float time = 0.2f;

		public int state;
		public readonly int state_Max = 3;
		public float[] sizes;

		/// <summary>
		/// Stores the player's tile-change flag from just before max zoom.
		/// </summary>
		public bool temp_Is_Tile_Change;
	}
	[System.Serializable]
	public class _Shake {
		public bool active;

		public int number;
		public int step;

		public float timer;
		public readonly float time = 0.05f;
		public float position_Offset;
		public readonly float position_Offset_Standard = 0.5f;

		/// <summary>
		/// Preset counts and offsets that match the arguments of Shake(Number, Position_Offset).
		/// </summary>
		public Common common = new Common();
		[System.Serializable]
		public class Common {
			public readonly int number = 1;
			public readonly float position_Offset = 0.5f;
		}
		public Gun_Shoot gun_Shoot = new Gun_Shoot();
		[System.Serializable]
		public class Gun_Shoot {
			public readonly int number = 1;
			public readonly float position_Offset = 0.25f;
		}
	}
}
