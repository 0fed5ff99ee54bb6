/*
 * Runs the player's behaviour while bound to a special tile: sitting, sleeping on a bed,
 * defecating, swinging and hiding, plus the interact check and the slash used from those states.
 * Most behaviours come as a pair: a setup method calls state._Set or state.Set__Direction with a
 * state id and a duration, and a matching Update method, polled while that state is active,
 * advances a timer and calls the next setup method. All mutable data lives on ply (ply.states,
 * ply._sprite, ply.phy and the tile lock position ply._physics._lock), while tuning values are
 * read from mag.character.state.special.tile. Changes to shared tiles are applied to mag.tile
 * locally and also passed to mag.multi.passage.
 */
using UnityEngine;

/// <summary>
/// One component holds the tile-bound behaviours; it keeps no state of its own, so each call reads
/// and writes the player and manager objects wired into the public fields below.
/// </summary>
public class Player__State__Special__Tile : MyBehaviour {

	// Core
	public Manager          mag;
	/// <summary>
	/// Shared objects set from outside; every method dereferences them, so all must be assigned
	/// before the first call.
	/// </summary>
	public Player__Manager  ply;
	public Player__State    state;
	public Player__Sprite   sprite;  
	public Player__Input    input; 
	public Player__State__Common   common;
	public Player__State__Standard standard;
	public Player__State__Special  special;

	// Inherit
	public Player__State__Special__Tile__Sit_Side sit_Side;
	/// <summary>
	/// Per-pose helpers; sit_Side and sit_Front supply the idle, bubble and whistle animations
	/// reused by the sit and defecate states.
	/// </summary>
	public Player__State__Special__Tile__Sit_Front sit_Front;
	public Player__State__Special__Tile__Kneel kneel;
	public Player__State__Special__Tile__Tourist_Train tourist_Train;
	public Player__State__Special__Tile__Instrument instrument;

	#region System.

		#region Check.

				// Action.
				// Interact.
				public bool Term__Action__Interact(Vector2 Position,
				                                   bool Is_Upper=false){
					// Filled by each helper call with the tile id found at the probed depth, so
					// after a match it holds the tile actually placed there.
					int id=0;
					// The calculator is checked first and on both layers; the table games are only
					// tried when Is_Upper is false, and the first match opens its UI and returns
					// true.
					if      (Term__Action__Interact_(ref id,Position,
					                                 _Tile.id.office.calculator.grey,
					                                 _Tile.interact.calculator)){
						// The calculator UI gets the placed tile id, so any tile at that depth
						// whose interact flag is set can open it, not only the grey variant named
						// in the call.
						mag.ui.gameplay.calculator.Open(id);
						return true;
					}else if (!Is_Upper){
						// Crocodile Dentist.
						if (Term__Action__Interact_(ref id,Position,
										            _Tile.id.shop.table_Game.crocodile_Dentist,
										            _Tile.interact.crocodile_Dentist)){
							// Crocodile Dentist and Penguin Trap start from the interact position
							// only; Connect Four, below, also receives the matched tile id.
							mag.ui.gameplay.crocodile_Dentist._Start(Position);
							return true;
						// Penguin Trap.
						}else if (Term__Action__Interact_(ref id,Position,
										                  _Tile.id.shop.table_Game.penguin_Trap,
										                  _Tile.interact.penguin_Trap)){
							mag.ui.gameplay.penguin_Trap._Start(Position);
							return true;
						// Connect Four.
						}else if (Term__Action__Interact_(ref id,Position,
										                  _Tile.id.shop.table_Game.connect_Four.blue,
										                  _Tile.interact.connect_Four)){
							mag.ui.gameplay.connect_Four._Start(Position,id);
							return true;
						}
					}
					// Reached when no tile under Position has any of the tried interact flags.
					return false;
				}
					/// <summary>
					/// Looks up the depth of the sample tile id, reads whatever tile sits at that
					/// depth under Position, and reports whether that tile has the given interact
					/// flag; Id is overwritten even when the check fails.
					/// </summary>
					bool Term__Action__Interact_(ref int Id,
						                         Vector2 Position,
					                             int Depth__Tile_Id,
					                             int Interact_Type){
						// Only the depth of the sample id is used, so a variant placed at the same
						// depth (another colour, for example) passes as long as its own interacts
						// entry is true.
						int depth=_Tile.tiles[Depth__Tile_Id].depth;
						// Position is cast to int for the grid lookup, so fractional coordinates
						// truncate, for example (3.9, 7.2) reads cell (3, 7).
						MyBehaviour.Set(ref Id,
										mag.tile.tiles[(int)Position.x,
							                           (int)Position.y,
							                           depth]
							            .id);
						// The flag is read from the placed tile's definition, not the sample's.
						if (_Tile.tiles[Id].interacts[Interact_Type]){
							return true;
						}
						return false;
					}

		#endregion

	#endregion

	#region System.

		// ! Action.
			#region Action.

				#region Slash.

					// Interact.
					public void Slash__Interact(){
						// * Priority - Guest / Objects / Tile(Movable, Changeable, Modify, Customize).

						// Check Element.
						int element_Id=ply.dressing_Id[_Dressing._type.handheld];
						// Becomes true if any break, guest or object hit lands; it gates the
						// camera shake and the hit sound at the end.
						bool is_Interact=false;
						// The hit colour and, later, the hit sound both derive from the element of
						// the handheld item currently equipped.
						Color effect_Color=mag.character.state.standard.action.Slash_Effect_Hit_Color(element_Id);
						// The near probe uses only the horizontal slash offset with a vertical
						// offset of zero, i.e. level with the player.
						Vector2 action_Position=
							new Vector2(mag.character.state.special.tile._slash.position_Offset.x,
									    0);
						// The wide probe adds the configured height as a vertical offset, reaching
						// a second point above or below the near one.
						Vector2 action_Position_Wide=
							new Vector2(
								mag.character.state.special.tile._slash.position_Offset.x,
								mag.character.state.special.tile._slash.position_Offset.height);
						// Both probes are converted to tile coordinates with the same
						// Position_Offset_Tile call used inside Slash__Tile_Break.
						Vector2 action_Position_Tile=
							mag.physics.Position_Offset_Tile(ply.phy,
					                                         action_Position,
					                                         1,1);
						// The wide pass runs only when the two probes land in different tiles, so
						// a single tile is never broken, toggled or acted on twice in one slash.
						Vector2 action_Position_Wide_Tile=
							mag.physics.Position_Offset_Tile(ply.phy,
					                                         action_Position_Wide,
					                                         1,1);
						// Breaks Filled State.
							if (Slash__Tile_Break(action_Position,
						                          effect_Color)){
								// The break sound is sent per broken tile, so hitting two
								// different tiles plays it twice.
								ply.sound.Play_Send(_Sound._id.se.tile_Break);
								True(ref is_Interact);
							}
						// Guest.
						if (standard.action.handheld.Slash__Guest(action_Position,
						                                          effect_Color)){
							// Guest and object hits are separate checks, not alternatives; both
							// run, and either one marks the slash as having hit something.
							True(ref is_Interact);
						// Objects.
						}if (standard.action.handheld.Slash__Objects(action_Position,
						                                             effect_Color)){
							True(ref is_Interact);
						}
						// Tile.
						standard.action.handheld.Slash__Toogle(action_Position);
						// Toggle and tile action run every time and never set is_Interact, so they
						// don't trigger the shake or hit sound.
						state.common.Action__Tile(action_Position);
						// Wide.
						if (action_Position_Tile!=action_Position_Wide_Tile){
							// Breaks Filled State.
							if (Slash__Tile_Break(action_Position_Wide,
						                          effect_Color)){
								ply.sound.Play_Send(_Sound._id.se.tile_Break);
								// Mirrors the near pass at the wide position.
								True(ref is_Interact);
							}
							// Guest.
							if (standard.action.handheld.Slash__Guest(action_Position_Wide,
						                                              effect_Color)){
								True(ref is_Interact);
							// Objects.
							}if (standard.action.handheld.Slash__Objects(action_Position_Wide,
						                                                 effect_Color)){
								True(ref is_Interact);
							}
							// Tile.
							standard.action.handheld.Slash__Toogle(action_Position_Wide);
							// Same unconditional toggle and tile action at the wide position.
							state.common.Action__Tile(action_Position_Wide);
						}
						// ! Effect.
						standard.action.handheld.Slash__Effect();
						// !Sound.
						if (is_Interact){
							// The slash effect above always plays; only an actual hit adds the
							// common camera shake and the element's hit sound.
							mag.camera.Shake(mag.camera._shake.common.number,
						                     mag.camera._shake.common.position_Offset);
							ply.sound.Play_Send(
							mag.character.state.standard.action.Slash_Sound_Hit(element_Id));
						}
					}
					/// <summary>
					/// Returns true only when the target row lies inside the world and the handheld
					/// break succeeds at that tile.
					/// </summary>
					bool Slash__Tile_Break(Vector2 Position,
						                   Color  Effecf_Color){
						// Converts the world-relative offset to a tile position before testing the
						// row.
						Vector2 tile_Position=mag.physics.Position_Offset_Tile(ply.phy,Position,
						                                                       1,1);
						// The && short-circuits, so no break is attempted for a row outside the
						// world; only the row is range-checked here.
						if (mag.tile.Inside_World_Y((int)tile_Position.y) &&
						    standard.action.handheld.Slash__Tile_Break__Tile(tile_Position,Effecf_Color)){
							return true;
						}
						return false;
					}

