/*
 * Runs a hen as a random state machine (idle, squat, walk, run, eat, swim, fly) on top of a shared
 * Objects__Main (om), which holds the current state, physics body, direction and sprite slots.
 * Init must run first: it takes the Manager from om, assigns the state IDs, creates the physics
 * body, builds the colour-specific sprite name prefix and enters idle. While the hen is displayed,
 * _Update zeroes added speed, runs the current state's update and then physics, which can force a
 * state change on liquid, ground or wall contact. It then saves position and plays a periodic cry.
 * While carried, _Update only animates the flapping sprite.
 */
using UnityEngine;
using System;

public class Objects__Hen : MyBehaviour{
	//Object
	public Manager mag;
	public Objects__Main om;
	//Value
	[NonSerialized] public int step;//0.0f//デフォルト値、0は必要としないため代入文削除
	/// <summary>
	/// Elapsed part of the current state's duration; it is shared by all states, and each state
	/// entry refills it through om.Timer_Random with that state's min/max range.
	/// </summary>
	[NonSerialized] public float timer;//0.0f
	[NonSerialized] public float time;//0.0f
	//--
	public States states = new States();
	public Sprite sprite = new Sprite();
	/// <summary>
	/// Base prefix for every sprite name; Init appends a colour suffix once, and _Sprite_Set and
	/// _Sprite_Name_Set append a state suffix when building each name.
	/// </summary>
	string sprite_Name = "Objects_Hen";
	public _Physics _physics = new _Physics();
	public __Sound __sound = new __Sound();

	public class States{
		//ID
		public Id id = new Id();
		/// <summary>
		/// These are all 0 until Init_State assigns them in the order given by the trailing
		/// comments.
		/// </summary>
		public class Id{
			public int idle;//0
			public int squat;//1
			public int walk;//2
			public int run;//3
			public int eat;//4
			public int swim;//5
			public int fly;//6
		}

		//--
		//待機
		public Idle idle = new Idle();
		public class Idle{
			//時間
			public Times times = new Times();
			public class Times{
				public readonly float min = 0.5f;
				public readonly float max = 3.0f;
			}

			//スプライト
			public Sprite sprite = new Sprite();
			public class Sprite{
				public readonly int step = 2;
				public readonly float interval = 0.1f;
			}
		}

		//--
		//しゃがみ
		public Squat squat = new Squat();
		public class Squat{
			//時間
			public Times times = new Times();
			public class Times{
				public readonly float min = 1.0f;
				public readonly float max = 5.0f;
			}
		}

		//--
		//歩き
		public Walk walk = new Walk();
		public class Walk{
			//速さ
			public Speeds speeds = new Speeds();
			public class Speeds{
				public readonly float min = 5.0f;
				public readonly float max = 20.0f;
			}
			//時間
			public Times times = new Times();
			public class Times{
				public readonly float min = 0.5f;
				public readonly float max = 3.0f;
			}

			//スプライト
			public Sprite sprite = new Sprite();
			public class Sprite{
				public readonly int step = 6;
				public readonly float interval = 0.1f;
			}
		}

		//--
		//走り
		public Run run = new Run();
		public class Run{
			//速さ
			public Speeds speeds = new Speeds();
			public class Speeds{
				public readonly float min = 40.0f;
				public readonly float max = 50.0f;
			}
			//時間
			public Times times = new Times();
			public class Times{
				public readonly float min = 1.0f;
				public readonly float max = 3.0f;
			}
			
			//スプライト
			public Sprite sprite = new Sprite();
			public class Sprite{
				public readonly int step = 6;
				public readonly float interval = 0.05f;
			}
		}

		//--
		//食事
		public Eat eat = new Eat();
		public class Eat{
			//食べる数
			public int number;//0
			/// <summary>
			/// Bites wanted this time, drawn in State_Eat.
			/// </summary>
			public int number_Max;//0
			public Numbers numbers = new Numbers();
			public class Numbers{
				public readonly int min = 1;
				/// <summary>
				/// Inclusive upper bound: State_Eat passes max + 1 because the integer Random.Range
				/// excludes its maximum, so 1, 2 or 3 bites can be drawn.
				/// </summary>
				public readonly int max = 3;
			}
			//時間
			public Times times = new Times();
			public class Times{
				public readonly float min = 0.1f;
				public readonly float max = 2.0f;
			}

