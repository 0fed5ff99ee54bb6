/*
 * Drives a fish creature that swims while touching liquid, flops and charges on the ground, jumps,
 * and can be carried and thrown. Init sets up state ids, physics size, sprite names and colours
 * from the object's script id, then starts the fish falling. Each frame, _Update either runs the
 * current state's update and physics or, while carried, only loops the flounder animation.
 * Physics_State_Renew moves the fish between states from its contact results: liquid gives swim,
 * leaving liquid gives fall, and landing gives flounder or charge. The shared om object holds
 * position, speed, direction, state and sprite arrays, and this class writes into them.
 */
using UnityEngine;

public class Objects__Fish : MyBehaviour
{
	public Manager mag;
	public Objects__Main om;

	[System.NonSerialized] public int step;
	[System.NonSerialized] public float timer;
	[System.NonSerialized] public float time;

	string[] sprite_Names;

	public States states = new States();
	public Sprite sprite = new Sprite();
	readonly string sprite_Name = "Objects_Fish";
	public _Effect _effect = new _Effect();
	public _Physics _physics = new _Physics();

	/// <summary>
	/// Call order matters: state ids must exist before State_Jump compares against them, and
	/// Init_Physics must create om.phy and set _physics.size before the effect offset uses its
	/// height and State_Jump writes speed.
	/// </summary>
	public void Init(int Direction)
	{
		mag = om.mag;

		//ステート
		Init_State();
		Init_State_Swim();
		Init_State_Jump();

		//物理
		Init_Physics();

		//スプライト
		Init_Sprite();

		//エフェクト
		Set(ref om._effect.position_Y_Offset, Half(_physics.size.height));

		//移動方向
		om.Direction_Init(Direction);
		om.Speed_Zero();

		// A new fish starts falling with zero vertical speed until physics puts it in liquid or on
		// the ground.
		State_Jump(states.jump.states.fall);
	}

	//初期化
	void Init_Sprite()
	{
		// Builds the per-fish base names that _Sprite_Name_Set later copies and adds state
		// suffixes to. Body parts are indexes 0 to 2, so om.sprite_Names needs at least three
		// entries.
		Actives(om.objs, true, 0, -1);

		PosSetY_Array(om.objs, -0.5f);

		om._Sprite_Depth_Array(_Sprite.depth.objects_Back);

		sprite_Names = new string[om.sprite_Names.Length];
		Sets(ref sprite_Names, sprite_Name);

		//サイズ別
		if(Term_Small())
		{
			Set(ref sprite.position.standard, sprite.position.small.standard);
			Set(ref sprite.position.carry, sprite.position.small.carry);

			om._Sprite_Size_Array(sprite.size.small);

			String_Add_Array(ref sprite_Names, str_Small);
		}
		else if(Term_Middle())
		{
			Set(ref sprite.position.standard, sprite.position.middle.standard);
			Set(ref sprite.position.carry, sprite.position.middle.carry);

			om._Sprite_Size_Array(sprite.size.middle);

			String_Add_Array(ref sprite_Names, str_Middle);
		}
		PosSetY(om.pivot, sprite.position.standard);

		//体部
		String_Add (ref sprite_Names[0], str_Back);
		String_Add (ref sprite_Names[1], str_Front);
		String_Add (ref sprite_Names[2], str_Eyes);		

		//カラー別
		if(Term_Color_Red())
		{
			om._Sprite_Color (_Palette._red._2_5,		_Palette._red._1);
		}
		else if(Term_Color_Orange())
		{
			om._Sprite_Color (_Palette._orange.a._2,	_Palette._orange.b._1);
		}
		else if(Term_Color_Yellow())
		{
			om._Sprite_Color (_Palette._orange.b._2,	_Palette._yellow._3);
		}
		else if(Term_Color_Green_A())
		{
			om._Sprite_Color (_Palette._green.a._3,		_Palette._green.a._1);
		}
		else if(Term_Color_Green_B())
		{
			om._Sprite_Color (_Palette._green.b._3,		_Palette._green.b._2);
		}
		else if(Term_Color_Greenblue())
		{
			om._Sprite_Color (_Palette._greenblue._3,	_Palette._greenblue._1);
		}
		else if(Term_Color_Blue_A())
		{
			om._Sprite_Color (_Palette._blue.a._2,		_Palette._blue.a._1);
		}
		else if(Term_Color_Blue_B())
		{
			om._Sprite_Color (_Palette._blue.b._2_5,	_Palette._blue.b._1);
		}
		else if(Term_Color_Purple())
		{
			om._Sprite_Color (_Palette._purple.b._2,	_Palette._purple.b._1);
		}
		else if(Term_Color_Pink())
		{
			om._Sprite_Color (_Palette._pink.b._2,		_Palette._pink.b._1);
		}
		else if(Term_Color_Brown_B())
		{
			om._Sprite_Color (_Palette._brown.b._2_5,	_Palette._brown.b._1);
		}
		else if(Term_Color_Grey())
		{
			om._Sprite_Color (_Palette._grey._50,		_Palette._grey._30);
		}
		else if(Term_Color_Black())
		{
			om._Sprite_Color (_Palette._grey._70,		_Palette._grey._50);
		}
		else if(Term_Color_White())
		{
			om._Sprite_Color (_Palette._grey._15,		_Palette.white);
		}

		// Always applied after the per-colour pair, whichever branch ran.
		om._Sprite_Color (_Palette.white, 2);
	}

