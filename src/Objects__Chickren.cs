/*
 * Drives a small ground creature that idles, walks, swims, flies or falls, and can be carried, put
 * down or thrown. Init must run first: it copies mag from om, numbers the states and builds the
 * physics body. After that, _Update runs each frame while the creature is shown. It runs the
 * behaviour for the current state, then Physics, whose Physics_State_Renew switches states from
 * contact results. Movement comes from om.phy.speed, gravity and the random timers in the nested
 * setting classes.
 */
using UnityEngine;

public class Objects__Chickren : MyBehaviour {
	public Manager mag;
	public Objects__Main om;

	[System.NonSerialized] public int step;
	[System.NonSerialized] public float timer;
	[System.NonSerialized] public float time;

	public Display display = new Display();
	public States states = new States();
	public Sprite sprite = new Sprite();
	readonly string sprite_Name = "Objects_Chickren"; // オブジェクト毎に必ず変更する。
	public Size size = new Size();
	public Speeds speeds = new Speeds();
	/// <summary>
	/// Direction is passed straight to om.Direction_Init. mag is copied first because Init_State
	/// and Init_Physics both read it. The effect Y offset is half the height: 7 / 2 = 3.5. The
	/// creature always starts in idle.
	/// </summary>
	public void Init ( int Direction ) {
		mag = om.mag;
		Init_State();
		Init_State_Fly();
		Init_Physics();
		Set ( ref om._effect.position_Y_Offset, size.height.Half() );
		PosSetY ( om.pivot, sprite.position.standard );
		om._Sprite_Depth_Array ( _Sprite.depth.objects_Back );
		om.Direction_Init ( Direction );
		// State
		State_Idle();
	}
	public void _Update () {

		// When om.Term_Update() is false but om.Term_Carry() is true, only the sprite animation
		// runs, with no physics or state logic.
		if ( om.Term_Update() ) {

			if ( om.Term_Is_Display ( false ) ) {

				// Speed_Add_Zero runs before the state update because the walk, swim and fly
				// updates add to the speed each frame.
				om.Speed_Add_Zero();
				State_Update();
				Physics();
				om.Position_Save ( false );

			} else {
				om.Display_Outside_Check_Remove();
			}

		} else if ( om.Term_Carry() ) {

			State_Carry_Update();

		}

	}
	void Init_State () {
		// All four ids are drawn from one counter passed by ref, starting at the shared standard
		// id. Reordering these lines can change which number each state gets.
		int idStep = mag.objects._states.id.standard;
		Order ( ref idStep, ref states.id.idle );
		Order ( ref idStep, ref states.id.walk );
		Order ( ref idStep, ref states.id.swim );
		Order ( ref idStep, ref states.id.fly );
	}
	void State_Update () {

		// Only the first matching state runs, so exactly one update handler runs per frame.
		if ( om.state == states.id.idle ) { State_Idle_Update(); return; }
		if ( om.state == states.id.walk ) { State_Walk_Update(); return; }
		if ( om.state == states.id.swim ) { State_Swim_Update(); return; }
		if ( om.state == states.id.fly )  { State_Fly_Update();  return; }

	}
	void State_Set ( int State ) {
		Set ( ref om.state, State );
	}
	/// <summary>
	/// Random.Range with ints excludes the max, so each of the four outcomes has a 1 in 4 chance.
	/// Two of them turn the creature around, and two go straight into a forward flight.
	/// </summary>
	void State_Wall () {
		int rnd = Random.Range ( 0, 4 );
		if      ( rnd == 0 ) { State_Idle();                              }
		else if ( rnd == 1 ) { om.Direction_Change(); State_Walk ( false ); }
		else if ( rnd == 2 ) { om.Direction_Change(); State_Fly ( states.fly.states.forward, false ); }
		else if ( rnd == 3 ) {                        State_Fly ( states.fly.states.forward, false ); }
	}
	void State_Idle () {
		State_Set ( states.id.idle );
		_Sprite_Set ( str_Idle, states.idle.sprite.step, states.idle.sprite.interval );
		om.Timer_Random ( ref timer, ref time, states.idle.times.min, states.idle.times.max );
	}
	void State_Idle_Update () {
		_Sprite_Loop();
		// When the idle timer expires, the creature always walks off in a random direction.
		if ( Term_Timer ( ref timer, time ) ) {
			State_Walk ( true );
		}
	}
	void State_Walk ( bool Is_Direction = false ) {
		State_Set ( states.id.walk );
		if ( Is_Direction ) {
			om.Direction_Random();
		}
		om.Speed_Zero();
		// om.Speed_Zero clears the old speed before the new one is set. The speed is a random 5 to
		// 30, signed by direction: 20 with direction -1 gives -20.
		om.phy.speed.x = Random.Range ( states.walk.speeds.min, states.walk.speeds.max ) * om.phy.direction;
		_Sprite_Set ( str_Walk, states.walk.sprite.step, states.walk.sprite.interval );
		om.Timer_Random ( ref timer, ref time, states.walk.times.min, states.walk.times.max );
	}
	void State_Walk_Update () {
		om.phy.speed.add.x += om.phy.speed.x.TiMe();
		_Sprite_Loop();
		if ( Term_Timer ( ref timer, time ) ) {
			// When the walk timer ends there is an even chance of resting, or of walking again in
			// a new random direction.
			int rnd = Random.Range ( 0, 2 );
			if      ( rnd == 0 ) { State_Idle(); }
			else if ( rnd == 1 ) { State_Walk ( true ); }
		}
	}
	void State_Swim ( bool Is_Direction = false ) {
		State_Set ( states.id.swim );
		if ( Is_Direction ) {
			om.Direction_Random();
		}
		om.phy.speed.x = Random.Range ( states.swim.speeds.x.min, states.swim.speeds.x.max ) * om.phy.direction;
		// The vertical swim speed, 40 to 60, is set only on entry. Later renewals change only the
		// direction and the horizontal speed.
		om.phy.speed.y = Random.Range ( states.swim.speeds.y.min, states.swim.speeds.y.max );
		_Sprite_Set ( str_Swim, states.swim.sprite.step, states.swim.sprite.interval );
		om.Timer_Random ( ref timer, ref time, states.swim.times.min, states.swim.times.max );
	}
	void State_Swim_Update () {
		om.Speed_Add_Timer();
		_Sprite_Loop();
		if ( Term_Timer ( ref timer, time ) ) {
			om.Direction_Random();
			om.phy.speed.x = Random.Range ( states.swim.speeds.x.min, states.swim.speeds.x.max ) * om.phy.direction;
			// Only the duration is re-rolled here. The state stays swim until Physics_State_Renew
			// sees the creature leave the liquid.
			time = Random.Range ( states.swim.times.min, states.swim.times.max );
		}
	}
	void Init_State_Fly () {
		// Flight sub-states use their own counter starting at 0. They are compared only with
		// states.fly.state, never with om.state.
		int idStep = 0;
		Order ( ref idStep, ref states.fly.states.fall );
		Order ( ref idStep, ref states.fly.states.forward );
		Order ( ref idStep, ref states.fly.states._throw );
	}
	void State_Fly ( int State, bool Is_Direction = false ) {
		State_Set ( states.id.fly );
		if ( Is_Direction ) {
			om.Direction_Random();
		}
		// For _throw, neither branch runs, so the existing speed is kept; State_Throw scales it
		// afterwards.
		states.fly.state = State;
		if ( states.fly.state == states.fly.states.fall ) {
			om.phy.speed.x = Random.Range ( states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max ) * om.phy.direction;
			Set ( ref om.phy.speed.y, 0 );
		}
		else if ( states.fly.state == states.fly.states.forward ) {
			om.phy.speed.x = Random.Range ( states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max ) * om.phy.direction;
			om.phy.speed.y = Random.Range ( states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max );
		}
		// Flying reuses the idle frames and step count, but animates at the faster fly interval.
		_Sprite_Set ( str_Idle, states.idle.sprite.step, states.fly.sprite.interval );
	}
	void State_Fly_Update () {
		om.Speed_Add_Timer();
		_Sprite_Loop();
	}
	void State_Fly_Grounded () {
		// The landing result is an even chance of idle or a walk that keeps the current direction.
		int rnd = Random.Range ( 0, 2 );
		if      ( rnd == 0 ) { State_Idle(); }
		else if ( rnd == 1 ) { State_Walk ( false ); }
	}
	public void State_Carry () {
		// Raising the pivot to 3 from the standard 4 shifts the sprite while it is held.
		// State_Pick_Down and State_Throw put it back to 4.
		PosSetY ( om.pivot, sprite.position.carry );
		_Sprite_Set ( str_Idle, states.idle.sprite.step, states.fly.sprite.interval ); // Carty では States.Fly.Sprite.Interval の値を利用。
	}
	void State_Carry_Update () {
		_Sprite_Loop();
	}
	public void State_Pick_Down () {
		PosSetY ( om.pivot, sprite.position.standard );
		State_Idle();
	}
	public void State_Throw () {
		PosSetY ( om.pivot, sprite.position.standard );
		State_Fly ( states.fly.states._throw );
		// The thrown speed is kept but cut to a quarter: an x speed of 80 becomes 20.
		om.phy.speed.x = om.phy.speed.x * states._throw.speed_Down_Rate;
	}
	void Init_Physics () {
		mag.physics._New ( ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects [ om.script_Id ].position_Pivot_Type );
	}
	void Physics () {
		// Physics_Prev and Physics_Update run even when om.Term_Physics() is false, so gravity
		// still applies then.
		om.Physics_Prev();
		if ( om.Term_Physics() ) {
			om.Physics_Prev_Liquid();
			mag.physics.Liquid_Speed_Offset ( ref om.phy );
			om.Physics_Speed_Limit();
			Physics_Slope();
			om.Physics_Check();
			Physics_After();
			// Physics_State_Renew runs last in this block, so its transitions read contact values
			// as they stand after om.Physics_Check.
			Physics_State_Renew();
		}
		Physics_Update();
	}
	void Physics_Slope () {
		// Slope handling applies only while walking.
		if ( om.state == states.id.walk ) {
			mag.physics.Slope ( ref om.phy, true );
		}
	}
	void Physics_After () {
		om.Speed_Y_Heading ( speeds.fall );
	}
	void Physics_State_Renew () { // 空を飛んでいる時は、すぐに落下の状態にはならず、着地後に一部の状態から落下した処理に切り替える。
		om.Term_Effect_Liquid_In();  // 先の処理より前でないと泡を吐けない。
		om.Term_Effect_Liquid_Out(); // 先の処理より前でないと着弾判定できない。
		// The branches are tried in priority order, so at most one transition happens per frame.
		// Liquid contact wins over everything. A swimmer that leaves liquid jumps forward in a
		// random direction. Idle or walk with no ground below starts a fall. Any flight that
		// touches ground lands. Otherwise, a walker at a horizontal border reacts as if it hit a
		// wall.
		if ( om.Term_Contact_Interact_Liquid() ) {
			if ( om.state != states.id.swim ) {
				State_Swim ( false );
			}
		}
		else if ( om.state == states.id.swim ) {
			State_Fly ( states.fly.states.forward, true );
		}
		else if ( ( om.state == states.id.idle || om.state == states.id.walk ) && !om.phy.contact.bottom ) {
			State_Fly ( states.fly.states.fall, false );
		}
		else if ( om.state == states.id.fly && !om.Term_Contact_Interact_Liquid() && om.phy.contact.bottom ) {
			State_Fly_Grounded();
		}
		else if ( om.state == states.id.walk && mag.physics.Term_Movement_Border_Horizontal ( om.phy ) ) {
			State_Wall();
		}
	}
	void Physics_Update () {
		Gravity();
	}
	void Gravity () {
		// Gravity is skipped on the ground and in liquid. Swimming speed is therefore not pulled
		// down by this call.
		if ( !om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid ( om.phy ) ) {
			mag.physics.Gravity_Run ( ref om.phy, speeds.gravity, speeds.fall_limit );
		}
	}
	void _Sprite_Set ( string Sprite_Name, int Step, float Interval ) {
		// The full sprite name joins the object prefix and the state suffix. The animation runs
		// from step 1 up to Step, at Interval per frame.
		Sprite_Set ( ref om.sprites [ 0 ], ref om.sprite_Names [ 0 ], sprite_Name + Sprite_Name, ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval );
	}
	void _Sprite_Name_Set ( string Sprite_Name ) { // Directionオブジェクトで使用。
		om.sprite_Names [ 0 ] = sprite_Name + Sprite_Name;
	}
	void _Sprite_Refresh ( int Step = 0 ) {
		Sprite_Refresh ( ref om.sprites [ 0 ], om.sprite_Names [ 0 ], Step );
	}
	void _Sprite_Loop () {
		Sprite_Loop ( ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites [ 0 ], om.sprite_Names [ 0 ] );
	}