				#endregion

				#region Sit.

					// Control.
					public void Sit__Change_Direction(int Id,
					                                  int _Direction){
						// Both are output slots for the converter calls below, which report
						// whether the seat tile must be swapped and which id to place.
						int  		tile_Id	   = 0;
						// Stays false unless the converter sets it, in which case no tile change
						// is made.
						bool 		is_Pick    = false;
						// Side.
						if (_Direction == right||
							_Direction == left){
							// Left and right turn the player before choosing the side animation.
							ply.Direction(_Direction);
							// Animation.
							if (     mag.character.state.
							         term.
							         special.
							         Sit__Blow_Bubble__Action(ply.state)  ){
								// The animation priority is bubble action first, then whistle,
								// then plain idle facing the new direction.
								sit_Side.Blow_Bubble__Action(true);
							}else if(mag.character.state.
							         term.
							         special.
							         Sit__Whistle(ply.state)              ){
								sit_Side.Whistle__Action();
							}else{
								sit_Side.Idle(_Direction);
							}
							// Right.
							if (_Direction == right){
								// The converter resolves the seat variant for the new facing from
								// the current tile Id.
								mag.converter.tile.Sit__Change_Direction__Right(ref is_Pick,
					                                                            ref tile_Id,
					                                                            Id);
							// Left.
							}else if (_Direction == left){
								// Same converter call for the left-facing variant.
								mag.converter.tile.Sit__Change_Direction__Left (ref is_Pick,
							                                                    ref tile_Id,
							                                                    Id);
							}
						// Front.
						}else{
							// Animation.
							if (     mag.character.state.
							         term.
							         special.
							         Sit__Blow_Bubble__Action(ply.state) ){
								// Any direction other than right or left, including middle, takes
								// this front branch with the same animation priority.
								sit_Front.Blow_Bubble__Action(true);
							}else if(mag.character.state.
							         term.
							         special.
							         Sit__Whistle(ply.state)              ){
								sit_Front.Whistle__Action();
							}else{
								sit_Front.Idle();
							}
							// Front-facing variant of the seat tile.
							mag.converter.tile.Sit__Change_Direction__Front(ref is_Pick,
					                                                        ref tile_Id,
					                                                        Id);
						}
						// ! Change.
						if (is_Pick){
							// The seat being swapped is the tile the player is locked to, not one
							// derived from the physics position.
							Vector2 position=new Vector2(ply._physics._lock.position.x,
							                             ply._physics._lock.position.y);
							// The old front-depth tile is removed before the new id is added at
							// the same position.
							mag.tile.change.Remove(position,
							                       _Tile.depth.front);
							mag.tile.change.Add   (position,
							                       tile_Id,
							                       string.Empty);
							// The same replacement is passed to the multiplayer passage so the
							// tile swap is also applied there.
							mag.multi.passage.Tile_Replace(position,
							                               _Tile.depth.front,
							                               tile_Id,
							                               off,
							                               true);
							// The pick sound plays only when a swap happened.
							mag.sound.Play(_Sound._id.se.pick);
						}
					}

					// Jump.
					public void Sit__Jump(){
						// Records the facing at jump start; the jump direction does not change
						// mid-jump.
						MyBehaviour.Set(ref ply.states.sit.jump.direction,
						                ply.                   phy.direction);
						// Target.
						float t=mag.character.state.special.tile._side_Jump.time;
						// Target x is the current world x plus MyExtension.TPS of the facing;
						// target y is not set here and must already hold the landing height.
						MyBehaviour.Set(ref ply.states.sit.jump.target.world.x,
						                ply.phy.position.world.x+MyExtension.TPS(ply.phy.direction));
						// The timer restarts from zero so the curves below are sampled from their
						// first key.
						MyBehaviour.Zero(ref ply.states.sit.jump.timer);
						// Horizontal motion is linear from the start x to the target x over the
						// jump time t.
						ply.states.sit.jump.animation.position.x=
							AnimationCurve.Linear(0,
						                          ply.phy.position.world.x,
						                          t,
						                          ply.states.sit.jump.target.world.x);
						// Vertical motion passes three keys: start y, start y plus the configured
						// offset at half of t, then the target y at t; with t = 0.4 and offset 0.5
						// the player is 0.5 higher at 0.2 s.
						ply.states.sit.jump.animation.position.y=
							new AnimationCurve(
							new Keyframe(0,ply.phy.position.world.y),
							new Keyframe(MyExtension.Half(t),
							             ply.phy.position.world.y+
							                 mag.character.state.special.tile._side_Jump.position_Y_Offset),
							new Keyframe(t,
							             ply.states.sit.jump.target.world.y));
						// The lock is ended before its x changes and restarted after, so the end
						// call sees the old tile and the start call sees the landing tile.
						special.Tile_Lock__End();
						// The landing tile x comes from target.tile_X, which this method reads but
						// does not compute.
						MyBehaviour.Set(ref ply._physics._lock.position.x,
						                ply.states.sit.jump.target.tile_X);
						special.Tile_Lock__Start();
						// Sound.
						mag.sound.Play(_Sound._id.se.jump);
					}
					/// <summary>
					/// Per-frame jump step; returns true on the frame the timer reaches the jump
					/// time, after snapping to the exact target.
					/// </summary>
					public bool Term__Sit__Jump__Update__End(){
						// Reset.
						if (MyBehaviour.Term_Timer(ref ply.states.sit.jump.timer,
						                           mag.character.state.special.tile._side_Jump.time,
						                           false)){
							// Setting the target position directly on the last frame avoids any
							// residue from the curve sample of the previous frame.
							MyBehaviour.Set(ref ply.phy.position.world,
						                    new Vector2(ply.states.sit.jump.target.world.x,
						                                ply.states.sit.jump.target.world.y));
							return true;
						// Animation.
						}else{
							// The curves are sampled at the current timer value, the same clock
							// that drives the end test above.
							float x=ply.states.sit.jump.animation.position.x.Evaluate(ply.states.sit.jump.timer); 
							// The sampled x is looped against the world width passed through
							// MyExtension.TPS, keeping a jump across the horizontal edge inside
							// that range.
							MyBehaviour.Value_Loop(ref x,MyExtension.TPS(mag.tile.world_Size.width));
							MyBehaviour.Set(ref ply.phy.position.world,
						                new Vector2(x,
						                            ply.states.sit.jump.animation.position.y.Evaluate(ply.states.sit.jump.timer)));
						}
						// Still in flight.
						return false;
					}

					/// <summary>
					/// The clink effect is shown only if the common sit-drink check passes;
					/// otherwise nothing happens.
					/// </summary>
					public	void Sit__Clink__Action(Vector2 Effect_Position){
						// The check is called with true, the sit variant of the drink clink test.
						if (state.common.Term__Drink__Clink__Sit(true)){
							standard.action.handheld.Clink__Action__Effect(Effect_Position);
						}
					}

				#endregion

