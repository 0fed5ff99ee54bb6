/*
 * Runs the player's airborne states: jumps and their action, slash, gun and throw-charge variants,
 * fly, press-down, tumble, umbrella float and broom fly. Each state has an entry method that
 * switches the state id through state._Set and seeds speeds, timers and sprites, and a matching
 * __Update method that moves the player and decides the next state. All of them share the data
 * held in ply: ply.phy.speed is the velocity, ply.phy.speed.add collects this step's displacement,
 * and ply.states and ply._sprite hold per-state timers and steps. Most updates build on
 * Air__Transform__Run, and Init must run first so that jump-origin ids exist before any Jump call
 * compares them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Player__State__Standard__Air : MyBehaviour {
	/// <summary>
	/// Shared manager through which input, physics, character settings, tiles, effects, sound,
	/// camera and tutorial are reached.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// ply owns the physics body, speeds and per-state fields that every method here reads and
	/// writes; state performs the state-id switches.
	/// </summary>
	public Player__Manager      ply;       public Player__State     state;   public Player__Sprite sprite; public Player__Input input;
	public Player__State__Common                common;
	/// <summary>
	/// Sibling state handlers. This class calls ground._static.Idle, action.objects and
	/// action.handheld, and special.UI_Enable.
	/// </summary>
	public Player__State__Standard__Ground      ground; public Player__State__Standard__Action action; public Player__State__Special special;

//Main------------------------------------
	public void Init () {
		// Only jump-origin keys are set up here. Jump__Set and Jump__Guide compare against them,
		// so this must run before any jump.
		Init__Jump();
	}

//Transform--------------------------------
	public void Air__Transform__Run () {
		// When a horizontal direction is held, Air__Transform__Movement_X overwrites this zero.
		// The reset therefore changes the outcome only with no input, where deceleration then has
		// nothing left to slow.
		if (mag.physics.Term_Contact_Horizontal(ply.phy))
			Zero(ref ply.phy.speed.x);
		// Horizontal movement and ply.Speed_Add run before gravity, so the gravity step below
		// changes speed.y after Speed_Add has already been called this step.
		Air__Transform__Movement();
		Air__Transform__Gravity();
	}
		void Air__Transform__Movement () {
			Air__Transform__Movement_X();
			ply.Speed_Add();
		}
			void Air__Transform__Movement_X () {
				// Air control has no ramp: holding a direction sets speed.x straight to the
				// standard speed multiplied by the direction value.
				if (mag.input.direction.horizontal != mag.input.directions._null) {
					Set(ref ply.phy.speed.x,               mag.character.speed.x.standard * mag.input.direction.horizontal);
				} else if (ply.phy.speed.x != 0) {
					// With no input, speed.x shrinks by standard * decelerate_Ratio, scaled by
					// TiMe(), against the direction of motion. For example, standard 4 and ratio
					// 0.5 remove 2 per unit of TiMe, and the result is checked against 0 as the
					// bound.
					float decelerate  = mag.character.speed.x.standard * mag.character.speed.x.decelerate_Ratio;
						int direction = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);
					float target      = ply.phy.speed.x - decelerate.TiMe() * direction;
					Check_Target_Across(ref ply.phy.speed.x, target, 0);
				}
			}
		public void Air__Transform__Gravity () {
			// Gravity applies only while speed.y is above fall_limit. The new value is checked
			// with fall_limit as the bound. For example, with speed.y -9, fall_limit -10 and a
			// gravity step of 2, the target is -11, which is checked against -10.
			if (ply.phy.speed.y > mag.character.speed.y.fall_limit) {
				float target = ply.phy.speed.y - mag.character.speed.y.gravity.TiMe();
				Check_Target_Bigger(ref ply.phy.speed.y, target, mag.character.speed.y.fall_limit);
			}
		}

// Jump----------------------------------
	void Init__Jump () {
		// key starts at -1 and is passed by ref through each Order call, which fills the from.*
		// origin ids in this sequence. Jump__Set takes the first branch that matches, so equal ids
		// would shadow later origins.
		int key = -1;
		Order(ref key, ref ply.states._jump.from.other);
		Order(ref key, ref ply.states._jump.from.jump);
		Order(ref key, ref ply.states._jump.from.level);
		Order(ref key, ref ply.states._jump.from.fall);
		Order(ref key, ref ply.states._jump.from.fly);
		Order(ref key, ref ply.states._jump.from.client_Start);
	}

	/// <summary>
	/// Shared by every jump entry. It stores whether speed.x may be stopped, reasserts the current
	/// facing, and picks the starting speed.y by origin. from.other matches no branch, so speed.y
	/// keeps its current value, for example after an air action.
	/// </summary>
	void Jump__Set (int Jump_State, bool Can_Speed_X_Stop=true) {
		Active(ref ply.states._air.can_Speed_X_Stop, Can_Speed_X_Stop);
		ply.Direction(ply.phy.direction);
		if        (Jump_State == ply.states._jump.from.jump) {
			// Only a jump from the ground can zero horizontal speed. The other origins keep their
			// momentum.
			if (Can_Speed_X_Stop)
				Zero(ref ply.phy.speed.x);
			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
			mag.sound.Play(_Sound._id.se.jump);
		} else if (Jump_State == ply.states._jump.from.level) {
			Set(ref ply.phy.speed.y,   mag.character.state.standard.air._jump.speed.level);
		} else if (Jump_State == ply.states._jump.from.fall) {
			Set(ref ply.phy.speed.y,   mag.character.state.standard.air._jump.speed.fall);
		} else if (Jump_State == ply.states._jump.from.fly) { 
			Set(ref ply.phy.speed.y,   mag.character.state.standard.air._jump.speed.input_Out);
		} else if (Jump_State == ply.states._jump.from.client_Start) {
			Set(ref ply.phy.speed.y,   mag.character.state.standard.air._jump.speed.client_Start);
			// The jump sound plays only for the jump and client_Start origins.
			mag.sound.Play(_Sound._id.se.jump);
		}
		// The speed-line effect is started for every origin, including from.other.
		mag.effect._movement.Speed_Line__Instantiate__Start();
	}
	/// <summary>
	/// Per-step update shared by the standard, carry, slash and gun-shoot jump states: air physics
	/// first, then the falling effect.
	/// </summary>
	public void Jump__Update () {
		Air__Transform__Run();
		Jump__Update__Effect();
	}
		void Jump__Update__Effect () {
			// Vertical speed lines spawn only at or beyond terminal fall speed, outside liquid,
			// and when the effect system's own gate allows it.
			if (                              ply.phy.speed.y <= mag.character.speed.y.fall_limit &&
				                    !mag.physics.Term_Contact_Liquid(ply.phy) &&
				mag.effect._movement.Term__Speed_Line__Instantiate())
				mag.effect.Set__Type(mag.effect._id.speed_Line.vertical, Vector2.zero, mag.effect._movement._speed_Line.type.vertical.fall, up);
		}

	public void            Jump (int Jump_State, bool Can_Speed_X_Stop=true) {
		// The state id is switched before Jump__Set seeds speeds, so Jump__Set sees the new state.
		// The run-combo timer is cleared and is only refilled by Jump__Standard__Update while a
		// direction is held.
		state._Set(mag.character.state._id.jump.standard);
		Jump__Set(Jump_State, Can_Speed_X_Stop);
		Zero(ref ply.input.move_Combo.run.timer);

		Jump__Guide(Jump_State);
	}
	public void   Jump__Standard__Update () {
		Jump__Update();

		// Every step the direction is held, the run-combo direction becomes the current facing and
		// its timer restarts at the full move_Combo.time.
		if (input.Term__Direction__Keep()) {
			Set(ref ply.input.move_Combo.run.direction, ply.phy.direction);
			Set(ref ply.input.move_Combo.run.timer,     ply.input.move_Combo.time);
		}
	}

	/// <summary>
	/// Same as Jump, but it also places carried objects at the carry position behind the player's
	/// images (the objects_Backs depth).
	/// </summary>
	public void        Jump__Carry (int Jump_State, bool Can_Speed_X_Stop=true) {
		state._Set(mag.character.state._id.jump.carry);
		Jump__Set(Jump_State, Can_Speed_X_Stop);
		Zero(ref ply.input.move_Combo.run.timer);
		sprite.Objects_Position_Depth(mag.character.part.objects.position.carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs);

		Jump__Guide(Jump_State);
	}
	public void     Jump__Carry__Update () {
		Jump__Update();

		if (input.Term__Direction__Keep()) {
			Set(ref ply.input.move_Combo.run.direction, ply.phy.direction);
			Set(ref ply.input.move_Combo.run.timer,     ply.input.move_Combo.time);
		}
	}

	public void Jump__Throw_Charge (int  Jump_State, bool is_Charge_Start=false) {
		state.                       _Set(mag.character.state._id.jump.throw_Charge);
		// Horizontal stop is always allowed here, and the held object is drawn in front of the
		// player.
		Jump__Set(Jump_State, true);
		sprite.Objects_Position_Depth(mag.character.part.objects.position.throw_Charge_Standard, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Fronts);
		// The charge state is reset only when a new charge begins. Otherwise a charge already in
		// progress carries over into the jump.
		if (is_Charge_Start) {
			False  (ref ply.states._throw.charge.active);
			Zero   (ref ply.states._throw.charge.timer);
		}

		Jump__Guide(Jump_State);
	}
	public void  Jump__Throw_Charge__Update () {
		// Calls Air__Transform__Run directly rather than Jump__Update, so this state never spawns
		// the falling speed lines.
		Air__Transform__Run();
		action.objects.Throw__Charge__Run();
	}

	public void Jump__Action (bool Is_Interact=true) {
		// Is_Interact false enters the air action without triggering an interaction at the
		// standard toggle position.
		state.Set__Action(mag.character.state._id.jump.action);
		if (Is_Interact) {
			common.Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
		}
		mag.tutorial.Input_Control_Action();
	}
	public  void Jump__Action__Update () {
		Air__Transform__Run();

		// When the hand action finishes, holding jump goes straight into Fly. Otherwise the player
		// returns to Jump from.other, which keeps the current vertical speed.
		if (common.Term__Action__Hand__Update__End()) {
			if (mag.input.jump.keep)
				Fly();
			else {
				Jump(ply.states._jump.from.other);
			}
		}
	}
	public void Jump__Action__To_Action () {
		state.             _Set(mag.character.state._id.action.standard);
		Set(ref ply.states.step, 3);
	}

		public void Jump__Blow_Bubble__Action () {
			state.                       _Set(mag.character.state._id.jump.blow_Bubble.action);
			// The handheld sprite is chosen from the current bubble step in
			// ply.states._blow_Bubble.step.
			mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.states._blow_Bubble.step);
		}
	public  void Jump__Blow_Bubble__Action__Update () {
		Air__Transform__Run();
		common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);

		// Once the state timer reaches the configured action time, the state moves to the end
		// phase, which shows handheld frame 1.
		if (Term_Timer(ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action)) {
			Jump__Blow_Bubble__End();
		}
	}
		public void Jump__Blow_Bubble__End () {
			state.       _Set(mag.character.state._id.jump.blow_Bubble.end);
			mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image,     1);
		}
	public  void Jump__Blow_Bubble__End__Update () {
		// Only physics runs in this state. No transition out of it is made here.
		Air__Transform__Run();
	}

		public void Jump__Slash__Action () {
			// Starts the air slash with sprite step 0 and interval 0, unlike the fly version,
			// which passes the fly sprite settings.
			common.Slash__Action(mag.character.state._id.jump.slash.action, 0, 0);
		}
	public  void Jump__Slash__Action__Update () {
		Jump__Update();
		// The start phase times the swing using the climb-slash settings. Term_Timer_Step advances
		// ply.states.step when the timer completes, and the arm angle then returns to 0.
		if (ply.states.step == mag.character.state.standard.action._action.step.start) {
			float prev  = ply.states._slash.timer;
			if (Term_Timer_Step(ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.interact._climb.slash.time)) {
				sprite.Arm_Left_Root_Angle(0);
			} else {
				float half  = mag.character.state.standard.interact._climb.slash.time.Half();
				// Comparing the previous and current timer detects the single step that crosses
				// the midpoint, so the interaction fires once. For example, with time 0.4 and half
				// 0.2, prev 0.18 and now 0.21 fires; on the next step prev is 0.21 and it does not
				// fire again.
				if (prev < half && ply.states._slash.timer >= half)
					action.handheld.Slash__Action__Interact(
						mag.character.state.standard.action._action.position.toggle.standard
					);
				sprite.Arm_Left_Root_Angle(
					mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(ply.states._slash.timer)
				);
			}
		} else if (ply.states.step == mag.character.state.standard.action._action.step.end && Term_Timer(ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.end)) {
			if (ply.states._slash.combo) {
				ply.Direction(common.Slash__End__Direction());

				Jump__Slash__Action();
			} else Jump__Slash__End();
		}
	}

		public void Jump__Slash__End () {
			state._Set(mag.character.state._id.jump.slash.end, 0, 0);
		}
	public void Jump__Slash__End__Update () {
		Jump__Update();

		// Leaves for Jump from.other only when the end timer is done and the action button is no
		// longer held.
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false) &&
							! mag.input.action.keep)
			Jump(ply.states._jump.from.other);
	}

		public void  Jump__Gun_Shoot__Shoot () {
			state                    ._Set(mag.character.state._id.jump.gun_Shoot.shoot, 0, 0);
			// Fires with argument 0 and no sprite step or interval, the same as the fly version's
			// shot.
			common.Gun_Shoot__Shoot(0);
		}
	public  void  Jump__Gun_Shoot__Shoot__Update () {
		Jump__Update();

		// When the shot animation completes, a queued combo re-aims via common and fires again.
		// Otherwise the shoot end state is entered.
		if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.jump.gun_Shoot.end)) {
			if (ply.states._gun_Shoot.combo) {
				ply.Direction(common.Gun_Shoot__End__Direction());

				Jump__Gun_Shoot__Shoot();
			}
			else Jump__Gun_Shoot__End();
		}
	}
		void  Jump__Gun_Shoot__End () {
			state._Set(mag.character.state._id.jump.gun_Shoot.end, 0, 0);
		}
	public void Jump__Gun_Shoot__End__Update () {
		Jump__Update();

		// Once the end phase completes, the player returns to Jump from.other, keeping vertical
		// speed.
		if (common.Term__Gun_Shoot__End__Update__End()) {
			Jump(ply.states._jump.from.other);
		}
	}

	public void Jump__Guide (int Jump_State) {
		// The jump tutorial prompt is sent only for a jump from the ground, not for chained or
		// carried-over jumps.
		if        (Jump_State == ply.states._jump.from.jump) {
			mag.tutorial.Input_Control_Jump();
		}
	}


// Fly-----------------------------------
	void Fly__Set () {
		// Each Fly entry sets speed.y to the fly speed once. Fly__Update applies no gravity, so
		// that speed holds for the whole fly state.
		ply.Direction(ply.phy.direction);
		Set(ref ply.phy.speed.y, mag.character.state.standard.air._fly.speed);
		// The foot sprite is set at entry so the first frame already matches the current sprite
		// step.
		Fly__Update__Foot_Sprite();
		// Starts the effect timer that gates the liquid ripples in Fly__Update__Effect.
		mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.air._fly.effect.interval);

		mag.sound.Fly();
	}

	public void Fly__Update () {
		// Horizontal movement only. Air__Transform__Gravity is not called, so vertical speed stays
		// at the value Fly__Set gave it.
		Air__Transform__Movement();

		// _sprite.step loops from 1 to step_Max on the sprite timer, and the foot image is
		// refreshed only on the steps where it advances.
		if (Term_Timer_Step_Loop(ref ply._sprite.step, 1, ply._sprite.step_Max, ref ply._sprite.timer, ply._sprite.time))
			Fly__Update__Foot_Sprite();
		Fly__Update__Effect();
	}
		void Fly__Update__Foot_Sprite () {
			// Steps are 1-based, so step 1 maps to image 0. A step past the end of the fly image
			// array leaves the foot sprite unchanged instead of indexing out of range.
			int index = ply._sprite.step - 1;
			if (index.Inside_Equal(0, _Image.state.fly.standard.Length - 1)) {
				sprite.Image_Foot(_Image.state.fly.standard[index], _Dressing._foot._color.type.motion);
			}
		}
		void Fly__Update__Effect () {
			int tile = 0; Vector2 player = ply.phy.position.world;
			// Term_Tile_Liquid fills tile with the liquid found at the player's position. The
			// ripple also waits for effect timer 0, so it spawns at the configured interval rather
			// than every step.
			if (mag.tile.Term_Tile_Liquid(ref tile, player) &&
				mag.character.effect.Term__State__Timer(ref ply._effects, 0))
				mag.effect.Set__Type(mag.effect._id.liquid.ripple, player, tile, 0);
		}

	public void      Fly () {
		// Fly states start at the configured fly sprite step and use the inherited
		// time_Interval_Action as the sprite interval.
		state._Set(mag.character.state._id.fly.standard, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		Fly__Set();

		Fly__Guide();
	}
	public void Fly__Carry () {
		state._Set(mag.character.state._id.fly.carry,    mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		Fly__Set();
		sprite.Objects_Position_Depth(mag.character.part.objects.position.carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs);

		Fly__Guide();
	}
	/// <summary>
	/// Mirrors Jump__Throw_Charge: objects are drawn in front, and the charge is reset only when
	/// is_Charge_Start is true.
	/// </summary>
	public void Fly__Throw_Charge (bool is_Charge_Start=false) {
		state.              _Set(mag.character.state._id.fly.throw_Charge, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		Fly__Set();
		sprite.Objects_Position_Depth(mag.character.part.objects.position.throw_Charge_Standard, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Fronts);
		if (is_Charge_Start) {
			False  (ref ply.states._throw.charge.active);
			Zero   (ref ply.states._throw.charge.timer);
		}

		Fly__Guide();
	}
	public  void Fly__Throw_Charge__Update () {
		Fly__Update();
		action.objects.Throw__Charge__Run();
	}

		public void  Fly__Slash__Action () {
			common.Slash__Action(mag.character.state._id.fly.slash.action, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		}
	/// <summary>
	/// Same two-phase swing as Jump__Slash__Action__Update, but the end phase always goes to
	/// Fly__Slash__End. The fly slash has no combo.
	/// </summary>
	public void  Fly__Slash__Action__Update () {
		Fly__Update();
		if (ply.states.step == mag.character.state.standard.action._action.step.start) {
			float prev  = ply.states._slash.timer;
			if (Term_Timer_Step(ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.interact._climb.slash.time)) {
				sprite.Arm_Left_Root_Angle(0);
			} else {
				float half  = mag.character.state.standard.interact._climb.slash.time.Half();
				if (prev < half && ply.states._slash.timer >= half)
					action.handheld.Slash__Action__Interact(
						mag.character.state.standard.action._action.position.toggle.standard
					);
				sprite.Arm_Left_Root_Angle(
					mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(ply.states._slash.timer)
				);
			}
		} else if (ply.states.step == mag.character.state.standard.action._action.step.end && Term_Timer(ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.end)) {
			Fly__Slash__End();
		}
	}

		public void  Fly__Slash__End () {
			state._Set(mag.character.state._id.fly.slash.end, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		}
	public  void Fly__Slash__End__Update () {
		Fly__Update();

		// Fly resumes once common reports both that the end timer is done and that the action-key
		// condition it checks is met.
		if (common.Term__Timer__Input_Action_Keep_False(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end))
			Fly();
	}

		public void  Fly__Gun_Shoot__Shoot () {
			state                    ._Set(mag.character.state._id.fly.gun_Shoot.shoot, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
			common.Gun_Shoot__Shoot(0);
		}
	public  void  Fly__Gun_Shoot__Shoot__Update () {
		Fly__Update();

		if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.fly.gun_Shoot.end)) {
			// Unlike the jump version, a combo shot in flight does not re-aim the facing before
			// firing again.
			if (ply.states._gun_Shoot.combo) {
				Fly__Gun_Shoot__Shoot();
			}
			else Fly__Gun_Shoot__End();
		}
	}
		void  Fly__Gun_Shoot__End () {
			state._Set(mag.character.state._id.fly.gun_Shoot.end, mag.character.state.standard.air._fly.sprite.step, time_Interval_Action);
		}
	public  void Fly__Gun_Shoot__End__Update () {
		Fly__Update();
		if (common.Term__Gun_Shoot__End__Update__End())
			Fly();
	}
	void Fly__Guide () {
		mag.tutorial.Input_Control_Fly();
	}

// Press Down----------------------------
	public void        Press_Down__Ready () {
		// The ready phase uses ready.time as its sprite time and starts with speed.y at
		// ready.speed_Y.
		state.          _Set(mag.character.state._id.press_Down.ready, 0, mag.character.state.standard.air._press_Down.ready.time);
		Set(ref ply.phy.speed.y,           mag.character.state.standard.air._press_Down.ready.speed_Y);
	}
	public void Press_Down__Ready__Update () {
		Press_Down__Transform_Run();
		// When the sprite timer expires, the dive begins.
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
			Press_Down__Down();
	}
		void Press_Down__Transform_Run () {
			// Only vertical movement is collected here. speed.x is neither updated nor added, so
			// there is no horizontal drift during ready and spring. The displacement is taken
			// before gravity changes speed.y.
			ply.phy.speed.add.y += ply.phy.speed.y.TiMe();
			Air__Transform__Gravity();
		}
		void               Press_Down__Down () {
			state.          _Set(mag.character.state._id.press_Down.down);
			// Starts the effect timer used by the liquid ripples during the dive.
			mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.air._press_Down.down.effect.interval);
			mag.effect._movement.Speed_Line__Instantiate__Start();
		}
		public void Press_Down__Down__Update () {
			// Touching the ground during the dive triggers the rebound at once. Otherwise the dive
			// accelerates toward its own speed limit instead of the normal fall_limit.
			if (ply.phy.contact.bottom) {
				Press_Down__Spring();
			} else {
				ply.phy.speed.add.y +=               ply.phy.speed.y.TiMe();
				if (ply.phy.speed.y >  mag.character.state.standard.air._press_Down.down.speed.limit) {
					// Same bounded step as normal gravity, but with the press-down acceleration
					// and limit. For example, limit -20, speed.y -18 and a step of 4 give a target
					// of -22, which is checked against -20.
					float target = ply.phy.speed.y - mag.character.state.standard.air._press_Down.down.speed.accelerate.TiMe();
					Check_Target_Bigger (ref ply.phy.speed.y, target, mag.character.state.standard.air._press_Down.down.speed.limit);
				}
				Press_Down__Down__Update__Effect__Liquid();
				Press_Down__Down__Update__Effect__Speed_Line();
			}
		}
			void Press_Down__Down__Update__Effect__Liquid () {
				// Ripples appear only once the dive is at or past the effect speed threshold. They
				// come in a pair placed at the offset and at its x-mirrored point.
				if (ply.phy.speed.y <= mag.character.state.standard.air._press_Down.down.effect.speed_Limit) {
					int          tile = 0;
					Vector2 right_Point = new Vector2(mag.character.state.standard.air._press_Down.down.effect.position_Offset.x.Opposite(),
													  mag.character.state.standard.air._press_Down.down.effect.position_Offset.y);
					if (mag.tile.Term_Tile_Liquid(ref tile, ply.phy.position.world) && mag.character.effect.Term__State__Timer(ref ply._effects, 0)) {
						mag.effect.Set__Type(mag.effect._id.liquid.ripple, ply.phy.position.world + mag.character.state.standard.air._press_Down.down.effect.position_Offset, tile, 0);
						mag.effect.Set__Type(mag.effect._id.liquid.ripple, ply.phy.position.world + right_Point, tile, 0);
					}
				}
			}
			void Press_Down__Down__Update__Effect__Speed_Line () {
				if (ply.phy.speed.y <= mag.character.state.standard.air._press_Down.down.effect.speed_Limit &&
					mag.effect._movement.Term__Speed_Line__Instantiate())
					mag.effect.Set__Type(mag.effect._id.speed_Line.vertical, Vector2.zero, mag.effect._movement._speed_Line.type.vertical.press_Down, up);
			}
			void              Press_Down__Spring () {
				// Sets the rebound speed and clears the bottom contact. Without that,
				// Press_Down__Spring__Update could see speed.y <= 0 together with a stale contact
				// and end the spring immediately.
				state.     _Set(mag.character.state._id.press_Down.spring);
				Set(ref ply.phy.speed.y,  mag.character.state.standard.air._press_Down.spring.speed_Y);
				False(ref ply.phy.contact.bottom);
				Term__Press_Down__Spring__Hit();
				mag.camera.Shake();
				// Impact effect at the player, plus two smoke puffs at mirrored offsets facing
				// opposite ways.
				mag.effect._Set(mag.effect._id.press_Down.hit, ply.phy.position.world, 0);
				Vector2 right_Position = new Vector2(mag.character.state.standard.air._press_Down.spring.effect.position_Offset.x.Opposite(),
													 mag.character.state.standard.air._press_Down.spring.effect.position_Offset.y);
				mag.effect._Set(mag.effect._id.press_Down.smoke, ply.phy.position.world +
														mag.character.state.standard.air._press_Down.spring.effect.position_Offset,         right);
				mag.effect._Set(mag.effect._id.press_Down.smoke, ply.phy.position.world +   right_Position,                                     left);
				mag.sound.Heavy();
			}
			void Term__Press_Down__Spring__Hit () {
				// The player's bottom spans one tile column when the first entries of the left and
				// right tile lists share an x. Otherwise the right column is also checked.
				bool is_Standard_Width = true;
				if (ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.left] .list[0].x !=
					ply.phy.tiles[mag.physics._timeing._new][mag.physics.tile.right].list[0].x)
					False (ref is_Standard_Width);
				// An explodable front tile under the player takes priority. It is queued for
				// explosion, and no tiles are broken this landing.
				if (Press_Down__Spring__Hit__Explode(mag.physics.tile.left))       return;
				else if (!is_Standard_Width && Press_Down__Spring__Hit__Explode(mag.physics.tile.right))   return;
				bool is_Break = false;
				List<Tile__Manager.Tile_Coord> tiles = new List<Tile__Manager.Tile_Coord>();
				int index = 0;
				// Every collider depth is checked. index is reset at the top of each pass because
				// the press.up check below may have set it to 1.
				for (int i=0; i < _Tile.depth.collider; i++) {
					Zero(ref index);
					Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.left,  index, i, _Tile._break.press.down);
					if (!is_Standard_Width)
						Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.right, index, i, _Tile._break.press.down);
					// With no bottom margin remaining, the press.up checks read entry 1 of the
					// tile lists instead of entry 0.
					if (ply.phy.margin[mag.physics._timeing._new].remain.bottom == 0)
						Set(ref index, 1);
					Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.left,  index, i, _Tile._break.press.up);
					if (!is_Standard_Width)
						Press_Down__Spring__Hit__Tile (ref is_Break, ref tiles, mag.physics.tile.right, index, i, _Tile._break.press.up);
				}

				// The break sound is sent once per landing, however many tiles broke.
				if (is_Break) {
					ply.sound.Play_Send(_Sound._id.se.tile_Break);
				}
			}
		/// <summary>
		/// Returns true only when the first tile entry of the given column lies inside the world
		/// vertically and its front-depth tile is explodable, after adding its position to the
		/// explode list.
		/// </summary>
		bool    Press_Down__Spring__Hit__Explode (int Tile) {
			int   tile_Coord_X = ply.phy.tiles[mag.physics._timeing._new][Tile].list[0].x;
			int   tile_Coord_Y = ply.phy.tiles[mag.physics._timeing._new][Tile].list[0].y;
			if (mag.tile.Inside_World_Y(tile_Coord_Y)) {
				var tile_Front = mag.tile.Origin(tile_Coord_X, tile_Coord_Y, _Tile.depth.front);
				if (mag.tile.term.Interact__Explode(tile_Front.id)) {
					mag.tile.explode.Add(tile_Front.position);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Tiles collects coordinates already handled during this landing, so a tile matched by
		/// both the down and up checks, or by both columns, is removed only once.
		/// </summary>
		void    Press_Down__Spring__Hit__Tile (ref bool Is_Break, ref List<Tile__Manager.Tile_Coord> Tiles, int Tile, int  List_Id, int Depth, int Break_Type) {
			int   tile_Coord_X = ply.phy.tiles[mag.physics._timeing._new][Tile].list[List_Id].x;
			int   tile_Coord_Y = ply.phy.tiles[mag.physics._timeing._new][Tile].list[List_Id].y;
			if (mag.tile.Inside_World_Y(tile_Coord_Y)) {
				var tile       = mag.tile.Origin(tile_Coord_X, tile_Coord_Y, Depth);
				if (mag.tile.Term_Break_Type(tile.id, Break_Type)) {
					if (!mag.tile.Term_Tile_In_List(Tiles, tile.x, tile.y, Depth)) {
						Tiles.Add(new Tile__Manager.Tile_Coord());
						int index = Tiles.Count-1;
						Set (ref Tiles[index].x,     tile.x);
						Set (ref Tiles[index].y,     tile.y);
						Set (ref Tiles[index].depth, Depth);
						// Requests removal with the break effect type and marks that at least one
						// tile broke.
						mag.tile.change.Change_Check_Remove(tile.position, Depth, mag.tile.change._remove.effect_Type._break);
						True(ref Is_Break);
					}
				}
			}
		}

	public void  	Press_Down__Spring__Update () {
		Press_Down__Transform_Run();
		// The rebound ends only when speed.y has come down to zero or below while touching the
		// ground.
		if (ply.phy.speed.y <= 0 && ply.phy.contact.bottom) {
			Press_Down__End();
		}
	}
		void Press_Down__End () {
			state.  Set__Speed_Zero(mag.character.state._id.press_Down.end);
		}
	public void  	Press_Down__End__Update () {
		// The end pose holds until the down input is released, then the player goes to ground
		// idle.
		if (mag.input._down.keep == false)
			ground._static.Idle(false);
	}

//New State--------------------------------
	public void Tumble (bool Can_Speed_X_Stop=true, bool Can_Idle=true) {
		// Vertical speed is zeroed and horizontal speed is stopped only if allowed. The entry
		// height is recorded in ply.states._tumble.position_Y.
		state.         _Set(mag.character.state._id.tumble);
		Active(ref       ply.states._air.can_Speed_X_Stop, Can_Speed_X_Stop);
		Active(ref       ply.states._tumble.can_Idle, Can_Idle);
		Zero  (ref       ply.phy.speed.y);
		Set   (ref       ply.states._tumble.position_Y,   ply.phy.position.world.y);

		// Entering tumble enables the special UI and stops the player's running effects and
		// sounds.
		special.UI_Enable(true);
		ply.effect             .End();
		ply.sound              .Stop();
	}
	public void  Tumble__Update () {
		// Only standard air physics runs. No landing or exit check is made here.
		Air__Transform__Run();
	}
		public void     Tumble__Explode (Vector2 Position, int Step) {
			// The explosion position plus a (+0.5, -0.5) offset is converted with TPS() to compare
			// against the world position. Step indexes superpositions directly, so it must be a
			// valid index. The reach is that step's radius plus 1, converted the same way.
			Vector2 tps_Position = Position.TPS() + new Vector2(0.5f.TPS(), -0.5f.TPS());
			float            range = (mag.tile.explode.superpositions[Step].radius+1).TPS();
			float         distance = Vector2.Distance(tps_Position, ply.phy.position.world);
			if (range >= distance) {
				// Inside the blast, the player tumbles with horizontal stop and idle both
				// disabled. The speed.y zeroed by Tumble is overwritten below.
				Tumble(false, false);

				float step_x    = mag.character.state.standard.air._tumble.explode.x.per_Step*Step;
				float range_X   = mag.character.state.standard.air._tumble.explode.x.standard + step_x;
				float speed_X   = 0;
				// Horizontal speed is randomized away from the blast. For example, with standard
				// 3, per_Step 1 and Step 2, step_x is 2 and range_X is 5, so a blast to the right
				// gives speed.x in [-5, -2].
				if (tps_Position.x > ply.phy.position.world.x)
						speed_X = Random.Range(range_X.Opposite(), step_x.Opposite());
				else 	speed_X = Random.Range(step_x, range_X);
				Set(ref ply.phy.speed.x, speed_X);
					
				// Vertical speed is the base plus per-step growth, spread by offset_Ratio. For
				// example, base 8, per_Step 1 and Step 2 give 10, and a ratio of 0.1 gives a range
				// of [9, 11].
				float speed_Y = mag.character.state.standard.air._tumble.explode.y.standard + mag.character.state.standard.air._tumble.explode.y.per_Step*Step,
					  offset  = speed_Y *mag.character.state.standard.air._tumble.explode.y.offset_Ratio;
				speed_Y       = Random.Range(speed_Y-offset, speed_Y+offset);
				Set(ref ply.phy.speed.y, speed_Y);
			}
		}
	public void Receive__Tumble__Explode (string Data) {
		string       str    = Data;
		int        x = 0, y = 0, step = 0;
		// str is passed by ref through three fixed-width parses read in order x, y, step. The step
		// width is the digit count of step.number. Any failed parse drops the message with no
		// effect.
		if (!Term_Int_Parse_Length(ref x, ref str, _StrLength.world_Size))      return;
		if (!Term_Int_Parse_Length(ref y, ref str, _StrLength.world_Size))      return;
		if (!Term_Int_Parse_Length(ref step, ref str, mag.tile.explode._superposition.step.number.ToString().Length)) return;

		var    position = new Vector2(x, y);
		Tumble__Explode(position, step);
	}

	public void Umberlla_Float () {
		// Resets the animation timer and immediately caps any faster fall to the float limit.
		state.                      _Set(mag.character.state._id.umberlla_Float);
		Zero                           (ref ply.states._umberlla_Float.timer);

		Umberlla_Float__Speed_Y_Fall_Limit();
	}
		void Umberlla_Float__Speed_Y_Fall_Limit () {
			// The cap is fall_limit scaled by fall_Ratio. If fall_limit were -10 and the ratio
			// 0.3, a speed.y of -8 would be raised to -3.
			float speed_Y_Ratio = mag.character.speed.y.fall_limit *mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
			if (ply.phy.speed.y < speed_Y_Ratio)
				Set(ref ply.phy.speed.y, speed_Y_Ratio);
		}
	public void Umberlla_Float__Update () {
		Umberlla_Float__Update__Animation();
		Umberlla_Float__Update__Movement();
	}
		void Umberlla_Float__Update__Animation () {
			float prev = ply.states._umberlla_Float.timer;
			// body_Middle_Root and the umbrella angle are sampled from their curves at the same
			// timer, so the two animations stay in step.
			Term_Timer(ref ply.states._umberlla_Float.timer, mag.character.state.standard.air._umberlla_Float.anim.time);
			AngleSet(ply.image.body_Middle_Root, mag.character.state.standard.air._umberlla_Float.anim.body.angle   .Evaluate(ply.states._umberlla_Float.timer));
			AngleSet(ply.image.handheld_Angle,   mag.character.state.standard.air._umberlla_Float.anim.umberlla.angle.Evaluate(ply.states._umberlla_Float.timer));

			if (Term__Umberlla_Float__Sound(prev)) {
				mag.sound.Umberlla__Air_Float();
			}
		}
			bool Term__Umberlla_Float__Sound (float Timer_Prev) {
				float anim_Time = 0;
				// The sound fires at two points in the cycle: time * (active/2 + stop), then a
				// further time * (active + stop) later. For example, time 1, active 0.3 and stop
				// 0.2 give 0.35 and 0.85. Each fires only on the step whose timer crosses it.
				Add(ref     anim_Time, mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.active.Half());
				Add(ref     anim_Time, mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.stop);
				if (Timer_Prev < anim_Time && ply.states._umberlla_Float.timer >= anim_Time) return true;
				Add(ref     anim_Time, mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.active);
				Add(ref     anim_Time, mag.character.state.standard.air._umberlla_Float.anim.time * mag.character.state.standard.air._umberlla_Float.anim.time_Ratio.stop);
				if (Timer_Prev < anim_Time && ply.states._umberlla_Float.timer >= anim_Time) return true;
				return false;
			}
		void Umberlla_Float__Update__Movement () {
			//Move X
			if (mag.physics.Term_Contact_Horizontal(ply.phy))
				Zero(ref ply.phy.speed.x);
			// speed.x keeps the normal air value, but only the x.ratio share of it is added to
			// this step's displacement.
			Air__Transform__Movement_X();
			ply.phy.speed.add.x += (ply.phy.speed.x * mag.character.state.standard.air._umberlla_Float.speed.x.ratio) .TiMe();

			//Move Y
			ply.phy.speed.add.y += ply.phy.speed.y.TiMe();
			Umberlla_Float__Update__Movement_Y();
		}
			void Umberlla_Float__Update__Movement_Y () {
				if        (mag.input.direction.vertical == mag.input.directions.up) {
					// Holding up targets the negated fall_limit * up_Ratio and approaches it from
					// either side using the gravity * up_Ratio step.
					float speed_Limit = (mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.up_Ratio).Opposite();
					float     gravity = (mag.character.speed.y.gravity    * mag.character.state.standard.air._umberlla_Float.speed.y.up_Ratio) .TiMe();
					if        (ply.phy.speed.y < speed_Limit) {
						float   target  =        ply.phy.speed.y + gravity;
						Check_Target_Smaller (ref ply.phy.speed.y, target, speed_Limit);
					} else if (ply.phy.speed.y > speed_Limit) {
						float   target  =        ply.phy.speed.y - gravity;
						Check_Target_Bigger  (ref ply.phy.speed.y, target, speed_Limit);
					}
				} else if (mag.input.direction.vertical == mag.input.directions.down) {
					// Holding down lets the fall speed up to fall_limit * down_Ratio, using
					// gravity scaled by the same ratio.
					float speed_Limit = (mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.down_Ratio);
					if (ply.phy.speed.y > speed_Limit) {
						float   target    = ply.phy.speed.y - (mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.down_Ratio).TiMe();
						Check_Target_Bigger (ref ply.phy.speed.y, target, speed_Limit);
					}
				} else {
					// With no vertical input, a fall faster than the float cap, for example just
					// after releasing down, snaps straight to the cap. A slower or rising speed is
					// pulled down toward it by scaled gravity.
					Umberlla_Float__Speed_Y_Fall_Limit();
					float speed_Limit = (mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio);
					if (ply.phy.speed.y > speed_Limit) {
						float   target    = ply.phy.speed.y - (mag.character.speed.y.gravity * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio).TiMe();
						Check_Target_Bigger (ref ply.phy.speed.y, target, speed_Limit);
					}
				}
			}

	public void Broom_Fly__Update () {
		// Order matters. The start animation may switch to a move state, speeds are updated before
		// being written into speed.add, and the dressing check runs last because it can leave
		// broom fly.
		Broom_Fly__Start__Update();
		Broom_Fly__Update__Physic();
		Broom_Fly__Update__Angle();
		Broom_Fly__Update__Input();
		Broom_Fly__Update__Float();
		Broom_Fly__Update__Speed_Add();
		Broom_Fly__Update__Sprite();
		Broom_Fly__Update__Effect();
		Broom_Fly__Update__Check_Dressing();
	}
		void Broom_Fly__Update__Physic () {
			// Contacts zero speed only in move states. Float states keep their bobbing speed.y.
			if (!mag.character.state.term.standard.Broom_Fly__Float(ply.state)) {
				if (ply.phy.contact.right || ply.phy.contact.left)            Zero(ref ply.phy.speed.x);
				if (ply.phy.contact.top   || ply.phy.contact.bottom)          Zero(ref ply.phy.speed.y);
			}
		}
		void Broom_Fly__Update__Angle () {
			if (!mag.character.state.term.standard.Broom_Fly__Float(ply.state)) {
				// The tilt is proportional to speed.y over the top turbo speed. For example,
				// standard 4 with ratios 1.5 and 2 gives 12, so a speed.y of 6 tilts by half the
				// maximum angle.
				float speed_Max  = mag.character.speed.x.standard *mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard*mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo,
					  angle_Ratio= ply.phy.speed.y / speed_Max;
				AngleSet(ply.image.body_Middle_Root, mag.character.state.standard.air._broom_Fly.angle.max * angle_Ratio);
			}
		}
		void Broom_Fly__Update__Input () {
			float accelerate = 1,
				  limit      = mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard;
			// Holding action multiplies both the acceleration and the speed limit by the turbo
			// ratio. Both axes use speed.x.standard as their base.
			if (mag.input.action.keep) {
				Set(ref     accelerate,   accelerate  * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo);
				Set(ref     limit,        limit       * mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo);
			}
			if (mag.input.direction.horizontal != mag.input.directions._null) {
				Broom_Fly__Update__Input_Accelerate (ref ply.phy.speed.x, accelerate, limit, mag.input.direction.horizontal);
			} else {
				Broom_Fly__Update__Input__Decelerate (ref ply.phy.speed.x);
			}
			// The pre-input vertical speed is kept so the float check can choose which way the bob
			// starts.
			float prev_Speed_Y = ply.phy.speed.y;
			if (mag.input.direction.vertical   != mag.input.directions._null) {
				Broom_Fly__Update__Input_Accelerate (ref ply.phy.speed.y, accelerate, limit, mag.input.direction.vertical);
			} else {
				Broom_Fly__Update__Input__Decelerate (ref ply.phy.speed.y);
			}
			Term__Broom_Fly__Float_Check(prev_Speed_Y);
		}
			void             Broom_Fly__Update__Input_Accelerate (ref float Speed, float Accelerate_Ratio, float Limit_Ratio, int Input_Direction) {
				float          accelerate_Addition_Ratio = Broom_Fly__Update__Input_Accelerate__Addition_Ratio(ref Speed, Input_Direction);
				// Each step adds a signed increment of standard * accelerate * addition ratio. The
				// result is then hard-clamped to the full turbo range on either side.
				float              target_Accelerate = (mag.character.speed.x.standard * Accelerate_Ratio * accelerate_Addition_Ratio).TiMe()*Input_Direction;
				float                     target     = Speed+target_Accelerate;
				float                       limit    = mag.character.speed.x.standard *Limit_Ratio;
				float       limit_Standard_Temporary = mag.character.speed.x.standard *mag.character.state.standard.air._broom_Fly.speed.max_Ratio.standard*mag.character.state.standard.air._broom_Fly.speed.max_Ratio.turbo;

				Check_Target_Inside (ref    Speed, target,    limit_Standard_Temporary.Opposite(), limit_Standard_Temporary);
				// If speed is beyond the current limit, for example after turbo is released, it is
				// eased back with the decelerate step toward that limit instead of being cut.
				if (Speed.Outside    (limit.Opposite(), limit)) {
					int                     direction = Broom_Fly__Update__Input__Direction(Speed);
					float                      target_Limit      =  limit * direction;

					target_Accelerate = (mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.decelerate_Ratio).TiMe().Opposite()*direction;
					target            = Speed + target_Accelerate;
					Check_Target_Across (ref    Speed, target,    target_Limit);
				}
			}
				/// <summary>
				/// Returns opposite_Ratio when the speed is negative with input equal to right, or
				/// positive with input equal to left. Otherwise it returns 1, including when speed
				/// is 0.
				/// </summary>
				float Broom_Fly__Update__Input_Accelerate__Addition_Ratio (ref float Speed, int Input_Direction) {
					float addition_Ratio = 1;
					if        (Speed < 0) {
						if (Input_Direction == right) {
							Set(ref addition_Ratio, mag.character.state.standard.air._broom_Fly.speed.opposite_Ratio);
						}
					} else if (Speed > 0) {
						if (Input_Direction == left) {
							Set(ref addition_Ratio, mag.character.state.standard.air._broom_Fly.speed.opposite_Ratio);
						}
					}

					return addition_Ratio;
				}
			void      Broom_Fly__Update__Input__Decelerate (ref float Speed) {
				// With no input, a moving broom slows toward 0. Float states are skipped so the
				// bob in Broom_Fly__Update__Float is left alone.
				if (!mag.character.state.term.standard.Broom_Fly__Float(ply.state) && Speed != 0) {
					int                direction = Broom_Fly__Update__Input__Direction(Speed);
					float               target_Accelerate = (mag.character.speed.x.standard * mag.character.state.standard.air._broom_Fly.speed.decelerate_Ratio).TiMe().Opposite() *direction;
					float                      target     = Speed + target_Accelerate;
					Check_Target_Across              (ref    Speed,          target, 0);
				}
			}
				int Broom_Fly__Update__Input__Direction (float Speed) {
					// Zero speed counts as left.
					if (Speed > 0) return right;
					else return left;
				}
			void                  Broom_Fly__Update__Float () {
				if (mag.character.state.term.standard.Broom_Fly__Float(ply.state)) {
					// While floating, speed.y accelerates in the stored float direction. When it
					// reaches that direction's limit, it is set to the limit and the direction
					// flips. For example, limit 1 going up, speed 0.9 and a step of 0.2 give a
					// target of 1.1, so speed.y becomes 1 and the direction becomes down.
					float accelerate  = mag.character.state.standard.air._broom_Fly.speed._float.accelerate.TiMe() *ply.states._broom_Fly._float.direction;
					float target      = ply.phy.speed.y + accelerate;
					float limit       = mag.character.state.standard.air._broom_Fly.speed._float.limit *ply.states._broom_Fly._float.direction;
					if (Term__Broom_Fly__Update__Float__Change_Direction(target, limit)) {
				        Set(ref ply.phy.speed.y,                                   limit);
				        Set(ref ply.states._broom_Fly._float.direction, ply.states._broom_Fly._float.direction.Opposite());
					} else Set(ref ply.phy.speed.y,                                 target);
				}
			}
				bool Term__Broom_Fly__Update__Float__Change_Direction (float Target, float Limit) {
					// Direction up compares against the limit with >=. Any other direction
					// compares with <=.
					if (ply.states._broom_Fly._float.direction == up) {
						if (Target >= Limit) return true;
					} else if (Target <= Limit) return true;
					return false;
				}
			void Broom_Fly__Update__Speed_Add () {
				// Add values are overwritten rather than accumulated, and only for a non-zero
				// axis. A zero axis leaves speed.add untouched.
				if (ply.phy.speed.x != 0) Set(ref ply.phy.speed.add.x, ply.phy.speed.x .TiMe());
				if (ply.phy.speed.y != 0) Set(ref ply.phy.speed.add.y, ply.phy.speed.y .TiMe());
			}
			void Broom_Fly__Update__Sprite () {
				// Any directional input while floating returns to the move state of the same pose,
				// standard or side.
				if (mag.input.direction.horizontal != mag.input.directions._null || mag.input.direction.vertical != mag.input.directions._null) {
					if (mag.character.state.term.standard.Broom_Fly__Float(ply.state)) {
						if        (mag.character.state.term.standard.Broom_Fly__Float__Standard(ply.state)) {
							Broom_Fly_Move_Standard();
						} else if (mag.character.state.term.standard.Broom_Fly__Float__Side(ply.state)) {
							Broom_Fly_Move_Side();
						}
					}
				}
				if (mag.input.direction.horizontal != mag.input.directions._null) {
					if        (mag.input.direction.horizontal == right) {
						// When pressing against the current facing, the state switches to the
						// standard pose once speed passes the change_Direction threshold. The
						// facing flips once speed.x reaches zero or the new sign.
						if (ply.phy.direction == left) {
							if (ply.phy.speed.x >= mag.character.state.standard.air._broom_Fly.speed.change_Direction.Opposite() && !mag.character.state.term.standard.Broom_Fly__Move__Standard(ply.state)) {
								Broom_Fly_Move_Standard();
							}
							if (ply.phy.speed.x >= 0) {
								ply.Direction(ply.phy.direction.Opposite());
							}
						} else {
							// When pressing along the current facing, the state switches to the
							// side pose once speed exceeds the threshold in that direction.
							if (!mag.character.state.term.standard.Broom_Fly__Move__Side(ply.state) && ply.phy.speed.x >= mag.character.state.standard.air._broom_Fly.speed.change_Direction) {
								Broom_Fly_Move_Side();
							}
						}
					} else {
						if (ply.phy.direction == right) {
							if (ply.phy.speed.x <= mag.character.state.standard.air._broom_Fly.speed.change_Direction && !mag.character.state.term.standard.Broom_Fly__Move__Standard(ply.state)) {
								Broom_Fly_Move_Standard();
							}
							if (ply.phy.speed.x <= 0) {
								ply.Direction(ply.phy.direction.Opposite());
							}
						} else {
							if (!mag.character.state.term.standard.Broom_Fly__Move__Side(ply.state) && ply.phy.speed.x <= mag.character.state.standard.air._broom_Fly.speed.change_Direction.Opposite()) {
								Broom_Fly_Move_Side();
							}
						}
					}
				}
			}
			void Broom_Fly__Update__Effect () {
				// Trail effects spawn only in move states, once per effect interval.
				if (mag.character.state.term.standard.Broom_Fly__Move(ply.state) &&
					Term_Timer(ref     ply.states._broom_Fly.effect.timer, mag.character.state.standard.air._broom_Fly.effect.interval)) {
					mag.character.state.standard.air.Broom_Fly_Effect(ply.image, ply.state, ply.dressing_Id[_Dressing._type.handheld]);
				}
			}
		void Term__Broom_Fly__Float_Check (float Speed_Y_Prev) {
			// Floating starts only when both speeds are exactly zero with no input. A previous
			// speed.y at or below zero starts the bob upward, otherwise downward. The float pose
			// matches the current move pose, and the body tilt resets.
			if (!mag.character.state.term.standard.Broom_Fly__Float(ply.state) &&
				mag.input.direction.horizontal == mag.input.directions._null && mag.input.direction.vertical == mag.input.directions._null &&
				ply.phy.speed.x == 0 && ply.phy.speed.y == 0) {
				if (Speed_Y_Prev <= 0) {
					Set(ref ply.states._broom_Fly._float.direction, up);
				} else {
					Set(ref ply.states._broom_Fly._float.direction, down);
				}
				if        (mag.character.state.term.standard.Broom_Fly__Move__Standard(ply.state)) {
					Broom_Fly_Float_Standard();
				} else if (mag.character.state.term.standard.Broom_Fly__Move__Side(ply.state)) {
					Broom_Fly_Float_Side();
				}
				AngleZero(ply.image.body_Middle_Root);
			}
		}
		void Broom_Fly__Update__Check_Dressing () {
			// If the handheld item is no longer a broom, the player drops into Jump from.level.
			if (!mag.dressing.handheld.Term__Broom(ply.dressing_Id[_Dressing._type.handheld]))
				Jump(ply.states._jump.from.level);	
		}

	public void Broom_Fly__Start () {
		// The mount phase lasts handheld_Angle.time on the sprite timer, starting from the
		// configured handheld angle.
		state.                      _Set(mag.character.state._id.broom_Fly.start,  0, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.time);
		AngleSet             (ply.image.handheld_Angle, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.start);
		Zero                           (ref ply.states._broom_Fly.effect.timer);
		ply.sound.Play_Send             (_Sound._id.se.sit);
	}
		void Broom_Fly__Start__Update () {
			// Once the mount timer expires, the broom enters the standard move state. Until then,
			// the handheld angle follows its curve.
			if (mag.character.state.term.standard.Broom_Fly__Start(ply.state)) {
				if (Term_Timer(ref ply._sprite.timer, ply._sprite.time)) {
					Broom_Fly_Move_Standard();
				} else {
					AngleSet(ply.image.handheld_Angle, mag.character.state.standard.air._broom_Fly.start.handheld_Angle.anim.Evaluate(ply._sprite.timer));
				}
			}
		}

	/// <summary>
	/// These four setters only switch the broom state id and leave speeds untouched.
	/// Broom_Fly__Update picks its behavior from these ids.
	/// </summary>
	public void Broom_Fly_Move_Standard () {
		state  ._Set(mag.character.state._id.broom_Fly.move.standard);
	}
	public void Broom_Fly_Move_Side () {
		state  ._Set(mag.character.state._id.broom_Fly.move.side);
	}
	public void Broom_Fly_Float_Standard () {
		state  ._Set(mag.character.state._id.broom_Fly._float.standard);
	}
	public void Broom_Fly_Float_Side () {
		state  ._Set(mag.character.state._id.broom_Fly._float.side);
	}
}
