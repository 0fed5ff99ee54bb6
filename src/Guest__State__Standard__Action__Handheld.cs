/*
 * Handles standing actions that use a handheld item or a second guest: giving, smelling a flower,
 * drinking and clinking, sneezing, broom sweeping, the umbrella states, watering, blowing bubbles,
 * whistling, slashing and gun shooting. Entry methods set a state id and starting values, and
 * their __Update partners then advance guest.states.step or guest._sprite.step with
 * Term_Timer_Step. When a timer elapses, the update changes the image, the handheld dressing
 * sprite or the depth. Several flows have two phases, with the first guarded by a check that the
 * step still equals the action start value. The forward slash variants also add an x push on each
 * update.
 */
using UnityEngine;

public class Guest__State__Standard__Action__Handheld : MyBehaviour {
	public Manager mag;
	public Guest__Main guest;
	public Guest__State        state;
	public Guest__Sprite       sprite;
	public Guest__State__Common   common;
	//====================
	public void Give__Ready () {state.Set__Speed_Zero (mag.character.state._id.give.ready);}
	/// <summary>
	/// Starts the give action at step 0 with timer 0f.
	/// </summary>
	public void Give__Action () {state.Set__Speed_Zero (mag.character.state._id.give.action, 0, 0f);}
	/// <summary>
	/// Hands the second give-action frame to common's update.
	/// </summary>
	public void Give__Action__Update () {common.Give__Action__Update (_Image.state.give.action [1]);}
	//
	public void Smell_Flower () {common.Smell_Flower (mag.character.state._id.smell_Flower);}
	public void Smell_Flower__Update () {
		common.Smell_Flower__Update                        ();
	}
	//--------------------
	public void Drink__Ready () {state.Set__Speed_Zero (mag.character.state._id.drink.standard.ready);}
	public void Drink__Action () {common.Drink__Action (mag.character.state._id.drink.standard.action);}
	//
	public void Clink__Ready () {state.Set__Speed_Zero (mag.character.state._id.drink.clink.ready);}
	public void Clink__Action__Standard () {
		// Starts the clink with step 0 and the clink action time, then forces the step to the
		// action start value so the update's first phase is active.
		state.Set__Speed_Zero            (mag.character.state._id.drink.clink.action.standard, 0, mag.character.state.standard.action._drink.clink.times.action);	//state
		Set                              (ref guest.states.step, mag.character.state.standard.action._action.step.start);	//step
	}
	public void Clink__Action__Update () {
		// The step check comes first, so because && stops at the first false term, the timer is
		// advanced only during the start phase; when it elapses, the time is replaced by the end
		// duration and clink frame 1 for the body dressing is shown.
		if (guest.states.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step (ref guest.states.step, ref guest._sprite.timer, guest._sprite.time, true)) {
			Set                          (ref guest._sprite.time, mag.character.state.standard.action._drink.clink.times.end);	//time
			sprite.Image_Set             (mag.character.image.step.Clink__Action (guest.dressing_Id [_Dressing._type.body], 1));	//sprite
		}
	}
	//--------------------
	public void Sneeze__Ready () {
		common.Sneeze__Ready (mag.character.state._id.sneeze.ready);
	}
	public void Sneeze__Action () {
		common.Sneeze__Action (mag.character.state._id.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);
	}
	//
	public void Sneeze__End__Standard (){common.Sneeze__End(mag.character.state._id.sneeze.end.standard, false);}
	/// <summary>
	/// Standard and Middle pass false for the sound flag; the four directional ends pass true.
	/// </summary>
	public void Sneeze__End__Middle   (){common.Sneeze__End(mag.character.state._id.sneeze.end.middle  , false);}
	public void Sneeze__End__Left     (){common.Sneeze__End(mag.character.state._id.sneeze.end.left    , true );}
	public void Sneeze__End__Right    (){common.Sneeze__End(mag.character.state._id.sneeze.end.right   , true );}
	public void Sneeze__End__Up       (){common.Sneeze__End(mag.character.state._id.sneeze.end.up      , true );}
	public void Sneeze__End__Down     (){common.Sneeze__End(mag.character.state._id.sneeze.end.down    , true );}
	//--------------------
	public void Broom_Sweep__Action () {
		// The state gets the sweep interval as its timing value, and the interaction fires at once
		// at an offset from the guest's body, before any sweep frame advances.
		state._Set                        (mag.character.state._id.broom_Sweep.action, 0, mag.character.state.standard.action._broom_Sweep.time.interval);	//state
		Vector2 P = mag.physics.Position_Offset (guest.phy, mag.character.state.standard.action._broom_Sweep.interact.position, 1, 1);	//position
		mag.effect.Interact__Broom_Sweep  (P);
		guest.sound.Play (_Sound._id.se.broom_Sweep);	//Sound: Sweep__Action
	}
	public void Broom_Sweep__Action__Update () {
		// Frames advance only while the sprite step is at most the end step; because the array is
		// indexed from step minus one, a step of 2 shows broom_Sweep[1].
		if (guest._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end && Term_Timer_Step (ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true)) {
			// The visible sweep effect is spawned only on the step equal to the configured effect
			// step, facing the guest's direction.
			if (guest._sprite.step == mag.character.state.standard.action._broom_Sweep.step.effect) {
				Vector2 P = mag.physics.Position_Offset (guest.phy, mag.character.state.standard.action._broom_Sweep.effect.position, 1, 1);	//position
				mag.effect._Set               (mag.effect._id.broom.sweep, P, guest.phy.direction);
			}
			// The step is checked again after the timer call so that no frame update runs once the
			// step has moved past end.
			if (guest._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end) {
				sprite.Image_Set              (_Image.state.broom_Sweep [guest._sprite.step - 1]);
				mag.character.sprite.handheld.Broom__Sweep (ref guest.image, guest.dressing_Id [_Dressing._type.handheld], guest._sprite.step);	//dressing
			}
		}
	}
	public void Broom_Sweep__Combo () {
		// Combo and Idle change only the state id.
		state._Set                        (mag.character.state._id.broom_Sweep.combo);	//state
	}
	public void Broom_Sweep__Idle () {
		state._Set                        (mag.character.state._id.broom_Sweep.idle);	//state
	}
	//--------------------
	public void Umberlla__Close__Up                 () {
		state._Set                        (mag.character.state._id.umberlla.close.up);	//state
		// Speed is zeroed after the state is set, because _Set itself is not a speed-zero setter.
		guest.Speed_Zero                  ();
	}
	public void Umberlla__Close__Open               () {
		// Opening shows the change sprite and the open depth at once; the open sprite is set only
		// by the update after the action-interval timer elapses.
		state._Set                        (mag.character.state._id.umberlla.close.open, 0, time_Interval_Action);	//state
		Set                               (ref guest.states.step, mag.character.state.standard.action._action.step.start);	//step
		mag.character.sprite.handheld.Umberlla        (ref guest.image, guest.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.change);	//dressing
		mag.character.sprite.handheld.Depth__Umberlla__Open (ref guest.image, guest._sprite.depth_Id);	//Depth
		guest.sound.Play (_Sound._id.se.umberlla.open);	//Sound: Open
	}
	public void Umberlla__Close__Open__Update       () {
		// Runs once per opening, when the start-phase timer elapses, replacing the change sprite
		// with the standard open sprite.
		if (guest.states.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step (ref guest.states.step, ref guest._sprite.timer, guest._sprite.time, true)) {
			mag.character.sprite.handheld.Umberlla    (ref guest.image, guest.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.open_Standard);	//dressing
		}
	}
	//
	public void Umberlla__Open__Up                  () {
		state._Set                        (mag.character.state._id.umberlla.open.up);	//state
		guest.Speed_Zero                  ();
	}
	public void Umberlla__Open__Close               () {
		// Mirrors opening: the change sprite now, and the closed sprite and depth later from the
		// update.
		state._Set                        (mag.character.state._id.umberlla.open.close, 0, time_Interval_Action);	//state
		Set                               (ref guest.states.step, mag.character.state.standard.action._action.step.start);	//step
		mag.character.sprite.handheld.Umberlla        (ref guest.image, guest.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.change);	//dressing
		guest.sound.Play (_Sound._id.se.umberlla.close);	//Sound: Close
	}
	public void Umberlla__Open__Close__Update      () {
		if (guest.states.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step (ref guest.states.step, ref guest._sprite.timer, guest._sprite.time, true)) {
			mag.character.sprite.handheld.Umberlla    (ref guest.image, guest.dressing_Id [_Dressing._type.handheld], mag.character.sprite.handheld._umberlla.type.close);	//dressing
			// Depth is looked up with a fixed closed red umbrella dressing id and the close.up
			// state id, not the guest's current state.
			mag.character.sprite.handheld.Depth       (ref guest.image, _Dressing._id.handheld.umberlla.close.red, mag.character.state._id.umberlla.close.up, false, guest._sprite.depth_Id);	//Depth
		}
	}
	//
	public void Umberlla__Shelter () {
		// Sheltering uses the open.shelter state and stops the guest.
		state._Set                        (mag.character.state._id.umberlla.open.shelter);	//state
		guest.Speed_Zero                  ();
	}
	//
	public void Umberlla__Together__Standard      () {state._Set (mag.character.state._id.umberlla.together.standard);}
	public void Umberlla__Together__Standard__Shy () {state._Set (mag.character.state._id.umberlla.together.standard_Shy);}
	public void Umberlla__Together__Down          () {state._Set (mag.character.state._id.umberlla.together.down);}
	public void Umberlla__Together__Down__Shy     () {state._Set (mag.character.state._id.umberlla.together.down_Shy);}
	public void Umberlla__Together__Kiss__Action () {
		state._Set                        (mag.character.state._id.umberlla.together.kiss.action);	//state
		// The heart effect and kiss sound are produced only when the offset point is on screen
		// within display_Offset_Standard; the state changes in either case.
		Vector2 P = mag.physics.Position_Offset (guest.phy, mag.character.state.standard.action._umberlla.together.kiss.effect.position, 1, 1);	//P
		if (mag.camera.Term__Display (P, display_Offset_Standard)) {
			mag.effect._Set               (mag.effect._id.heart, P, guest.phy.direction);
			guest.sound.Play (_Sound._id.se.kiss);
		}
	}
	/// <summary>
	/// Ends the umbrella kiss through the shared kiss end with its own state id.
	/// </summary>
	public void Umberlla__Together__Kiss__End () {common.Kiss__End (mag.character.state._id.umberlla.together.kiss.end);}
	//
	public void Umberlla__Effect__Update () {
		// Applies the umbrella rain effect to the guest image each time the gate below passes.
		if (Term__Umberlla__Effect()) {
			mag.character.state.standard.action.Umberlla_Effect (guest.image);
		}
	}
	private bool Term__Umberlla__Effect () {
		// Every term must hold, and because && stops at the first false one, the effect timer
		// comes last: it advances only while the guest is on screen and uncovered, Upper_Horizon
		// holds for tile y + 1, it is raining, the handheld dressing is an open umbrella and the
		// current state enables the handheld.
		if (mag.camera.Term__Display      (guest.phy.position.world, 0)                   && 
			!guest.phy.is_Covered                                                         && 
			mag.tile.Upper_Horizon        (guest.phy.position.tile.y + 1)                 && 
			mag.bg.weather.Term__Rain                                                ()   && 
			mag.dressing.handheld.Term__Umberlla__Open (guest.dressing_Id [_Dressing._type.handheld]) && 
			mag.character._states [guest.state].handheld.enable                           && 
			Term_Timer (ref guest.states._umberlla.effect.timer, mag.character.state.standard.action._umberlla.effect.time, true)) {	//time
			return true;
		}
		return false;
	}
	//
	public void Watering () {
		state.Set__Speed_Zero             (mag.character.state._id.watering);	//state
		Vector2 P = mag.physics.Position_Offset (guest.phy, mag.character.state.standard.action._watering.effect.position, 1, 1);	//position
		// Slot 0's list id is passed by reference, so _Set can write the started watering effect's
		// id into it.
		mag.effect._Set                   (ref guest.eff.array [0].list_Id, mag.effect._id.watering, P, guest.phy.direction);	//Effect
	}

