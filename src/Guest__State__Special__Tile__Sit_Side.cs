/*
 * Drives a guest's sit-side states, where each public entry method picks a state id from the
 * sit.side table. It hands that id to state or common and triggers the matching sound, effect or
 * sprite. The __Update methods continue a state on later calls by reading and writing the timers
 * and step counters held on guest, so each belongs after its own entry method has set that state
 * up. Private helpers keep the rock-paper-scissors ready sprite in step with guest.states.step.
 * Much of the work goes to common, which the standing action classes also use.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Sit_Side : MyBehaviour {
	public Manager mag;
	public Guest__Main guest;
	public Guest__State        state;
	public Guest__Sprite       sprite;
	public Guest__State__Common   common;
	public Guest__State__Standard standard;
	//====================
	public void Idle__Animation_Setup () {mag.character.state.special.tile.Sit_Side_Idle_Animation_Setup (guest.image, guest.dressing_Id, ref guest.states._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle);}
	//
	public void Idle () {state.Set__Speed_Zero (mag.character.state._id.sit.side.standard); Idle__Animation_Setup ();}
	/// <summary>
	/// Passes the idle animation record and arm angles by value, unlike the setup call that writes
	/// them by ref, so only the shared animation timer is updated here.
	/// </summary>
	public void Idle__Update () {mag.character.state.special.tile.Sit_Side_Idle_Animation_Run (guest.image, guest.dressing_Id, guest.states._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle);}
	//
	public void Idle__Shy () {state.Set__Speed_Zero (mag.character.state._id.sit.side.shy); Idle__Animation_Setup ();}
	//--------------------
	public void Jump () {
		state.Set__Speed_Zero (mag.character.state._id.sit.side.jump);
		guest.sound.Play (_Sound._id.se.jump);
	}
	//
	public void Action () {
		// Uses the action variant of the speed-zero setter, then shows only an effect, not an
		// interaction, at the standard toggle position shared with the standing pose.
		state.Set__Action__Speed_Zero (mag.character.state._id.sit.side.action);
		common.Action__Effect (mag.character.state.standard.action._action.position.toggle.standard);
	}
	//--------------------
	public void Eat__Tile__Ready () {state.Set__Speed_Zero (mag.character.state._id.sit.side.eat.ready);}
	//
	public void Eat__Tile__Action () {
		// The eat effect position comes from the sit-side tile table, and the image pivot is then
		// offset by the sit-side action pivot position.
		common.Eat__Tile__Action          (mag.character.state._id.sit.side.eat.action, mag.character.state.special.tile._sit.side.eat.effect.position);
		MyBehaviour.PosSet                (guest.image_Pivot                          , mag.character.state.special.tile._sit.side.eat.image.action_Pivot_Position);
	}
	public void Eat__Tile__Action__Update () {
		// The pivot offset set by Eat__Tile__Action stays in place until common reports the eat
		// term, and then it is reset to zero.
		if (common.Term__Eat__Tile__Action__Update        ()) {MyBehaviour.PosZero (guest.image_Pivot);}		//pivot
	}
	//--------------------
	public void Clapping__Action () {common.Clapping__Action                (mag.character.state._id.sit.side.clapping.action);}
	public void Clapping__Action__Update () {
		// When common's clapping term fires, the frame is read from the sit-side clapping array at
		// guest._sprite.step, so that step must stay inside the array's bounds.
		if (common.Term__Clapping__Action__Update (mag.character.state.standard.action._clapping.effect.position.sit_Side)) {
			sprite.Image_Set (_Image.state.sit.side.clapping [guest._sprite.step]);
		}
	}
	public void Clapping__End () {common.Clapping__End (mag.character.state._id.sit.side.clapping.end);}
	//--------------------
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh () {
		mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite (
			ref guest.image, _Image.state.sit.side.rock_Paper_Scissors.ready, guest.states.step, guest.dressing_Id, guest._sprite.depth_Id
		);
	}
	public void Rock_Paper_Scissors__Ready__Static (int State_Prev) {
		// Sets the static ready state without zeroing speed, then lets common derive the step from
		// the previous state; the sprite refresh runs last so it draws the step common just chose.
		state._Set                        (mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static);	//state
		common.Rock_Paper_Scissors__Ready__Step                       (State_Prev, mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation);	//step
		//
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}
	public void Rock_Paper_Scissors__Ready__Animation () {
		// Starts the state with step 0 and timer 0f, then advances the step once and redraws, so
		// the first frame shown already uses the advanced step.
		state._Set (mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation, 0, 0f);	//state
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}
	public void Rock_Paper_Scissors__Ready__Animation__Update () {
		// Each time the ready-animation timer elapses, the step advances and the sprite is
		// redrawn; between those moments nothing changes.
		if (Term_Timer (ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true)) {
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
		}
	}
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh () {
		// The step is advanced first so that the refresh below always draws the new value.
		Add_Loop (ref guest.states.step, 0, 1, 1, 1);	//step
		//
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}
	//
	public void Rock_Paper_Scissors__Rock () {Rock_Paper_Scissors__Action (mag.character.state._id.sit.side.rock_Paper_Scissors.rock);}
	public void Rock_Paper_Scissors__Paper () {Rock_Paper_Scissors__Action (mag.character.state._id.sit.side.rock_Paper_Scissors.paper);}
	public void Rock_Paper_Scissors__Scissors () {Rock_Paper_Scissors__Action (mag.character.state._id.sit.side.rock_Paper_Scissors.scissors);}
	/// <summary>
	/// Rock, paper and scissors share this path and differ only in the state id; the effect always
	/// uses the sit-side position.
	/// </summary>
	private void Rock_Paper_Scissors__Action (int State) {
		state._Set                        (State);	//state
		common.Rock_Paper_Scissors__Effect                            (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.sit_Side);	//effect
	}
	//--------------------
	public void Smell_Flower () {common.Smell_Flower (mag.character.state._id.sit.side.smell_Flower);}
	public void Smell_Flower__Update () {
		common.Smell_Flower__Update                        ();
	}
	//--------------------
	public void Drink__Ready () {state.Set__Speed_Zero (mag.character.state._id.sit.side.drink.standard.ready);}
	public void Drink__Action () {common.Drink__Action (mag.character.state._id.sit.side.drink.standard.action);}
	//
	public void Clink__Ready () {state.Set__Speed_Zero (mag.character.state._id.sit.side.drink.clink.ready);}
	public void Clink__Action () {state.Set__Speed_Zero (mag.character.state._id.sit.side.drink.clink.action);}
	//--------------------
	public void Sneeze__Ready () {
		common.Sneeze__Ready (mag.character.state._id.sit.side.sneeze.ready);
	}
	public void Sneeze__Action () {
		// Uses the side sneeze effect and the standard sneeze effect position, as the standing
		// sneeze does.
		common.Sneeze__Action (mag.character.state._id.sit.side.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);
	}
	//
	public void Sneeze__End__Standard (){common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.standard, false);}
	/// <summary>
	/// Standard passes false for the sound flag and Up passes true, while Down lets the caller
	/// choose, with true as the default.
	/// </summary>
	public void Sneeze__End__Up       (){common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.up      , true );}
	public void Sneeze__End__Down     (bool Is_Sound=true){common.Sneeze__End(mag.character.state._id.sit.side.sneeze.end.down, Is_Sound);}
	//--------------------
	public void Blow_Bubble__Ready () {
		// Ready and End force the handheld bubble sprite to frame 1, whereas Action uses the step
		// held in guest.states._blow_Bubble.
		state.Set__Speed_Zero (mag.character.state._id.sit.side.blow_Bubble.ready, 0, 0f);									mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, 1);
		guest.sound.Play (_Sound._id.se.inhale);
	}
	public void Blow_Bubble__Action () {
		// Blow_Bubble__Start runs before the sprite call, so the handheld frame is taken from
		// whatever bubble step Start leaves.
		state.Set__Speed_Zero (mag.character.state._id.sit.side.blow_Bubble.action, 0, 0f); common.Blow_Bubble__Start               ();	mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image        , guest.states._blow_Bubble.step);
	}
	public void Blow_Bubble__Action__Update () {
		// Uses the standard bubble effect position rather than a sit-side one.
		common.Blow_Bubble__Effect        (mag.character.state.standard.action._blow_Bubble.effect.position.standard);
	}
	public void Blow_Bubble__End () {state.Set__Speed_Zero (mag.character.state._id.sit.side.blow_Bubble.end, 0, 0f); mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, 1);}
	//--------------------
	public void Whistle__Action () {common.Whistle__Action        (mag.character.state._id.sit.side.whistle.action);}
	public void Whistle__Action__Update () {common.Whistle__Action__Update();}
	public void Whistle__End () {common.Whistle__End           (mag.character.state._id.sit.side.whistle.end);}
	//--------------------
	public void Slash__Ready () {state._Set (mag.character.state._id.sit.side.slash.ready);}
	public void Slash__Action () {
		state._Set (mag.character.state._id.sit.side.slash.action, 0, 0f);
		common.Slash__Action   (); common.Slash__Effect     ();
		// The swing sound is chosen from the guest's handheld dressing id.
		guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id [_Dressing._type.handheld]));
	}
	public void Slash__Action__Update () {
		// Acts only while the step still equals the action start value; for any other step the
		// call does nothing.
		if (guest.states.step == mag.character.state.standard.action._action.step.start) {
			// When the slash timer completes, the left arm is reset to angle 0; before that, it
			// follows the down curve sampled at the current slash timer.
			if (Term_Timer_Step (ref guest.states.step, ref guest.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true)) {
				sprite.Arm_Left_Root_Angle (0);
			} else {
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate (guest.states._slash.timer));
			}
		}
	}
	public void Slash__End () {state._Set (mag.character.state._id.sit.side.slash.end);}
	//--------------------
	public void Gun_Shoot__Shoot () {
		// Sets the state without a speed-zero call, unlike the standing gun shot.
		state._Set (mag.character.state._id.sit.side.gun_Shoot.shoot, 0, 0f);
		common.Gun_Shoot__Shoot (0f);
	}
	public void Gun_Shoot__Shoot__Update () {
		// The end frame handed to the shared update is the sit-side gun image.
		common.Gun_Shoot__Shoot__Update (_Image.state.sit.side.gun_Shoot.end);
	}
	public void Gun_Shoot__End () {state._Set (mag.character.state._id.sit.side.gun_Shoot.end);}
}
