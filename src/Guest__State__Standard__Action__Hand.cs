/*
 * Handles standing actions done with bare hands: a generic action, carrying, eating from a tile,
 * kissing, clapping and rock-paper-scissors. Each entry method sets a state id, usually through a
 * speed-zero setter, and passes positions from the standard action table to common for effects or
 * interaction. Rock-paper-scissors keeps a step in guest.states.step, which the ready animation
 * advances on a timer and the ready sprite reads. This mirrors the sit-side flow but uses the
 * standing ids and sprite helper.
 */
using UnityEngine;

public class Guest__State__Standard__Action__Hand : MyBehaviour {
	public Manager mag;
	public Guest__Main guest;
	public Guest__State        state;
	public Guest__Sprite       sprite;
	public Guest__State__Common   common;
	//====================
	public void Action__Standard () {
		state.Set__Action__Speed_Zero  (mag.character.state._id.action.standard);
		// Unlike the sit-side action, this runs the interact routine at the standard toggle
		// position, not only an effect.
		common.Action__Interact        (mag.character.state.standard.action._action.position.toggle.standard);
	}
	public void Action__Carry () {
		// Sets the carry state without zeroing speed, then moves the held objects to the carry
		// position at the objects_Backs depth of this guest's depth entry.
		state._Set                        (mag.character.state._id.action.carry);
		sprite.Objects_Position_Depth     (mag.character.part.objects.position.action_Carry, _Sprite.depth.player_Images [guest._sprite.depth_Id].objects_Backs);
	}
	public void Action__Up () {
		state.Set__Action__Speed_Zero  (mag.character.state._id.action.up);
		// Same as the standard action, but with the up state id and the up toggle position.
		common.Action__Interact        (mag.character.state.standard.action._action.position.toggle.up);
	}
	//--------------------
	public void Eat__Tile__Ready () {state.Set__Speed_Zero (mag.character.state._id.eat.ready);}
	public void Eat__Tile__Action () {
		common.Eat__Tile__Action (mag.character.state._id.eat.action, mag.character.state.standard.action._eat.effect.position);
	}
	//--------------------
	public void Kiss__Ready  () {state.Set__Speed_Zero (mag.character.state._id.kiss.ready);}
	public void Kiss__Action () {common.Kiss__Action          (mag.character.state._id.kiss.action, mag.character.state.standard.action._kiss.effect.position);}
	public void Kiss__End    () {common.Kiss__End             (mag.character.state._id.kiss.end);}
	/// <summary>
	/// Combo reuses Kiss__End and only swaps in the combo state id.
	/// </summary>
	public void Kiss__Combo  () {common.Kiss__End             (mag.character.state._id.kiss.combo);}
	//--------------------
	public void Clapping__Action () {common.Clapping__Action                (mag.character.state._id.clapping.action);}
	public void Clapping__Action__Update () {
		if (common.Term__Clapping__Action__Update (mag.character.state.standard.action._clapping.effect.position.standard)) {
			// The frame comes from a lookup on the body dressing id and the sprite step, so it
			// depends on the body dressing as well as the step.
			sprite.Image_Set (mag.character.image.step.Clapping (guest.dressing_Id [_Dressing._type.body], guest._sprite.step));
		}
	}
	public void Clapping__End () {common.Clapping__End (mag.character.state._id.clapping.end);}
	//--------------------
	private void Rock_Paper_Scissors__Ready__Sprite_Refresh () {
		mag.character.state.standard.action.Rock_Paper_Scissors__Ready_Sprite (ref guest.image, guest.states.step, guest.dressing_Id, guest._sprite.depth_Id);
	}
	public void Rock_Paper_Scissors__Ready__Static (int State_Prev) {
		// Zeroes speed here, unlike the sit-side static ready, then lets common derive the step
		// from the previous state before the sprite is drawn for it.
		state.Set__Speed_Zero             (mag.character.state._id.rock_Paper_Scissors.ready._static);	//state
		common.Rock_Paper_Scissors__Ready__Step                       (State_Prev, mag.character.state._id.rock_Paper_Scissors.ready.animation);	//step
		//
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}
	public void Rock_Paper_Scissors__Ready__Animation () {
		// Starts at step 0 and timer 0f, then advances once so the first frame drawn already uses
		// the new step.
		state._Set (mag.character.state._id.rock_Paper_Scissors.ready.animation, 0, 0f);	//state
		Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}
	public void Rock_Paper_Scissors__Ready__Animation__Update () {
		// Advances and redraws only when the ready-animation timer elapses.
		if (Term_Timer (ref guest._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation, true)) {
			Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
		}
	}
	private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh () {
		Add_Loop (ref guest.states.step, 0, 1, 1, 1);	//step
		//
		Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}
	//
	public void Rock_Paper_Scissors__Rock     (){Rock_Paper_Scissors__Action (mag.character.state._id.rock_Paper_Scissors.rock    );}
	public void Rock_Paper_Scissors__Paper    (){Rock_Paper_Scissors__Action (mag.character.state._id.rock_Paper_Scissors.paper   );}
	public void Rock_Paper_Scissors__Scissors (){Rock_Paper_Scissors__Action (mag.character.state._id.rock_Paper_Scissors.scissors);}
	private void Rock_Paper_Scissors__Action (int State) {
		state._Set                        (State);	//state
		// Effects for all three hands are placed at the standing position.
		common.Rock_Paper_Scissors__Effect                            (mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand);	//effect
	}
}
