/*
 * Drives the player's hand actions: using the tile in front or above, carrying, eating a tile,
 * kissing, clapping and rock-paper-scissors. Each behaviour pairs an entry method, which sets a
 * state id through state and resets ply.states.step or the sprite timer, with an __Update method
 * that advances ply._sprite.timer and moves to the next state or ends the action. The standard and
 * up actions first look for a tile that opens a gameplay UI. On a match, the player is put into
 * static idle and the normal action is skipped.
 */
using UnityEngine;
/// <summary>
/// Groups the hand, handheld and objects action components and holds no logic of its own.
/// </summary>
public class Player__State__Standard__Action : MyBehaviour {
	public Player__State__Standard__Action__Hand hand;
	public Player__State__Standard__Action__Handheld handheld;
	public Player__State__Standard__Action__Objects objects;
}
public class Player__State__Standard__Action__Hand : MyBehaviour {
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;
	public Player__State__Common common;
	public Player__State__Standard standard;

	/// <summary>
	/// Hands control back through common.Action__End__State once common's end test for the hand
	/// action passes.
	/// </summary>
	public void Action__Update () {
		if (common.Term__Action__Hand__Update__End ()) {
			common.Action__End__State ();
		}
	}
	/// <summary>
	/// Position is the tile at the standard toggle offset from the player's physics body. With
	/// Is_Interact false, both the UI check and the interact are skipped, and only the direction
	/// state and tutorial notification run.
	/// </summary>
	public void Action__Standard (bool Is_Interact = true) {
		Vector2 position = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.standard);
		if (!Is_Interact || !Term__Action__Standard__UI_Gameplay (position)) {
			if (Is_Interact) {
				common.Action__Interact (mag.character.state.standard.action._action.position.toggle.standard);
			}
			state.Set__Action__Direction (mag.character.state._id.action.standard);
			mag.tutorial.Input_Control_Action ();
		}
	}
	/// <summary>
	/// Probes four tile kinds in a fixed order and starts the first whose interact flag is set.
	/// Each probe reads the tile on the depth layer of that kind's reference tile, so id is
	/// overwritten on every probe, and connect four receives the id found on its own layer.
	/// </summary>
	public bool Term__Action__Standard__UI_Gameplay (Vector2 Position) {
		int id = zero;
		if (Term__Action__Standard__UI_Gameplay_ (ref id, Position, _Tile.id.office.calculator.grey, _Tile.interact.calculator)) {
			mag.ui.gameplay.calculator.Open (id);
			return true;
		}
		if (Term__Action__Standard__UI_Gameplay_ (ref id, Position, _Tile.id.shop.table_Game.crocodile_Dentist, _Tile.interact.crocodile_Dentist)) {
			mag.ui.gameplay.crocodile_Dentist._Start (Position);
			return true;
		}
		if (Term__Action__Standard__UI_Gameplay_ (ref id, Position, _Tile.id.shop.table_Game.penguin_Trap, _Tile.interact.penguin_Trap)) {
			mag.ui.gameplay.penguin_Trap._Start (Position);
			return true;
		}
		if (Term__Action__Standard__UI_Gameplay_ (ref id, Position, _Tile.id.shop.table_Game.connect_Four.blue, _Tile.interact.connect_Four)) {
			mag.ui.gameplay.connect_Four._Start (Position, id);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Stores into Id the tile found at Position on the depth layer of reference tile
	/// Depth__Tile_Id. If that tile has Interact_Type, it resets the player to static idle before
	/// the caller opens the UI.
	/// </summary>
	private bool Term__Action__Standard__UI_Gameplay_ (ref int Id, Vector2 Position, int Depth__Tile_Id, int Interact_Type) {
		int depth = _Tile.tiles[Depth__Tile_Id].depth;
		Set (ref Id, mag.tile.tiles[(int)Position.x, (int)Position.y, depth].id);
		if (_Tile.tiles[Id].interacts[Interact_Type]) {
			standard.ground._static.Idle (false, zero);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Enters carry with step at start, moves the objects part to the carry position at the
	/// objects-back depth of the current depth set, and starts the toggle at the standard offset.
	/// </summary>
	public void Action__Carry () {
		state._Set (mag.character.state._id.action.carry, zero, time_Interval_Action);
		Set (ref ply.states.step, mag.character.state.standard.action._action.step.start);
		sprite.Objects_Position_Depth (mag.character.part.objects.position.action_Carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs);
		common.Toogle__Start (mag.character.state.standard.action._action.position.toggle.standard);
	}
	/// <summary>
	/// While step is still start, Term_Timer_Step advances it using the sprite's own time. After
	/// that, releasing the held action input returns to carry idle.
	/// </summary>
	public void Action__Carry__Update () {
		if (ply.states.step == mag.character.state.standard.action._action.step.start) {
			Term_Timer_Step (ref ply.states.step, ref ply._sprite.timer, ply._sprite.time);
		} else if (!mag.input.action.keep) {
			standard.ground._static.Idle__Carry (false, zero);
		}
	}
	/// <summary>
	/// Same flow as Action__Standard but at the up offset, and an interaction here may also pick up
	/// or put down a handheld.
	/// </summary>
	public void Action__Up (bool Is_Interact = true) {
		Vector2 position = mag.physics.Position_Offset_Tile (ply.phy, mag.character.state.standard.action._action.position.toggle.up);
		if (!Is_Interact || !Term__Action__Up__UI_Gameplay (position)) {
			if (Is_Interact) {
				common.Action__Interact (mag.character.state.standard.action._action.position.toggle.up);
				Action__Up__Check__Pick_Handheld (position);
			}
			state.Set__Action__Direction (mag.character.state._id.action.up);
			mag.tutorial.Input_Control_Action ();
		}
	}
	/// <summary>
	/// Unlike the standard check, this reads one depth layer only, the clock reference tile's
	/// layer, and tests that single id against seven interact kinds in order. A tile flagged for
	/// several kinds opens only the earliest.
	/// </summary>
	public bool Term__Action__Up__UI_Gameplay (Vector2 Position) {
		int depth = _Tile.tiles[_Tile.id.home._object.clock.standard.size_1.circle.white.red].depth;
		int id = mag.tile.tiles[(int)Position.x, (int)Position.y, depth].id;
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.clock)) {
			mag.ui.gameplay.clock.Open (id);
			return true;
		}
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.calendar)) {
			mag.ui.gameplay.calendar.Open (id);
			return true;
		}
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.compass)) {
			mag.ui.gameplay.compass.Open (id);
			return true;
		}
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.calculator)) {
			mag.ui.gameplay.calculator.Open (id);
			return true;
		}
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.crocodile_Dentist)) {
			mag.ui.gameplay.crocodile_Dentist._Start (Position);
			return true;
		}
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.penguin_Trap)) {
			mag.ui.gameplay.penguin_Trap._Start (Position);
			return true;
		}
		if (Term__Action__Up__UI_Gameplay_ (id, _Tile.interact.connect_Four)) {
			mag.ui.gameplay.connect_Four._Start (Position, id);
			return true;
		}
		return false;
	}
	private bool Term__Action__Up__UI_Gameplay_ (int Id, int Interact_Type) {
		if (_Tile.tiles[Id].interacts[Interact_Type]) {
			standard.ground._static.Idle (false, zero);
			return true;
		}
		return false;
	}
	/// <summary>
	/// With an empty hand, it scans depths from zero to below the collider depth and picks only the
	/// first pickable origin tile.
	/// </summary>
	private void Action__Up__Check__Pick_Handheld (Vector2 Position) {
		if (ply.Term_Handheld_Empty ()) {
			for (int depth = zero; depth < _Tile.depth.collider; ++ depth) {
				int id = mag.tile.Origin_Id (Position, depth);
				if (mag.tile.term.Interact__Pick (id)) {
					standard.ground._static.Pick__Handheld__Up_ (Position, depth, id);
					mag.sound.Play (_Sound._id.se.pick);
					break;
				}
			}
		} else if (Term__Action__Up__Pick_Handheld_Down (Position)) {
			Vector2 position_Out = Vector2.zero;
			int depth_Out = zero;
			int interact_Type = zero;
			bool data_Have = false;
			int id_Have = zero;
			// Term__Pick__Handheld__Down fills the target position, depth and interact type, and
			// reports whether something is already there. If something is, Pick__Handheld__Change_
			// is used with that id instead of a plain put-down.
			if (standard.ground._static.Term__Pick__Handheld__Down (ref position_Out, ref depth_Out, ref interact_Type, ref data_Have, ref id_Have, Position)) {
				if (!data_Have) {
					standard.ground._static.Pick__Handheld__Down_ (position_Out, depth_Out, interact_Type);
				} else {
					standard.ground._static.Pick__Handheld__Change_ (position_Out, depth_Out, interact_Type, id_Have);
				}
				mag.sound.Play (_Sound._id.se.pick);
			}
		}
	}
	/// <summary>
	/// Same scan as the empty-hand branch above, but it reports whether anything was picked.
	/// </summary>
	public bool Term__Action__Up__Pick_Handheld_Up (Vector2 Position_Tile) {
		for (int depth = zero; depth < _Tile.depth.collider; ++ depth) {
			int id = mag.tile.Origin_Id (Position_Tile, depth);
			if (mag.tile.term.Interact__Pick (id)) {
				standard.ground._static.Pick__Handheld__Up_ (Position_Tile, depth, id);
				mag.sound.Play (_Sound._id.se.pick);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Only handhelds with pick_Down_On_Border qualify. The row just below Position is checked. For
	/// example, Position (4,0) gives y = -1 and returns true, while (4,5) needs row 4 inside the
	/// world and colliders[4,4] to have its top border set.
	/// </summary>
	private bool Term__Action__Up__Pick_Handheld_Down (Vector2 Position) {
		if (!ply.Term_Handheld_Action (_Dressing._handheld.actions.pick_Down_On_Border)) {
			return false;
		}
		int x = (int)Position.x;
		int y = (int)Position.y - 1;
		if (y == -1) {
			return true;
		}
		if (mag.tile.Inside_World_Y (y) && mag.tile.colliders[x, y][mag.tile._collider.border.top]) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stops the player in eat-ready. The update waits the ready time, removes the tile at the
	/// interact position, then starts the eat action.
	/// </summary>
	public void Eat__Tile__Ready () {
		state.Set__Speed_Zero (mag.character.state._id.eat.ready, zero, zero);
	}
	public void Eat__Tile__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._eat._time.ready)) {
			common.Eat__Tile__Remove (mag.character.state.standard.action._eat.interact.position);
			Eat__Tile__Action ();
		}
	}
	/// <summary>
	/// Step restarts at start so the update can switch frames, and the effect plays at the eat
	/// effect offset.
	/// </summary>
	public void Eat__Tile__Action () {
		state._Set (mag.character.state._id.eat.action, zero, zero);
		Set (ref ply.states.step, mag.character.state.standard.action._action.step.start);
		common.Eat__Tile__Effect (mag.character.state.standard.action._eat.effect.position);
	}
	/// <summary>
	/// While step is start, the second eat frame is shown once Term_Timer_Step reports the step
	/// advanced. Once step equals end, the end time finishes the action.
	/// </summary>
	public void Eat__Tile__Action__Update () {
		if (ply.states.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step (ref ply.states.step, ref ply._sprite.timer, mag.character.state.standard.action._eat._time.action)) {
				sprite.Image_Set (_Image.state.eat.action[1]);
			}
		} else if (ply.states.step == mag.character.state.standard.action._action.step.end) {
			if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._eat._time.end)) {
				common.Action__End__State ();
			}
		}
	}

	/// <summary>
	/// Kiss runs ready, then action, then end. Ready waits its time, and action spawns a kiss at
	/// the effect offset from the physics position.
	/// </summary>
	public void Kiss__Ready () {
		state.Set__Speed_Zero (mag.character.state._id.kiss.ready, zero, zero);
	}
	public void Kiss__Ready__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.ready)) {
			Kiss__Action ();
		}
	}
	public void Kiss__Action () {
		state._Set (mag.character.state._id.kiss.action, zero, zero);
		Vector2 position = mag.physics.Position_Offset (ply.phy, mag.character.state.standard.action._kiss.effect.position);
		common.Kiss (position);
	}
	/// <summary>
	/// The kiss moves to its end state only when common's test, which combines the action time with
	/// direction input, passes.
	/// </summary>
	public void Kiss__Action__Update () {
		if (common.Term__Timer__Input_Direction_Same_Keep_False (ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.action)) {
			Kiss__End ();
		}
	}
	private void Kiss__End () {
		state._Set (mag.character.state._id.kiss.end, zero, zero);
	}
	/// <summary>
	/// The action finishes only when common's test, which combines the end time with action input,
	/// passes.
	/// </summary>
	public void Kiss__End__Update () {
		if (common.Term__Timer__Input_Action_Keep_False (ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.end)) {
			common.Action__End__State ();
		}
	}

	/// <summary>
	/// Combo re-enters Kiss__Action after the action time, which spawns another kiss.
	/// </summary>
	public void Kiss__Combo () {
		state._Set (mag.character.state._id.kiss.combo, zero, zero);
	}
	public void Kiss__Combo__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.action)) {
			Kiss__Action ();
		}
	}

	public void Clapping__Action () {
		common.Clapping__Action (mag.character.state._id.clapping.action);
	}
	/// <summary>
	/// Each time the timer advances the sprite step, steps below 5 show the body dressing's
	/// clapping frame for that step. At 5 or more, the clap restarts if the combo flag is set or
	/// otherwise moves to its end state, and the effect and sound play either way.
	/// </summary>
	public void Clapping__Action__Update () {
		if (Term_Timer_Step (ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time)) {
			if (ply._sprite.step >= 5) {
				if (ply.states._clapping.combo) {
					Clapping__Action ();
				} else {
					Clapping__End ();
				}
				common.Clapping__Action__Update__Effect_Sound (mag.character.state.standard.action._clapping.effect.position.standard);
			} else {
				common.Clapping__Action__Update__Common (mag.character.image.step.Clapping (ply.dressing_Id[_Dressing._type.body], ply._sprite.step));
			}
		}
	}
	private void Clapping__End () {
		common.Clapping__End (mag.character.state._id.clapping.end);
	}
	/// <summary>
	/// Returns to static idle rather than the generic action end.
	/// </summary>
	public void Clapping__End__Update () {
		if (common.Term__Clapping__End__Update ()) {
			standard.ground._static.Idle (false, zero);
		}
	}

	/// <summary>
	/// Rebuilds the ready-pose image from the current step, dressing ids and depth set.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh () {
		mag.character.state.standard.action.Rock_Paper_Scissors__Ready_Sprite (ref ply.image, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
	}
	/// <summary>
	/// Common sets the step before the refresh, so the sprite shows the step it chose, which
	/// depends on From_Animation.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static (bool From_Animation = false) {
		state.Set__Speed_Zero (mag.character.state._id.rock_Paper_Scissors.ready._static);
		common.Rock_Paper_Scissors__Ready__Step (From_Animation);
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	public void Rock_Paper_Scissors__Ready__Animation () {
		state._Set (mag.character.state._id.rock_Paper_Scissors.ready.animation, zero, zero);
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
	}
	public void Rock_Paper_Scissors__Ready__Animation__Update () {
		if (Term_Timer (ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation)) {
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh ();
		}
	}
	/// <summary>
	/// Advances ply.states.step through Add_Loop with bounds zero and one, then redraws, so each
	/// ready_Animation interval shows the next ready pose.
	/// </summary>
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh () {
		Add_Loop (ref ply.states.step, zero, one, one, one);
		Rock_Paper_Scissors__Ready__Sprite_Refresh ();
	}
	public void Rock_Paper_Scissors__Rock () {
		Rock_Paper_Scissors__Action (mag.character.state._id.rock_Paper_Scissors.rock);
	}
	public void Rock_Paper_Scissors__Paper () {
		Rock_Paper_Scissors__Action (mag.character.state._id.rock_Paper_Scissors.paper);
	}
	public void Rock_Paper_Scissors__Scissors () {
		Rock_Paper_Scissors__Action (mag.character.state._id.rock_Paper_Scissors.scissors);
	}
	/// <summary>
	/// Rock, paper and scissors share this path: set the chosen state, then play the effect at the
	/// stand offset.
	/// </summary>
	private void Rock_Paper_Scissors__Action (int State) {
		state._Set (State);
		common.Rock_Paper_Scissors__Effect (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand);
	}
}
