/*
 * Drives a guest sitting on a tile and facing front: idle, jump, actions, kissing, clapping, rock
 * paper scissors, flower smelling, drinking, sneezing, bubble blowing, whistling, slashing and
 * shooting. Each method picks a sit front state id and passes it either to the shared Guest__State
 * or to Guest__State__Common, usually along with an effect position. Idle differs from kneeling:
 * the tile helper sets up an idle animation and arm angles through ref fields, and Idle__Update
 * plays them back. The rest follows the same pattern of an entry method that sets the state and an
 * __Update method that continues from the step and timer fields it left in guest.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Sit_Front : MyBehaviour
{
	public Manager mag;
	public Guest__Main guest;
	public Guest__State   state;
	public Guest__Sprite sprite;
	public Guest__State__Common    common;
	public Guest__State__Standard  standard;

	
	public void Idle__Animation_Setup()
	{
		// Writes the idle animation, animation timer and both arm root angles through ref; Idle
		// and Idle__Shy both call this after setting their state, so Idle__Update serves either of
		// them.
		mag.character.state.special.tile
		   .Sit_Front_Idle_Animation_Setup
		   (guest.image,
		    guest.dressing_Id,
		    ref guest.states._idle.animation,
		    ref guest._animation.timer,
		    ref guest._animation
		               .arm.right.root.angle,
		    ref guest._animation
		               .arm.left.root.angle);
	}

	//Basic.
	public void Idle()
	{
		state.Set__Speed_Zero(mag.character.state._id.sit.front.standard);

		Idle__Animation_Setup();
	}

	public void Idle__Update()
	{
		// Only the timer is passed by ref, so the animation and arm angles chosen at setup stay as
		// they are while the animation runs.
		mag.character.state.special.tile
		   .Sit_Front_Idle_Animation_Run
		   (guest.image,
		    guest.dressing_Id,
		    guest.states._idle.animation,
		    ref guest._animation.timer,
		    guest._animation.arm.right.root.angle,
		    guest._animation.arm.left.root.angle);
	}

	
	public void Idle__Shy()
	{
		state.Set__Speed_Zero(mag.character.state._id.sit.front.shy);

		Idle__Animation_Setup();
	}



	public void Jump()
	{
		// The jump state keeps zero speed; the jump sound plays when the state is entered.
		state.Set__Speed_Zero(mag.character.state._id.sit.front.jump);

		guest.sound.Play(_Sound._id.se.jump);
	}





	public void Action()
	{
		state.Set__Action__Speed_Zero(mag.character.state._id.sit.front.action);

		// Same setter and toggle position as the kneel action.
		common.Action__Effect(mag.character.state.standard.action
		                         ._action.position.toggle.standard);	
	}






	//-----------
	//+ Kissing +
	//-----------
	
	public void Kiss__Action()
	{
		// The kiss effect position comes from the sit front tile settings.
		common.Kiss__Action
		      (mag.character.state._id.sit.front.kiss.action, //New State

		       mag.character.state.special.tile
		          ._sit.front.kiss.effect.position); //Kiss Effect Position
	}
	public void Kiss__End()
	{
		common.Kiss__End(mag.character.state._id.sit.front.kiss.end); //New State
	}
	public void Kiss__Combo()
	{
		// Combo reuses common.Kiss__End with the combo state id; there is no separate common combo
		// method.
		common.Kiss__End(mag.character.state._id.sit.front.kiss.combo); //New State
	}







	//-------------
	//+ Applause +
	//-------------

	public void Clapping__Action()
	{
		common.Clapping__Action(mag.character.state._id.sit.front.clapping.action); //New State
	}

	public void Clapping__Action__Update()
	{
		// The image changes only when the common update returns true; guest._sprite.step indexes
		// the sit front clapping array and has to stay within its length.
		if (common.Term__Clapping__Action__Update
		          (mag.character.state.standard.action
		              ._clapping.effect.position.sit_Front))
		{
			sprite.Image_Set(_Image.state.sit.front.clapping[guest._sprite.step]);
		}
	}

	public void Clapping__End()
	{
		common.Clapping__End(mag.character.state._id.sit.front.clapping.end); //New State
	}




	
	
	//=================
	//+ Rock Paper Scissors +
	//=================
	void Rock_Paper_Scissors__Ready__Sprite_Refresh()
	{
		// Same refresh as kneeling, but drawn from the sit front ready images.
		mag.character.state.common
		   .Rock_Paper_Scissors__Ready_Sprite
		   (ref guest.image,
		    _Image.state.sit.front.rock_Paper_Scissors.ready,
		    guest.states.step, guest.dressing_Id,
		    guest._sprite.depth_Id);
	}

	//Loop > Static
	public void Rock_Paper_Scissors__Ready__Static(int State_Prev)
	{
		state._Set(mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static);

		// The previous state and the animation id go to common, which may change the step; the
		// refresh comes afterwards so the sprite shows that step.
		common.Rock_Paper_Scissors__Ready__Step
		      (State_Prev,
		       mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation);

		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}

	//Anim > Loop
	public void Rock_Paper_Scissors__Ready__Animation()
	{
		state._Set(mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation,
		                      0, 0);
		
		// Draws the first frame right away rather than waiting a full ready-animation time.
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}

	public void Rock_Paper_Scissors__Ready__Animation__Update()
	{
		// Advances and redraws each time the ready-animation time elapses.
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
		// The step change and the redraw stay together so the frame shown matches
		// guest.states.step.
		Add_Loop(ref guest.states.step,
		         0,
		         1,
		         1, 1);

		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}


	public void Rock_Paper_Scissors__Rock()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.rock);
	}

	public void Rock_Paper_Scissors__Paper()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.paper);
	}

	public void Rock_Paper_Scissors__Scissors()
	{
		Rock_Paper_Scissors__Action(mag.character.state._id.sit.front.rock_Paper_Scissors.scissors);
	}

	void Rock_Paper_Scissors__Action(int State)
	{
		state._Set(State);

		// Passes the stand effect position, not a sitting one.
		common.Rock_Paper_Scissors__Effect
		      (mag.character.state.standard.action
		          ._rock_Paper_Scissors.effect.position.stand);
	}


	



	//============
	//+ Flowers +
	//============
	public void Smell_Flower()
	{
		common.Smell_Flower(mag.character.state._id.sit.front.smell_Flower); //New State
	}

	public void Smell_Flower__Update()
	{
		common.Smell_Flower__Update();
	}







	//==========
	//+ Drinks  +
	//==========
	public void Drink__Ready__Front()
	{
		// Front and side ready differ only in the state id; both lead to the same Drink__Action.
		state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.standard.ready.front);
	}

	public void Drink__Ready__Side()
	{
		state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.standard.ready.side);
	}

	public void Drink__Action()
	{
		common.Drink__Action(mag.character.state._id.sit.front.drink.standard.action); //New State
	}


	public void Clink__Ready()
	{
		state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.clink.ready);
	}
	public void Clink__Action()
	{
		state.Set__Speed_Zero(mag.character.state._id.sit.front.drink.clink.action);
	}






	//============
	//+ Sneezed +
	//============
	public void Sneeze__Ready()
	{
		common.Sneeze__Ready(mag.character.state._id.sit.front.sneeze.ready);
	}

	public void Sneeze__Action()
	{
		// Uses the front sneeze effect id and the sit front sneeze position, whereas kneeling uses
		// the side effect.
		common.Sneeze__Action
		      (mag.character.state._id.sit.front.sneeze.action, //New State
		       mag.effect._id.sneeze.front, //New Sneeze Effect

		       mag.character.state.special.tile
		          ._sit.front.sneeze.effect.position);
	}


	public void Sneeze__End__Standard()
	{
		// Standard and middle pass false to common.Sneeze__End, while the four directional ends
		// pass true.
		common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.standard, false);
	}
	public void Sneeze__End__Middle()
	{
		common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.middle, false);
	}
	public void Sneeze__End__Left()
	{
		common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.left, true);
	}
	public void Sneeze__End__Right()
	{
		common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.right, true);
	}
	public void Sneeze__End__Up()
	{
		common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.up, true);
	}
	public void Sneeze__End__Down()
	{
		common.Sneeze__End(mag.character.state._id.sit.front.sneeze.end.down, true);
	}







	//================
	//+ Blow-Bubble +
	//================
	public void Blow_Bubble__Ready()
	{
		state.Set__Speed_Zero
		     (mag.character.state._id.sit.front.blow_Bubble.ready, 0, 0);

		// Ready and end set the handheld sprite to 1; the action uses the bubble step that
		// Blow_Bubble__Start prepares, so the start call has to come before the sprite call.
		mag.character.state.standard.action
		   .Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
		
		guest.sound.Play(_Sound._id.se.inhale);
	}

	public void Blow_Bubble__Action()
	{
		state.Set__Speed_Zero
		     (mag.character.state._id.sit.front.blow_Bubble.action, 0, 0);

		common.Blow_Bubble__Start();

		mag.character.state.standard.action
		   .Blow_Bubble_Handheld_Sprite
		   (ref guest.image, guest.states._blow_Bubble.step);
	}

	public void Blow_Bubble__Action__Update()
	{
		// Uses the standard bubble effect position, while kneeling uses its own.
		common.Blow_Bubble__Effect
		      (mag.character.state.standard.action
		          ._blow_Bubble.effect.position.standard);
	}

	public void Blow_Bubble__End()
	{
		state.Set__Speed_Zero
		     (mag.character.state._id.sit.front.blow_Bubble.end, 0, 0);

		mag.character.state.standard.action
		   .Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
	}







	//=============
	//+ Whistle   +
	//=============

	public void Whistle__Action()
	{
		common.Whistle__Action(mag.character.state._id.sit.front.whistle.action);
	}

	public void Whistle__Action__Update()
	{
		common.Whistle__Action__Update();
	}

	public void Whistle__End()
	{
		common.Whistle__End(mag.character.state._id.sit.front.whistle.end);
	}








	//============
	//+ Slash-1 +
	//============
	public void Slash__Ready()
	{
		state._Set(mag.character.state._id.sit.front.slash.ready);
	}

	public void Slash__Action()
	{
		state._Set(mag.character.state._id.sit.front.slash.action, 0, 0);

		// Unlike kneeling, the slash effect is also requested, after common.Slash__Action.
		common.Slash__Action();

		common.Slash__Effect();

		guest.sound.Play(mag.character.state.standard.action
		                    .Slash_Sound_Swing
		                       (guest.dressing_Id[_Dressing._type.handheld]));
	}

	//Arm Swing Animation.
	public void Slash__Action__Update()
	{
		// Only the start step animates: the left arm follows the down curve at the slash timer and
		// returns to 0 on the frame Term_Timer_Step returns true; later steps leave the arm alone.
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
		state._Set(mag.character.state._id.sit.front.slash.end);
	}







	//================
	//+ Gun_Shoot   +
	//================
	public void Gun_Shoot__Shoot()
	{
		// The shot state with zeroed extras, then common shoot with 0; Gun_Shoot__Shoot__Update
		// passes the sit front end image to common.
		state._Set(mag.character.state._id.sit.front.gun_Shoot.shoot, 0, 0);
		common.Gun_Shoot__Shoot(0);
	}

	public void Gun_Shoot__Shoot__Update()
	{
		common.Gun_Shoot__Shoot__Update
		      (_Image.state.sit.front.gun_Shoot.end);
	}

	public void Gun_Shoot__End()
	{
		state._Set(mag.character.state._id.sit.front.gun_Shoot.end);
	}
}
