/*
 * Runs the player's bicycle-riding special state: mounting a world bicycle object, moving and
 * animating the rider each frame, and dismounting. Start_ binds the object, swaps in the bicycle
 * collider and sets a side idle state. The public entry methods (Normal, Lean, Brake, Jump, Ground
 * and their falls) switch sub-state, and each sub-state has an *__Update method that runs the
 * shared pipeline. That pipeline integrates X and Y speed, re-chooses side/standard pose and
 * normal/lean mode, then drives the sprite frame, bicycle sprite speed, body tilt and wheel sound.
 * All state lives on ply: phy for physics, states._bicycle for step/timer/sound, and
 * objects.bicycle for the ridden object. End__Idle and End__Moving release that object before End
 * restores the standard rider.
 */
using UnityEngine;

public class Player__State__Special__Objects__Vehicle__Bicycle : MyBehaviour
{
	public Manager mag;
	public Player__Manager ply;
	public Player__Sprite sprite;
	public Player__State state;
	public Player__State__Special special;
	public Player__State__Special__Objects objects;
	/// <summary>
	/// Used only to flip facing when the horizontal input opposes the current direction.
	/// </summary>
	public Player__State__Special__Objects__Vehicle vehicle;

	/// <summary>
	/// Mounting happens only when Objects_Bind accepts these ids with the current ride id; on
	/// failure nothing here changes. On success the ride id is incremented after use, so a later
	/// bind receives the next value.
	/// </summary>
	public void Start_(int Script_Id, int Object_Id)
	{
		if(ply.Objects_Bind(Script_Id, Object_Id, ply.states._ride.id))
		{
			ply.objects.bicycle = ply.objects.cls.bicycle;
			ply.Objects_Bind_Position(mag.character.state.special.objects._bicycle.objects.position.sprite);

			mag.objects.Ride(ply.objects.script_Id, ply.objects.object_Id);
			mag.multi.passage.Objects_Ride(ply.objects.script_Id, ply.objects.object_Id, ply.objects.parent_Id);
			ply.states._ride.id ++;
			special.UI_Enable(false);


			ply.Position_Y_offset(mag.character.state.special.objects._bicycle.position_Y_Offset);
			// The collider is resized to the bicycle dimensions first, and Position_Bottom_Offset
			// then runs on the body that already holds the new size.
			mag.physics.Collider_Set(ref ply.phy, mag.character.collider.bicycle.pivot, mag.character.collider.bicycle.size.width, mag.character.collider.bicycle.size.height);
			mag.physics.Position_Bottom_Offset(ref ply.phy);
			// Every mount begins in side idle, which zeroes speed and shows pedal step 1.
			Side__Idle();
			
			Start__Angle();

			ply.sound.Play_Send(_Sound._id.se.bicycle.pedal.start);
		}
	}
	/// <summary>
	/// Sets the opening tilt. On flat ground root offset and angle are zeroed. On a slope the root
	/// is lowered by the body offset and tilted to +max uphill or -max downhill; if neither slope
	/// test holds, the angle is left as it is.
	/// </summary>
	private void Start__Angle()
	{
		if(!mag.physics.Term_Contact_Slope(ply.phy))
			{ply.Root_Position_Angle(0f, 0f);}
		else
		{
			ply.Root_Position_Y(mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);
			if(objects.Term__Angle__Slope_Up())
				{ply.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);}
			else if(objects.Term__Angle__Slope_Down())
				{ply.Root_Angle(MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));}
		}
	}

	/// <summary>
	/// Shared teardown for both dismounts. It clears the bound object, re-enables the special UI,
	/// restores the standard collider and flat root, stops the wheel loop and plays the pedal-end
	/// sound.
	/// </summary>
	private void End()
	{
		ply.Objects_Clear();
		if(ply.objects.bicycle != null)
			{ply.objects.bicycle = null;}
		
		state.special.UI_Enable(true);
		mag.physics.Collider_Set(ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height);
		ply.Root_Position_Angle(0f, 0f);

		mag.sound.Bicycle__Wheel__Stop();
		ply.sound.Play_Send(_Sound._id.se.bicycle.pedal.end);
	}
	/// <summary>
	/// If an object is bound, it is unbound and handed an exit point (player world position plus
	/// the configured _out offset) and the facing, so it is left standing; the same data goes
	/// through multi.passage. End runs whether or not an object was bound.
	/// </summary>
	public void End__Idle()
	{
		if(ply.objects.cls)
		{
			ply.Objects_Unbind();

			Vector2 _position = ply.phy.position.world + mag.character.state.special.objects._bicycle.objects.position._out;
			// ply.objects.bicycle is still set at this point, and End clears it afterwards, so End
			// must run after this hand-off.
			ply.objects.bicycle.State_Ride_Out_Idle(_position, ply.phy.direction);
			mag.multi.passage.Objects_Ride_Out_Idle(ply.objects.script_Id, ply.objects.parent_Id, _position, ply.phy.direction);
		}
		End();		
	}
	/// <summary>
	/// Same as End__Idle, except the current X and Y speed are passed on so the released bicycle
	/// carries the rider's momentum.
	/// </summary>
	public void End__Moving()
	{
		if(ply.objects.cls)
		{
			ply.Objects_Unbind();

			Vector2 _position = ply.phy.position.world + mag.character.state.special.objects._bicycle.objects.position._out;
			ply.objects.bicycle.State_Ride_Out_Move(_position, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
			mag.multi.passage.Objects_Ride_Out_Move(ply.objects.script_Id, ply.objects.parent_Id, _position, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
		}
		End();
	}
	

	/// <summary>
	/// Starts riding in lean on a slope and in normal otherwise, and marks the wheel sound as
	/// wanted before starting it.
	/// </summary>
	public void Move__Start()
	{
		if(mag.physics.Term_Contact_Slope(ply.phy))
			{Lean();}
		else
			{Normal();}
		
		True(ref ply.states._bicycle.sound);
		mag.sound.Bicycle__Wheel();
	}

	/// <summary>
	/// Chooses the sub-state after landing or after leaving a brake. Stopped on the floor gives
	/// idle and flat moving ground gives normal; both first settle any jump tilt. On a slope the
	/// state becomes lean, and Update__Angle manages the tilt.
	/// </summary>
	public void Ground()
	{
		if(ply.phy.contact.bottom && ply.phy.speed.x == 0f)
		{
			Ground__Angle_From_Jump();
			Idle();
		}
		else if(mag.physics.Term_Contact_Slope(ply.phy))
			{Lean();}
		else
		{
			Ground__Angle_From_Jump();
			Normal();
		}
	}


	/// <summary>
	/// Only after a jump state, the root angle is set to half of max (max 20 gives 10);
	/// Update__Angle later eases it back to zero.
	/// </summary>
	private void Ground__Angle_From_Jump()
	{
		if(mag.character.state.term.special.Bicycle__Jump(ply.state))
			{ply.Root_Angle(MyExtension.Half(mag.character.state.special.objects._bicycle.sprite.body.angle.max));}
	}

	/// <summary>
	/// The bound object rings its bell if present, but the local bell sound and the network message
	/// are sent on every call.
	/// </summary>
	public void Sound__Bell()
	{
		if(ply.objects.bicycle != null)
		{
			ply.objects.bicycle.Bell();
		}

		mag.sound.Bicycle__Bell();
		mag.multi.passage.Bicycle_Bell();
	}

	//#########################################################################
	//	Update
	//#########################################################################
	private void Update__Standard()
	{
		Update__Speed_X();
		Update__Speed_Y();

		Update__State();

		Update__Effect();
	}

	private void Update__Speed_X()
	{
		// On hitting a horizontal border while on flat ground both this frame and last, speed is
		// reversed and scaled: 4 with bounce_Ratio 0.5 becomes -2. In the air or on a slope it is
		// zeroed.
		if(mag.physics.Term_Border_Bounce_Horizontal(ply.phy))
		{
			if(ply.phy.contact.bottom_Prev && ply.phy.contact.bottom && !mag.physics.Term_Contact_Slope(ply.phy))
				{Set(ref ply.phy.speed.x, MyExtension.Opposite(ply.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.bounce_Ratio));}
			else
				{Zero(ref ply.phy.speed.x);}
		}

		// Braking blocks both acceleration and coasting deceleration; Brake__Update__Movement
		// slows the bike instead.
		if(!mag.character.state.term.special.Bicycle__Brake(ply.state))
		{
			if(mag.input.direction.horizontal != mag.input.directions._null)
			{
				// Acceleration is applied only while below max. The factor dir is 1 when pushing
				// with the facing, accelerate_Opposite_Ratio when pushing against it, and halved
				// in the air. For example, a ratio of 1.5 in the air gives 0.75.
				if(Mathf.Abs(ply.phy.speed.x) < mag.character.state.special.objects._bicycle.speed.x.max)
				{
					float dir = 1f;
					if(mag.input.direction.horizontal != ply.phy.direction)
						{Set(ref dir, mag.character.state.special.objects._bicycle.speed.x.accelerate_Opposite_Ratio);}
					if(!ply.phy.contact.bottom)
						{Set(ref dir, MyExtension.Half(dir));}

					float num = ply.phy.speed.x + MyExtension.TiMe(mag.character.state.special.objects._bicycle.speed.x.accelerate)*mag.input.direction.horizontal*dir;
					// The candidate speed goes to Check_Target_Inside together with the -max..max
					// bounds.
					Check_Target_Inside(ref ply.phy.speed.x, num, MyExtension.Opposite(mag.character.state.special.objects._bicycle.speed.x.max), mag.character.state.special.objects._bicycle.speed.x.max);
				}
			}
			else if(ply.phy.contact.bottom && ply.phy.speed.x != 0f)
			{
				// With no input on the ground, speed moves toward zero along the sign returned by
				// Speed_To_Direction. Check_Target_Across receives 0 as its target.
				int dir = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);
				float num = ply.phy.speed.x - MyExtension.TiMe(mag.character.state.special.objects._bicycle.speed.x.decelerate)*dir;
				Check_Target_Across(ref ply.phy.speed.x, num, 0f);
			}
		}

		// Speed_Add_X runs on every path, including braking and max speed.
		ply.Speed_Add_X();
	}
	private void Update__Speed_Y()
	{
		// On a slope, if the body rose since the last frame, vertical speed follows horizontal:
		// |vx| 3 with x_To_Y_Rate 0.5 gives 1.5. Otherwise, unless a jump is starting, it is set
		// to the jump fall speed.
		if(mag.physics.Term_Contact_Slope(ply.phy))
		{
			if(ply.prev.position.physics.y < ply.phy.position.world.y)
				{Set(ref ply.phy.speed.y, Mathf.Abs(ply.phy.speed.x) * mag.character.state.special.objects._bicycle.speed.x_To_Y_Rate);}
			else if(!mag.input.jump.start)
				{Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);}
		}
		
		// Gravity applies when airborne or off a slope. A jump state that is still rising gets
		// full gravity; every other case gets gravity scaled by decelerate_Rate. Speed is held no
		// lower than fall_limit.
		if(!ply.phy.contact.bottom || !mag.physics.Term_Contact_Slope(ply.phy))
		{
			if(ply.phy.speed.y > mag.character.speed.y.fall_limit)
			{
				float num = 0f;
				if(mag.character.state.term.special.Bicycle__Jump(ply.state) && ply.phy.speed.y >= 0f)
					{Set(ref num, ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity));}
				else
					{Set(ref num, ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity)*mag.character.state.special.objects._bicycle.speed.y.decelerate_Rate);}

				Check_Target_Bigger(ref ply.phy.speed.y, num, mag.character.speed.y.fall_limit);
			}

			ply.Speed_Add_Y();
		}
		else if(mag.input.jump.start)
		{
			ply.Speed_Add_Y();
		}
	}
	/// <summary>
	/// True only at the top end of an up-slope while moving in the facing direction.
	/// </summary>
	private bool Term__Update__Speed_Y__Slope_Up_End()
	{
		if(ply.phy.slope.up_End)
		{
			if(ply.phy.direction == right && ply.phy.speed.x > 0f)
				{return true;}
			else if(ply.phy.direction == left && ply.phy.speed.x < 0f)
				{return true;}
		}

		return false;
	}

	private void Update__State()
	{
		// Pressing against the facing flips direction. A side pose at or below the turn speed then
		// drops to standard.
		if(ply.phy.direction == right)
		{
			if(mag.input.direction.horizontal == mag.input.directions.left)
			{
				vehicle.Update__State__Change_Direction_To__Left();

				if(mag.character.state.term.special.Bicycle__Side(ply.state) && Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._bicycle.speed.x.turn)
					{State__Standard();}
			}
			else if(mag.input.direction.horizontal == mag.input.directions.right)
			{
				// Pressing with the facing lifts standard to side once speed passes turn in that
				// direction. With turn 2 and facing right, vx 2.5 switches and 2 does not.
				if(mag.character.state.term.special.Bicycle__Standard(ply.state) && ply.phy.speed.x > mag.character.state.special.objects._bicycle.speed.x.turn)
					{State__Side();}
			}
		}
		else
		{
			if(mag.input.direction.horizontal == mag.input.directions.right)
			{
				vehicle.Update__State__Change_Direction_To__Right();

				if(mag.character.state.term.special.Bicycle__Side(ply.state) && Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._bicycle.speed.x.turn)
					{State__Standard();}
			}
			else if(mag.input.direction.horizontal == mag.input.directions.left)
			{
				if(mag.character.state.term.special.Bicycle__Standard(ply.state) && ply.phy.speed.x < MyExtension.Opposite(mag.character.state.special.objects._bicycle.speed.x.turn))
					{State__Side();}
			}
		}

		if(mag.character.state.term.special.Bicycle__Normal(ply.state))
		{
			if(mag.physics.Term_Contact_Slope(ply.phy))
				{Lean();}
		}
		else if(mag.character.state.term.special.Bicycle__Lean(ply.state))
		{
			// Lean returns to normal only off a slope, on the ground and not rising.
			if(!mag.physics.Term_Contact_Slope(ply.phy) && ply.phy.contact.bottom && ply.phy.speed.y <= 0f)
				{Normal();}
		}
	}


	/// <summary>
	/// Speed lines appear when vx lies outside ±(max × effect_Offset_Ratio), for example ±4.8 with
	/// max 6 and ratio 0.8. They point opposite the facing.
	/// </summary>
	private void Update__Effect()
	{
		float value = mag.character.state.special.objects._bicycle.speed.x.max*mag.character.state.special.objects._bicycle.speed.x.effect_Offset_Ratio;
		if(MyExtension.Outside_Equal(ply.phy.speed.x, MyExtension.Opposite(value), value))
		{
			if(mag.effect._movement.Term__Speed_Line__Instantiate())
				{mag.effect.Set__Type(mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.bicycle, MyExtension.Opposite(ply.phy.direction));}
		}
	}


	/// <summary>
	/// Frame time shrinks linearly with speed, min + range × (1 - |vx|/max). With min 0.05 and
	/// range 0.15, standing still gives 0.2, half speed 0.125 and max speed 0.05. The step loops
	/// from 1 to step_Max, and the sprite refreshes when it advances.
	/// </summary>
	private void Update__Sprite()
	{
		float time = mag.character.state.special.objects._bicycle.sprite.foot._time.min + mag.character.state.special.objects._bicycle.sprite.foot._time.range * (1f - Mathf.Abs(ply.phy.speed.x)/mag.character.state.special.objects._bicycle.speed.x.max);
		if(MyExtension.Term_Timer_Step_Loop(ref ply.states._bicycle.step, 1, mag.character.state.special.objects._bicycle.sprite.foot.step_Max, ref ply.states._bicycle.timer, time, true))
			{Update__Sprite__Refresh();}
	}
	private void Update__Sprite__Refresh()
	{
		// The step is 1-based, so it is reduced by one to index the image arrays; the bicycle
		// object receives the 1-based value.
		int num = ply.states._bicycle.step-1;

		if(mag.character.state.term.special.Bicycle__Side(ply.state))
		{
			if(mag.character.state.term.special.Bicycle__Sprite__Normal(ply.state))
				{sprite.Image_Set(_Image.state.bicycle.side.normal[num]);}
			else if(mag.character.state.term.special.Bicycle__Sprite__Lean(ply.state))
				{sprite.Image_Set(_Image.state.bicycle.side.lean[num]);}
		}
		else if(mag.character.state.term.special.Bicycle__Standard(ply.state))
		{
			if(mag.character.state.term.special.Bicycle__Sprite__Normal(ply.state))
				{sprite.Image_Set(_Image.state.bicycle.standard.normal[num]);}
			else if(mag.character.state.term.special.Bicycle__Sprite__Lean(ply.state))
				{sprite.Image_Set(_Image.state.bicycle.standard.lean[num]);}
		}

		if(ply.objects.bicycle)
			{ply.objects.bicycle.Sprite_Pedal(ply.states._bicycle.step);}
	}

	/// <summary>
	/// Only runs while an object is bound, feeding its sprite the absolute X speed.
	/// </summary>
	private void Update__Bicycle_Sprite_Speed()
	{
		if(ply.objects.bicycle)
			{Set(ref ply.objects.bicycle.__sprite.speed, Mathf.Abs(ply.phy.speed.x));}
	}


	private void Update__Angle()
	{
		// On flat ground the root height is restored, eased at an up-slope end and snapped
		// otherwise. The angle eases toward zero by max × speed per step, and Check_Target_Across
		// receives 0 as its target.
		if(ply.phy.contact.bottom)
		{
			if(!mag.physics.Term_Contact_Slope(ply.phy))
			{
				if(ply.phy.slope.up_End)
					{Update__Position_Y__Ground();}
				else
					{ply.Root_Position_Y(0f);}

				if(ply.phy.root.angle != 0f)
				{
					float num = 0f;
					if(ply.phy.root.angle > 0f)
						{Set(ref num, ply.phy.root.angle - MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max*mag.character.state.special.objects._bicycle.sprite.body.speed));}
					else if(ply.phy.root.angle < 0f)
						{Set(ref num, ply.phy.root.angle + MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max*mag.character.state.special.objects._bicycle.sprite.body.speed));}
					Check_Target_Across(ref ply.phy.root.angle, num, 0f);

					ply.Root_Angle(ply.phy.root.angle);
				}
			}
			else 
			{
				// On a slope the root snaps to the body offset, and the angle eases toward +max
				// uphill or -max downhill and stops there.
				ply.Root_Position_Y(mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);

				if(objects.Term__Angle__Slope_Up())
				{
					if(ply.phy.root.angle < mag.character.state.special.objects._bicycle.sprite.body.angle.max)
					{
						float num = ply.phy.root.angle + MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max*mag.character.state.special.objects._bicycle.sprite.body.speed);
						Check_Target_Smaller(ref ply.phy.root.angle, num, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
						ply.Root_Angle(ply.phy.root.angle);
					}
				}
				else if(objects.Term__Angle__Slope_Down())
				{
					if(ply.phy.root.angle > MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max))
					{
						float num = ply.phy.root.angle - MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max*mag.character.state.special.objects._bicycle.sprite.body.speed);
						Check_Target_Bigger(ref ply.phy.root.angle, num, MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
						ply.Root_Angle(ply.phy.root.angle);
					}
				}
			}
		}
		else
		{
			// In the air the root height eases back and a positive angle decays toward zero, at
			// the air ratio of the body speed. A negative angle is left unchanged.
			Update__Position_Y__Ground();

			if(ply.phy.root.angle > 0f)
			{
				float _Speed = 0f;
				if(ply.phy.contact.bottom)
					{Set(ref _Speed, mag.character.state.special.objects._bicycle.sprite.body.speed);}
				else
					{Set(ref _Speed, mag.character.state.special.objects._bicycle.sprite.body.speed * mag.character.state.special.objects._bicycle.sprite.body.speed_Ratio_Air);}

				float num = ply.phy.root.angle - MyExtension.TiMe(mag.character.state.special.objects._bicycle.sprite.body.angle.max*_Speed);
				Check_Target_Bigger(ref ply.phy.root.angle, num, 0f);

				ply.Root_Angle(ply.phy.root.angle);
			}
		}
	}

	/// <summary>
	/// Raises a lowered root toward zero by |offset| × speed per step. With offset -0.2 and speed
	/// 5, each step adds TiMe(1.0), capped at 0.
	/// </summary>
	private void Update__Position_Y__Ground()
	{
		if(ply.phy.root.position_Y < 0f)
		{
			float num = ply.phy.root.position_Y + MyExtension.TiMe(Mathf.Abs(mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset)*mag.character.state.special.objects._bicycle.sprite.body.speed);
			Check_Target_Smaller(ref ply.phy.root.position_Y, num, 0f);
			
			ply.Root_Position_Y(ply.phy.root.position_Y);
		}
	}
	/// <summary>
	/// The mirror of the ground easing: lowers the root toward the slope offset by the same amount
	/// per step and stops at the offset.
	/// </summary>
	private void Update__Position_Y__Slope()
	{
		if(ply.phy.root.position_Y > mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset)
		{
			float num = ply.phy.root.position_Y - MyExtension.TiMe(Mathf.Abs(mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset)*mag.character.state.special.objects._bicycle.sprite.body.speed);
			Check_Target_Bigger(ref ply.phy.root.position_Y, num, mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);
			
			ply.Root_Position_Y(ply.phy.root.position_Y);
		}
	}



	/// <summary>
	/// When the wheel audio has an instance that is playing, it stops once
	/// Term__Update__Sound__Stop holds. When it has no instance at all, the loop restarts above
	/// sound_Stop speed.
	/// </summary>
	private void Update__Sound()
	{
		if(_Sound._audio[_Sound._id.se.bicycle.wheel].audios.Count > 0)
		{
			if(_Sound._audio[_Sound._id.se.bicycle.wheel].audios[0].audio_Source.isPlaying && Term__Update__Sound__Stop())
			{
				False(ref ply.states._bicycle.sound);
				mag.sound.Bicycle__Wheel__Stop();
			}
		}
		else
		{
			if(Mathf.Abs(ply.phy.speed.x) > mag.character.state.special.objects._bicycle.speed.x.sound_Stop)
			{
				True(ref ply.states._bicycle.sound);
				mag.sound.Bicycle__Wheel();
			}
		}
	}

	/// <summary>
	/// Stopping needs the sound flag set, speed at or below sound_Stop, and either no horizontal
	/// input or a brake state.
	/// </summary>
	private bool Term__Update__Sound__Stop()
	{
		if(ply.states._bicycle.sound && Mathf.Abs(ply.phy.speed.x) <= mag.character.state.special.objects._bicycle.speed.x.sound_Stop)
		{
			if(mag.input.direction.horizontal == mag.input.directions._null)
				{return true;}
			if(mag.character.state.term.special.Bicycle__Brake(ply.state))
				{return true;}
		}
		
		return false;
	}


	//#########################################################################
	//	State
	//#########################################################################
	private void State__Side()
	{
		if(ply.state == mag.character.state._id.bicycle.standard.idle)
			{Side__Idle();}
		else if(ply.state == mag.character.state._id.bicycle.standard.normal)
			{Side__Normal();}
		else if(ply.state == mag.character.state._id.bicycle.standard.lean)
			{Side__Lean();}
		else if(ply.state == mag.character.state._id.bicycle.standard.brake)
			{Side__Brake();}
		else if(ply.state == mag.character.state._id.bicycle.standard.jump)
			{Side__Jump();}

		if(ply.objects.bicycle)
		{
			ply.objects.bicycle.Sprite_Direction(ply.objects.bicycle.__sprite._direction.side);
			ply.objects.bicycle.Sprite_Depth_Ride(ply._sprite.depth_Id);
		}

		mag.effect._movement.Speed_Line__Instantiate__Start();
	}
	/// <summary>
	/// The mirror of State__Side, mapping side sub-states to standard without starting speed lines.
	/// </summary>
	private void State__Standard()
	{
		if(ply.state == mag.character.state._id.bicycle.side.idle)
			{Standard__Idle();}
		else if(ply.state == mag.character.state._id.bicycle.side.normal)
			{Standard__Normal();}
		else if(ply.state == mag.character.state._id.bicycle.side.lean)
			{Standard__Lean();}
		else if(ply.state == mag.character.state._id.bicycle.side.brake)
			{Standard__Brake();}
		else if(ply.state == mag.character.state._id.bicycle.side.jump)
			{Standard__Jump();}

		if(ply.objects.bicycle)
		{
			ply.objects.bicycle.Sprite_Direction(ply.objects.bicycle.__sprite._direction.standard);
			ply.objects.bicycle.Sprite_Depth_Ride(ply._sprite.depth_Id);
		}
	}


	/// <summary>
	/// Keeps the current side/standard pose and changes only the sub-state; a state outside both
	/// poses changes nothing. Normal, Lean and Brake use the same pattern.
	/// </summary>
	private void Idle()
	{
		if(mag.character.state.term.special.Bicycle__Side(ply.state))
			{Side__Idle();}
		else if(mag.character.state.term.special.Bicycle__Standard(ply.state))
			{Standard__Idle();}
	}
	/// <summary>
	/// Stops the rider and resets the pedal to step 1 with a fresh timer, refreshing the sprite at
	/// once so the frame does not wait for the timer.
	/// </summary>
	private void Idle_()
	{
		ply.Speed_Zero();

		One(ref ply.states._bicycle.step);
		Zero(ref ply.states._bicycle.timer);
		Update__Sprite__Refresh();
	}
	private void Side__Idle()
	{
		state._Set(mag.character.state._id.bicycle.side.idle);
		Idle_();
	}
	private void Standard__Idle()
	{
		state._Set(mag.character.state._id.bicycle.standard.idle);
		Idle_();
	}
	/// <summary>
	/// Falling from idle switches to lean.
	/// </summary>
	public void Idle__Fall()
	{
		Lean();
	}
	/// <summary>
	/// Idle integrates no speed; it only settles the bicycle sprite, tilt and sound.
	/// </summary>
	public void Idle__Update()
	{
		Update__Bicycle_Sprite_Speed();
		Update__Angle();
		Update__Sound();
	}
	

	public void Normal()
	{
		if(mag.character.state.term.special.Bicycle__Side(ply.state))
			{Side__Normal();}
		else if(mag.character.state.term.special.Bicycle__Standard(ply.state))
			{Standard__Normal();}
	}
	private void Side__Normal()
	{
		state._Set(mag.character.state._id.bicycle.side.normal);
	}
	private void Standard__Normal()
	{
		state._Set(mag.character.state._id.bicycle.standard.normal);
	}
	public void Normal__Update()
	{
		Update__Standard();
		// After integration, stopping on the ground switches to idle, but the sprite, angle and
		// sound updates still run this frame.
		if(ply.phy.contact.bottom && ply.phy.speed.x == 0f)
			{Idle();}

		Update__Sprite();
		Update__Bicycle_Sprite_Speed();
		Update__Angle();
		Update__Sound();
	}


	private void Lean()
	{
		if(mag.character.state.term.special.Bicycle__Side(ply.state))
			{Side__Lean();}
		else if(mag.character.state.term.special.Bicycle__Standard(ply.state))
			{Standard__Lean();}
	}
	private void Side__Lean()
	{
		state._Set(mag.character.state._id.bicycle.side.lean);
	}
	private void Standard__Lean()
	{
		state._Set(mag.character.state._id.bicycle.standard.lean);
	}
	public void Lean__Update()
	{
		Update__Standard();
		// Same exit to idle as Normal__Update.
		if(ply.phy.contact.bottom && ply.phy.speed.x == 0f)
			{Idle();}

		Update__Sprite();
		Update__Bicycle_Sprite_Speed();
		Update__Angle();
		Update__Sound();
	}

	public void Brake()
	{
		if(mag.character.state.term.special.Bicycle__Side(ply.state))
			{Side__Brake();}
		else if(mag.character.state.term.special.Bicycle__Standard(ply.state))
			{Standard__Brake();}

		// Pedal step 2 is forced so the brake frame shows immediately. The general state step and
		// timer reset separately.
		Set(ref ply.states._bicycle.step, 2);
		Zero(ref ply.states._bicycle.timer);
		Update__Sprite__Refresh();

		Zero(ref ply.states.step);
		Zero(ref ply.states.timer);

		// Starts the effect timer that Brake__Update__Effect uses to pace smoke puffs.
		mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
		// The brake sound plays only when grounded.
		if(ply.phy.contact.bottom)
			{mag.sound.Bicycle__Brake();}
	}
	private void Side__Brake()
	{
		state._Set(mag.character.state._id.bicycle.side.brake);
	}
	private void Standard__Brake()
	{
		state._Set(mag.character.state._id.bicycle.standard.brake);
	}



	public void Brake__Update()
	{
		Update__Standard();
		Brake__Update__Movement();

		Brake__Update__Effect();

		Update__Bicycle_Sprite_Speed();
		Update__Angle();
		Update__Sound();
	}
	private void Brake__Update__Movement()
	{
		if(ply.phy.contact.bottom && ply.phy.speed.x != 0f)
		{
			// Braking deceleration is the coasting rate times the brake ratio, for example 0.2 × 3
			// = 0.6, applied toward zero.
			float dec = mag.character.state.special.objects._bicycle.speed.x.decelerate*mag.character.state.special.objects._bicycle.speed.x.decelerate_Brake_Ratio;
			int dir = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);

			float num = ply.phy.speed.x - MyExtension.TiMe(dec)*dir;
			Check_Target_Across(ref ply.phy.speed.x, num, 0f);
		}
	}
	private void Brake__Update__Effect()
	{
		// Smoke spawns only on the ground, out of liquid, at or above the speed limit, and when
		// the effect timer fires.
		if(ply.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(ply.phy) && Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit)
		{
			if(mag.character.effect.Term__State__Timer(ref ply._effects, 0))
			{
				Vector2 effect_position = Vector2.zero;
				// On an up-slope the smoke's Y follows the lowered root: brake.y + root Y × slope
				// ratio.
				if(mag.physics.Term_Contact_Slope_Up(ply.phy))
				{
					float y = mag.character.state.special.objects._bicycle.effect.position_Offset.brake.y + ply.phy.root.position_Y*mag.character.state.special.objects._bicycle.effect.position_Offset.slope_Position_Y_Ratio;
					Set(ref effect_position, new Vector2(mag.character.state.special.objects._bicycle.effect.position_Offset.brake.x, y));
				}
				else
					{Set(ref effect_position, mag.character.state.special.objects._bicycle.effect.position_Offset.brake);}

				Vector2 position = mag.physics.Position_Offset(ply.phy, effect_position);
				mag.effect._Set(mag.effect._id.brake_Smoke, position, (int)ply.phy.direction);
			}
		}
	}

	/// <summary>
	/// Leaving a brake reuses the landing choice in Ground.
	/// </summary>
	public void Brake__Out()
	{
		Ground();
	}

	public void Jump()
	{
		// When Term__Jump allows, X speed is scaled by jump_Ratio, Y speed is set to jump speed,
		// and the pedal resets while the body tilts to max.
		if(objects.Term__Jump())
		{
			Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.jump_Ratio);
			Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
			
			if(mag.character.state.term.special.Bicycle__Side(ply.state))
				{Side__Jump();}
			else if(mag.character.state.term.special.Bicycle__Standard(ply.state))
				{Standard__Jump();}

			One(ref ply.states._bicycle.step);
			Zero(ref ply.states._bicycle.timer);

			ply.Root_Position_Angle(0f, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
		}

		// The jump sound plays on every call, including when the jump is refused.
		mag.sound.Play(_Sound._id.se.jump);
	}
	private void Side__Jump()
	{
		state._Set(mag.character.state._id.bicycle.side.jump);
	}
	private void Standard__Jump()
	{
		state._Set(mag.character.state._id.bicycle.standard.jump);
	}



	public void Jump__Fall()
	{
		// Upward speed is capped at input_Out, so a faster rise is cut down to it.
		if(ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out)
			{Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);}

		// Holding action lands the rider in brake; otherwise the rider goes to normal. The tilt
		// drops to half of max either way.
		if(mag.input.action.keep)
			{Brake();}
		else
			{Normal();}

		ply.Root_Angle(MyExtension.Half(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
	}

	/// <summary>
	/// Jump skips Update__Angle and the pedal step, so the jump pose and tilt stay fixed until the
	/// state changes.
	/// </summary>
	public void Jump__Update()
	{
		Update__Standard();

		Update__Bicycle_Sprite_Speed();

		Update__Sound();
	}
}
