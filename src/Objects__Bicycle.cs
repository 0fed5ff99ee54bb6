/*
 * Drives one bicycle object on top of a shared object controller (om). Init must run once after om
 * is set: it fixes sprite, light and state ids, builds the physics body, colours the parts by the
 * object's variant, and leaves the bike standing side-on. Sprite_Direction and _Sprite_Refresh
 * rebuild every part's sprite name from the current direction and the wheel and pedal steps.
 * _Update then animates the wheels, the headlight and the bell each frame, and runs physics only
 * while the bike is free. While it has a parent, only the animation runs and the transform follows
 * the parent.
 */
using UnityEngine;

public class Objects__Bicycle : MyBehaviour {
	public __State __state = new __State();
	public State state = new State();

	public __Sprite __sprite = new __Sprite();

	public _Physics _physics = new _Physics();

	public _Light _light = new _Light();

	public _Bell _bell = new _Bell();
	

	public class __State {
		public Id id = new Id();
	
		public class Id {
			public int standard;
		}
	}

	public class State {
		public Standard standard = new Standard();
		public Carry carry = new Carry();

		public class Standard {
			/// <summary>
			/// Pivot offset applied by State_Standard; the carry offset below replaces it while the
			/// bike is held.
			/// </summary>
			public readonly Vector2 pivot_Position_Offset = new Vector2(0, 5);
		}

		public class Carry {
			public readonly Vector2 pivot_Position_Offset = new Vector2(-1, 3);
		}
	}
 
	public class __Sprite {
		/// <summary>
		/// Alpha of the wheel spokes sprite, applied once in Init_Sprite_Color over a white tint.
		/// </summary>
		public readonly float wheel_Net_Alpha = 0.2f;

		public string[] names;
		public Id id = new Id();
		public Name name = new Name();
		public _Direction _direction = new _Direction();
		/// <summary>
		/// Current facing, compared against _direction.side or _direction.standard to pick sprite
		/// names, light layout, bell position and depth layering.
		/// </summary>
		public int direction;
		public Step step = new Step();

		public _Time _time = new _Time();
		/// <summary>
		/// Shared frame timer for the wheel animation, advanced by Term_Timer_Step_Loop in
		/// Sprite_Wheel_Update.
		/// </summary>
		public float timer;
		/// <summary>
		/// Wheel speed used only in the ride state in place of the physics speed; nothing in this
		/// class writes it.
		/// </summary>
		public float speed;

		public class Id {
			public int wheel_Net;
			public int wheel_Tyre;
			public int frame_Back;
			public int frame_Pedal;
			public int frame_Front;
			public int pedal;
			public int seat;
			public int handle;
			public int light_Back;
			public int light_Front;
			public int light_Trilinear;
			public int number;
		}

		public class Name {
			public readonly string root = "Objects_Bicycle";
			public readonly string frame = "_Frame";
			public readonly string pedal = "_Pedal";
			public readonly string handle = "_Handle";
			public readonly string seat = "_Seat";
			public readonly string wheel_Net = "_Wheel_Net";
			public readonly string wheel_Tyre = "_Wheel_Tyre";
		}

		public class _Direction {
			public int side;
			public int standard;
		}

		public class Step {
			public int pedal = 1;
			public int wheel = 1;
			/// <summary>
			/// The wheel frame step loops between 1 and this value.
			/// </summary>
			public int wheel_Max = 3;
		}

		/// <summary>
		/// Bounds of the wheel frame interval in seconds; range is max minus min and is filled by
		/// Init_Sprite_Time.
		/// </summary>
		public class _Time {
			public readonly float min = 0.025f;
			public readonly float max = 0.1f;
			public float range;
		}
	}
	
	public class _Physics {
		public Size size = new Size();
		public Speed speed = new Speed();

		public class Size {
			public readonly float width = 16;
			public readonly float height = 10;
		}