	// ------------------------------
	// Sub Class
	// ------------------------------

	public class Display {
		public readonly int offset = 10;
	}
	public class States {
		public Id       id       = new Id();
		public Idle     idle     = new Idle();
		public Walk     walk     = new Walk();
		public Swim     swim     = new Swim();
		public Fly      fly      = new Fly();
		public _Throw   _throw   = new _Throw();

		public class Id {
			public int idle;
			public int walk;
			public int swim;
			public int fly;
		}
		public class Idle {
			public Times  times  = new Times();
			public Sprite sprite = new Sprite();

			public class Times {
				/// <summary>
				/// Idle lasts a random 0.5 to 3 seconds, taken from min and max through
				/// om.Timer_Random.
				/// </summary>
				public readonly float min = (float)0.5, max = 3;
			}
			public class Sprite {
				public readonly int   step     = 2;
				public readonly float interval = (float)0.1;
			}
		}
		public class Walk {
			public Speeds speeds = new Speeds();
			public Times  times  = new Times();
			public Sprite sprite = new Sprite();

			public class Speeds {
				public readonly float min = 5, max = 30;
			}
			public class Times {
				public readonly float min = (float)0.5, max = 3;
			}
			public class Sprite {
				public readonly int   step     = 2;
				public readonly float interval = (float)0.1;
			}
		}
		public class Swim {
			public Speeds speeds = new Speeds();
			public Times  times  = new Times();
			public Sprite sprite = new Sprite();