	//更新
	public void _Update()
	{
		if(om.Term_Update())
		{
			if(om.Term_Is_Display(false))
			{
				//減速
				om.Speed_Add_Zero();

				//ステート
				State_Update();

				//物理
				Physics();

				//変数更新
				om.Position_Save();
			}
			else
			{
				//ディスプレイ外
				om.Display_Outside_Check_Remove();
			}
		}

		//キャリー
		else if(om.Term_Carry()) State_Carry_Update();
	}

	//ステート
	void Init_State()
	{
		// One running counter, starting from the shared standard id, is passed by ref through
		// every Order call, so this fish's ids are all derived from it in this order.
		int state = om.mag.objects._states.id.standard;
		Order(ref state, ref states.id.swim);
		Order(ref state, ref states.id.change_Direction);
		Order(ref state, ref states.id.flounder);
		Order(ref state, ref states.id.charge);
		Order(ref state, ref states.id.jump);
	}
	/// <summary>
	/// Charge and change_Direction have no update branch here. change_Direction is handled as a
	/// step inside swim.
	/// </summary>
	void State_Update()
	{
		if(om.state == states.id.swim) 			State_Swim_Update();
		else if(om.state == states.id.flounder) State_Flounder_Update();
		else if(om.state == states.id.charge) 	State_Charge_Update();
		else if(om.state == states.id.jump) 	State_Jump_Update();
	}

	//ステート設定
	void State_Set(int State)
	{
		// Leaving through State_Set clears the swim effect flag, so the next State_Swim restarts
		// the bubble timer. State_Swim sets om.state directly, so re-picking swim keeps the
		// running bubble timer.
		Set(ref om.state, State);

		Active(ref states.swim.effect.is_Active, false);
	}

	//地上
	void State_Ground()
	{
		// The integer overload of Random.Range excludes the upper bound, so rand is 0 or 1 with
		// equal chance.
		int rand = UnityEngine.Random.Range(0, 2);

		//フラウンダー・チャージ
		if(rand == 0) State_Flounder();
		else if(rand == 1) State_Charge();
	}