				#region Sleep.

					// End.
					public void Sleep__End(){
						// Ends the tile-lock state started by the sleep setup methods.
						special.Tile_Lock_State__End();
					}

					// Side.
					public	void Sleep__Side(int Direction){
						// Main.
						state.Set__Direction__Speed_Zero(mag.character.state._id.sleep.side.standard,
						                                 0,mag.character.state.special.tile._sleep.side._time.sleep_Bubble.to_Start,
						                                 Direction);
						// Side sleep begins in the start step; Sleep__Side__Update waits for the
						// sprite timer (set above to the bubble start time) before moving on.
						MyBehaviour.Set(ref ply.states._sleep.step,mag.character.state.special.tile._sleep.side._step.start);
						// Step Set.
						special.UI_False__Tile_Lock_State__Start();
					}
						/// <summary>
						/// Switches to the bubble step and reconfigures sprite stepping with the
						/// bubble frame count and swell time, then draws the first bubble frame.
						/// </summary>
						void Sleep__Side__Sleep_Bubble(){
							MyBehaviour.Set(ref ply.states._sleep.step,mag.character.state.special.tile._sleep.side._step.sleep_Bubble);
							// Tile Sprite.
							sprite.Step_Set(mag.character.state.	               special.
						                                        tile._sleep.	   side.
							                                                   sprite.step_Max,
						                    mag.character.state.	               special.
						                                        tile._sleep.	   side.
						                                                       _time.
						                                       sleep_Bubble.       swell);
							// The image is passed by ref and replaced by the bubble sprite.
							mag.character.state.	           special.  
							                    tile.  Sleep_Side_Bubble_Sprite(ref ply.image);
						}
					// Update.
					public	void Sleep__Side__Update(){
						// Two phases: in the start step it waits for the timer once, after that
						// every frame runs the bubble animation.
						if (ply.states._sleep.step ==
						    mag.character.state.	    special.
						                         tile.  _sleep.
						                            side._step.start){
							// When the wait expires the bubble phase begins.
							if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
							                           ply._sprite.time,true)){
								// Called once; from then on step no longer equals start, so the
								// else branch runs.
								Sleep__Side__Sleep_Bubble();
							}
						}else{
						// The bubble runner advances image, frame step, timer and frame time by
						// ref, so the sprite fields are owned by it during this phase.
						mag.character.state.	   special.  tile.
								Sleep_Side_Bubble_Run(ref ply.image,
					    	                          ref ply._sprite.step, 
		    	           				                  ref ply._sprite.timer,
		               					                      ref ply._sprite.time);
						}
					}

						// Shy.
					public	void Sleep__Side__Shy(){
						// Shy state with no direction argument, lasting the common shy time.
						state._Set(mag.character.state._id.sleep.side.shy,0,
						           mag.character.state.common._shy.time);
					}
					// Shy Update.
					public	void Sleep__Side__Shy__Update(){
						// When the shy time runs out the player re-enters Sleep__Side, which
						// resets the step to start, so the bubble sequence restarts from its
						// delay.
						if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
	                                   ply._sprite.time,
	                                   true)){
							// Keeps the current facing.
							Sleep__Side(ply.phy.direction);
						}
					}

						// Action.
					public	void Sleep__Side__Action(){
						// The action state is set first, then toggle, tile action and effect all
						// use the same sleep toggle position.
						state.Set__Action(mag.character.state._id.sleep.side.action);
						// Action.Toogle Start.
						common.Toogle__Start(mag.character.state.standard.action._action.
						                                      position.
						                                       toggle.sleep);
						// Action.Tile.
				    	common.Action__Tile(mag.character.state.standard.action._action.position.toggle.sleep);
								// Effect.
						common.Action__Effect(mag.character.state.standard.action._action.
						                                          position.
						                                           toggle.sleep);
    		    	}
		    		// Action Update.
    				public	void Sleep__Side__Action__Update(){
						// When the hand action finishes the player returns to side sleep and its
						// bubble restarts.
						if (common.Term__Action__Hand__Update__End()){
							Sleep__Side(ply.phy.direction);
    					}
		    		}

				#endregion

				#region Sleep.

					// Start.
					public	void Sleep__Front__Front(bool Is_Start=true){
						// Front sleep on the bed without any movement speed.
						state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.standard);
						// Step Set.
						if (Is_Start){
							// Is_Start is false when coming back from shy or a roll, so the UI and
							// tile-lock state are only started on the first entry.
							special.UI_False__Tile_Lock_State__Start();
						}
					}

						// Shy.
					public	void Sleep__Front__Front__Shy(){
						// Front shy state for the common shy time.
						state._Set(mag.character.state._id.sleep.front._front.shy,0,
						         mag.character.state.common._shy.time);
					}
					// Shy Update.
					public	void Sleep__Front__Front__Shy__Update(){
						// After the shy time it returns to front sleep without restarting the
						// lock.
						if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
	                                   ply._sprite.time,
	                                   true)){
							// Passing false skips UI_False__Tile_Lock_State__Start.
							Sleep__Front__Front(false);
						}
					}

						// Action.
					public	void Sleep__Front__Front__Action(){
						// Plays the front action state with no extra timing.
						state._Set(mag.character.state._id.sleep.front._front.action);
    		    	}

				#endregion

				#region Sleep.

					// Start - Side.
					public   void Sleep__Front__Side(int Direction){
						// Side-facing pose while lying in a front bed, facing Direction.
						state.Set__Direction(mag.character.state._id.sleep.front.side.standard,
						                     Direction);
					}

						// Shy.
					public	void Sleep__Front__Side__Shy(){
						// Shy variant of the front-side pose.
						state._Set(mag.character.state._id.sleep.front.side.shy,0,
						           mag.character.state.common._shy.time);
					}
					// Shy Update.
					public	void Sleep__Front__Side__Shy__Update(){
						// When the shy time ends the pose returns with the current facing.
						if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
	                                   ply._sprite.time,
	                                   true)){
							// Re-enters the front-side pose.
							Sleep__Front__Side(ply.phy.direction);
						}
					}

						// Action.
					public	void Sleep__Front__Side__Action(int Direction){
						// Action variant of the front-side pose, facing Direction.
						state.Set__Direction(mag.character.state._id.sleep.front.side.action,
						                     Direction);
    		    	}

					// Start - Roll.
					public	void Sleep__Front__Roll(int Direction){
						// Sleep__Front__Roll__Check must have returned true first, since it sets
						// target_Tile_X used below.
						state.Set__Direction(mag.character.state._id.sleep.front.roll,
						                     Direction);
						// Step starts at one; Sleep__Front__Roll__Update compares the timer
						// against step times the per-frame interval.
						MyBehaviour.One(ref ply.states._sleep.step);
	                    // Roll Control.
						MyBehaviour.Set(ref ply.states._sleep.front.roll.direction,
						                Direction);
						// Target.
						float t=mag.character.state.special.tile._sleep.front.roll.time;
						// The world target is the current x plus MyExtension.TPS of the direction.
						MyBehaviour.Set(ref ply.states._sleep.front.roll.target_World_X,
						                ply.phy.position.world.x+MyExtension.TPS(Direction));
						// Timer restarts so the roll curve is sampled from the start.
						MyBehaviour.Zero(ref ply.states._sleep.front.roll.timer);
						// Linear x motion from start to target over the roll time; y is untouched
						// during a roll.
						ply.states._sleep.front.roll.animation=
							AnimationCurve.Linear(0,
						                          ply.phy.position.world.x,
						                          t,
						                          ply.states._sleep.front.roll.target_World_X);
						// Sprite Set.
						Sleep__Front__Roll__Sprite();
						// Tile Lock.
						special.Tile_Lock_State__End();
						// The lock state is ended before the lock x moves and restarted after, so
						// it moves from the old bed cell to the target cell.
						MyBehaviour.Set(ref ply._physics._lock.position.x,
						                ply.states._sleep.front.roll.target_Tile_X);
						special.Tile_Lock_State__Start();
						// Sound.
						mag.sound.Play(_Sound._id.se.jump);
	        		}
	    	      	// Roll Update.
	        		public	void Sleep__Front__Roll__Update(){
		    		    // The timer is advanced by frame time here directly rather than through
		    		    // Term_Timer.
		    		    ply.states._sleep.front.roll.timer+=Time.deltaTime;
	        			// Until Timer.
	    	    		if (ply.states._sleep.front.roll.timer<mag.character.state.special.tile._sleep.front.roll.time){
	        				// Position.
	    	    			float x=ply.states._sleep.front.roll.animation.Evaluate(ply.states._sleep.front.roll.timer);
	    	    			// Wraps the sampled x into the looped world range, as in the sit jump.
	    	    			MyBehaviour.Value_Loop(ref x,MyExtension.TPS(mag.tile.world_Size.width));
	    	    			// Only x changes; the current y is kept.
	    	    			MyBehaviour.Set(ref ply.phy.position.world,
		    	    	                new Vector2(x,ply.phy.position.world.y));
	                    // Position Ready.
	        			}else{
	        				// Position.
	        				MyBehaviour.Set(ref ply.phy.position.world,
	        				                new Vector2(ply.states._sleep.front.roll.target_World_X,
		    	    	                            ply.phy.position.world.y));
	        				// Reset.
            				Sleep__Front__Front(false);
	    	    			// Returns immediately after snapping so the sprite step is not
	    	    			// advanced on the final frame.
	    	    			return;
	        			}
				    	// Sprite Adjust.
				    	if (ply.states._sleep.front.roll.timer>=ply.states._sleep.step*
				    	                                        (mag.character.state.special.tile._sleep.front.roll.time/
				    	                                         mag.character.state.special.tile._sleep.front.roll.step_Max)){
							// The step advances at most once per frame; with a roll time of 0.6
							// and step_Max 6 the thresholds are 0.1, 0.2 and so on, starting at
							// step 1.
							ply.states._sleep.step++;
							// Redraws only when the step changed.
							Sleep__Front__Roll__Sprite();
					    }
	    	    	}
	    	    	// Roll Sprite.
	    	    		void Sleep__Front__Roll__Sprite(){
						// The frame index is step modulo the roll frame count, so frames cycle;
						// with step 7 and a count of 4 the index is 3.
						mag.character.state.special.tile.Sleep_Front_Roll_Sprite(ref ply.image,
						                                                         ply.states._sleep.step%mag.character.state.special.tile._sleep.front.roll.step,
						                                                         ply.dressing_Id,
						                                                         ply.phy.direction,
						                                                         ply._sprite.depth_Id);
	    	    	}

	    	    	// ! Roll - Check.
	    	    		public bool Sleep__Front__Roll__Check(ref bool Is_Sleep,
	    	    		                                      ref bool Is_Toggle,
	    	    		                                      int _Direction){
			    		// Looks at the neighbouring cell in _Direction and wraps the tile x around
			    		// the world width in tile units.
			    		int tile_X=ply._physics._lock.position.x+_Direction;
		    		    MyBehaviour.Value_Loop(ref tile_X,mag.tile.world_Size.width);
	    	    		// The depth comes from a sample bed tile id; the check below uses whatever
	    	    		// tile is placed at that depth.
	    	    		int depth 	  = _Tile.tiles[_Tile.id.home.furniture.bed.brown_B.pink_B.front].depth;
			    		// Reads the neighbour at the lock row.
			    		int tile_Id   = mag.tile.tiles[tile_X,
		                                               ply._physics._lock.position.y,
		                                               depth].id;
			    		// Check.
						if (_Tile.tiles[tile_Id].interacts[_Tile.interact.sleep.front]){
							// Is_Sleep and Is_Toggle are only ever set to true here, so the caller
							// must clear them beforehand.
							MyBehaviour.True(ref Is_Sleep);
							// Tile.State.
							if (mag.tile.tiles[tile_X,
						                       ply._physics._lock.position.y,
						                       depth].toggle.state==0){
								// Toggle state 0 makes the neighbour a valid roll target; its x is
								// stored for Sleep__Front__Roll.
								MyBehaviour.Set(ref ply.states._sleep.front.roll.target_Tile_X,
						                        tile_X);
								return true;
							// Check.
						    }else if (mag.tile.tiles[tile_X,
						                             ply._physics._lock.position.y,
						                             depth].toggle.state==1){
								// Toggle state 1 reports the neighbour as toggled and blocks the
								// roll; any other state sets neither flag.
								MyBehaviour.True(ref Is_Toggle);
		    				}
		    			}
		    			// False whenever no roll target was stored.
		    			return false;
    	    		}

					// Kiss.
					public	void Sleep__Front__Kiss__Action(int Direction){
						// Kiss action facing Direction, with both numeric arguments zero.
						state.Set__Direction(mag.character.state._id.sleep.front.kiss.action,
						                     0,0,
						                     Direction);
						// Effect.
						Vector2 effect_Position=mag.physics.Position_Offset(ply.phy,
					                                  			            mag.character.state.special.tile._sleep.front.kiss.effect.position,
						    									            1,1);
						// The kiss effect is placed at the configured offset from the player's
						// physics position.
						common.Kiss(effect_Position);
					}
	    	      	// Kiss Action Update.
	        		public	void Sleep__Front__Kiss__Action__Update(){
	        			// Reset.
		    			if (common.Term__Timer__Input_Direction_Same_Keep_False
	    		        	       	  		          (ref ply._sprite.timer,
					                   	                   mag.character.state.standard.action._kiss._time.action)){
    						// End.
    						Sleep__Front__Kiss__End();
						}
					}

						// End.
						void Sleep__Front__Kiss__End(){
							// End state with zero timing; its update below waits on the kiss end
							// time instead.
							state._Set(mag.character.state._id.sleep.front.kiss.end,0,0);
						}
	    	      		// End Update.
	        			public	void Sleep__Front__Kiss__End__Update(){
						    // Reset.
						    if (common.Term__Timer__Input_Action_Keep_False
						    	          (ref ply._sprite.timer,
						    	           mag.character.state.standard.action._kiss._time.end)){
						    				// Once the end timer passes under the common
						    				// action-key check, the player returns to the
						    				// front-side pose.
						    				Sleep__Front__Side(ply.phy.direction);
						    }
	    		    	}

						// Combo.
						public	void Sleep__Front__Kiss__Combo(){
							// Combo state; its update starts another kiss after the kiss action
							// time.
							state._Set(mag.character.state._id.sleep.front.kiss.combo,0,0);
						}
	    	      		// Combo Update.
	        			public	void Sleep__Front__Kiss__Combo__Update(){
		    	    	// The combo lasts the kiss action time, then chains back into a kiss with
		    	    	// the current facing.
		    	    	if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
	    	        	                  			   mag.character.state.standard.action._kiss._time.action,
				                   		               true)){
    							// Restarts the kiss from the combo.
    							Sleep__Front__Kiss__Action(ply.phy.direction);
						}
						}

				#endregion

				#region Defecate.

					// Action.

						void Defecate__Action__Shake__Start(){
							// Step.
							MyBehaviour.Set(ref ply.states._defecate.step,
							                mag.character.state.special.tile._defecate._step.shake);
	                        // Timer.
							MyBehaviour.One(ref ply.states._defecate.shake.step);
							// Sets up the shake phase: step becomes shake, and the shake counter
							// and timer are reset before the first shake.
							MyBehaviour.Zero(ref ply.states._defecate.shake.timer);
					    }
						/// <summary>
						/// Advances the shake counter with Add_Loop, then places the image pivot on
						/// one side for counter 0 and the other side for any other value.
						/// </summary>
						void Defecate__Action__Shake(){
							// Each call moves the pivot once; Defecate__Action__Shake__Start calls
							// it right away, so the first offset appears immediately.
							MyBehaviour.Add_Loop(ref ply.states._defecate.shake.step,
							                             0,1,1,1);
							// Position.
							if (ply.states._defecate.shake.step==0)
									MyBehaviour.PosSetX(ply.image_Pivot,
									                    MyExtension.Opposite
									                           (mag.character.state.special.tile._defecate.
									                                                                shake.
									                                                     position_Offset));
							else	MyBehaviour.PosSetX(ply.image_Pivot,
									                    mag.character.state.special.tile._defecate.
									                                                         shake.
									                                                  position_Offset);
						}


					// Change Direction.
						public void Defecate__Change_Direction(int Direction){
							// Middle faces the front; every other direction takes the side pose
							// with that direction.
							if (Direction==middle){
								Defecate__Front();
							// Side.
							}else{
								Defecate__Side(Direction);
							}
						}


					// Tissue.
						void Defecate__Tissue__Get(int State,
						                           int Hand){
							// Enters the given action state, equips the white tissue only when it
							// isn't already held, and always plays the pickup sound.
							state.Set__Action(State);
							// Handheld.
							if (!ply.Term_Handheld_Id(_Dressing._id.handheld.tissue.white)){
								ply.Handheld_Change(_Dressing._id.handheld.tissue.white);
							}
							// Sound.
							mag.sound.Play(_Sound._id.se.tissue_Get);
						} 
						/// <summary>
						/// Brushing uses the brush interval as the sprite time, so the update fires
						/// one stroke per interval.
						/// </summary>
						void Defecate__Tissue__Brush(int State){
							state._Set(State,0,
							           mag.character.state.special.tile._defecate.tissue._time.brush_Interval);
							// Step Set.
							MyBehaviour.Set(ref ply.states.step,
			     				            mag.character.state.standard.action.
			    						    				  _action.
			       						                  step.start);
						}
							/// <summary>
							/// One stroke per call: the stroke count rises, even counts show the
							/// down frame with sound, odd counts show the up frame, and other
							/// states keep their image.
							/// </summary>
							void Defecate__Tissue__Brush__Update_Brush(bool Is_Hand=false){
								ply._sprite.step++;
								// Parity of the stroke count picks down or up; with a limit of 6
								// the sequence is up, down, up, down, up, down.
								int remain=ply._sprite.step%2;
								// Down.
								if (remain==0){
									// Sound.
									mag.sound.Play(_Sound._id.se.tissue_Brush);
									// State.
									if (ply.state==mag.character.state._id.defecate.side.tissue.brush){
										sprite.Image_Set(_Image.state.defecate.side.tissue.down);
									}else if (ply.state==mag.character.state._id.defecate.front.tissue.brush){
										sprite.Image_Set(_Image.state.defecate.front.tissue.down);
									}
								// Up.
								}else{
									// State.
									if (ply.state==mag.character.state._id.defecate.side.tissue.brush){
										sprite.Image_Set(_Image.state.defecate.side.tissue.up);
									}else if (ply.state==mag.character.state._id.defecate.front.tissue.brush){
										sprite.Image_Set(_Image.state.defecate.front.tissue.up);
									}
								}
								// Condition Check - End.
								if (ply._sprite.step>=mag.character.state.special.tile._defecate.tissue.step){
									// At the stroke limit the action step becomes end and the
									// sprite time becomes the end time, so the next timer expiry
									// decides between drop and up.
									MyBehaviour.Set(ref ply.states.step,
									                mag.character.state.standard.action.
									                			  _action.
									                		  step.end);
									MyBehaviour.Set(ref ply._sprite.time,
									                mag.character.state.special.tile._defecate.
									                                                      tissue.
									                                                      _time.
									                                                       end);
								}
							}
						/// <summary>
						/// Sets the given tissue state and plays the brush sound unless Is_Sound is
						/// false.
						/// </summary>
						void Defecate__Tissue__Control(int  State,
						                               bool Is_Sound=true){
							state._Set(State);
							// Sound.
							if (Is_Sound){
								mag.sound.Play(_Sound._id.se.tissue_Brush);
							}
						}
						/// <summary>
						/// Drop empties the hand and lasts the tissue end time.
						/// </summary>
						void Defecate__Tissue__Drop(int State){
							state._Set(State,0,
							           mag.character.state.special.tile._defecate.tissue._time.end);
   			    			ply.Handheld_Change(_Dressing._id.handheld.empty.standard);
							// Sound.
							mag.sound.Play(_Sound._id.se.tissue_Brush);
						}



					// Side.
						public	void Defecate__Side(int Direction){
							// Sitting on the toilet tile; special.Idle runs before the sit
							// animation is prepared.
							state.Set__Direction(mag.character.state._id.defecate.side.sit,
							                     Direction);
						    special.Idle();
						    sit_Side.Idle__Animation_Setup();
						}
						/// <summary>
						/// Only the side sit idle animation advances; no transition happens here.
						/// </summary>
						public	void Defecate__Side__Update(){
						    sit_Side.Idle__Update();
						}
						/// <summary>
						/// Shy keeps the sit animation running underneath.
						/// </summary>
						public	void Defecate__Side__Shy(){
							state._Set(mag.character.state._id.defecate.side.shy,0,
							         mag.character.state.common._shy.time);
						    sit_Side.Idle__Animation_Setup();
						}
						/// <summary>
						/// The idle animation keeps running while the shy timer counts.
						/// </summary>
						public	void Defecate__Side__Shy__Update(){
						    sit_Side.Idle__Update();
						    // After the shy time the player returns to sitting.
						    if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
			        		    		               ply._sprite.time,true)){
								Defecate__Side(ply.phy.direction);
			        		}
						}
						/// <summary>
						/// The self and other sound ids are both handed to the player's send
						/// helper.
						/// </summary>
						public	void Defecate__Side__Piss(){
							state._Set(mag.character.state._id.defecate.side.piss);
							// Sound.
							ply.sound.Play_Send(_Sound._id.se.piss.self,
							                    _Sound._id.se.piss.other);
						}

						public	void Defecate__Side__Action(){
							// Charge phase lasts the configured charge time.
							state._Set(mag.character.state._id.defecate.side.action,
					           0,
					           mag.character.state.special.tile._defecate._time.charge);
					    	// Step.
					    	MyBehaviour.Set(ref ply.states._defecate.step,
					    	                mag.character.state.special.tile.
					    	                    			 _defecate._step.charge);
					    }
			    		/// <summary>
			    		/// Per-frame logic with two phases: charge waits for the sprite timer then
			    		/// starts shaking; shake flips the pivot each time its own timer expires.
			    		/// </summary>
			    		public	void Defecate__Side__Action__Update(){
			    			// Charge.
					    	if (ply.states._defecate.step==
					    	      	 mag.character.state.special.tile._defecate.
					    	                                     _step.
					    	                                    charge){
						    	// Charge complete; shaking starts and the first shake is applied
						    	// at once.
						    	if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
		        		    		               			   ply._sprite.time,true)){
						    		Defecate__Action__Shake__Start();
						    		Defecate__Action__Shake();
						    	}
			    			// Shake.
				    		}else if (ply.states._defecate.step==
				    			      	 mag.character.state.special.tile._defecate.
				    						                             _step.
				    					                            shake){
					    		// Each expiry of the shake timer flips the pivot side again.
					    		if (MyBehaviour.Term_Timer(ref ply.states._defecate.shake.timer,
				        		                           mag.character.state.special.tile._defecate.
				        		                           		                          shake.
				        		                                                         time,true)){
				        			Defecate__Action__Shake();
				        	}
				    	}
				    	// Releasing the action key ends the action: during charge it cancels back
				    	// to sitting, during shake it finishes, and the sound plays on release in
				    	// either case.
				    	if (!mag.input.action.keep){
				    		// Charging.
				    		if    (ply.states._defecate.step==
				    			      mag.character.state.special.tile._defecate.
				    			      	 	                         _step.
				                                                    charge){
				    			// Released before charge finished, so it returns to sitting.
				    			Defecate__Side(ply.phy.direction);
				    		// Shake.
				    		}else if (ply.states._defecate.step==
				    			      	 mag.character.state.special.tile._defecate.
				    						                                _step.
				    					                               shake){
				    			// Released while shaking, so it moves to the end state.
				    			Defecate__Side__End();
				    		}
				    		mag.sound.Play(_Sound._id.se.defecate);
				    	}
				    }

				    	// End.
				    void Defecate__Side__End(){
				    	// The end state lasts the defecate time and builds a vertical hop curve
				    	// from the current y.
				    	state._Set(mag.character.state._id.defecate.side.end,0,
				    	           mag.character.state.special.tile._defecate.
				    	                 				 _time.
				                           				defecate);
				    	// The curve rises by the offset at half the animation time and returns to
				    	// the start y at the full animation time.
				    	ply.states._defecate.animation=
			    			new AnimationCurve(
				    		new Keyframe(0,                        ply.phy.position.world.y),
							new Keyframe(MyExtension.Half(mag.character.state.special.tile._defecate.
							                                                         _time.
							                                                     animation),
							             ply.      phy.position.       world.y+
							                 mag.character.state.special.tile._defecate.
							                                position_Offset),
							new Keyframe(mag.character.state.special.tile._defecate.
							                 				 _time.
							                 			animation,  
							                          ply.phy.position.world.y));
				    }
				    	// End - Update.
				    public	void Defecate__Side__End__Update(){
					    // After the end time the player sits again; until then y follows the hop
					    // curve sampled at the sprite timer.
					    if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
        		    		                       ply._sprite.time,true)){
							Defecate__Side(ply.phy.direction);
			       		}else{
				    		// x is kept and only y comes from the curve.
				    		Vector2 position=new Vector2(ply.phy.position.world.x,
				    			                         ply.states._defecate.animation.
				    			                           Evaluate(ply._sprite.timer));
				    		MyBehaviour.Set(ref ply.phy.position.world,
				    			                position);
				    	}
			       	}


					// Tissue.
						// @Get.
						public	void Defecate__Side__Tissue__Get(){
							// Uses the side tissue get state.
							Defecate__Tissue__Get(mag.character.state._id.defecate.side.tissue.get,
							                      right);
						}
							// + Update.
				    		public	void Defecate__Side__Tissue__Get__Update(){
				    			// When the get action finishes the player returns to sitting and
				    			// the common toggle is ended.
				    			if (common.Term__Action__Update__End()){
									Defecate__Side(ply.phy.direction);
									common.Toogle__End               ();
				    			}
				    		}

						// @Brush.
						public	void Defecate__Side__Tissue__Brush(){
							// Starts brushing in the side tissue brush state.
							Defecate__Tissue__Brush(mag.character.state._id.defecate.side.tissue.brush);
						}
							// + Update.
						public	void Defecate__Side__Tissue__Brush__Update(){
		    	    		// Each timer expiry either adds a stroke while in the start step, or,
		    	    		// in the end step, drops the tissue if the action key is released or
		    	    		// raises it again silently if held.
		    	    		if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
		        		    							ply._sprite.time,true)){
				    			if (ply.states.step==
				    			    mag.character.state.standard.action.
				    						  		  _action.
				       								step.start){
				    				Defecate__Tissue__Brush__Update_Brush();
				    			}else if (ply.states.step==
				    			          mag.character.state.standard.action.
				    							  				_action.
				       							  					step.end){
				    				if (!mag.input.action.keep){
				    					Defecate__Side__Tissue__Drop();
				    				}else{
				    					// Passing false keeps the up transition silent after
				    					// brushing.
				    					Defecate__Side__Tissue__Up(false);
				    				}
				    			}
			        		}
						}

						// @Up.
						public	void Defecate__Side__Tissue__Up(bool Is_Sound=true){
							// Up state with optional sound.
							Defecate__Tissue__Control(mag.character.state._id.defecate.side.
				    							             tissue.up,
				    						          Is_Sound);
						}

						// @Down.
						public	void Defecate__Side__Tissue__Down(){
							// Down state; sound plays by default.
							Defecate__Tissue__Control(mag.character.state._id.defecate.side.
				    						                 tissue.down);
						}
						// @Drop.
						public			void Defecate__Side__Tissue__Drop(){
							// Side drop state.
							Defecate__Tissue__Drop(mag.character.state._id.defecate.side.
												          tissue.drop);
						}

					// Drop + Update.
						public	void Defecate__Side__Tissue__Drop__Update(){
							// After the drop time the player sits again.
							if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
		        		    	                           ply._sprite.time,true)){
								Defecate__Side(ply.phy.direction);
		       				}
						}


					// Front.
						public			void Defecate__Front(){
							// Front sit on the toilet tile, mirroring Defecate__Side without a
							// direction.
							state.Set__Direction(mag.character.state._id.defecate.front.sit);
							special.Idle();
						    sit_Front.Idle__Animation_Setup();
						}
						public	void Defecate__Front__Update  (){
						    // Only the front idle animation advances.
						    sit_Front.Idle__Update();
						}
						public			void Defecate__Front__Shy(){
							// Front shy keeps the sit animation prepared.
							state._Set(mag.character.state._id.defecate.front.shy,0,
							         mag.character.state.common._shy.time);
						    sit_Front.Idle__Animation_Setup();
						}
						public			void Defecate__Front__Shy__Update(){
						    sit_Front.Idle__Update();
						    // After the shy time the player returns to front sitting.
						    if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
			        		    		               ply._sprite.time,true)){
								Defecate__Front();
			        		}
						}
						public			void Defecate__Front__Piss(){
							// Front piss plays the self sound locally and passes the other sound
							// with the player's world position.
							state._Set(mag.character.state._id.defecate.front.piss);
							// Sound.
							mag.sound.Piss(_Sound._id.se.piss.self);
							mag.multi.passage.Sound(_Sound._id.se.piss.other,
							                        ply.phy.position.world,
							                        display_Offset_Standard);
						}

						// Action.
						public	void Defecate__Front__Action(){
							// Front charge phase lasting the charge time.
							state._Set(mag.character.state._id.defecate.front.action,
					           0,
					           mag.character.state.special.tile._defecate._time.charge);
					    	// Step.
					    	MyBehaviour.Set(ref ply.states._defecate.step,
					    	                mag.character.state.special.tile.
					    	                    			 _defecate._step.charge);
					    }
			    		/// <summary>
			    		/// Same two-phase charge and shake logic as the side version, ending in the
			    		/// front states.
			    		/// </summary>
			    		public	void Defecate__Front__Action__Update(){
			    			// Charge.
					    	if (ply.states._defecate.step==
					    	      	 mag.character.state.special.tile._defecate.
					    	                                     _step.
					    	                                    charge){
						    	// Charge complete; shaking starts at once.
						    	if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
		        		    		               ply._sprite.time,true)){
						    		Defecate__Action__Shake__Start();
						    		Defecate__Action__Shake();
						    	}
			    		    // Shake. 
		    	    		}else if (ply.states._defecate.step==
		    		    	     	 mag.character.state.special.tile._defecate.
		    						                             _step.
		    					                            shake){
		    		    		// Each shake timer expiry flips the pivot.
		    		    		if (MyBehaviour.Term_Timer(ref ply.states._defecate.shake.timer,
		        		    		mag.character.state.special.tile._defecate.shake.time,true)){
		        			Defecate__Action__Shake();
		        	}
		    	}
				    	// On release during charge it cancels to front sitting, during shake it
				    	// moves to the front end state, and the sound plays either way.
				    	if (!mag.input.action.keep){
				    		// Charging.
				    		if    (ply.states._defecate.step==
				    			     mag.character.state.special.tile._defecate.
				    			             		         _step.
				                                  		    charge){
				    			Defecate__Front();
					    	// Shake.
					   		}else if (ply.states._defecate.step==
				    			      	mag.character.state.special.tile._defecate.
				    						                                _step.
				    					                               shake){
				    			Defecate__Front__End();
				    		}
				    		mag.sound.Play(_Sound._id.se.defecate);
				    	}
				    }
				    	// End.
				    void Defecate__Front__End(){
				    	// Front end state with the same hop curve as the side version.
				    	state._Set(mag.character.state._id.defecate.front.end,0,
				    	           mag.character.state.special.tile._defecate.
				    	                 				 _time.
				                           				defecate);
				    	// Hop curve keyed on the current y.
				    	ply.states._defecate.animation=
			    			new AnimationCurve(
				    		new Keyframe(0,                        ply.phy.position.world.y),
							new Keyframe(MyExtension.Half(mag.character.state.special.tile._defecate.
							                                                         _time.
							                                                     animation),
							             ply.phy.position.world.y+
							                 mag.character.state.special.tile._defecate.
							                                position_Offset),
							new Keyframe(mag.character.state.special.tile._defecate.
							                 				 _time.
							                 			animation,  
							                          ply.phy.position.world.y));
				    }
	    	      	// End - Update.
	        		public	void Defecate__Front__End__Update(){
						// After the end time the player sits again; otherwise y follows the curve.
						if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
	        		    	                       ply._sprite.time,true)){
							Defecate__Front();
   						}else{
				    		MyBehaviour.Set(ref ply.phy.position.world,
				    				        new Vector2(ply.phy.position.world.x,
				    			                        ply.states._defecate.animation.
				    			                            Evaluate(ply._sprite.timer)));
				    	}
			       	}


					// Tissue.
						// @Get.
						public	void Defecate__Front__Tissue__Get(){
							// Uses the front tissue get state.
							Defecate__Tissue__Get(mag.character.state._id.defecate.front.tissue.get,
							                      left);
						}
						public	void Defecate__Front__Tissue__Get__Update(){
							// When the get action ends the player returns to front sitting.
							if (common.Term__Action__Update__End()){
								Defecate__Front();
							}
						}
						// @Brush.
						public	void Defecate__Front__Tissue__Brush(){
							// Starts brushing in the front state.
							Defecate__Tissue__Brush(mag.character.state._id.defecate.front.
				    						                 tissue.brush);
						}
						/// <summary>
						/// Same stroke, drop or silent up logic as the side brush update.
						/// </summary>
						public	void Defecate__Front__Tissue__Brush__Update(){
		    	    		if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
		        		    							ply._sprite.time,true)){
				    			if (ply.states.step==
				    			    mag.character.state.standard.action.
				    						  		  _action.
				       							  step.start){
				    				Defecate__Tissue__Brush__Update_Brush(true);
				    			}else if (ply.states.step==
				    			          mag.character.state.standard.action.
				    							  				_action.
				       							  				 step.end){
				    				if (!mag.input.action.keep){
				    					Defecate__Front__Tissue__Drop();
				    				}else{
				    					Defecate__Front__Tissue__Up(false);
				    				}
				    			}
			        		}
						}
						// @Up.
						public	void Defecate__Front__Tissue__Up(bool Is_Sound=true){
							// Front up state with optional sound.
							Defecate__Tissue__Control(mag.character.state._id.defecate.front.
				    							             tissue.up,
				    						          Is_Sound);
						}
						// @Down.
						public	void Defecate__Front__Tissue__Down(){
							// Front down state with sound.
							Defecate__Tissue__Control(mag.character.state._id.defecate.front.
				    						                 tissue.down,true);
						}
						// @Drop.
						public	void Defecate__Front__Tissue__Drop(){
							// Front drop state.
							Defecate__Tissue__Drop(mag.character.state._id.defecate.front.
												      tissue.drop);
						}
					// Drop +.
						public	void Defecate__Front__Tissue__Drop__Update(){
							// After the drop time the player sits again.
							if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
		        		    	                       ply._sprite.time,true)){
								Defecate__Front();
		       				}
						}

				#endregion

				#region Swing.

					/// <summary>
					/// Enters the swing state, clears the tile sprite of the swing cell at the lock
					/// position, resets the motion and goes idle.
					/// </summary>
					public	void Swing(){
						// Set - State.
						state.Set__Direction(mag.character.state._id.swing);
						int x=ply._physics._lock.position.x;
						int y=ply._physics._lock.position.y;
						// The swing depth comes from a sample swing tile id.
						int depth=_Tile.tiles[_Tile.id.park.swing.orange_B].depth;
						mag.tile_Sprite.state.Tile_Clear(mag.tile.tiles,
						                                 x,y,depth);
					    // Reset.
					    Swing__Reset();
						// Idle.
						special.Idle();
					}
						/// <summary>
						/// Zeroes position and speed, lets Swing__Refresh update the step, then
						/// redraws the image unconditionally, because the refresh only redraws when
						/// the step changed.
						/// </summary>
						void Swing__Reset(){
						// Timer.
						MyBehaviour.Zero(ref ply.states._swing.position);
						MyBehaviour.Zero(ref ply.states._swing.speed);
						// Refresh.
						Swing__Refresh();
						// Image.
						mag.character.state.
						    special.tile.Swing_Refresh(ref ply.image,
						                               ply.dressing_Id,
						                               ply.states._swing.step,
						                               ply._sprite.depth_Id,
				    					                   ply.phy.direction);
					    }
					    	void Swing__Refresh(){
						    // The frame step is one plus the whole part of the position, capped at
						    // step_Max; position 3.7 gives step 4.
						    int step=1+(int)ply.states._swing.position;
						    // Check - Limit.
						    if (step>mag.character.state.special.tile._swing.step_Max){
						    	MyBehaviour.Set(ref step,
						    	                mag.character.state.special.tile._swing.
					    	                                               step_Max);
						    }
						    // Ready - Compare.
						    if (ply.states._swing.step!=step){
						    	// Refresh.
						    	MyBehaviour.Set(ref ply.states._swing.step,
						    	                step);
						    	// Redraws and writes the tile only when the step actually changed.
						    	mag.character.state.
						    	    special.tile.Swing_Refresh(ref ply.image,
						    	                               ply.dressing_Id,
						                                       ply.states._swing.step,
						                                       ply._sprite.depth_Id,
				    				                           ply.phy.direction);
									int x=ply._physics._lock.position.x;
									int y=ply._physics._lock.position.y;
									// The tile stores the zero-based frame, step minus one.
									int depth=_Tile.tiles[_Tile.id.park.swing.orange_B].depth;
									// Tile - State.
									MyBehaviour.Set(ref mag.tile.tiles[x,y,depth].state.step,
									                step-1);
									// The graphic is refreshed right away so the tile change shows
									// on this frame.
									mag.graphic.Refresh_Now();
									// Sound.
									if (mag.tile.tiles[x,y,depth].state.step==6 ||
						                mag.tile.tiles[x,y,depth].state.step==16){
									    // The swing sound plays only on two specific tile frames.
									    mag.sound.Play(_Sound._id.se.swing);
									}
								}
							}
					/// <summary>
					/// Per-frame swing physics: a start push adds speed, holding the key
					/// accelerates toward middle, speed is capped at max, position advances and
					/// wraps, then speed decays toward a floor.
					/// </summary>
					public	 void Swing__Update(){
						// Start.
						if (Swing__Update__Action_Start()){
							// From rest the first push sets speed to min plus one and position to
							// one.
							if (ply.states._swing.speed==0){
								MyBehaviour.Set(ref ply.states._swing.speed,
					        	                mag.character.state.special.tile._swing.speed.
					        	                                             min+1);
					        	// Inverse.
					        	MyBehaviour.One(ref ply.states._swing.position);
							}else{
							// Each further push adds the configured increment.
							ply.states._swing.speed+=mag.character.state.special.tile.
							                                           _swing.speed.add;
							}
				        	}
					    // Compare - Input.
					    if (mag.input.action.keep){
					    	// Held input accelerates only while below middle, with the result
					    	// capped at middle by Check_Target_Smaller.
					    	if (ply.states._swing.speed<
					    	    mag.character.state.special.tile._swing.speed.middle){
					    		// Speed Additional.
				    	    	float speed_Plus=ply.states._swing.speed+
			        	    	                 MyExtension.TiMe(mag.character.state.special.tile.
			        	    	                                                 _swing.speed.accelerate);
		        	    	    // Acceleration is scaled through MyExtension.TiMe before being
		        	    	    // added.
		        	    	    MyBehaviour.Check_Target_Smaller(ref ply.states._swing.speed,
					        	 	 			                 speed_Plus,
					        	 	 			                 mag.character.state.special.tile.
					        	 	 			                                  _swing.speed.middle);
					    	}
				    	}
						// Limit - Max.
						if (ply.states._swing.speed>
						    mag.character.state.special.tile._swing.speed.max){
				        		// Pushes can exceed middle, but never max.
				        		MyBehaviour.Set(ref ply.states._swing.speed,
				        		                mag.character.state.special.tile._swing.speed.
		        	                                                      max);
				        }
			        	// Refresh.
		        		ply.states._swing.position+=MyExtension.TiMe(ply.states._swing.speed);
		    	    	// Position Max.
	    	    		if (ply.states._swing.position>mag.character.state.special.tile._swing.
	    	    	                                                               step_Max){
				        	// Position wraps by subtracting step_Max; with step_Max 20 a position
				        	// of 20.3 becomes 0.3, which gives step 1.
				        	ply.states._swing.position-=mag.character.state.special.tile._swing.
				        	                                                     step_Max;
	        	    	}
	    	    		// Refreshes the frame after the position changed.
	    	    		Swing__Refresh();
					    // Check - Limit.
					    if (ply.states._swing.speed>=
					        mag.character.state.special.tile._swing.speed.min){
				        	// Target.
				        	float speed_Target_Decelerate=0;
				        	// The decay floor is middle while the key is held and min otherwise.
				        	if      (mag.input.action.keep){
				        		MyBehaviour.Set(ref speed_Target_Decelerate,
					                	        mag.character.state.special.tile.
					                	                         _swing.speed.middle);
					        }else{
				        		MyBehaviour.Set(ref speed_Target_Decelerate,
				        		                mag.character.state.special.tile.
				        		                                  _swing.speed.min);
				        	}
			        		// Compare.
			        		if (ply.states._swing.speed>speed_Target_Decelerate){
					        	// Speed.
			        			// Modelate.
			        			float speed_Decelerate=mag.character.state.special.tile.
			        		 	                                      _swing.speed.decelerate;
				    			// Holding the key halves the decay rate.
				    			if (mag.input.action.keep){
				    				MyBehaviour.Set(ref speed_Decelerate,
				    			                    MyExtension.Half(speed_Decelerate));
				        		}
					        	// Sub.
						        float speed_Time_Decelerate=ply.states._swing.speed-
						                                    MyExtension.TiMe(speed_Decelerate);
						        // Limit - Min.
					    	    MyBehaviour.Check_Target_Bigger(ref ply.states._swing.speed,
					    	                                     speed_Time_Decelerate,
					    	                                     speed_Target_Decelerate);
					        }
						}
						// The speed is passed to the multiplayer passage only while the swing
						// keeps moving.
						if (!Term__Swing__Stop()){
							mag.multi.passage.Swing_Speed(ply.states._swing.speed);
						}
					}
					 	/// <summary>
					 	/// True on an action press, or when any touch begins at a world position on
					 	/// the player.
					 	/// </summary>
					 	bool Swing__Update__Action_Start(){
    						if (mag.input.action.start){
    							return true;
    						}else if (input.Term__Touch()){
								// Touches are scanned in order and the first one on the player is
								// enough.
								for (int i=0;i<mag.input._touch.number;i++){
									Vector2 position_World=Vector2.zero;
									if (input.Term__Touch__Start__Position_World(ref position_World,i)   &&
									    input.Term__Touch__Player(position_World)){
										return true;
									}
								}
				        	}
				        	return false;
					 	}
					 	/// <summary>
					 	/// The swing stops only when speed equals min exactly and the frame is 1 or
					 	/// 10; the decay clamp above can leave speed exactly at min.
					 	/// </summary>
					 	bool Term__Swing__Stop(){
					 		if (ply.states._swing.speed==
			        	        mag.character.state.special.tile._swing.speed.min &&
			        	        (ply.states._swing.step==1||
			        	         ply.states._swing.step==10)){
			        	    	// Stopping resets position and speed to zero and redraws.
			        	    	Swing__Reset();
				        		return true;
			        		}
			        		return false;
						}

					// Leave.
						public	void Swing__Leave__Idle(){
							// Leaving idle puts the swing tile back to frame zero locally and
							// through the multiplayer passage.
							int x=ply._physics._lock.position.x;
							int y=ply._physics._lock.position.y;
							int depth=_Tile.tiles[_Tile.id.park.swing.orange_B].depth;
							MyBehaviour.Zero(ref mag.tile.tiles[x,y,depth].state.step);
							mag.graphic.Refresh_Now();
							// Multi.
							mag.multi.passage.Tile_State_Step(x,y,depth,
							                                  0);
						}
						public	void Swing__Leave__Jump(){
							// Leaving by jump hands the current position and speed to the tile's
							// own state so it can carry on from them, and passes the same values
							// to the multiplayer passage.
							int x=ply._physics._lock.position.x;
							int y=ply._physics._lock.position.y;
							int depth=_Tile.tiles[_Tile.id.park.swing.orange_B].depth;
							// Tile.
							MyBehaviour.Set(ref mag.tile.tiles[x,y,depth].state.id,
							                mag.tile._state.id.swing);
							MyBehaviour.Set(ref mag.tile.tiles[x,y,depth].state.timer,
							                ply.states._swing.position);
							MyBehaviour.Set(ref mag.tile.tiles[x,y,depth].state.speed,
							                ply.states._swing.speed);
							// Multi.
							mag.multi.passage.Tile_State_Swing_Leave_Jump(x,y,depth,
			                                                              ply.states._swing.position,
							                                              ply.states._swing.speed);
						}

				#endregion

				#region Hide.

					// @ End.
						public	void Hide__End(){
							// Re-enables the UI and ends the tile lock taken during hiding.
							special.UI_Enable(true);
							special.Tile_Lock__End();
						}


					// Climb.
						public	void Hide__Climb(){
							// Climb lasts the configured climb time and leaves the player idle.
							state._Set(mag.character.state._id.hide.climb,0,
							         mag.character.state.special.tile._hide._time.climb);
							special.Idle();
						}
						public	void Hide__Climb__Update(){
							// After the climb time the ready phase starts.
							if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
        		    		                   ply._sprite.time,true)){
								Hide__Ready();
        		    		}
						}
					// Ready.
						void Hide__Ready(){
							// Ready lasts its own time and lifts the player by the hide offset
							// once on entry.
							state._Set(mag.character.state._id.hide.ready,0,
							         mag.character.state.special.tile._hide._time.ready);
							// Position Y.
							float position_Y=ply.phy.position.world.y+
							                 mag.physics._interact.hide.position_Y_Offset;
							MyBehaviour.PosSetY(ref ply.phy.position.world,
							                    position_Y);
						}
						public	void Hide__Ready__Update(){
							// After the ready time the player becomes hidden.
							if (MyBehaviour.Term_Timer(ref ply._sprite.timer,
        		    		                   ply._sprite.time,true)){
								Hide__Hidden();
        		    		}
						}
					// Hidden.
						void Hide__Hidden(bool Start=true){
							// On first entry the down lock is cleared and the tile state is turned
							// off; after a move the down lock is set instead.
							state._Set(mag.character.state._id.hide.hidden);
							// Start.
							if (Start){
								MyBehaviour.False(ref ply.states._hide.hidden.down_Lock);
								special.Tile_State__Off();
							}else{
								MyBehaviour.True (ref ply.states._hide.hidden.down_Lock);
							}
						}

						public	void Hide__Move(){
							// Move starts the tile lock and restarts its timer; move.anim and
							// move.type are read, not set, here and must be prepared before this
							// call.
							state._Set(mag.character.state._id.hide.move);
							// Tile Lock.
							special.Tile_Lock__Start();
							MyBehaviour.Zero(ref ply.states._hide.move.timer);
							mag.sound.Play(_Sound._id.se.jump);
						}
						public	void Hide__Move__Update(){
							// On the final frame the position is applied once more before the
							// hidden state is re-entered with Start false.
							if (MyBehaviour.Term_Timer(ref ply.states._hide.move.timer,
								                       mag.character.state.special.tile._hide.move.time,false)){
								Hide__Move__Update__Position();
								Hide__Hidden(false);
							}else{
								Hide__Move__Update__Position();
							}
						}
							void Hide__Move__Update__Position(){
								// The curve value is x for a horizontal move, wrapped into the
								// looped world range, and y for any other move type.
								float position=ply.states._hide.move.anim.Evaluate(ply.states._hide.move.timer);
								if (ply.states._hide.move.type==
								    mag.character.state.special.tile._hide.move.type.horizontal){
									MyBehaviour.Value_Loop(ref position,
									                       MyExtension.TPS(mag.tile.world_Size.width));
									MyBehaviour.PosSetX(ref ply.phy.position.world,
									                    position);
								}else{
									MyBehaviour.PosSetY(ref ply.phy.position.world,
									                    position);
								}
							}

				#endregion

			#endregion

	#endregion

}
