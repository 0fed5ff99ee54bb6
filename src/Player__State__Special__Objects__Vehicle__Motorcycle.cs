/*
 * Runs the motorcycle ride for a player object. Start_ binds a world object, swaps to the
 * motorcycle collider, sets the side ground idle state and starts the engine loop; End__Idle or
 * End__Moving hand the object back with a release position (and speed, when moving) and restore
 * the standard collider. Between these, the per-state update entry points (Idle__Ground__Update,
 * Idle__Air__Update, Brake__Update, Operate__Update, Jump__Update) combine shared helpers for
 * speed, body tilt, shake, image, brake smoke and horn. Each state exists in a side and a standard
 * family, and transitions keep the current family. Ride data is kept in ply.states._motorcycle
 * (sound, step, timer, time) and in ply.phy.
 */
using UnityEngine;


public class Player__State__Special__Objects__Vehicle__Motorcycle : MyBehaviour {
	/// <summary>
	/// These references are read throughout and never assigned in this class, so they must be set
	/// before any method here runs.
	/// </summary>
	public                         Manager                        mag;
	public                         Player__Manager                ply;
	public Player__Sprite          sprite;
	public Player__State           state;
	public Player__State__Special  special;
	public                         Player__State__Special__Objects     objects;
	public Player__State__Special__Objects__Vehicle             vehicle;

