/*
 * Holds the shared behaviour that the player's standard and special states call into. It covers
 * ground friction, blinking and shy reactions, the generic action-button cycle, tile toggles,
 * picking up and dropping handheld items, eating, drinking and clinking, and the timing of the
 * clapping, whistle, slash, bubble and laser-gun actions. Almost every method reads or writes the
 * per-player fields on ply (states, _sprite, phy, dressing_Id) and reaches global systems through
 * mag. Many changes are also sent through mag.multi.passage so other clients stay in step. Callers
 * drive these methods frame by frame and branch on the bool "Term" results to switch state.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player__State__Common : MyBehaviour
{
	[Header("Self")]
	public Manager mag;
	/// <summary>
	/// The player whose step, timer, sprite, physics and dressing fields these methods read and
	/// change.
	/// </summary>
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;
	
	[Header("State")]
	public Player__State__Standard standard;
	/// <summary>
	/// Special-state handlers (sitting, kneeling, sleeping and so on) that Shy hands control to.
	/// </summary>
	public Player__State__Special special;
	
//	--------
//	Term
//	--------
	public bool Term__Timer__Input_Direction_Same_Keep_False(ref float Timer, float Time_)
	{
		// Term_Timer comes first in the && chain, so it runs on every call; the direction check
		// only runs once the timer has returned true. The result is true only after the timer
		// fires and the player has stopped holding the same direction.
		if (Term_Timer(ref Timer, Time_, false) && ply.input.Term__Direction__Same__Keep() == false)
		{
			return true;
		}
		return false;
	}
	
	public bool Term__Timer__Input_Action_Keep_False(ref float Timer, float Time_)
	{
		// Same pattern as above, but it waits for the action key to be released instead of the
		// direction.
		if (Term_Timer(ref Timer, Time_, false) && mag.input.action.keep == false)
		{
			return true;
		}
		return false;
	}
	
	public void Friction__Update()
	{
		// Friction only applies while standing on something and moving horizontally, so airborne
		// or resting players are left alone.
		if (ply.phy.contact.bottom && ply.phy.speed.x != 0f)
		{
			float speed_X = 0f;
			if (ply.phy.speed.x > 0f)
			{
				// Moving right: friction is applied against the motion (Plus_Minus -1), and the
				// result is passed to Check_Target_Bigger with 0 as the limit value.
				Friction__Run(ref speed_X, -1f);
				Check_Target_Bigger(ref ply.phy.speed.x, speed_X, 0f);
			}
			else if (ply.phy.speed.x < 0f)
			{
				// Mirror of the rightward case: positive friction pushes a leftward speed back
				// toward 0.
				Friction__Run(ref speed_X, 1f);
				Check_Target_Smaller(ref ply.phy.speed.x, speed_X, 0f);
			}
			// Whatever speed is left after friction is added, time-scaled, into this frame's
			// displacement accumulator.
			ply.phy.speed.add.x += ply.phy.speed.x.TiMe();
		}
	}
	
	/// <summary>
	/// Works out the decelerated speed into Target: current speed plus a time-scaled deceleration,
	/// signed by Plus_Minus.
	/// </summary>
	private void Friction__Run(ref float Target, float Plus_Minus)
	{
		float addition = 1f;
		
		// Flat ground and full slopes both use the plain deceleration rate; only partial slopes
		// get the direction-dependent adjustment below.
		if (mag.physics.Term_Contact_Slope(ply.phy) == false || mag.physics.Term_Contact_Slope_Full(ply.phy))
		{
			Set(ref addition, mag.character.speed.x.decelerate);
		}
		else
		{
			int slope_Result = 0;
			// If both slope checks succeed, the right check runs second and wins.
			if (mag.physics.Term_Contact_Slope_Left(ply.phy))
			{
				Set(ref slope_Result, left);
			}
			if (mag.physics.Term_Contact_Slope_Right(ply.phy))
			{
				Set(ref slope_Result, right);
			}
			// Scales deceleration by slope side. For example, with decelerate 0.5, an offset rate
			// of 0.2 and a slope_Result of 1, addition is 0.5 × 1.2 = 0.6.
			Set(ref addition, mag.character.speed.x.decelerate * (1f + mag.character.speed.x.decelerate_Slope_Offset_Rate * slope_Result));
		}
		
		Set(ref Target, ply.phy.speed.x + addition.TiMe() * Plus_Minus);
	}
//	--------
//	Sprite
//	--------
	public void Blink__Reset()
	{
		// Resets the blink animation step and timer held on the player's sprite data.
		mag.character.state.common.Blink_Reset(ref ply._sprite.blink.step, ref ply._sprite.blink.timer);
	}
	
	public void Blink__Update()
	{
		// Advances the blink on the head image; it needs the current eye state, face direction and
		// dressing so the right frame is chosen.
		mag.character.state.common.Blink_Run(ref ply.image.head, ref ply._sprite.blink.step, ref ply._sprite.blink.timer, ply._sprite.face.state.eyes, ply._sprite.face.direction, ply.dressing_Id);
	}
	
	public void Shy()
	{
		// Hands the shy reaction to the handler for the exact idle pose the player is in. Only the
		// first matching pose is used, and a state that matches none of them does nothing.
		if (mag.character.state.term.Standard(ply.state))
		{
			if (mag.character.state.term.standard.Idle__Static(ply.state))
			{
				standard.ground._static.Idle__Shy();
			}
			else if (mag.character.state.term.standard.Idle__Carry(ply.state))
			{
				standard.ground._static.Idle__Carry__Shy();
			}
			else if (mag.character.state.term.standard.Squat__Static(ply.state))
			{
				standard.ground._static.squat.Idle__Shy();
			}
			else if (mag.character.state.term.standard.Look_Up__Static(ply.state))
			{
				standard.ground._static.Look_Up__Shy();
			}
			else if (mag.character.state.term.standard.Look_Up__Carry(ply.state))
			{
				standard.ground._static.Look_Up__Carry__Shy();
			}
			else if (mag.character.state.term.standard.Umberlla__Together__Standard(ply.state))
			{
				// Shared-umbrella poses have their own shy variants on the handheld action
				// handler, not on the ground handler.
				standard.action.handheld.Umberlla__Together__Standard__Shy();
			}
			else if (mag.character.state.term.standard.Umberlla__Together__Down(ply.state))
			{
				standard.action.handheld.Umberlla__Together__Down__Shy();
			}
		}
		else if (mag.character.state.term.Special(ply.state))
		{
			// Special (tile-bound) poses such as sitting, kneeling, sleeping and defecating each
			// have a matching shy transition.
			if (mag.character.state.term.special.sit_Side.Idle__Static(ply.state))
			{
				special.tile.sit_Side.Idle__Shy();
			}
			else if (mag.character.state.term.special.sit_Front.Idle__Static(ply.state))
			{
				special.tile.sit_Front.Idle__Shy();
			}
			else if (mag.character.state.term.special.kneel.Idle__Common(ply.state))
			{
				special.tile.kneel.Idle__Shy();
			}
			else if (mag.character.state.term.special.Sleep__Side__Static(ply.state))
			{
				special.tile.Sleep__Side__Shy();
			}
			else if (mag.character.state.term.special.Sleep__Front__Front__Static(ply.state))
			{
				special.tile.Sleep__Front__Front__Shy();
			}
			else if (mag.character.state.term.special.Sleep__Front__Side__Static(ply.state))
			{
				special.tile.Sleep__Front__Side__Shy();
			}
			else if (mag.character.state.term.special.Defecate__Side__Static(ply.state))
			{
				special.tile.Defecate__Side__Shy();
			}
			else if (mag.character.state.term.special.Defecate__Front__Static(ply.state))
			{
				special.tile.Defecate__Front__Shy();
			}
		}
	}
//	--------
//	Action
//	--------
	public bool Term__Action__Update__End()
	{
		// Advances the action animation and reports whether the action may end (step past its end
		// and key released).
		Action__Run();
		if (Term__Action__End())
		{
			return true;
		}
		return false;
	}
	
	public bool Term__Action__Hand__Update__End()
	{
		// Hand actions also track the toggled tile, so the toggle is updated before the animation
		// runs this frame.
		Toogle__Update();
		Action__Run();
		if (Term__Action__End())
		{
			// Sends the toggle's end trigger if it was not already sent when the player moved off
			// the start tile.
			Toogle__End();
			return true;
		}
		return false;
	}
	
	public void Action__Run()
	{
		// The step only advances while it has not yet passed the end step. Once Term_Timer_Step
		// moves it beyond end, this block stops running and Term__Action__End can succeed.
		if (ply.states.step <= mag.character.state.standard.action._action.step.end && Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time))
		{
			// On the frame the step reaches end, the sprite time is set and frame index 1 of the
			// state's action image set is shown.
			if (ply.states.step == mag.character.state.standard.action._action.step.end)
			{
				Set(ref ply._sprite.time, mag.character.state.standard.action._action.sprite.time);
				int image = 1;
				
				if (ply.state == mag.character.state._id.squat.action)
				{
					sprite.Image_Set(_Image.state.squat.action[image]);
				}
				else if (ply.state == mag.character.state._id.climb.action)
				{
					sprite.Image_Set(_Image.state.climb.action[image]);
				}
				else if (ply.state == mag.character.state._id.jump.action)
				{
					sprite.Image_Set(_Image.state.jump.action[image]);
				}
				else if (ply.state == mag.character.state._id.action.standard)
				{
					// The standard action image depends on the body dressing, so it comes from a
					// lookup, not from a fixed image table.
					sprite.Image_Set(mag.character.image.step.Action(ply.dressing_Id[_Dressing._type.body], image));
				}
				else if (ply.state == mag.character.state._id.action.up)
				{
					sprite.Image_Set(_Image.state.action.up[image]);
				}
				else if (ply.state == mag.character.state._id.sit.side.action)
				{
					sprite.Image_Set(_Image.state.sit.side.action[image]);
				}
				else if (ply.state == mag.character.state._id.sit.front.action)
				{
					sprite.Image_Set(_Image.state.sit.front.action[image]);
				}
				else if (ply.state == mag.character.state._id.kneel.action)
				{
					sprite.Image_Set(_Image.state.kneel.action[image]);
				}
				else if (ply.state == mag.character.state._id.sleep.side.action)
				{
					sprite.Image_Set(_Image.state.sleep.side.action[image]);
				}
				else if (ply.state == mag.character.state._id.defecate.side.tissue.get)
				{
					// Tissue-get states for defecating reuse the sitting action images for the
					// same facing.
					sprite.Image_Set(_Image.state.sit.side.action[image]);
				}
				else if (ply.state == mag.character.state._id.defecate.front.tissue.get)
				{
					sprite.Image_Set(_Image.state.sit.front.action[image]);
				}
				else if (ply.state == mag.character.state._id.tourist_Train.action)
				{
					sprite.Image_Set(_Image.state.tourist_Train.action[image]);
				}
			}
		}
	}
	
	public bool Term__Action__End()
	{
		// Both conditions are needed: the animation must be finished and the action key released,
		// so holding the key keeps the final pose.
		if (ply.states.step > mag.character.state.standard.action._action.step.end && mag.input.action.keep == false)
		{
			return true;
		}
		return false;
	}
	
	public void Action__End__State()
	{
		// After an action, held up or down input picks look-up or squat idle; otherwise the player
		// returns to plain idle.
		if (mag.input._up.keep)
		{
			standard.ground._static.Look_Up();
		}
		else if (mag.input._down.keep)
		{
			standard.ground._static.squat.Idle();
		}
		else
		{
			standard.ground._static.Idle();
		}
	}
	
	public void Action__Interact(Vector2 Position)
	{
		// Interactions are tried in priority order: take an item from a guest, take tissue from a
		// tile, then drop tissue into a bin. The first that succeeds consumes the press.
		if (Term__Handheld_Get__Guest(Position))
		{
			return;
		}
		if (Term__Handheld_Get__Tile(Position))
		{
			return;
		}
		if (Term__Handheld_Drop__Tile(Position))
		{
			return;
		}
		// Only when no handheld exchange happened does the press toggle the tile and run tile,
		// object and effect actions at the position.
		Toogle__Start(Position);
		Action__Tile(Position);
		Action__Objects(Position);
		Action__Effect(Position);
	}
//	Handheld
	public bool Term__Handheld_Get__Guest(Vector2 Position)
	{
		// A guest's item can only be taken into an empty hand, and only when guests are present.
		if (ply.Term_Handheld_Empty() && mag.guest.Term_Have_Guest())
		{
			Vector2 position_Box = mag.physics.Position_Offset(ply.phy, Position, 1, 1);
			
			for (int a = 0; a < mag.guest.guests.Count; a++)
			{
				// Only guests currently in a give action are candidates. The kneel and slant give
				// states get their own hand offsets; any other give state uses a zero offset.
				if (mag.character.state.term.standard.Give__Action(mag.guest.guests[a].state))
				{
					Vector2 offset = Vector2.zero;
					if (mag.guest.guests[a].state == mag.character.state._id.squat.kneel_Give.action)
					{
						Set(ref offset, mag.character.state.standard.action._give.get.position.kneel);
					}
					else if (mag.guest.guests[a].state == mag.character.state._id.give.action)
					{
						Set(ref offset, mag.character.state.standard.action._give.get.position.slant);
					}
					
					Vector2 position_Player = mag.physics.Position_Offset(mag.guest.guests[a].phy, offset, 1, 1);
					
					// Checks whether the guest's hand position falls within half the give range of
					// the player's reach point.
					if (Position_Inside_Range(position_Player, position_Box, mag.character.state.standard.action._give.get.range.Half()))
					{
						int dressing_Id_Handheld = mag.guest.guests[a].dressing_Id[_Dressing._type.handheld];
						// The player takes the guest's handheld; the change is saved, the sprite
						// refreshed and broadcast as the player's own dressing change.
						Set(ref ply.dressing_Id[_Dressing._type.handheld], dressing_Id_Handheld);
						
						mag.data.Save__Dressing();
						sprite.Handheld_Refresh();
						mag.multi.passage.Dressing_Change_Self(_Dressing._type.handheld, ply.dressing_Id[_Dressing._type.handheld]);
						
						// The guest is left empty-handed. When the item taken is a giveable
						// flower, the guest gets the kiss variant of the empty hand.
						Set(ref dressing_Id_Handheld, _Dressing._id.handheld.empty.standard);
						if (mag.dressing.handheld.Term__Flower__Give(ply.dressing_Id[_Dressing._type.handheld]))
						{
							Set(ref dressing_Id_Handheld, _Dressing._id.handheld.empty.kiss);
						}
						
						mag.guest.Dressing_Set(a, _Dressing._type.handheld, dressing_Id_Handheld);
						mag.multi.passage.Dressing_Change_Guest(mag.guest.guests[a].name, _Dressing._type.handheld, dressing_Id_Handheld);
						
						mag.sound.Play(_Sound._id.se.pick);
						
						// Returns after the first matching guest, so only one guest can hand over
						// an item per press.
						return true;
					}
				}
			}
		}
		return false;
	}
	
	public bool Term__Handheld_Get__Tile(Vector2 Position)
	{
		if (ply.Term_Handheld_Empty())
		{
			// Converts the reach point to tile coordinates; the later casts to int truncate them
			// into array indices.
			Vector2 position_Box = mag.physics.Position_Offset_Tile(ply.phy, Position, 1, 1);
			
			// The layer depth is taken from the roll-paper tile's definition and used to read the
			// tile id at the reach point.
			int depth_Home_Object = _Tile.tiles[_Tile.id.home._object.roll_Paper.right].depth;
			int id_Home_Object = mag.tile.tiles[(int)position_Box.x, (int)position_Box.y, depth_Home_Object].id;
			
			if
			(
				mag.tile_Sprite._home_Object.Term_Roll_Paper(id_Home_Object) ||
				mag.tile_Sprite._home_Object.Term_Tissue_Box(id_Home_Object) ||
				mag.tile_Sprite._home_Toilet.Term_Roll_Paper(id_Home_Object)
			)
			{
				// Roll paper, tissue boxes and toilet roll paper all give a white tissue.
				ply.Handheld_Change(_Dressing._id.handheld.tissue.white);
				mag.sound.Play(_Sound._id.se.tissue_Get);
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// With is_Action false, this only reports whether a drop would succeed and leaves the hand and
	/// sound unchanged, so callers can use it as a test.
	/// </summary>
	public bool Term__Handheld_Drop__Tile(Vector2 Position, bool is_Action = true)
	{
		
		Vector2 position_Box = mag.physics.Position_Offset_Tile(ply.phy, Position, 1, 1);
		
		// Only a held white tissue can be dropped here, into kitchen, park or street bins, a
		// closestool or a potty.
		if (ply.Term_Handheld_Id(_Dressing._id.handheld.tissue.white))
		{
			int depth_Home_Object = _Tile.tiles[_Tile.id.home.kitchen.bin.grey].depth;
			int id_Home_Object = mag.tile.tiles[(int)position_Box.x, (int)position_Box.y, depth_Home_Object].id;
			
			if
			(
				mag.tile_Sprite._home_Kitchen.Term_Bin(id_Home_Object) ||
				mag.tile_Sprite._home_Toilet.Term_Closestool(id_Home_Object) ||
				mag.tile_Sprite._home_Toilet.Term_Potty(id_Home_Object) ||
				mag.tile_Sprite._park.Term_Bin(id_Home_Object) ||
				mag.tile_Sprite._street.Term_Bin(id_Home_Object)
			)
			{
				if (is_Action)
				{
					ply.Handheld_Change(_Dressing._id.handheld.empty.standard);
					mag.sound.Play(_Sound._id.se.tissue_Brush);
				}
				return true;
			}
		}
		return false;
	}
	
//	Toogle
	public void Toogle__Start(Vector2 Position)
	{
		// Marks that the player is still on the starting tile, so exactly one end trigger follows
		// this start trigger.
		True(ref ply.states._action.position.is_Same);
		
		Set(ref ply.states._action.position.toggle, Position);
		// The toggle offset is kept so Toogle__Update can recompute the tile each frame while the
		// player moves.
		ply.states._action.position.start = mag.physics.Position_Offset_Tile(ply.phy, ply.states._action.position.toggle, 1, 1);
		
		mag.tile.toggle.Trigger_Origin(ply.states._action.position.start, mag.tile.toggle.type.action.start, false);
	}
	
	public void Toogle__Update()
	{
		if (ply.states._action.position.is_Same)
		{
			ply.states._action.position.now = mag.physics.Position_Offset_Tile(ply.phy, ply.states._action.position.toggle, 1, 1);
			
			// Moving onto another tile ends the toggle early; is_Same is cleared so Toogle__End
			// won't send a second end trigger.
			if (ply.states._action.position.now != ply.states._action.position.start)
			{
				False(ref ply.states._action.position.is_Same);
				
				mag.tile.toggle.Trigger_Origin(ply.states._action.position.start, mag.tile.toggle.type.action.end, false);
			}
		}
	}
	
	public void Toogle__End()
	{
		if (ply.states._action.position.is_Same)
		{
			mag.tile.toggle.Trigger_Origin(ply.states._action.position.start, mag.tile.toggle.type.action.end, false);
		}
	}
	
	public void Action__Tile(Vector2 Position)
	{
		// The true flag is passed through to the character manager's tile action.
		mag.character.Action__Tile(ply.phy, Position, true);
	}
	
	public void Action__Objects(Vector2 Position)
	{
		mag.character.Action__Objects(ply.phy, Position, true);
	}
	
	public void Action__Effect(Vector2 Position)
	{
		mag.character.Action__Effect(ply.phy, Position);
	}
//	Eat
	public void Eat__Tile__Remove(Vector2 Position)
	{
		// Only removes a tile when the key-based check found food in front; removal uses the food
		// tile's origin stored in position.start.
		if (Term__Eat__Tile__Key(Position))
		{
			Vector2 position = ply.states._action.position.start;
			// The removal is recorded with the tile's previous id, then the tile is removed
			// locally and the removal is broadcast.
			mag.tile.record.Set(mag.tile.record._states.remove, position, mag.tile.tiles[(int)position.x, (int)position.y, _Tile.depth.front].id, string.Empty);
			mag.tile.change.Remove(position, _Tile.depth.front);
			mag.multi.passage.Tile_Remove(position, _Tile.depth.front, false_int, false);
		}
	}
	
	public bool Term__Eat__Tile__Key(Vector2 Position)
	{
		// Key input gives a position relative to the player, so it is converted to tile
		// coordinates before the shared check.
		Set(ref ply.states._action.position.start, mag.physics.Position_Offset_Tile(ply.phy, Position, 1, 1));
		return Term__Eat__Tile();
	}
	
	public bool Term__Eat__Tile__Touch(Vector2 Position)
	{
		// Touch input already supplies a tile position, so it is stored as-is.
		Set(ref ply.states._action.position.start, Position);
		return Term__Eat__Tile();
	}
	
	private bool Term__Eat__Tile()
	{
		// Only y is checked against the world bounds before the x, y lookup below.
		if (mag.tile.Inside_World_Y(ply.states._action.position.start.y))
		{
			int x = (int)ply.states._action.position.start.x;
			int y = (int)ply.states._action.position.start.y;
			int depth = _Tile.depth.front;
			
			if (mag.tile.tiles[x, y, depth].exist)
			{
				Tile__Manager.Tile_Origin tile_Origin = mag.tile.Origin(x, y, depth);
				
				if (mag.tile.term.Interact__Food(tile_Origin.id))
				{
					// Multi-tile food is addressed by its origin, so position.start is replaced
					// with the origin coordinates for later removal.
					Set(ref ply.states._action.position.start, new Vector2(tile_Origin.x, tile_Origin.y));
					
					return true;
				}
			}
		}
		
		return false;
	}
	
	public void Eat__Tile__Effect(Vector2 Position)
	{
		Vector2 position_Offset = mag.physics.Position_Offset(ply.phy, Position, 1, 1);
		mag.effect._Set(mag.effect._id.eat, position_Offset, ply.phy.direction);
		mag.sound.Play(_Sound._id.se.eat);
	}
//	Kiss
	public void Kiss(Vector2 Position)
	{
		// The heart effect and sound always play; the shy reaction only happens if there is a kiss
		// target.
		mag.effect._Set(mag.effect._id.heart, Position, ply.phy.direction);
		mag.sound.Play(_Sound._id.se.kiss);
		Kiss__Interact();
	}
	
	private void Kiss__Interact()
	{
		// An empty id_Name means no one was kissed, so no guest or network shy is sent.
		if (ply.states._kiss.id_Name != string.Empty)
		{
			mag.guest.Shy(ply.states._kiss.id_Name);
			mag.multi.passage.Shy(ply.states._kiss.id_Name);
		}
	}
//	Clapping
	public void Clapping__Action(int State)
	{
		// Starts clapping with the first action interval and clears the combo flag; the state is
		// pushed to the network at once.
		state._Set(State, 0, mag.character.state.standard.action._clapping._time.action._1);
		False(ref ply.states._clapping.combo);
		mag.multi.Update_State_Now();
	}
	
	public void Clapping__Action__Update__Effect_Sound(Vector2 Position)
	{
		Vector2 position_Offset = mag.physics.Position_Offset(ply.phy, Position, 1, 1);
		mag.effect._Set(mag.effect._id.clapping, position_Offset, 0);
		// Unity's integer Random.Range excludes the upper bound, so any entry of the clapping
		// sound array can be chosen.
		int random = UnityEngine.Random.Range(0, _Sound._id.se.clappings.Length);
		mag.sound.Clapping(_Sound._id.se.clappings[random]);
	}
	
	public void Clapping__Action__Update__Common(int Image_State)
	{
		sprite.Image_Set(Image_State);
		
		// The frame interval alternates: sprite step 2 switches to the second interval and step 4
		// switches back to the first.
		if (ply._sprite.step == 2)
		{
			Set(ref ply._sprite.time, mag.character.state.standard.action._clapping._time.action._2);
		}
		else if (ply._sprite.step == 4)
		{
			Set(ref ply._sprite.time, mag.character.state.standard.action._clapping._time.action._1);
		}
	}
	
	public void Clapping__End(int State)
	{
		state._Set(State, 0, 0f);
		// Step is reset to start so Term__Clapping__End__Update waits one timed step before it
		// checks the key.
		Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
	}
	
	public bool Term__Clapping__End__Update()
	{
		// While still at the start step, only the end timer advances. After the step moves on,
		// ending depends on the action key being released.
		if (ply.states.step == mag.character.state.standard.action._action.step.start)
		{
			Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, mag.character.state.standard.action._clapping._time.end);
		}
		else if (mag.input.action.keep == false)
		{
			return true;
		}
		return false;
	}
//	Rock_Paper_Scissors
	public void Rock_Paper_Scissors__Ready__Step(bool From_Animation)
	{
		// A ready entered from an animation keeps its current step; a fresh entry starts from 0.
		if (!From_Animation)
		{
			Zero(ref ply.states.step);
		}
	}
	
	public void Rock_Paper_Scissors__Effect(Vector2 Position)
	{
		Vector2 position_Offset = mag.physics.Position_Offset(ply.phy, Position, 1, 1);
		mag.effect._Set(mag.effect._id.rock_Paper_Scissors, position_Offset, ply.phy.direction);
		mag.sound.Rock_Paper_Scissors();
	}
//	Give
	public void Give__Shy__Interact(Vector2 Position)
	{
		int dressing_Id_Handheld = ply.dressing_Id[_Dressing._type.handheld];
		// Only a giveable flower in hand makes guests shy, and only when guests exist.
		if (mag.dressing.handheld.Term__Flower__Give(dressing_Id_Handheld) && mag.guest.Term_Have_Guest())
		{
			// Every guest within half the give range reacts, not just the first one, and each
			// reaction is broadcast.
			for (int a = 0; a < mag.guest.guests.Count; a++)
			{
				if (Position_Inside_Range(mag.guest.guests[a].phy.position.world, Position, mag.character.state.standard.action._give.give.range.Half()))
				{
					string animal_Name = mag.guest.guests[a].name;
					mag.guest.Shy(animal_Name);
					mag.multi.passage.Shy(animal_Name);
				}
			}
		}
	}
	
	public bool Term__Give__Action__Update__End(int Image_State)
	{
		// First phase: wait one sprite interval, then show the give image as the step advances.
		if (ply.states.step == mag.character.state.standard.action._action.step.start)
		{
			if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, mag.character.state.standard.action._action.sprite.time))
			{
				sprite.Image_Set(Image_State);
			}
		}
		else if (ply.states.step == mag.character.state.standard.action._action.step.end && Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._give.times.action, false) && mag.input.action.keep == false)
		{
			return true;
		}
		return false;
	}
//	Smell_Flower
	public void Smell_Flower(int State)
	{
		// Stops the player and sets up the head-tilt animation, whose timer and angle are stored
		// on the player.
		state.Set__Speed_Zero(State);
		
		mag.character.state.common.Smell_Flower__Animation__Setup(ply.image, ref ply._animation.timer, ref ply._animation.head.angle);
	}
	
	public void Smell_Flower__Update()
	{
		// Runs the smell animation using the angle saved at setup.
		mag.character.state.common.Smell_Flower__Animation__Run(ply.image, ref ply._animation.timer, ply._animation.head.angle);
	}
//	Drink
	public void Drink__Update()
	{
		// Plays the drink sound each time the sprite timer fires.
		if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
		{
			mag.sound.Play(_Sound._id.se.drink);
		}
	}
	
	public bool Drink__Handheld__Up__Key(Vector2 Position)
	{
		Vector2 position_Offset = mag.physics.Position_Offset_Tile(ply.phy, Position, 1, 1);
		return Drink__Handheld__Up(position_Offset);
	}
	
	public bool Drink__Handheld__Up(Vector2 Position)
	{
		// Picks up a drinkable tile: the player must be at a valid row, and a front-layer tile
		// must exist there.
		if (mag.tile.Inside_World_Y(Position.y))
		{
			int depth = _Tile.depth.front;
			
			if (mag.tile.tiles[(int)Position.x, (int)Position.y, depth].exist)
			{
				Tile__Manager.Tile_Origin tile_Origin = mag.tile.Origin(Position, depth);
				
				if (mag.tile.term.Id__Drink(tile_Origin.id))
				{
					// Works from the tile's origin so multi-tile items are removed as a whole.
					Set(ref Position, new Vector2(tile_Origin.x, tile_Origin.y));
					// The tile id is remembered so putting the item down later can restore this
					// exact tile.
					Set(ref ply.handheld_Tile_Id, tile_Origin.id);
					mag.tile.record.Set(mag.tile.record._states.remove, Position, tile_Origin.id, string.Empty);
					mag.tile.change.Remove(Position, depth);
					mag.multi.passage.Tile_Remove(Position, depth, off, true);
					
					// The tile is converted to the matching handheld dressing, which replaces
					// whatever was in hand.
					int dressing_Id = mag.converter.dressing.Pick_Up__Tile_To_Handheld(tile_Origin.id);
					ply.Handheld_Change(dressing_Id);
					
					ply.sound.Play_Send(_Sound._id.se.pick);
					
					return true;
				}
			}
		}
		
		return false;
	}
	
	public bool Drink__Handheld__Down__Key(Vector2 Position)
	{
		Vector2 position_Offset = mag.physics.Position_Offset_Tile(ply.phy, Position, 1, 1);
		return Drink__Handheld__Down(position_Offset);
	}
	
	public bool Drink__Handheld__Down__Touch(Vector2 Position)
	{
		return Drink__Handheld__Down(Position);
	}
	
	private bool Drink__Handheld__Down(Vector2 Position)
	{
		// Putting down needs an empty front cell inside the world with a solid platform directly
		// below it (y - 1).
		if (mag.tile.Inside_World_Y(Position.y) &&
			!mag.tile.tiles[(int)Position.x, (int)Position.y, _Tile.depth.front].exist &&
			mag.tile.Term_Position_Solid_Platform((int)Position.x, (int)Position.y - 1)
		)
		{
			int id = ply.handheld_Tile_Id;
			// With no remembered tile id, the tile is derived from the held dressing and the
			// facing direction.
			if (ply.handheld_Tile_Id == _Tile.id.empty)
			{
				mag.converter.dressing.Pick_Down__Handheld_To_Tile(ref id, ply.dressing_Id[_Dressing._type.handheld], ply.phy.direction);
			}
			
			// The depth comes from the chosen tile's definition and is used for the network add
			// message.
			int depth = _Tile.tiles[id].depth;
			mag.tile.record.Set(mag.tile.record._states.add, Position, id, string.Empty);
			mag.tile.change.Add(Position, id, string.Empty);
			mag.multi.passage.Tile_Add(Position, depth, id, off, string.Empty, true);
			
			ply.Handheld_Change(_Dressing._id.handheld.empty.standard);
			
			ply.sound.Play_Send(_Sound._id.se.pick);
			
			return true;
		}
		
		return false;
	}
	
	public bool Term__Drink__Clink__Stand(bool Is_Interact = false)
	{
		// Each wrapper passes the three offsets for its own pose, one for each possible guest
		// pose: standing, sitting or kneeling.
		return Term__Drink__Clink(Is_Interact, mag.character.state.standard.action._drink.clink.position.stand_Stand, mag.character.state.standard.action._drink.clink.position.stand_Sit, mag.character.state.standard.action._drink.clink.position.stand_Kneel);
	}
	
	public bool Term__Drink__Clink__Sit(bool Is_Interact = false)
	{
		return Term__Drink__Clink(Is_Interact, mag.character.state.standard.action._drink.clink.position.sit_Stand, mag.character.state.standard.action._drink.clink.position.sit_Sit, mag.character.state.standard.action._drink.clink.position.sit_Kneel);
	}
	
	public bool Term__Drink__Clink__Kneel(bool Is_Interact = false)
	{
		return Term__Drink__Clink(Is_Interact, mag.character.state.standard.action._drink.clink.position.kneel_Stand, mag.character.state.standard.action._drink.clink.position.kneel_Sit, mag.character.state.standard.action._drink.clink.position.kneel_Kneel);
	}
	
	private bool Term__Drink__Clink(bool Is_Interact, Vector2 Position_Stand, Vector2 Position_Sit, Vector2 Position_Kneel)
	{
		// Hidden guests are skipped; the guest's drink state picks which offset to test, and the
		// first guest in range ends the search.
		if (mag.guest.Term_Have_Guest())
		{
			for (int a = 0; a < mag.guest.guests.Count; a++)
			{
				if (mag.character.state.term.special.Hide(mag.guest.guests[a].state) == false)
				{
					if (Term__Guest_State__Drink__Stand(a))
					{
						if (Term__Drink__Clink__Guest_Range(a, Position_Stand))
						{
							return true;
						}
					}
					else if (Term__Guest_State__Drink__Sit(a))
					{
						if (Term__Drink__Clink__Guest_Range(a, Position_Sit))
						{
							// For a sitting guest in range, an interaction can also turn a
							// front-facing guest to the side.
							Guest_State__Sit_Front__Drink_Ready_Side(Is_Interact, a);
							return true;
						}
					}
					else if (Term__Guest_State__Drink__Kneel(a))
					{
						if (Term__Drink__Clink__Guest_Range(a, Position_Kneel))
						{
							return true;
						}
					}
				}
			}
		}
		
		return false;
	}
	
	private bool Term__Guest_State__Drink__Stand(int Guest_Id)
	{
		if
		(
			mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.standard.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.clink.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.clink.action.standard ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.drink.clink.action.combo
		)
		{
			return true;
		}
		
		return false;
	}
	
	private bool Term__Guest_State__Drink__Sit(int Guest_Id)
	{
		if
		(
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.side.drink.standard.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.side.drink.clink.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.side.drink.clink.action ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.standard.ready.side ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.standard.ready.front ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.clink.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.clink.action
		)
		{
			return true;
		}
		
		return false;
	}
	
	private bool Term__Guest_State__Drink__Kneel(int Guest_Id)
	{
		if
		(
			mag.guest.guests[Guest_Id].state == mag.character.state._id.kneel.drink.standard.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.kneel.drink.clink.ready ||
			mag.guest.guests[Guest_Id].state == mag.character.state._id.kneel.drink.clink.action
		)
		{
			return true;
		}
		
		return false;
	}
	
	private bool Term__Drink__Clink__Guest_Range(int Guest_Id, Vector2 Position)
	{
		// A clink needs the two to face opposite ways, and the guest must be within half the clink
		// range of the offset point.
		if (mag.guest.guests[Guest_Id].phy.direction != ply.phy.direction)
		{
			Vector2 position = mag.physics.Position_Offset(ply.phy, Position, 1, 1);
			if (Position_Inside_Range(mag.guest.guests[Guest_Id].phy.position.world, position, mag.character.state.standard.action._drink.clink.range.Half()))
			{
				return true;
			}
		}
		return false;
	}
	
	private void Guest_State__Sit_Front__Drink_Ready_Side(bool Is_Interact, int Guest_Id)
	{
		if (Is_Interact)
		{
			// Only a guest in the front-facing drink-ready state is turned side-on, and the change
			// is broadcast by name.
			if (mag.guest.guests[Guest_Id].state == mag.character.state._id.sit.front.drink.standard.ready.front)
			{
				mag.guest.guests[Guest_Id]._state.special.tile.sit_Front.Drink__Ready__Side();
				mag.multi.passage.Sit_Front_Drink_Ready_Side(mag.guest.guests[Guest_Id].name);
			}
		}
	}
//	Sneeze
	public void Sneeze__Ready(int State)
	{
		// Stops the player and plays the sneeze sound at the start.
		state.Set__Speed_Zero(State, 0, 0f);
		mag.sound.Play(_Sound._id.se.sneeze);
	}
	
	public void Sneeze__Action(int State, int Effect_Id, Vector2 Effect_Position)
	{
		// Reuses the end logic but skips the tissue sound, then places the sneeze effect offset
		// from the player.
		Sneeze__End(State, false);
		mag.effect.Position_Offset(Effect_Id, ply.phy, Effect_Position);
	}
	
	public void Sneeze__End(int State, bool Is_Sound = true)
	{
		state._Set(State, 0, 0f);
		// Handheld sprite 2 is shown whenever the sneeze ends, whether or not the sound plays.
		mag.character.state.standard.action.Sneeze_Handheld_Sprite(ref ply.image, 2);
		if (Is_Sound)
		{
			mag.sound.Play(_Sound._id.se.tissue_Brush);
		}
	}
//	Blow_Bubble
	public void Blow_Bubble__Check_Is_Continue(bool Is_Continue = false)
	{
		// Continuing keeps the current bubble step and timers; a new blow resets them to the
		// start.
		if (!Is_Continue)
		{
			Set(ref ply.states._blow_Bubble.step, mag.character.state.standard.action._blow_Bubble.step.start);
			Zero(ref ply.states._blow_Bubble.timer.state);
			Zero(ref ply.states._blow_Bubble.timer.sprite);
		}
	}
	
	public void Blow_Bubble__Effect(Vector2 Position)
	{
		// The step loops between start and start + 1 on the sprite timer, and the handheld sprite
		// follows it.
		if (Term_Timer_Step_Loop(ref ply.states._blow_Bubble.step, mag.character.state.standard.action._blow_Bubble.step.start, mag.character.state.standard.action._blow_Bubble.step.start + 1, ref ply.states._blow_Bubble.timer.sprite, mag.character.state.standard.action._blow_Bubble.times.sprite))
		{
			mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.states._blow_Bubble.step);
			
			// Bubbles are only released on the frame the looping step equals 3, and then the
			// configured number are spawned together with one sound.
			if (ply.states._blow_Bubble.step == 3)
			{
				Vector2 effect_Position_Offset = mag.physics.Position_Offset(ply.phy, Position, 1, 1);
				
				for (int a = 0; a < mag.character.state.standard.action._blow_Bubble.effect.number; a++)
				{
					Blow_Bubble__Effect_(effect_Position_Offset);
				}
				
				mag.sound.Play(_Sound._id.se.bubble);
			}
		}
	}
	
	private void Blow_Bubble__Effect_(Vector2 Position)
	{
		int type = 0;
		// Size is 0, 1 or 2, because the integer Random.Range excludes its upper bound.
		int size = UnityEngine.Random.Range(0, 3);
		int color = 0;
		
		int dressing_Id = ply.dressing_Id[_Dressing._type.handheld];
		if (dressing_Id == _Dressing._id.handheld.bottle_Bubble._color)
		{
			// The multicolour bottle draws color 0 to 3. An unlisted handheld leaves color at 0,
			// which maps to yellow.
			Set(ref color, UnityEngine.Random.Range(0, 4));
		}
		else if (dressing_Id == _Dressing._id.handheld.bottle_Bubble.yellow)
		{
			Set(ref color, 0);
		}
		else if (dressing_Id == _Dressing._id.handheld.bottle_Bubble.green)
		{
			Set(ref color, 1);
		}
		else if (dressing_Id == _Dressing._id.handheld.bottle_Bubble.blue)
		{
			Set(ref color, 2);
		}
		else if (dressing_Id == _Dressing._id.handheld.bottle_Bubble.pink)
		{
			Set(ref color, 3);
		}
		else if (dressing_Id == _Dressing._id.handheld.bottle_Bubble.white)
		{
			Set(ref color, 4);
		}
		
		// Size and color together select one bubble effect id; for example, size 1 and color 2
		// gives the size_2 blue bubble.
		if (size == 0)
		{
			if (color == 0)
			{
				Set(ref type, mag.effect._id.bubble.size_1.yellow);
			}
			else if (color == 1)
			{
				Set(ref type, mag.effect._id.bubble.size_1.green);
			}
			else if (color == 2)
			{
				Set(ref type, mag.effect._id.bubble.size_1.blue);
			}
			else if (color == 3)
			{
				Set(ref type, mag.effect._id.bubble.size_1.pink);
			}
			else if (color == 4)
			{
				Set(ref type, mag.effect._id.bubble.size_1.white);
			}
		}
		else if (size == 1)
		{
			if (color == 0)
			{
				Set(ref type, mag.effect._id.bubble.size_2.yellow);
			}
			else if (color == 1)
			{
				Set(ref type, mag.effect._id.bubble.size_2.green);
			}
			else if (color == 2)
			{
				Set(ref type, mag.effect._id.bubble.size_2.blue);
			}
			else if (color == 3)
			{
				Set(ref type, mag.effect._id.bubble.size_2.pink);
			}
			else if (color == 4)
			{
				Set(ref type, mag.effect._id.bubble.size_2.white);
			}
		}
		else if (size == 2)
		{
			if (color == 0)
			{
				Set(ref type, mag.effect._id.bubble.size_3.yellow);
			}
			else if (color == 1)
			{
				Set(ref type, mag.effect._id.bubble.size_3.green);
			}
			else if (color == 2)
			{
				Set(ref type, mag.effect._id.bubble.size_3.blue);
			}
			else if (color == 3)
			{
				Set(ref type, mag.effect._id.bubble.size_3.pink);
			}
			else if (color == 4)
			{
				Set(ref type, mag.effect._id.bubble.size_3.white);
			}
		}
		
		mag.effect._Set(type, Position, ply.phy.direction);
	}
//	Whistle
	public void Whistle__Action(int State)
	{
		state._Set(State, 0, 0f);
		// Resets the whistle step and timer, then shows handheld sprite 2 before playing separate
		// sounds for self and others.
		Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
		Zero(ref ply.states._whistle.timer);
		
		Set(ref ply._sprite.step, 2);
		mag.character.state.standard.action.Whistle__Handheld__Sprite(ref ply.image, ply.state, ply._sprite.step);
		
		ply.sound.Play_Send(_Sound._id.se.whistle.self, _Sound._id.se.whistle.other);
	}
	
	public bool Term__Whistle__Action__Update()
	{
		if (ply.states.step == mag.character.state.standard.action._action.step.start)
		{
			// At the start step, the step increments once the whistle action time passes.
			if (Term_Timer(ref ply.states._whistle.timer, mag.character.state.standard.action._whistle._time.action.action))
			{
				ply.states.step++;
			}
		}
		else if (ply.states.step == mag.character.state.standard.action._action.step.end && mag.input.action.keep == false)
		{
			return true;
		}
		
		// Runs the whistle animation on every frame that has not ended.
		mag.character.state.standard.action.Whistle__Action__Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.state, ply.phy);
		return false;
	}
	
	public void Whistle__End(int State)
	{
		state._Set(State, 0, 0f);
		// Puts handheld sprite 1 back and stops the whistle sound.
		mag.character.state.standard.action.Whistle__Handheld__Sprite(ref ply.image, ply.state, 1);
		ply.sound.Stop_Whistle();
	}
	
	public bool Term__Whistle__End__Update()
	{
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._whistle._time.end))
		{
			return true;
		}
		return false;
	}
//	Slash
	public bool Term__Slash__Ready__Update()
	{
		// Ending the ready phase needs both the timer and a released action key.
		if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.ready, false) && mag.input.action.keep == false)
		{
			return true;
		}
		return false;
	}
	
	public void Slash__Action(int State, int Step = 0, float Time_ = 0f)
	{
		// A new swing clears the step, timer and combo data, and plays a swing sound chosen by the
		// held item.
		state._Set(State, Step, Time_);
		Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
		Zero(ref ply.states._slash.timer);
		False(ref ply.states._slash.combo);
		Zero(ref ply.states._slash.combo_Direction);
		mag.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(ply.dressing_Id[_Dressing._type.handheld]));
	}
	
	public int Slash__End__Direction()
	{
		int direction = ply.phy.direction;
		
		// Direction input turns the player around; otherwise the player turns when the facing
		// differs from the recorded combo direction.
		if (input.Term__Direction__Change())
		{
			Set(ref direction, direction.Opposite());
		}
		else if (ply.phy.direction != ply.states._slash.combo_Direction)
		{
			Set(ref direction, direction.Opposite());
		}
		
		return direction;
	}
//	Gun_Shoot
	public void Gun_Shoot__Shoot(float Position_X_Offset = 0f)
	{
		// Clears the shot's step, timer and combo data before firing.
		Set(ref ply.states._gun_Shoot.step, mag.character.state.standard.action._action.step.start);
		Zero(ref ply.states._gun_Shoot.timer);
		False(ref ply.states._gun_Shoot.combo);
		Zero(ref ply.states._gun_Shoot.combo_Direction);
		
		mag.camera.Shake(mag.camera._shake.gun_Shoot.number, mag.camera._shake.gun_Shoot.position_Offset);
		// The effect point is the laser gun's effect offset from the player plus an optional
		// horizontal shift given by the caller.
		Vector2 effect_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._gun_Shoot.laser_Gun.effect_Position, 1, 1) + new Vector2(Position_X_Offset, 0f);
		mag.effect.Set__Type(mag.effect._id.gun_Shoot, effect_Position, mag.character.state.standard.action.Gun_Shoot_Effect_Type(ply.dressing_Id), ply.phy.direction);
		mag.sound.Play(_Sound._id.se.laser);
		
		int script_Id = Gun_Shoot__Bullet__Script_Id();
		// The bullet starts on the facing side. Direction acts as a sign on the collider's Half()
		// width minus 1, and both coordinates are rounded to whole units.
		Vector2 position = new Vector2(Mathf.RoundToInt(ply.phy.position.world.x + (ply.phy.collider._size.width.Half() - 1f) * ply.phy.direction), Mathf.RoundToInt(effect_Position.y));
		int angle = Gun_Shoot__Bullet__Angle();
		int speed = Gun_Shoot__Bullet__Speed();
		string network_Name = ply.Network_Name();
		
		// The bullet is spawned locally and sent to the network with the same id, owner name,
		// angle and speed.
		mag.objects.Add_Bullet(script_Id, position, angle, speed, network_Name, ply.states._gun_Shoot.id);
		mag.multi.passage.Objects_Add_Bullet(script_Id, position, angle, speed, network_Name, ply.states._gun_Shoot.id);
		
		// The id is incremented after each shot, so bullets from this player get distinct ids.
		ply.states._gun_Shoot.id++;
	}
	
	private int Gun_Shoot__Bullet__Script_Id()
	{
		// A handheld that is not one of the listed laser guns leaves the script id at 0.
		int script_Id = 0;
		int id = ply.dressing_Id[_Dressing._type.handheld];
		if (id == _Dressing._id.handheld.laser_Gun.red)
		{
			Set(ref script_Id, _Objects.id.other.laser.red);
		}
		else if (id == _Dressing._id.handheld.laser_Gun.yellow)
		{
			Set(ref script_Id, _Objects.id.other.laser.yellow);
		}
		else if (id == _Dressing._id.handheld.laser_Gun.green)
		{
			Set(ref script_Id, _Objects.id.other.laser.green);
		}
		else if (id == _Dressing._id.handheld.laser_Gun.blue)
		{
			Set(ref script_Id, _Objects.id.other.laser.blue);
		}
		else if (id == _Dressing._id.handheld.laser_Gun.purple)
		{
			Set(ref script_Id, _Objects.id.other.laser.purple);
		}
		else if (id == _Dressing._id.handheld.laser_Gun.pink)
		{
			Set(ref script_Id, _Objects.id.other.laser.pink);
		}
		else if (id == _Dressing._id.handheld.laser_Gun.white)
		{
			Set(ref script_Id, _Objects.id.other.laser.white);
		}
		
		return script_Id;
	}
	
	private int Gun_Shoot__Bullet__Angle()
	{
		int angle_Line = 0;
		int angle_Offset = 0;
		int result = 0;
		
		// The base angle is 0 when facing right and 180 when facing left.
		if (ply.phy.direction == right)
		{
			Set(ref angle_Line, 0);
		}
		else if (ply.phy.direction == left)
		{
			Set(ref angle_Line, 180);
		}
		
		int id = ply.dressing_Id[_Dressing._type.handheld];
		if (mag.dressing.handheld.Term__Laser_Gun(id))
		{
			Set(ref angle_Offset, mag.dressing.handheld._bullet._laser_Gun.angle_Offset);
		}
		
		// Adds a random spread from angle_Offset.Opposite() up to and including angle_Offset,
		// since the integer Random.Range excludes its upper bound. AnglePositive then adjusts the
		// result.
		Set(ref result, angle_Line + Random.Range(angle_Offset.Opposite(), angle_Offset + 1));
		AnglePositive(ref result);
		return result;
	}
	
	private int Gun_Shoot__Bullet__Speed()
	{
		// Only laser guns have a configured speed; anything else gives 0.
		int result = 0;
		
		int id = ply.dressing_Id[_Dressing._type.handheld];
		if (mag.dressing.handheld.Term__Laser_Gun(id))
		{
			Set(ref result, mag.dressing.handheld._bullet._laser_Gun.speed);
		}
		
		return result;
	}
	
	public bool Term__Gun_Shoot__Shoot__Update__End(int Image_State)
	{
		if (ply.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start)
		{
			// First phase: wait the shared interval, then show the shooting image as the step
			// advances.
			if (Term_Timer_Step(ref ply.states._gun_Shoot.step, ref ply.states._gun_Shoot.timer, time_Interval_Action))
			{
				sprite.Image_Set(Image_State);
			}
		}
		else if (ply.states._gun_Shoot.step == mag.character.state.standard.action._action.step.end && Term_Timer(ref ply.states._gun_Shoot.timer, mag.character.state.standard.action._gun_Shoot._time.shoot))
		{
			return true;
		}
		return false;
	}
	
	public bool Term__Gun_Shoot__End__Update__End()
	{
		// Ending needs both the end timer and a released action key.
		if (Term_Timer(ref ply.states._gun_Shoot.timer, mag.character.state.standard.action._gun_Shoot._time.end, false) && mag.input.action.keep == false)
		{
			return true;
		}
		return false;
	}
	
	public int Gun_Shoot__End__Direction()
	{
		int direction = ply.phy.direction;
		
		// Same turning rule as for the slash, using the gun's recorded combo direction.
		if (input.Term__Direction__Change())
		{
			Set(ref direction, direction.Opposite());
		}
		else if (ply.phy.direction != ply.states._gun_Shoot.combo_Direction)
		{
			Set(ref direction, direction.Opposite());
		}
		
		return direction;
	}
}
