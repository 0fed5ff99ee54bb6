/*
 * Drives a kneeling guest through its states: idle, sleep, actions, eating, clapping, rock paper
 * scissors, flower smelling, drinking, sneezing, bubble blowing, whistling, slashing, shooting and
 * kowtowing. Most methods pick a kneel state id and pass it either to the shared Guest__State or
 * to Guest__State__Common together with a kneel-specific effect position, so the behaviour shared
 * by postures lives in the common class. Each __Update method continues from the step, timer and
 * image fields that its entry method left in guest, so the entry method has to run first.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Kneel : MyBehaviour
{
	public Manager mag;
	public Guest__Main guest;
	public Guest__State   state;
	public Guest__Sprite sprite;
	public Guest__State__Common    common;
	public Guest__State__Standard  standard;

	
	
	public void Idle()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.standard);
	}

	public void Idle__Shy()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.shy);
	}




	public void Sleep()
	{
		// Passes 0 and the first sleep time as the extra arguments.
		state.Set__Speed_Zero(mag.character.state._id.kneel.sleep,
		                      0, mag.character.state.special.tile
		                            ._kneel.sleep.time._1);

		// Reads guest._sprite.time as Set__Speed_Zero left it; e.g. a time of 3.0 and a second
		// sleep time of 0.5 start the timer at 2.5.
		Set(ref guest._sprite.timer,
			guest._sprite.time -
			mag.character.state.special.tile
			   ._kneel.sleep.time._2);


		// The side bubble sprite is applied to guest.image once here; Sleep__Update then moves the
		// sleep sprite along through the ref step, timer and time.
		mag.character.state.special.tile
		   .Sleep_Side_Bubble_Sprite(ref guest.image);
	}
	public void Sleep__Update()
	{
		mag.character.state.special.tile
		   .Kneel_Sleep_Sprite_Run
		   (ref guest.image,
		    guest.dressing_Id,
		    guest._sprite.depth_Id,
		    ref guest._sprite.step,
		    ref guest._sprite.timer,
		    ref guest._sprite.time);
	}



	

	public void Action()
	{
		// Uses the action variant of the setter, with the standard toggle position for the action
		// effect.
		state.Set__Action__Speed_Zero(mag.character.state._id.kneel.action);

		common.Action__Effect(mag.character.state.standard.action
		                         ._action.position.toggle.standard);	
	}



	

	public void Eat__Tile__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.eat.ready);
	}

	public void Eat__Tile__Action()
	{
		// The eat effect position is the shared standard action one, not a kneel-specific one.
		common.Eat__Tile__Action
		      (mag.character.state._id.kneel.eat.action, //New State

		       mag.character.state.standard.action
		          ._eat.effect.position);
	}

	public void Clapping__Action()
	{
		common.Clapping__Action(mag.character.state._id.kneel.clapping.action); //New State
	}

	public void Clapping__Action__Update()
	{
		// The image changes only when the common update returns true, and guest._sprite.step then
		// indexes the kneel clapping array, so that step has to stay within the array's length.
		if (common.Term__Clapping__Action__Update
		          (mag.character.state.standard.action
		              ._clapping.effect.position.kneel))
		{
			sprite.Image_Set(_Image.state.kneel.clapping[guest._sprite.step]);
		}
	}

	public void Clapping__End()
	{
		common.Clapping__End(mag.character.state._id.kneel.clapping.end); //New State
	}







	void Rock_Paper_Scissors__Ready__Sprite_Refresh()
	{
		// Rebuilds the ready sprite from the kneel ready images, the current guest.states.step,
		// the dressing and the depth; both ready paths call this after they change the state or
		// the step.
		mag.character.state.common
		   .Rock_Paper_Scissors__Ready_Sprite
		   (ref guest.image,
		    _Image.state.kneel.rock_Paper_Scissors.ready,
		    guest.states.step, guest.dressing_Id,
		    guest._sprite.depth_Id);
	}

	//Loop > Static
	public void Rock_Paper_Scissors__Ready__Static(int State_Prev)
	{
		state._Set(mag.character.state._id.kneel.rock_Paper_Scissors.ready._static);

		// Common receives the previous state and the animation id and may change the step; the
		// refresh below runs afterwards so the sprite matches that step.
		common.Rock_Paper_Scissors__Ready__Step
		      (State_Prev,
		       mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation);

		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}

	//Anim > Loop
	public void Rock_Paper_Scissors__Ready__Animation()
	{
		state._Set(mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation,
		           0, 0);
		
		// One add-and-refresh right away, so the first frame of the loop shows without waiting for
		// the timer.
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}

	public void Rock_Paper_Scissors__Ready__Animation__Update()
	{
		// Each time the ready-animation time elapses, the step moves on and the sprite is redrawn.
		if (Term_Timer(ref guest._sprite.timer,
			mag.character.state.standard.action
			   ._rock_Paper_Scissors._time.ready_Animation,
			true))
		{
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
		}
	}

	void Rock_Paper_Scissors__Ready__Animation__Add_Refresh()
	{
		// The step change and the sprite refresh always happen together, so the frame shown
		// matches guest.states.step.
		Add_Loop(ref guest.states.step,
		         0,
		         1,
		         1, 1);

		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}


	public void Rock_Paper_Scissors__Rock()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.rock);
	}

	public void Rock_Paper_Scissors__Paper()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.paper);
	}

	public void Rock_Paper_Scissors__Scissors()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.kneel.rock_Paper_Scissors.scissors);
	}

	void Rock_Paper_Scissors__Action(int State)
	{
		state._Set(State);

		// Uses the kneel effect position; the sit front version passes the stand position.
		common.Rock_Paper_Scissors__Effect
		      (mag.character.state.standard.action
		          ._rock_Paper_Scissors.effect.position.kneel);
	}



	

	public void Smell_Flower()
	{
		common.Smell_Flower(mag.character.state._id.kneel.smell_Flower);
	}

	public void Smell_Flower__Update()
	{
		common.Smell_Flower__Update();
	}





	
	public void Drink__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.drink.standard.ready);
	}

	public void Drink__Action()
	{
		common.Drink__Action(mag.character.state._id.kneel.drink.standard.action); //New State
	}


	public void Clink__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.drink.clink.ready);
	}
	public void Clink__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.kneel.drink.clink.action);
	}



	public void Sneeze__Ready()
	{
		common.Sneeze__Ready(mag.character.state._id.kneel.sneeze.ready);
	}

	public void Sneeze__Action()
	{
		common.Sneeze__Action
		      (mag.character.state._id.kneel.sneeze.action,
		       mag.effect._id.sneeze.side,

		       mag.character.state.standard.action
		          ._sneeze.effect.position.standard);
	}

	public void Sneeze__End__Standard()
	{
		common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.standard, false);
	}
	public void Sneeze__End__Up()
	{
		common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.up, true);
	}
	/// <summary>
	/// Is_Sound defaults to true; the standard end always passes false and the up end always passes
	/// true.
	/// </summary>
	public void Sneeze__End__Down(bool Is_Sound = true)
	{
		common.Sneeze__End(mag.character.state._id.kneel.sneeze.end.down, Is_Sound);
	}






	public void Blow_Bubble__Ready()
	{
		state.Set__Speed_Zero
		     (mag.character.state._id.kneel.blow_Bubble.ready, 0, 0);

		// Ready and end both set the handheld sprite to 1, while Blow_Bubble__Action uses the
		// bubble step that Blow_Bubble__Start sets up just before; only ready plays the inhale
		// sound.
		mag.character.state.standard.action
		   .Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
		
		guest.sound.Play(_Sound._id.se.inhale);
	}

	public void Blow_Bubble__Action()
	{
		state.Set__Speed_Zero
		     (mag.character.state._id.kneel.blow_Bubble.action, 0, 0);

		common.Blow_Bubble__Start();
		
		mag.character.state.standard.action
		   .Blow_Bubble_Handheld_Sprite
		   (ref guest.image, guest.states._blow_Bubble.step);
	}

	public void Blow_Bubble__Action__Update()
	{
		common.Blow_Bubble__Effect
		      (mag.character.state.standard.action
		          ._blow_Bubble.effect.position.kneel);
	}

	public void Blow_Bubble__End()
	{
		state.Set__Speed_Zero
		     (mag.character.state._id.kneel.blow_Bubble.end, 0, 0);

		mag.character.state.standard.action
		   .Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
	}







	public void Whistle__Action()
	{
		common.Whistle__Action(mag.character.state._id.kneel.whistle.action);
	}

	public void Whistle__Action__Update()
	{
		common.Whistle__Action__Update();
	}

	public void Whistle__End()
	{
		common.Whistle__End(mag.character.state._id.kneel.whistle.end);
	}







	public void Slash__Ready()
	{
		state._Set(mag.character.state._id.kneel.slash.ready);
	}

	public void Slash__Action()
	{
		// Zeroed extras, then the common slash, then a swing sound picked from the handheld slot
		// of the guest's dressing; unlike sit front, no slash effect is requested here.
		state._Set(mag.character.state._id.kneel.slash.action, 0, 0);

		common.Slash__Action();
		
		guest.sound.Play(mag.character.state.standard.action
		                    .Slash_Sound_Swing
		                       (guest.dressing_Id[_Dressing._type.handheld]));
	}

	public void Slash__Action__Update()
	{
		//Arm Swing Animation.
		if (guest.states.step == mag.character.state.standard.action._action.step.start)
		{
			if (Term_Timer_Step
			          (ref guest.states.step, ref guest.states._slash.timer,
			           mag.character.state.standard.action
			              ._slash._time.action.slash, true))
			{
				sprite.Arm_Left_Root_Angle(0);
			}
			else
			{
				sprite.Arm_Left_Root_Angle
				      (mag.character.state.standard.action
				          ._slash.arm_Angle_Animation.down
				             .anim.Evaluate(guest.states._slash.timer));
			}
		}
	}

	public void Slash__End()
	{
		state._Set(mag.character.state._id.kneel.slash.end);
	}







	public void Gun_Shoot__Shoot()
	{
		// The shot state with zeroed extras, then common shoot with 0; the update hands the kneel
		// end image to common.
		state._Set(mag.character.state._id.kneel.gun_Shoot.shoot, 0, 0);
		common.Gun_Shoot__Shoot(0);
	}

	public void Gun_Shoot__Shoot__Update()
	{
		common.Gun_Shoot__Shoot__Update
		      	(_Image.state.kneel.gun_Shoot.end);
	}

	public void Gun_Shoot__End()
	{
		state._Set(mag.character.state._id.kneel.gun_Shoot.end);
	}




	public void Kowtow()
	{
		// The kowtow ids sit outside the kneel group; only the action plays the sit sound.
		state.Set__Speed_Zero(mag.character.state._id.kowtow.standard);
	}

	public void Kowtow__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.kowtow.action);

		guest.sound.Play(_Sound._id.se.sit);
	}
}