	//swim
	void Init_State_Swim()
	{
		// This local step shadows the field step. Only the swim step ids are assigned here, and
		// the field is untouched.
		int step = 0;
		Order(ref step, ref states.swim.step.swim);
		Order(ref step, ref states.swim.step.change_Direction);

		//エフェクト座標
		if(Term_Small())
		{
			Set(ref states.swim.effect.position, states.swim.effect._position.small);
		}
		else
		{
			Set(ref states.swim.effect.position, states.swim.effect._position.middle);
		}
	}
	/// <summary>
	/// Picks a new swim goal, and is re-entered whenever the swim cooldown ends or the fish leaves
	/// the liquid area. The accelerate values are the whole speed change needed. For example,
	/// current x 10 and target -30 give accelerate -40.
	/// </summary>
	public void State_Swim()
	{
		Set(ref om.state, states.id.swim);

		Sprite_Direction_Positive();

		bool change_Direction = false;

		// The target x lies between -40 and 40. Its sign decides whether the fish must turn to
		// face it.
		Set(ref states.swim.speed.target.x, Random.Range(Opposite(states.swim.speed.x), states.swim.speed.x));

		//反転
		if(om.phy.direction == left)
		{
			if(states.swim.speed.target.x > 0) 
			{
				Active(ref change_Direction, true);

				State_Swim_Change_Direction();
			}
		}
		else if(om.phy.direction == right)
		{
			if(states.swim.speed.target.x < 0) 
			{
				Active(ref change_Direction, true);

				State_Swim_Change_Direction();
			}
		}
		// Target y is set through om and uses the base speed y and the margin ratio.
		om.Speed_Y_Dive_Set(ref states.swim.speed.target.y, states.swim.speed.y, states.swim.speed.y_Ratio_By_Margin);

		// These differences are computed after a possible turn, so a turn's zeroed speed x is the
		// starting point.
		Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
		Set(ref states.swim.speed.accelerate.y, states.swim.speed.target.y - om.phy.speed.y);

		//反転別
		if(!change_Direction)
		{
			Set(ref step, states.swim.step.swim);

			Set(ref sprite.time, states.swim.sprite.interval.swim);

			_Sprite_Name_Set(str_Swim);
		}
		else
		{
			Set(ref step, states.swim.step.change_Direction);

			Set(ref sprite.time, states.swim.sprite.interval.change_Direction);

			_Sprite_Name_Set(str_Change_Direction);
		}
		Set(ref sprite.step, 1);
		Set(ref sprite.timer, 0);

		_Sprite_Refresh_Array(sprite.step);

		// The +1 is needed because the integer Random.Range excludes max, giving 1 to 5 animation
		// cycles per burst.
		Set(ref states.swim.sprite.number, Random.Range(states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1));
		om.Timer_Random(ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max);

		//エフェクト時間
		if(!states.swim.effect.is_Active)
		{
			Active(ref states.swim.effect.is_Active, true);

			Effect_Time(Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));
		}

