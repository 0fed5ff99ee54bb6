/*
 * Decides, on each call, how the player leaves or continues a standard action state. `_Update`
 * compares `ply.state` against a long chain of action states in a fixed order and reads button and
 * touch input from `mag.input` and the input helpers. It then calls a transition on
 * `state.standard`, `state.special` or `state.common`, and it usually returns at once so that only
 * one transition happens per call. A few blocks only raise combo flags in `ply.states` and let
 * later blocks run. `Term_To_Action_Ground` and `Term_To_Action_Air` map an action press to the
 * first matching handheld action in a fixed priority order. Several `Term_` predicates also write
 * into shared player fields (kiss target name, umbrella partner name, picked object ids, combo
 * direction) as a side effect of returning true.
 */
using UnityEngine;

public class Player__Input__Standard__Action : MyBehaviour
{
	/// <summary>
	/// Inspector-assigned references used by every method without checks, so each must be set
	/// before `_Update` or any `Term_` method is called.
	/// </summary>
	[SerializeField]	public Manager mag;
	[SerializeField]	public Player__Manager ply		;
	[SerializeField]	public Player__State state		;
	[SerializeField]	public Player__Input input		;
	[SerializeField]	public Player__Input__Common common			;
	[SerializeField]	public Player__Input__Standard standard		;
	[SerializeField]	public Player__Input__Standard__Ground ground	;
	[SerializeField]	public Player__Input__Standard__Air air			;

