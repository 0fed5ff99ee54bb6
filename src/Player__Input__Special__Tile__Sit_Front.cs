/*
 * Turns each frame's key and touch input into the next state for a player seated facing front on a
 * tile, calling transition methods on state.special.tile.sit_Front. _Update checks ply.state
 * against a series of state groups (idle, drink, kiss, clapping, rock-paper-scissors, flower,
 * sneeze, bubble, whistle, slash, gun shoot). Within each group it tries candidate actions in a
 * fixed priority, and most branches return once a transition is issued. The private touch helpers
 * test whether a touch lands beside the player, and when one matches they may also flip the
 * player's facing through ply.Direction_Opposite before returning true. The slash and clapping
 * combo paths, and the gun combo path, do not return: they write combo flags and directions into
 * ply.states and let the later checks run.
 */
using UnityEngine;

/// <summary>
/// The MonoBehaviour-style component holds no state of its own beyond the references below.
/// Everything it decides comes from mag, ply and the player input helpers.
/// </summary>
public class Player__Input__Special__Tile__Sit_Front : MyBehaviour
{

	/// <summary>
	/// Shared manager that supplies raw input (action, directions, touches), physics offsets, tile
	/// lookups, the character state ids and term checks, and the input-to-world converter.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// The player being controlled. Its state id, physics, handheld item and sprite timer are read,
	/// and its facing can be reversed.
	/// </summary>
	public Player__Manager ply;

	/// <summary>
	/// Issues every state transition in this file, through its seated-front branch and its common
	/// drink, clink and end-direction helpers.
	/// </summary>
	public Player__State state;
	/// <summary>
	/// Supplies the direction and touch tests and Touch__Direction__Face, whose result the touch
	/// helpers multiply with the player's direction.
	/// </summary>
	public Player__Input input;
	/// <summary>
	/// Supplies the touch tests for clapping, tissue and gun shooting.
	/// </summary>
	public Player__Input__Common common;
	/// <summary>
	/// Used only for its Term__Kiss check against a computed world position.
	/// </summary>
	public Player__Input__Standard standard;
	public Player__Input__Special special;
	public Player__Input__Special__Tile tile;