			public class Speeds {
				public X x = new X();
				public Y y = new Y();

				public class X {
					public readonly float min = 0, max = 20;
				}
				public class Y {
					public readonly float min = 40, max = 60;
				}
			}
			public class Times {
				public readonly float min = 1, max = 3;
			}
			public class Sprite {
				public readonly int   step     = 2;
				public readonly float interval = (float)0.075;
			}
		}
		public class Fly {
			public int state;
			public States states = new States();
			public Speeds speeds = new Speeds();
			public Sprite sprite = new Sprite();

			public class States {
				public int fall, forward, _throw;
			}
			public class Speeds {
				public Vertical vertical = new Vertical();
				public Forward forward = new Forward();

				public class Vertical {
					public X x = new X();

					public class X {
						public readonly float min = 0, max = 20;
					}
				}
				public class Forward {
					public X x = new X();
					public Y y = new Y();
					
					public class X {
						public readonly float min = 40, max = 60;
					}
					public class Y {
						public readonly float min = 10, max = 60;
					}
				}
			}
			public class Sprite {
				public readonly int   step     = 2;
				public readonly float interval = (float)0.075;
			}
		}
		public class _Throw {
			/// <summary>
			/// Multiplies the horizontal speed when thrown.
			/// </summary>
			public readonly float speed_Down_Rate = (float)0.25;
		}
	}
	public class Sprite {
		public int step;
		public int step_Min;
		public int step_Max;
		public float timer;
		public float time;
		public Position position = new Position();

		public class Position {
			/// <summary>
			/// Pivot Y values are used with PosSetY: standard when free, carry while held.
			/// </summary>
			public readonly int   standard = 4;
			public readonly int   carry    = 3;
		}
	}
	public class Size {
		public readonly float width  = 5;
		public readonly float height = 7;
	}
	public class Speeds {
		public readonly float heading;
		public readonly float fall;
		/// <summary>
		/// Passed to Gravity_Run together with gravity 100, as its third argument next to the
		/// gravity strength.
		/// </summary>
		public readonly float fall_limit = -100;
		public readonly float gravity = 100;
	}
}
