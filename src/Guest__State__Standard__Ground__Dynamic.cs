/*
 * Drives a guest character's moving ground states: running (plain, carrying, charging a throw,
 * blowing bubbles), dashing with its slash and gun variants, braking and sliding. Entry methods
 * set the state through Guest__State and reset the counters their updates use; run and plain dash
 * entries use Set__Speed_Zero. The __Update methods push speed into guest.phy.speed.add, step
 * sprites through mag.character.state.standard.ground, and time footsteps and effects. Run and
 * dash share the run step and timer on guest.states for footsteps, and dash and brake use effect
 * slots on guest._effects.
 */
using UnityEngine;

public class Guest__State__Standard__Ground__Dynamic : MyBehaviour {

	public Manager mag;

	public Guest__Main guest;

	public Guest__State state;

	public Guest__Sprite sprite;

	public Guest__State__Common common;


	/// <summary>
	/// Resets the run step to 1 and its timer to zero, then plays a footstep at once, so entering a
	/// run or dash is heard immediately. Is_Check_Contact_Bottom is passed on to the play call; the
	/// dash entries pass true.
	/// </summary>
	public void Footstep_Start (bool Is_Check_Contact_Bottom = false) {
		Set(ref guest.states._run.step, 1);
		Zero(ref guest.states._run.timer);

		mag.character.state.standard.ground.Run__Sound__Footstep__Play(guest.phy, guest.dressing_Id, guest.states._run.step, Is_Check_Contact_Bottom);
	}


	/// <summary>
	/// Shared by the plain and carry runs; throw charge repeats these steps itself so it can also
	/// place the charged objects.
	/// </summary>
	private void Run__Set (int State) {
		state.Set__Speed_Zero(
			State,
			mag.character.state.standard.ground._run.sprite.step,
			time_Interval_Action
		);
		Footstep_Start();
	}

	private void Run__Update__Common () {
		// Run speed is the scaled standard x speed signed by facing direction. The footstep helper
		// then advances the run step and timer by ref against the run footstep time.
		guest.phy.speed.@add.x += MyExtension.TiMe(mag.character.speed.x.standard) * guest.phy.direction;

		mag.character.state.standard.ground.Run__Sound__Footstep(
			guest.phy,
			guest.dressing_Id,
			ref guest.states._run.step, ref guest.states._run.timer,
			mag.character.state.standard.ground._run.sound.footstep.time
		);
	}



	public void Run__Standard () {
		Run__Set(mag.character.state._id.run.standard);
	}

	public void Run__Standard__Update () {
		Run__Update__Common();

		mag.character.state.standard.ground.Run_Sprite_Run(
			ref guest.image,
			ref guest._sprite.step, ref guest._sprite.timer,
			guest.dressing_Id, guest._sprite.depth_Id
		);
	}



	public void Run__Carry () {
		Run__Set(mag.character.state._id.run.carry);
	}

	public void Run__Carry__Update () {
		Run__Update__Common();

		mag.character.state.standard.ground.Run_Carry_Sprite_Run(
			ref guest.image,
			guest.objects.script_Id,
			guest.objects.object_Id,
			ref guest._sprite.step, ref guest._sprite.timer,
			guest.dressing_Id, guest._sprite.depth_Id
		);
	}



	public void Run__Throw_Charge () {
		state.Set__Speed_Zero(
			mag.character.state._id.run.throw_Charge,
			mag.character.state.standard.ground._run.sprite.step,
			time_Interval_Action
		);
		Footstep_Start();
		// Positions the charged objects after the state is set, using the sprite step as it stands
		// at that point.
		Run__Throw_Charge__Position();
	}

	public void Run__Throw_Charge__Update () {

		Run__Update__Common();

		mag.character.state.standard.ground.Run_Throw_Charge_Sprite_Run(
			ref guest.image,
			guest.objects.script_Id,
			guest.objects.object_Id,
			ref guest._sprite.step, ref guest._sprite.timer,
			guest.dressing_Id, guest._sprite.depth_Id
		);
	}

	private void Run__Throw_Charge__Position () {
		mag.character.state.standard.ground.Run_Throw_Charge_Objects_Position(
			guest.objects.script_Id,
			guest.objects.object_Id,
			guest._sprite.step
		);
	}

