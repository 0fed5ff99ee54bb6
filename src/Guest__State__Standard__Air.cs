/*
 * Drives a guest character's airborne states: jumping, flying, press-down, tumbling, umbrella
 * floating and broom flying, plus the carry, throw, slash, bubble and gun variants of jump and
 * fly. Each entry method sets the state id through the shared Guest__State and prepares sprites,
 * effects or speed. The matching __Update method then advances that state, mostly by feeding
 * guest.phy.speed into guest.phy.speed.add. Some updates move into the next state on their own,
 * such as press-down ready into down and broom start into standard move. Settings come from
 * mag.character, and the per-guest timers and steps live on guest.states and guest._sprite.
 */
using UnityEngine;

public class Guest__State__Standard__Air : MyBehaviour {
	
	
	public Manager mag;
	
	public Guest__Main guest;
	
	public Guest__State state;
	
	public Guest__Sprite sprite;
	
	public Guest__State__Common common;
	
	
	/// <summary>
	/// Lowers speed.y by the scaled gravity, but only while it is still above the fall limit; once
	/// it is at or below the limit the speed is left alone. Check_Target_Bigger gets both the
	/// lowered value and the limit. Only the press-down ready and spring updates call this.
	/// </summary>
	private void Air__Transform__Gravity () {
		if (guest.phy.speed.y > mag.character.speed.y.fall_limit) {
			var Value = guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity);
			Check_Target_Bigger(ref guest.phy.speed.y, Value, mag.character.speed.y.fall_limit);
		}
	}
	
	
	public void Jump__Update () {
		guest.Speed_Add();
	}
	
	
	public void Jump () {
		state._Set(mag.character.state._id.jump.standard);
	}

	/// <summary>
	/// Carried objects go into the objects_Backs depth list for the guest's current depth id, so
	/// they draw behind the body; the throw-charge variant below uses objects_Fronts instead.
	/// </summary>
	public void Jump__Carry () {
		state._Set(mag.character.state._id.jump.carry);
		
		sprite.Objects_Position_Depth(
			mag.character.part.objects.position.carry,
			_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
		);
	}

	public void Jump__Throw_Charge () {
		state._Set(mag.character.state._id.jump.throw_Charge);

		sprite.Objects_Position_Depth(
			mag.character.part.objects.position.throw_Charge_Standard,
			_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Fronts
		);
	}
	
	/// <summary>
	/// Starts the jump action at step 0 with time_Interval_Action as its timing, then spawns the
	/// action effect at the toggle position from the standard action settings.
	/// </summary>
	public void Jump__Action () {
		state._Set(
			mag.character.state._id.jump.action,
			0, time_Interval_Action
		);
		
		common.Action__Effect(mag.character.state.standard.action._action.position.toggle.standard);
	}
	
	/// <summary>
	/// The handheld sprite is picked from the guest's current bubble step, while the end state
	/// below always uses step 1.
	/// </summary>
	public void Jump__Blow_Bubble__Action () {
		state._Set(mag.character.state._id.jump.blow_Bubble.action);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(
			ref guest.image,
			guest.states._blow_Bubble.step
		);
	}
	public void Jump__Blow_Bubble__Action__Update () {
		guest.Speed_Add();
		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);
	}
	
	public void Jump__Blow_Bubble__End () {
		state._Set(mag.character.state._id.jump.blow_Bubble.end);
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
	}
	
	public void Jump__Blow_Bubble__End__Update () {
		guest.Speed_Add();
	}
	
	/// <summary>
	/// Resets the slash to its start step and clears its timer before the update reads them, then
	/// plays the swing sound chosen by the handheld dressing id.
	/// </summary>
	public void Jump__Slash__Action () {
		state._Set(mag.character.state._id.jump.slash.action, 0, 0f);
		Set(ref guest.states.step, mag.character.state.standard.action._action.step.start);
		Zero(ref guest.states._slash.timer);
		guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld]));
	}
	
	public void Jump__Slash__Action__Update () {
		Jump__Update();
	
		// The arm swing only animates while the step is still start. When Term_Timer_Step advances
		// the step past the slash time, the arm snaps back to angle 0 and every later call skips
		// this block, so the arm stays there. Until then the arm angle is the curve evaluated at
		// the elapsed timer. Both the time and the curve come from the climb slash settings.
		if (guest.states.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step(
				ref guest.states.step,
				ref guest.states._slash.timer,
				mag.character.state.standard.interact._climb.slash.time,
				true
			)) {
				sprite.Arm_Left_Root_Angle(0f);
			} else {
				sprite.Arm_Left_Root_Angle(
					mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(
						guest.states._slash.timer
					)
				);
			}
		}
	}

	public void Jump__Slash__End () {
		state._Set(mag.character.state._id.jump.slash.end, 0, 0f);
	}

	public void Jump__Gun_Shoot__Shoot () {
		state._Set(mag.character.state._id.jump.gun_Shoot.shoot, 0, 0f);
		common.Gun_Shoot__Shoot(0f);
	}
	public void Jump__Gun_Shoot__Shoot__Update () {
		Jump__Update();
		
		// Once the gun step timer passes time_Interval_Action, the step moves on and the jump gun
		// end image is shown; after that, later calls skip the check.
		if (guest.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step(
				ref guest.states._gun_Shoot.step,
				ref guest.states._gun_Shoot.timer,
				time_Interval_Action,
				true
			)) sprite.Image_Set(_Image.state.jump.gun_Shoot.end);
		}
	}
	
	public void Jump__Gun_Shoot__End () {
		state._Set(mag.character.state._id.jump.gun_Shoot.end);
	}
	
	
	/// <summary>
	/// Shared setup for every fly state. It sets the state with the fly sprite step and action
	/// interval and draws the foot sprite for that step at once rather than on the first animation
	/// tick. It also starts a fresh effect state with the fly effect interval, which
	/// Fly__Update__Effect checks.
	/// </summary>
	private void Fly__Set (int State) {
		state._Set(
			State,
			mag.character.state.standard.air._fly.sprite.step,
			time_Interval_Action
		);
		
		Fly__Update__Foot_Sprite();
		
		mag.character.effect.State__New__and__Time(
			ref guest._effects,
			mag.character.state.standard.air._fly.effect.interval
		);
	}
	
	public void Fly__Update () {
		guest.Speed_Add();
		
		// Term_Timer_Step_Loop cycles the sprite step between 1 and step_Max on
		// guest._sprite.time; the foot image is redrawn only on the calls where this returns true.
		if (Term_Timer_Step_Loop(ref guest._sprite.step, 1, guest._sprite.step_Max, ref guest._sprite.timer, guest._sprite.time, true)) {
			Fly__Update__Foot_Sprite();
		}
		
		
		Fly__Update__Effect();
	}
	
	private void Fly__Update__Foot_Sprite () {
		// Sprite steps start at 1, so the image index is one less: step 1 shows entry 0 and step 3
		// shows entry 2. A step outside the fly image array leaves the foot image unchanged
		// instead of indexing out of range.
		int _position = guest._sprite.step - 1;
	
		if (MyExtension.Inside_Equal(_position, 0, _Image.state.fly.standard.Length - 1)) {
			sprite.Image_Foot(
				_Image.state.fly.standard[_position],
				_Dressing._foot._color.type.motion
			);
		}
	}
	
	
	/// <summary>
	/// Term_Tile_Liquid fills Id with the liquid at the guest's position. A ripple of that liquid
	/// is spawned only when effect slot 0's timer also fires, so ripples follow the fly effect
	/// interval.
	/// </summary>
	private void Fly__Update__Effect () {
		var Id = 0;
		var Object = guest.phy.position.world;
		
		if (mag.tile.Term_Tile_Liquid(ref Id, Object)) {
			if (mag.character.effect.Term__State__Timer(ref guest._effects, 0)) mag.effect.Set__Type(mag.effect._id.liquid.ripple, Object, Id, 0);
		}
	}
	
	
	public void Fly () {
		Fly__Set(mag.character.state._id.fly.standard);
	}
	
	public void Fly__Carry () {
		Fly__Set(mag.character.state._id.fly.carry);
		
		sprite.Objects_Position_Depth(
			mag.character.part.objects.position.carry,
			_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
		);
	}
	
	public void Fly__Throw_Charge () {
		Fly__Set(mag.character.state._id.fly.throw_Charge);
		
		sprite.Objects_Position_Depth(
			mag.character.part.objects.position.throw_Charge_Standard,
			_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Fronts
		);
	}
	
	public void Fly__Slash__Action () {
		Fly__Set(mag.character.state._id.fly.slash.action);
		Set(ref guest.states.step, mag.character.state.standard.action._action.step.start);
		Zero(ref guest.states._slash.timer);
		guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld]));
	}
	
	/// <summary>
	/// Same flow as the jump slash, but built on Fly__Update, so the foot animation and liquid
	/// ripples keep running during the swing.
	/// </summary>
	public void Fly__Slash__Action__Update () {
		Fly__Update();
	
		if (guest.states.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step(
				ref guest.states.step,
				ref guest.states._slash.timer,
				mag.character.state.standard.interact._climb.slash.time,
				true
			)) {
				sprite.Arm_Left_Root_Angle(0f);
			} else {
				sprite.Arm_Left_Root_Angle(
					mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(
						guest.states._slash.timer
					)
				);
			}
		}
	}
	
	public void Fly__Slash__End () {
		Fly__Set(mag.character.state._id.fly.slash.end);
	}
	
	public void Fly__Gun_Shoot__Shoot () {
		Fly__Set(mag.character.state._id.fly.gun_Shoot.shoot);
		common.Gun_Shoot__Shoot(0f);
	}
	public void Fly__Gun_Shoot__Shoot__Update () {
		Fly__Update();
		
		// The && short-circuits, so the gun timer only advances while the gun step is still start,
		// just as in the jump version.
		if (
			guest.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start &&
			Term_Timer_Step(
				ref guest.states._gun_Shoot.step,
				ref guest.states._gun_Shoot.timer,
				time_Interval_Action,
				true
			)
		) sprite.Image_Set(_Image.state.fly.gun_Shoot.end);
	}
	
	public void Fly__Gun_Shoot__End () {
		Fly__Set(mag.character.state._id.fly.gun_Shoot.end);
	}
	
	
	/// <summary>
	/// Adds movement from the current vertical speed before gravity lowers it, so each update moves
	/// with the speed it had before that update's gravity.
	/// </summary>
	private void Press_Down__Transform_Run () {
		guest.phy.speed.@add.y += MyExtension.TiMe(guest.phy.speed.y);
		Air__Transform__Gravity();
	}
	
	/// <summary>
	/// Holds the ready state for ready.time and overwrites speed.y with the ready speed, replacing
	/// whatever vertical speed the guest had.
	/// </summary>
	public void Press_Down__Ready () {
		state._Set(
			mag.character.state._id.press_Down.ready,
			0, mag.character.state.standard.air._press_Down.ready.time
		);

		Set(
			ref guest.phy.speed.y,
			mag.character.state.standard.air._press_Down.ready.speed_Y
		);
	}
	
	public void Press_Down__Ready__Update () {
		Press_Down__Transform_Run();
		
		// When the sprite timer set to ready.time runs out, this update switches into the down
		// state itself.
		if (Term_Timer (ref guest._sprite.timer, guest._sprite.time, true)) Press_Down__Down();
	}
	
	public void Press_Down__Down () {
		state._Set(mag.character.state._id.press_Down.down);
		
		mag.character.effect.State__New__and__Time(
			ref guest._effects,
			mag.character.state.standard.air._press_Down.down.effect.interval
		);
	}
	
	/// <summary>
	/// Unlike normal gravity, the down state uses its own acceleration and limit, lowering speed.y
	/// each update until it reaches down.speed.limit.
	/// </summary>
	public void Press_Down__Down__Update () {
		guest.phy.speed.@add.y += MyExtension.TiMe(guest.phy.speed.y);
		
		if (guest.phy.speed.y > mag.character.state.standard.air._press_Down.down.speed.limit) {
			var Value = guest.phy.speed.y - MyExtension.TiMe(mag.character.state.standard.air._press_Down.down.speed.accelerate);
			Check_Target_Bigger(ref guest.phy.speed.y, Value, mag.character.state.standard.air._press_Down.down.speed.limit);
		}
		
		
		Press_Down__Down__Update__Effect();
	}
	
	private void Press_Down__Down__Update__Effect () {
		// Ripples appear only once speed.y has dropped to effect.speed_Limit or lower, and only
		// over liquid when the effect timer fires. Two ripples are placed: one at the configured
		// offset and one with its x passed through Opposite, so they land on either side of the
		// guest.
		if (guest.phy.speed.y <= mag.character.state.standard.air._press_Down.down.effect.speed_Limit) {
			var Id = 0;
			var Object = guest.phy.position.world;
			
			if (mag.tile.Term_Tile_Liquid(ref Id, Object)) {
				if (mag.character.effect.Term__State__Timer(ref guest._effects, 0)) {
					var Value = new Vector2(
						MyExtension.Opposite(mag.character.state.standard.air._press_Down.down.effect.position_Offset.x),
						mag.character.state.standard.air._press_Down.down.effect.position_Offset.y
					);
					
					mag.effect.Set__Type(mag.effect._id.liquid.ripple, guest.phy.position.world + mag.character.state.standard.air._press_Down.down.effect.position_Offset, Id, 0);
					mag.effect.Set__Type(mag.effect._id.liquid.ripple, guest.phy.position.world + Value, Id, 0);
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the spring speed.y and shakes the camera only when the guest's position is on screen.
	/// It then spawns a hit effect and two smoke puffs, one facing right at the configured offset
	/// and one facing left at the x-mirrored offset, and plays the heavy sound at the guest's
	/// position.
	/// </summary>
	public void Press_Down__Spring () {
		state._Set(mag.character.state._id.press_Down.spring);
		
		Set(
			ref guest.phy.speed.y,
			mag.character.state.standard.air._press_Down.spring.speed_Y
		);
		
		if (mag.camera.Term__Display(guest.phy.position.world)) {
			mag.camera.Shake();
		}
		
		mag.effect._Set(mag.effect._id.press_Down.hit, guest.phy.position.world);

		var Offset = new Vector2(
			MyExtension.Opposite(mag.character.state.standard.air._press_Down.spring.effect.position_Offset.x),
			mag.character.state.standard.air._press_Down.spring.effect.position_Offset.y
		);

		mag.effect._Set(
			mag.effect._id.press_Down.smoke,
			guest.phy.position.world + mag.character.state.standard.air._press_Down.spring.effect.position_Offset,
			MyBehaviour.right
		);
		
		mag.effect._Set(
			mag.effect._id.press_Down.smoke,
			guest.phy.position.world + Offset,
			MyBehaviour.left
		);
		
		mag.sound.Play(_Sound._id.se.heavy, guest.phy.position.world);
	}
	
	public void Press_Down__Spring__Update () {
		Press_Down__Transform_Run();
	}
	
	public void Press_Down__End () {
		// Unlike the other press-down entries, this uses Set__Speed_Zero.
		state.Set__Speed_Zero(mag.character.state._id.press_Down.end);
	}


	public void Tumble () {
		state._Set(mag.character.state._id.tumble);
	}
	
	public void Tumble__Update () {
		guest.Speed_Add();
	}
	
	
	public void Umberlla_Float () {
		state._Set(mag.character.state._id.umberlla_Float);
	
		// Clears the float timer so both animation curves start from their beginning.
		Zero(ref guest.states._umberlla_Float.timer);
	}

	public void Umberlla_Float__Update () {
		Umberlla_Float__Update__Animation();
		Umberlla_Float__Update__Movement();
	}
	
	private void Umberlla_Float__Update__Animation () {
		// A single timer, run against anim.time, drives both curves, so the body tilt and the
		// umbrella angle stay in step.
		Term_Timer(ref guest.states._umberlla_Float.timer, mag.character.state.standard.air._umberlla_Float.anim.time, true);
			
		MyBehaviour.AngleSet(
			guest.image.body_Middle_Root,
			mag.character.state.standard.air._umberlla_Float.anim.body.angle.Evaluate(guest.states._umberlla_Float.timer)
		);
		
		MyBehaviour.AngleSet(
			guest.image.handheld_Angle,
			mag.character.state.standard.air._umberlla_Float.anim.umberlla.angle.Evaluate(guest.states._umberlla_Float.timer)
		);
	}
	
	private void Umberlla_Float__Update__Movement () {
		// Horizontal movement is the current x speed scaled by the float ratio; speed.x itself is
		// not changed here.
		guest.phy.speed.@add.x += MyExtension.TiMe(guest.phy.speed.x * mag.character.state.standard.air._umberlla_Float.speed.x.ratio);
		guest.phy.speed.@add.y += MyExtension.TiMe(guest.phy.speed.y);
		
		// Vertical speed is eased toward a reduced limit, fall_limit times fall_Ratio, with
		// gravity scaled by the same ratio. For positive speed.y the target is Opposite of that
		// product, and gravity is added while speed is below it. For negative speed.y the target
		// is the product itself, and gravity is subtracted while speed is above it. At exactly 0
		// neither branch runs.
		if (guest.phy.speed.y > 0) {
			var Value = MyExtension.Opposite(mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
			
			var Gravity = MyExtension.TiMe(mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
			if (guest.phy.speed.y < Value) {
				var Result = guest.phy.speed.y + Gravity;
				Check_Target_Smaller(ref guest.phy.speed.y, Result, Value);
			}
		}
		
		else if (guest.phy.speed.y < 0) {
			var Value = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
			if (guest.phy.speed.y > Value) {
				var Result = guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
				Check_Target_Bigger(ref guest.phy.speed.y, Result, Value);
			}
		}
	}
	
	
	public void Broom_Fly__Update () {
		// Runs first because it may switch from start to the move state, so the angle, movement
		// and effect checks below already see the new state.
		Broom_Fly__Start__Update();
		
		Broom_Fly__Update__Angle();
		Broom_Fly__Update__Speed_Add();
		
		Broom_Fly__Update__Effect();
	}
	
	private void Broom_Fly__Update__Angle () {
		if (!mag.character.state.term.standard.Broom_Fly__Float(guest.state)) {
			// Tilts the body in proportion to vertical speed over the top horizontal speed, which
			// is standard speed times both max ratios. For example, with a top speed of 8 and
			// speed.y of 4 the ratio is 0.5, giving half of angle.max; a negative speed.y gives
			// the opposite sign. Float states skip this and keep the last angle.
			var Speed_X = mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo;
			var Ratio = guest.phy.speed.y / Speed_X;
			MyBehaviour.AngleSet(guest.image.body_Middle_Root, mag.character.state.standard.air._broom_Fly.angle.max * Ratio);
		}
	}

	private void Broom_Fly__Update__Speed_Add () {
		// Set replaces add with this update's movement instead of adding to it; an axis with zero
		// speed leaves its add value as it was.
		if (guest.phy.speed.x != 0f) Set(ref guest.phy.speed.@add.x, MyExtension.TiMe(guest.phy.speed.x));
		if (guest.phy.speed.y != 0f) Set(ref guest.phy.speed.@add.y, MyExtension.TiMe(guest.phy.speed.y));
	}
	
	private void Broom_Fly__Update__Effect () {
		if (mag.character.state.term.standard.Broom_Fly__Move(guest.state)) {
			// Trails appear only in move states, each time the broom effect timer passes its
			// interval, and are styled by the handheld dressing id.
			if (Term_Timer(ref guest.states._broom_Fly.effect.timer, mag.character.state.standard.air._broom_Fly.effect.interval, true)) {
				mag.character.state.standard.air.Broom_Fly_Effect(guest.image, guest.state, guest.dressing_Id[_Dressing._type.handheld]);
			}
		}
	}
	
	
	/// <summary>
	/// Opens the start state timed by handheld_Angle.time, puts the handheld item at its start
	/// angle and clears the trail timer used by Broom_Fly__Update__Effect.
	/// </summary>
	public void Broom_Fly__Start () {
		state._Set(
			mag.character.state._id.broom_Fly.start,
			0, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.time
		);
		
		MyBehaviour.AngleSet(
			guest.image.handheld_Angle,
			mag.character.state.standard.air._broom_Fly.start.handheld_Angle.start
		);
		
		Zero(ref guest.states._broom_Fly.effect.timer);
	}
	
	private void Broom_Fly__Start__Update () {
		// Acts only during the start state. When the sprite timer set by Broom_Fly__Start expires,
		// the guest moves to the standard move state; otherwise the handheld angle follows the
		// start curve at the elapsed time.
		if (mag.character.state.term.standard.Broom_Fly__Start(guest.state)) {
			if (Term_Timer(ref guest._sprite.timer, guest._sprite.time, true)) Broom_Fly__Move__Standard();
			
			else {
				MyBehaviour.AngleSet(
					guest.image.handheld_Angle,
					mag.character.state.standard.air._broom_Fly.start.handheld_Angle.anim.Evaluate(guest._sprite.timer)
				);
			}
		}
	}
	
	
	public void Broom_Fly__Move__Standard () {
		state._Set(mag.character.state._id.broom_Fly.move.standard);
	}
	
	public void Broom_Fly__Move__Side () {
		state._Set(mag.character.state._id.broom_Fly.move.side);
	}
	
	
	public void Broom_Fly__Float__Standard () {
		state._Set(mag.character.state._id.broom_Fly._float.standard);
	}
	
	public void Broom_Fly__Float__Side () {
		state._Set(mag.character.state._id.broom_Fly._float.side);
	}
}
