/*
 * Runs the player's kneeling poses on a special tile. Each pose has an entry method that picks a
 * state id with state._Set, and most also have an __Update method that checks the player's timers
 * and steps each frame and then hands off to the next pose. Most sequences finish by calling Idle.
 * Timers and steps live on ply, tuning values come from mag.character.state, and much of the
 * shared behaviour is delegated to common, which is passed kneel-specific state ids and effect
 * positions.
 */
using UnityEngine;

public class Player__State__Special__Tile__Kneel : MyBehaviour {
	/// <summary>
	/// Shared references. mag supplies tuning values, sound, input and physics. ply holds the
	/// image, sprite timer, time, step and per-action state that the methods read and change.
	/// </summary>
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;
	public Player__State__Common common;
	public Player__State__Standard standard;
	public Player__State__Special special;
	public Player__State__Special__Tile tile;
	public void Idle () {
		// If the tile's instrument accepts a temple-block hit in the facing direction, that hit
		// plays and the kneel idle state is not entered, so Idle never reaches the sleep countdown
		// then.
		if (special.tile.instrument.Term__Check__Temple_Block (ply.phy.direction)) {
			special.tile.instrument.Temple_Block (ply.phy.direction);
		} else {
			// Enters the standard kneel pose with the time-to-sleep value as the third _Set
			// argument, then lets special run its own idle handling.
			state._Set (mag.character.state._id.kneel.standard, 0, mag.character.state.special.tile._kneel.time_To_Sleep);
			special.Idle ();
		}
	}
	public void Idle__Update () {
		// The timer only runs on frames with no input. Any input zeroes it, so the character
		// reaches Sleep only after an unbroken stretch without input.
		if (!mag.input.is_Input) {
			if (Term_Timer (ref ply._sprite.timer, ply._sprite.time, true)) {
				Sleep ();
			}
		} else {
			MyBehaviour.Zero (ref ply._sprite.timer);
		}
	}
	public void Idle__Shy () {
		// Shy uses the common shy time. Its update returns through Idle, so the temple-block check
		// runs again afterwards.
		state._Set (mag.character.state._id.kneel.shy, 0, mag.character.state.common._shy.time);
	}
	public void Idle__Shy__Update () {
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time, true)) {
			Idle ();
		}
	}
	private void Sleep () {
		state._Set (mag.character.state._id.kneel.sleep, 0, mag.character.state.special.tile._kneel.sleep.time._1);
		// Starts the timer short of ply._sprite.time by the second sleep time. For example, time 3
		// and _2 of 1 start the timer at 2, leaving 1 before it reaches time.
		MyBehaviour.Set (ref ply._sprite.timer, ply._sprite.time - mag.character.state.special.tile._kneel.sleep.time._2);
		mag.character.state.special.tile.Sleep_Side_Bubble_Sprite (ref ply.image);
	}
	public void Sleep__Update () {
		// The whole sleep animation is delegated, and the sprite step, timer and time are passed
		// by ref so the helper can advance them.
		mag.character.state.special.tile.Kneel_Sleep_Sprite_Run (ref ply.image, ply.dressing_Id, ply._sprite.depth_Id, ref ply._sprite.step, ref ply._sprite.timer, ref ply._sprite.time);
	}
	public void Action () {
		// A successful tile interaction ends in Idle. Only when no interaction takes place does
		// the kneel action pose play.
		if (!Action__Check_Interact ()) {
			state.Set__Action (mag.character.state._id.kneel.action);
			common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
		}
	}
	private bool Action__Check_Interact () {
		// Builds the point to test from the same toggle position that Action passes to
		// common.Action__Interact.
		Vector2 com = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.standard, 1, 1);
		if (tile.Term__Action__Interact (com, false)) {
			Idle ();
			return true;
		}
		return false;
	}
	public void Action__Update () {
		// Returns to Idle once common reports that the hand motion has finished.
		if (common.Term__Action__Hand__Update__End ()) {
			Idle ();
		}
	}
	public void Eat__Tile__Ready () {
		state._Set (mag.character.state._id.kneel.eat.ready, 0, 0);
	}
	public void Eat__Tile__Ready__Update () {
		// When the ready time passes, the tile item is removed before the eat action begins.
		// Kneeling reuses the sit-side eat positions.
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._eat._time.ready, true)) {
			common.Eat__Tile__Remove (mag.character.state.special.tile._sit.side.eat.interact.position);
			Eat__Tile__Action ();
		}
	}
	public void Eat__Tile__Action () {
		state._Set (mag.character.state._id.kneel.eat.action, 0, 0);
		// Putting step at start selects the first branch of Eat__Tile__Action__Update.
		MyBehaviour.Set (ref ply.states.step, mag.character.state.standard.action._action.step.start);
		common.Eat__Tile__Effect (mag.character.state.special.tile._sit.side.eat.effect.position);
	}
	public void Eat__Tile__Action__Update () {
		// There are two phases keyed on ply.states.step. In the start phase, Term_Timer_Step
		// receives step by ref, and when it fires the second eat frame is shown. Once step equals
		// end, the end timer leads back to Idle.
		if (ply.states.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step (ref ply.states.step, ref ply._sprite.timer, mag.character.state.standard.action._eat._time.action, true)) {
				sprite.Image_Set (_Image.state.eat.action [1]);
			}
		} else if (ply.states.step == mag.character.state.standard.action._action.step.end && Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._eat._time.end, true)) {
			Idle ();
		}
	}
	public void Clapping__Action () {
		common.Clapping__Action (mag.character.state._id.kneel.clapping.action);
	}
	public void Clapping__Action__Update () {
		if (Term_Timer_Step (ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time, true)) {
			// Steps below 5 index the kneel clapping frames. At step 5 the clap restarts while
			// combo is set and otherwise moves to the end pose, and the effect and sound are
			// triggered in both cases.
			if (ply._sprite.step >= 5) {
				if (ply.states._clapping.combo) {
					Clapping__Action ();
				} else {
					Clapping__End ();
				}
				common.Clapping__Action__Update__Effect_Sound (mag.character.state.standard.action._clapping.effect.position.kneel);
			} else {
				common.Clapping__Action__Update__Common (_Image.state.kneel.clapping [ply._sprite.step]);
			}
		}
	}
	private void Clapping__End () {
		common.Clapping__End (mag.character.state._id.kneel.clapping.end);
	}
	public void Clapping__End__Update () {
		if (common.Term__Clapping__End__Update ()) {
			Idle ();
		}
	}
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh () {
		mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite (ref ply.image, _Image.state.kneel.rock_Paper_Scissors.ready, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	/// <summary>
	/// From_Animation is passed on to common's step handling. The sprite is redrawn afterwards so
	/// it matches the step that results.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static (bool From_Animation = false) {
		state._Set (mag.character.state._id.kneel.rock_Paper_Scissors.ready._static);
		common.Rock_Paper_Scissors__Ready__Step (From_Animation);
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	public void Rock_Paper_Scissors__Ready__Animation () {
		state._Set (mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation, 0, 0);
		Rock_Paper_Scissors__Ready__Animation__Add ();
	}
	public void Rock_Paper_Scissors__Ready__Animation__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true)) {
			Rock_Paper_Scissors__Ready__Animation__Add ();
		}
	}
	private void Rock_Paper_Scissors__Ready__Animation__Add () {
		// Moves ply.states.step on through Add_Loop with the arguments 0, 1, 1, 1 and then
		// redraws, so each expiry of the ready timer changes the ready frame.
		MyBehaviour.Add_Loop (ref ply.states.step, 0, 1, 1, 1);
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	public void Rock_Paper_Scissors__Rock () {
		Rock_Paper_Scissors__Action (mag.character.state._id.kneel.rock_Paper_Scissors.rock);
	}
	public void Rock_Paper_Scissors__Paper () {
		Rock_Paper_Scissors__Action (mag.character.state._id.kneel.rock_Paper_Scissors.paper);
	}
	public void Rock_Paper_Scissors__Scissors () {
		Rock_Paper_Scissors__Action (mag.character.state._id.kneel.rock_Paper_Scissors.scissors);
	}
	/// <summary>
	/// Rock, paper and scissors differ only in the state id. All three use the same kneel effect
	/// position.
	/// </summary>
	private void Rock_Paper_Scissors__Action (int State) {
		state._Set (State);
		common.Rock_Paper_Scissors__Effect (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.kneel);
	}
	public void Smell_Flower () {
		common.Smell_Flower (mag.character.state._id.kneel.smell_Flower);
	}
	public void Smell_Flower__Update () {
		common.Smell_Flower__Update ();
	}
	public void Drink__Ready () {
		state._Set (mag.character.state._id.kneel.drink.standard.ready);
	}
	public void Drink__Action () {
		// The drink sound's loop time is given as the time for this state.
		state._Set (mag.character.state._id.kneel.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time);
		mag.sound.Play (_Sound._id.se.drink);
	}
	public void Clink__Ready () {
		state._Set (mag.character.state._id.kneel.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);
	}
	public void Clink__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time, true)) {
			Clink__Action ();
		}
	}
	public void Clink__Action () {
		state._Set (mag.character.state._id.kneel.drink.clink.action, 0, mag.character.state.standard.action._drink.clink.times.action);
		// The clink effect fires only when common's kneel clink check passes. The state is set in
		// either case.
		if (common.Term__Drink__Clink__Kneel (true)) {
			standard.action.handheld.Clink__Action__Effect (mag.character.state.special.tile._kneel.drink.clink.effect.position);
		}
	}
	public void Clink__Action__Update () {
		if (Term_Timer_Step (ref ply.states.step, ref ply._sprite.timer, ply._sprite.time, true)) {
			// When step equals end, the time switches to the clink end time and the second clink
			// frame shows. On any other expiry the pose goes back to Drink__Ready rather than
			// Idle.
			if (ply.states.step == mag.character.state.standard.action._action.step.end) {
				MyBehaviour.Set (ref ply._sprite.time, mag.character.state.standard.action._drink.clink.times.end);
				sprite.Image_Set (_Image.state.kneel.drink.clink.action [1]);
			} else {
				Drink__Ready ();
			}
		}
	}
	public void Sneeze__Ready () {
		common.Sneeze__Ready (mag.character.state._id.kneel.sneeze.ready);
	}
	public void Sneeze__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready, true)) {
			Sneeze__Action ();
		}
	}
	public void Sneeze__Action () {
		common.Sneeze__Action (mag.character.state._id.kneel.sneeze.action, mag.effect._id.sneeze.side, mag.character.state.standard.action._sneeze.effect.position.standard);
	}
	public void Sneeze__Action__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action, true)) {
			Sneeze__End__Standard ();
		}
	}
	public void Sneeze__End__Standard () {
		common.Sneeze__End (mag.character.state._id.kneel.sneeze.end.standard, false);
	}
	public void Sneeze__End__Standard__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end, true)) {
			// If action is still held when the sneeze ends, the pose moves to the down end with
			// false for Is_Sound, so that path plays no sound.
			if (!mag.input.action.keep) {
				Idle ();
			} else {
				Sneeze__End__Down (false);
			}
		}
	}
	public void Sneeze__End__Up () {
		common.Sneeze__End (mag.character.state._id.kneel.sneeze.end.up, true);
	}
	/// <summary>
	/// Is_Sound defaults to true. The only call in this class that passes false is the held-action
	/// path.
	/// </summary>
	public void Sneeze__End__Down (bool Is_Sound = true) {
		common.Sneeze__End (mag.character.state._id.kneel.sneeze.end.down, Is_Sound);
	}
	public void Blow_Bubble__Ready () {
		state._Set (mag.character.state._id.kneel.blow_Bubble.ready, 0, 0);
		// Frame 1 of the handheld bubble sprite is shown in both ready and end. The action pose
		// shows the frame for the current bubble step instead.
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);
		mag.sound.Play (_Sound._id.se.inhale);
	}
	public void Blow_Bubble__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready, true)) {
			Blow_Bubble__Action ();
		}
	}
	private void Blow_Bubble__Action (bool Is_Continue = false) {
		state._Set (mag.character.state._id.kneel.blow_Bubble.action, 0, 0);
		// The only caller in this class uses the default, so Is_Continue is false here.
		common.Blow_Bubble__Check_Is_Continue (Is_Continue);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, ply.states._blow_Bubble.step);
	}
	public void Blow_Bubble__Action__Update () {
		// The bubble effect runs every frame before the timer check. This timer is the bubble
		// state timer, not the sprite timer.
		common.Blow_Bubble__Effect (mag.character.state.standard.action._blow_Bubble.effect.position.kneel);
		if (Term_Timer (ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true)) {
			Blow_Bubble__End ();
		}
	}
	private void Blow_Bubble__End () {
		state._Set (mag.character.state._id.kneel.blow_Bubble.end, 0, 0);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref ply.image, 1);
	}
	public void Whistle__Action () {
		common.Whistle__Action (mag.character.state._id.kneel.whistle.action);
	}
	public void Whistle__Action__Update () {
		if (common.Term__Whistle__Action__Update ()) {
			Whistle__End ();
		}
	}
	public void Whistle__End () {
		common.Whistle__End (mag.character.state._id.kneel.whistle.end);
	}
	public void Whistle__End__Update () {
		if (common.Term__Whistle__End__Update ()) {
			Idle ();
		}
	}
	public void Slash__Ready (int Direction) {
		state.Set__Direction (mag.character.state._id.kneel.slash.ready, 0, 0, Direction);
	}
	public void Slash__Ready__Update () {
		if (common.Term__Slash__Ready__Update ()) {
			Slash__Action ();
		}
	}
	public void Slash__Action () {
		common.Slash__Action (mag.character.state._id.kneel.slash.action, 0, 0);
	}
	public void Slash__Action__Update () {
		if (ply.states.step == mag.character.state.standard.action._action.step.start) {
			// The old timer value is kept so that Slash__Interact fires only on the frame where
			// the timer crosses the value Half returns. If that value is 0.2, a frame that moves
			// the timer from 0.18 to 0.22 triggers one interaction.
			float old = ply.states._slash.timer;
			if (Term_Timer_Step (ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash, true)) {
				// When the step ends, the left arm root angle is reset to 0.
				sprite.Arm_Left_Root_Angle (0);
			} else {
				float half = MyExtension.Half (mag.character.state.standard.action._slash._time.action.slash);
				if (old < half && ply.states._slash.timer >= half) {
					tile.Slash__Interact ();
				}
				// Between those points, the arm angle follows the down curve evaluated at the
				// elapsed slash time.
				sprite.Arm_Left_Root_Angle (mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate (ply.states._slash.timer));
			}
		} else if (ply.states.step == mag.character.state.standard.action._action.step.end && Term_Timer (ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.end, true)) {
			// With combo set, a new slash starts in the direction that common reports. Without it,
			// the end pose plays.
			if (ply.states._slash.combo) {
				Slash__Ready (common.Slash__End__Direction ());
			} else {
				Slash__End ();
			}
		}
	}
	public void Slash__End () {
		state._Set (mag.character.state._id.kneel.slash.end, 0, 0);
	}
	public void Slash__End__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false)) {
			Idle ();
		}
	}
	public void Gun_Shoot__Shoot (int Direction) {
		state.Set__Direction (mag.character.state._id.kneel.gun_Shoot.shoot, 0, 0, Direction);
		// Sets the directed shoot state first, then lets common fire the shot with 0 as its
		// argument.
		common.Gun_Shoot__Shoot (0);
	}
	public void Gun_Shoot__Shoot__Update () {
		// The kneel gun end image is passed so that common can show it when the shot finishes.
		if (common.Term__Gun_Shoot__Shoot__Update__End (_Image.state.kneel.gun_Shoot.end)) {
			if (ply.states._gun_Shoot.combo) {
				Gun_Shoot__Shoot (common.Gun_Shoot__End__Direction ());
			} else {
				Gun_Shoot__End ();
			}
		}
	}
	private void Gun_Shoot__End () {
		state._Set (mag.character.state._id.kneel.gun_Shoot.end, 0, 0);
	}
	public void Gun_Shoot__End__Update () {
		if (common.Term__Gun_Shoot__End__Update__End ()) {
			Idle ();
		}
	}
	public void Kowtow () {
		// Both kowtow methods use kowtow ids rather than kneel ids. The action also plays the sit
		// sound.
		state._Set (mag.character.state._id.kowtow.standard);
	}
	public void Kowtow__Action () {
		state._Set (mag.character.state._id.kowtow.action);
		mag.sound.Sit ();
	}
}