			//スプライト
			public Sprite sprite = new Sprite();
			public class Sprite{
				public readonly float interval = 0.075f;
			}
		}

		//--
		//泳ぎ
		public Swim swim = new Swim();
		public class Swim{
			//速さ
			public Speeds speeds = new Speeds();
			public class Speeds{
				/// <summary>
				/// The X range is multiplied by om.phy.direction; the Y range is applied unsigned.
				/// </summary>
				public X x = new X();
				public class X{
					public readonly float min = 0.0f;
					public readonly float max = 20.0f;
				}
				public Y y = new Y();
				public class Y{
					public readonly float min = 40.0f;
					public readonly float max = 60.0f;
				}
			}
			//時間
			public Times times = new Times();
			public class Times{
				public readonly float min = 1.0f;
				public readonly float max = 3.0f;
			}
		}

		//--
		//飛行
		public Fly fly = new Fly();
		public class Fly{
			//0
			public int state;
			public States states = new States();
			public class States{
				public int fall;//0
				public int forward;//1
				public int _throw;//2
			}

			//速さ
			public Speeds speeds = new Speeds();
			public class Speeds{
				public Vertical vertical = new Vertical();
				/// <summary>
				/// Used by the fall sub-state, which sets only a horizontal drift and zeroes Y
				/// speed.
				/// </summary>
				public class Vertical{//落下
					public X x = new X();
					public class X{
						public readonly float min = 0.0f;
						public readonly float max = 20.0f;
					}
				}
				public Forward forward = new Forward();
				public class Forward{//前方
					public X x = new X();
					public class X{
						public readonly float min = 40.0f;
						public readonly float max = 60.0f;
					}
					public Y y = new Y();
					public class Y{
						public readonly float min = 10.0f;
						public readonly float max = 60.0f;
					}
				}
			}
			//時間
			public Times times = new Times();
			/// <summary>
			/// Read only by the fall sub-state, to re-roll its drift. The forward and _throw
			/// sub-states have no timer and end only through Physics_State_Renew.
			/// </summary>
			public class Times{
				public readonly float min = 1f;
				public readonly float max = 10f;
			}

			//スプライト
			public Sprite sprite = new Sprite();
			public class Sprite{
				public readonly int step = 3;
				/// <summary>
				/// State_Fly_Sprite_Run holds frame 2 for _2 and every other frame for _1.
				/// </summary>
				public Interval interval = new Interval();
				public class Interval{
					public readonly float _1 = 0.075f;
					public readonly float _2 = 0.05f;
				}
			}
		}

		//--
		//投げる
		public _Throw _throw = new _Throw();
		public class _Throw{
			/// <summary>
			/// State_Throw multiplies whatever X speed the hen already has by this, e.g. 40 becomes
			/// 10.
			/// </summary>
			public readonly float speed_Down_Rate = 0.25f;
		}
	}

	//--
	//スプライト
	public class Sprite{
		public int step;
		public int step_Min;
		public int step_Max;
		public float timer;
		public float time;

		//サイズ
		public Size size = new Size();
		public class Size{
			public readonly float width = 10.0f;
			public readonly float height = 10.0f;
		}
		
		public Position position = new Position();
		public class Position{
			/// <summary>
			/// Y positions of om.pivot: standard while free, carry while carried; State_Carry,
			/// State_Pick_Down and State_Throw switch between them.
			/// </summary>
			public readonly int standard = 7;
			public readonly int carry = 5;
		}
	}

	//--
	//物理
	public class _Physics{
		//サイズ
		public Size size = new Size();
		public class Size{
			public readonly float width = 10f;
			public readonly float height = 10f;
		}
		//速度
		public Speed speed = new Speed();
		public class Speed{
			public readonly float fall = 0.0f;
			/// <summary>
			/// Copied into om._physics in Init_Physics and also passed to Gravity_Run on each
			/// airborne frame.
			/// </summary>
			public readonly float gravity = 200f;
			public readonly float fall_limit = -50f;
			public readonly float heading = -10f;
		}
	}