	/// <summary>
	/// The groups are separate if blocks checked in order, not an else chain, so a group that
	/// doesn't return lets every later group be tested in the same step.
	/// </summary>
	public void _Update ()
	{
		// Idle
		if (mag.character.state.term.special.sit_Front.Idle__Static (ply.state))
		{
			// Every path inside this branch ends in a return, so the order of the checks below is
			// the priority. Kiss and jump come first, and only while a direction is held. Then the
			// handheld item decides, and plain Action is the fallback.
			if (mag.input.action.start) {
				// Kiss
				if (input.Term__Direction__Keep()) {
					// The kiss interact offset is applied with multipliers 1 and 1, which places
					// it on the side the player faces. The Back_Position computations further down
					// pass -1 to test behind the player instead.
					Vector2 Front_Position = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, 1, 1);
					// When nothing kissable is in front, control falls to the jump check, still
					// inside the held-direction branch.
					if (standard.action.Term__Kiss (Front_Position)) {
						state.special.tile.sit_Front.Kiss__Action ();
						return;
					}
					// Jump 
					if (state.special.tile.sit_Front.Term__Jump(ply.phy.direction))
					{
						state.special.tile.sit_Front.Jump();
						return;
					}
				}
				// Handheld checks run top to bottom and the first matching item wins. The
				// empty-hand pick-up check sits between gun shooting and clapping, so with an
				// empty hand and the same direction held it takes precedence over the clapping and
				// rock-paper-scissors checks.
				if (ply.Term_Handheld_Action(_Dressing._handheld.actions.smell_Flower))
				{
					state.special.tile.sit_Front.Smell_Flower();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.drink))
				{
					// Holding a drink, clinking is preferred when the sit clink term allows it.
					// Otherwise, with a direction held, the drink is put down. Failing both, the
					// drink is readied facing front.
					if (state.common.Term__Drink__Clink__Sit(false))
					{
						state.special.tile.sit_Front.Clink__Ready();
						return;
					}
					// Because && short-circuits, the put-down call runs only while a direction is
					// held, and its result decides whether Action follows. It takes the side eat
					// interact position as its argument.
					if (input.Term__Direction__Keep() && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
					{
						state.special.tile.sit_Front.Action();
						return;
					}
					state.special.tile.sit_Front.Drink__Ready__Front();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.tissue))
				{
					state.special.tile.sit_Front.Sneeze__Ready();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.blow_Bubble))
				{
					state.special.tile.sit_Front.Blow_Bubble__Ready();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.whistle))
				{
					state.special.tile.sit_Front.Whistle__Action();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash))
				{
					state.special.tile.sit_Front.Slash__Ready (ply.phy.direction);
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.gun_Shoot))
				{
					state.special.tile.sit_Front.Gun_Shoot__Shoot(ply.phy.direction);
					return;
				}
				if (ply.Term_Handheld_Empty() && input.Term__Direction__Same__Keep())
				{
					// With an empty hand and the same direction held, the pick-up call runs with
					// the side eat interact position and then Action is entered.
					state.common.Drink__Handheld__Up__Key (mag.character.state.special.tile._sit.side.eat.interact.position);
					state.special.tile.sit_Front.Action ();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.clapping))
				{
					state.special.tile.sit_Front.Clapping__Action();
					return;
				}
				if (ply.Term_Handheld_Action (_Dressing._handheld.actions.rock_Paper_Scissors))
				{
					state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static(false);
					return;
				}
				// Action 
				state.special.tile.sit_Front.Action ();
				return;
			}
			// Touch
			else if (input.Term__Touch())
			{
				// Touches are scanned by id. The first touch that maps to an action returns. A
				// touch that matches nothing lets the loop go on, and if no touch matches, control
				// falls through to the groups below.
				for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++)
				{
					Vector2 Touch_Position_World = Vector2.zero, Touch_Position_Tile = Vector2.zero;
					// Both positions start at zero and are used only when the helper returns true
					// after filling them by ref.
					if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref Touch_Position_World, ref Touch_Position_Tile, Input_Touch_Id))
					{
						// Taken from the physics lock position and compared by exact equality with
						// tile positions in the helpers, so it acts as a tile coordinate.
						Vector2 Player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);
						int Player_Origin_Id = mag.tile.Origin_Id(Player_Position, _Tile.depth.front);
						int Touch_Origin_Id = mag.tile.Origin_Id(Touch_Position_Tile, _Tile.depth.front);

						// Kiss
						if (Term__Touch__Kiss(Player_Position, Touch_Position_World, Touch_Position_Tile))
						{
							state.special.tile.sit_Front.Kiss__Action();
							return;
						}
						// Jump
						if (Term__Touch__Jump(Player_Position, Touch_Position_Tile))
							{
							state.special.tile.sit_Front.Jump();
							return;
						}
						// Clapping
						if (common.Term__Touch__Clapping(Touch_Position_World))
						{
							state.special.tile.sit_Front.Clapping__Action();
							return;
						}
						// Drink - Handheld Down
						if (Term__Touch__Drink_Handheld_Down(Player_Position, Touch_Position_Tile))
						{
							state.special.tile.sit_Front.Action();
							return;
						}
						// Sneeze - Tissue 
						if (common.Term__Touch__Tissue(Touch_Position_World))
						{
							state.special.tile.sit_Front.Sneeze__Ready();
							return;
						}
						// Slash
						if (Term__Touch__Slash(Touch_Position_World))
						{
							state.special.tile.sit_Front.Slash__Ready (ply.phy.direction);
							return;
						}
						// Gun Shoot
						if (Term__Touch__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
						{
							state.special.tile.sit_Front.Gun_Shoot__Shoot (ply.phy.direction);
							return;
						}
						// These options apply only to an empty hand. A match on the gameplay look
						// check returns without any state change, which also stops the remaining
						// touches from being examined.
						if (ply.Term_Handheld_Empty())
						{
							// Drink - Handheld Up
							if (Term__Touch__Drink__Handheld__Up(Player_Position, Touch_Position_Tile))
							{
								state.special.tile.sit_Front.Action();
								return;
							}
							// Action 
							if (Term__Touch__Action(Player_Position, Touch_Position_Tile))
							{
								state.special.tile.sit_Front.Action();
								return;
							}
							// UI - Gameplay - Look
							if (input.Term__Touch__UI_Gameplay__Look(Player_Position, Touch_Position_Tile))
							{
								return;
							}
						}
					}
				}
			}
		}
		// Drink - Action 
		if (ply.state == mag.character.state._id.sit.front.action && ply.Term_Handheld_Action(_Dressing._handheld.actions.drink)) {
			// Up
			if (mag.input._up.start) {
				// In the seated drink Action state, pressing up drinks. Pressing the same
				// direction clinks when the clink term allows it.
				state.special.tile.sit_Front.Drink__Action ();
				return;
			}
			if (input.Term__Direction__Same__Start () && state.common.Term__Drink__Clink__Sit(false)) {
				state.special.tile.sit_Front.Clink__Action ();
				return;
			}
		}
		// Kiss - Action 
		if (ply.state == mag.character.state._id.sit.front.kiss.action && ply._sprite.timer >= mag.character.state.standard.action._kiss._time.action) {
			// Action
			if (mag.input.action.start) {
				// The enclosing condition only lets a combo through once the sprite timer has
				// reached the kiss action time. A kissable target in front then continues the
				// combo.
				Vector2 Front_Position = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, 1, 1);
				if (standard.action.Term__Kiss (Front_Position)) {
					state.special.tile.sit_Front.Kiss__Combo ();
					return;
				}
			}
			// Direction
			if (input.Term__Direction__Change__Start ()) {
				// Mirrors the interact offset behind the player. If a kiss is possible there, the
				// facing is reversed before Kiss__Action so the new kiss faces the target.
				Vector2 Back_Position = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, -1, 1);
				if (standard.action.Term__Kiss (Back_Position)) {
					ply.Direction_Opposite ();
					state.special.tile.sit_Front.Kiss__Action ();
					return;
				}
			}
			// Touch
			if (input.Term__Touch ()) {
				for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++) {
					Vector2 Touch_Position_World = Vector2.zero, Touch_Position_Tile = Vector2.zero;
					if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref Touch_Position_World, ref Touch_Position_Tile, Input_Touch_Id)) {
						Vector2 Player_Position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
						// Kiss
						if (Term__Touch__Kiss (Player_Position, Touch_Position_World, Touch_Position_Tile)) {
							state.special.tile.sit_Front.Kiss__Combo ();
							return;
						}
					}
				}
			}
		}
		// Kiss - End
		if (ply.state == mag.character.state._id.sit.front.kiss.end) {
			// Direction - Same
			if (input.Term__Direction__Same__Start ()) {
				Vector2 Front_Position = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, 1, 1);
				if (standard.action.Term__Kiss (Front_Position)) {
					state.special.tile.sit_Front.Kiss__Action ();
					// Only this path, the same-direction restart from the kiss end state, also
					// calls Update_State_Now on the multi passage after the transition.
					mag.multi.passage.Update_State_Now ();
					return;
				}
			}
			// Direction - Change
			if (input.Term__Direction__Change__Start ()) {
				Vector2 Back_Position = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, -1, 1);
				if (standard.action.Term__Kiss (Back_Position)) {
					ply.Direction_Opposite ();
					state.special.tile.sit_Front.Kiss__Action ();
					return;
				}
			}
			// Touch
			if (input.Term__Touch ()) {
				for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++) {
					Vector2 Touch_Position_World = Vector2.zero, Touch_Position_Tile = Vector2.zero;
					if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref Touch_Position_World, ref Touch_Position_Tile, Input_Touch_Id)) {
						Vector2 Player_Position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
						if (Term__Touch__Kiss (Player_Position, Touch_Position_World, Touch_Position_Tile)) {
							state.special.tile.sit_Front.Kiss__Action ();
							return;
						}
					}
				}
			}
		}
		// Clapping - Action 
		if (ply.state == mag.character.state._id.sit.front.clapping.action) {
			// Action
			if (mag.input.action.start) {
				// The clapping combo is only flagged here, with no return. Key and touch can both
				// flag it in one step, and later groups are still checked.
				True (ref ply.states._clapping.combo);
			}
			// Touchs - Clapping 
			if (common.Term__Touchs__Clapping ()) {
				True (ref ply.states._clapping.combo);
			}
		}
		// Clapping - End 
		if (ply.state == mag.character.state._id.sit.front.clapping.end) {
			// Action 
			if (mag.input.action.start) {
				// From the clapping end state, either the action key or a clapping touch starts a
				// fresh clap.
				state.special.tile.sit_Front.Clapping__Action ();
				return;
			}
			// Touchs - Clapping 
			if (common.Term__Touchs__Clapping ()) {
				state.special.tile.sit_Front.Clapping__Action ();
				return;
			}
		}
		// In the ready states, releasing action returns to idle, and a start of the same
		// direction, up or down throws rock, paper or scissors. Ready static and ready animation
		// switch as the opposite direction is held or released. Releasing the key that chose a
		// throw ends it through Rock_Paper_Scissors__Action_End.
		if (mag.character.state.term.special.sit_Front.Rock_Paper_Scissors(ply.state)) {
			// Ready 
			if (mag.character.state.term.special.sit_Front.Rock_Paper_Scissors__Ready(ply.state)) {
				// Idle 
				if (!mag.input.action.keep) {
					state.special.tile.sit_Front.Idle();
					return;
				}
				// Rock 
				if (input.Term__Direction__Same__Start()) {
					state.special.tile.sit_Front.Rock_Paper_Scissors__Rock();
					return;
				}
				// Paper 
				if (mag.input._up.start) {
					state.special.tile.sit_Front.Rock_Paper_Scissors__Paper();
					return;
				}
				// Scissors 
				if (mag.input._down.start) {
					state.special.tile.sit_Front.Rock_Paper_Scissors__Scissors();
					return;
				}
			}
			// Ready - Static 
			if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static) {
				// Animation 
				if (input.Term__Direction__Opposite__Keep()) {
					state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Animation();
					return;
				}
			}
			// Ready - Animation 
			if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation) {
				if (!input.Term__Direction__Opposite__Keep()) {
					// Returning from the animation passes true. Every other call to Ready__Static
					// in this file passes false.
					state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static(true);
					return;
				}
			}
			// Rock 
			if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.rock && !input.Term__Direction__Same__Keep()) {
				Rock_Paper_Scissors__Action_End();
				return;
			}
			// Paper 
			if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.paper && !mag.input._up.keep) {
				Rock_Paper_Scissors__Action_End();
				return;
			}
			// Scissors 
			if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.scissors && !mag.input._down.keep) {
				Rock_Paper_Scissors__Action_End();
				return;
			}
		}
		// Smell - Flower 
		if (mag.character.state.term.special.sit_Front.Smell_Flower(ply.state)) {
			// The flower pose lasts only while action is held, and release returns to idle.
			if (!mag.input.action.keep)
			{
				state.special.tile.sit_Front.Idle();
				return;
			}
		}
		// Drink - Ready 
		if (mag.character.state.term.special.sit_Front.Drink__Ready(ply.state)) {
			// Idle 
			if (!mag.input.action.keep) {
				// This is an else chain, so releasing action overrides any direction started in
				// the same step.
				state.special.tile.sit_Front.Idle ();
				return;
			}
			// Up 
			else if (mag.input._up.start) {
				state.special.tile.sit_Front.Drink__Action ();
				return;
			}
			// Down 
			else if (mag.input._down.start && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position)) {
				state.special.tile.sit_Front.Action ();
				return;
			}
			// Same - Clink 
			else if (input.Term__Direction__Same__Start () && state.common.Term__Drink__Clink__Sit(false)) {
				state.special.tile.sit_Front.Clink__Action ();
				return;
			}
		}
		// Drink - Action to Standard - Action 
		if (ply.state == mag.character.state._id.sit.front.drink.standard.action) {
			// Down
			if (!mag.input._up.keep) {
				// Releasing up ends the sip. If action is still held the player goes back to front
				// drink ready, otherwise to idle.
				if (mag.input.action.keep)
				{
					state.special.tile.sit_Front.Drink__Ready__Front();
				}
				else
				{
					state.special.tile.sit_Front.Idle();
				}
				return;
			}
		}
		// Sneeze - End - Control 
		if (mag.character.state.term.special.sit_Front.Sneeze__End__Control(ply.state)) {
			// Idle 
			if (!mag.input.action.keep) {
				// Releasing action wins. Otherwise the first of left, right, up or down that
				// started this step picks the ending. Middle is entered only when no orientation
				// is held and the state isn't already middle, which keeps it from being re-issued
				// every step.
				state.special.tile.sit_Front.Idle();
				return;
			}
			// Left 
			else if (mag.input._left.start) {
				state.special.tile.sit_Front.Sneeze__End__Left();
				return;
			}
			// Right 
			else if (mag.input._right.start) {
				state.special.tile.sit_Front.Sneeze__End__Right();
				return;
			}
			// Up 
			else if (mag.input._up.start) {
				state.special.tile.sit_Front.Sneeze__End__Up();
				return;
			}
			// Down 
			else if (mag.input._down.start) {
				state.special.tile.sit_Front.Sneeze__End__Down();
				return;
			}
			// Middle 
			else if (ply.state != mag.character.state._id.sit.front.sneeze.end.middle && input.Term__Orientation__Null()) {
				state.special.tile.sit_Front.Sneeze__End__Middle();
				return;
			}
		}
		// Blow - Bubble - Action 
		if (mag.character.state.term.special.sit_Front.Blow_Bubble__Action(ply.state)) {
			// Idle 
			if (!mag.input.action.keep) {
				// The bubble action continues only while action is held.
				state.special.tile.sit_Front.Idle();
				return;
			}
		}
		// Whistle - End 
		if (ply.state == mag.character.state._id.sit.front.whistle.end) {
			// Action 
			if (mag.input.action.start) {
				// In the whistle end state, a new action press whistles again.
				state.special.tile.sit_Front.Whistle__Action();
				return;
			}
		}
		// Slash - Action 
		if (mag.character.state.term.special.sit_Front.Slash__Action(ply.state)) {
			// Action 
			if (mag.input.action.start) {
				// The key press flags a combo and records its direction, but doesn't return, so
				// the touch scan below can flag it again in the same step.
				True (ref ply.states._slash.combo);
				Combo_Direction (ref ply.states._slash.combo_Direction);
			}
			if (input.Term__Touch ()) {
				for (int Input_Touch_Id_0 = 0; Input_Touch_Id_0 < mag.input._touch.number; Input_Touch_Id_0++) {
					// This loop reads the raw touch list and converts the touch's input position
					// to world space, rather than using the tile-based helper.
					if (mag.input._touch._default [Input_Touch_Id_0].start) {
						Vector2 Touch_Position_World = mag.converter.Position__Input__To__World (mag.input._touch._default [Input_Touch_Id_0].position);
						// Slash - Action - Combo 
						if (Term__Touch__Slash__Action__Combo (Touch_Position_World)) {
							True (ref ply.states._slash.combo);
							// The first matching touch is enough for the combo flag, so the scan
							// stops there while _Update goes on.
							break;
						}
					}
				}
			}
		}
		// Slash - End 
		if (mag.character.state.term.special.sit_Front.Slash__End(ply.state)) {
			// Action 
			if (mag.input.action.start)
			{
				// The combo direction is recorded before the new slash, which is aimed along
				// Slash__End__Direction rather than the current facing.
				Combo_Direction(ref ply.states._slash.combo_Direction);
				state.special.tile.sit_Front.Slash__Ready(state.common.Slash__End__Direction ());
				return;
			}
			if (input.Term__Touch ()) {
				for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++) {
					if (mag.input._touch._default [Input_Touch_Id].start) {
						Vector2 Touch_Position_World = mag.converter.Position__Input__To__World (mag.input._touch._default [Input_Touch_Id].position);
						// Slash 
						if (Term__Touch__Slash (Touch_Position_World)) {
							state.special.tile.sit_Front.Slash__Ready (ply.phy.direction);
							return;
						}
					}
				}
			}
		}
		// Gun - Shoot - Shoot 
		if (mag.character.state.term.special.sit_Front.Gun_Shoot__Shoot(ply.state)) {
			// Action 
			if (mag.input.action.start) {
				// Same pattern as the slash combo: flag the combo, record the direction, no
				// return.
				True (ref ply.states._gun_Shoot.combo);
				Combo_Direction (ref ply.states._gun_Shoot.combo_Direction);
			}
			if (input.Term__Touch ()) {
				for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++) {
					if (mag.input._touch._default [Input_Touch_Id].start) {
						Vector2 Touch_Position_World = mag.converter.Position__Input__To__World (mag.input._touch._default [Input_Touch_Id].position);
						// Gun - Shoot - Shoot - Combo 
						if (Term__Touch__Gun_Shoot__Shoot__Combo(Touch_Position_World, Input_Touch_Id)) {
							True (ref ply.states._gun_Shoot.combo);
							break;
						}
					}
				}
			}
		}
		// Gun - Shoot - End 
		if (mag.character.state.term.special.sit_Front.Gun_Shoot__End(ply.state)) {
			// Action 
			if (mag.input.action.start)
			{
				// The gun combo direction is recorded first, then a new shot is fired along
				// Gun_Shoot__End__Direction.
				Combo_Direction(ref ply.states._gun_Shoot.combo_Direction);
				state.special.tile.sit_Front.Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction ());
				return;
			}
			if (input.Term__Touch ()) {
				for (int Input_Touch_Id = 0; Input_Touch_Id < mag.input._touch.number; Input_Touch_Id++) {
					if (mag.input._touch._default [Input_Touch_Id].start) {
						Vector2 Touch_Position_World = mag.converter.Position__Input__To__World (mag.input._touch._default [Input_Touch_Id].position);
						// Gun - Shoot 
						if (Term__Touch__Gun_Shoot(Touch_Position_World, Input_Touch_Id)) {
							state.special.tile.sit_Front.Gun_Shoot__Shoot(ply.phy.direction);
							return;
						}
					}
				}
			}
		}
}

	/// <summary>
	/// Ends a throw. With action still held the player returns to the static ready pose for another
	/// round, otherwise to idle.
	/// </summary>
	void Rock_Paper_Scissors__Action_End ()
	{
		if (!mag.input.action.keep)
		{
			state.special.tile.sit_Front.Idle();
		}
		else
		{
			state.special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static(false);
		}
	}
		
	/// <summary>
	/// With no horizontal input the combo keeps the current facing, otherwise it follows the held
	/// horizontal direction. For example, pressing nothing while facing along ply.phy.direction
	/// stores that same direction.
	/// </summary>
	void Combo_Direction (ref int Combo_Direction_)
	{
		if (mag.input.direction.horizontal == middle)
		{
			Set (ref Combo_Direction_, ply.phy.direction);
		}
		else
		{
			Set (ref Combo_Direction_, mag.input.direction.horizontal);
		}
	}

	// Term : Touch - Kiss
	bool Term__Touch__Kiss (Vector2 Player_Position, Vector2 Touch_Position_World, Vector2 Touch_Position_Tile)
	{
		// Input Touch Position Tile is x-1 or x+1
		// Input Touch Position Tile is y or y+1
		if (((Touch_Position_Tile.x == (Player_Position.x - 1)) || (Touch_Position_Tile.x == (Player_Position.x + 1))) && MyExtension.Inside_Equal (Touch_Position_Tile.y, Player_Position.y, (Player_Position.y + 1)))
		{
			// Worked example: player at tile (5,3). Touches at (4,3), (6,3), (4,4) or (6,4) reach
			// this line, while (5,4) or (6,5) do not. The face value then chooses the offset side
			// for the kiss test.
			int Touch_Direction_Face = input.Touch__Direction__Face (Player_Position, Touch_Position_Tile);
			Vector2 Near_Position = mag.physics.Position_Offset (ply.phy, mag.character.state.special.tile._sit.front.kiss.interact.position, Touch_Direction_Face, 1);
			if (standard.action.Term__Kiss(Near_Position))
			{
				if (Touch_Direction_Face == negative)
				{
					// The facing flip happens only when the kiss is accepted, so this check
					// changes the player as a side effect of returning true.
					ply.Direction_Opposite ();
				}
				return true;
			}
		}
		return false;
	}

	// Term : Touch - Jump
	bool Term__Touch__Jump (Vector2 Player_Position, Vector2 Touch_Position)
	{
		// Input Touch Position.y == player Position.y
		// Input Touch Position.x == player Position x-1 or x+1
		if ((Touch_Position.y == Player_Position.y) && ((Touch_Position.x == (Player_Position.x - 1)) || (Touch_Position.x == (Player_Position.x + 1))))
		{
			// The face value is multiplied by ply.phy.direction, giving the world side of the
			// touch, which is what Term__Jump is asked about. The player is turned only if the
			// jump is allowed.
			int Touch_Direction_Face = input.Touch__Direction__Face (Player_Position, Touch_Position);
			// Jump 
			if (state.special.tile.sit_Front.Term__Jump(ply.phy.direction * Touch_Direction_Face))
			{
				if (Touch_Direction_Face == negative)
				{
					ply.Direction_Opposite ();
				}
				return true;
			}
		}
		return false;
	}
		
	// Term : Touch - Drink - Handheld Down 
	bool Term__Touch__Drink_Handheld_Down (Vector2 Player_Position, Vector2 Touch_Position)
	{
		// Drink
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.drink)) {
			// (Input Touch Position Tile).y is (Player / Handheld position).y + 1, (Input Touch Position Tile).x is (Player / Handheld).x - 1 or (Player / Handheld).x + 1}
			if ((Touch_Position.y == (Player_Position.y + 1)) && ((Touch_Position.x == (Player_Position.x - 1)) || (Touch_Position.x == (Player_Position.x + 1)))) {
				// The touch must be one row up and one column to either side, and the put-down
				// call itself must succeed before true is returned.
				int Touch_Direction_Face = input.Touch__Direction__Face (Player_Position, Touch_Position);
				// Drink - Handheld - Down 
				if (state.common.Drink__Handheld__Down__Touch(Touch_Position))
				{
					if (Touch_Direction_Face == left)
					{
						ply.Direction_Opposite ();
					}
					return true;
				}
			}
		}
		return false;
	}

	// Term : Touch - Slash
	public bool Term__Touch__Slash (Vector2 Touch_Position_World)
	{
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash))
		{
			int Touch_Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
			// Input Touch Position World is {((Player / Handheld position).x + ((Input Touch Slash Position Offset X * (Player Direction * Input Touch Direction_Face))), ((Player / Handheld position).y + Collider Middle))}
			float Input_Touch_Slash_Position_x = ply.phy.position.world.x + (input._touch.slash.position_Offset_X * ply.phy.direction * Touch_Direction_Face);
			float Input_Touch_Slash_Position_y = ply.phy.position.world.y + ply.phy.collider.middle;
			Vector2 Input_Touch_Slash_Position = new Vector2 (Input_Touch_Slash_Position_x, Input_Touch_Slash_Position_y);
			if (Position_Inside_Range (Touch_Position_World, Input_Touch_Slash_Position, MyExtension.Half (input._touch.slash.range)))
			{
				if (Touch_Direction_Face == negative)
				{
					ply.Direction_Opposite ();
				}
				return true;
			}

		}
		return false;
	}

	// Term : Touch - _Gun_Shoot
	bool Term__Touch__Gun_Shoot (Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
		{
			int Touch_Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
			// Unlike the other helpers, the face value is passed to Touch__Direction__Negative
			// rather than flipping the player here.
			input.Touch__Direction__Negative (Touch_Direction_Face);
			return true;
		}
		return false;
	}

	// Term : Touch - Drink - Handheld Up 
	bool Term__Touch__Drink__Handheld__Up (Vector2 Player_Position, Vector2 Touch_Position)
	{
		// Input Touch Position Tile.y is (Player / Handheld position).y + 1 and Input Touch Position Tile.x is (Player Direction * Input Touch Direction Face) + (Player / Handheld position).x}
		if	(Touch_Position.y == (Player_Position.y + 1))
		{
			int Touch_Direction_Face = input.Touch__Direction__Face (Player_Position, Touch_Position);
			// The touch must be one row up and exactly one step along direction*face from the
			// player, and the pick-up call must succeed. Example: player x 5, touch x 6 passes
			// only when the product is 1.
			if ((Touch_Position.x == (ply.phy.direction * Touch_Direction_Face) + Player_Position.x) && state.common.Drink__Handheld__Up(Touch_Position))
			{
				if (Touch_Direction_Face == negative)
				{
					ply.Direction_Opposite ();
				}
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Accepts the player's row or the one above it, in the single column given by direction*face,
	/// and turns the player toward the touch when it lies behind.
	/// </summary>
	bool Term__Touch__Action (Vector2 Player_Position, Vector2 Touch_Position)
	{
		if (Touch_Position.y == Player_Position.y || (Touch_Position.y == (Player_Position.y + 1)))
		{
			int Touch_Direction_Face = input.Touch__Direction__Face (Player_Position, Touch_Position);
			if (Touch_Position.x == ((ply.phy.direction * Touch_Direction_Face) + Player_Position.x))
			{
				if (Touch_Direction_Face == negative)
				{	
					ply.Direction_Opposite ();
				}
				return true;
			}
		}
		return false;
	}

	// Slash - Action - Combo
	public bool Term__Touch__Slash__Action__Combo (Vector2 Touch_Position_World)
	{
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.slash))
		{
			int Touch_Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
			// The product is the world side of the touch. Storing it as the combo direction sends
			// the next swing toward the touch.
			int Direction_Middle = ply.phy.direction * Touch_Direction_Face;
			float Input_Touch_Slash_Position_x = ply.phy.position.world.x + (input._touch.slash.position_Offset_X * Direction_Middle);
			float Input_Touch_Slash_Position_y = ply.phy.position.world.y + ply.phy.collider.middle;
			Vector2 Input_Touch_Slash_Position = new Vector2 (Input_Touch_Slash_Position_x, Input_Touch_Slash_Position_y);
			if (Position_Inside_Range (Touch_Position_World, Input_Touch_Slash_Position, MyExtension.Half (input._touch.slash.range)))
			{
				Set (ref ply.states._slash.combo_Direction, Direction_Middle);
				return true;
			}
		}
		return false;
	}

	// Gun - Shoot - Shoot - Combo
	bool Term__Touch__Gun_Shoot__Shoot__Combo (Vector2 Touch_Position_World, int Input_Touch_Id)
	{
		if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
		{
			int Touch_Direction_Face = input.Touch__Direction__Face (Touch_Position_World);
			// Records the world side of the touch as the gun combo direction, mirroring the slash
			// combo helper.
			Set (ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction * Touch_Direction_Face);
			return true;
		}
		return false;
	}
}
