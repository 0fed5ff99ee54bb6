/*
 * Drives a guest riding a motorcycle: mounting, the ride states, their per-frame updates, and
 * getting off. Start_ binds the guest to the vehicle, swaps in the motorcycle collider, tilts the
 * body to match the slope and starts the shake cycle. Each public state method sets a state id and
 * then configures the bike's wheel, fire and sprite facing. The matching Update methods apply the
 * speed physics, animation frames, shake and brake smoke. End__Idle and End__Moving hand the bike
 * back to its own ride-out state and restore the standard collider and root.
 */
using UnityEngine;

public class Guest__State__Special__Objects__Vehicle__Motorcycle : MyBehaviour {
	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	public Guest__State__Special__Objects__Vehicle vehicle;
	
	/// <summary>
	/// Nothing runs unless Objects_Bind succeeds. The motorcycle reference is taken from the bound
	/// object before positioning and Ride use it. The collider is swapped before Start__Root so
	/// that its slope contact check runs against the riding collider. The effect timer is armed
	/// last, using the brake-effect interval.
	/// </summary>
	public void Start_(int Script_Id, int Object_Id, string Parent_Name, int Parent_Id) {
		if(guest.Objects_Bind(Script_Id, Object_Id, Parent_Name, Parent_Id)) {
			guest.objects.motorcycle = guest.objects.cls.motorcycle;
			
			guest.Objects_Bind_Position(mag.character.state.special.objects._motorcycle.objects.position.sprite);
			
			mag.objects.Ride(guest.objects.script_Id, guest.objects.object_Id);
			
			mag.physics.Collider_Set(ref guest.phy, mag.character.collider.motorcycle.pivot, mag.character.collider.motorcycle.size.width, mag.character.collider.motorcycle.size.height);
			
			Start__Root();
			
			mag.character.effect.State__New__and__Time(ref guest._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
		}
	}
	/// <summary>
	/// Off a slope, the root position and angle are both zeroed. On a slope, the body is raised by
	/// the motorcycle's Y offset and tilted to plus or minus the bicycle's max body angle,
	/// depending on which slope direction test passes. If neither passes, the angle is left alone.
	/// The shake cycle always restarts here.
	/// </summary>
	private void Start__Root() {
		if(!mag.physics.Term_Contact_Slope(guest.phy)) {
			guest.Root_Position_Angle(MyBehaviour.zero, MyBehaviour.zero);
		} else {
			guest.Root_Position_Y(mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);
			
			if(vehicle.Term__Vehicle__Angle_Slope__Up()) {
				guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			} else if(vehicle.Term__Vehicle__Angle_Slope__Down()) {
				guest.Root_Angle(MyExtension.Opposite(mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		}
		
		Shake__Start();
	}
	/// <summary>
	/// Undoes what Start_ set up: it clears the binding, drops the motorcycle reference, restores
	/// the standard collider and zeroes the root offset and angle.
	/// </summary>
	private void End() {
		guest.Objects_Clear();
		
		if(guest.objects.motorcycle != null) {
			guest.objects.motorcycle = null;
		}
		
		mag.physics.Collider_Set(ref guest.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height);
		guest.Root_Zero();
	}
	
	/// <summary>
	/// The bike's ride-out call must come before End, because End sets guest.objects.motorcycle to
	/// null. Without a bound cls, only End runs.
	/// </summary>
	public void End__Idle(Vector2 Position, int Direction) {
		if(!!guest.objects.cls) {
			guest.Objects_Unbind();
			
			guest.objects.motorcycle.State_Ride_Out_Idle(Position, Direction);
		}
		
		End();
	}
	public void End__Moving(Vector2 Position, int Direction, float Speed_X, float Speed_Y) {
		if(!!guest.objects.cls) {
			guest.Objects_Unbind();
			
			guest.objects.motorcycle.State_Ride_Out_Move(Position, Direction, Speed_X, Speed_Y);
		}
		
		End();
	}
	
	/// <summary>
	/// The guest's horn sound plays even when no motorcycle is attached. Only the bike's own Horn
	/// call depends on the reference.
	/// </summary>
	public void Sound__Horn__Play() {
		if(guest.objects.motorcycle != null) {
			guest.objects.motorcycle.Horn();
		}
		
		guest.sound.Play(_Sound._id.se.car.horn.other, mag.sound._car_Horn.offset);
	}
	public void Sound__Horn__Stop() {
		if(guest.objects.motorcycle != null) {
			guest.objects.motorcycle.Horn_End();
		}
		
		mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.other);
	}
	
	private void Update__Standard() {
		Update__Speed_X();
		Update__Speed_Y();
	}
	/// <summary>
	/// On a horizontal border bounce, the bike rebounds only if it was on the ground this frame and
	/// the last one, and not on a slope. For example, speed.x 4 with bounce_Ratio 0.5 becomes -2.
	/// In every other case the horizontal speed is zeroed. The speed is added to the position
	/// afterward in both cases.
	/// </summary>
	private void Update__Speed_X() {
		// Bounce
		if(mag.physics.Term_Border_Bounce_Horizontal(guest.phy)) {
			if(guest.phy.contact.bottom_Prev && guest.phy.contact.bottom && !mag.physics.Term_Contact_Slope(guest.phy)) {
				MyBehaviour.Set(ref guest.phy.speed.x, MyExtension.Opposite(guest.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.bounce_Ratio));
			} else {
				MyBehaviour.Zero(ref guest.phy.speed.x);
			}
		}
		
		guest.Speed_Add_X();
	}
	/// <summary>
	/// Vertical motion is skipped entirely while standing on a slope, which keeps the bike from
	/// sliding down it.
	/// </summary>
	private void Update__Speed_Y() {
		// Fall
		if(!(guest.phy.contact.bottom && mag.physics.Term_Contact_Slope(guest.phy))) {
			// Gravity is only applied while speed.y is still above fall_limit. Rising during a
			// motorcycle jump uses full gravity. Any other case, including falling, subtracts
			// gravity scaled by decelerate_Rate. The result is written back through
			// Check_Target_Bigger with fall_limit as the bound.
			if(guest.phy.speed.y > mag.character.speed.y.fall_limit) {
				float gravity = MyBehaviour.zero_Float;
				
				if(mag.character.state.term.special.Motorcycle__Jump(guest.state)
				&& guest.phy.speed.y >= MyBehaviour.zero_Float) {
					// Ascend
					MyBehaviour.Set(ref gravity, guest.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity));
				} else {
					// Descent
					MyBehaviour.Set(ref gravity, guest.phy.speed.y - (MyExtension.TiMe(mag.character.speed.y.gravity) * mag.character.state.special.objects._motorcycle.speed.y.decelerate_Rate));
				}
				
				MyBehaviour.Check_Target_Bigger(ref guest.phy.speed.y, gravity, mag.character.speed.y.fall_limit);
			}
			
			guest.Speed_Add_Y();
		}
	}
	
	private void Update__Image() {
		mag.character.state.special.objects.Motorcycle__Image__Update(ref guest.image, guest.dressing_Id, guest._sprite.depth_Id, guest.state, ref guest._sprite.step, guest._sprite.step_Max, ref guest._sprite.timer);
	}
	
	/// <summary>
	/// Every shake cycle starts at step one with a fresh timer and the normal step time. Refresh is
	/// called at once so the first frame already shows the step-one pose.
	/// </summary>
	private void Shake__Start() {
		MyBehaviour.One(ref guest.states._motorcycle.step);
		MyBehaviour.Zero(ref guest.states._motorcycle.timer);
		
		Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
		
		Shake__Refresh();
	}
	private void Shake__Time(float Time_) {
		MyBehaviour.Set(ref guest.states._motorcycle.time, Time_);
	}
	/// <summary>
	/// The step loops from one up to shake.step_Max. The pose is refreshed only on the frames where
	/// the timer completes a step.
	/// </summary>
	private void Update__Shake() {
		if(MyBehaviour.Term_Timer_Step_Loop(ref guest.states._motorcycle.step, MyBehaviour.one, mag.character.state.special.objects._motorcycle.sprite.shake.step_Max, ref guest.states._motorcycle.timer, guest.states._motorcycle.time)) {
			Shake__Refresh();
		}
	}
	/// <summary>
	/// Step one is the rest pose, and every other step applies position_Offset. The guest root and
	/// the bike's body pivot move together, so rider and bike shake as one.
	/// </summary>
	private void Shake__Refresh() {
		if(guest.states._motorcycle.step == MyBehaviour.one) {
			guest.Root_Offset_Zero();
			
			if(!!guest.objects.motorcycle) {
				MyBehaviour.PosSet(guest.objects.motorcycle.body_Pivot, MyBehaviour.zero_Vector_2);
			}
		} else {
			guest.Root_Offset(mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);
			
			if(!!guest.objects.motorcycle) {
				MyBehaviour.PosSet(guest.objects.motorcycle.body_Pivot, mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);
			}
		}
	}
	
	/// <summary>
	/// Smoke appears only when the bike is grounded, out of liquid, moving at least the
	/// brake-effect speed limit in either direction, and the effect timer fires. On an upward slope
	/// the Y offset is raised in proportion to the root's Y position. For example, offset.y 0.2,
	/// root Y 0.5 and ratio 0.4 give 0.4.
	/// </summary>
	private void Update__Effect() {
		if(guest.phy.contact.bottom
		&& !mag.physics.Term_Contact_Liquid(guest.phy)
		&& Mathf.Abs(guest.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit
		
		// Timer
		&& mag.character.effect.Term__State__Timer(ref guest._effects, MyBehaviour.zero)) {
			Vector2 position = MyBehaviour.zero_Vector_2;
			
			if(mag.physics.Term_Contact_Slope_Up(guest.phy)) {
				float position_Y = mag.character.state.special.objects._motorcycle.effect.position_Offset.y + (guest.phy.root.position_Y * mag.character.state.special.objects._motorcycle.effect.slope_Position_Y_Ratio);
				
				MyBehaviour.Set(ref position, new Vector2(mag.character.state.special.objects._motorcycle.effect.position_Offset.x, position_Y));
			} else {
				MyBehaviour.Set(ref position, mag.character.state.special.objects._motorcycle.effect.position_Offset);
			}
			
			Vector2 effect__Position = mag.physics.Position_Offset(guest.phy, position, MyBehaviour.one, MyBehaviour.one);
			mag.effect._Set(mag.effect._id.brake_Smoke, effect__Position, guest.phy.direction);
		}
	}
	private void State__Side() {
		if(!!guest.objects.motorcycle) {
			guest.objects.motorcycle.Sprite_Direction(guest.objects.motorcycle.__sprite._direction.side);
			guest.objects.motorcycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
		}
	}
	private void State__Standard() {
		if(!!guest.objects.motorcycle) {
			guest.objects.motorcycle.Sprite_Direction(guest.objects.motorcycle.__sprite._direction.standard);
			guest.objects.motorcycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
		}
	}
	
	/// <summary>
	/// Idle stops the wheels and the fire. Normal runs the wheels without fire. Turbo runs both and
	/// switches the shake to the turbo step time, so only turbo changes the shake speed.
	/// </summary>
	private void State__Motorcycle__Idle() {
		if(!!guest.objects.motorcycle) {
			Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
			
			guest.objects.motorcycle.Wheel_Enable(false);
			
			guest.objects.motorcycle.Fire_Enable(false);
		}
	}
	private void State__Motorcycle__Normal() {
		if(!!guest.objects.motorcycle) {
			Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
			
			guest.objects.motorcycle.Wheel_Enable(true);
			
			guest.objects.motorcycle.Fire_Enable(false);
		}
	}
	private void State__Motorcycle__Turbo() {
		if(!!guest.objects.motorcycle) {
			Shake__Time(mag.character.state.special.objects._motorcycle.sprite.shake._time.turbo);
			
			guest.objects.motorcycle.Wheel_Enable(true);
			
			guest.objects.motorcycle.Fire_Enable(true);
		}
	}
	
	/// <summary>
	/// Used by the brake, operate and jump-normal/turbo states. It starts them on the motorcycle
	/// image step with a zero time. The idle and jump-idle states call state._Set with only the id
	/// instead.
	/// </summary>
	private void State__Set(int State) {
		state._Set(State,
		/*   Image   */_Image.__state.step.motorcycle,
		/*   Time    */MyBehaviour.zero_Float);
	}
	
	/// <summary>
	/// The ground idle zeroes speed, and its Update only shakes. The air idle keeps speed, and its
	/// Update still runs the physics.
	/// </summary>
	public void Idle__Ground() {
		guest.Speed_Zero();
		
		State__Motorcycle__Idle();
	}
	
	public void Side__Idle__Ground() {
		state._Set(mag.character.state._id.motorcycle.side.idle.ground);
		
		Idle__Ground();
		
		State__Side();
	}
	
	public void Standard__Idle__Ground() {
		state._Set(mag.character.state._id.motorcycle.standard.idle.ground);
		
		Idle__Ground();
		
		State__Standard();
	}
	
	public void Idle__Ground__Update() {
		Update__Shake();
	}
	
	public void Idle__Air() {
		State__Motorcycle__Idle();
	}
	
	public void Side__Idle__Air() {
		state._Set(mag.character.state._id.motorcycle.side.idle.air);
		
		Idle__Air();
		
		State__Side();
	}
	
	public void Standard__Idle__Air() {
		state._Set(mag.character.state._id.motorcycle.standard.idle.air);
		
		Idle__Air();
		
		State__Standard();
	}
	
	public void Idle__Air__Update() {
		Update__Standard();
		
		Update__Shake();
	}
	
	private void Brake() {
		State__Motorcycle__Normal();
	}
	
	public void Side__Brake() {
		State__Set(mag.character.state._id.motorcycle.side.brake);
		
		Brake();
		
		State__Side();
	}
	
	public void Standard__Brake() {
		State__Set(mag.character.state._id.motorcycle.standard.brake);
		
		Brake();
		
		State__Standard();
	}
	
	/// <summary>
	/// Brake and operate run the same per-frame sequence: physics, animation frame, shake, then
	/// brake smoke.
	/// </summary>
	public void Brake__Update() {
		Update__Standard();
		
		Update__Image();
		
		Update__Shake();
		
		Update__Effect();
	}
	
	public void Operate__Update() {
		Update__Standard();
		
		Update__Image();
		
		Update__Shake();
		
		Update__Effect();
	}
	
	public void Operate__Normal() {
		State__Motorcycle__Normal();
	}
	
	public void Side__Operate__Normal() {
		State__Set(mag.character.state._id.motorcycle.side.operate.normal);
		
		Operate__Normal();
		
		State__Side();
	}
	
	public void Standard__Operate__Normal() {
		State__Set(mag.character.state._id.motorcycle.standard.operate.normal);
		
		Operate__Normal();
		
		State__Standard();
	}
	
	public void Operate__Turbo() {
		State__Motorcycle__Turbo();
	}
	
	public void Side__Operate__Turbo() {
		State__Set(mag.character.state._id.motorcycle.side.operate.turbo);
		
		Operate__Turbo();
		
		State__Side();
	}
	
	public void Standard__Operate__Turbo() {
		State__Set(mag.character.state._id.motorcycle.standard.operate.turbo);
		
		Operate__Turbo();
		
		State__Standard();
	}
	
	/// <summary>
	/// The root position is reset and the body is tilted to the max body angle for every jump
	/// variant, idle included.
	/// </summary>
	public void Jump() {
		guest.Root_Position_Angle(MyBehaviour.zero, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
		
		guest.sound.Play(_Sound._id.se.jump);
	}
	/// <summary>
	/// Idle jumps skip Update__Image, so their frame is not animated during the jump. Physics and
	/// shake still run.
	/// </summary>
	public void Jump__Update() {
		Update__Standard();
		
		if(mag.character.state.term.special.Motorcycle__Jump__Normal(guest.state)
		|| mag.character.state.term.special.Motorcycle__Jump__Turbo(guest.state)) {
			Update__Image();
		}
		
		Update__Shake();
	}
	
	private void Jump__Idle() {
		State__Motorcycle__Idle();
	}
	
	/// <summary>
	/// The state is set before Jump__Idle and Jump, so the motorcycle state setup and the jump pose
	/// apply to the new state.
	/// </summary>
	public void Side__Jump__Idle() {
		state._Set(mag.character.state._id.motorcycle.side.jump.idle);
		
		Jump__Idle();
		
		Jump();
		
		State__Side();
	}
	
	public void Standard__Jump__Idle() {
		state._Set(mag.character.state._id.motorcycle.standard.jump.idle);
		
		Jump__Idle();
		
		Jump();
		
		State__Standard();
	}
	
	private void Jump__Normal() {
		State__Motorcycle__Normal();
	}
	
	public void Side__Jump__Normal() {
		State__Set(mag.character.state._id.motorcycle.side.jump.normal);
		
		Jump__Normal();
		
		Jump();
		
		State__Side();
	}
	
	public void Standard__Jump__Normal() {
		State__Set(mag.character.state._id.motorcycle.standard.jump.normal);
		
		Jump__Normal();
		
		Jump();
		
		State__Standard();
	}
	
	private void Jump__Turbo() {
		State__Motorcycle__Turbo();
	}
	
	public void Side__Jump__Turbo() {
		State__Set(mag.character.state._id.motorcycle.side.jump.turbo);
		
		Jump__Turbo();
		
		Jump();
		
		State__Side();
	}
	
	public void Standard__Jump__Turbo() {
		State__Set(mag.character.state._id.motorcycle.standard.jump.turbo);
		
		Jump__Turbo();
		
		Jump();
		
		State__Standard();
	}
}