	//--------------------
	public void Blow_Bubble__Ready () {
		// Ready and End reset the bubble handheld sprite to frame 1, while Action uses the bubble
		// step after Blow_Bubble__Start has run.
		state.Set__Speed_Zero (mag.character.state._id.blow_Bubble.ready, 0, 0f);									mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, 1);
		guest.sound.Play (_Sound._id.se.inhale);
	}
	public void Blow_Bubble__Action () {
		state.Set__Speed_Zero (mag.character.state._id.blow_Bubble.action, 0, 0f); common.Blow_Bubble__Start               ();	mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image        , guest.states._blow_Bubble.step);
	}
	public void Blow_Bubble__Action__Update () {
		// Uses the stand bubble position, where the sit-side variant uses the standard one.
		common.Blow_Bubble__Effect        (mag.character.state.standard.action._blow_Bubble.effect.position.stand);
	}
	public void Blow_Bubble__End () {state.Set__Speed_Zero (mag.character.state._id.blow_Bubble.end, 0, 0f); mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, 1);}
	//--------------------
	public void Whistle__Ready  () {common.Whistle__Ready (mag.character.state._id.whistle.ready);}
	public void Whistle__Action () {common.Whistle__Action (mag.character.state._id.whistle.action);}
	public void Whistle__Action__Update () {common.Whistle__Action__Update();}
	public void Whistle__End    () {common.Whistle__End (mag.character.state._id.whistle.end);}
	//--------------------
	public void Slash__Ready (int State) {state.Set__Speed_Zero (State, 0, 0f);}
	public void Slash__Action (int State, bool is_Forward=false) {
		// Uses _Set, so the current speed is kept unless is_Forward overwrites speed.x with the
		// standard x speed times the facing direction; for example, a direction of -1 negates the
		// standard speed.
		state._Set (State, 0, 0f);
		common.Slash__Action   ();
		if(is_Forward)            {Set (ref guest.phy.speed.x            , mag.character.speed.x.standard * guest.phy.direction);	//Speed x
		}                         common.Slash__Effect     ();
	}
	private void Slash__Speed__Update () {
		// Called on each update only by the forward variants, before the phase logic, so forward
		// slashes keep adding to the extra x speed while standard ones do not.
		guest.phy.speed.@add.x  += MyExtension.TiMe (guest.phy.speed.x);
	}
	/// <summary>
	/// Has two phases keyed on guest.states.step: at start, the arm follows Anim at the slash timer
	/// and snaps to 0 when the slash time elapses; at end, it waits out the end time and then
	/// returns true so the caller enters the end state. Any other step returns false.
	/// </summary>
	private bool Term__Slash__Action__Update__End (AnimationCurve Anim) {
		if (guest.states.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step (ref guest.states.step, ref guest.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true)) {
				sprite.Arm_Left_Root_Angle (0);
			} else {
				sprite.Arm_Left_Root_Angle (Anim.Evaluate (guest.states._slash.timer));
			}
		} else if (guest.states.step == mag.character.state.standard.action._action.step.end && Term_Timer (ref guest.states._slash.timer, mag.character.state.standard.action._slash._time.action.end, true)) {return true;
		}
		return false;
	}
	//
	public void Slash__Down__Ready () {Slash__Ready (mag.character.state._id.slash.down.ready);}
	//
	public void Slash__Down__Action__Standard () {
		Slash__Action (mag.character.state._id.slash.down.action.standard, false);
		guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id [_Dressing._type.handheld]));
	}
	public void Slash__Down__Action__Forward () {
		Slash__Action (mag.character.state._id.slash.down.action.forward, true);
		guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id [_Dressing._type.handheld]));
	}
	//
	public void Slash__Down__Action__Standard__Update () {Slash__Down__Action__Update();}
	public void Slash__Down__Action__Forward__Update  () {Slash__Speed__Update(); Slash__Down__Action__Update();}
	private void Slash__Down__Action__Update () {
		// Down and up slashes differ only in the curve passed here and the end state entered.
		if (Term__Slash__Action__Update__End (mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim)) {
			Slash__Down__End ();
		}
	}
	//
	public void Slash__Down__End () {state._Set (mag.character.state._id.slash.down.end);}
	//--------------------
	public void Slash__Up__Ready () {Slash__Ready (mag.character.state._id.slash.up.ready);}
	//
	public void Slash__Up__Action__Standard () {
		Slash__Action (mag.character.state._id.slash.up.action.standard, false);
		guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id [_Dressing._type.handheld]));
	}
	public void Slash__Up__Action__Forward  () {
		Slash__Action (mag.character.state._id.slash.up.action.forward    , true );
		guest.sound.Play (mag.character.state.standard.action.Slash_Sound_Swing (guest.dressing_Id [_Dressing._type.handheld]));
	}
	//
	public void Slash__Up__Action__Standard__Update () {Slash__Up__Action__Update();}
	public void Slash__Up__Action__Forward__Update  () {Slash__Speed__Update(); Slash__Up__Action__Update();}
	private void Slash__Up__Action__Update () {
		if (Term__Slash__Action__Update__End (mag.character.state.standard.action._slash.arm_Angle_Animation.up.anim)) {
			Slash__Up__End ();
		}
	}
	//
	public void Slash__Up__End () {state._Set (mag.character.state._id.slash.up.end);}
	//--------------------
	public void Gun_Shoot__Shoot () {
		// Zeroes speed on the shot, unlike the sit-side shot; the end frame passed to common is
		// the standing gun image.
		state.Set__Speed_Zero (mag.character.state._id.gun_Shoot.shoot, 0, 0f);
		common.Gun_Shoot__Shoot (0f);
	}
	public void Gun_Shoot__Shoot__Update () {
		common.Gun_Shoot__Shoot__Update (_Image.state.gun_Shoot.end);
	}
	public void Gun_Shoot__End () {state._Set (mag.character.state._id.gun_Shoot.end);}
}
