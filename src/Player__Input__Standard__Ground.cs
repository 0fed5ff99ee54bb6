/*
 * Chooses the player's next ground state each frame from keyboard-style input and touch input.
 * `_Update` runs a series of blocks, each guarded by a test of the current state id in
 * `ply.state`. Inside a block, checks run in priority order, and the first one that matches calls
 * one state setter on `state` and returns. If nothing in a block matches, evaluation falls through
 * to the later blocks. The many `Term__Touch__*` helpers scan the touches that start this frame
 * and try interactions in a fixed order, returning true on the first that acts so the caller
 * stops. Horizontal interaction offsets are multiplied by a face direction taken from the touch,
 * so the probe point mirrors to the touched side of the player.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond references to its collaborators. All decisions read `mag`
/// (input, tiles, objects, converters, character state ids) and `ply` (state id, physics, handheld,
/// temporary object ids), and all results are state changes made through `state`, `ply._state` or
/// `action`.
/// </summary>
public class Player__Input__Standard__Ground : MyBehaviour {	
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;		
	public Player__Input input;
	public Player__Input__Common common;
	public Player__Input__Standard standard;
	public Player__Input__Standard__Air air;	
	public Player__Input__Standard__Action action;

	/// <summary>
	/// `Direction_Prev` is only consulted by the squat and squat-fart blocks, where running needs a
	/// fresh press in the direction given by `Direction_Prev`. Each early return ends the frame's
	/// ground input handling, so the order of the checks inside a block is the priority order of
	/// the transitions.
	/// </summary>
	public void _Update (int Direction_Prev) {
		// Idle standing state. The platform drop-through test runs before the down-start squat
		// test, so when both hold on the same frame the drop-through jump wins and the squat is
		// never entered.
		if (mag.character.state.term.standard.Idle__Static (ply.state)) {
			if (input.Term__Platform__Down__Down ()) { 
				// A jump tagged as coming from a fall is used for dropping through a platform, as
				// opposed to the jump-from-jump used for a normal jump press.
				state.standard.air.Jump (ply.states._jump.from.fall, true); return;
			} // Platform Down Jump
			if (mag.input._down.start) { 
				state.standard.ground._static.squat.Idle ();
				return;
			} // Squat Start
			// Look-up start tries, in order: closing or opening an umbrella held in the handheld
			// slot, then mounting a ride-up vehicle, then the plain look-up pose.
			if (Term__Look_Up__Start ()) {
				// Reads the dressing id equipped in the handheld slot. Both umbrella checks test
				// that id, and the close check runs before the open check.
				int dressing_Id__Handheld = ply.dressing_Id[_Dressing._type.handheld];
				if (mag.dressing.handheld.Term__Umberlla__Close (dressing_Id__Handheld)) { state.standard.action.handheld.Umberlla__Close__Up (); return; }
				if (mag.dressing.handheld.Term__Umberlla__Open (dressing_Id__Handheld)) { state.standard.action.handheld.Umberlla__Open__Up (); return; }
				// `Term__Ride_Up` has already started the vehicle state when it returns true, so
				// returning here keeps the look-up pose from overwriting it.
				if (Term__Ride_Up ()) { return; }
				state.standard.ground._static.Look_Up ();
				return;
			} // Look Up
			// A held direction runs, or dashes when `Term__Dash` sees a still-timing run combo in
			// the same horizontal direction. Dash is passed false here.
			if (input.Term__Direction__Keep ()) {
				if (Term__Dash ()) { state.standard.ground.dynamic.Dash (false); return; }
				state.standard.ground.dynamic.Run__Standard ();
				return;
			} // Run
			// The continuous drop-through check comes after run, so a held direction takes
			// precedence over a held platform-down-jump input.
			if (input.Term__Platform__Down__Jump ()) { 
				state.standard.air.Jump (ply.states._jump.from.fall, true); return;
			} // Platform Down Continue Jump
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
			// `Term_To_Action_Ground` performs its own state change when it returns true, so this
			// block only needs to stop.
			if (action.Term_To_Action_Ground ()) { return; }

			// Touch is tested last, so any keyboard-style input on the same frame wins over a
			// touch.
			if (Term__Touch__Common ()) { return; }
		}
		// Idle while carrying objects. There is no squat here: down plus action puts the carried
		// objects down instead.
		if (mag.character.state.term.standard.Idle__Carry (ply.state)) {
			if (input.Term__Platform__Down__Down ()) { 
				state.standard.air.Jump__Carry (ply.states._jump.from.fall, true);
				return;
			} // Platform Down Jump Carry
			if (standard.Term__Down__Action ()) { 
				state.standard.ground._static.Pick__Objects__Down ();
				return;
			} // Objects Pick Down
			if (Term__Look_Up ()) { 
				state.standard.ground._static.Look_Up__Carry ();
				return;
			} // Look Up Carry
			if (input.Term__Direction__Keep ()) {
				if (Term__Dash ()) { state.standard.ground.dynamic.Dash__Carry (); return; }
				state.standard.ground.dynamic.Run__Carry ();
				return;
			} // Run Carry
			if (input.Term__Platform__Down__Jump ()) { 
				state.standard.air.Jump__Carry (ply.states._jump.from.fall, true);
				return;
			} // Platform Down Continue Jump Carry
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.jump, true); return; }
			// Pressing action while carrying first checks for a door tile at the standard toggle
			// offset and opens it with the carry action. Otherwise it begins charging a throw;
			// false is the argument given to `Throw__Charge`.
			if (mag.input.action.start) { 
				if (action.Term_Tile_Door (mag.character.state.standard.action._action.position.toggle.standard)) { state.standard.action.hand.Action__Carry (); return; } // Action Tile Door
				state.standard.action.objects.Throw__Charge (false);
				return;
			} // Throw Charge / Action Tile Door
			if (Term__Touch__Carry ()) { return; }
		}
		// Stunned while empty-handed. It mirrors the idle block but has no platform drop-through
		// on a down press and no umbrella or vehicle handling on look-up.
		if (mag.character.state.term.standard.Stun__Standard (ply.state)) {
			if (mag.input._down.start) { 
				state.standard.ground._static.squat.Idle ();
				return;
			} // Squat Start
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; } // Look Up
			if (input.Term__Direction__Keep ()) {
				if (Term__Dash ()) { state.standard.ground.dynamic.Dash (false); return; }
				state.standard.ground.dynamic.Run__Standard ();
				return;
			} // Run Standard
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
			if (action.Term_To_Action_Ground ()) { return; }
			if (Term__Touch__Common ()) { return; }
		}
		// Stunned while carrying. Unlike the idle carry block, a held direction always runs with
		// the load and never dashes, and there is no drop-through on a down press.
		if (mag.character.state.term.standard.Stun__Carry (ply.state)) {
			if (standard.Term__Down__Action ()) { 
				state.standard.ground._static.Pick__Objects__Down ();
				return;
			} // Objects Pick Down
			if (Term__Look_Up ()) { 
				state.standard.ground._static.Look_Up__Carry ();
				return;
			} // Look Up Carry
			if (input.Term__Direction__Keep ()) { state.standard.ground.dynamic.Run__Carry (); return; } // Run Carry
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump Carry
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.jump, true); return; }
			if (mag.input.action.start) {
				if (action.Term_Tile_Door (mag.character.state.standard.action._action.position.toggle.standard)) { state.standard.action.hand.Action__Carry (); return; }
				state.standard.action.objects.Throw__Charge (false);
				return;
			} // Throw / Action Tile Door
			if (Term__Touch__Carry ()) { return; }
		}
		// Covers every squat sub-state. The inner blocks split it into plain squat, fart,
		// rock-paper-scissors and sneeze-end, and each inner block keeps its own priority order.
		if (mag.character.state.term.Standard__Ground__Static__Squat (ply.state)) {
			if (mag.character.state.term.standard.Squat__Static (ply.state)) {
				// Releasing the vertical input while squatting stands the player back up to idle.
				if (input.Term__Vertical__Null ()) { state.standard.ground._static.Idle (); return; } // Idle
				if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; } // Look Up
				// Running out of a squat requires the start of a press that matches
				// `Direction_Prev`, not merely a held direction.
				if (input.Term__Direction__Same__Start (Direction_Prev)) {	state.standard.ground.dynamic.Run__Standard (); return; } // Run
				if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
				if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
				// Down plus action while squatting. With an empty hand it picks up a handheld
				// item, then loose objects. With something held it tries to put the item down on a
				// tile or swap it.
				if (standard.Term__Down__Action ()) {
					if (ply.Term_Handheld_Empty ()) {
						if (Term__Pick__Handheld__Up ()) { return; } // Pick Handheld
						// On success the script id and object id of the target are written by
						// reference into `ply.objects.temp` before the pick-up state is entered.
						if (action.Term_Pick_Objects_Up (ref ply.objects.temp.script_Id, ref ply.objects.temp.object_Id, false)) {
							state.standard.ground._static.Pick__Objects__Up (false);
							return;
						} // Objects Pick Up
					} else {
						// The probe is the player's tile shifted by one on y, for example tile
						// (10, 5) becomes (10, 6). `Term__Pick__Handheld__Down` receives it after
						// the local variables below are reset.
						Vector2 position__Tile__World__Player = mag.converter.Position__World__To__Tile_World (ply.phy.position.world);
						position__Tile__World__Player = new Vector2 (position__Tile__World__Player.x, position__Tile__World__Player.y + 1f);
						Vector2 Position_World__Tile__Interact = Vector2.zero;
						int tile_Id = 0;
						int depth = 0;
						bool exchange = false;
						int preset = 0;
						// On success the call fills the tile position, tile id, depth, exchange
						// flag and preset. When exchange is false the item is put down plainly;
						// when true it is swapped using the preset.
						if (state.standard.ground._static.Term__Pick__Handheld__Down (ref Position_World__Tile__Interact, ref tile_Id, ref depth, ref exchange, ref preset, position__Tile__World__Player)) {
							if (!exchange) state.standard.ground._static.Pick__Handheld__Down (Position_World__Tile__Interact, tile_Id, depth);
							else state.standard.ground._static.Pick__Handheld__Change (Position_World__Tile__Interact, tile_Id, depth, preset);
							return;// Pick Handheld Down
						}
					}
					// Door
					if (!action.Term_Tile_Door (mag.character.state.standard.action._action.position.toggle.squat)) {
						// Runs only when no door is at the squat toggle offset. Whether a door is
						// found or none of the handheld actions below match, control ends at
						// `squat.Action(true)`.
						if (!ply.Term_Handheld_Empty ()) {
							// Kneel-give and tissue are tried only when something is held. The
							// give also needs a guest at the kneel offset, otherwise it falls
							// through to the tissue check.
							if (ply.Term_Handheld_Action (_Dressing._handheld.actions.give.squat)) {
								Vector2 position__Object = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._give.give.position.kneel, 1, 1);
								if (action.Term_Handheld_Give_Guest (position__Object)) { 
									state.standard.ground._static.squat.Kneel_Give__Ready ();
									return;
								} // Handheld Kneel Give
							}
							if (ply.Term_Handheld_Action (_Dressing._handheld.actions.tissue)) { 
								state.standard.ground._static.squat.Sneeze__Ready ();
								return;
							} // Tissue Sneeze
						}
						// Rock-paper-scissors and fart are checked without the held-item test that
						// guards the give and tissue cases above.
						if (ply.Term_Handheld_Action (_Dressing._handheld.actions.rock_Paper_Scissors)) { 
							state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static (false);
							return;
						} // Rock Paper Scissors
						if (ply.Term_Handheld_Action (_Dressing._handheld.actions.fart)) {
							state.standard.ground._static.squat.Fart__Ready ();
							return;
						} // Fart
					}
					// Shared end of the down-plus-action path: either a door was found or nothing
					// more specific matched.
					state.standard.ground._static.squat.Action (true); // Door Or Action All
					return;
				}
				// The squat touch scan handles only the first touch that starts this frame; see
				// `Term__Touch__Squat`.
				if (Term__Touch__Squat ()) { return; }
			}
			// Squat Fart 
			if (ply.state == mag.character.state._id.squat.fart.action) {
				// Squat fart playing. Its exits match plain squat, and pressing action again
				// restarts the fart ready state to keep it going.
				if (input.Term__Vertical__Null ()) { state.standard.ground._static.Idle (); return; } // Idle
				if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; } // Look Up
				if (input.Term__Direction__Same__Start (Direction_Prev)) {	state.standard.ground.dynamic.Run__Standard (); return; } // Run
				if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
				if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
				if (mag.input.action.start) { state.standard.ground._static.squat.Fart__Ready (); return; } // Continue Fart
				if (Term__Touch__Squat__Fart__Continue ()) { return; }
			}
			// Squat Rock Paper Scissors 
			if (mag.character.state.term.standard.Squat__Rock_Paper_Scissors (ply.state)) {	
				// Ready
				if (mag.character.state.term.standard.Squat__Rock_Paper_Scissors__Ready (ply.state)) {
					// Ready pose. Releasing action cancels back to squat idle. A new press of the
					// facing direction throws rock, up throws paper, and down throws scissors, in
					// that priority.
					if (!mag.input.action.keep) { state.standard.ground._static.squat.Idle (); return; } // Cancel Static
					if (input.Term__Direction__Same__Start ()) { state.standard.ground._static.squat.Rock_Paper_Scissors__Rock (); return; } // Rock
					if (mag.input._up.start) { state.standard.ground._static.squat.Rock_Paper_Scissors__Paper (); return; } // Paper
					if (mag.input._down.start) { state.standard.ground._static.squat.Rock_Paper_Scissors__Scissors (); return; } // Scissors
				}
				// Animation Start
				if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.ready._static) { // Animation Start
					if (input.Term__Direction__Opposite__Keep ()) {
						state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Animation ();
						return;
					}
				}
				// Animation Shortcut
				if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.ready.animation) { // Animation Shortcut
					if (!input.Term__Direction__Opposite__Keep ()) {
						state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static (true);
						return;
					}
				}
				// Rock Paper Scissors End
				if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.rock && !input.Term__Direction__Same__Keep ()) {
					Squat__Rock_Paper_Scissors__Action_End (); return;
				} // Rock
				if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.paper && !mag.input._up.keep) {
					Squat__Rock_Paper_Scissors__Action_End (); return;
				} // Paper
				if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.scissors && !mag.input._down.keep) {
					Squat__Rock_Paper_Scissors__Action_End (); return;
				} // Scissors
			}
			// Squat Sneeze End
			if (mag.character.state.term.standard.Squat__Sneeze__End__Control (ply.state)) {
				// Cancel Static
				if (!mag.input.action.keep) { state.standard.ground._static.squat.Idle (); return; }

				// Holding action keeps control; releasing it returns to squat idle. A new press of
				// left, right, up or down aims the sneeze, checked in that order.
				if (mag.input._left.start) { state.standard.ground._static.squat.Sneeze__End__Left (); return; } // Direction Left
				if (mag.input._right.start) { state.standard.ground._static.squat.Sneeze__End__Right (); return; } // Direction Right
				if (mag.input._up.start) { state.standard.ground._static.squat.Sneeze__End__Up (); return; } // Direction Up
				if (mag.input._down.start) { state.standard.ground._static.squat.Sneeze__End__Down (); return; } // Direction Down	

				// The not-already-middle test stops the middle aim being re-entered on every frame
				// while no orientation is held.
				if (ply.state != mag.character.state._id.squat.sneeze.end.middle && input.Term__Orientation__Null ()) { state.standard.ground._static.squat.Sneeze__End__Middle (); return; } // Center

				if (Term__Touch__Squat__Sneeze__Continue ()) { return; }
			}
		}
		// Look up with empty hands. Pressing action swings upward when the handheld has the slash
		// action, using the current facing, and otherwise performs the hand action upward.
		if (mag.character.state.term.standard.Look_Up__Static (ply.state)) {
			if (input.Term__Vertical__Null ()) { state.standard.ground._static.Idle (); return; } // Idle
			if (mag.input._down.start) { state.standard.ground._static.squat.Idle (); return; } // Squat
			if (input.Term__Direction__Same__Start ()) { state.standard.ground.dynamic.Run__Standard (); return; } // Run
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
			if (mag.input.action.start) {
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash)) { state.standard.action.handheld.Slash__Up__Ready (ply.phy.direction); return; } // Slash
				state.standard.action.hand.Action__Up (true);
				return;
			} // Action Up
			if (Term__Touch__Common ()) { return; }
		}
		// Look up while carrying. Down plus action puts the objects down and action alone starts a
		// throw charge; there is no upward hand action.
		if (mag.character.state.term.standard.Look_Up__Carry (ply.state)) {
			if (input.Term__Vertical__Null ()) { state.standard.ground._static.Idle__Carry (); return; } // Idle 
			if (standard.Term__Down__Action ()) { // Objects Pick Down
				state.standard.ground._static.Pick__Objects__Down ();
				return;
			}
			if (input.Term__Direction__Same__Start ()) { state.standard.ground.dynamic.Run__Carry (); return; } // Run Carry
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump Carry
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.jump, true); return; }
			if (mag.input.action.start) { // Throw Ready
				state.standard.action.objects.Throw__Charge (false);
				return;
			}
			if (Term__Touch__Carry ()) { return; }
		}
		// Charging a throw in the look-up pose. Running is only allowed with ground contact below,
		// and the facing is set from the horizontal input before the run-charge state starts.
		if (ply.state == mag.character.state._id.look_Up.throw_Charge) { // Throw Charge
			if (ply.phy.contact.bottom && input.Term__Direction__Keep ()) { // Change Direction Face
				MyBehaviour.Set (ref ply.phy.direction, mag.input.direction.horizontal);
				state.standard.ground.dynamic.Run__Throw_Charge ();
				return;
			} // Run 
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump__Throw_Charge (ply.states._jump.from.fall, false); return; } // Platform Down Continue Jump Throw Charge
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Throw_Charge (ply.states._jump.from.jump, false); return; }
			// Letting go of the vertical input keeps the charge but leaves the look-up pose
			// through `Throw__Charge__Sprite`.
			if (input.Term__Vertical__Null ()) {
				state.standard.action.objects.Throw__Charge__Sprite ();
				return;
			}
			// The throw fires on release of action, but only once the charge has become active, so
			// an early release does nothing here.
			if (ply.states._throw.charge.active && !mag.input.action.keep) { action.Throw_Action (); return; } // Throw Action
		} 
		// The down state. It has no squat or stand-up checks: look up, run, jump and actions lead
		// out of it.
		if (mag.character.state.term.standard.Down (ply.state)) {
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; } // Look Up
			if (input.Term__Direction__Keep ()) { state.standard.ground.dynamic.Run__Standard (); return; } // Run
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
			if (action.Term_To_Action_Ground ()) { return; }
			if (Term__Touch__Common ()) { return; }
		}
		if (ply.state == mag.character.state._id.run.standard) {
			// Stopping keeps the current facing by passing it to the idle state.
			if (input.Term__Direction__Null ()) { state.standard.ground._static.Idle (true, ply.phy.direction); return; } // Idle
			if (mag.input._down.start) { state.standard.ground._static.squat.Idle (); return; } // Squat
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; } // Look Up
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
			// Only a handheld with the blow-bubble action turns an action press into a running
			// bubble. Other action presses go on to `Term_To_Action_Ground`.
			if (mag.input.action.start && ply.Term_Handheld_Action (_Dressing._handheld.actions.blow_Bubble)) { 
				state.standard.ground.dynamic.Run__Blow_Bubble__Action (true, false);
				return;
			} // Blow Bubble
			if (action.Term_To_Action_Ground ()) { return; }
			if (Term__Touch__Common ()) { return; }
		}
		// Running while carrying. There is no squat or look-up out of this state, only idle,
		// jumps, throw charge and touch.
		if (ply.state == mag.character.state._id.run.carry) {
			if (input.Term__Direction__Null ()) { state.standard.ground._static.Idle__Carry (true, ply.phy.direction); return; } // Idle Carry
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump Carry
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.jump, true); return; }
			if (mag.input.action.start) { // Throw Ready
				state.standard.action.objects.Throw__Charge (false);
				return;
			} 
			if (Term__Touch__Carry ()) { return; }
		}
		// Running while charging a throw. Jumps keep the charge; the false argument differs from
		// the true used by ordinary jumps.
		if (ply.state == mag.character.state._id.run.throw_Charge) { // Throw Charge
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump__Throw_Charge (ply.states._jump.from.fall, false); return; } // Platform Down Continue Jump Throw Charge
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Throw_Charge (ply.states._jump.from.jump, false); return; }
			if (input.Term__Direction__Null ()) {
				state.standard.action.objects.Throw__Charge__Sprite ();
				return;
			}
			if (ply.states._throw.charge.active && !mag.input.action.keep) { action.Throw_Action (); return; } // Throw Action
		}
		// Blowing a bubble while running lasts only while action is held; releasing it returns to
		// a normal run.
		if (mag.character.state.term.standard.Run__Blow_Bubble (ply.state)) {
			if (!mag.input.action.keep) { state.standard.ground.dynamic.Run__Standard (); return; }
			if (mag.input._down.start) { state.standard.ground._static.squat.Idle (); return; } // Squat
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; } // Look Up
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
		}
		// Once the bubble action is running, stopping all direction input switches to the standing
		// bubble action.
		if (mag.character.state.term.standard.Run__Blow_Bubble__Action (ply.state) && input.Term__Direction__Null ()) { state.standard.action.handheld.Blow_Bubble__Action (true); return; }
		if (mag.character.state.term.standard.Run__Blow_Bubble__End (ply.state) && input.Term__Direction__Null ()) { state.standard.ground._static.Idle (); return; } // Idle
		// Dash. Stopping or reversing brakes if the player is on the ground; if not, it turns into
		// an airborne jump tagged as from other with false.
		if (mag.character.state.term.standard.Dash__Standard (ply.state)) { // Dash
			if (input.Term__Direction__Null () || input.Term__Direction__Change ()) {
				if (ply.phy.contact.bottom) { state.standard.ground.dynamic.Brake__Standard (); } else { state.standard.air.Jump (ply.states._jump.from.other, false); }
				return;
			}
			// An action press during a dash is matched against the handheld in order: broom starts
			// flying, slash makes a dash slash, gun makes a dash shot. Any other handheld ignores
			// the press.
			if (mag.input.action.start) {
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.broom)) { state.standard.air.Broom_Fly__Start (); return; } // Broom Fly
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash)) { state.standard.ground.dynamic.Dash__Slash (); return; } // Slash
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot)) { state.standard.ground.dynamic.Dash__Gun_Shoot__Shoot (); return; } // Gun Shoot
			}
			if (Term__Touch__Dash ()) { return; }
		}
		// Dash while carrying. It brakes or jumps the same way as the plain dash, and action
		// starts a throw charge.
		if (mag.character.state.term.standard.Dash__Carry (ply.state)) { // Dash Carry
			if (input.Term__Direction__Null () || input.Term__Direction__Change ()) {
				if (ply.phy.contact.bottom) { state.standard.ground.dynamic.Brake__Carry (); } else { state.standard.air.Jump__Carry (ply.states._jump.from.other, false); }
				return;
			} // Brake And Jump
			if (mag.input.action.start) { // Throw
				state.standard.action.objects.Throw__Charge (false);
				return;
			}
			if (Term__Touch__Carry ()) { return; }
		}
		// During a dash slash, an action press or a side touch only raises the combo flag. The
		// state is not changed and evaluation continues to the later blocks.
		if (mag.character.state.term.standard.Dash__Slash (ply.state)) {
			if (mag.input.action.start) { MyBehaviour.True (ref ply.states._slash.combo); }
			if (Term__Touch__Dash__Slash__Continue ()) { MyBehaviour.True (ref ply.states._slash.combo); }
		}
		// The dash gun shot keeps a combo flag in the same way as the dash slash.
		if (mag.character.state.term.standard.Dash__Gun_Shoot__Shoot (ply.state)) {
			if (mag.input.action.start) { MyBehaviour.True (ref ply.states._gun_Shoot.combo); }
			if (Term__Touch__Dash__Gun_Shoot__Continue ()) { MyBehaviour.True (ref ply.states._gun_Shoot.combo); }
		}
		// After a dash shot ends, a new press or side touch fires another dash shot directly.
		if (mag.character.state.term.standard.Dash__Gun_Shoot__End (ply.state)) {
			if (mag.input.action.start) { state.standard.ground.dynamic.Dash__Gun_Shoot__Shoot (); return; }
			if (Term__Touch__Dash__Gun_Shoot__Continue ()) { state.standard.ground.dynamic.Dash__Gun_Shoot__Shoot (); return; }
		}
		// Brake
		if (mag.character.state.term.standard.Brake__Standard (ply.state)) {
			// Braking with empty hands. Slash and gun handhelds turn an action press into a brake
			// attack; after that come the upward action, the generic ground action, brake touches
			// and the common touches.
			if (mag.input._down.start) { state.standard.ground._static.squat.Idle (); return; }
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; }
			if (Term__Brake__To__Run ()) { state.standard.ground.dynamic.Run__Standard (); return; }// Run
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; } // Jump 
			if (mag.input.action.start) {
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash)) { state.standard.ground.dynamic.Brake__Slash (); return; }
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot)) { state.standard.ground.dynamic.Brake__Gun_Shoot (); return; }
			}
			if (action.Term_Action_Up ()) { state.standard.action.hand.Action__Up (true); return; }
			if (action.Term_To_Action_Ground ()) { return; }
			if (Term__Touch__Brake ()) { return; }
			if (Term__Touch__Common ()) { return; }
		}
		// Braking while carrying: look up with the load, run again, jump, or start a throw charge.
		if (mag.character.state.term.standard.Brake__Carry (ply.state)) {
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up__Carry (); return; }
			if (Term__Brake__To__Run ()) { state.standard.ground.dynamic.Run__Carry (); return; }// Run
			if (input.Term__Platform__Down__Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.fall, true); return; } // Platform Down Continue Jump Carry
			if (air.Term_Input_Jump ()) { state.standard.air.Jump__Carry (ply.states._jump.from.jump, true); return; } // Jump 
			if (mag.input.action.start) { // Action
				state.standard.action.objects.Throw__Charge (false);
				return;
			} // Throw
			if (Term__Touch__Carry ()) { return; }
		}
		if (mag.character.state.term.standard.Brake__Gun_Shoot (ply.state)) {
			// During a brake shot, an action press raises the combo flag and records the current
			// facing as the combo direction. The touch check after it can overwrite that with a
			// mirrored direction.
			if (mag.input.action.start) { MyBehaviour.True (ref ply.states._gun_Shoot.combo); MyBehaviour.Set (ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction); }
			Touch__Brake__Gun_Shoot__Continue ();
		}
		// Sliding. Idle needs ground contact and no vertical input. Running needs down released
		// and a direction held. Losing ground contact without holding down turns the slide into an
		// airborne jump.
		if (mag.character.state.term.standard.Slide (ply.state)) {
			if (ply.phy.contact.bottom && input.Term__Vertical__Null ()) { state.standard.ground._static.Idle (); return; } // Idle
			if (Term__Look_Up__Start ()) { state.standard.ground._static.Look_Up (); return; }
			if (!mag.input._down.keep && input.Term__Direction__Keep ()) { state.standard.ground.dynamic.Run__Standard (); return; } // Return Run
			if (air.Term_Input_Jump ()) { state.standard.air.Jump (ply.states._jump.from.jump, true); return; }
			if (!ply.phy.contact.bottom && mag.input.direction.vertical != mag.input.directions.down) { state.standard.air.Jump (ply.states._jump.from.other, false); return; } // Change Input
			if (action.Term_To_Action_Ground ()) { return; }
			if (Term__Touch__Common ()) { return; }
		}
	}
	/// <summary>
	/// Looks for a pickable tile one tile off the player's tile on y, in the depth layer used by
	/// the single yellow flower tile. Example: player tile (3.7, 7.2) is cast to x 3 and y 7 + 1 =
	/// 8, probing `tiles[3, 8, depth]`. The y range is checked before indexing. On a hit the
	/// multi-tile origin is resolved and its id must pass the pick test; then the pick-up state
	/// starts with the origin position and true is returned.
	/// </summary>
	bool Term__Pick__Handheld__Up () {
		Vector2 position__Tile__World__Player = mag.converter.Position__World__To__Tile_World (ply.phy.position.world);
		int player_Tile__X = (int)position__Tile__World__Player.x;
		int player_Tile__Y = (int)position__Tile__World__Player.y + 1;
		int depth = _Tile.tiles[_Tile.id.nature._object.flower.single.yellow].depth;
		if (mag.tile.Inside_World_Y (player_Tile__Y) && mag.tile.tiles [player_Tile__X, player_Tile__Y, depth].exist) {
			Tile__Manager.Tile_Origin tile__Origin = mag.tile.Origin (player_Tile__X, player_Tile__Y, depth);
			if (mag.tile.term.Interact__Pick (tile__Origin.id)) {
				state.standard.ground._static.Pick__Handheld__Up (tile__Origin.position, depth, tile__Origin.id);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Shared end of a gesture. The player goes back to the static ready pose while action is still
	/// held, otherwise to squat idle.
	/// </summary>
	void Squat__Rock_Paper_Scissors__Action_End () {
		if (!mag.input.action.keep) { state.standard.ground._static.squat.Idle (); }
		else { state.standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static (false); }
	}

	/// <summary>
	/// True only for up with no horizontal component, so a diagonal up press is not a look-up.
	/// </summary>
	public bool Term__Look_Up () { if (mag.input.direction.vertical == mag.input.directions.up && mag.input.direction.horizontal == mag.input.directions._null) { return true; }  return false; }
	/// <summary>
	/// Adds the requirement that up was pressed this frame, so holding up does not re-trigger the
	/// look-up.
	/// </summary>
	public bool Term__Look_Up__Start () { if (Term__Look_Up () && mag.input._up.start) { return true; } return false; }
	bool Term__Ride_Up () {
		// Measures from the middle of the player's collider, offset on y from the physics
		// position.
		Vector2 position__Player = ply.phy.position.world + new Vector2 (0, ply.phy.collider.middle);
		// Scans every object of every script listed as ride-up. The first object whose half
		// collider size contains the player's middle point starts the matching bicycle, motorcycle
		// or car state. It returns true even when none of the three type tests matches.
		for (int s = 0; s < _Objects.state.ride.up.Count; s++) {
			int script_Id = _Objects.state.ride.up [s];
			if (mag.objects.scripts [script_Id].objects.Count > 0) {
				for (int o = 0; o < mag.objects.scripts [script_Id].objects.Count; o++) {
					Vector2 position = mag.objects.scripts [script_Id].objects [o].phy.position.world + new Vector2 (0, mag.objects.scripts [script_Id].objects [o].phy.collider.middle);
					if (MyBehaviour.Position_Inside_Range (position__Player, position, MyExtension.Half (mag.objects.scripts [script_Id].objects [o].phy.collider.size))) { 
						if (mag.objects.Term_Script_Id_Bicycle (script_Id)) state.special.objects.vehicle.bicycle.Start_ (script_Id, o);
						else if (mag.objects.Term_Script_Id_Motorcycle (script_Id)) state.special.objects.vehicle.motorcycle.Start_ (script_Id, o);
						else if (mag.objects.Term_Script_Id_Car(script_Id)) state.special.objects.vehicle.car.Start_ (script_Id, o);
						return true;
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// A dash needs the run combo timer to still be above zero and the combo's recorded direction
	/// to equal the current horizontal input.
	/// </summary>
	public bool Term__Dash () { if (ply.input.move_Combo.run.timer > 0 && ply.input.move_Combo.run.direction == mag.input.direction.horizontal) { return true; } return false; }
	/// <summary>
	/// Leaving a brake for a run needs either a fresh direction press or a change of direction.
	/// </summary>
	bool Term__Brake__To__Run () { if (input.Term__Direction__Start () || input.Term__Direction__Change ()) { return true; } return false; }

	public bool Term__Touch__Common () {
		// Examines each touch id up to `mag.input._touch.number`, considering only touches that
		// start this frame and give world and tile positions. For each one it tries, in order: a
		// special tile state, mounting a vehicle, the standard action, the upward action, and the
		// gameplay UI look. The first success returns true; a touch that matches nothing moves on
		// to the next id.
		if (input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				Vector2 Touch_Position_Tile = Vector2.zero;
				if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref Touch_Position_World, ref Touch_Position_Tile, touch_Id)) {
					Vector2 Player_Position = Term__Touch__Player_Position ();
					Tile__Manager.Tile_Origin Touch_Origin_Tile = mag.tile.Origin (Touch_Position_Tile, _Tile.depth.front);
					if (Term__Touch__Tile__State__Special (Touch_Origin_Tile.position)) { return true; } // State Special
					if (Term__Touch__Objects__Ride_Up (Touch_Position_World)) { return true; } // Ride Up 
					if (Term__Touch__Action__Standard (Player_Position, Touch_Position_Tile, Touch_Position_World, Touch_Origin_Tile.id, touch_Id)) { return true; } // Action Standard
					if (Term__Touch__Action__Up (Touch_Position_World)) { return true; } // Action Up
					if (input.Term__Touch__UI_Gameplay__Look (Player_Position, Touch_Position_Tile)) { return true; } // UI_Gameplay Look
				}
			}
		}
		return false;
	}

	public Vector2 Term__Touch__Player_Position () {
		// Last Position
		Vector2 position__Touch = mag.converter.Position__World__To__Tile_World (ply.phy.position.world);
		// When the bottom margin left over from the previous physics step is exactly 0, the
		// position moves one tile on y, if that row is inside the world. For example, tile (4, 9)
		// becomes (4, 10).
		if (ply.phy.margin [mag.physics._timeing.prev].remain.bottom == 0f) {
			int player__Down = (int)(position__Touch.y) + 1;
			if (mag.tile.Inside_World_Y (player__Down)) MyBehaviour.Set (ref position__Touch, new Vector2 (position__Touch.x, position__Touch.y + 1));
		}
		return position__Touch;
	}

	// Interact Set
	bool Term__Touch__Tile__State__Special (Vector2 Touch_Origin_Position) {
		// First refreshes the tile the player is in contact with. A switch to a special state is
		// then attempted only when the touched tile's origin equals the locked position, because
		// the && evaluates left to right.
		ply.physics.Contact__Interact__Tile (); // Last Position Tile With Origin For Special State
		Vector2 Position_Lock = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
		if (Touch_Origin_Position == Position_Lock && ply.physics.Term__State__Renew__To_Special_ (ref ply.phy.position.world, true)) { return true; } // Hit Tile Special
		return false;
	}
	bool Term__Touch__Objects__Ride_Up (Vector2 Touch_Position_World) {
		// Same scan as `Term__Ride_Up`, but the touch point must also fall within the same
		// object's half collider size. Only a touch on the vehicle the player is standing at
		// mounts it.
		Vector2 position__Player = ply.phy.position.world + new Vector2 (0, ply.phy.collider.middle);
		for (int s = 0; s < _Objects.state.ride.up.Count; s++) {
			int script_Id = _Objects.state.ride.up [s];
			if (mag.objects.scripts [script_Id].objects.Count > 0) {
				for (int o = 0; o < mag.objects.scripts [script_Id].objects.Count; o++) {
					Vector2 position = mag.objects.scripts [script_Id].objects [o].phy.position.world + new Vector2 (0, mag.objects.scripts [script_Id].objects [o].phy.collider.middle);
					if (MyBehaviour.Position_Inside_Range (position__Player, position, MyExtension.Half (mag.objects.scripts [script_Id].objects [o].phy.collider.size))) { 
						if (MyBehaviour.Position_Inside_Range (Touch_Position_World, position, MyExtension.Half (mag.objects.scripts [script_Id].objects [o].phy.collider.size))) { 
							if (mag.objects.Term_Script_Id_Bicycle (script_Id)) state.special.objects.vehicle.bicycle.Start_ (script_Id, o);
							else if (mag.objects.Term_Script_Id_Motorcycle (script_Id)) state.special.objects.vehicle.motorcycle.Start_ (script_Id, o);
							else if (mag.objects.Term_Script_Id_Car (script_Id)) state.special.objects.vehicle.car.Start_ (script_Id, o);
							return true;
						}
					}
				}
			}
		}
		return false;
	}
	public bool Term__Touch__Action__Interact__Toogle (Vector2 Position_Offset) {
		// The offset is turned into a tile position, and its coordinates are cast to int only to
		// test whether y is inside the world. Depths from 0 up to, but not including,
		// `_Tile.depth.collider` are scanned. The first origin tile whose toggle action start flag
		// is set starts the toggle with the same offset, and the method returns true.
		Vector2 Position_Object = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);
		int position__Tile__X = (int)Position_Object.x;
		int position__Tile__Y = (int)Position_Object.y;
		if (mag.tile.Inside_World_Y (position__Tile__Y)) {
			for (int depth = 0; depth < _Tile.depth.collider; depth++) {
				int tile_Id__Object = mag.tile.Origin_Id (Position_Object, depth);
				if (_Tile.tiles [tile_Id__Object].toggle.action.start) { ply._state.common.Toogle__Start (Position_Offset); return true; }
			}
		}
		return false;
	}
	public bool Term__Touch__Action__Interact__Action__Tile (Vector2 Position_Offset) {
		// Applies the offset to the player's physics, converts the point to a tile position, and
		// lets the tile sprite state decide whether an action state applies there.
		Vector2 Position_Object = mag.physics.Position_Offset (ply.phy, Position_Offset, 1, 1);
		Vector2 Position__Tile__World = mag.converter.Position__World__To__Tile_World (Position_Object);
		return mag.tile_Sprite.state.Term_Action_State (Position_Object, Position__Tile__World, true);
	}
	public bool Term__Touch__Action__Interact__Action__Objects (Vector2 Position_Offset) {
		// Object interaction at the offset point; true is forwarded to `Term_Action`.
		Vector2 Position_Object = mag.physics.Position_Offset (ply.phy, Position_Offset, 1, 1);
		return mag.objects.Term_Action (Position_Object, true);
	}

	public bool Term__Touch__Action__Interact__Action__Effect (Vector2 Position_Offset) {
		// Asks the effect manager whether an interactable effect lies at the offset point.
		Vector2 Position_Object = mag.physics.Position_Offset (ply.phy, Position_Offset, 1, 1);
		return mag.effect.Term__Interact__Point (Position_Object);
	}

	// Action
	bool Term__Touch__Action__Standard (
		Vector2 Player_Position, Vector2 Touch_Position_Tile, Vector2 Touch_Position_World,
		int Touch_Origin_Id,
		int Input_Touch_Id
	) { // Focus World_Tile
		// `Direction_Face` comes from the touch position, and every horizontal offset below is
		// multiplied by it. With empty hands the checks run in order: joining a shared umbrella,
		// picking up loose objects, picking up a handheld tile under the player. Then the door,
		// then each handheld action.
		int Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
		if (ply.Term_Handheld_Empty ()) {
			// Both the join offset and the player's facing are mirrored by the touched side before
			// testing. The touch direction is then registered, and the interact and standard
			// umbrella-together states are set in that order.
			if (this.action.Term_Umberlla_Together_Join (mag.character.state.standard.action._umberlla.together.join.position * Direction_Face, ply.phy.direction * Direction_Face)) {
				input.Touch__Direction__Negative (Direction_Face);
				state.standard.action.handheld.Umberlla__Together__Interact();
				state.standard.action.handheld.Umberlla__Together__Standard ();
				return true;
			} // Umberlla Together Interact
			if (this.action.Term_Pick_Objects_Up (ref ply.objects.temp.script_Id, ref ply.objects.temp.object_Id, true)) { // Object Pick Up
				state.standard.ground._static.Pick__Objects__Up (false);
				return true;
			}
			if(Term__Touch__Pick__Handheld__Up (Touch_Position_World)){ return true; } // Pick Handheld Up Touch
		}
		//Door
		if (Term__Touch__Action__Standard__Door (Player_Position, Touch_Position_Tile, Touch_Origin_Id)) { return true; }

		// Action
		if (Term__Touch__Handheld__Give (mag.character.state.standard.action._give.give.position.slant, Direction_Face)) { return true; } // Handheld
		if (Term__Touch__Handheld__Sneeze (Touch_Position_World)) { return true; } // Tissue
		if (Term__Touch__Handheld__Broom (Touch_Position_World)) { return true; } // Broom Sweep
		if (Term__Touch__Handheld__Umberlla__Shelter (mag.character.state.standard.action._umberlla.shelter.position, Direction_Face)) { return true; } // Umberlla Shelter
		if (Term__Touch__Handheld__Trumpet (Touch_Position_World)) { return true; } // Trumpet
		if (Term__Touch__Handheld__Slash (Touch_Position_World, Direction_Face)) { return true; } // Slash
		if (Term__Touch__Handheld__Gun_Shoot (Touch_Position_Tile, Touch_Position_World, Direction_Face, Input_Touch_Id)) { return true; } // Gun Shoot - Button To Shooting
		if (Term__Touch__Handheld__Eat__Tile (Touch_Position_Tile, Direction_Face)) { return true; } // Eat Tile
		if (Term__Touch__Handheld__Kiss (Touch_Position_Tile, Direction_Face)) { return true; } // Kiss
		if (Term__Touch__Handheld__Clapping (Touch_Position_World)) { return true; } // Clapping

		// The standard toggle offset mirrored on x only. If `Direction_Face` is -1, an offset (1,
		// 0) becomes (-1, 0).
		Vector2 position__Toggle__Standard = new Vector2 (mag.character.state.standard.action._action.position.toggle.standard.x * Direction_Face, mag.character.state.standard.action._action.position.toggle.standard.y);
		if (Term__Touch__Action__Standard__UI_Gameplay (Touch_Position_Tile, position__Toggle__Standard)) { return true; }
		// With empty hands an item is taken from a guest, then from a tile. With something held,
		// it is dropped on a tile. Each success ends with the standard hand action.
		if (ply.Term_Handheld_Empty ()) {
			if (ply._state.common.Term__Handheld_Get__Guest (position__Toggle__Standard)) { Touch__Action__Standard(Direction_Face); return true; }
			if (ply._state.common.Term__Handheld_Get__Tile (position__Toggle__Standard)) { Touch__Action__Standard(Direction_Face); return true; }
		} else if(ply._state.common.Term__Handheld_Drop__Tile (position__Toggle__Standard, true)){ Touch__Action__Standard(Direction_Face); return true; }
		// These four interactions are not short-circuited: each that matches runs
		// `Touch__Action__Standard`, so several can fire from one touch. The result is true if any
		// of them did.
		bool action = false;
		if (Term__Touch__Action__Interact__Toogle (position__Toggle__Standard)) { Touch__Action__Standard(Direction_Face); MyBehaviour.True (ref action); } // Toogle
		if (Term__Touch__Action__Interact__Action__Tile (position__Toggle__Standard)) { Touch__Action__Standard(Direction_Face); MyBehaviour.True (ref action); } // Tile State
		if (Term__Touch__Action__Interact__Action__Objects (position__Toggle__Standard)) { Touch__Action__Standard(Direction_Face); MyBehaviour.True (ref action); } // Tile State And Objects
		if (Term__Touch__Action__Interact__Action__Effect (position__Toggle__Standard)) { Touch__Action__Standard(Direction_Face); MyBehaviour.True (ref action); } // Effect
		return action;
	}
	bool Term__Touch__Pick__Handheld__Up (
		Vector2 Touch_Position_World
	) { // Focus World
		// Both the touch and the pickup must agree: the touch has to be on the player and a
		// pickable tile must be found by `Term__Pick__Handheld__Up`.
		if (input.Term__Touch__Player (Touch_Position_World) && Term__Pick__Handheld__Up ()) { return true; } // Handheld
		return false;
	}
	bool Term__Touch__Action__Standard__Door (
		Vector2 Player_Position, Vector2 Touch_Position, int Touch_Origin_Id 
	) { // Focus Touch_World_Tile And Target Player_World_Tile
		// The face direction here comes from the player's tile position compared with the touched
		// tile, not from the world touch point. The door only opens if the touched tile's origin
		// id matches the front-layer origin at the mirrored toggle offset and is a door.
		int Direction_Face = input.Touch__Direction__Face (Player_Position, Touch_Position);
		Vector2 position__Toggle__Standard = new Vector2 (mag.character.state.standard.action._action.position.toggle.standard.x * Direction_Face, mag.character.state.standard.action._action.position.toggle.standard.y);
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, position__Toggle__Standard, 1, 1);
		int depth = _Tile.depth.front;
		int tile_Id__Door__Touch = mag.tile.Origin_Id (position__Tile_World, depth);
		if (Touch_Origin_Id == tile_Id__Door__Touch && mag.tile_Sprite._home_Door.Term_Door(Touch_Origin_Id)) {
			input.Touch__Direction__Negative (Direction_Face);
			// The carry form of the hand action is used while objects are carried, otherwise the
			// standard form with true.
			if (mag.character.state.term.standard.Carry__Objects (ply.state)) state.standard.action.hand.Action__Carry ();
			else state.standard.action.hand.Action__Standard (true);
			return true;
		} // Tile Door
		return false;
	}
	bool Term__Touch__Handheld__Give (
		Vector2 Position_Offset, int Direction_Face
	) {
		// The give offset is mirrored before `action` tests for a receiver. On success the touch
		// direction is registered and the give ready state begins.
		if (action.Term_Handheld_Give (Position_Offset * Direction_Face)) {
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.action.handheld.Give__Ready ();
			return true;
		} // Handheld Give
		return false;
	}
	bool Term__Touch__Handheld__Sneeze (
		Vector2 Touch_Position_World
	) { // Focus World
		// `common` decides whether the touch counts for the tissue, and the handheld sneeze ready
		// state starts if it does.
		if (common.Term__Touch__Tissue (Touch_Position_World)) { state.standard.action.handheld.Sneeze__Ready (); return true; } // Tissue
		return false;
	}
	bool Term__Touch__Handheld__Broom (
		Vector2 Touch_Position_World
	) {
		// A broom sweep needs both the broom action on the handheld and a touch on the player.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.broom) && input.Term__Touch__Player (Touch_Position_World)) { state.standard.action.handheld.Broom_Sweep__Action (); return true; } // Broom Sweep
		return false;
	}
	bool Term__Touch__Handheld__Umberlla__Shelter (
		Vector2 Position_Offset, int Direction_Face
	) {
		// The shelter offset is mirrored by the touched side before the umbrella test.
		if (action.Term_Handheld_Umberlla_Shelter (Position_Offset * Direction_Face)) { 
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.action.handheld.Umberlla__Shelter ();
			return true;
		} // Umberlla Shelter
		return false;
	}
	bool Term__Touch__Handheld__Trumpet (
		Vector2 Touch_Position_World
	) { // Focus World
		// A trumpet plays through the special handheld state when the touch is on the player.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.trumpet) && input.Term__Touch__Player (Touch_Position_World)) { state.special.handheld.Trumpet (); return true; } // Trumpet
		return false;
	}
	bool Term__Touch__Handheld__Slash (
		Vector2 Touch_Position_World, int Direction_Face
	) {
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash)) {
			// The slash check box sits `position_Offset_X` ahead of the player, scaled by facing
			// times touched side, at the height of the collider middle. A touch inside half of
			// `input._touch.slash.range` from that point starts the downward slash with the
			// current facing.
			float player_Position__Slash_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * ply.phy.direction * Direction_Face;
			float player_Position__Slash_Y = ply.phy.position.world.y + ply.phy.collider.middle;
			Vector2 position__Player__Check = new Vector2 (player_Position__Slash_X, player_Position__Slash_Y);
			if (MyBehaviour.Position_Inside_Range (Touch_Position_World, position__Player__Check, MyExtension.Half (input._touch.slash.range))) {
				input.Touch__Direction__Negative (Direction_Face);
				state.standard.action.handheld.Slash__Down__Ready (ply.phy.direction); return true;
			}
		}
		return false;
	}
	bool Term__Touch__Handheld__Gun_Shoot (
		Vector2 Touch_Position_Tile, Vector2 Touch_Position_World,
		int Direction_Face,
		int Input_Touch_Id
	) {
		// When `common` accepts the touch as a gun touch, a toggle tile under the touch is
		// operated instead of firing. Otherwise a shot is fired in the current facing.
		if (common.Term__Gun_Shoot (Touch_Position_World, Input_Touch_Id)) {
			if (Term__Touch__Action__Interact__Toogle (Touch_Position_Tile, Direction_Face)) { return true; }
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.action.handheld.Gun_Shoot__Shoot (ply.phy.direction);
			return true;
		}
		return false;
	}
	bool Term__Touch__Handheld__Eat__Tile (
		Vector2 Touch_Position_Tile,
		int Direction_Face
	) {
		// The eat offset is mirrored, turned into a tile position, and the touch must land exactly
		// on that tile and the key test must pass.
		Vector2 position__Tile__Interact = new Vector2(mag.character.state.standard.action._eat.interact.position.x * Direction_Face, mag.character.state.standard.action._eat.interact.position.y);
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, position__Tile__Interact, 1, 1);
		if (Touch_Position_Tile == position__Tile_World && state.common.Term__Eat__Tile__Key (position__Tile__Interact)) {
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.action.hand.Eat__Tile__Ready (); return true;
		} // Tile Key
		return false;
	}
	bool Term__Touch__Handheld__Kiss (
		Vector2 Touch_Position_Tile,
		int Direction_Face
	) {
		// A toggle on the touched tile is operated before a kiss is tried. The kiss target then
		// needs to pass `Term__Kiss` at the mirrored kiss offset.
		if (Term__Touch__Action__Interact__Toogle (Touch_Position_Tile, Direction_Face)) { return true; }
		Vector2 position__Kiss__Interact = new Vector2(mag.character.state.standard.action._kiss.interact.position.x * Direction_Face, mag.character.state.standard.action._kiss.interact.position.y);
		Vector2 position__Object = mag.physics.Position_Offset (ply.phy, position__Kiss__Interact, 1, 1);
		if (action.Term__Kiss (position__Object)) {
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.action.hand.Kiss__Ready ();
			return true;
		} // Kiss Interact
		return false;
	}
	bool Term__Touch__Handheld__Clapping (
		Vector2 Touch_Position_World
	) { // Focus World
		// `common` decides whether the touch counts as clapping, and the clapping action starts if
		// it does.
		if (common.Term__Touch__Clapping (Touch_Position_World)) { 
			state.standard.action.hand.Clapping__Action ();
			return true;
		} // Clapping
		return false;
	}
	bool Term__Touch__Action__Interact__Toogle (
		Vector2 Touch_Position_Tile, int Direction_Face
	) {
		// Tile-based overload: the touch must land exactly on the mirrored toggle tile, and then
		// the offset-based overload must find a toggle there. It is used by the gun and kiss
		// checks.
		Vector2 position__Toggle__Standard = new Vector2(mag.character.state.standard.action._action.position.toggle.standard.x * Direction_Face, mag.character.state.standard.action._action.position.toggle.standard.y);
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, position__Toggle__Standard, 1, 1);
		if (Touch_Position_Tile == position__Tile_World && Term__Touch__Action__Interact__Toogle (position__Toggle__Standard)) {
			Touch__Action__Standard (Direction_Face);
			return true;
		} // Switch
		return false;
	}
	bool Term__Touch__Action__Standard__UI_Gameplay (Vector2 Touch_Position_Tile, Vector2 Position_Offset) {
		// The touch must land on the tile at the offset before the gameplay UI hook is asked.
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);
		if (Touch_Position_Tile == position__Tile_World) { return ply._state.standard.action.hand.Term__Action__Standard__UI_Gameplay (position__Tile_World); }
		return false;
	}
	void Touch__Action__Standard (
		int Direction_Face
	) {
		// Registers the touched direction through `input` before starting the hand action with
		// false. The keyboard path passes true instead.
		input.Touch__Direction__Negative (Direction_Face);
		state.standard.action.hand.Action__Standard (false);
	}
	bool Term__Touch__Action__Up (
		Vector2 Touch_Position_World
	) { // Act Up Toggle
		// The same scheme as the standard action, using the upward toggle offset. The UI check
		// runs first, then take or drop of a handheld.
		int Direction_Face =  input.Touch__Direction__Face (Touch_Position_World);
		Vector2 position__Toggle__Up = new Vector2(mag.character.state.standard.action._action.position.toggle.up.x * Direction_Face, mag.character.state.standard.action._action.position.toggle.up.y);
		if(Term__Touch__Action__Up__UI_Gameplay (Touch_Position_World, position__Toggle__Up)){ return true; } // UI_Gameplay
		if (ply.Term_Handheld_Empty()) {
			if(ply._state.common.Term__Handheld_Get__Guest (position__Toggle__Up)){ Touch__Action__Up(Direction_Face); return true; } // Handheld Get
			if(ply._state.common.Term__Handheld_Get__Tile (position__Toggle__Up)){ Touch__Action__Up(Direction_Face); return true; } // Get Tile
		} else if(ply._state.common.Term__Handheld_Drop__Tile (position__Toggle__Up, true)){ Touch__Action__Up(Direction_Face); return true; } // Handheld Drop
		// Five checks run without short-circuiting, including the upward handheld pickup, and any
		// of them that matches starts the upward hand action.
		bool action = false;
		if (Term__Touch__Action__Interact__Toogle (position__Toggle__Up)) { Touch__Action__Up(Direction_Face); MyBehaviour.True (ref action); } // Toogle
		if (Term__Touch__Action__Interact__Action__Tile (position__Toggle__Up)) { Touch__Action__Up(Direction_Face); MyBehaviour.True (ref action); } // Tile State
		if (Term__Touch__Action__Interact__Action__Objects (position__Toggle__Up)) { Touch__Action__Up(Direction_Face); MyBehaviour.True (ref action); } // Tile State And Objects
		if (Term__Touch__Action__Interact__Action__Effect (position__Toggle__Up)) { Touch__Action__Up(Direction_Face); MyBehaviour.True (ref action); } // Effect
		if (Term__Touch__Action__Up__Pick_Handheld_Up (position__Toggle__Up)) { Touch__Action__Up(Direction_Face); MyBehaviour.True (ref action); } // Pick Handheld Up
		return action;
	}
	bool Term__Touch__Action__Up__UI_Gameplay (Vector2 Touch_Position_World, Vector2 Position_Offset) {
		// Unlike the standard UI check, the touch world point is converted to a tile position here
		// before it is compared.
		Vector2 position__Tile_World__Player = mag.converter.Position__World__To__Tile_World (Touch_Position_World);
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);
		if (position__Tile_World__Player == position__Tile_World) { return ply._state.standard.action.hand.Term__Action__Up__UI_Gameplay (position__Tile_World); }
		return false;
	}
	bool Term__Touch__Action__Up__Pick_Handheld_Up (Vector2 Position_Offset) {
		// The upward pickup is decided by the hand action state at the tile for the given offset.
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, Position_Offset, 1, 1);
		return ply._state.standard.action.hand.Term__Action__Up__Pick_Handheld_Up (position__Tile_World);
	}
	/// <summary>
	/// Rather than registering the touch direction, this turns the player around when the touched
	/// side is negative, then starts the upward hand action with false.
	/// </summary>
	void Touch__Action__Up (int Direction_Face) { if (Direction_Face == MyBehaviour.negative) { ply.Direction_Opposite (); } state.standard.action.hand.Action__Up (false); }
	bool Term__Touch__Carry () {
		// While carrying, each started touch first tries a door and then a throw, and the first
		// success returns true.
		if (input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				Vector2 Touch_Position_Tile = Vector2.zero;
				if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref Touch_Position_World, ref Touch_Position_Tile, touch_Id)) {
					Vector2 Player_Position = Term__Touch__Player_Position ();
					int Touch_Origin_Id = mag.tile.Origin_Id (Touch_Position_Tile, _Tile.depth.front);
					if (Term__Touch__Action__Standard__Door(Player_Position, Touch_Position_Tile, Touch_Origin_Id)) { return true; } // Action Standard Door
					if (Term__Touch__Throw (Touch_Position_World, touch_Id)) { return true; } // Throw
				}
			}
		}
		return false;
	}
	bool Term__Touch__Throw (Vector2 Touch_Position_World, int Input_Touch_Id) { // Focus World
		// Only a touch that `input` counts as on the side starts a throw charge. The facing is
		// first set from the touch.
		if (input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id)) {
			int Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.action.objects.Throw__Charge (false);
			return true;
		} // Throw
		return false;
	}
	bool Term__Touch__Squat () {
		// Only the first touch that starts this frame is handled. Each check either returns true
		// or the method returns the accumulated action flag, so later touch ids are never
		// examined. The order is: door, handheld pickup or give and tissue, object pickup, fart,
		// then toggle-offset interactions and the UI look.
		if (input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				Vector2 Touch_Position_Tile = Vector2.zero;
				if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref Touch_Position_World, ref Touch_Position_Tile, touch_Id)) {
					int Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
					Vector2 Player_Position = Term__Touch__Player_Position ();
					Tile__Manager.Tile_Origin Touch_Origin_Tile = mag.tile.Origin (Touch_Position_Tile, _Tile.depth.front);
					if (Term__Touch__Squat__Action__Door (Direction_Face, Touch_Origin_Tile.id)) { return true; }
					if (ply.Term_Handheld_Empty ()) { if (Term__Touch__Pick__Handheld__Up (Touch_Position_World)) { return true; } } // Pick Handheld Up
					else {
						if (Term__Touch__Squat__Kneel_Give (Touch_Position_World, Direction_Face)) { return true; } // Kneel Give
						if (Term__Touch__Squat__Sneeze (Touch_Position_World)) { return true; } // Tissue
					}
					if (Term__Touch__Squat__Pick_Up__Objects ()) { return true; } // PickUp Object
					if (Term__Touch__Squat__Fart (Touch_Position_World)) { return true; } // Fart
					
					Vector2 position__Toggle__Squat = new Vector2 (mag.character.state.standard.action._action.position.toggle.squat.x * Direction_Face, mag.character.state.standard.action._action.position.toggle.squat.y);
					if (Term__Touch__Action__Standard__UI_Gameplay (Touch_Position_Tile, position__Toggle__Squat)) { return true; }
					if (ply.Term_Handheld_Empty ()) {
						if (ply._state.common.Term__Handheld_Get__Guest (position__Toggle__Squat)) { Touch__Squat__Action (Direction_Face); return true; }
						if (ply._state.common.Term__Handheld_Get__Tile (position__Toggle__Squat)) { Touch__Squat__Action (Direction_Face); return true; }
					} else if(ply._state.common.Term__Handheld_Drop__Tile (position__Toggle__Squat, true)){ Touch__Squat__Action (Direction_Face); return true; }
					bool action = false;
					if (Term__Touch__Action__Interact__Toogle (position__Toggle__Squat)) { Touch__Squat__Action (Direction_Face); MyBehaviour.True (ref action); } // Toogle
					if (Term__Touch__Action__Interact__Action__Tile (position__Toggle__Squat)) { Touch__Squat__Action (Direction_Face); MyBehaviour.True (ref action); } // Tile State
					if (Term__Touch__Action__Interact__Action__Objects (position__Toggle__Squat)) { Touch__Squat__Action (Direction_Face); MyBehaviour.True (ref action); } // Tile State And Objects
					if (Term__Touch__Action__Interact__Action__Effect (position__Toggle__Squat)) { Touch__Squat__Action (Direction_Face); MyBehaviour.True (ref action); } // Effect
					// The UI look is checked after the interactions have already run, so it can
					// return true even when some of them also fired.
					if (input.Term__Touch__UI_Gameplay__Look (Player_Position, Touch_Position_Tile)) { return true; }
					return action;
				}
			}
		}
		return false;
	}
	bool Term__Touch__Squat__Action__Door (int Direction_Face, int Touch_Origin_Id) {
		// Mirrors the squat toggle offset by passing `Direction_Face` as the third argument of
		// `Position_Offset_Tile`, instead of scaling the offset beforehand.
		Vector2 position__Tile_World = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.squat, Direction_Face, 1);
		int depth = _Tile.depth.front;
		int tile_Id__Door__Touch = mag.tile.Origin_Id (position__Tile_World, depth);
		if (Touch_Origin_Id == tile_Id__Door__Touch && mag.tile_Sprite._home_Door.Term_Door (Touch_Origin_Id)) {
			input.Touch__Direction__Negative (Direction_Face);
			state.standard.ground._static.squat.Action (true);
			return true;
		} // Tile Door
		return false;
	}
	bool Term__Touch__Squat__Pick_Up__Objects () {
		// Reuses the pick-up test with true, which fills the temporary script and object ids by
		// reference before the state starts.
		if (ply.Term_Handheld_Empty () && action.Term_Pick_Objects_Up (ref ply.objects.temp.script_Id, ref ply.objects.temp.object_Id, true)) {
			state.standard.ground._static.Pick__Objects__Up (false); 
			return true;
		} // Objects Pick Up
		return false;
	}
	bool Term__Touch__Squat__Fart (Vector2 Touch_Position_World)	{ // Focus World
		// A fart starts only when the handheld has the fart action and the touch lands on the
		// player.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.fart) && input.Term__Touch__Player (Touch_Position_World)) { state.standard.ground._static.squat.Fart__Ready (); return true; } // Fart -> Player Standard | Touch Player Position World
		return false;
	}
	bool Term__Touch__Squat__Kneel_Give (
		Vector2 Touch_Position_World,
		int Direction_Face
	) {
		// Mirrors the kneel offset by the touched side and needs a guest to accept the item there.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.give.squat)) {
			Vector2 position__Object = mag.physics.Position_Offset (ply.phy, new Vector2(mag.character.state.standard.action._give.give.position.kneel.x * Direction_Face, mag.character.state.standard.action._give.give.position.kneel.y), 1, 1);
			if (action.Term_Handheld_Give_Guest (position__Object)) {
				input.Touch__Direction__Negative (Direction_Face);
				state.standard.ground._static.squat.Kneel_Give__Ready ();
				return true;
			} // Handheld Kneel Give
		}
		return false;
	}
	bool Term__Touch__Squat__Sneeze (Vector2 Touch_Position_World) {
		// Tissue sneeze while squatting needs the tissue action and a touch on the player.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.tissue) && input.Term__Touch__Player (Touch_Position_World)) { state.standard.ground._static.squat.Sneeze__Ready (); return true; } // Tissue Sneeze -> Player Standard | Touch Player Position World
		return false;
	}
	void Touch__Squat__Action (int Direction_Face) {
		// Same as `Touch__Action__Standard`, but it ends in the squat action with false.
		input.Touch__Direction__Negative (Direction_Face);
		state.standard.ground._static.squat.Action (false);
	}
	bool Term__Touch__Squat__Fart__Continue () {
		// Keeps the fart going: any touch that starts on the player while the fart action is held
		// restarts the fart ready state.
		if (input.Term__Touch ()) { for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) { Vector2 Touch_Position_World = Vector2.zero; if (input.Term__Touch__Start__Position_World (ref Touch_Position_World, touch_Id) && Term__Touch__Squat__Fart (Touch_Position_World)) { return true; } } }
		return false;
	} // Fart
	bool Term__Touch__Squat__Sneeze__Continue () {
		// Keeps the sneeze going in the same way, by restarting the squat sneeze on a touch on the
		// player.
		if (input.Term__Touch ()) { for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) { Vector2 Touch_Position_World = Vector2.zero; if (input.Term__Touch__Start__Position_World (ref Touch_Position_World, touch_Id) && Term__Touch__Squat__Sneeze (Touch_Position_World)) { return true; } } }
		return false;
	} // Sneeze

	// Dash Slash
	bool Term__Touch__Dash () {
		// During a dash, each started touch is offered to the slash check and then to the gun
		// check. Both need a side touch and the matching handheld action.
		if (input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				if (input.Term__Touch__Start__Position_World (ref Touch_Position_World, touch_Id)) {
					if (Term__Touch__Dash__Slash(Touch_Position_World, touch_Id)) { return true; }
					if (Term__Touch__Dash__Gun_Shoot(Touch_Position_World, touch_Id)) { return true; }
				}
			}
		}
		return false;
	} // focus World  
	bool Term__Touch__Dash__Slash (Vector2 Touch_Position_World, int Input_Touch_Id) { // focus World 
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id)) {
			state.standard.ground.dynamic.Dash__Slash ();
			return true;
		} // Slash
		return false;
	}
	bool Term__Touch__Dash__Gun_Shoot (Vector2 Touch_Position_World, int Input_Touch_Id) { // focus World 
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id)) {
			state.standard.ground.dynamic.Dash__Gun_Shoot__Shoot ();
			return true;
		} // Gun Shoot
		return false;
	} 
	bool Term__Touch__Dash__Slash__Continue () { // Focus World
		// Only reports that a side touch started while the slash handheld is held; the caller
		// turns that into the combo flag.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash) && input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				if (input.Term__Touch__Start__Position_World (ref Touch_Position_World, touch_Id) && input.Term__Touch__Side (Touch_Position_World, touch_Id)) {
					return true;
				}
			}
		} 
		return false;
	}
	bool Term__Touch__Dash__Gun_Shoot__Continue () { // Focus World
		// Same as the slash continuation, but for the gun handheld.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				if (input.Term__Touch__Start__Position_World (ref Touch_Position_World, touch_Id) && input.Term__Touch__Side (Touch_Position_World, touch_Id)) {
					return true;
				} 
			}
		} 
		return false;
	}

	// Brake Slash
	bool Term__Touch__Brake () {
		// During a brake, a side touch starts a brake slash or a brake shot depending on the
		// handheld, with slash tried first.
		if (input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				if (input.Term__Touch__Start__Position_World (ref Touch_Position_World, touch_Id)) {
					if (Term__Touch__Brake__Slash (Touch_Position_World, touch_Id)) { return true; }
					if (Term__Touch__Brake__Gun_Shoot (Touch_Position_World, touch_Id)) { return true; }
				}
			}
		}
		return false;
	} // Focus World
	bool Term__Touch__Brake__Slash (Vector2 Touch_Position_World, int Input_Touch_Id) {
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id)) {
			state.standard.ground.dynamic.Brake__Slash ();
			return true;
		}
		return false;
	} // Focus World
	bool Term__Touch__Brake__Gun_Shoot (Vector2 Touch_Position_World, int Input_Touch_Id) {
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch__Side (Touch_Position_World, Input_Touch_Id)) {
			state.standard.ground.dynamic.Brake__Gun_Shoot ();
			return true;
		}
		return false;
	} // Focus World
	void Touch__Brake__Gun_Shoot__Continue () {
		// For the first started touch that `common` accepts as a gun touch, the combo flag is
		// raised. The combo direction is set to the current facing times the touched side, so a
		// touch behind the player reverses it.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch ()) {
			for (int touch_Id = 0; touch_Id < mag.input._touch.number; touch_Id++) {
				Vector2 Touch_Position_World = Vector2.zero;
				Vector2 Touch_Position_Tile = Vector2.zero;
				if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref Touch_Position_World, ref Touch_Position_Tile, touch_Id) && common.Term__Gun_Shoot (Touch_Position_World, touch_Id)) {
					MyBehaviour.True (ref ply.states._gun_Shoot.combo);
					int Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
					MyBehaviour.Set (ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction * Direction_Face);
					return;
				}
			}
		}
	} // Focus World
}
