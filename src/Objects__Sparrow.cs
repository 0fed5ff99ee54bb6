/*
 * Drives one sparrow critter as a state machine (idle, jump, eat, swim, fly) layered on the shared
 * object om, which holds its physics body, sprite layers, facing direction and current state id.
 * Init must run first: it copies mag from om, numbers the state and fly sub-state ids, builds the
 * jump height curve and physics body, picks colours by variant id, and then enters idle. Each
 * frame _Update runs state logic, then physics, then sound while the bird is shown, and only the
 * wing animation while it is carried. Physics_State_Renew turns contact results into state
 * changes. The timer, time and step fields are reused by whichever state is active.
 */
using System;
using UnityEngine;
public class Objects__Sparrow : MyBehaviour {
	/// <summary>
	/// Copied from om.mag in Init, so any method that reads mag depends on Init having run first.
	/// </summary>
	public Manager mag;
	public Objects__Main om;
	/// <summary>
	/// Sub-step counter used by the jump state (0 hop, 1 pause) and the eat state (0 to 3); each of
	/// those states resets it on entry.
	/// </summary>
	[NonSerialized] public int step;
	/// <summary>
	/// Elapsed and target seconds for the active state; idle, eat, swim and the fly fall sub-state
	/// each draw a new target.
	/// </summary>
	[NonSerialized] public float timer;
	[NonSerialized] public float time;
	public Display display = new Display();
	public States states = new States();
	public Sprite sprite = new Sprite();
	/// <summary>
	/// Base of every sprite name; part suffixes and a state suffix are appended to it.
	/// </summary>
	string sprite_Name = "Objects_Sparrow";
	public Size size = new Size();
	public Speeds speeds = new Speeds();
	public _Sound _sound = new _Sound();
	public class Display {
		public readonly int offset = 10;
	}
	public class States {
		/// <summary>
		/// Filled by Init_State and compared against om.state by State_Update and
		/// Physics_State_Renew.
		/// </summary>
		public Id id = new Id();
		public Idle idle = new Idle();
		public Jump jump = new Jump();
		public Eat eat = new Eat();
		public Swim swim = new Swim();
		public Fly fly = new Fly();
		public _Throw _throw = new _Throw();
		public class Id {
			public int idle;
			public int jump;
			public int eat;
			public int swim;
			public int fly;
		}
		public class Idle {
			public Times times = new Times();
			public class Times {
				/// <summary>
				/// Idle lasts a random 0.5 to 3 seconds before the next choice.
				/// </summary>
				public readonly float min = 0.5f;
				public readonly float max = 3f;
			}
		}
		public class Jump {
			public int number;
			public int number_Max;
			public float speed_X;
			/// <summary>
			/// Built once in Init_State_Jump and sampled with the hop timer to raise and lower the
			/// pivot.
			/// </summary>
			public AnimationCurve anim_Y;
			public Numbers numbers = new Numbers();
			public Speeds speeds = new Speeds();
			public Distances distances = new Distances();
			public Times times = new Times();
			public class Numbers {
				/// <summary>
				/// Hops per jump state; State_Jump passes max+1 to the integer Random.Range, whose
				/// upper bound is exclusive, so 1 to 3 hops are possible.
				/// </summary>
				public readonly int min = 1;
				public readonly int max = 3;
			}
			public class Speeds {
				public X x = new X();
				public class X {
					/// <summary>
					/// Horizontal hop speed, signed by om.phy.direction when applied.
					/// </summary>
					public readonly float min = 10f;
					public readonly float max = 20f;
				}
			}
			public class Distances {
				public readonly float y = 1f;
			}
			public class Times {
				/// <summary>
				/// Each hop lasts 0.15 s, with a 0.05 s pause between hops.
				/// </summary>
				public readonly float jump = 0.15f;
				public readonly float interval = 0.05f;
			}
		}
		public class Eat {
			public int number;
			public int number_Max;
			public Numbers numbers = new Numbers();
			public Times times = new Times();
			public Sprite sprite = new Sprite();
			public class Numbers {
				/// <summary>
				/// Pecks per eat state, 1 to 3 inclusive, drawn the same way as jump hops.
				/// </summary>
				public readonly int min = 1;
				public readonly int max = 3;
			}
			public class Times {
				/// <summary>
				/// Used both for the wait before the first peck and for the wait after the last
				/// one.
				/// </summary>
				public readonly float min = 0.1f;
				public readonly float max = 2f;
			}
			public class Sprite {
				/// <summary>
				/// Seconds each eating sprite frame stays shown.
				/// </summary>
				public readonly float interval = 0.075f;
			}
		}
		public class Swim {
			public Speeds speeds = new Speeds();
			public Times times = new Times();
			public class Speeds {
				public X x = new X();
				public Y y = new Y();
				public class X {
					public readonly float min = 0f;
					public readonly float max = 20f;
				}
				public class Y {
					/// <summary>
					/// Upward swim speed; always positive, so swimming pushes the bird up.
					/// </summary>
					public readonly float min = 40f;
					public readonly float max = 60f;
				}
			}
			public class Times {
				public readonly float min = 1f;
				public readonly float max = 3f;
			}
		}
		public class Fly {
			/// <summary>
			/// Active fly sub-state, one of the values in states.fly.states.
			/// </summary>
			public int state;
			public States states = new States();
			public Speeds speeds = new Speeds();
			public Times times = new Times();
			public Sprite sprite = new Sprite();
			public class States {
				/// <summary>
				/// Numbered by Init_State_Fly from a counter starting at 0.
				/// </summary>
				public int fall;
				public int forward;
				public int _throw;
			}
			public class Speeds {
				public Vertical vertical = new Vertical();
				public Forward forward = new Forward();
				public class Vertical {
					public X x = new X();
					public class X {
						/// <summary>
						/// Horizontal drift range for the fall sub-state.
						/// </summary>
						public readonly float min = 0f;
						public readonly float max = 20f;
					}
				}
				public class Forward {
					public X x = new X();
					public Y y = new Y();
					public class X {
						/// <summary>
						/// Forward flight speed ranges; y is always positive.
						/// </summary>
						public readonly float min = 40f;
						public readonly float max = 60f;
					}
					public class Y {
						public readonly float min = 10f;
						public readonly float max = 150f;
					}
				}
			}
			public class Times {
				/// <summary>
				/// In the fall sub-state the drift is re-rolled after 1 to 10 seconds.
				/// </summary>
				public readonly float min = 1f;
				public readonly float max = 10f;
			}
			public class Sprite {
				/// <summary>
				/// The wing animation has three frames; State_Fly_Sprite_Run shows frame 2 for
				/// interval._2 and the other frames for interval._1.
				/// </summary>
				public readonly int step = 3;
				public Interval interval = new Interval();
				public class Interval {
					public readonly float _1 = 0.075f;
					public readonly float _2 = 0.05f;
				}
			}
		}
		public class _Throw {
			/// <summary>
			/// State_Throw multiplies horizontal speed by this, so 0.25 keeps a quarter of it.
			/// </summary>
			public readonly float speed_Down_Rate = 0.25f;
		}
	}
	public class Sprite {
		/// <summary>
		/// Current frame, kept within step_Min..step_Max; _Sprite_Set always sets step_Min to 1.
		/// </summary>
		public int step;
		public int step_Min;
		public int step_Max;
		public float timer;
		public float time;
		public Position position = new Position();
		public _Color _color = new _Color();
		public class Position {
			/// <summary>
			/// Pivot height for the body on the ground (4) and while carried (3).
			/// </summary>
			public readonly int standard = 4;
			public readonly int carry = 3;
		}
		public class _Color {
			/// <summary>
			/// Eyes and inside colours are fixed in Init_Sprite; the two outside colours depend on
			/// the variant id.
			/// </summary>
			public Color eyes;
			public Color inside;
			public Outside outside = new Outside();
			public class Outside {
				public Color back;
				public Color front;
			}
		}
	}
	public class Size {
		/// <summary>
		/// Physics box size; half the height (3.5) also becomes the effect's y offset.
		/// </summary>
		public readonly float width = 5f;
		public readonly float height = 7f;
	}
	public class Speeds {
		/// <summary>
		/// heading and fall have no initializer, so both stay 0f.
		/// </summary>
		public readonly float heading;
		public readonly float fall;
		/// <summary>
		/// Gravity 50 and fall limit -50 are passed to Gravity_Run.
		/// </summary>
		public readonly float fall_limit = -50f;
		public readonly float gravity = 50f;
	}
	public class _Sound {
		/// <summary>
		/// Timer and interval between chirps; the interval is drawn from 5 to 20 seconds.
		/// </summary>
		public float timer;
		public float time;
		public Times times = new Times();
		public class Times {
			public readonly float min = 5f;
			public readonly float max = 20f;
		}
	}
	/// <summary>
	/// mag must be set first because Init_State and Init_Physics read it. The state ids and jump
	/// curve must exist before State_Idle enters the first state.
	/// </summary>
	public void Init(int Direction) {
		mag = om.mag;
		Init_State();
		Init_State_Jump();
		Init_State_Fly();
		Init_Physics();
		Init_Sprite();
		// For height 7 this gives an offset of 3.5.
		om._effect.position_Y_Offset = MyExtension.Half(size.height);
		om.Direction_Init(Direction);
		State_Idle();
		Sound_Reset();
	}
	void Init_Sprite() {
		// script_Id selects the colour variant; an id matching none of the branches leaves both
		// outside colours unassigned.
		int id = om.script_Id;
		State_Position_Standard();
		MyBehaviour.Actives(om.objs, true, 0, -1);
		om._Sprite_Depth_Array(_Sprite.depth.objects_Back);
		sprite._color.eyes = _Palette.black;
		sprite._color.inside = _Palette._brown.a._1;
		// Each variant passes a darker back colour and a lighter front colour; purple and pink use
		// the _2/_0_5 shades instead of _3/_1.
		if (id == _Objects.id.animal.sparrow.brown) Init_Sprite_(_Palette._brown.b._3, _Palette._brown.b._1);
		else if (id == _Objects.id.animal.sparrow.red) Init_Sprite_(_Palette._red._3, _Palette._red._1);
		else if (id == _Objects.id.animal.sparrow.orange_A) Init_Sprite_(_Palette._orange.a._3, _Palette._orange.a._1);
		else if (id == _Objects.id.animal.sparrow.orange_B) Init_Sprite_(_Palette._orange.b._3, _Palette._orange.b._1);
		else if (id == _Objects.id.animal.sparrow.green) Init_Sprite_(_Palette._green.b._3, _Palette._green.b._1);
		else if (id == _Objects.id.animal.sparrow.greenblue) Init_Sprite_(_Palette._greenblue._3, _Palette._greenblue._1);
		else if (id == _Objects.id.animal.sparrow.blue) Init_Sprite_(_Palette._blue.b._3, _Palette._blue.b._1);
		else if (id == _Objects.id.animal.sparrow.purple) Init_Sprite_(_Palette._purple.b._2, _Palette._purple.b._0_5);
		else if (id == _Objects.id.animal.sparrow.pink) Init_Sprite_(_Palette._pink.b._2, _Palette._pink.b._0_5);
		else if (id == _Objects.id.animal.sparrow.grey) Init_Sprite_(_Palette._grey._60, _Palette._grey._30);
		else if (id == _Objects.id.animal.sparrow.black) Init_Sprite_(_Palette._grey._80, _Palette._grey._50);
	}
	/// <summary>
	/// Color_1 becomes the back outside colour and Color_2 the front one.
	/// </summary>
	void Init_Sprite_(Color Color_1, Color Color_2) {
		sprite._color.outside.back = Color_1;
		sprite._color.outside.front = Color_2;
	}
	public void _Update() {
		if (om.Term_Update()) {
			if (om.Term_Is_Display(false)) {
				// Runs before State_Update, which in the jump state adds to om.phy.speed.add.x.
				om.Speed_Add_Zero();
				State_Update();
				Physics();
				om.Position_Save(false);
				Sound_Run();
			} else {
				// While the bird is not displayed, no state, physics or sound runs; only the
				// outside-display removal check is made.
				om.Display_Outside_Check_Remove();
			}
		} else if (om.Term_Carry()) {
			// While carried, only the wing animation advances; position and state are left alone.
			State_Carry_Update();
		}
	}
	void Init_State() {
		// Ids are handed out consecutively from the standard id, so the order of these calls fixes
		// each state's number.
		int state = mag.objects._states.id.standard;
		MyBehaviour.Order(ref state, ref states.id.idle);
		MyBehaviour.Order(ref state, ref states.id.jump);
		MyBehaviour.Order(ref state, ref states.id.eat);
		MyBehaviour.Order(ref state, ref states.id.swim);
		MyBehaviour.Order(ref state, ref states.id.fly);
	}
	void State_Update() {
		// A state value matching none of these ids gets no per-frame logic.
		if (om.state == states.id.idle) State_Idle_Update();
		else if (om.state == states.id.jump) State_Jump_Update();
		else if (om.state == states.id.eat) State_Eat_Update();
		else if (om.state == states.id.swim) State_Swim_Update();
		else if (om.state == states.id.fly) State_Fly_Update();
	}
	void State_Set(int State) {
		// Resetting the pivot here stops a state change mid-hop or after carrying from leaving the
		// body at the wrong height.
		om.state = State;
		State_Position_Standard();
	}
	void State_Position_Standard() {
		MyBehaviour.PosSetY(om.pivot, sprite.position.standard);
	}
	public void State_Idle() {
		State_Set(states.id.idle);
		State_Idle_Sprite();
		om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max, 0f);
	}
	void State_Idle_Sprite() {
		// Layer order is inside, outside back, outside front, eyes, which matches the argument
		// order of the _Sprite_Color call below; the idle suffix is then added to the names.
		om.sprite_Names[0] = sprite_Name + MyBehaviour.str_Inside;
		om.sprite_Names[1] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Back;
		om.sprite_Names[2] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Front;
		om.sprite_Names[3] = sprite_Name + MyBehaviour.str_Eyes;
		MyBehaviour.String_Add_Array(ref om.sprite_Names, MyBehaviour.str_Idle, 0, 0);
		_Sprite_Refresh_Array();
		_Sprite_Color(sprite._color.inside, sprite._color.outside.back, sprite._color.outside.front);
	}
	void State_Idle_Update() {
		// When idle ends: rnd 0..39 jumps in a random direction (40%), 40..79 eats (40%), and
		// 80..99 flies forward (20%).
		if (MyBehaviour.Term_Timer(ref timer, time, true)) {
			int rnd = UnityEngine.Random.Range(0, 100);
			if (rnd < 40) State_Jump(true);
			else if (rnd < 80) State_Eat();
			else State_Fly(states.fly.states.forward, true);
		}
	}
	void Init_State_Jump() {
		// With standard 4, distance 1 and hop time 0.15, the keys are 0 s to 4, 0.075 s to 5 and
		// 0.15 s back to 4, so each hop rises one unit and lands.
		states.jump.anim_Y = new AnimationCurve(new Keyframe(0f, sprite.position.standard), new Keyframe(MyExtension.Half(states.jump.times.jump), sprite.position.standard + states.jump.distances.y), new Keyframe(states.jump.times.jump, sprite.position.standard));
	}
	void State_Jump(bool Is_Direction=false) {
		State_Set(states.id.jump);
		if (Is_Direction) om.Direction_Random();
		MyBehaviour.Set(ref step, 0);
		MyBehaviour.Set(ref timer, 0f);
		// For example, a roll of 15 while facing direction -1 gives speed.x -15.
		om.phy.speed.x = UnityEngine.Random.Range(states.jump.speeds.x.min, states.jump.speeds.x.max) * om.phy.direction;
		MyBehaviour.Set(ref states.jump.number, 0);
		states.jump.number_Max = UnityEngine.Random.Range(states.jump.numbers.min, states.jump.numbers.max+1);
		// The jump reuses the idle sprites; only the pivot height animates.
		State_Idle_Sprite();
	}
	void State_Jump_Update() {
		if (step == 0) {
			timer += Time.deltaTime;
			MyBehaviour.PosSetY(om.pivot, states.jump.anim_Y.Evaluate(timer));
			// Horizontal movement is added only while step is 0, so the pause step adds none.
			om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
			if (timer >= states.jump.times.jump) {
				// Subtracting instead of zeroing carries the overshoot into the pause; for
				// example, a timer of 0.16 becomes 0.01.
				timer -= states.jump.times.jump;
				states.jump.number++;
				// With number_Max 2, the first hop leaves number at 1 and moves to the pause; the
				// second reaches 2 and picks the next state by the same 40/40/20 split.
				if (states.jump.number < states.jump.number_Max) step++;
				else {
					int rnd = UnityEngine.Random.Range(0, 100);
					if (rnd < 40) State_Idle();
					else if (rnd < 80) State_Eat();
					else State_Fly(states.fly.states.forward, true);
				}
			}
		} else if (step == 1) {
			// After the 0.05 s pause the counter returns to the hop step.
			if (MyBehaviour.Term_Timer(ref timer, states.jump.times.interval, true)) step--;
		}
	}
	void State_Jump_Wall() {
		// A wall hit during a jump picks one of four equal outcomes; two of them turn around
		// first.
		int rnd = UnityEngine.Random.Range(0, 4);
		if (rnd == 0) {
			State_Idle();
		} else if (rnd == 1) {
			om.Direction_Change();
			State_Jump(false);
		} else if (rnd == 2) {
			State_Eat();
		} else if (rnd == 3) {
			om.Direction_Change();
			State_Eat();
		}
	}
	void State_Eat() {
		State_Set(states.id.eat);
		// The eating animation's maximum frame is 1, and frames are set by hand in
		// State_Eat_Update.
		_Sprite_Set(1, states.eat.sprite.interval);
		State_Eat_Sprite();
		_Sprite_Refresh_Array(sprite.step);
		MyBehaviour.Set(ref step, 0);
		// Sets the wait before the first peck.
		om.Timer_Random(ref timer, ref time, states.eat.times.min, states.eat.times.max, 0f);
		MyBehaviour.Set(ref states.eat.number, 0);
		states.eat.number_Max = UnityEngine.Random.Range(states.eat.numbers.min, states.eat.numbers.max+1);
	}
	void State_Eat_Sprite() {
		om.sprite_Names[0] = sprite_Name + MyBehaviour.str_Inside;
		om.sprite_Names[1] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Back;
		om.sprite_Names[2] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Front;
		om.sprite_Names[3] = sprite_Name + MyBehaviour.str_Eyes;
		MyBehaviour.String_Add_Array(ref om.sprite_Names, MyBehaviour.str_Eat, 0, 0);
		_Sprite_Color(sprite._color.inside, sprite._color.outside.back, sprite._color.outside.front);
	}
	void State_Eat_Update() {
		if (step == 0) {
			// Step 0 waits out the random delay; then the frame advances by one.
			if (MyBehaviour.Term_Timer_Step(ref step, ref timer, time, true)) {
				sprite.step += 1;
				_Sprite_Refresh_Array(sprite.step);
			}
		} else if (step == 1) {
			// Step 1: after one frame interval the frame returns to 1 and a peck is counted. Below
			// number_Max it goes to step 2; otherwise it goes to step 3 with a new random wait.
			if (MyBehaviour.Term_Timer(ref sprite.timer, sprite.time, true)) {
				sprite.step = 1;
				_Sprite_Refresh_Array(sprite.step);
				states.eat.number++;
				if (states.eat.number < states.eat.number_Max) step++;
				else {
					step = 3;
					om.Timer_Random(ref timer, ref time, states.eat.times.min, states.eat.times.max, 0f);
				}
			}
		} else if (step == 2) {
			// Step 2 advances the frame again and drops back to step 1, so steps 1 and 2 alternate
			// once per peck; with number_Max 2 the sequence is 1, 2, 1, 3.
			if (MyBehaviour.Term_Timer(ref sprite.timer, sprite.time, true)) {
				step--;
				sprite.step += 1;
				_Sprite_Refresh_Array(sprite.step);
			}
		} else if (step == 3) {
			// After the final wait the bird idles (40%), jumps in a random direction (40%) or
			// flies forward keeping its direction (20%).
			if (MyBehaviour.Term_Timer(ref timer, time, true)) {
				int rnd = UnityEngine.Random.Range(0, 100);
				if (rnd < 40) State_Idle();
				else if (rnd < 80) State_Jump(true);
				else State_Fly(states.fly.states.forward, false);
			}
		}
	}
	public void State_Swim(bool Is_Direction=false) {
		State_Set(states.id.swim);
		if (Is_Direction) om.Direction_Random();
		om.phy.speed.x = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
		om.phy.speed.y = UnityEngine.Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max);
		// Swimming reuses the fly wing animation and sprite set.
		_Sprite_Set(states.fly.sprite.step, states.fly.sprite.interval._1);
		State_Fly_Sprite_Set(sprite.step);
		om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max, 0f);
	}
	void State_Swim_Update() {
		om.Speed_Add_Timer();
		State_Fly_Sprite_Run();
		// Every 1 to 3 seconds direction and horizontal speed are re-rolled; vertical speed is
		// left as it is.
		if (MyBehaviour.Term_Timer(ref timer, time, true)) {
			om.Direction_Random();
			om.phy.speed.x = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
			time = UnityEngine.Random.Range(states.swim.times.min, states.swim.times.max);
		}
	}
	void Init_State_Fly() {
		int num = 0;
		MyBehaviour.Order(ref num, ref states.fly.states.fall);
		MyBehaviour.Order(ref num, ref states.fly.states.forward);
		MyBehaviour.Order(ref num, ref states.fly.states._throw);
	}
	public void State_Fly(int State, bool Is_Direction=false) {
		// The fall sub-state drifts 0 to 20 with no vertical speed; forward sets x 40 to 60 and y
		// 10 to 150. The throw sub-state matches neither branch and keeps the incoming speed.
		State_Set(states.id.fly);
		if (Is_Direction) om.Direction_Random();
		MyBehaviour.Set(ref states.fly.state, State);
		if (states.fly.state == states.fly.states.fall) {
			om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
			om.phy.speed.y = 0f;
			om.Timer_Random(ref timer, ref time, states.fly.times.min, states.fly.times.max, 0f);
		} else if (states.fly.state == states.fly.states.forward) {
			om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction;
			om.phy.speed.y = UnityEngine.Random.Range(states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max);
		}
		_Sprite_Set(states.fly.sprite.step, states.fly.sprite.interval._1);
		State_Fly_Sprite_Set(sprite.step);
	}
	void State_Fly_Sprite_Set(int Step) {
		// On frame 1 the outside layers come first and the inside last. The colours are passed in
		// the same reordered order, so each part keeps its colour.
		if (Step == 1) {
			om.sprite_Names[0] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Back;
			om.sprite_Names[1] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Front;
			om.sprite_Names[2] = sprite_Name + MyBehaviour.str_Inside;
			_Sprite_Color(sprite._color.outside.back, sprite._color.outside.front, sprite._color.inside);
		} else {
			om.sprite_Names[0] = sprite_Name + MyBehaviour.str_Inside;
			om.sprite_Names[1] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Back;
			om.sprite_Names[2] = sprite_Name + MyBehaviour.str_Outside + MyBehaviour.str_Front;
			_Sprite_Color(sprite._color.inside, sprite._color.outside.back, sprite._color.outside.front);
		}
		om.sprite_Names[3] = sprite_Name + MyBehaviour.str_Eyes;
		MyBehaviour.String_Add_Array(ref om.sprite_Names, MyBehaviour.str_Fly, 0, 0);
		MyBehaviour.Sprites_Refresh(ref om.sprites, om.sprite_Names, Step, 0, 2);
		// The eyes layer 3 is refreshed on its own with 0 instead of Step.
		MyBehaviour.Sprite_Refresh(ref om.sprites[3], om.sprite_Names[3], 0);
	}
	void State_Fly_Update() {
		om.Speed_Add_Timer();
		State_Fly_Sprite_Run();
		// Only the fall sub-state re-rolls its drift; forward and throw keep their speed until
		// contact or a wall.
		if (states.fly.state == states.fly.states.fall) {
			if (MyBehaviour.Term_Timer(ref timer, time, true)) {
				om.Direction_Random();
				om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
				time = UnityEngine.Random.Range(states.fly.times.min, states.fly.times.max);
			}
		}
	}
	void State_Fly_Sprite_Run() {
		// Loops frames 1..3, giving frame 2 the shorter 0.05 s interval and the others 0.075 s.
		if (MyBehaviour.Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time, true)) {
			if (sprite.step == 2) MyBehaviour.Set(ref sprite.time, states.fly.sprite.interval._2);
			else MyBehaviour.Set(ref sprite.time, states.fly.sprite.interval._1);
			State_Fly_Sprite_Set(sprite.step);
		}
	}
	void State_Fly_Grounded() {
		// After landing from flight: idle or jump, 50% each, with no direction change.
		int rnd = UnityEngine.Random.Range(0, 2);
		if (rnd == 0) {
			State_Idle();
		} else if (rnd == 1) {
			State_Jump(false);
		}
	}
	void State_Fly_Wall() {
		om.Direction_Change();
		// Turns around and negates horizontal speed, so the bird keeps its pace in the new
		// direction.
		om.phy.speed.x = MyExtension.Opposite(om.phy.speed.x);
	}
	/// <summary>
	/// om.state is not changed here; _Update reaches State_Carry_Update through om.Term_Carry. The
	/// sound interval is reset and a chirp is tried at once.
	/// </summary>
	public void State_Carry() {
		MyBehaviour.PosSetY(om.pivot, sprite.position.carry);
		_Sprite_Set(states.fly.sprite.step, states.fly.sprite.interval._1);
		State_Fly_Sprite_Set(sprite.step);
		Sound_Reset();
		Sound_Random();
	}
	void State_Carry_Update() {
		State_Fly_Sprite_Run();
	}
	public void State_Pick_Down() {
		MyBehaviour.PosSetY(om.pivot, sprite.position.standard);
		State_Idle();
	}
	public void State_Throw() {
		MyBehaviour.PosSetY(om.pivot, sprite.position.standard);
		State_Fly(states.fly.states._throw, false);
		// For example, speed.x 30 becomes 7.5; the throw sub-state left the incoming speed
		// unchanged, so that speed is the one scaled.
		om.phy.speed.x = om.phy.speed.x * states._throw.speed_Down_Rate;
		Sound_Reset();
		Sound_Random();
	}
	void Init_Physics() {
		// Body uses Size (5 by 7) and the pivot type registered for this script id.
		mag.physics._New(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.script_Id].position_Pivot_Type);
	}
	void Physics() {
		// Physics_Prev and gravity run every frame; the rest runs only when Term_Physics allows
		// it.
		om.Physics_Prev();
		if (om.Term_Physics()) {
			om.Physics_Prev_Liquid();
			mag.physics.Liquid_Speed_Offset(ref om.phy);
			om.Physics_Speed_Limit();
			// Slope handling applies only in the jump state.
			Physics_Slope();
			om.Physics_Check();
			Physics_After();
			Physics_State_Renew();
		}
		Physics_Update();
	}
	void Physics_Slope() {
		if (om.state == states.id.jump) {
			mag.physics.Slope(ref om.phy, true);
		}
	}
	void Physics_After() {
		// speeds.fall is 0f, so this heading always gets zero.
		om.Speed_Y_Heading(speeds.fall);
	}
	void Physics_State_Renew() {
		// Checks run in priority order and each transition returns, so at most one state change
		// happens per frame. Liquid contact forces swim, and leaving liquid while swimming starts
		// forward flight in a random direction.
		om.Term_Effect_Liquid_In();
		om.Term_Effect_Liquid_Out();
		if (mag.physics.Term_Contact_Liquid(om.phy) == true) {
			if (om.state != states.id.swim) {
				State_Swim(false);
				return;
			}
		} else if (om.state == states.id.swim) {
			State_Fly(states.fly.states.forward, true);
			return;
		}
		// Ground states that lose bottom contact switch to the fall sub-state.
		if (om.state==states.id.idle||om.state==states.id.jump||om.state==states.id.eat) {
			if (om.phy.contact.bottom == false) {
				State_Fly(states.fly.states.fall, false);
				return;
			}
		}
		// Flight ends when touching ground outside liquid.
		if (om.state==states.id.fly&&mag.physics.Term_Contact_Liquid(om.phy)==false&&om.phy.contact.bottom==true) {
			State_Fly_Grounded();
			return;
		}
		// A horizontal border only changes jump and fly; other states just return.
		if (mag.physics.Term_Movement_Border_Horizontal(om.phy) == true) {
			if (om.state == states.id.jump) {
				State_Jump_Wall();
			} else if (om.state == states.id.fly) {
				State_Fly_Wall();
			}
			return;
		}
	}
	void Physics_Update() {
		Gravity();
	}
	void Gravity() {
		// No gravity while grounded or in liquid, so the upward swim speed is not pulled down
		// here.
		if (om.phy.contact.bottom == false && mag.physics.Term_Contact_Liquid(om.phy) == false) {
			mag.physics.Gravity_Run(ref om.phy, speeds.gravity, speeds.fall_limit);
		}
	}
	void Sound_Reset() {
		MyBehaviour.Zero(ref _sound.timer);
		// Sound_Run never redraws this interval; it keeps the value from the last Sound_Reset.
		MyBehaviour.Set(ref _sound.time, UnityEngine.Random.Range(_sound.times.min, _sound.times.max));
	}
	void Sound_Run() {
		if (MyBehaviour.Term_Timer(ref _sound.timer, _sound.time, true)) Sound_Random();
	}
	void Sound_Random() {
		// Chirps only if the camera reports the body within the display with the standard offset.
		if (mag.camera.Term__Display(om.phy.position.world, MyBehaviour.display_Offset_Standard)) {
			int num = UnityEngine.Random.Range(0, 4);
			if (num == 0) mag.sound.Bird_A();
			else if (num == 1) mag.sound.Bird_B();
			else if (num == 2) mag.sound.Bird_C();
			else if (num == 3) mag.sound.Bird_D();
		}
	}
	void _Sprite_Set(int Step, float Interval) {
		// The minimum frame is fixed at 1 and the maximum is Step, with Interval as the frame
		// time.
		MyBehaviour.Sprite_Set(ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
	}
	void _Sprite_Refresh_Array(int Step=0) {
		MyBehaviour.Sprites_Refresh(ref om.sprites, om.sprite_Names, Step, 0, 0);
	}
	void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3) {
		// Layers 0 to 2 take the three given colours in order; layer 3 always takes the eye
		// colour.
		MyBehaviour.Sprite_Color(ref om.sprites[0], Color_1);
		MyBehaviour.Sprite_Color(ref om.sprites[1], Color_2);
		MyBehaviour.Sprite_Color(ref om.sprites[2], Color_3);
		MyBehaviour.Sprite_Color(ref om.sprites[3], sprite._color.eyes);
	}
}