	//--
	//サウンド
	public class __Sound{
		/// <summary>
		/// Cry timer pair; Sound_Reset zeroes timer and draws time from Times (5 to 20).
		/// </summary>
		public float timer;
		public float time;
		//時間
		public Times times = new Times();
		public class Times{
			public readonly float min = 5f;
			public readonly float max = 20f;
		}
	}

	//--
	public void Init(int Direction){
		//Object
		mag = om.mag;
		//State
		Init_State();
		// State IDs must be assigned before the State_Idle call below; until then every ID is 0,
		// and the state comparisons cannot tell states apart.
		Init_State_Fly();
		//Physics
		Init_Physics();
		MyBehaviour.Set(ref om._effect.position_Y_Offset, MyExtension.Half(_physics.size.height));
		// Start at standing height; the carry methods move the pivot and later restore it.
		MyBehaviour.PosSetY(om.pivot, (float)sprite.position.standard);
		//Sprite
		int ID = om.script_Id;
		//白
		if(ID == _Objects.id.animal.hen.white){
			MyBehaviour.String_Add(ref sprite_Name, MyBehaviour.str_White);
		}
		//茶
		else if(ID == _Objects.id.animal.hen.brown){
			MyBehaviour.String_Add(ref sprite_Name, MyBehaviour.str_Brown);
		}
		om._Sprite_Depth_Array(_Sprite.depth.objects_Back);
		//Value
		om.Direction_Init(Direction);
		// Entered only after the name prefix and direction are set, because _Sprite_Set builds the
		// sprite name from sprite_Name.
		State_Idle();
		//Sound
		Sound_Reset();
	}
	/// <summary>
	/// Kept apart from Init; it shows the spawn effect and plays the placement and hen sounds.
	/// </summary>
	public void Init_Effect(){
		om.Effect_Self();
		om.Sound_Play(_Sound._id.se.tile_Add);
		om.Sound_Play(_Sound._id.se.hen);
	}

	//--
	//共通
	public void _Update(){
		if(om.Term_Update()){
			if(om.Term_Is_Display(false)){
				// Walk and run add to om.phy.speed.add.x with +=, so this runs before State_Update
				// in each frame.
				om.Speed_Add_Zero();
				State_Update();
				Physics();
				om.Position_Save(false);
				//Sound
				Sound_Run();
			}else{
				om.Display_Outside_Check_Remove();
			}
		}else if(om.Term_Carry()){
			// A carried hen keeps its om.state; only the flap animation runs until State_Pick_Down
			// or State_Throw.
			State_Carry_Update();
		}
	}

	//--
	//ステート
	void Init_State(){
		//ID
		int ID = mag.objects._states.id.standard;
		// Numbering starts at mag.objects._states.id.standard and continues through the seven IDs
		// in this order.
		MyBehaviour.Order(ref ID, ref states.id.idle);
		MyBehaviour.Order(ref ID, ref states.id.squat);
		MyBehaviour.Order(ref ID, ref states.id.walk);
		MyBehaviour.Order(ref ID, ref states.id.run);
		MyBehaviour.Order(ref ID, ref states.id.eat);
		MyBehaviour.Order(ref ID, ref states.id.swim);
		MyBehaviour.Order(ref ID, ref states.id.fly);
	}
	/// <summary>
	/// A state matching no branch does nothing here.
	/// </summary>
	void State_Update(){
		if(om.state == states.id.idle){
			State_Idle_Update();
		}else if(om.state == states.id.squat){
			State_Squat_Update();
		}else if(om.state == states.id.walk){
			State_Walk_Update();
		}else if(om.state == states.id.run){
			State_Run_Update();
		}else if(om.state == states.id.eat){
			State_Eat_Update();
		}else if(om.state == states.id.swim){
			State_Swim_Update();
		}else if(om.state == states.id.fly){
			State_Fly_Update();
		}
	}
	//ステートの変更
	void State_Set(int State){
		MyBehaviour.Set(ref om.state, State);
	}
	/// <summary>
	/// Called when walk or run meets a horizontal movement border. Random.Range(0, 6) gives 0 to 5
	/// with equal odds. Three of the six choices reverse direction first, and r == 5 flies forward
	/// without turning.
	/// </summary>
	void State_Wall(){
		//待機，向きを変えて歩き，向きを変えて走り，餌を食べ，向きを変え前方に飛行，その場で前方に飛行
		int r = UnityEngine.Random.Range(0, 6);
		if(r == 0){
			State_Idle();
		}else if(r == 1){
			om.Direction_Change();
			State_Walk();
		}else if(r == 2){
			om.Direction_Change();
			State_Run();
		}else if(r == 3){
			State_Eat();
		}else if(r == 4){
			om.Direction_Change();
			State_Fly(states.fly.states.forward);
		}else if(r == 5){
			State_Fly(states.fly.states.forward);
		}
	}