	public void Run__Blow_Bubble__Action () {
		state.Set__Speed_Zero(mag.character.state._id.run.blow_Bubble.action, 0, 0f);
		// Copies the sprite step, as it stands after the state change, into states.step, which
		// Run_Blow_Bubble_Sprite_Run advances by ref in the update.
		Set(ref guest.states.step, guest._sprite.step);

		common.Blow_Bubble__Start();

		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(
			ref guest.image,
			guest.states._blow_Bubble.step
		);

		Footstep_Start();
	}

	public void Run__Blow_Bubble__Action__Update () {
		Run__Update__Common();

		mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(
			ref guest.image,
			ref guest.states.step,
			ref guest._sprite.timer,
			guest.dressing_Id, guest._sprite.depth_Id
		);

		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);
	}

	public void Run__Blow_Bubble__End () {
		state.Set__Speed_Zero(mag.character.state._id.run.blow_Bubble.end, 0, 0f);
		Set(ref guest.states.step, guest._sprite.step);

		// The end state always shows handheld sprite 1, whatever the bubble step was.
		mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
	}

	public void Run__Blow_Bubble__End__Update () {
		Run__Update__Common();

		mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(
			ref guest.image,
			ref guest.states.step,
			ref guest._sprite.timer,
			guest.dressing_Id, guest._sprite.depth_Id
		);
	}



	public void Dash__Update () {
		Dash__Update__Movement();

		mag.character.state.standard.ground.Dash_Sprite_Run(
			ref guest.image,
			ref guest._sprite.step, ref guest._sprite.timer,
			guest.state, guest.states.step,
			guest.dressing_Id, guest._sprite.depth_Id
		);

		Dash__Update__Effect();

		// Dash footsteps use the dash footstep time and pass true for the final flag, unlike the
		// run footsteps.
		mag.character.state.standard.ground.Run__Sound__Footstep(
			guest.phy, guest.dressing_Id,
			ref guest.states._run.step, ref guest.states._run.timer,
			mag.character.state.standard.ground._dash.sound.footstep.time,
			true
		);
	}

	private void Dash__Update__Movement () {
		// Dash speed is the standard run speed times the dash ratio, signed by direction; vertical
		// speed is added only when it is non-zero.
		guest.phy.speed.@add.x +=	MyExtension.TiMe(mag.character.speed.x.standard) *
									mag.character.state.standard.ground._dash.speed.x.ratio *
									guest.phy.direction;

		if (guest.phy.speed.y != 0f) guest.phy.speed.@add.y += MyExtension.TiMe(guest.phy.speed.y);
	}

	private void Dash__Update__Effect () {
		Dash__Update__Effect__Ground();
		Dash__Update__Effect__Liquid();
	}

	private void Dash__Update__Effect__Ground () {
		// In a dash, brake smoke comes only when the ground check passes and the ground effect
		// slot's timer fires, and it faces the guest's direction.
		if (mag.character.state.standard.ground.Term_Dash_Effect_Ground(guest.phy)) {
			if (mag.character.effect.Term__State__Timer(ref guest._effects, _Guest._effect.state._type.ground)) {
				mag.effect._Set(
					mag.effect._id.brake_Smoke,
					guest.phy.position.world,
					guest.phy.direction
				);
			}
		}
	}

	private void Dash__Update__Effect__Liquid () {
		var Id = 0;
		// Looks for liquid at an offset from the guest. It needs both a liquid tile there and a
		// passing direction check before the liquid slot timer is asked; Id comes from the tile
		// check and picks the ripple's liquid.
		var Object = guest.phy.position.world + mag.character.state.standard.ground._dash.effect.liquid.position_Offset;

		if (mag.tile.Term_Tile_Liquid(ref Id, Object) &&
			mag.character.state.standard.ground.Term_Dash_Effect_Direction(guest.phy)) {
			if (mag.character.effect.Term__State__Timer(ref guest._effects, _Guest._effect.state._type.liquid)) mag.effect.Set__Type(mag.effect._id.liquid.ripple, Object, Id, 0);
		}
	}

	public void Dash () {
		state.Set__Speed_Zero(
			mag.character.state._id.dash.standard,
			mag.character.state.standard.ground._dash.step,
			time_Interval_Action
		);

		// Allocates two effect slots, ground and liquid, each with its own interval; the liquid
		// slot reuses the fly effect interval from the air settings.
		mag.character.effect.State__New(ref guest._effects, 2);
		mag.character.effect.State__Time__Set(
			ref guest._effects,
			mag.character.state.standard.ground._dash.effect.ground.interval,
			_Guest._effect.state._type.ground
		);
		mag.character.effect.State__Time__Set(
			ref guest._effects,
			mag.character.state.standard.air._fly.effect.interval,
			_Guest._effect.state._type.liquid
		);

		Footstep_Start(true);
	}

	public void Dash__Carry () {
		state.Set__Speed_Zero(
			mag.character.state._id.dash.carry,
			mag.character.state.standard.ground._dash.step,
			time_Interval_Action
		);

		// Carried objects sit at the dash-carry position in the objects_Middles depth list.
		sprite.Objects_Position_Depth(
			mag.character.part.objects.position.dash_Carry,
			_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Middles
		);

		mag.character.effect.State__New(ref guest._effects, 2);
		mag.character.effect.State__Time__Set(
			ref guest._effects,
			mag.character.state.standard.ground._dash.effect.ground.interval,
			_Guest._effect.state._type.ground
		);
		mag.character.effect.State__Time__Set(
			ref guest._effects,
			mag.character.state.standard.air._fly.effect.interval,
			_Guest._effect.state._type.liquid
		);

		Footstep_Start(true);
	}

	/// <summary>
	/// Keeps the dash step and interval but, unlike Dash, does not reset effect slots or footsteps,
	/// so those carry on from the ongoing dash.
	/// </summary>
	public void Dash__Slash () {
		state._Set(
			mag.character.state._id.dash.slash,
			mag.character.state.standard.ground._dash.step,
			time_Interval_Action
		);

		Zero(ref guest.states._slash.timer);

		guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld]));
	}

	public void Dash__Slash__Update () {

		Dash__Update();

		// When the slash timer passes slash.time, the guest returns to plain Dash, which resets
		// the effects and plays a footstep. Until then the right arm follows the slash curve at
		// the elapsed time.
		if (Term_Timer(
			ref guest.states._slash.timer,
			mag.character.state.standard.ground._dash.slash.time,
			false
		)) {
			Dash();
		} else {
			sprite.Arm_Right_Root_Angle(
				mag.character.state.standard.ground._dash.slash.arm_Angle_Anim.Evaluate(
					guest.states._slash.timer
				)
			);
		}
	}

	public void Dash__Gun_Shoot__Shoot () {
		state._Set(
			mag.character.state._id.dash.gun_Shoot.shoot,
			mag.character.state.standard.ground._dash.step,
			time_Interval_Action
		);
		common.Gun_Shoot__Shoot(0f);
	}

	public void Dash__Gun_Shoot__Shoot__Update () {

		Dash__Update();

		// Once the gun step advances, Dash_Refresh redraws the dash image for the current sprite
		// step, state and states.step.
		if (guest.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step(
				ref guest.states._gun_Shoot.step,
				ref guest.states._gun_Shoot.timer,
				time_Interval_Action,
				true
			)) mag.character.state.standard.ground.Dash_Refresh(ref guest.image, guest._sprite.step, guest.state, guest.states.step, guest.dressing_Id, guest._sprite.depth_Id);
		}
	}

	public void Dash__Gun_Shoot__End () {
		state._Set(
			mag.character.state._id.dash.gun_Shoot.end,
			mag.character.state.standard.ground._dash.step,
			time_Interval_Action
		);
	}

	public void Dash__Gun_Shoot__End__Update () {
		Dash__Update();
	}



	public void Brake__Update () {
		// Braking runs only while states.step is 0. Movement raises the step to 1 once the brake
		// speed is used up, and after that this update does nothing.
		if (guest.states.step == 0) {
			Brake__Update__Movement();
			Brake__Update__Effect();
		}
	}

	private void Brake__Update__Movement () {
		// Moves by the remaining brake speed, then lowers it by a fixed amount per update: dash
		// speed times TiMe of the decelerate ratio. For example, if it starts at 6 and each
		// decrement is 1.5, four updates bring it to 0 and step becomes 1.
		guest.phy.speed.@add.x +=	MyExtension.TiMe(guest.states._brake.speed) * guest.phy.direction;

		guest.states._brake.speed -=	mag.character.speed.x.standard *
										mag.character.state.standard.ground._dash.speed.x.ratio *
										MyExtension.TiMe(mag.character.state.standard.ground._brake.decelerate_Ratio);
		if (guest.states._brake.speed <= 0f) guest.states.step ++;
	}

	private void Brake__Update__Effect () {
		// Smoke is emitted only while the brake speed is at or above effect.speed_Limit, so it
		// stops once the brake slows below that limit.
		if (guest.states._brake.speed >= mag.character.state.standard.ground._brake.effect.speed_Limit) {
			if (mag.character.effect.Term__State__Timer(ref guest._effects, _Guest._effect.state._type.ground)) {
				var Object = mag.physics.Position_Offset(
					guest.phy,
					mag.character.state.standard.ground._brake.effect.position_Offset,
					1, 1
				);

				mag.effect._Set(
					mag.effect._id.brake_Smoke,
					Object,
					guest.phy.direction
				);
			}
		}
	}

	public void Brake__Standard () {

		state._Set(mag.character.state._id.brake.standard);
		// Brake speed starts at full dash speed, standard speed times the dash ratio, and step 0
		// lets Brake__Update run.
		Set(
			ref guest.states._brake.speed,
			mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio
		);
		Zero(ref guest.states.step);
		mag.character.effect.State__New__and__Time(
			ref guest._effects,
			mag.character.state.standard.ground._brake.effect.time_Interval
		);

		guest.sound.Play(_Sound._id.se.brake);
	}

	public void Brake__Carry () {

		state._Set(mag.character.state._id.brake.carry);
		Set(
			ref guest.states._brake.speed,
			mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio
		);
		Zero(ref guest.states.step);
		mag.character.effect.State__New__and__Time(
			ref guest._effects,
			mag.character.state.standard.ground._brake.effect.time_Interval
		);

		sprite.Objects_Position_Depth(
			mag.character.part.objects.position.brake_Carry,
			_Sprite.depth.player_Images[guest._sprite.depth_Id].objects_Backs
		);

		guest.sound.Play(_Sound._id.se.brake);
	}

	public void Brake__Slash () {

		state._Set(mag.character.state._id.brake.slash);
		// Starts from the slash speed ratio instead of the dash ratio but loses speed at the same
		// dash-based rate, so the slide length scales with that ratio.
		Set(
			ref guest.states._brake.speed,
			mag.character.speed.x.standard *
			mag.character.state.standard.ground._brake.slash.speed_Ratio
		);
		Zero(ref guest.states.step);
		mag.character.effect.State__New__and__Time(
			ref guest._effects,
			mag.character.state.standard.ground._brake.effect.time_Interval
		);

		guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld]));
	}

	public void Brake__Gun_Shoot () {
		state._Set(mag.character.state._id.brake.gun_Shoot);
		Zero(ref guest.states.step);
		common.Gun_Shoot__Shoot(0f);
	}

	public void Brake__Gun_Shoot__Update () {
		// The gun timer only advances while braking is still on step 0, so it stops advancing once
		// the brake ends.
		if (guest.states.step == 0) {
			Brake__Update();

			if (guest.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start) {
				if (Term_Timer_Step(
					ref guest.states._gun_Shoot.step,
					ref guest.states._gun_Shoot.timer,
					time_Interval_Action,
					true
				)) sprite.Image_Set(_Image.state.brake.gun_Shoot.end);
			}
		}
	}

	/// <summary>
	/// Plays the brake sound on entry; Slide__Update only calls guest.Speed_Add.
	/// </summary>
	public void Slide () {
		state._Set(mag.character.state._id.slide);
		guest.sound.Play(_Sound._id.se.brake);
	}

	public void Slide__Update () {
		guest.Speed_Add();
	}


}