		public class Speed {
			public readonly float heading = -10;
			
			/// <summary>
			/// Passed to Friction_Run while the body touches the ground.
			/// </summary>
			public readonly float friction = 500;

			/// <summary>
			/// Passed to Speed_Y_Heading after each physics check.
			/// </summary>
			public readonly float fall = -130;
			/// <summary>
			/// Gravity and its fall limit are used only while the body is off the ground.
			/// </summary>
			public readonly float fall_limit = -300;
			public readonly float gravity = 250;
		}
	}
	
	public class _Light {
		/// <summary>
		/// Current headlight mode, holding one of the _step ids assigned in Init_Light_Step.
		/// </summary>
		public int step;
		public _Step _step = new _Step();
		public Side side = new Side();
		public Standard standard = new Standard();

		/// <summary>
		/// Fade fraction from 0 to 1; the drawn glow alpha is this times alpha_Max.
		/// </summary>
		public float alpha;
		public float alpha_Max;

		public class _Step {
			public int off;
			public int yellow;
			public int white;
		}

		public class Side {
			public Vector2 pivot = new Vector2(6, 4);
			public Vector2 size = new Vector2(8, 32);
		}

		public class Standard {
			public Vector2 pivot = new Vector2(0, 4);
			public Vector2 size = new Vector2(8, 16);
		}
	}

	public class _Bell {
		public bool active;
		/// <summary>
		/// The bell shows frames 1 to 3 and ends once the step passes this value.
		/// </summary>
		public readonly int step_Max = 3;
		public int step;
		public float timer;
		public readonly string sprite_Name = "Objects_Bicycle_Bell_Sound";
		public Position position = new Position();

		public class Position {
			public X x = new X();
			public readonly float y = 6.5f;

			public class X {
				public readonly float side = 8.5f;
				public readonly float standard = 3.5f;
			}
		}
	}

	public Manager mag;
	public Objects__Main om;

	public GameObject light_Pivot;
	public GameObject bell_Pivot;
	public GameObject bell_Obj;
	public UISprite bell_Sprite;

	/// <summary>
	/// mag must come from om before anything else, because Init_State and Init_Physics read it.
	/// Sprites are set up before om.Direction_Init, and the light after Init_Sprite because it
	/// indexes om.sprites by the sprite ids. State_Standard runs last and sets the side direction,
	/// which lays out the light and bell.
	/// </summary>
	public void Init (int Direction) {
		mag = om.mag;

		Init_State ();

		Init_Physics ();

		Init_Sprite ();

		om.Direction_Init (Direction);

		// The effect's vertical offset follows the collider middle, so Init_Physics has to create
		// om.phy first.
		Set (ref om._effect.position_Y_Offset, om.phy.collider.middle);


		Init_Light ();

		State_Standard ();
	}


	// 스프라이트
	void Init_Sprite () {
		Init_Sprite_Id ();
		Init_Sprite_Name ();
		Init_Sprite_Direction ();

		Init_Sprite_Color ();

		Init_Sprite_Time ();
	}

	/// <summary>
	/// Each part id is assigned from one shared counter in call order, so the order of these calls
	/// sets the index of each part in om.sprites. number is ordered last and serves as the count
	/// that sizes the names array.
	/// </summary>
	void Init_Sprite_Id () {
		int seq = -1;
		Order (ref seq, ref __sprite.id.wheel_Net);
		Order (ref seq, ref __sprite.id.wheel_Tyre);
		Order (ref seq, ref __sprite.id.frame_Back);
		Order (ref seq, ref __sprite.id.frame_Pedal);
		Order (ref seq, ref __sprite.id.frame_Front);
		Order (ref seq, ref __sprite.id.pedal);
		Order (ref seq, ref __sprite.id.seat);
		Order (ref seq, ref __sprite.id.handle);
		Order (ref seq, ref __sprite.id.light_Back);
		Order (ref seq, ref __sprite.id.light_Front);
		Order (ref seq, ref __sprite.id.light_Trilinear);


		Order (ref seq, ref __sprite.id.number);
	}