	//待機
	public void State_Idle(){
		State_Set(states.id.idle);
		_Sprite_Set(MyBehaviour.str_Idle, states.idle.sprite.step, states.idle.sprite.interval);
		// Idle lasts a random 0.5 to 3 seconds, as judged by Term_Timer.
		om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max);
	}
	void State_Idle_Update(){
		_Sprite_Loop();
		if(MyBehaviour.Term_Timer(ref timer, time)){
			//しゃがみ，歩き，走り，食事，飛行
			int r = UnityEngine.Random.Range(0, 5);
			if(r == 0){
				State_Squat();
			}else if(r == 1){
				State_Walk(true);
			}else if(r == 2){
				State_Run(true);
			}else if(r == 3){
				State_Eat();
			}else if(r == 4){
				State_Fly(states.fly.states.forward, true);
			}
		}
	}
	//しゃがみ
	public void State_Squat(){
		// Sets the state directly and only renames the sprite, refreshing frame 0. The frame range
		// from the previous state is kept, and squat never loops, so a single still frame shows.
		MyBehaviour.Set(ref om.state, states.id.squat);
		_Sprite_Name_Set(MyBehaviour.str_Squat);
		_Sprite_Refresh();
		om.Timer_Random(ref timer, ref time, states.squat.times.min, states.squat.times.max);
	}
	void State_Squat_Update(){
		if(MyBehaviour.Term_Timer(ref timer, time)){
			int r = UnityEngine.Random.Range(0, 4);
			//待機，歩き，走り，飛行
			if(r == 0){
				State_Idle();
			}else if(r == 1){
				State_Walk(true);
			}else if(r == 2){
				State_Run(true);
			}else if(r == 3){
				State_Fly(states.fly.states.forward, true);
			}
		}
	}
	//歩き
	public void State_Walk(bool Is_Direction = false){
		State_Set(states.id.walk);
		if(Is_Direction){om.Direction_Random();}
		// Speed magnitude is drawn from 5 to 20 and signed by om.phy.direction.
		om.phy.speed.x = UnityEngine.Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;
		_Sprite_Set(MyBehaviour.str_Walk, states.walk.sprite.step, states.walk.sprite.interval);
		om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max);
	}
	void State_Walk_Update(){
		// The walk speed is fed each frame into the added speed through MyExtension.TiMe rather
		// than set on the body.
		om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
		_Sprite_Loop();
		if(MyBehaviour.Term_Timer(ref timer, time)){
			//待機，しゃがみ，走り，食事，飛行
			int r = UnityEngine.Random.Range(0, 5);
			if(r == 0){
				State_Idle();
			}else if(r == 1){
				State_Squat();
			}else if(r == 2){
				// Unlike the transitions from idle, walk to run keeps the current direction.
				State_Run();
			}else if(r == 3){
				State_Eat();
			}else if(r == 4){
				State_Fly(states.fly.states.forward);
			}
		}
	}
	//走り
	public void State_Run(bool Is_Direction = false){
		State_Set(states.id.run);
		if(Is_Direction){om.Direction_Random();}
		om.phy.speed.x = UnityEngine.Random.Range(states.run.speeds.min, states.run.speeds.max) * om.phy.direction;
		_Sprite_Set(MyBehaviour.str_Run, states.run.sprite.step, states.run.sprite.interval);
		om.Timer_Random(ref timer, ref time, states.run.times.min, states.run.times.max);
	}
	void State_Run_Update(){
		om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
		_Sprite_Loop();
		if(MyBehaviour.Term_Timer(ref timer, time)){
			int r = UnityEngine.Random.Range(0, 4);
			//待機，歩き，食事，飛行
			if(r == 0){
				State_Idle();
			}else if(r == 1){
				State_Walk();
			}else if(r == 2){
				State_Eat();
			}else if(r == 3){
				State_Fly(states.fly.states.forward);
			}
		}
	}
	//食事
	public void State_Eat(){
		State_Set(states.id.eat);
		// A frame count of 1 is passed because eat frames are advanced manually in
		// State_Eat_Update, not by _Sprite_Loop.
		_Sprite_Set(MyBehaviour.str_Eat, 1, states.eat.sprite.interval);
		MyBehaviour.Zero(ref step);
		om.Timer_Random(ref timer, ref time, states.eat.times.min, states.eat.times.max);
		MyBehaviour.Zero(ref states.eat.number);
		// Example: Random.Range(1, 4) can give 2, meaning two bites before the post-meal wait.
		states.eat.number_Max = UnityEngine.Random.Range(states.eat.numbers.min, states.eat.numbers.max + 1);
	}
	void State_Eat_Update(){
		//頭を下げる
		if(step == 0){
			// Phase 0 waits out the first eat timer and then shows the next frame, with the head
			// down.
			if(MyBehaviour.Term_Timer_Step(ref step, ref timer, time)){
				sprite.step ++;
				_Sprite_Refresh(sprite.step);
			}
		}
		//頭を下げた状態で食事
		else if(step == 1){
			// Phase 1: after one sprite interval, the frame returns to one and a bite is counted.
			// With number_Max 2, the first bite goes to phase 2, comes back to phase 1, and the
			// second bite goes to phase 3 with a fresh timer.
			if(MyBehaviour.Term_Timer(ref sprite.timer, sprite.time)){
				MyBehaviour.One(ref sprite.step);
				_Sprite_Refresh(sprite.step);
				//食事の終了
				states.eat.number ++;
				if(states.eat.number < states.eat.number_Max){
					step ++;
				}
				//待機
				else{
					step = 3;
					om.Timer_Random(ref timer, ref time, states.eat.times.min, states.eat.times.max);
				}
			}
		}
		//頭を上げる
		else if(step == 2){
			// Phase 2 shows the next frame again and returns to phase 1 for another bite.
			if(MyBehaviour.Term_Timer(ref sprite.timer, sprite.time)){
				step --;
				sprite.step ++;
				_Sprite_Refresh(sprite.step);
			}
		}
		//食事後の待機
		else if(step == 3){
			if(MyBehaviour.Term_Timer(ref timer, time)){
				//待機，歩き，走り，食事，飛行
				int r = UnityEngine.Random.Range(0, 5);
				if(r == 0){
					State_Idle();
				}else if(r == 1){
					State_Walk(true);
				}else if(r == 2){
					State_Run(true);
				}else if(r == 3){
					// Eating can chain straight into another meal with a new bite count.
					State_Eat();
				}else if(r == 4){
					State_Fly(states.fly.states.forward);
				}
			}
		}
	}
	//泳ぎ
	void State_Swim(bool Is_Direction = false){
		State_Set(states.id.swim);
		if(Is_Direction){om.Direction_Random();}
		om.phy.speed.x = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
		// The vertical speed of 40 to 60 ignores direction, while X is signed.
		om.phy.speed.y = UnityEngine.Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max);
		// Swimming reuses the fly animation.
		_Sprite_Set(MyBehaviour.str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
		om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
	}
	void State_Swim_Update(){
		om.Speed_Add_Timer();
		State_Fly_Sprite_Run();
		if(MyBehaviour.Term_Timer(ref timer, time)){
			om.Direction_Random();
			om.phy.speed.x = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
			// Only the target is re-rolled here; the elapsed part is left to Term_Timer.
			time = UnityEngine.Random.Range(states.swim.times.min, states.swim.times.max);
		}
	}
	//飛行
	void Init_State_Fly(){
		//ID
		int ID = 0;//初期ID
		// Gives fall, forward and _throw the values 0, 1 and 2 in that order.
		MyBehaviour.Order(ref ID, ref states.fly.states.fall);
		MyBehaviour.Order(ref ID, ref states.fly.states.forward);
		MyBehaviour.Order(ref ID, ref states.fly.states._throw);
	}
	/// <summary>
	/// The fall sub-state sets X drift, zeroes Y and starts a timer; forward sets both X and Y. The
	/// _throw sub-state sets neither, so the hen keeps its current speed.
	/// </summary>
	void State_Fly(int State, bool Is_Direction = false){
		State_Set(states.id.fly);
		if(Is_Direction){om.Direction_Random();}
		states.fly.state = State;
		if(states.fly.state == states.fly.states.fall){
			//Xの速さのみ
			om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
			MyBehaviour.Set(ref om.phy.speed.y, 0f);
			om.Timer_Random(ref timer, ref time, states.fly.times.min, states.fly.times.max);
		}else if(states.fly.state == states.fly.states.forward){
			//XY方向の速さ
			om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction;
			om.phy.speed.y = UnityEngine.Random.Range(states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max);
		}
		_Sprite_Set(MyBehaviour.str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
	}
	void State_Fly_Update(){
		om.Speed_Add_Timer();
		State_Fly_Sprite_Run();
		//落下
		if(states.fly.state == states.fly.states.fall){
			if(MyBehaviour.Term_Timer(ref timer, time)){
				om.Direction_Random();
				om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
				time = UnityEngine.Random.Range(states.fly.times.min, states.fly.times.max);
			}
		}
	}
	void State_Fly_Sprite_Run(){
		// The frame cycles between step_Min and step_Max; each new frame also picks how long it is
		// held.
		if(MyBehaviour.Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)){
			if(sprite.step == 2){
				MyBehaviour.Set(ref sprite.time, states.fly.sprite.interval._2);
			}else{
				MyBehaviour.Set(ref sprite.time, states.fly.sprite.interval._1);
			}
			_Sprite_Refresh(sprite.step);
		}
	}
	//地面に着地
	void State_Fly_Grounded(){
		// Landing never picks fly, so a landed hen stays on the ground at least until its next
		// timed choice.
		int r = UnityEngine.Random.Range(0, 4);
		//待機，歩き，走り，食事
		if(r == 0){
			State_Idle();
		}else if(r == 1){
			State_Walk();
		}else if(r == 2){
			State_Run();
		}else if(r == 3){
			State_Eat();
		}
	}
	//運搬される状態
	public void State_Carry(){
		// Lowers the sprite to the carry height, shows the flap animation, restarts the cry timer
		// and cries at once.
		MyBehaviour.PosSetY(om.pivot, (float)sprite.position.carry);
		_Sprite_Set(MyBehaviour.str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
		//Sound
		Sound_Reset();
		om.Sound_Play(_Sound._id.se.hen);
	}
	void State_Carry_Update(){
		State_Fly_Sprite_Run();
	}
	public void State_Pick_Down(){
		MyBehaviour.PosSetY(om.pivot, (float)sprite.position.standard);
		State_Idle();
	}
	public void State_Throw(){
		MyBehaviour.PosSetY(om.pivot, (float)sprite.position.standard);
		// Because the _throw sub-state leaves speed untouched in State_Fly, the scaling below acts
		// on the speed the hen already had.
		State_Fly(states.fly.states._throw);
		//Xのみ
		om.phy.speed.x = om.phy.speed.x * states._throw.speed_Down_Rate;
		//Sound
		Sound_Reset();
		om.Sound_Play(_Sound._id.se.hen);
	}

	//--
	//物理
	void Init_Physics(){
		// The body starts at Vector2.zero with this script's size and the pivot type registered
		// for om.script_Id.
		mag.physics._New(ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.script_Id].position_Pivot_Type);
		MyBehaviour.Set(ref om._physics.gravity, _physics.speed.gravity);
		MyBehaviour.Set(ref om._physics.fall_limit, _physics.speed.fall_limit);
	}
	void Physics(){
		// The steps inside the branch run only when om.Term_Physics allows it, and
		// Physics_State_Renew comes after om.Physics_Check so it sees this frame's contacts.
		// Gravity runs on every call.
		om.Physics_Prev();
		if(om.Term_Physics()){
			om.Physics_Prev_Liquid();
			//Liquid
			mag.physics.Liquid_Speed_Offset(ref om.phy);
			om.Physics_Speed_Limit();
			//Slope
			Physics_Slope();
			//Check
			om.Physics_Check();
			//After
			Physics_After();
			//State
			Physics_State_Renew();
		}
		//Update
		Physics_Update();
	}
	//坂
	void Physics_Slope(){
		// Slope handling applies only while walking or running.
		if(om.state == states.id.walk || om.state == states.id.run){
			mag.physics.Slope(ref om.phy);
		}
	}
	void Physics_After(){
		//Y方向への最高落下速度
		om.Speed_Y_Heading(_physics.speed.fall);
	}
	/// <summary>
	/// Checks run in priority order (liquid, losing the ground, landing, wall), and each return
	/// allows at most one state change per frame.
	/// </summary>
	void Physics_State_Renew(){
		om.Term_Effect_Liquid_In();
		om.Term_Effect_Liquid_Out();
		//泳ぎ
		if(mag.physics.Term_Contact_Liquid(om.phy)){
			if(om.state != states.id.swim){
				State_Swim();
				return;
			}
		}
		else{
			if(om.state == states.id.swim){
				// Leaving liquid launches a forward flight in a random direction.
				State_Fly(states.fly.states.forward, true);
				return;
			}
		}
		//Fall
		if(om.state == states.id.idle || om.state == states.id.squat || om.state == states.id.walk || om.state == states.id.run || om.state == states.id.eat){
			if(!om.phy.contact.bottom){
				State_Fly(states.fly.states.fall);
				return;
			}
		}
		if(om.state == states.id.fly){
			// Any fly sub-state, throw included, ends on bottom contact outside liquid.
			if(!mag.physics.Term_Contact_Liquid(om.phy) && om.phy.contact.bottom){
				State_Fly_Grounded();
				return;
			}
		}
		//壁判定
		if(om.state == states.id.walk || om.state == states.id.run){
			if(mag.physics.Term_Movement_Border_Horizontal(om.phy)){
				State_Wall();
				return;
			}
		}
	}
	void Physics_Update(){
		//重力
		Gravity();
	}
	//重力
	void Gravity(){
		// No gravity on the ground or in liquid; swimming moves only by its own speeds.
		if(!om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(om.phy)){
			mag.physics.Gravity_Run(ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
		}
	}

	//--
	//サウンド
	void Sound_Reset(){
		MyBehaviour.Zero(ref __sound.timer);
		MyBehaviour.Set(ref __sound.time, UnityEngine.Random.Range(__sound.times.min, __sound.times.max));
	}
	void Sound_Run(){
		// A cry plays each time the interval elapses. The interval is not re-drawn here, so it
		// keeps its value until Sound_Reset runs again in Init, State_Carry or State_Throw.
		if(MyBehaviour.Term_Timer(ref __sound.timer, __sound.time)){
			om.Sound_Play(_Sound._id.se.hen);
		}
	}

	//--
	//スプライト
	void _Sprite_Set(string Sprite_Name, int Step, float Interval){
		// The full name is sprite_Name plus the state suffix; frames run from 1 to Step, and the
		// frame, timer and interval all reset through MyBehaviour.Sprite_Set.
		MyBehaviour.Sprite_Set(ref om.sprites[0], ref om.sprite_Names[0], sprite_Name + Sprite_Name, ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
	}
	void _Sprite_Name_Set(string Sprite_Name){
		// Changes only the name; the frame range, frame and timer stay as they were.
		MyBehaviour.Set(ref om.sprite_Names[0], sprite_Name + Sprite_Name);
	}
	void _Sprite_Refresh(int Step = 0){
		// With no argument, frame 0 is shown.
		MyBehaviour.Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], Step);
	}
	void _Sprite_Loop(){
		// Advances the frame between step_Min and step_Max at the interval set by the last
		// _Sprite_Set.
		MyBehaviour.Sprite_Loop(ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites[0], om.sprite_Names[0]);
	}
}