	/// <summary>
	/// Not a Unity message, so it runs only when another script calls it. Blocks are tested top to
	/// bottom against the current `ply.state`. A block that changes state returns, so later blocks
	/// never see a half-updated state in the same call. The clapping, broom sweep, slash and gun
	/// shoot action blocks only set combo flags and fall through.
	/// </summary>
	public void					_Update					()
	{
		// Drink ready: releasing action returns to idle, pressing up drinks, and pressing toward
		// the facing side clinks when a clink partner stands in range. Release is tested first, so
		// it wins over the other inputs.
		if(ply.state == mag.character.state._id.drink.standard.ready)
		{
			//Drink

				if(mag.input.action.keep == false)
				{
					state.standard.ground._static.Idle();
					return;
				}
				else
				{
					if(mag.input._up.start == true)
					{
						state.standard.action.handheld.Drink__Action();
						return;
					}
					else
					{
						if(input.Term__Direction__Same__Start() == true && state.common.Term__Drink__Clink__Stand() == true)
						{
							state.standard.action.handheld.Clink__Action__Combo();
							return;
						}
					}
				}
		}
		// Runs only while up is not held, so holding up keeps the drink action going. On release
		// it goes back to drink ready if action is still held, otherwise to idle.
		if(ply.state == mag.character.state._id.drink.standard.action && mag.input._up.keep == false)
		{
			//Drink

				if(mag.input.action.keep == true)
				{
					state.standard.action.handheld.Drink__Ready();
				}
				else
				{
					state.standard.ground._static.Idle();
				}
				return;
		}
		// Kiss input is accepted only after the sprite timer reaches the configured action time.
		// An action press repeats the kiss if a target sits at the forward offset. A direction
		// change instead tests the mirrored offset and turns the player before kissing.
		if(ply.state == mag.character.state._id.kiss.action && ply._sprite.timer >= mag.character.state.standard.action._kiss._time.action)
		{
			if(mag.input.action.start == true)
			{
				//Action
					Vector2		pos_Offset	=mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position);
					if(Term__Kiss(pos_Offset) == true)
					{
						state.standard.action.hand.Kiss__Combo();
						return;
					}
			}
			if(input.Term__Direction__Change__Start() == true)
			{
				// The third argument of -1 mirrors the interact offset behind the player. The
				// target is found on that side before `Direction_Opposite` turns the player toward
				// it.
				Vector2		pos_Offset  =mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position, -1);
				if(Term__Kiss(pos_Offset) == true)
				{
					//Kiss

						//Reverse
							ply.Direction_Opposite();
			
							state.standard.action.hand.Kiss__Action();
							return;
				}
			}
		}
		// At kiss end, a direction change toward a target behind is tested before a forward
		// restart. Otherwise action plus a changed direction would fall through to the forward
		// check.
		if(ply.state == mag.character.state._id.kiss.end)
		{
			if(Term__Kiss__End__Change_Direction() == true)
			{
				//Kiss

					//Position	
						Vector2		pos_Offset  =mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position, -1);
						if(Term__Kiss(pos_Offset) == true)
						{
							//Reverse
								ply.Direction_Opposite();

								state.standard.action.hand.Kiss__Action();
								return;
						}
			}
			if(mag.input.action.start == true || input.Term__Direction__Same__Start() == true)
			{
				Vector2		pos_Offset  =mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position);
				if(Term__Kiss(pos_Offset) == true)
				{
					state.standard.action.hand.Kiss__Action();

					// After restarting the kiss from its end state,
					// `mag.multi.passage.Update_State_Now` is called at once, in the same call as
					// the transition.
					mag.multi.passage.Update_State_Now();
					return;
				}
			}
		}
		// Either a button press or a touch on the clapping area marks the combo. Neither returns,
		// so the remaining blocks are still evaluated.
		if(ply.state == mag.character.state._id.clapping.action)
		{
			if(mag.input.action.start == true)
			{
				True(ref ply.states._clapping.combo);
			}

			if(common.Term__Touchs__Clapping() == true)
			{
				True(ref ply.states._clapping.combo);
			}
		}
		// If the common stand check reports true, handling stops for this call before any clapping
		// restart is considered.
		if(ply.state == mag.character.state._id.clapping.end)
		{
			if(standard.Term__Stand__Common_Action__Keep() == true)
			{
				return;
			}

			//Action
			if(mag.input.action.start == true)
			{
				state.standard.action.hand.Clapping__Action();
				return;
			}
			else
			{
				if(common.Term__Touchs__Clapping() == true)
				{
					state.standard.action.hand.Clapping__Action();
					return;
				}
			}
		}
		// Covers every rock-paper-scissors state. The ready states accept a new gesture, the
		// static and animation ready states swap on holding the opposite direction, and each
		// gesture ends when the key that started it is released.
		if(mag.character.state.term.standard.Rock_Paper_Scissors(ply.state) == true)
		{
			//Ready
			if(mag.character.state.term.standard.Rock_Paper_Scissors__Ready(ply.state) == true)
			{
				// Order sets precedence in the ready state: releasing action goes to idle first,
				// then the facing direction gives rock, up gives paper and down gives scissors.
				if(mag.input.action.keep == false)
				{
					state.standard.ground._static.Idle();
					return;
				}
				else
				if(input.Term__Direction__Same__Start() == true)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Rock();
					return;
				}
				else
				if(mag.input._up.start == true)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Paper();
					return;
				}
				else
				if(mag.input._down.start == true)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Scissors();
					return;
				}
			}
			// Holding the direction opposite the facing plays the ready animation, and letting go
			// returns to the static ready pose.
			if(ply.state == mag.character.state._id.rock_Paper_Scissors.ready._static)
			{
				if(input.Term__Direction__Opposite__Keep() == true)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Ready__Animation();
					return;
				}
			}
			else
			if(ply.state == mag.character.state._id.rock_Paper_Scissors.ready.animation)
			{
				if(input.Term__Direction__Opposite__Keep() == false)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Ready__Static(true);
					return;
				}
			}
			//Rock
			if(ply.state == mag.character.state._id.rock_Paper_Scissors.rock)
			{
				//Same Direction ~ Rock
				if(input.Term__Direction__Same__Keep() == false)
				{
					// The helper goes to idle if action was released, or back to the static ready
					// pose if action is still held.
					Rock_Paper_Scissors__Action_End();
					return;
				}
			}
			//Paper
			if(ply.state == mag.character.state._id.rock_Paper_Scissors.paper)
			{
				//Up ~ Paper
				if(mag.input._up.keep == false)
				{
					Rock_Paper_Scissors__Action_End();
					return;
				}
			}
			//Scissors
			if(ply.state == mag.character.state._id.rock_Paper_Scissors.scissors)
			{
				//Down ~ Scissors
				if(mag.input._down.keep == false)
				{
					Rock_Paper_Scissors__Action_End();
					return;
				}
			}
		}
		// Smelling a flower lasts only while action is held.
		if(mag.character.state.term.standard.Smell_Flower(ply.state) == true)
		{
			if(mag.input.action.keep == false)
			{
				state.standard.ground._static.Idle();
				return;
			}
		}

		// During sneeze end control, each newly pressed direction picks a matching end variant.
		// Left and right are checked before up and down.
		if(mag.character.state.term.standard.Sneeze__End__Control(ply.state) == true)
		{
			if(mag.input.action.keep == false)
			{
				state.standard.ground._static.Idle();
				return;
			}
			else
			{
				if(mag.input._left.start == true)
				{
					state.standard.action.handheld.Sneeze__End__Left();
					return;
				}
				else
				if(mag.input._right.start == true)
				{
					state.standard.action.handheld.Sneeze__End__Right();
					return;
				}
				else
				if(mag.input._up.start == true)
				{
					state.standard.action.handheld.Sneeze__End__Up();
					return;
				}
				else
				if(mag.input._down.start == true)
				{
					state.standard.action.handheld.Sneeze__End__Down();
					return;
				}
				else
				if(ply.state != mag.character.state._id.sneeze.end.middle && input.Term__Orientation__Null() == true)
				{
					state.standard.action.handheld.Sneeze__End__Middle();
					return;
				}
			}
		}
	
		// Any action press during a sweep marks the combo, without returning.
		if(mag.character.state.term.standard.Broom_Sweep__Action(ply.state) == true)
		{
			if(mag.input.action.start == true)
			{
				True(ref ply.states._broom_Sweep.combo);
			}
		}

		// Broom idle accepts the ordinary ground moves in priority order: squat, look up, run or
		// dash, drop-through jump, jump, then a new action.
		if(mag.character.state.term.standard.Broom_Sweep__Idle(ply.state) == true)
		{
			if(mag.input._down.start == true)
			{
				state.standard.ground._static.squat.Idle();
				return;
			}
			else
			if(ground.Term__Look_Up__Start() == true)
			{
				state.standard.ground._static.Look_Up();
				return;
			}
			else
			if(input.Term__Direction__Keep() == true)
			{
				if(ground.Term__Dash() == true)
				{
					state.standard.ground.dynamic.Dash(false);
				}
				else
				{
					state.standard.ground.dynamic.Run__Standard();
				}
				return;
			}
			else
			if(input.Term__Platform__Down__Jump() == true)
			{
				// A platform drop-through jump starts from the fall origin, and a normal jump from
				// the jump origin. The drop-through check comes first.
				state.standard.air.Jump(ply.states._jump.from.fall, true);
				return;
			}
			else
			if(air.Term_Input_Jump() == true)
			{
				state.standard.air.Jump(ply.states._jump.from.jump, true);
				return;
			}
			else
			if(Term_To_Action_Ground() == true)
			{
				// `Term_To_Action_Ground` has already performed the transition when it returns
				// true, so only the return is needed here.
				return;
			}
		}
	
		// Closed umbrella held up: releasing vertical input goes to idle, and the moves mirror
		// broom idle. An action press opens the umbrella.
		if(ply.state == mag.character.state._id.umberlla.close.up)
		{
			if(input.Term__Vertical__Null() == true)
			{
				state.standard.ground._static.Idle();
				return;
			}
			else
			if(mag.input._down.start == true)
			{	
				state.standard.ground._static.squat.Idle();
				return;
			}
			else
			if(input.Term__Direction__Same__Start() == true)
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
			else
			if(input.Term__Platform__Down__Jump() == true)
			{
				state.standard.air.Jump(ply.states._jump.from.fall, true);
				return;
			}
			else
			if(air.Term_Input_Jump() == true)
			{
				state.standard.air.Jump(ply.states._jump.from.jump, true);
				return;
			}
			else
			if(mag.input.action.start == true)
			{
				state.standard.action.handheld.Umberlla__Close__Open();
				return;
			}
		}
		if(ply.state == mag.character.state._id.umberlla.close.open)
		{
			// During the close-to-open animation, a fresh action press with up held at the end
			// step reverses to closing.
			if(Term_Umberlla_Change_Input() == true)
			{
				state.standard.action.handheld.Umberlla__Open__Close();
				return;
			}
		}
			
		// Same handling as the closed umbrella held up, except action closes it.
		if(ply.state == mag.character.state._id.umberlla.open.up)
		{
			if(input.Term__Vertical__Null() == true)
			{
				state.standard.ground._static.Idle();
				return;
			}
			else
			if(mag.input._down.start == true)
			{	
				state.standard.ground._static.squat.Idle();
				return;
			}
			else
			if(input.Term__Direction__Same__Start() == true)
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
			else
			if(input.Term__Platform__Down__Jump() == true)
			{
				state.standard.air.Jump(ply.states._jump.from.fall, true);
				return;
			}
			else
			if(air.Term_Input_Jump() == true)
			{
				state.standard.air.Jump(ply.states._jump.from.jump, true);
				return;
			}
			else
			if(mag.input.action.start == true)
			{
				state.standard.action.handheld.Umberlla__Open__Close();
				return;
			}
		}
		if(ply.state == mag.character.state._id.umberlla.open.close)
		{
			if(Term_Umberlla_Change_Input() == true)
			{
				state.standard.action.handheld.Umberlla__Close__Open();
				return;
			}
		}

		// Sheltering a guest lasts only while action is held.
		if(mag.character.state.term.standard.Umberlla__Shelter(ply.state) == true)
		{
			if(mag.input.action.keep == false)
			{	
				state.standard.ground._static.Idle();
				return;
			}
		}

  		// Shared umbrella: a direction change breaks off into a run. The pose also ends once the
  		// partner found by name is no longer in a standard action or shared umbrella state.
  		if(mag.character.state.term.standard.Umberlla__Together(ply.state) == true)
		{
			if(input.Term__Direction__Change__Start() == true)
			{
				state.standard.ground.dynamic.Run__Standard();
				return;
			}
			else
			if(Term_Umberlla_Together_Keep() == false)
			{
				state.standard.ground._static.Idle();
				return;
			}
		}
		// Kissing under a shared umbrella is tested before the stand and down toggles below, so it
		// wins when both could apply.
		if(mag.character.state.term.standard.Umberlla__Together__Standard__Static(ply.state) == true 
		|| mag.character.state.term.standard.Umberlla__Together__Down__Static(ply.state) == true)
		{
			//State ~ Merge ~ Standard
			if(input.Term__Direction__Same__Keep() == true
			&& mag.input.action.start == true)
			{
				state.standard.action.handheld.Umberlla__Together__Kiss__Action();
				return;
			}
		}
		// Holding down lowers the shared umbrella pose, and releasing down (next block) stands
		// back up.
		if(mag.character.state.term.standard.Umberlla__Together__Standard__Static(ply.state) == true)
		{
			//Down
			if(mag.input._down.keep == true)
			{
				state.standard.action.handheld.Umberlla__Together__Down();
				return;
			}
		}
		if(mag.character.state.term.standard.Umberlla__Together__Down__Static(ply.state) == true)
		{
			//Stand
			if(mag.input._down.keep == false)
			{
				state.standard.action.handheld.Umberlla__Together__Standard();
				return;
			}
		}
		if(mag.character.state.term.standard.Umberlla__Together__Kiss__End(ply.state) == true)
		{
			if(input.Term__Direction__Same__Start() == true)
			{
				state.standard.action.handheld.Umberlla__Together__Kiss__Action();

				mag.multi.passage.Update_State_Now();
				return;
			}
		}

		// Watering stops its effect and sound before going to idle, so neither keeps running after
		// the state changes.
		if(ply.state == mag.character.state._id.watering)
		{
			if(mag.input.action.keep == false)
			{
				ply.effect.End();
				ply.sound.Stop_Watering();

				state.standard.ground._static.Idle();
				return;
			}
		}

  		// Release is checked before movement, so letting go of action goes to idle even while a
  		// direction is held.
  		if(mag.character.state.term.standard.Blow_Bubble__Action(ply.state) == true)
		{
			if(mag.input.action.keep == false)
			{	
				state.standard.ground._static.Idle();
				return;
			}
		}
		// Moving while blowing switches to the running bubble variant. Moving from the bubble end
		// state switches to a plain run.
		if(ply.state == mag.character.state._id.blow_Bubble.action && input.Term__Direction__Keep() == true)
		{
			state.standard.ground.dynamic.Run__Blow_Bubble__Action(false, true);
			return;
		}
		if(ply.state == mag.character.state._id.blow_Bubble.end && input.Term__Direction__Keep() == true)
		{
			state.standard.ground.dynamic.Run__Standard();
			return;
		}

		// Whistle end follows the same pattern as clapping end: the common stand check first, then
		// an action press whistles again.
		if(ply.state == mag.character.state._id.whistle.end)
		{
			if(standard.Term__Stand__Common_Action__Keep() == true)
			{
				return;
			}

			//Action
			if(mag.input.action.start == true)
			{
				state.standard.action.handheld.Whistle__Action();
				return;
			}
		}
	
		// Slash combo from a button press takes the current facing as the combo direction. The
		// touch path sets its own direction inside `Term__Touch__Slash__Continue`.
		if(mag.character.state.term.standard.Slash__Action(ply.state) == true)
		{
			//Action
				if(mag.input.action.start == true)
				{
					True(ref ply.states._slash.combo);
					Set(ref ply.states._slash.combo_Direction, ply.phy.direction);
				}

			//Touch
				if(Term__Touch__Slash__Continue() == true)
				{
					True(ref ply.states._slash.combo);
				}
		}
		// Slashes alternate: a down-slash end readies an up-slash, and an up-slash end readies a
		// down-slash. Here the common check uses its Start variant, unlike clapping and whistle.
		if(mag.character.state.term.standard.Slash__End(ply.state) == true)
		{
			if(standard.Term__Stand__Common_Action__Start() == true)
			{
				return;
			}

			//Action
			if(mag.input.action.start == true)
			{
				if(ply.state == mag.character.state._id.slash.down.end)
				{
					state.standard.action.handheld.Slash__Up__Ready(ply.phy.direction);
				}
				else
				if(ply.state == mag.character.state._id.slash.up.end)
				{
					state.standard.action.handheld.Slash__Down__Ready(ply.phy.direction);
				}
				return;
			}
			else
			{
				//Touch
					if(Term__Touch__Slash__Continue(true) == true)
					{
						if(ply.state == mag.character.state._id.slash.down.end)
						{
							state.standard.action.handheld.Slash__Up__Ready(ply.phy.direction);
						}
						else
						if(ply.state == mag.character.state._id.slash.up.end)
						{
							state.standard.action.handheld.Slash__Down__Ready(ply.phy.direction);
						}
						return;
					}
			}
		}

		// Gun shoot combo mirrors slash: the button path takes the current facing, and the touch
		// path sets its own direction.
		if(ply.state == mag.character.state._id.gun_Shoot.shoot)
		{
			//Action
				if(mag.input.action.start == true)
				{
					True(ref ply.states._gun_Shoot.combo);
					Set(ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction);
				}

			//Touch
				if(Term__Touch__Gun_Shoot__Continue() == true)
				{
					True(ref ply.states._gun_Shoot.combo);
				}
		}
		// From gun shoot end, a button press or a side touch fires again in the current facing
		// direction.
		if(ply.state == mag.character.state._id.gun_Shoot.end)
		{
			if(standard.Term__Stand__Common_Action__Start() == true)
			{
				return;
			}

			//Action
			if(mag.input.action.start == true)
			{
				state.standard.action.handheld.Gun_Shoot__Shoot(ply.phy.direction);
				return;
			}
			else
			{
				//Touch
					if(Term__Touch__Gun_Shoot__Continue(true) == true)
					{
						state.standard.action.handheld.Gun_Shoot__Shoot(ply.phy.direction);
						return;
					}
			}
		}

		// While charging a throw the player may look up, run or jump, and the charge carries into
		// each variant. Releasing action throws only once the charge has become active.
		if(ply.state == mag.character.state._id._throw.charge)
		{
			//Idle
			if(ground.Term__Look_Up() == true)
			{
				state.standard.ground._static.Look_Up__Throw_Charge();
				return;
			}
			else
			if(ply.phy.contact.bottom == true
			&& input.Term__Direction__Keep() == true)
			{
				// Facing is set from horizontal input before the run starts, so the charged run
				// heads the way the player pushed.
				Set(ref ply.phy.direction, mag.input.direction.horizontal);

				state.standard.ground.dynamic.Run__Throw_Charge();
				return;
			}
			else
			//Air
			if(input.Term__Platform__Down__Jump() == true)
			{
				state.standard.air.Jump__Throw_Charge(ply.states._jump.from.fall, false);
				return;
			}
			else
			if(air.Term_Input_Jump() == true)
			{
				state.standard.air.Jump__Throw_Charge(ply.states._jump.from.jump, false);
				return;
			}
			//Throw
			if(ply.states._throw.charge.active == true)
			{
				if(mag.input.action.keep == false)
				{
					Throw_Action();
					return;
				}
			}
		}
	}
	/// <summary>
	/// True only on a call where action is newly pressed while the look-up condition holds.
	/// </summary>
	public bool 				Term_Action_Up			()
	{
		//Action
		if(ground.Term__Look_Up() == true)
		{
			if(mag.input.action.start == true)
			{
				return true;
			}
		}

		return false;
	}
	/// <summary>
	/// `State` selects between the jump and fly variants of the slash and gun actions. When action
	/// is pressed, picking up an object wins while the hands are empty. A door tile at the toggle
	/// offset skips the handheld checks. Any other press falls back to `Jump__Action`. A slash or
	/// gun press whose `State` is neither jump nor fly returns true without a transition.
	/// </summary>
	public bool 				Term_To_Action_Air		(int State)
	{
		if(mag.input.action.start == true)
		{
			//Pick Up Objects
			if(ply.Term_Handheld_Empty() == true)
			{
				if(Term_Pick_Objects_Up(ref ply.objects.temp.script_Id, ref ply.objects.temp.object_Id) == true)
				{
					state.standard.ground._static.Pick__Objects__Up(true);

					return true;
				}
			}

			//Tile Action
			if(Term_Tile_Door(mag.character.state.standard.action._action.position.toggle.standard) == false)
			{
				//Fly Broom
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.broom) == true)
				{
					state.standard.air.Broom_Fly__Start();

					return true;      
				}

				//Float Umberlla
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.umberlla.open) == true)
				{
					state.standard.air.Umberlla_Float();

					return true;		
				}

				//Air Slash
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) == true)
				{
					if(State == mag.character.state._id.jump.standard)
					{
						state.standard.air.Jump__Slash__Action();
					}
					else
					if(State == mag.character.state._id.fly.standard)
					{
						state.standard.air.Fly__Slash__Action();
					}

					return true;
				}
				//Air Shoot
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) == true)
				{
					if(State == mag.character.state._id.jump.standard)
					{
						state.standard.air.Jump__Gun_Shoot__Shoot();
					}
					else
					if(State == mag.character.state._id.fly.standard)
					{
						state.standard.air.Fly__Gun_Shoot__Shoot();
					}

					return true;
				}
			}

			//Air Jump
			state.standard.air.Jump__Action();

			return true;
		}

		return false;
	}
	/// <summary>
	/// Priority order on an action press is: umbrella join and pickup (hands empty only), then
	/// handheld actions in the order listed, then `Action__Standard` as the fallback. A door tile
	/// at the toggle offset skips every handheld check and goes straight to the fallback. The first
	/// match performs its transition and returns true.
	/// </summary>
	public bool 				Term_To_Action_Ground	()
	{
		if(mag.input.action.start == true)
		{
			//Pick up Objects ~ On Ground
			if(ply.Term_Handheld_Empty() == true)
			{
				// Joining needs a sheltering guest facing the player. The guest name is stored by
				// the join check and later read by `Term_Umberlla_Together_Keep`.
				if(Term_Umberlla_Together_Join(mag.character.state.standard.action._umberlla.together.join.position, ply.phy.direction) == true)
				{
					state.standard.action.handheld.Umberlla__Together__Interact();
					state.standard.action.handheld.Umberlla__Together__Standard();

					return true;
				}
		
				if(Term_Pick_Objects_Up(ref ply.objects.temp.script_Id, ref ply.objects.temp.object_Id) == true)
				{
					state.standard.ground._static.Pick__Objects__Up(false);

					return true;
				}
			}

			//Tile Action
			if(Term_Tile_Door(mag.character.state.standard.action._action.position.toggle.standard) == false)
			{
				//Give
				if(Term_Handheld_Give(mag.character.state.standard.action._give.give.position.slant) == true)
				{
					state.standard.action.handheld.Give__Ready();

					return true;
				}

				//Smell Flower
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.smell_Flower) == true)
				{
					state.standard.action.handheld.Smell_Flower();
				
					return true;
				}

				//Sneeze
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.tissue))
       			{
					// Sneezing is skipped when a drop tile or a toggle-action tile lies at the
					// offset. The check then falls through to the remaining actions instead of
					// returning.
					if(state.common.Term__Handheld_Drop__Tile(mag.character.state.standard.action._action.position.toggle.standard) == false
					&& Term_Tile_Toggle_Action_Start(mag.character.state.standard.action._action.position.toggle.standard) == false)
					{
						state.standard.action.handheld.Sneeze__Ready();

						return true;
					}
				}

				//Broom
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.broom) == true)
				{
					state.standard.action.handheld.Broom_Sweep__Action();
					
					return true;
				}
				//Umberlla Shelter	
				if(Term_Handheld_Umberlla_Shelter(mag.character.state.standard.action._umberlla.shelter.position) == true)
				{
					state.standard.action.handheld.Umberlla__Shelter();

					return true;
				}

				//Watering
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.watering) == true)
				{
					state.standard.action.handheld.Watering();

					return true;
				}

				//Bubble
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.blow_Bubble) == true)
				{
					state.standard.action.handheld.Blow_Bubble__Ready();

					return true;
		     	}

				//Whistle
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.whistle) == true)
				{
					state.standard.action.handheld.Whistle__Ready();

					return true;
				}
				//Trumpet
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.trumpet) == true)
				{
					state.special.handheld.Trumpet();

					return true;
				}

				//Slash Down
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) == true)
				{
					state.standard.action.handheld.Slash__Down__Ready(ply.phy.direction);

					return true;
				}

				//Gun Shoot
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot))
				{
					// Shooting likewise yields to a toggle-action tile and falls through to the
					// later checks.
					if(Term_Tile_Toggle_Action_Start(mag.character.state.standard.action._action.position.toggle.standard) == false)
					{
						state.standard.action.handheld.Gun_Shoot__Shoot(ply.phy.direction);

						return true;
					}
				}

				//Eat
				if(Term__Eat__Tile())
				{
					state.standard.action.hand.Eat__Tile__Ready();

					return true;
				}

				//Drink
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.drink) == true)
				{
					//Clink
					if(state.common.Term__Drink__Clink__Stand() == true)
					{
						// Holding a drink with a clink partner in range readies a clink instead of
						// a drink.
						state.standard.action.handheld.Clink__Ready();
					}
					else
					{
						state.standard.action.handheld.Drink__Ready();
					}

					return true;
				}

				//Kiss
				if(Term_Tile_Toggle_Action_Start(mag.character.state.standard.action._action.position.toggle.standard) == false)
				{
					Vector2		pos_Offset	=mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._kiss.interact.position);
					if(Term__Kiss(pos_Offset) == true)
					{
						state.standard.action.hand.Kiss__Ready();

						return true;
					}
				}

				//Clapping
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.clapping) == true)
				{
					state.standard.action.hand.Clapping__Action();

					return true;
				}

				//Rock Paper Scissors
				if(ply.Term_Handheld_Action(_Dressing._handheld.actions.rock_Paper_Scissors) == true)
				{
					state.standard.action.hand.Rock_Paper_Scissors__Ready__Static(false);

					return true;
				}
			}

			//Action ~ Standard
			state.standard.action.hand.Action__Standard();

			return true;
		}

		return false;
	}

	public bool 				Term_Tile_Door			(Vector2 Position)
	{
		// The configured offset is turned into a tile-space position relative to the player.
		Vector2	pos_Offset =mag.physics.Position_Offset_Tile(ply.phy, Position);

		// Scans collider layers from 0 up to `_Tile.depth.collider` minus one, and reports a door
		// if any layer's origin tile is one.
		for(int layer=0; layer<_Tile.depth.collider; layer++)
		{
			int id =mag.tile.Origin_Id(pos_Offset, layer);

			if(mag.tile_Sprite._home_Door.Term_Door(id) == true)
			{
				return true;
			}
		}

		return false;
	}
	private bool 				Term_Tile_Toggle_Action_Start	(Vector2 Position)
	{
		// The probe uses the standard toggle offset from the configuration.
		Vector2	pos_Offset =mag.physics.Position_Offset_Tile(ply.phy, mag.character.state.standard.action._action.position.toggle.standard);

		for(int layer=0; layer<_Tile.depth.collider; layer++)
		{
			int id =mag.tile.Origin_Id(pos_Offset, layer);

			// The origin id indexes straight into `_Tile.tiles`, so it must be a valid index for
			// every layer scanned.
			if(_Tile.tiles[id].toggle.action.start == true)
			{
				return true;
			}
		}

		return false;
	}
	/// <summary>
	/// Walks pickable script ids in `_Objects.state.pick` order. For each eligible script it takes
	/// the first parentless object in reach. The refs are written only on success, so a false
	/// result leaves the caller's ids unchanged.
	/// </summary>
	public bool					Term_Pick_Objects_Up	(ref int Script_Id, ref int Objects_Id, bool Is_Touch=false)
	{
		for(int i=0; i<_Objects.state.pick.Count; i++)
		{
			int script_Id=_Objects.state.pick[i];

			//Ready			
				if(Term_Pick_Objects_Up_(script_Id, Is_Touch) == true)
				{
					//Range
						if(mag.objects.scripts[script_Id].objects.Count > 0)
						{
							for(int objects_Id=0; objects_Id<mag.objects.scripts[script_Id].objects.Count; objects_Id++)
							{
								//Have Parent
								if(mag.objects.Term_State_Parent(script_Id, objects_Id) == false)
								{
									if(Term_Pick_Objects_Up_Range(mag.objects.scripts[script_Id].objects[objects_Id]) == true)
									{
										MyBehaviour.Set(ref Script_Id, script_Id);
										MyBehaviour.Set(ref Objects_Id, objects_Id);
										
										return true;
									}
								}
							}
						}
				}			
		}

		return false;
	}
	private bool 				Term_Pick_Objects_Up_	(int Id, bool Is_Touch)
  	{
		  //Touch
			if(Is_Touch == true)
			{
				// A touch accepts both standing and squatting pickups, whatever the vertical
				// input.
				if(_Objects.objects[Id].state._pick.stand == true
				|| _Objects.objects[Id].state._pick.squat == true)
				{
					return true;
				}
			}

		  //Keep
			if(mag.input.direction.vertical == mag.input.directions._null)
			{
				if(_Objects.objects[Id].state._pick.stand == true)
				{
					return true;
				}
			}
			else
			if(mag.input.direction.vertical == mag.input.directions.down)
			{
				if(_Objects.objects[Id].state._pick.squat == true)
				{
					return true;
				}
			}

		return false;
  	}
	private bool 				Term_Pick_Objects_Up_Range	(Objects__Main Class)
	{
		// Horizontal reach gets 4 units of slack on each side, while vertical overlap must be
		// exact. For example, player x 10 with collider right 5 reaches 19, and an object at x 20
		// with collider left -2 begins at 18, so 19 >= 18 passes that test.
		float offset =4;

		if(ply.phy.position.world.x + ply.phy.collider.right + offset >= Class.phy.position.world.x + Class.phy.collider.left
		&& ply.phy.position.world.x + ply.phy.collider.left - offset <= Class.phy.position.world.x + Class.phy.collider.right
		&& ply.phy.position.world.y + ply.phy.collider.top >= Class.phy.position.world.y + Class.phy.collider.bottom
		&& ply.phy.position.world.y + ply.phy.collider.bottom <= Class.phy.position.world.y + Class.phy.collider.top)
		{
			return true;
		}

		return false;
	}
  	private bool				Term__Eat__Tile			()
  	{
		// Eating is allowed only when the common check finds a key tile at the eat interact
		// offset.
		if(state.common.Term__Eat__Tile__Key(mag.character.state.standard.action._eat.interact.position) == true)
		{
			return true;
		}
			
  		return false;
  	}

	//Action ~ Kiss
	public bool					Term__Kiss										(Vector2 Position)
	{
		// Calls the kiss checks on `standard.action`. The guest check is tested before the tile
		// check.
		if(standard.action.Term__Kiss__Guest(Position) == true || standard.action.Term__Kiss__Tile(Position) == true)
		{
			return true;
		}
		
		return false;
	}
		public bool					Term__Kiss__Guest								(Vector2 Position)
		{
			if(ply.Term_Handheld_Action(_Dressing._handheld.actions.kiss) == true)
			{
				// The stored name is cleared before searching, so a failed search leaves it empty.
				Set(ref ply.states._kiss.id_Name, string.Empty);

				if(mag.guest.Term_Have_Guest() == true)
				{
					for(int i=0; i<mag.guest.guests.Count; i++)
					{
						//Position
						if(Position.x >= mag.guest.guests[i].phy.position.world.x - mag.character.state.standard.action._kiss.size.width
						&& Position.x <= mag.guest.guests[i].phy.position.world.x + mag.character.state.standard.action._kiss.size.width
						&& Position.y >= mag.guest.guests[i].phy.position.world.y + mag.guest.guests[i].phy.collider.bottom
						&& Position.y <= mag.guest.guests[i].phy.position.world.y + mag.guest.guests[i].phy.collider.top)
						{
							if(mag.character.state.term.special.Hide(mag.guest.guests[i].state) == false)
							{
								MyBehaviour.Set(ref ply.states._kiss.id_Name, mag.guest.guests[i].name);
								return true;
							}
						}
					}
				}
			}

			return false;
		}
		public bool					Term__Kiss__Tile								(Vector2 Position)
		{
			// Converts the world point to tile coordinates. The `int` casts truncate toward zero,
			// and the front-layer tile at that cell is tested.
			Vector2	pos_Tile	=mag.converter.Position__World__To__Tile_World(Position);

			int		x 		=(int)pos_Tile.x;
			int		y 		=(int)pos_Tile.y;

			int		id 		=mag.tile.tiles[x, y, (int)_Tile.depth.front].id;

			//Kiss
			if(mag.tile.term.Interact__Kiss(id) == true)
			{
				return true;
			}
			
			return false;
		}
		private bool				Term__Kiss__End__Change_Direction				()
		{
			// True on a fresh direction change, or on an action press while the direction is
			// already reversed.
			if(input.Term__Direction__Change__Start() == true)
			{
				return true;
			}
			else
			if(mag.input.action.start == true)
			{
				if(input.Term__Direction__Change() == true)
				{
					return true;
				}
			}

			return false;
		}
	//Action ~ Rock_Paper_Scissors
	private void				Rock_Paper_Scissors__Action_End					()
	{
		if(mag.input.action.keep == false)
		{
			state.standard.ground._static.Idle();
		}
		else
		{
			state.standard.action.hand.Rock_Paper_Scissors__Ready__Static(false);
		}
	}
	//Action ~ Give
	public bool					Term_Handheld_Give										(Vector2 Position)
	{
		// Giving needs the give-stand handheld action. A visible guest must also be near the
		// slanted give offset.
		if(ply.Term_Handheld_Action(_Dressing._handheld.actions.give.stand) == true)
		{
			Vector2		pos_Offset	=mag.physics.Position_Offset(ply.phy, Position);

			if(Term_Handheld_Give_Guest(pos_Offset) == true)
			{
				return true;
			}
		}

		return false;
	}
		public bool					Term_Handheld_Give_Guest								(Vector2 Position)
		{
			//Range
				if(mag.guest.Term_Have_Guest() == true)
				{
					for(int i=0; i<mag.guest.guests.Count; i++)
					{
						// A guest counts when its position lies within half the give range of the
						// offset point.
						if(MyBehaviour.Position_Inside_Range(mag.guest.guests[i].phy.position.world, Position, MyExtension.Half(mag.character.state.standard.action._give.give.range)) == true)
						{
							if(mag.character.state.term.special.Hide(mag.guest.guests[i].state) == false)
							{
								return true;
							}
						}
					}
				}

			return false;		
		}
	//Action ~ Umberlla ~ Shelter
		private bool 				Term_Umberlla_Change_Input	()
		{
			// Accepted only at the end step of the umbrella animation, with up held and action
			// newly pressed.
			if(ply.states.step == mag.character.state.standard.action._action.step.end)
			{
				if(mag.input._up.keep == true)
				{
					if(mag.input.action.start == true)
					{
						return true;
					}
				}
			}

  			return false;
		}
		public bool					Term_Handheld_Umberlla_Shelter							(Vector2 Position_Offset)
		{
			// Needs the open umbrella, plus a visible guest within half the shelter range of the
			// offset point.
			if(ply.Term_Handheld_Action(_Dressing._handheld.actions.umberlla.open) == true)
			{   
				Vector2		pos_Offset	=mag.physics.Position_Offset(ply.phy, Position_Offset);

				if(Term_Handheld_Umberlla_Shelter_Guest(pos_Offset) == true)
				{
					return true;
				}
			}

			return false;
		}
		private bool				Term_Handheld_Umberlla_Shelter_Guest					(Vector2 Position)
		{
			// The guest count is read directly here, where the other guest searches call
			// `Term_Have_Guest`.
			if(mag.guest.guests.Count > 0)
			{
				for(int i=0; i<mag.guest.guests.Count; i++)
				{
					if(MyBehaviour.Position_Inside_Range(mag.guest.guests[i].phy.position.world, Position, MyExtension.Half(mag.character.state.standard.action._umberlla.shelter.range)) == true)
					{
						if(mag.character.state.term.special.Hide(mag.guest.guests[i].state) == false)
						{
							return true;
						}
					}
				}
			}

			return false;
		}
	//Action ~ Umberlla ~ Together
		//Check
		public bool 				Term_Umberlla_Together_Join							(Vector2 Position_Offset, int Direction)
		{
			// A partner must be sheltering, facing a different direction from the player, and
			// within half the join range of the offset. The first such guest's name is stored for
			// later lookups.
			if(mag.guest.Term_Have_Guest() == true)
			{
				Vector2		pos_Offset	=mag.physics.Position_Offset(ply.phy, Position_Offset);

				//Shelter
				for(int i=0; i<mag.guest.guests.Count; i++)
				{
					//State ~ Shelter
					if(mag.character.state.term.standard.Umberlla__Shelter(mag.guest.guests[i].state) == true)
					{
						//Direction ~ Front
						if(mag.guest.guests[i].phy.direction != Direction)
						{
							//Range
							if(MyBehaviour.Position_Inside_Range(mag.guest.guests[i].phy.position.world, pos_Offset, MyExtension.Half(mag.character.state.standard.action._umberlla.together.join.range)) == true)
							{
								Set(ref ply.states._umberlla.together.guest_Name, mag.guest.guests[i].name);
								return true;
							}
						}
					}
				}
			}

			return false;
		}
		private bool		 		Term_Umberlla_Together_Keep							()
		{
			int id =0;
			// Finds the partner by the stored name, and the guest index comes back through `id`.
			// If the name is missing, the shared pose does not hold.
			if(mag.guest.Term_Have_Guest(ref id, ply.states._umberlla.together.guest_Name) == true)
			{
				int guest_State=mag.guest.guests[id].state;

				if(mag.character.state.term.standard.Action__Standard(guest_State) == true 
				|| mag.character.state.term.standard.Umberlla__Together(guest_State) == true)
				{
					return true;
				}
			}

			return false;
		}
	//Action ~ Throw
		public void									Throw_Action					()
		{
			// Power is the charge time reached divided by the configured full charge time. For
			// example, 0.6 of 1.2 gives 0.5. No clamp is applied here.
			float power =ply.states._throw.charge.timer / mag.character.state.standard.action._throw.charge.time;

			// Holding up throws upward, and any other vertical input throws normally.
			if(mag.input.direction.vertical == mag.input.directions.up)
			{
				state.standard.action.objects.Throw__Action__Up(power);
			}
			else
			{
				state.standard.action.objects.Throw__Action__Standard(power);
			}
		}

	//Action ~ Slash
		private bool				Term__Touch__Slash__Continue					(bool Is_Direction_Negative=false)
		{
			// Checks each touch slot in turn. The first touch that started this frame on a valid
			// slash spot continues the combo.
			if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) == true)
			{
				if(input.Term__Touch() == true)
				{
					for(int i=0; i<mag.input._touch.number; i++)
					{
						Vector2	touch_Position_World =Vector2.zero;

						if(input.Term__Touch__Start__Position_World(ref touch_Position_World, i) == true)
						{
							if(Term__Touch__Slash__Continue_(touch_Position_World, i, Is_Direction_Negative) == true)
							{
								return true;
							}
						}
					}					
				}
			}

			return false;
		}
		private bool				Term__Touch__Slash__Continue_					(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative=false)
		{
			if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) == true)
			{
				// The touch side relative to the facing is multiplied by the facing, which gives
				// the world combo direction. For example, facing -1 with a touch reported as 1
				// gives a combo direction of -1.
				int		direction =input.Touch__Direction__Face(Touch_Position_World);
				int		combo_Direction =ply.phy.direction *direction;
				
				//Position
				float 	x =ply.phy.position.world.x + (input._touch.slash.position_Offset_X * combo_Direction);
				float 	y =ply.phy.position.world.y + ply.phy.collider.middle;
				Vector2	position =new Vector2(x, y);

				//Range
				if(MyBehaviour.Position_Inside_Range(Touch_Position_World, position, MyExtension.Half(input._touch.slash.range)) == true)
				{
					if(Is_Direction_Negative == true)
					{
						input.Touch__Direction__Negative(direction);
					}

					Set(ref ply.states._slash.combo_Direction, combo_Direction);

					return true;
				}
			}

			return false;
		}
	//Action ~ Gun Shoot
		private bool				Term__Touch__Gun_Shoot__Continue					(bool Is_Direction_Negative=false)
		{
			// Same scan as the slash touch check, but it only needs the touch to be on a valid
			// side.
			if(ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) == true)
			{
				if(input.Term__Touch() == true)
				{
					for(int i=0; i<mag.input._touch.number; i++)
					{
						Vector2	touch_Position_World =Vector2.zero;

						if(input.Term__Touch__Start__Position_World(ref touch_Position_World, i) == true)
						{
							if(Term__Touch__Gun_Shoot__Continue_(touch_Position_World, i, Is_Direction_Negative) == true)
							{
								return true;
							}
						}
					}				
				}	
			}

			return false;
		}
		private bool				Term__Touch__Gun_Shoot__Continue_				(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative=false)
		{
			if(ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) == true)
			{
				//Side
				if(input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id) == true)
				{
					int direction =input.Touch__Direction__Face(Touch_Position_World);

					// The stored combo direction is the facing times the touch side, so later
					// shots use the world direction.
					Set(ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction * direction);

					//Reverse
					if(Is_Direction_Negative == true)
					{
						input.Touch__Direction__Negative(direction);
					}

					return true;
				}
			}

			return false;
		}
}