	/// <summary>
	/// Does nothing if Objects_Bind returns false. After a successful bind it records the bound
	/// object, places it, notifies mag.objects and mag.multi.passage with the bound ids, and then
	/// sets up collider, state, body pose, effect timer and sound.
	/// </summary>
	public void Start_ (int Script_Id, int Object_Id) {
		if (ply.Objects_Bind (Script_Id, Object_Id, ply.states._ride.id) == false) {
			return;
		}
		ply.objects.motorcycle = ply.objects.cls.motorcycle;
		ply.Objects_Bind_Position (mag.character.state.special.objects._motorcycle.objects.position.sprite);
		mag.objects.Ride (ply.objects.script_Id, ply.objects.object_Id);
		mag.multi.passage.Objects_Ride (ply.objects.script_Id, ply.objects.object_Id, ply.objects.parent_Id);
		// Advanced only after a successful bind, so a rejected bind leaves the ride id unchanged.
		ply.states._ride.id++;
		special.UI_Enable (false);
		ply.Position_Y_offset (mag.character.state.special.objects._motorcycle.position_Y_Offset);
		// Collider is swapped to the motorcycle size before Position_Bottom_Offset recomputes the
		// bottom position from it; End puts the standard collider back.
		mag.physics.Collider_Set (ref ply.phy, mag.character.collider.motorcycle.pivot, mag.character.collider.motorcycle.size.width, mag.character.collider.motorcycle.size.height);
		mag.physics.Position_Bottom_Offset (ref ply.phy);
		// Every ride begins in the side ground idle state, which also zeroes speed and applies
		// idle visuals and sound.
		Side__Idle__Ground ();
		Start__Root ();
		// Seeds the effect timer that Update__Effect__Brake checks, using the standing brake
		// effect interval.
		mag.character.effect.State__New__and__Time (ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
		Start__Sound ();
	}

	/// <summary>
	/// On flat ground the body offset and tilt are reset to zero. On a slope the body is lowered by
	/// position_Y_Offset and tilted to +max going up or -max going down, using the bicycle angle
	/// limit. Either way the shake cycle is restarted.
	/// </summary>
	private void Start__Root () {
		if (mag.physics.Term_Contact_Slope (ply.phy) == false) {
			ply.Root_Position_Angle (0f, 0f);
		} else {
			ply.Root_Position_Y (mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);
			if (objects.Term__Angle__Slope_Up ()) {
				ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			} else if (objects.Term__Angle__Slope_Down ()) {
				ply.Root_Angle (MyExtension.Opposite (mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		}
		Shake__Start ();
	}
	/// <summary>
	/// Writes the idle id straight into the stored sound with Set, which bypasses the change check
	/// in Sound, so the idle loop is started even if idle was already stored.
	/// </summary>
	private void Start__Sound () {
		ply.sound.Play_Send (_Sound._id.se.motorcycle.start);
		Set (ref ply.states._motorcycle.sound, mag.character.state.special.objects._motorcycle.sound.idle);
		mag.sound.Motorcycle__Idle();
	}

	/// <summary>
	/// Teardown shared by both exit paths. Callers unbind and send the release data first, because
	/// Objects_Clear runs here.
	/// </summary>
	private void End () {
		ply.Objects_Clear ();
		if (ply.objects.motorcycle != null) {
			ply.objects.motorcycle = null;
		}
		// Reverses special.UI_Enable(false) from Start_.
		state.special.UI_Enable (true);
		mag.physics.Collider_Set (ref ply.phy, mag.character.collider.standard.pivot, mag.character.collider.standard.size.width, mag.character.collider.standard.size.height);
		ply.Root_Zero ();
		// All three engine loops are stopped because any one of them may be the current one.
		mag.sound.Motorcycle__Idle__Stop ();
		mag.sound.Motorcycle__Normal__Stop ();
		mag.sound.Motorcycle__Turbo__Stop ();
		ply.sound.Play_Send (_Sound._id.se.motorcycle.end);
	}

	/// <summary>
	/// Only when an object is bound: it unbinds, computes the release point as world position plus
	/// the _out offset, and tells the object and the network to ride out idle facing
	/// ply.phy.direction. End runs even when nothing was bound.
	/// </summary>
	public void End__Idle () {
		if (ply.objects.cls) {
			ply.Objects_Unbind ();
			// For example, a world position of (10, 2) with an _out of (1, 0) releases the object
			// at (11, 2).
			Vector2 _position__end = ply.phy.position.world + mag.character.state.special.objects._motorcycle.objects.position._out;
			ply.objects.motorcycle.State_Ride_Out_Idle (_position__end, ply.phy.direction);
			mag.multi.passage.Objects_Ride_Out_Idle (ply.objects.script_Id, ply.objects.parent_Id, _position__end, ply.phy.direction);
		}
		End ();
	}
	/// <summary>
	/// Same as End__Idle, but also passes the current x and y speed so the released object keeps
	/// the rider's motion.
	/// </summary>
	public void End__Moving () {
		if (ply.objects.cls) {
			ply.Objects_Unbind ();
			Vector2 _position__end = ply.phy.position.world + mag.character.state.special.objects._motorcycle.objects.position._out;
			ply.objects.motorcycle.State_Ride_Out_Move (_position__end, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
			mag.multi.passage.Objects_Ride_Out_Move (ply.objects.script_Id, ply.objects.parent_Id, _position__end, ply.phy.direction, ply.phy.speed.x, ply.phy.speed.y);
		}
		End ();
	}

	/// <summary>
	/// On a slope it applies the same offset and tilt as Start__Root. On flat ground the body is
	/// raised back to zero and, only while in a jump state, tilted to half the max angle. Otherwise
	/// the existing tilt is left for Update__Angle to ease back.
	/// </summary>
	public void Ground () {
		if (mag.physics.Term_Contact_Slope (ply.phy)) {
			ply.Root_Position_Y (mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);
			if (objects.Term__Angle__Slope_Up ()) {
				ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max);
			} else if (objects.Term__Angle__Slope_Down ()) {
				ply.Root_Angle (MyExtension.Opposite (mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		} else {
			ply.Root_Position_Y (0f);
			if (mag.character.state.term.special.Motorcycle__Jump (ply.state)) {
				ply.Root_Angle (MyExtension.Half (mag.character.state.special.objects._bicycle.sprite.body.angle.max));
			}
		}
	}

	/// <summary>
	/// Switches the engine loop only when the requested id differs from the stored one. A known id
	/// leaves exactly one of idle, normal or turbo playing. An unknown id is stored but touches no
	/// loop.
	/// </summary>
	private void Sound (int Sound) {
		if (ply.states._motorcycle.sound != Sound) {
			Set (ref ply.states._motorcycle.sound, Sound);
			if        (ply.states._motorcycle.sound == mag.character.state.special.objects._motorcycle.sound.idle) {
				mag.sound.Motorcycle__Idle ();
				mag.sound.Motorcycle__Normal__Stop ();
				mag.sound.Motorcycle__Turbo__Stop ();
			} else if (ply.states._motorcycle.sound == mag.character.state.special.objects._motorcycle.sound.normal) {
				mag.sound.Motorcycle__Idle__Stop ();
				mag.sound.Motorcycle__Normal ();
				mag.sound.Motorcycle__Turbo__Stop ();
			} else if (ply.states._motorcycle.sound == mag.character.state.special.objects._motorcycle.sound.turbo) {
				mag.sound.Motorcycle__Idle__Stop ();
				mag.sound.Motorcycle__Normal__Stop ();
				mag.sound.Motorcycle__Turbo ();
			}
		}
	}
	/// <summary>
	/// Plays the horn on the bound object if there is one, and the local self horn, and broadcasts
	/// it. Update__Sound stops all three when _up is released.
	/// </summary>
	public void Sound__Horn () {
		if (ply.objects.motorcycle != null) {
			ply.objects.motorcycle.Horn ();
		}
		mag.sound.Car__Horn (_Sound._id.se.car.horn.self);
		mag.multi.passage.Motorcycle_Horn_Play ();
	}

	/// <summary>
	/// Order matters: Update__State reads the speeds just computed by the two speed steps, and it
	/// may change the state that the speed line check uses.
	/// </summary>
	private void Update__Standard () {
		Update__Speed_X ();
		Update__Speed_Y ();
		Update__State ();
		Update__Standard__Speed_Line ();
	}

	/// <summary>
	/// Horizontal motion: bounce at borders, then acceleration in normal or turbo, or slowing down
	/// in brake, and finally Speed_Add_X applies the result in every state.
	/// </summary>
	private void Update__Speed_X () {
		if (mag.physics.Term_Border_Bounce_Horizontal (ply.phy)) {
			// A bounce reverses the speed only when grounded on this frame and the last one and
			// not on a slope; e.g. speed 4 with bounce_Ratio 0.5 becomes -2. In any other case the
			// speed is zeroed.
			if (ply.phy.contact.bottom_Prev
			 && ply.phy.contact.bottom
			 && mag.physics.Term_Contact_Slope(ply.phy) == false) {
				Set (ref ply.phy.speed.x, MyExtension.Opposite (ply.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.bounce_Ratio));
			} else {
				Zero (ref ply.phy.speed.x);
			}
		}
		if (mag.character.state.term.special.Motorcycle__Normal (ply.state) || mag.character.state.term.special.Motorcycle__Turbo (ply.state)) {
			// Turbo accelerates even without input; normal needs a horizontal direction held.
			if (mag.character.state.term.special.Motorcycle__Turbo (ply.state) || mag.input.direction.horizontal != mag.input.directions._null) {
				float _Max__Turbo,
					  _Max;
				_Max__Turbo = mag.character.state.special.objects._motorcycle.speed.x.max * mag.character.state.special.objects._motorcycle.speed.x.turbo_Ratio;
				_Max = mag.character.state.special.objects._motorcycle.speed.x.max;
				if (mag.character.state.term.special.Motorcycle__Turbo (ply.state)) {
					Set (ref _Max, _Max__Turbo);
				}
				// Growth stops once |speed| reaches the cap for the current mode. The clamp below
				// uses ±_Max__Turbo, so in normal mode a single step can end above _Max before
				// this check blocks further steps.
				if (Mathf.Abs (ply.phy.speed.x) < _Max) {
					int _direction;
					float _ratio;
					_direction = ply.phy.direction;
					_ratio = 1f;
					// Holding against the facing pushes toward the input at opposite_Ratio. Being
					// airborne then halves the ratio, so a reverse push in the air uses
					// opposite_Ratio / 2.
					if (mag.input.direction.horizontal != mag.input.directions._null
					 && mag.input.direction.horizontal != ply.phy.direction) {
						Set (ref _direction, mag.input.direction.horizontal);
						Set (ref _ratio, mag.character.state.special.objects._motorcycle.speed.x.opposite_Ratio);
					}
					if (ply.phy.contact.bottom == false) {
						Set (ref _ratio, _ratio.Half ());
					}
					float _speed_X__end;
					_speed_X__end = ply.phy.speed.x + MyExtension.TiMe (mag.character.state.special.objects._motorcycle.speed.x.max) * _direction * _ratio;
					Check_Target_Inside (ref ply.phy.speed.x, _speed_X__end, MyExtension.Opposite (_Max__Turbo), _Max__Turbo);
				}
			}
		} else if (mag.character.state.term.special.Motorcycle__Brake (ply.state)) {
			// Braking works only on the ground and only with speed left. It steps the speed by
			// TiMe(decelerate) against the direction that Speed_To_Direction gives, bounded at 0
			// by Check_Target_Across.
			if (ply.phy.contact.bottom && ply.phy.speed.x != 0f) {
				int _direction;
				float _speed_X__end;
				_direction = mag.physics.Speed_To_Direction (ply.phy.speed.x, ply.phy.direction);
				_speed_X__end = ply.phy.speed.x - MyExtension.TiMe (mag.character.state.special.objects._motorcycle.speed.x.decelerate) * _direction;
				Check_Target_Across (ref ply.phy.speed.x, _speed_X__end, 0f);
			}
		}
		ply.Speed_Add_X ();
	}
	/// <summary>
	/// Vertical motion. On a slope the speed follows the climb. Off a slope, or when airborne,
	/// gravity is applied down to fall_limit.
	/// </summary>
	private void Update__Speed_Y () {
		if (mag.physics.Term_Contact_Slope (ply.phy)) {
			// The body rose since the previous frame, so the vertical speed is derived from the
			// horizontal speed: for example speed x -3 with x_To_Y_Rate 0.5 gives +1.5, whatever
			// the sign. Otherwise, unless a jump is starting, the fall speed is applied to hold
			// the body to the slope.
			if (ply.prev.position.physics.y < ply.phy.position.world.y) {
				Set (ref ply.phy.speed.y, Mathf.Abs (ply.phy.speed.x) * mag.character.state.special.objects._motorcycle.speed.x_To_Y_Rate);
			} else if (mag.input.jump.start == false) {
				Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
			}
		}
		// This branch also covers grounded flat floor, where the gravity step is still applied.
		if (ply.phy.contact.bottom == false
		 || mag.physics.Term_Contact_Slope (ply.phy) == false) {
			if (ply.phy.speed.y > mag.character.speed.y.fall_limit) {
				float _speed_Y__end;
				_speed_Y__end = 0f;
				// While rising in a jump state, full gravity is applied. In all other cases
				// gravity is scaled by decelerate_Rate. Check_Target_Bigger keeps the result at or
				// above fall_limit.
				if (mag.character.state.term.special.Motorcycle__Jump (ply.state) && ply.phy.speed.y >= 0f) {
					Set (ref _speed_Y__end, ply.phy.speed.y - MyExtension.TiMe (mag.character.speed.y.gravity));
				} else {
					Set (ref _speed_Y__end, ply.phy.speed.y - MyExtension.TiMe (mag.character.speed.y.gravity) * mag.character.state.special.objects._motorcycle.speed.y.decelerate_Rate);
				}
				Check_Target_Bigger (ref ply.phy.speed.y, _speed_Y__end, mag.character.speed.y.fall_limit);
			}
			ply.Speed_Add_Y ();
		} else if (mag.input.jump.start) {
			ply.Speed_Add_Y ();
		}
	}

	/// <summary>
	/// First handles turning and the switch between the side and standard families, then the mode
	/// changes among normal, turbo, brake and idle.
	/// </summary>
	private void Update__State () {
		if (ply.phy.direction == right) {
			// Input against the facing turns the vehicle. A side-family state drops to standard
			// only once |speed| is at or below the turn speed.
			if (mag.input.direction.horizontal == mag.input.directions.left) {
				vehicle.Update__State__Change_Direction_To__Left ();
				if (mag.character.state.term.special.Motorcycle__Side (ply.state) && Mathf.Abs (ply.phy.speed.x) <= mag.character.state.special.objects._motorcycle.speed.x.turn) {
					State__Standard ();
				}
			} else if (mag.input.direction.horizontal == mag.input.directions.right &&
				mag.character.state.term.special.Motorcycle__Standard (ply.state) && ply.phy.speed.x > mag.character.state.special.objects._motorcycle.speed.x.turn) {
				State__Side ();
			}
		} else {
			if (mag.input.direction.horizontal == mag.input.directions.right) {
				vehicle.Update__State__Change_Direction_To__Right ();
				if (mag.character.state.term.special.Motorcycle__Side (ply.state) && Mathf.Abs (ply.phy.speed.x) <= mag.character.state.special.objects._motorcycle.speed.x.turn) {
					State__Standard ();
				}
			} else if (mag.input.direction.horizontal == mag.input.directions.left &&
				mag.character.state.term.special.Motorcycle__Standard (ply.state) && ply.phy.speed.x < MyExtension.Opposite (mag.character.state.special.objects._motorcycle.speed.x.turn)) {
				State__Side ();
			}
		}
		// Normal goes to turbo while action is held. With no horizontal input, on the ground and
		// no jump starting, it brakes instead.
		if (mag.character.state.term.special.Motorcycle__Normal (ply.state)) {
			if (mag.input.action.keep) {
				State__Turbo ();
			} else if (mag.input.direction.horizontal == mag.input.directions._null
				    && ply.phy.contact.bottom
					&& mag.input.jump.start == false) {
				Brake ();
			}
		} else if (mag.character.state.term.special.Motorcycle__Turbo (ply.state)) {
			if (mag.input.action.keep == false) {
				State__Normal ();
			}
		} else if (mag.character.state.term.special.Motorcycle__Brake (ply.state)) {
			// Brake returns to ground idle only once speed is exactly 0, which the brake step in
			// Update__Speed_X reaches because it is bounded at 0.
			if (ply.phy.speed.x == 0f) {
				Idle__Ground ();
			}
		}
	}
	private void Update__Standard__Speed_Line () {
		// Spawns a horizontal speed line behind the rider, opposite the facing, whenever the
		// effect system allows one during turbo. State__Turbo primes this with
		// Speed_Line__Instantiate__Start.
		if (mag.character.state.term.special.Motorcycle__Turbo (ply.state) && mag.effect._movement.Term__Speed_Line__Instantiate ()) {
			mag.effect.Set__Type (mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.motorcycle, ply.phy.direction.Opposite ());
		}
	}

	/// <summary>
	/// Eases the body tilt and vertical offset toward the pose the ground calls for. Each step is
	/// TiMe(max × body speed), so a max of 20 and a speed of 2 move TiMe(40) per call, and the
	/// Check_Target calls stop at the target.
	/// </summary>
	private void Update__Angle () {
		if (ply.phy.contact.bottom) {
			if (mag.physics.Term_Contact_Slope (ply.phy) == false) {
				// Just past the top of an up slope, the offset is eased back. On other flat ground
				// it snaps to 0.
				if (ply.phy.slope.up_End) {
					Update__Position_Y__Ground ();
				} else {
					ply.Root_Position_Y (0f);
				}
				if (ply.phy.root.angle != 0f) {
					float _speed__angle = 0f;
					if (ply.phy.root.angle > 0f) {
						Set (ref _speed__angle, ply.phy.root.angle - MyExtension.TiMe (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed));
					} else if (ply.phy.root.angle < 0f) {
						Set (ref _speed__angle, ply.phy.root.angle + MyExtension.TiMe (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed));
					} else {
						Set (ref _speed__angle, 0f);
					}
					Check_Target_Across (ref ply.phy.root.angle, _speed__angle, 0f);
					ply.Root_Angle (ply.phy.root.angle);
				}
			} else {
				// On a slope the offset snaps to position_Y_Offset, and the tilt eases toward +max
				// going up or -max going down, never past it.
				ply.Root_Position_Y (mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);
				if (objects.Term__Angle__Slope_Up ()) {
					if (ply.phy.root.angle < mag.character.state.special.objects._bicycle.sprite.body.angle.max) {
						float _speed__angle;
						_speed__angle = ply.phy.root.angle + MyExtension.TiMe (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed);
						Check_Target_Smaller (ref ply.phy.root.angle, _speed__angle, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
						ply.Root_Angle (ply.phy.root.angle);
					}
				} else if (objects.Term__Angle__Slope_Down ()) {
					float _Angle = MyExtension.Opposite (mag.character.state.special.objects._bicycle.sprite.body.angle.max);
					if (ply.phy.root.angle > _Angle) {
						float _speed__angle;
						_speed__angle = ply.phy.root.angle - MyExtension.TiMe (mag.character.state.special.objects._bicycle.sprite.body.angle.max * mag.character.state.special.objects._bicycle.sprite.body.speed);
						Check_Target_Bigger (ref ply.phy.root.angle, _speed__angle, _Angle);
						ply.Root_Angle (ply.phy.root.angle);
					}
				}
			}
		} else {
			// Airborne: the offset eases back up, and only a positive tilt is reduced toward 0. A
			// negative tilt is left as it is in the air.
			Update__Position_Y__Ground ();
			if (ply.phy.root.angle > 0f) {
				float _speed = 0f;
				if (ply.phy.contact.bottom) {
					Set (ref _speed, mag.character.state.special.objects._bicycle.sprite.body.speed);
				} else {
					Set (ref _speed, mag.character.state.special.objects._bicycle.sprite.body.speed * mag.character.state.special.objects._bicycle.sprite.body.speed_Ratio_Air);
				}
				float _speed__angle;
				_speed__angle = ply.phy.root.angle - MyExtension.TiMe (mag.character.state.special.objects._bicycle.sprite.body.angle.max * _speed);
				Check_Target_Bigger (ref ply.phy.root.angle, _speed__angle, 0f);
				ply.Root_Angle (ply.phy.root.angle);
			}
		}
	}
	/// <summary>
	/// Raises a negative body offset toward 0 with a step of TiMe(|position_Y_Offset| × body
	/// speed), and does not overshoot 0.
	/// </summary>
	private void Update__Position_Y__Ground () {
		if (ply.phy.root.position_Y < 0f) {
			float _speed__position_Y;
			_speed__position_Y = ply.phy.root.position_Y + MyExtension.TiMe (Mathf.Abs (mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed);
			Check_Target_Smaller (ref ply.phy.root.position_Y, _speed__position_Y, 0f);
			ply.Root_Position_Y (ply.phy.root.position_Y);
		}
	}
	private void Update__Position_Y__Slope () {
		if (ply.phy.root.position_Y > mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset) {
			float _speed__position_Y;
			_speed__position_Y = ply.phy.root.position_Y - MyExtension.TiMe (Mathf.Abs (mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset) * mag.character.state.special.objects._bicycle.sprite.body.speed);
			Check_Target_Bigger (ref ply.phy.root.position_Y, _speed__position_Y, mag.character.state.special.objects._motorcycle.sprite.body.position_Y_Offset);
			ply.Root_Position_Y (ply.phy.root.position_Y);
		}
	}

	/// <summary>
	/// Advances the rider image through the motorcycle animation, updating ply._sprite step and
	/// timer by reference.
	/// </summary>
	private void Update__Image () {
		mag.character.state.special.objects.Motorcycle__Image__Update (ref ply.image, ply.dressing_Id, ply._sprite.depth_Id, ply.state, ref ply._sprite.step, ply._sprite.step_Max, ref ply._sprite.timer);
	}

	/// <summary>
	/// Resets the shake cycle to step 1 with a zero timer and applies that step immediately, so
	/// rider and motorcycle start level.
	/// </summary>
	private void Shake__Start () {
		One (ref ply.states._motorcycle.step);
		Zero (ref ply.states._motorcycle.timer);
		Shake__Refresh ();
	}
	/// <summary>
	/// Sets the interval between shake steps: the normal time for idle and normal, the turbo time
	/// for turbo.
	/// </summary>
	private void Shake__Time (float Time_) {
		Set (ref ply.states._motorcycle.time, Time_);
	}
	/// <summary>
	/// Steps through 1..step_Max, looping, each time the timer reaches ply.states._motorcycle.time,
	/// and only refreshes the pose when the step changes.
	/// </summary>
	private void Update__Shake () {
		if (Term_Timer_Step_Loop (ref ply.states._motorcycle.step, 1, mag.character.state.special.objects._motorcycle.sprite.shake.step_Max, ref ply.states._motorcycle.timer, ply.states._motorcycle.time, true)) {
			Shake__Refresh ();
		}
	}
	/// <summary>
	/// Step 1 removes the offset; any other step applies the shake offset. The same offset goes to
	/// the rider root and the motorcycle body pivot so both move together.
	/// </summary>
	private void Shake__Refresh () {
		if (ply.states._motorcycle.step == 1) {
			ply.Root_Offset_Zero();
			if (ply.objects.motorcycle) {
				PosSet(ply.objects.motorcycle.body_Pivot, Vector2.zero);
			}
		} else {
			ply.Root_Offset(mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);
			if (ply.objects.motorcycle) {
				PosSet(ply.objects.motorcycle.body_Pivot, mag.character.state.special.objects._motorcycle.sprite.shake.position_Offset);
			}
		}
	}

	/// <summary>
	/// Emits brake smoke on dry ground at or above the speed limit, spaced by the effect timer
	/// seeded in Start_.
	/// </summary>
	private void Update__Effect__Brake () {
		if (ply.phy.contact.bottom && mag.physics.Term_Contact_Liquid (ply.phy) == false) {
			if (Mathf.Abs (ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit && mag.character.effect.Term__State__Timer (ref ply._effects, 0)) {
				Vector2 _position__offset = Vector2.zero;
				// On an up slope the smoke height follows the lowered body; e.g. base y 0.2, root
				// offset -0.5 and ratio 0.4 give 0.2 - 0.2 = 0.
				if (mag.physics.Term_Contact_Slope_Up (ply.phy)) {
					float _position_Y;
					_position_Y = mag.character.state.special.objects._motorcycle.effect.position_Offset.y + (ply.phy.root.position_Y * mag.character.state.special.objects._motorcycle.effect.slope_Position_Y_Ratio);
					Set (ref _position__offset, new Vector2 (mag.character.state.special.objects._motorcycle.effect.position_Offset.x, _position_Y));
				} else {
					Set (ref _position__offset, mag.character.state.special.objects._motorcycle.effect.position_Offset);
				}
				// Turns the local offset into a spawn position relative to ply.phy.
				Vector2 _position__instantiate = mag.physics.Position_Offset (ply.phy, _position__offset, 1, 1);
				mag.effect._Set (mag.effect._id.brake_Smoke, _position__instantiate, ply.phy.direction);
			}
		}
	}

	/// <summary>
	/// Checks only the first audio source of the self horn; the count check guards the index.
	/// Releasing _up while it plays stops the horn on the object, locally and over the network.
	/// </summary>
	private void Update__Sound () {
		if (_Sound._audio[_Sound._id.se.car.horn.self].audios.Count > 0) {
			if (_Sound._audio[_Sound._id.se.car.horn.self].audios[0].audio_Source.isPlaying) {
				if (mag.input._up.keep == false) {
					if (ply.objects.motorcycle != null) {
						ply.objects.motorcycle.Horn_End ();
					}
					mag.sound.Car__Horn__Stop (_Sound._id.se.car.horn.self);
					mag.multi.passage.Motorcycle_Horn_Stop ();
				}
			}
		}
	}

	/// <summary>
	/// Maps each standard-family state to its side twin. A state outside the list is left
	/// unchanged, but the bound object is still turned to its side sprite and depth.
	/// </summary>
	private void State__Side () {
		if        (ply.state == mag.character.state._id.motorcycle.standard.idle    .ground) {
			Side__Idle__Ground ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.idle    .air   ) {
			Side__Idle__Air ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.brake                ) {
			Side__Brake ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.operate .normal) {
			Side__Operate__Normal ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.operate .turbo ) {
			Side__Operate__Turbo ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.jump    .idle  ) {
			Side__Jump__Idle ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.jump    .normal) {
			Side__Jump__Normal ();
		} else if (ply.state == mag.character.state._id.motorcycle.standard.jump    .turbo ) {
			Side__Jump__Turbo ();
		}
		if (ply.objects.motorcycle) {
			ply.objects.motorcycle.Sprite_Direction (ply.objects.motorcycle.__sprite._direction.side);
			ply.objects.motorcycle.Sprite_Depth_Ride (ply._sprite.depth_Id);
		}
	}

	/// <summary>
	/// Reverse of State__Side: maps each side-family state to its standard twin and turns the bound
	/// object to its standard sprite.
	/// </summary>
	private void State__Standard () {
		if        (ply.state == mag.character.state._id.motorcycle.side.idle    .ground) {
			Standard__Idle__Ground ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.idle    .air   ) {
			Standard__Idle__Air ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.brake                  ) {
			Standard__Brake ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.operate .normal) {
			Standard__Operate__Normal ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.operate .turbo ) {
			Standard__Operate__Turbo ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.jump    .idle  ) {
			Standard__Jump__Idle ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.jump    .normal) {
			Standard__Jump__Normal ();
		} else if (ply.state == mag.character.state._id.motorcycle.side.jump    .turbo ) {
			Standard__Jump__Turbo ();
		}
		if (ply.objects.motorcycle) {
			ply.objects.motorcycle.Sprite_Direction (ply.objects.motorcycle.__sprite._direction.standard);
			ply.objects.motorcycle.Sprite_Depth_Ride (ply._sprite.depth_Id);
		}
	}

	/// <summary>
	/// Only operate turbo and jump turbo have a normal twin; other states are not changed.
	/// </summary>
	private void State__Normal () {
		if        (mag.character.state.term.special.Motorcycle__Operate__Turbo (ply.state)) {
			Operate__Normal ();
		} else if (mag.character.state.term.special.Motorcycle__Jump__Turbo (ply.state)) {
			Jump__Normal ();
		}
	}
	/// <summary>
	/// Speed lines are primed even when the state is not one that switches to turbo.
	/// </summary>
	private void State__Turbo () {
		if        (mag.character.state.term.special.Motorcycle__Operate__Normal (ply.state)) {
			Operate__Turbo ();
		} else if (mag.character.state.term.special.Motorcycle__Jump__Normal (ply.state)) {
			Jump__Turbo ();
		}
		mag.effect._movement.Speed_Line__Instantiate__Start ();
	}

	/// <summary>
	/// Visual modes of the bound object, each skipped when none is bound. Idle uses the normal
	/// shake time with wheel and fire off, normal turns the wheel on, and turbo switches to the
	/// turbo shake time with fire on as well.
	/// </summary>
	private void State__Motorcycle__Idle () {
		if (ply.objects.motorcycle) {
			Shake__Time (mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
			ply.objects.motorcycle.Wheel_Enable (false);
			ply.objects.motorcycle.Fire_Enable (false);
		}
	}
	private void State__Motorcycle__Normal () {
		if (ply.objects.motorcycle) {
			Shake__Time (mag.character.state.special.objects._motorcycle.sprite.shake._time.normal);
			ply.objects.motorcycle.Wheel_Enable (true);
			ply.objects.motorcycle.Fire_Enable (false);
		}
	}
	private void State__Motorcycle__Turbo () {
		if (ply.objects.motorcycle) {
			Shake__Time (mag.character.state.special.objects._motorcycle.sprite.shake._time.turbo);
			ply.objects.motorcycle.Wheel_Enable (true);
			ply.objects.motorcycle.Fire_Enable (true);
		}
	}

	/// <summary>
	/// Sets the state together with the motorcycle image step value and 0f. Brake, operate normal
	/// and jump normal/turbo are set through this; the others call state._Set with the id only.
	/// </summary>
	private void State__Set (int State) {
		state._Set (State, _Image.__state.step.motorcycle, 0f);
	}

	/// <summary>
	/// Keeps the current family; a state in neither family is left unchanged.
	/// </summary>
	public void Idle__Ground () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Idle__Ground ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Idle__Ground ();
		}
	}
	private void Idle__Ground_ () {
		// Ground idle always stops the rider, so a ride begins at rest.
		ply.Speed_Zero ();
		State__Motorcycle__Idle ();
		Sound (mag.character.state.special.objects._motorcycle.sound.idle);
	}
	private void Side__Idle__Ground () {
		state._Set (mag.character.state._id.motorcycle.side.idle.ground);
		Idle__Ground_ ();
	}
	private void Standard__Idle__Ground () {
		state._Set (mag.character.state._id.motorcycle.standard.idle.ground);
		Idle__Ground_ ();
	}
	/// <summary>
	/// Ground idle runs no speed or state update, so the rider stays put until another state is
	/// entered.
	/// </summary>
	public void Idle__Ground__Update () {
		Update__Angle ();
		Update__Shake ();
		Update__Sound ();
	}

	public void Idle__Air () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Idle__Air ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Idle__Air ();
		}
		// Idle visuals and sound apply even when neither family matched and the state was not
		// changed.
		State__Motorcycle__Idle ();
		Sound (mag.character.state.special.objects._motorcycle.sound.idle);
	}
	private void Side__Idle__Air () {
		state._Set (mag.character.state._id.motorcycle.side.idle.air);
	}
	private void Standard__Idle__Air () {
		state._Set (mag.character.state._id.motorcycle.standard.idle.air);
	}
	/// <summary>
	/// Airborne idle still runs the full motion update so gravity and state changes keep working.
	/// </summary>
	public void Idle__Air__Update () {
		Update__Standard ();
		Update__Angle ();
		Update__Shake ();
		Update__Sound ();
	}

	private void Brake () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Brake ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Brake ();
		}
		// Braking keeps the wheel visuals of normal mode while playing the idle engine loop.
		State__Motorcycle__Normal ();
		Sound (mag.character.state.special.objects._motorcycle.sound.idle);
	}
	private void Side__Brake () {
		State__Set (mag.character.state._id.motorcycle.side.brake);
	}
	private void Standard__Brake () {
		State__Set (mag.character.state._id.motorcycle.standard.brake);
	}
	public void Brake__Update () {
		Update__Standard ();
		Update__Angle ();
		Update__Image ();
		Update__Shake ();
		Update__Effect__Brake ();
		Update__Sound ();
	}

	/// <summary>
	/// From idle or brake, enters operate normal or turbo depending on whether action is held. From
	/// jump idle, enters the matching jump mode. Any other state is ignored.
	/// </summary>
	public void Operate () {
		if (mag.character.state.term.special.Motorcycle__Idle (ply.state) || mag.character.state.term.special.Motorcycle__Brake (ply.state)) {
			// Idle below the start speed is kicked to the start speed in the input direction; e.g.
			// start 2 with input -1 gives -2.
			if (mag.character.state.term.special.Motorcycle__Idle (ply.state) && Mathf.Abs (ply.phy.speed.x) < mag.character.state.special.objects._motorcycle.speed.x.start) {
				Set (ref ply.phy.speed.x, mag.character.state.special.objects._motorcycle.speed.x.start * mag.input.direction.horizontal);
			}
			if (mag.input.action.keep == false) {
				Operate__Normal ();
			} else {
				Operate__Turbo ();
			}
		} else if (mag.character.state.term.special.Motorcycle__Jump__Idle (ply.state)) {
			if (mag.input.action.keep == false) {
				Jump__Normal ();
			} else {
				Jump__Turbo ();
			}
		}
	}
	public void Operate__Update () {
		Update__Standard ();
		Update__Angle ();
		Update__Image ();
		Update__Shake ();
		Update__Effect__Brake ();
		Update__Sound ();
	}

	public void Operate__Normal () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Operate__Normal ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Operate__Normal ();
		}
		State__Motorcycle__Normal ();
		Sound (mag.character.state.special.objects._motorcycle.sound.normal);
	}
	private void Side__Operate__Normal () {
		State__Set (mag.character.state._id.motorcycle.side.operate.normal);
	}
	private void Standard__Operate__Normal () {
		State__Set (mag.character.state._id.motorcycle.standard.operate.normal);
	}

	public void Operate__Turbo () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Operate__Turbo ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Operate__Turbo ();
		}
		State__Motorcycle__Turbo ();
		Sound (mag.character.state.special.objects._motorcycle.sound.turbo);
	}
	private void Side__Operate__Turbo () {
		state._Set (mag.character.state._id.motorcycle.side.operate.turbo);
	}
	private void Standard__Operate__Turbo () {
		state._Set (mag.character.state._id.motorcycle.standard.operate.turbo);
	}

	/// <summary>
	/// Jump physics and the state change happen only when Term__Jump allows it, but the jump sound
	/// always plays.
	/// </summary>
	public void Jump () {
		if (objects.Term__Jump ()) {
			// Horizontal speed is scaled by jump_Ratio; e.g. speed 4 with ratio 0.5 leaves 2 on
			// take-off.
			Set (ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.jump_Ratio);
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);
			// Ground idle becomes jump idle, brake and normal become jump normal, and turbo
			// becomes jump turbo.
			if (mag.character.state.term.special.Motorcycle__Idle__Ground (ply.state)) {
				Jump__Idle ();
			} else if (mag.character.state.term.special.Motorcycle__Brake (ply.state) || mag.character.state.term.special.Motorcycle__Operate__Normal (ply.state)) {
				Jump__Normal ();
			} else if (mag.character.state.term.special.Motorcycle__Operate__Turbo (ply.state)) {
				Jump__Turbo ();
			}
			// Take-off resets the body offset to 0 and tilts the body to the full max angle.
			ply.Root_Position_Angle (0f, mag.character.state.special.objects._bicycle.sprite.body.angle.max);
		}
		mag.sound.Play (_Sound._id.se.jump);
	}
	/// <summary>
	/// Caps upward speed at input_Out (e.g. 8 becomes 3 with input_Out 3, while 2 is kept), maps
	/// each jump state back to idle air or operate, and lowers the tilt to half the max.
	/// </summary>
	public void Jump__Fall () {
		if (ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out) {
			Set (ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);
		}
		if (mag.character.state.term.special.Motorcycle__Jump__Idle (ply.state)) {
			Idle__Air ();
		} else if (mag.character.state.term.special.Motorcycle__Jump__Normal (ply.state)) {
			Operate__Normal ();
		} else if (mag.character.state.term.special.Motorcycle__Jump__Turbo (ply.state)) {
			Operate__Turbo ();
		}
		ply.Root_Angle (mag.character.state.special.objects._bicycle.sprite.body.angle.max.Half ());
	}
	/// <summary>
	/// Tilt is not eased here, so during a jump it stays as Jump or Jump__Fall set it. The image
	/// animates only in jump normal and jump turbo.
	/// </summary>
	public void Jump__Update () {
		Update__Standard ();
		if (mag.character.state.term.special.Motorcycle__Jump__Normal (ply.state)
		 || mag.character.state.term.special.Motorcycle__Jump__Turbo  (ply.state)) {
			Update__Image ();
		}
		Update__Shake ();
		Update__Sound ();
	}
	/// <summary>
	/// Family-preserving jump-mode setters: each picks the side or standard id, then applies the
	/// matching visuals and engine loop.
	/// </summary>
	private void Jump__Idle () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Jump__Idle ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Jump__Idle ();
		}
		State__Motorcycle__Idle ();
		Sound (mag.character.state.special.objects._motorcycle.sound.idle);
	}
	private void Side__Jump__Idle () {
		state._Set (mag.character.state._id.motorcycle.side.jump.idle);
	}
	private void Standard__Jump__Idle () {
		state._Set (mag.character.state._id.motorcycle.standard.jump.idle);
	}
	private void Jump__Normal () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Jump__Normal ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Jump__Normal ();
		}
		State__Motorcycle__Normal ();
		Sound (mag.character.state.special.objects._motorcycle.sound.normal);
	}
	private void Side__Jump__Normal () {
		State__Set (mag.character.state._id.motorcycle.side.jump.normal);
	}
	private void Standard__Jump__Normal () {
		State__Set (mag.character.state._id.motorcycle.standard.jump.normal);
	}
	private void Jump__Turbo () {
		if (mag.character.state.term.special.Motorcycle__Side (ply.state)) {
			Side__Jump__Turbo ();
		} else if (mag.character.state.term.special.Motorcycle__Standard (ply.state)) {
			Standard__Jump__Turbo ();
		}
		State__Motorcycle__Turbo ();
		Sound (mag.character.state.special.objects._motorcycle.sound.turbo);
	}
	private void Side__Jump__Turbo () {
		State__Set (mag.character.state._id.motorcycle.side.jump.turbo);
	}
	private void Standard__Jump__Turbo () {
		State__Set (mag.character.state._id.motorcycle.standard.jump.turbo);
	}
}
