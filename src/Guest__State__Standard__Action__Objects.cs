/*
 * Handles throwing a carried object in three parts: a charge pose that moves the objects to the
 * front depth, a release that hands the object to the object system, and a throw action whose
 * second frame appears when the first timer elapses. Throw__Object unbinds the guest before the
 * throw call and clears the guest's object record after it. Both throw actions start with the
 * first-phase time, which the sprite update later replaces.
 */
using UnityEngine;

public class Guest__State__Standard__Action__Objects : MyBehaviour {
	public Manager mag;
	public Guest__Main guest;
	public Guest__State        state;
	public Guest__Sprite       sprite;
	//====================
	public void Throw__Charge () {
		state.Set__Speed_Zero          (mag.character.state._id._throw.charge);	//state
		sprite.Objects_Position_Depth  (mag.character.part.objects.position._throw.charge, _Sprite.depth.objects_Front);
	}
	public void Throw__Object (int Script_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction, int Speed_X, int Speed_Y, int Throw_State) {
		// A negative id means no object matched the script, parent name and parent id, so the
		// throw is skipped but the throw sound still plays.
		int id = mag.objects.Object_Id_By_Script_Parent (Script_Id, Parent_Name, Parent_Id);	//id
		if (id >= 0) {
			Objects__Main O = mag.objects.scripts [Script_Id].objects [id];	//object
			// Before the throw, the object root is moved to the throw height and its sprites are
			// set to the back depth.
			PosSetY (O.root, mag.character.part.objects.position._throw.action.y);
			guest.Objects_Unbind           ();	//state
			O._Sprite_Depth_Array (_Sprite.depth.objects_Back);
			mag.objects.Throw              (Script_Id, Parent_Name, Parent_Id, Position, Direction, Speed_X, Speed_Y, Throw_State);	//object
			guest.Objects_Clear            ();	//state
		}
		guest.sound.Play (_Sound._id.se._throw);
	}
	public void Throw__Action__Update__Sprite () {
		// The step is checked before and after the timer call, so only steps up to 2 reach the
		// change; the time then becomes the second-phase duration, and frame 1 is chosen by
		// whether the state is standard or up.
		if (guest._sprite.step <= 2 && Term_Timer_Step (ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true) && guest._sprite.step <= 2) {
			Set (ref guest._sprite.time, mag.character.state.standard.action._throw.action.time._2);
			if (guest.state == mag.character.state._id._throw.action.standard) {
				sprite.Image_Set               (_Image.state._throw.action.standard [1]);
			} else if (guest.state == mag.character.state._id._throw.action.up) {
				sprite.Image_Set               (_Image.state._throw.action.up [1]);
			}
		}
	}
	//
	public void Throw__Action__Standard () {
		// Both throw actions start at step 0 with time _1, and the sprite update later swaps in
		// time _2.
		state.Set__Speed_Zero          (mag.character.state._id._throw.action.standard, 0, mag.character.state.standard.action._throw.action.time._1);	//state
	}
	public void Throw__Action__Up () {
		state.Set__Speed_Zero          (mag.character.state._id._throw.action.up      , 0, mag.character.state.standard.action._throw.action.time._1);	//state
	}
}