		// Swim cooldown between 0.5 and 5 seconds, after which State_Swim picks a new target.
		om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
	}
	//方向変換
	void State_Swim_Change_Direction()
	{
		//滞留を防ぐために必要
		Set(ref om.phy.speed.x, 0);

		// Direction flips after the speed reset, so the turn starts from rest horizontally.
		om.Direction_Change();
	}
	/// <summary>
	/// Speed moves toward the target each frame, the sprite plays bursts of swim cycles, bubbles
	/// spawn on their own timer, and the cooldown re-picks the goal.
	/// </summary>
	void State_Swim_Update()
	{
		//速度
		om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
		om.Speed_Accelerate(ref om.phy.speed.y, states.swim.speed.target.y, states.swim.speed.accelerate.y);
		om.Speed_Add_Timer();

		//スプライト
		if(step == states.swim.step.swim)
		{
			// Plays number full cycles of the 2-frame swim animation, then holds still until the
			// pause timer ends and draws a new burst count and pause.
			if(states.swim.sprite.number > 0)
			{
				//更新
				if(Term_Timer_Step_Loop(ref sprite.step, 1, states.swim.sprite.step, ref sprite.timer, sprite.time))
				{
					_Sprite_Refresh_Array(sprite.step);

					//0へ戻った時
					if(sprite.step == 1) states.swim.sprite.number--;
				}
			}
			else
			{
				if(Term_Timer(ref states.swim.sprite.timer, states.swim.sprite.time))
				{
					Set(ref states.swim.sprite.number, Random.Range(states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1));
					om.Timer_Random(ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max);
				}
			}
		}
		else if(step == states.swim.step.change_Direction)
		{
			// The turn animation plays once. When it wraps to step 1 the fish returns to the swim
			// step and the swim interval.
			if(Term_Timer_Step_Loop(ref sprite.step, 1, states.swim.sprite.step, ref sprite.timer, sprite.time))
			{
				//swim
				if(sprite.step == 1)
				{
					Set(ref step, states.swim.step.swim);

					Set(ref sprite.time, states.swim.sprite.interval.swim);

					_Sprite_Name_Set(str_Swim);
					_Sprite_Refresh_Array(sprite.step);
				}
			}
		}

		//エフェクト
		if(Term_Timer(ref _effect.timer, _effect.time))
		{
			// The next interval is drawn on every expiry, even when no bubble is shown because the
			// fish is off screen.
			Set(ref _effect.time, Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));

			//ディスプレイ表示
			if(om.mag.camera.Term__Display(om.phy.position.world))
			{
				Vector2 effect_Position 
					= mag.physics.Position_Offset
					(
						om.phy,
						states.swim.effect.position, 
						1, 1
					);

				om.mag.effect.Set__Type
				(
					om.mag.effect._id.liquid.bubble, 
					effect_Position,
					mag.physics._interact.liquid.type.water
				);
			}
		}

		//クールタイム
		if(Term_Timer(ref timer, time)) 
		{
			State_Swim();
		}
	}

	//flounder
	void State_Flounder()
	{
		State_Set(states.id.flounder);

		// Flounder lasts 0.5 to 3 seconds, then State_Ground picks flounder or charge again.
		om.Timer_Random(ref timer, ref time, states.flounder.times.min, states.flounder.times.max);

		// numbers.min is 0, so the count is 0 to 5. With 0 the fish shows the first frame without
		// flapping.
		states.flounder.number = Random.Range(states.flounder.numbers.min, states.flounder.numbers.max + 1);
		om.Timer_Set(ref sprite.timer, ref sprite.time, states.flounder.sprite.interval);

		Set(ref sprite.step, 1);

		// Shows frame 0 right away, since sprite.step was just set to 1.
		State_Flounder_Sprite();
	}
	void State_Flounder_Update()
	{
		//スプライト
		if(states.flounder.number > 0)
		{
			if(Term_Timer_Step_Loop(ref sprite.step, 1, states.flounder.sprite.step, ref sprite.timer, sprite.time))
			{
				State_Flounder_Sprite();

				//0へ戻った時
				if(sprite.step == 1) states.flounder.number--;
			}
		}

		//クールタイム
		if(Term_Timer(ref timer, time)) 
		{
			State_Ground();
		}
	}
	/// <summary>
	/// Step 1 shows flounder frame 0. Any other step shows swim frame 1. This two-frame alternation
	/// is shared by flounder and carry.
	/// </summary>
	void State_Flounder_Sprite()
	{
		if(sprite.step == 1)
		{
			_Sprite_Name_Set(str_Flounder);
			_Sprite_Refresh_Array(0);
		}
		else
		{
			_Sprite_Name_Set(str_Swim);
			_Sprite_Refresh_Array(1);
		}
	}

	//charge
	void State_Charge()
	{
		State_Set(states.id.charge);

		_Sprite_Name_Set(str_Flounder);
		_Sprite_Refresh_Array(0);

		// After 0.075 seconds holding the flounder frame, the fish launches a jump.
		om.Timer_Set(ref timer, ref time, states.charge.time);
	}
	void State_Charge_Update()
	{
		if(Term_Timer(ref timer, time))
		{
			State_Jump(states.jump.states.jump);
		}
	}

	//jump
	void Init_State_Jump()
	{
		// This local step also shadows the field. The counter only gives fall, jump and _throw
		// distinct ids.
		int step = 0;
		Order(ref step, ref states.jump.states.fall);
		Order(ref step, ref states.jump.states.jump);
		Order(ref step, ref states.jump.states._throw);
	}
	/// <summary>
	/// fall zeroes vertical speed, jump launches with random speed, and _throw keeps the current
	/// speed for State_Throw to scale. All three show jump frame 0.
	/// </summary>
	void State_Jump(int State)
	{
		State_Set(states.id.jump);

		//落下
		if(State == states.jump.states.fall)
		{
			Set(ref om.phy.speed.y, 0);
		}

		//ジャンプ
		else if(State == states.jump.states.jump)
		{
			// Flipping the Y scale sign shows the fish turned over while airborne. Swim and carry
			// restore a positive scale.
			Sprite_Direction_Reverse();

			om.Direction_Random();

			// Speed x is 0 to 50 scaled by the new random direction, so the leap heads whichever
			// way the fish now faces.
			Set(ref om.phy.speed.x, Random.Range(states.jump.speeds.x.min, states.jump.speeds.x.max) * om.phy.direction);
			Set(ref om.phy.speed.y, Random.Range(states.jump.speeds.y.min, states.jump.speeds.y.max));
		}

		_Sprite_Name_Set(str_Jump);
		_Sprite_Refresh_Array(0);
	}
	void State_Jump_Update()
	{
		om.Speed_Add_Timer();
	}

	//carry
	public void State_Carry()
	{
		Sprite_Direction_Positive();

		// Lifts the sprite by the carry offset until pick-down or throw restores the standard one.
		PosSetY(om.pivot, sprite.position.carry);

		Active(ref states.swim.effect.is_Active, false);

		Set(ref sprite.step, 1);
		State_Flounder_Sprite();

		om.Timer_Set(ref sprite.timer, ref sprite.time, states.flounder.sprite.interval);
	}
	void State_Carry_Update()
	{
		// While carried, flounder frames loop with no cycle limit.
		if(Term_Timer_Step_Loop(ref sprite.step, 1, states.flounder.sprite.step, ref sprite.timer, sprite.time))
		{
			State_Flounder_Sprite();
		}
	}
	public void State_Pick_Down()
	{
		PosSetY(om.pivot, sprite.position.standard);

		State_Jump(states.jump.states.fall);
	}

	public void State_Throw()
	{
		PosSetY(om.pivot, sprite.position.standard);

		// For example, a carried speed x of 80 becomes 20 after the 0.25 rate, while vertical
		// speed is kept.
		State_Jump(states.jump.states._throw);

		Set(ref om.phy.speed.x, om.phy.speed.x * states._throw.speed_Down_Rate);
	}

	//物理
	void Init_Physics()
	{
		//サイズ別
		if(Term_Small())
		{
			// Sizes are 8 by 5 for small and 12 by 7 for middle. Any other id keeps width and
			// height at 0.
			Set(ref _physics.size.width, _physics.small.size.width);
			Set(ref _physics.size.height, _physics.small.size.height);
		}
		else if(Term_Middle())
		{
			Set(ref _physics.size.width, _physics.middle.size.width);
			Set(ref _physics.size.height, _physics.middle.size.height);
		}

		//初期値
		om.mag.physics._New
		(
			ref om.phy,
			Vector2.zero,
			_physics.size.width,
			_physics.size.height,
			_Objects.objects[om.script_Id].position_Pivot_Type
		);

		//重力
		Set(ref om._physics.gravity, _physics.gravity);
		Set(ref om._physics.fall_limit, _physics.fall_limit);
	}

	//物理
	void Physics()
	{
		om.Physics_Prev();

		// (非)表示中
		if(om.Term_Physics())
		{
			om.Physics_Prev_Liquid();
			om.Physics_Speed_Limit();
			om.Physics_Check();

			Physics_After();
			Physics_State_Renew();
		}

		Physics_Update();
	}
	void Physics_After()
	{
		// Passes the -130 fall speed to om.
		om.Speed_Y_Heading(_physics.fall_Speed);
	}
	/// <summary>
	/// The order of checks matters: each state change returns at once, so later checks never act on
	/// a state that was just replaced in this frame.
	/// </summary>
	void Physics_State_Renew()
	{
		//イン
		if(om.Term_Effect_Liquid_In() && om.state != states.id.swim)
		{
			Set(ref om.phy.speed.x, om.phy.speed.x * states.swim.speed.in_Water_Rate);
		}

		//アウト
		om.Term_Effect_Liquid_Out();

		//変更
		//液体
		if(mag.physics.Term_Contact_Liquid(om.phy))
		{
			if(om.state != states.id.swim)
			{
				State_Swim();
				return;
			}
		}
		else
		{
			if(om.state == states.id.swim)
			{
				State_Jump(states.jump.states.fall);
				return;
			}
		}

		//地上
		if(om.state == states.id.flounder || om.state == states.id.charge)
		{
			//地上から落ちた場合
			if(!om.phy.contact.bottom) 
			{
				State_Jump(states.jump.states.fall);
				return;
			}
		}

		//ジャンプ
		if(om.state == states.id.jump)
		{
			//下方向の速度が0以下、フィールド着地時
			if(om.phy.speed.y <= 0)
			{
				//着地
				if(om.phy.contact.bottom)
				{
					State_Ground();
					return;
				}
			}
		}

		//自動方向転換
		if(om.state == states.id.swim)
		{
			if(step == states.swim.step.swim)
			{
				//液体から出た場合
				if(om.mag.physics.Term_Liquid_Leave(om.phy))
				{
					//垂直方向に戻す
					if(om.mag.physics.Term_Liquid_Leave_Vertical(om.phy))
					{
						Set(ref om.phy.speed.y, 0);
					}

					//水平方向に戻す
					if(om.mag.physics.Term_Liquid_Leave_Horizontal(om.phy))
					{
						Set(ref om.phy.speed.x, 0);
					}

					//swimの初期化
					State_Swim();
				}
			}
		}
	}
	//物理値変更
	void Physics_Update()
	{
		//液体コンタクト
		if(!mag.physics.Term_Contact_Liquid(om.phy))
		{
			//重力
			om.Physics_Gravity();
		}
	}

	//種類判定
	bool Term_Small()
	{
		if (mag.objects.Term_Script_Id_Fish_Small(om.script_Id)) return true;
		return false;
	}
	bool Term_Middle()
	{
		if (mag.objects.Term_Script_Id_Fish_Middle(om.script_Id)) return true;
		return false;
	}

	//カラー判定
	bool Term_Color_Red()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.red||
			om.script_Id == _Objects.id.animal.fish.middle.red)
			return true;
		return false;
	}
	bool Term_Color_Orange()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.orange ||
			om.script_Id == _Objects.id.animal.fish.middle.orange)
			return true;
		return false;
	}
	bool Term_Color_Yellow()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.yellow ||
			om.script_Id == _Objects.id.animal.fish.middle.yellow)
			return true;
		return false;
	}
	bool Term_Color_Green_A()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.green_A ||
			om.script_Id == _Objects.id.animal.fish.middle.green_A)
			return true;
		return false;
	}
	bool Term_Color_Green_B()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.green_B ||
			om.script_Id == _Objects.id.animal.fish.middle.green_B)
			return true;
		return false;
	}
	bool Term_Color_Greenblue()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.greenblue ||
			om.script_Id == _Objects.id.animal.fish.middle.greenblue)
			return true;
		return false;
	}
	bool Term_Color_Blue_A()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.blue_A ||
			om.script_Id == _Objects.id.animal.fish.middle.blue_A)
			return true;
		return false;
	}
	bool Term_Color_Blue_B()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.blue_B ||
			om.script_Id == _Objects.id.animal.fish.middle.blue_B)
			return true;
		return false;
	}
	bool Term_Color_Purple()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.purple ||
			om.script_Id == _Objects.id.animal.fish.middle.purple)
			return true;
		return false;
	}
	bool Term_Color_Pink()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.pink ||
			om.script_Id == _Objects.id.animal.fish.middle.pink)
			return true;
		return false;
	}
	bool Term_Color_Brown_B()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.brown_B ||
			om.script_Id == _Objects.id.animal.fish.middle.brown_B)
			return true;
		return false;
	}
	bool Term_Color_Grey()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.grey ||
			om.script_Id == _Objects.id.animal.fish.middle.grey)
			return true;
		return false;
	}
	bool Term_Color_Black()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.black ||
			om.script_Id == _Objects.id.animal.fish.middle.black)
			return true;
		return false;
	}
	bool Term_Color_White()
	{
		if(om.script_Id == _Objects.id.animal.fish.small.white ||
			om.script_Id == _Objects.id.animal.fish.middle.white)
			return true;
		return false;
	}

	//スプライト名 
	void _Sprite_Name_Set(string Sprite_Name)
	{
		// Copies the base names before appending, so state suffixes never pile up on the stored
		// base names.
		Sets(ref om.sprite_Names, sprite_Names);
		String_Add_Array(ref om.sprite_Names, Sprite_Name);
	}

	//スプライト 
	void _Sprite_Refresh_Array(int Step = 0)
	{
		Sprites_Refresh(ref om.sprites, om.sprite_Names, Step);
	}

	//表示 
	void Sprite_Direction_Positive()
	{
		// Forces a positive Y scale while keeping its magnitude. For example, -1 becomes 1.
		float Scale = ScaleY(om.pivot);
		if(Scale < 0) Scale = Opposite(Scale);

		ScaleSetY(om.pivot, Scale);
	}
	void Sprite_Direction_Reverse()
	{
		ScaleSetY(om.pivot, Opposite(ScaleY(om.pivot)));
	}

	//時間 
	void Effect_Time(float Time)
	{
		// Restarting the timer at 0 means the first bubble comes a full interval after swimming
		// starts.
		Set(ref _effect.timer, 0);
		Set(ref _effect.time, Time);
	}

	//変数
	public class States
	{
		public Id id = new Id();

		public Swim swim = new Swim();

		public Flounder flounder = new Flounder();

		public Charge charge = new Charge();

		public Jump jump = new Jump();

		public _Throw _throw = new _Throw();

		public class Id
		{
			public int swim, change_Direction;
			public int flounder;
			public int charge;
			public int jump;
		}

		public class Swim
		{
			public Step step = new Step();

			public Speed speed = new Speed();

			public Times times = new Times();

			public Sprite sprite = new Sprite();

			public Effect effect = new Effect();

			public class Step
			{
				public int swim, change_Direction;
			}

			public class Speed
			{
				/// <summary>
				/// Base speeds. Target x is drawn within plus or minus x.
				/// </summary>
				public readonly float x = 40;
				public readonly float y = 20;
				public readonly float y_Ratio_By_Margin = 2;

				public Target target = new Target();

				public Accelerate accelerate = new Accelerate();

				//液体別倍率
				public readonly float in_Water_Rate = 0.25f; //効果的低下

				//変数
				public class Target
				{
					public float x, y;
				}
				public class Accelerate
				{
					public float x, y;
				}
			}

			public class Times
			{
				public readonly float min = 0.5f, max = 5;
			}

			public class Sprite
			{
				public int number;

				/// <summary>
				/// The swim and change_Direction animations each loop over 2 frames.
				/// </summary>
				public readonly int step = 2;
				public float timer;
				public float time;

				//データ
				public Numbers numbers = new Numbers();
				public Interval interval = new Interval();
				public Times times = new Times();

				//変数
				public class Numbers
				{
					public readonly int min = 1, max = 5;
				}
				public class Interval
				{
					public readonly float swim = 0.1f;
					public readonly float change_Direction = 0.075f;
				}
				public class Times
				{
					public readonly float min = 0.5f, max = 5;
				}
			}

			public class Effect
			{
				public bool is_Active;
				public Vector2 position;

				public _Position _position = new _Position();

				public Interval interval = new Interval();

				public class _Position
				{
					/// <summary>
					/// Offsets passed to Position_Offset when placing bubbles. The small or middle
					/// value is picked in Init_State_Swim.
					/// </summary>
					public readonly Vector2 small = new Vector2(5, 2);
					public readonly Vector2 middle = new Vector2(7, 3);
				}

				//データ
				public class Interval
				{
					public readonly float min = 2, max = 3;
				}
			}
		}

		public class Flounder
		{
			public int number;

			public Numbers numbers = new Numbers();

			public Times times = new Times();

			public Sprite sprite = new Sprite();

			public class Numbers
			{
				/// <summary>
				/// Left at 0, so a flounder may have no flapping cycles.
				/// </summary>
				public readonly int min;
				public readonly int max = 5;
			}

			public class Times
			{
				public readonly float min = 0.5f, max = 3;
			}

			public class Sprite
			{
				public readonly int step = 2;
				public readonly float interval = 0.1f;
			}
		}

		public class Charge
		{
			public readonly float time = 0.075f;
		}

		public class Jump
		{
			public int state;

			public States states = new States();

			public Speeds speeds = new Speeds();

			public class States
			{
				public int fall, jump, _throw;
			}

			public class Speeds
			{
				public X x = new X();
				public Y y = new Y();

				public class X
				{
					/// <summary>
					/// Left at 0, so a jump may have no horizontal speed.
					/// </summary>
					public readonly float min;
					public readonly float max = 50;
				}
				public class Y
				{
					public readonly float min = 10;
					public readonly float max = 90;
				}
			}
		}

		public class _Throw
		{
			/// <summary>
			/// Fraction of the carried horizontal speed kept when thrown.
			/// </summary>
			public readonly float speed_Down_Rate = 0.25f;
		}
	}

	public class Sprite
	{
		public int step, step_Min, step_Max;
		public float timer;
		public float time;

		public Position position = new Position();

		public Size size = new Size();

		public class Position
		{
			public float standard, carry;

			public Small small = new Small();
			public Middle middle = new Middle();

			public class Small
			{
				/// <summary>
				/// Vertical pivot offsets. Standard and carry are equal for each size.
				/// </summary>
				public readonly float standard = 2.5f;
				public readonly float carry = 2.5f;
			}
			public class Middle
			{
				public readonly float standard = 3.5f;
				public readonly float carry = 3.5f;
			}
		}

		public class Size
		{
			/// <summary>
			/// Passed to _Sprite_Size_Array by size.
			/// </summary>
			public readonly int small = 16;
			public readonly int middle = 32;
		}
	}

	public class _Effect
	{
		public float timer;
		public float time;
	}

	public class _Physics
	{
		public Size size = new Size();
		public readonly float heading;
		/// <summary>
		/// Copied into om during Init_Physics.
		/// </summary>
		public readonly float gravity = 150;
		public readonly float fall_limit = -150;
		public readonly float fall_Speed = -130;

		public Small small = new Small();
		public Middle middle = new Middle();

		public class Size
		{
			public float width;
			public float height;
		}

		public class Small
		{
			public Size size = new Size();

			public class Size
			{
				public readonly float width = 8;
				public readonly float height = 5;
			}
		}
		public class Middle
		{
			public Size size = new Size();

			public class Size
			{
				public readonly float width = 12;
				public readonly float height = 7;
			}
		}
	}
}