	void Init_Sprite_Name () {
		// Depends on id.number, so Init_Sprite_Id must run first.
		__sprite.names = new string [__sprite.id.number - 1];
	}

	void Init_Sprite_Direction () {
		int seq = -1;
		Order (ref seq, ref __sprite._direction.side);
		Order (ref seq, ref __sprite._direction.standard);
	}

	void Init_Sprite_Color () {
		// The spokes get the same white tint and fixed alpha for every variant; only the other
		// parts depend on the variant.
		Sprite_Color (ref om.sprites [__sprite.id.wheel_Net], _Palette.white, __sprite.wheel_Net_Alpha);

		int id = om.script_Id;
	
		// Picks a palette by the object's script id. An id matching no branch leaves the part
		// colours as they are; the wheel spokes are still tinted above.
		if (id == _Objects.id._object.bicycle.red) {
			Init_Sprite_Color_ (_Palette.red, _Palette._red._4, _Palette._grey._85, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.orange_B) {
			Init_Sprite_Color_ (_Palette._orange.b._3, _Palette._orange.b._3_5, _Palette._grey._85, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.blue_B) {
			Init_Sprite_Color_ (_Palette._blue.b._3, _Palette._blue.b._4, _Palette._grey._85, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.yellow) {
			Init_Sprite_Color_ (_Palette._yellow._3, _Palette._yellow._3_5, _Palette._grey._85, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.green_Light) {
			Init_Sprite_Color_ (_Palette._green.light, _Palette._green.b._3, _Palette._grey._85, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.blue_Light) {
			Init_Sprite_Color_ (_Palette._blue.light, _Palette._blue.a._3, _Palette._grey._85, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.purple_B) {
			Init_Sprite_Color_ (_Palette._purple.b._2, _Palette._purple.b._2_5, _Palette._purple.b._2_5, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.pink_A) {
			Init_Sprite_Color_ (_Palette._pink.a._2, _Palette._pink.a._2_5, _Palette._pink.a._1, _Palette._purple.b._2);
		}
		else if (id == _Objects.id._object.bicycle.white) {
			Init_Sprite_Color_ (_Palette._grey._15, _Palette._grey._50, _Palette.white, _Palette._grey._85);
		}
		else if (id == _Objects.id._object.bicycle.golden) {
			Init_Sprite_Color_ (_Palette._yellow._3, _Palette._orange.b._3, _Palette._orange.b._2, _Palette._grey._85);

		}
		else if (id == _Objects.id._object.bicycle.black) {
			Init_Sprite_Color_ (_Palette._grey._80, _Palette._grey._90, _Palette._grey._85, _Palette._grey._85);
		}
	}

	/// <summary>
	/// Frame_Back colours both the rear frame and the pedal frame, and Other colours pedal, seat
	/// and handle. The light sprites are left to Light_Color.
	/// </summary>
	void Init_Sprite_Color_ (Color Frame_Back, Color Frame_Front, Color Wheel_Tyre, Color Other) {
		Sprite_Color (ref om.sprites [__sprite.id.wheel_Tyre], Wheel_Tyre);
		Sprite_Color (ref om.sprites [__sprite.id.frame_Back], Frame_Back);
		Sprite_Color (ref om.sprites [__sprite.id.frame_Pedal], Frame_Back);
		Sprite_Color (ref om.sprites [__sprite.id.frame_Front], Frame_Front);
		Sprite_Color (ref om.sprites [__sprite.id.pedal], Other);
		Sprite_Color (ref om.sprites [__sprite.id.seat], Other);
		Sprite_Color (ref om.sprites [__sprite.id.handle], Other);
	}

	void Init_Sprite_Time () {
		__sprite._time.range = __sprite._time.max - __sprite._time.min;
	}


	/// <summary>
	/// Stores the facing, rebuilds all part sprites, then moves the light pivot and resizes the
	/// light cone for that facing and repositions the bell. A value matching neither direction id
	/// still refreshes sprites and the bell but leaves the light layout unchanged.
	/// </summary>
	public void Sprite_Direction (int Direction) {
		Set (ref __sprite.direction, Direction);
		_Sprite_Refresh ();

		if (__sprite.direction == __sprite._direction.side) {
			Sprite_Direction_Light (_light.side.pivot, _light.side.size);
		}
		else if (__sprite.direction == __sprite._direction.standard) {
			Sprite_Direction_Light (_light.standard.pivot, _light.standard.size);
		}


		Bell_Refresh_Position ();
	}

	void Sprite_Direction_Light (Vector2 Pivot, Vector2 Size) {
		PosSet (light_Pivot, Pivot);
		Sprite_Size (ref om.sprites [__sprite.id.light_Trilinear], Size);
	}


	/// <summary>
	/// Every name starts as root plus the side or standard suffix, and each part then appends its
	/// own suffix. The wheel and pedal sprites are refreshed through their own helpers so that the
	/// current animation steps are used.
	/// </summary>
	public void _Sprite_Refresh () {
		if (__sprite.direction == __sprite._direction.side) {
			Sets (ref __sprite.names, __sprite.name.root + str_Side);
		}
		else if (__sprite.direction == __sprite._direction.standard) {
			Sets (ref __sprite.names, __sprite.name.root + str_Standard);
		}

		String_Add (ref __sprite.names [__sprite.id.wheel_Net], __sprite.name.wheel_Net);
		String_Add (ref __sprite.names [__sprite.id.wheel_Tyre], __sprite.name.wheel_Tyre);
		String_Add (ref __sprite.names [__sprite.id.frame_Back], __sprite.name.frame + str_Back);
		String_Add (ref __sprite.names [__sprite.id.frame_Pedal], __sprite.name.frame + __sprite.name.pedal);
		String_Add (ref __sprite.names [__sprite.id.frame_Front], __sprite.name.frame + str_Front);
		String_Add (ref __sprite.names [__sprite.id.pedal], __sprite.name.pedal);
		String_Add (ref __sprite.names [__sprite.id.seat], __sprite.name.seat);
		String_Add (ref __sprite.names [__sprite.id.handle], __sprite.name.handle);
		String_Add (ref __sprite.names [__sprite.id.light_Back], str_Light + str_Back);
		String_Add (ref __sprite.names [__sprite.id.light_Front], str_Light + str_Front);

		Sprite_Wheel_Refresh ();

		Sprite_Refresh (ref om.sprites [__sprite.id.frame_Back], __sprite.names [__sprite.id.frame_Back]);
		Sprite_Refresh (ref om.sprites [__sprite.id.frame_Front], __sprite.names [__sprite.id.frame_Front]);

		Sprite_Pedal_Full ();


		Sprite_Refresh (ref om.sprites [__sprite.id.seat], __sprite.names [__sprite.id.seat]);
		Sprite_Refresh (ref om.sprites [__sprite.id.handle], __sprite.names [__sprite.id.handle]);

		Sprite_Refresh (ref om.sprites [__sprite.id.light_Back], __sprite.names [__sprite.id.light_Back]);
		Sprite_Refresh (ref om.sprites [__sprite.id.light_Front], __sprite.names [__sprite.id.light_Front]);
	}
	void Sprite_Wheel_Refresh () {
		Sprite_Refresh (ref om.sprites [__sprite.id.wheel_Net], __sprite.names [__sprite.id.wheel_Net], __sprite.step.wheel);
		Sprite_Refresh (ref om.sprites [__sprite.id.wheel_Tyre], __sprite.names [__sprite.id.wheel_Tyre], __sprite.step.wheel);
	}
	void Sprite_Pedal_Full () {
		Sprite_Frame_Pedal ();
		Sprite_Pedal ();
	}
	void Sprite_Frame_Pedal () {
		// When the bike stands or is carried, the pedal frame piece is drawn. In any other state
		// it gets an empty sprite name.
		if (Term_State_Sprite_Static ()) {
			Sprite_Refresh (ref om.sprites [__sprite.id.frame_Pedal], __sprite.names [__sprite.id.frame_Pedal]);
		}
		else {
			Sprite_Refresh (ref om.sprites [__sprite.id.frame_Pedal], string.Empty);
		}
	}
	/// <summary>
	/// Static states use the single static pedal image; otherwise the frame is chosen by Step,
	/// which defaults to 1.
	/// </summary>
	public void Sprite_Pedal (int Step = 1) {
		if (Term_State_Sprite_Static ()) {
			Sprite_Refresh (ref om.sprites [__sprite.id.pedal], __sprite.names [__sprite.id.pedal] + str_Static);
		}
		else {
			Sprite_Refresh (ref om.sprites [__sprite.id.pedal], __sprite.names [__sprite.id.pedal], Step);
		}
	}


	void Sprite_Depth_Standard () {
		Sprite_Depths (ref om.sprites, _Sprite.depth.objects_Back);
	}

	/// <summary>
	/// Layers the bike around the rider image chosen by Depth_Id. Side-on, every part takes the
	/// back depths. Otherwise only the range starting at 0 and bounded by seat stays behind; handle
	/// and the two lights take middle depths at index offsets of +1, -1 and 0, and the light cone
	/// takes a front depth.
	/// </summary>
	public void Sprite_Depth_Ride (int Depth_Id) {
		if (__sprite.direction == __sprite._direction.side) {
			Sprite_Depths (ref om.sprites, _Sprite.depth.player_Images [Depth_Id].objects_Backs);
		}
		else {
			Sprite_Depths (ref om.sprites, _Sprite.depth.player_Images [Depth_Id].objects_Backs, 0, __sprite.id.seat);

			Sprite_Depth (ref om.sprites [__sprite.id.handle], _Sprite.depth.player_Images [Depth_Id].objects_Middles [__sprite.id.handle + 1]);
			Sprite_Depth (ref om.sprites [__sprite.id.light_Back], _Sprite.depth.player_Images [Depth_Id].objects_Middles [__sprite.id.light_Back - 1]);
			Sprite_Depth (ref om.sprites [__sprite.id.light_Front], _Sprite.depth.player_Images [Depth_Id].objects_Middles [__sprite.id.light_Front]);
			Sprite_Depth (ref om.sprites [__sprite.id.light_Trilinear], _Sprite.depth.player_Images [Depth_Id].objects_Fronts [__sprite.id.light_Trilinear]);
		}
	}


	/// <summary>
	/// Wheel speed comes from __sprite.speed while ridden and from the absolute horizontal physics
	/// speed otherwise. With no speed the wheel frame holds still.
	/// </summary>
	void Sprite_Wheel_Update () {
		float speed = 0;

		if (om.state == mag.objects._states.id.ride) {
			if (__sprite.speed != 0) {
				Set (ref speed, __sprite.speed);
			}
		}
		else {
			if (om.phy.speed.x != 0) {
				Set (ref speed, Mathf.Abs (om.phy.speed.x));
			}
		}


		if (speed > 0) {
			// The interval shrinks as speed nears the bicycle speed maximum. With min 0.025 and
			// range 0.075, half the maximum gives 0.025 + 0.075 × 0.5 = 0.0625 s per frame, and
			// full speed gives 0.025 s.
			float time = __sprite._time.min + __sprite._time.range * (1 - speed / mag.character.state.special.objects._bicycle.speed.x.max);

			if (Term_Timer_Step_Loop (ref __sprite.step.wheel, 1, __sprite.step.wheel_Max, ref __sprite.timer, time)) {
				Sprite_Wheel_Refresh ();
			}
		}
	}










	// 빛
	void Init_Light () {
		Init_Light_Step ();
		Init_Light_Alpha ();

		// Colours and alpha are applied once here so that the initial yellow step and the zero
		// fade show before any update.
		Light_Color ();
		Light_Alpha ();
	}

	void Init_Light_Step () {
		int seq = -1;
		Order (ref seq, ref _light._step.off);
		Order (ref seq, ref _light._step.yellow);
		Order (ref seq, ref _light._step.white);

		// The headlight starts in the yellow mode rather than off.
		Set (ref _light.step, _light._step.yellow);
	}

	void Init_Light_Alpha () {
		Zero (ref _light.alpha);
		// The glow's peak alpha is taken from the hat light animation's minimum alpha.
		Set (ref _light.alpha_Max, mag.character.sprite.part._hat_Trilinear.animation.alpha_Min);
	}

	void Light_Color () {
		if (_light.step == _light._step.off) {
			Sprite_Color (ref om.sprites [__sprite.id.light_Back], _Palette._grey._60);
			Sprite_Color (ref om.sprites [__sprite.id.light_Front], _Palette._grey._30);
		}
		else if (_light.step == _light._step.yellow) {
			Sprite_Color (ref om.sprites [__sprite.id.light_Back], _Palette._orange.b._3);
			Sprite_Color (ref om.sprites [__sprite.id.light_Front], _Palette._yellow._3);
			Sprite_Color (ref om.sprites [__sprite.id.light_Trilinear], _Palette._yellow._1);
		}
		else if (_light.step == _light._step.white) {
			Sprite_Color (ref om.sprites [__sprite.id.light_Back], _Palette._grey._50);
			Sprite_Color (ref om.sprites [__sprite.id.light_Front], _Palette.white);
			Sprite_Color (ref om.sprites [__sprite.id.light_Trilinear], mag.tile_Sprite.effect._light._color.white);
		}
	}

	void Light_Alpha () {
		if (_light.step == _light._step.off) {
			// The off step forces the cone invisible whatever the fade fraction is.
			Sprite_Alpha (ref om.sprites [__sprite.id.light_Trilinear ], 0);
		}
		else {
			float alpha = _light.alpha_Max * _light.alpha;
			Sprite_Alpha (ref om.sprites [__sprite.id.light_Trilinear ], alpha);
		}
	}

	/// <summary>
	/// At night the fade fraction rises toward 1, and at other times it falls toward 0. Each frame
	/// it changes by a time-scaled amount proportional to alpha_Max and the hat light's fade speed.
	/// Alpha is re-applied only while a change is still under way.
	/// </summary>
	void Light_Update () {
		if (Term_Light ()) {
			if (_light.alpha < 1) {
				float alpha = _light.alpha + TiMe (_light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed);
 
				Check_Target_Smaller (ref _light.alpha, alpha, 1);
				Light_Alpha ();
			}
		}
		else {
			if (_light.alpha > 0) {
				float alpha = _light.alpha - TiMe (_light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed);

				Check_Target_Bigger (ref _light.alpha, alpha, 0);
				Light_Alpha ();
			}
		}
	}

	bool Term_Light () {
		if (mag.bg.period.Term__Night ()) {
			return true;
		}
		return false;
	}


	/// <summary>
	/// Advances the headlight mode, wrapping within the off-to-white range. It applies the mode
	/// locally, then sends the new step together with this object's script id and parent name and
	/// id over mag.multi.passage.
	/// </summary>
	public void Light_Toggle () {
		Add_Loop (ref _light.step, _light._step.off, _light._step.white);
		Light_Set (_light.step);

		mag.multi.passage.Objects_Bicycle_Light_Step (om.script_Id, om._parent.name, om._parent.id, _light.step);
	}

	/// <summary>
	/// Switching off also resets the fade, so turning the light back on fades in from zero. The
	/// switch sound plays on every call.
	/// </summary>
	public void Light_Set (int Step) {
		Set (ref _light.step, Step);

		if (_light.step == _light._step.off) {
			Zero (ref _light.alpha);
		}

		Light_Color ();
		Light_Alpha ();

		om.Sound_Play (_Sound._id.se.button_Switch);
	}
	







	// 벨

	public void Bell () {
		// Restarts the ring from frame 1 with a cleared timer, then shows the bell object before
		// Bell_Update starts advancing it.
		Active (bell_Obj);
		One (ref _bell.step);
		Zero (ref _bell.timer);
		Bell_Refresh ();

		True (ref _bell.active);
	}
	
	void Bell_End () {
		False (ref _bell.active);
		Active (bell_Obj, false);
	}

	void Bell_Refresh () {
		Bell_Refresh_Position ();
		Bell_Refresh_Sprite ();
	}

	void Bell_Refresh_Position () {
		if (__sprite.direction == __sprite._direction.side) {
			PosSetX (bell_Pivot, _bell.position.x.side);
		}
		else {
			PosSetX (bell_Pivot, _bell.position.x.standard);
		}
	}

	void Bell_Refresh_Sprite () {
		Sprite_Refresh (ref bell_Sprite, _bell.sprite_Name, _bell.step);
	}

	void Bell_Update () {
		if (_bell.active) {
			// Advances one frame every time_Interval_Action. Once the step passes step_Max the
			// bell hides instead of drawing that frame.
			if (Term_Timer_Step (ref _bell.step, ref _bell.timer, time_Interval_Action)) {
				if (_bell.step > _bell.step_Max) {
					Bell_End ();
				}
				else {
					Bell_Refresh_Sprite ();
				}
			}
		}
	}






	// 상태
	void Init_State () {
		// The counter starts from the shared standard state id, so this object's standard id is
		// derived from the shared state ids.
		int seq = mag.objects._states.id.standard;
		Order (ref seq, ref __state.id.standard);

		Set (ref om.state, __state.id.standard);
	}

	void State_Standard () {
		Set (ref om.state, __state.id.standard);
		PosSet (om.pivot, state.standard.pivot_Position_Offset);

		// Calling Sprite_Direction rather than only setting the field also re-lays the light and
		// bell and rebuilds the sprites.
		Sprite_Direction (__sprite._direction.side);
		Sprite_Depth_Standard ();
	}

	/// <summary>
	/// Faces right and uses side-on sprite names, but refreshes only the sprites. The light pivot
	/// and bell position keep their last layout.
	/// </summary>
	public void State_Carry () {
		om.Direction_Set (right);

		PosSet (om.pivot, state.carry.pivot_Position_Offset);
		
		Set (ref __sprite.direction, __sprite._direction.side);
		_Sprite_Refresh ();

		Sprite_Depth_Standard ();
	}

	public void State_Pick_Down () {
		State_Standard ();
	}

	public void State_Throw () {
		State_Standard ();
	}

	/// <summary>
	/// Refreshes only the pedal sprites. When om.state is neither standard nor carry, the pedal
	/// frame piece is blanked and the pedal uses stepped frames.
	/// </summary>
	public void State_Ride () {
		Sprite_Pedal_Full ();
	}

	/// <summary>
	/// Used when the rider gets off while still. The bike is detached, reset to standard, placed at
	/// Position facing Direction with speed and rotation zeroed, and the physics body is synced
	/// right away.
	/// </summary>
	public void State_Ride_Out_Idle (Vector2 Position, int Direction) {
		om.Parent_Clear ();

		State_Standard ();

		Set (ref om.phy.position.world, Position);
		om.Direction_Set (Direction);

		om.Speed_Zero ();
		AngleZero (om.root);

		om.Physics_Refresh_Now ();
	}

	/// <summary>
	/// Same as the idle exit, except that the rider's velocity is carried over instead of being
	/// zeroed.
	/// </summary>
	public void State_Ride_Out_Move (Vector2 Position, int Direction, float Speed_X, float Speed_Y) {
		om.Parent_Clear ();

		State_Standard ();

		Set (ref om.phy.position.world, Position);
		om.Direction_Set (Direction);

		Set (ref om.phy.speed.x, Speed_X);
		Set (ref om.phy.speed.y, Speed_Y);
		
		AngleZero (om.root);

		om.Physics_Refresh_Now ();
	}

	bool Term_State_Sprite_Static () {
		if (om.state == __state.id.standard || om.state == mag.objects._states.id.carry) {
			return true;
		}
		return false;
	}





	/// <summary>
	/// A free bike that is on display clears the added speed, animates, applies the added speed,
	/// runs physics, crosses liquids and saves its position; off display, it is checked for
	/// removal. When the object has a parent, only the animations run, and the transform follows
	/// the parent even when the bike is not displayed.
	/// </summary>
	public void _Update () {
		if (om.Term_Update ()) {
			if (om.Term_Is_Display (false)) {
				om.Speed_Add_Zero ();

				Sprite_Wheel_Update ();
				Light_Update ();
				Bell_Update ();

				om.Speed_Add_Timer ();

				Physics ();
				State_Renew ();

				om.Position_Save (false);
			}
			else {
				om.Display_Outside_Check_Remove ();
			}
		}


		// 부모
		if (mag.objects.Term_State_Parent (om.script_Id, om.object_Id)) {
			if (om.Term_Is_Display (true)) {
				Sprite_Wheel_Update ();
				Light_Update ();
				Bell_Update ();
			}

			om.Parent_Transform ();
		}
	}




	// 물리
	void Init_Physics () {
		mag.physics._New (ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects [om.script_Id].position_Pivot_Type);
	}

	/// <summary>
	/// Physics_Prev and the friction or gravity step run every frame, but the liquid, slope and
	/// collision checks run only when om.Term_Physics allows.
	/// </summary>
	void Physics () {
		om.Physics_Prev ();

		if (om.Term_Physics ()) {
			om.Physics_Prev_Liquid ();

			om.Physics_Liquid_Speed_Offset ();
			om.Physics_Speed_Limit ();

			om.Physics_Slope ();
			om.Physics_Check ();

			Physics_After ();
		}

		Physics_Update ();
	}

	void Physics_After () {
		// Contact with a conveyor stops the bike outright.
		if (om.phy.interact.conveyor.contact) {
			om.Speed_Zero ();
		}

		// Hitting a horizontal border reverses the horizontal speed.
		if (mag.physics.Term_Border_Bounce_Horizontal (om.phy)) {
			Set (ref om.phy.speed.x, MyExtension.Opposite (om.phy.speed.x));
		}

		om.Speed_Y_Heading (_physics.speed.fall);
		om.Speed_Y_Grounding ();

		// The collision sound plays only for border bounces while the bike is within the camera
		// view.
		if (mag.physics.Term_Border_Bounce (om.phy)) {
			Sound_Collision ();
		}
	}

	void Physics_Update () {
		// Friction applies while the bottom is in contact; otherwise gravity pulls the body down,
		// limited by fall_limit.
		if (om.phy.contact.bottom) {
			Friction_Update ();
		}
		else {
			Gravity_Update ();
		}
	}

	void Friction_Update () {
		mag.physics.Friction_Run (ref om.phy, _physics.speed.friction);
	}

	void Gravity_Update () {
		mag.physics.Gravity_Run (ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
	}





	// 상태
	void State_Renew () {
		om.Objects_Liquid_Across ();
	}
	
	void Sound_Collision () {
		if (mag.camera.Term__Display (om.phy.position.world, display_Offset_Standard)) {
			mag.sound.Ball ();
		}
	}
}
