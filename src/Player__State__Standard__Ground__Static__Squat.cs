/*
 * Handles the player's squatting sub-states: plain and shy squat, the hand action, a chargeable
 * fart, rock-paper-scissors, kneeling give and sneezing. Each entry method sets the state through
 * Player__State. Each *__Update polls a timer or input and chains into the next entry method. A
 * chain ends in squat Idle, the standing idle of standard.ground._static, or
 * common.Action__End__State. The fart path keeps a step in ply.states.step that moves it from
 * charging to shaking, and the moment the action button is released chooses between a short fart
 * and a charged slide launch.
 */
using UnityEngine;

public class Player__State__Standard__Ground__Static__Squat : MyBehaviour
{
	//---------------//
	
	public Manager mag ;
	
	public Player__Manager ply = null ;
	
	public Player__State state = null ;
	
	public Player__Sprite sprite ;
	
	public Player__State__Common common = null ;
	
	public Player__State__Standard standard = null ;
	public Player__State__Standard__Ground__Dynamic dynamic = null ;
	
	//---------------//
	//アイドル | アイドル_
	
	public void Idle ()
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.squat.standard);
	}
	
	//--//
	
	public void Idle__Shy ()
	{
		// 初期処理
		state._Set (mag.character.state._id.squat.shy, 0, mag.character.state.common._shy.time);
	}
	
	public void Idle__Shy__Update ()
	{
		// Shy squat ends in plain squat Idle once Term_Timer fires for the sprite timer.
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			Idle ();
		}
	}
	
	//---------------//
	//アクション | アクション_
	
	public void Action (bool Is_Interact = true)
	{
		// 初期処理
		state.Set__Action (mag.character.state._id.squat.action);
		
		// Is_Interact false skips the interaction at the squat toggle position; the tutorial is
		// told about the action in both cases.
		if (Is_Interact)
		{
			// 共通処理
			common.Action__Interact (mag.character.state.standard.action._action.position.toggle.squat);
		}
		
		// チュートリアル
		mag.tutorial.Input_Control_Action ();
	}
	
	public void Action__Update ()
	{
		// When the hand action finishes, holding down keeps the squat; otherwise the player stands
		// up into the ground static Idle.
		if (common.Term__Action__Hand__Update__End ())
		{
			// 終了判定
			
			if (mag.input._down.keep)
			{
				// 押し続ける
				Idle ();
			}
			else
			{
				// 通常
				standard.ground._static.Idle ();
			}
		}
	}
	
	//--//
	
	public void Fart__Ready ()
	{
		// 初期処理
		state._Set (mag.character.state._id.squat.fart.ready);
		// The step starts at charge; Fart__Ready__Update uses it to tell whether the charge time
		// has passed.
		Set (ref ply.states.step, mag.character.state.standard.ground._fart._step.charge);
	}
	
	public void Fart__Ready__Update ()
	{
		// Charge step: once the charge time has elapsed, the step switches to shake and the first
		// shake runs in the same frame.
		if (ply.states.step == mag.character.state.standard.ground._fart._step.charge)
		{
			// 溜め
			
			if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.ground._fart._time.charge))
			{
				// 終了判定
				
				// 押す | 震える
				Fart__Ready__Shake__Start ();
				// Shake__Start runs first so that the step, the shake step and both timers are
				// reset before the first shake reads them.
				Fart__Ready__Shake ();
			}
		}
		else if (ply.states.step == mag.character.state.standard.ground._fart._step.shake)
		{
			// 震える
			
			if (Term_Timer (ref ply.states._fart.shake.timer, mag.character.state.standard.ground._fart.shake.time))
			{
				// 終了判定
				
				// 震える
				Fart__Ready__Shake ();
			}
		}
		
		// Release is checked after the step update, so releasing on the frame the charge time ends
		// already counts as a long press.
		if (! mag.input.action.keep)
		{
			// 短い
			if (ply.states.step == mag.character.state.standard.ground._fart._step.charge)
			{
				// A short press gives a plain fart with no launch and no explode check.
				Fart__Action ();
			}
			// 長い
			else if (ply.states.step == mag.character.state.standard.ground._fart._step.shake)
			{
				// 速力
				Fart__Ready__Speed ();
				
				// スライディング
				dynamic.Slide (false);
				
				// 座標
				Vector2 Position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.ground._fart.effect.position.charge, 1, 1);
				
				// 生成
				mag.effect._Set (mag.effect._id.fart.charge, Position, ply.phy.direction);
				
				// 送信
				mag.multi.passage.Effect (mag.effect._id.fart.charge, Position, ply.phy.direction, 0);
				
				// 音
				ply.sound.Play_Send (_Sound._id.se.fart);
				
				// 恥ずかしがる | ゲスト
				Fart__Interact__Shy (mag.effect._id.fart.charge, Position, ply.phy.direction);
				
				// 座標
				Vector2 Position_Explode = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.standard, -1, 1);
				
				// 爆発
				Fart__Interact__Explode (Position_Explode);
			}
		}
	}
	
	void Fart__Ready__Shake__Start ()
	{
		Zero (ref ply.states._fart.charge.timer);
		Set (ref ply.states.step, mag.character.state.standard.ground._fart._step.shake);
		One (ref ply.states._fart.shake.step);
		Zero (ref ply.states._fart.shake.timer);
	}
	
	void Fart__Ready__Shake ()
	{
		// 溜め
		if (ply.states._fart.charge.timer < mag.character.state.standard.ground._fart.charge.time_Max)
		{
			// The charge timer advances only while it is below time_Max, and it is set to time_Max
			// when Term_Timer fires. This keeps the ratio used by Fart__Ready__Speed from going
			// past 1.
			if (Term_Timer (ref ply.states._fart.charge.timer, mag.character.state.standard.ground._fart.charge.time_Max, false))
			{
				// 変数
				Set (ref ply.states._fart.charge.timer, mag.character.state.standard.ground._fart.charge.time_Max);
			}
		}
		
		// 震える
		Add_Loop (ref ply.states._fart.shake.step, 0, 1, 1, 1);
		
		// Add_Loop has already advanced the shake step. Step 0 moves the image pivot to Opposite
		// of the offset, and any other step moves it to the offset itself, so the pivot jumps
		// between two sides as the step changes.
		if (ply.states._fart.shake.step == 0)
		{
			PosSetX (ply.image_Pivot, Opposite (mag.character.state.standard.ground._fart.shake.position_Offset));
		}
		else
		{
			PosSetX (ply.image_Pivot, mag.character.state.standard.ground._fart.shake.position_Offset);
		}
	}
	
	void Fart__Ready__Speed ()
	{
		// 飛ぶ速さ X
		float Speed_X = mag.character.state.standard.ground._fart.charge.speed.x.standard *
			ply.phy.direction;
		// Speed grows in proportion to the charge. With standard 4, addition 6 and the charge
		// timer at half of time_Max, X becomes (4 + 0.5 × 6) × direction = 7 × direction. Y uses
		// the same ratio but ignores direction.
		Speed_X += ply.states._fart.charge.timer / mag.character.state.standard.ground._fart.charge.time_Max *
			mag.character.state.standard.ground._fart.charge.speed.x.addition * ply.phy.direction;
		
		// 飛ぶ速さ Y
		float Speed_Y = mag.character.state.standard.ground._fart.charge.speed.y.standard;
		Speed_Y += ply.states._fart.charge.timer / mag.character.state.standard.ground._fart.charge.time_Max *
			mag.character.state.standard.ground._fart.charge.speed.y.addition;
		
		// 速力
		Set (ref ply.phy.speed.x, Speed_X);
		Set (ref ply.phy.speed.y, Speed_Y);
	}
	
	public void Fart__Action ()
	{
		// 初期処理
		state._Set (mag.character.state._id.squat.fart.action);
		
		// 座標
		Vector2 Position = mag.character.state.standard.ground.Squat__Fart__Action__Effect__Position (ply.phy.position.world, ply.phy.direction);
		
		// 恥ずかしがる | ゲスト
		Fart__Interact__Shy (mag.effect._id.fart.standard, Position, ply.phy.direction);
	}
	
	public void Fart__Action__Update ()
	{
		// The short fart lasts _time.action and then returns to squat Idle.
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.ground._fart._time.action))
		{
			// 終了判定
			
			Idle ();
		}
	}
	
	//--//
	
	void Fart__Interact__Shy (int Type, Vector2 Position, int Direction)
	{
		// ゲストがいる
		if (mag.guest.Term_Have_Guest ())
		{
			// 範囲
			Vector2 Range = Vector2.zero;
			
			// Only the standard fart type uses the standard range; any other type, including
			// charge, uses the charge range.
			if (Type == mag.effect._id.fart.standard)
			{
				Set (ref Range, mag.character.state.standard.ground._fart.interact.range.standard);
			}
			else
			{
				Set (ref Range, mag.character.state.standard.ground._fart.interact.range.charge);
			}
			
			// 位置
			float Position_X = Position.x + Half (Range.x) * Opposite (Direction);
			// The centre of the check is moved from the effect position by half the range width,
			// scaled by Opposite(Direction). Half(Range) is then used as the extents around that
			// centre.
			Vector2 Position_Self = new Vector2 (Position_X, Position.y);
			
			// Each guest inside the area is made shy locally, and the shy is sent by name; with no
			// guests the outer check skips everything.
			for (int i = 0; i < mag.guest.guests.Count; i ++)
			{
				// 範囲内
				if (Position_Inside_Range (mag.guest.guests[i].phy.position.world, Position_Self, Half (Range)))
				{
					// 名前
					string Name = mag.guest.guests[i].name;
					
					// 恥ずかしがる
					mag.guest.Shy (Name);
					
					// 送信
					mag.multi.passage.Shy (Name);
				}
			}
		}
	}
	
	void Fart__Interact__Explode (Vector2 Position)
	{
		// 座標
		int X = (int)Position.x;
		// The casts truncate. Only the front-depth tile at that cell is tested, and an explodable
		// tile adds its cell to mag.tile.explode.
		int Y = (int)Position.y;
		
		// 図形 ID
		int Tile = mag.tile.tiles[X, Y, _Tile.depth.front].id;
		
		// 爆発する図形
		if (mag.tile.term.Interact__Explode (Tile))
		{
			// 爆発座標
			mag.tile.explode.Add (new Vector2 (X, Y));
		}
	}
	
	//--//
	
	void Rock_Paper_Scissors__Ready__Sprite_Refresh ()
	{
		// The ready sprite depends on ply.states.step, so each step change is followed by this
		// refresh.
		mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite (ref ply.image, 
			_Image.state.squat.rock_Paper_Scissors.ready, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	
	/// <summary>
	/// From_Animation goes to the common step logic before the sprite is drawn.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static (bool From_Animation = false)
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.squat.rock_Paper_Scissors.ready._static);
		
		// 共通処理 | 段階
		common.Rock_Paper_Scissors__Ready__Step (From_Animation);
		
		// 表
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	
	public void Rock_Paper_Scissors__Ready__Animation ()
	{
		// 初期処理
		state._Set (mag.character.state._id.squat.rock_Paper_Scissors.ready.animation);
		
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
	}
	
	public void Rock_Paper_Scissors__Ready__Animation__Update ()
	{
		// 終了判定
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation))
		{
			// 初期処理
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
		}
	}
	
	/// <summary>
	/// Each ready animation tick advances the step with Add_Loop and redraws the sprite.
	/// </summary>
	void Rock_Paper_Scissors__Ready__Animation__Add_Refresh ()
	{
		// 段階
		Add_Loop (ref ply.states.step, 0, 1, 1, 1);
		
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	
	// 作る_グー
	public void Rock_Paper_Scissors__Rock ()
	{
		// 初期処理
		Rock_Paper_Scissors__Action (mag.character.state._id.squat.rock_Paper_Scissors.rock);
	}
	
	// 作る_パー
	public void Rock_Paper_Scissors__Paper ()
	{
		// 初期処理
		Rock_Paper_Scissors__Action (mag.character.state._id.squat.rock_Paper_Scissors.paper);
	}
	
	// 作る_チョキ
	public void Rock_Paper_Scissors__Scissors ()
	{
		// 初期処理
		Rock_Paper_Scissors__Action (mag.character.state._id.squat.rock_Paper_Scissors.scissors);
	}
	
	void Rock_Paper_Scissors__Action (int State)
	{
		// 初期処理
		state._Set (State);
		// Rock, paper and scissors differ only in the state id; each places the effect at the
		// squat effect position.
		common.Rock_Paper_Scissors__Effect (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.squat);
	}
	
	//--//
	
	public void Kneel_Give__Ready ()
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.squat.kneel_Give.ready);
	}
	
	/// <summary>
	/// When the ready time ends, the action state is entered first. Then others near the kneel give
	/// position are made shy through common.Give__Shy__Interact.
	/// </summary>
	public void Kneel_Give__Ready__Update ()
	{
		// 終了判定
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._give.times.ready))
		{
			// アクション
			Kneel_Give__Action ();
			
			// 座標
			Vector2 Give_Position = mag.physics.Position_Offset (
				ply.phy,
				mag.character.state.standard.action._give.give.position.kneel,
				1, 1
			);
			
			// 恥ずかしがる | 相手
			common.Give__Shy__Interact (Give_Position);
		}
	}
	
	// アクション
	public void Kneel_Give__Action ()
	{
		// 初期処理
		state._Set (mag.character.state._id.squat.kneel_Give.action);
		
		// The step is reset to start, which the common end check in Kneel_Give__Action__Update
		// relies on.
		Set (ref ply.states.step, mag.character.state.standard.action._action.step.start);
	}
	
	/// <summary>
	/// The end is decided by the common give check using the second kneel-give action image, and
	/// then Action__End__State chooses the next state.
	/// </summary>
	public void Kneel_Give__Action__Update ()
	{
		// 終了判定
		if (common.Term__Give__Action__Update__End (_Image.state.squat.kneel_Give.action[1]))
		{
			// 共通処理
			common.Action__End__State ();
		}
	}
	
	//--//
	
	public void Sneeze__Ready ()
	{
		// 共通処理
		common.Sneeze__Ready (mag.character.state._id.squat.sneeze.ready);
	}
	
	public void Sneeze__Ready__Update ()
	{
		// 終了判定
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready))
		{
			// The sneeze chain runs ready, then action, then the standard end, each step on its
			// own timer.
			Sneeze__Action ();
		}
	}
	
	public void Sneeze__Action ()
	{
		// 共通処理
		common.Sneeze__Action (
			mag.character.state._id.squat.sneeze.action,
			mag.effect._id.sneeze.side,
			mag.character.state.standard.action._sneeze.effect.position.squat
		);
	}
	
	public void Sneeze__Action__Update ()
	{
		// 終了判定
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action))
		{
			Sneeze__End__Standard ();
		}
	}
	
	// 終了 | 通常
	public void Sneeze__End__Standard ()
	{
		// 共通処理
		common.Sneeze__End (
			mag.character.state._id.squat.sneeze.end.standard,
			false
		);
	}
	
	public void Sneeze__End__Standard__Update ()
	{
		// 終了判定
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end))
		{
			// When the end time passes, a released button returns to squat Idle. A held button
			// moves to the middle end. The middle end, like the standard end, passes false, while
			// left, right, up and down pass true.
			if (! mag.input.action.keep)
			{
				Idle ();
			}
			else
			{
				Sneeze__End__Middle ();
			}
		}
	}
	
	// 終了 | 真中
	public void Sneeze__End__Middle ()
	{
		// 共通処理
		common.Sneeze__End (
			mag.character.state._id.squat.sneeze.end.middle,
			false
		);
	}
	
	// 終了 | 左
	public void Sneeze__End__Left ()
	{
		// 共通処理
		common.Sneeze__End (
			mag.character.state._id.squat.sneeze.end.left,
			true
		);
	}
	
	// 終了 | 右
	public void Sneeze__End__Right ()
	{
		// 共通処理
		common.Sneeze__End (
			mag.character.state._id.squat.sneeze.end.right,
			true
		);
	}
	
	// 終了 | 上
	public void Sneeze__End__Up ()
	{
		// 共通処理
		common.Sneeze__End (
			mag.character.state._id.squat.sneeze.end.up,
			true
		);
	}
	
	// 終了 | 下
	public void Sneeze__End__Down ()
	{
		// 共通処理
		common.Sneeze__End (
			mag.character.state._id.squat.sneeze.end.down,
			true
		);
	}
}
