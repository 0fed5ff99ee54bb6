/*
 * Builds and updates the guest's layered character sprite from its state and dressing ids, handing
 * the drawing itself to mag.character.sprite. Init creates the image objects and fixes a depth id
 * that every later depth call reuses. _Set applies one character state: it recomputes
 * guest.image_State, toggles the image pivot, and only when that image is enabled goes on to
 * direction, depth, handheld, name, head, hair, hat and face parts. Face part setters store their
 * state in guest._sprite.face.state before drawing, so Refresh can replay the stored states while
 * Face_Set takes them from the state table. _Update advances the hat and handheld animations each
 * frame, and the Objects methods move a linked scene object found by script and parent.
 */
using UnityEngine;

public class Guest__Sprite : MyBehaviour
{
    public Manager mag;
    public Guest__Main guest;


    //	Image와 목표물 사이의 거리
    readonly int depth_Offset = 2;





    public void Init (int Id)
    {
        mag.character.sprite.Image__Instantiate (ref guest.image_Pivot, ref guest.image_Obj, ref guest.image);

        // Stored so _Set, Refresh and the part setters can reuse the same depth without the
        // original Id.
        Set (ref guest._sprite.depth_Id, Id + depth_Offset);
        Depth_Set (guest._sprite.depth_Id);
    }
        


    public void Depth_Set (int Depth_Id)
    {
        mag.character.sprite.Depth__Set (ref guest.image, guest.dressing_Id, Depth_Id);
        
		// The name label always gets the fixed player-name depth, whatever Depth_Id is passed.
		Label_Depth (ref guest.name_Label, _Sprite.depth.player_Name);
    }
        



    public void _Update ()
    {
        Hat_Trilinear_Update ();     
        Handheld_Animation_Update ();
    }








    //	Image, Set


    //	Image 세팅
    public void _Set (int State)
    {
        // Must run first, since every later step in _Set reads guest.image_State.
        Image_State_Refresh (State);



        //	Image         Active
        Active (guest.image.pivot, mag.character._images [guest.image_State].enable);
        // When the image is disabled only the pivot is hidden; face direction, depth and parts
        // keep their previous values.
        if (mag.character._images [guest.image_State].enable)
        {
            //	Image 방향
            Set (ref guest._sprite.face.direction, mag.character._states [State].face.direction);



            //	Sprite 깊이
            Depth_Set (guest._sprite.depth_Id);



            //	손에 드는 도구
            Handheld_Set (mag.character._states [State].handheld.enable, mag.character._states [State].handheld.pivot, mag.character._states [State].handheld.state);



            //	Sprite 이름
            Sprite_Name_Set ();



            //	머리
            Head_Refresh ();

            // Hair Effect On Back
            mag.character.sprite.part.Hair_Back_Depth (ref guest.image.head.hair_Back_Sprites,
                mag.character._states [State].hair.back.depth, guest._sprite.depth_Id);



            //	Hat Trilinear
            Hat_Trilinear_Set (State);



            //	Face

            //	Active
            Active (guest.image.head.face_Lower_Root, mag.character._states [State].face.enable);
            // Both face roots follow the same flag, and the individual parts are rebuilt only when
            // it is on.
            Active (guest.image.head.face_Upper_Root, mag.character._states [State].face.enable);
            if (mag.character._states [State].face.enable)
                //	Face Set
                Face_Set (State);

            //	Nose
            Active (guest.image.head.nose_Plus_Obj, false);



            //	Hand, Handheld, Depth
            mag.character.sprite.handheld.Depth (ref guest.image, guest.dressing_Id [_Dressing._type.handheld], 
                State, false, guest._sprite.depth_Id);
        }
    }


    //	Step, Set
    public void Step_Set (int Step_Max, float Time)
    {
        mag.character.sprite.Step_Set (ref guest._sprite.step_Max, ref guest._sprite.step, ref guest._sprite.time, ref guest._sprite.timer, Step_Max, Time);
    }
       







    //	Image, State


    //	Image_State
    public void Image_State_Refresh (int State)
    {
        // The final image state comes from the state together with the body and handheld dressing
        // ids.
        int A_Image_State = mag.character._states [State].image_State;
        Set (ref A_Image_State, mag.character.image.state.Image 
            (State, guest.dressing_Id [_Dressing._type.body], guest.dressing_Id [_Dressing._type.handheld]));

        Set (ref guest.image_State, A_Image_State);
    }
        





    //	Image


    //	Image
    public void Image_Set (int Image_State)
    {
        mag.character.sprite.Set__Body (ref guest.image, Image_State, guest.dressing_Id, false, guest._sprite.depth_Id);
    }
        



    //	Hand
    public void Image_Hand_Right (int Image_State)
    {
        mag.character.sprite.Set__Hand__Right (guest.dressing_Id [_Dressing._type.body], Image_State, guest.dressing_Id,
            false, guest._sprite.depth_Id, guest.image.hand_Right_Root, guest.image.hand_Right_Offset,
            ref guest.image._hand.right.back, ref guest.image._hand.right.middle, ref guest.image._hand.right.front);
    }
        
    public void Image_Hand_Left (int Image_State)
    {
        mag.character.sprite.Set__Hand__Left (guest.dressing_Id [_Dressing._type.body], Image_State, guest.dressing_Id,
            false, guest._sprite.depth_Id, guest.image.hand_Left_Root, guest.image.hand_Left_Offset,
            ref guest.image._hand.left.back, ref guest.image._hand.left.middle, ref guest.image._hand.left.front);
    }
        




    //	Foot
    public void Image_Foot (int Image_State, int Color_Type = 0)
    {
        mag.character.sprite.Set__Foot__Sprite (guest.dressing_Id [_Dressing._type.body], Image_State, guest.dressing_Id,
            false, guest._sprite.depth_Id, guest.image.foot_Right_Root, guest.image.foot_Left_Root,
            guest.image.foot_Right_Lower_Root, guest.image.foot_Right_Upper_Root,
            ref guest.image._foot.right.lower, ref guest.image._foot.right.upper,
            guest.image.foot_Left_Lower_Root, guest.image.foot_Left_Upper_Root,
            ref guest.image._foot.left.lower, ref guest.image._foot.left.upper,
            Color_Type);
    }




    //	Sprite, Name
    public void Sprite_Name_Set (bool Is_Dressing_Change = false)
    {
        // Passes the current image state, state and depth id; Is_Dressing_Change defaults to
        // false.
        mag.character.sprite._Set (ref guest.image, guest.image_State, guest.state, guest.dressing_Id, false, guest._sprite.depth_Id, Is_Dressing_Change);
    }







    //	Part


	public void Refresh ()
	{
		//	Face
		Eyes_Set (guest._sprite.face.state.eyes);
		// Replays the face states last stored by the setters rather than the state table, then
		// refreshes head and handheld.
		Eyes_Parts_Set ();
		Brow_Set ();
		Nose_Set ();
		Face_Plus_Set (guest._sprite.face.state.face_Plus);
		Beard_Set (guest._sprite.face.state.beard);
		Mouth_Set (guest._sprite.face.state.mouth);

		//	Head

		Head_Refresh ();

		//	Handheld
		Handheld_Refresh ();
	}


    //	Part , Face
    public void Face_Set (int State)
    {
		// Each setter stores its state before drawing, so a later Refresh redraws this same face.
		Eyes_Set (mag.character._states [State].face.state.eyes);
		Eyes_Parts_Set ();
		Brow_Set ();
		Nose_Set ();
        Face_Plus_Set (mag.character._states [State].face.state.face_Plus);
        Beard_Set (mag.character._states [State].face.state.beard);
        Mouth_Set (mag.character._states [State].face.state.mouth);
    }




	//	Part , Face , Eyes

	void Eyes_Set (int State)
	{
		//	Eyes Setup
		Eyes_Setup ();

		//	Eyes Refresh
		Eyes_Refresh (State);
	}
        
	/// <summary>
	/// Setup runs before Eyes_Refresh and depends on the face and hat dressing and the facing
	/// direction.
	/// </summary>
	void Eyes_Setup ()
	{
		mag.character.sprite.part.Eyes_Setup (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], 
			guest.dressing_Id [_Dressing._type.hat], guest._sprite.face.direction);
	}
        
	void Eyes_Refresh (int State = 0)
	{
		// Stored first because the refresh call below reads the value back from
		// guest._sprite.face.state.eyes.
		Set (ref guest._sprite.face.state.eyes, State);

		// Blink step and eyeball and eyelid colour ids also feed the drawing, so blinking changes
		// the result.
		mag.character.sprite.part.Eyes_Refresh (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], 
			guest._sprite.face.direction, guest._sprite.face.state.eyes, guest._sprite.blink.step, 
			guest.dressing_Id [_Dressing._type._color.eyeball], guest.dressing_Id [_Dressing._type._color.eyelid]);
	}


        

    //	Part, Face, Eyes_Parts

    void Eyes_Parts_Set ()
    {
        //	Eyes_Parts Setup
        Eyes_Parts_Setup ();

        //	Eyes_Parts Refresh
        Eyes_Parts_Refresh ();
	}
        
    /// <summary>
    /// Like the eyes, parts are set up from face and hat dressing before Eyes_Parts_Refresh redraws
    /// them.
    /// </summary>
    void Eyes_Parts_Setup ()
    {
        mag.character.sprite.part.Eyes_Parts_Setup (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], 
            guest.dressing_Id [_Dressing._type.hat], guest._sprite.face.direction);
    }
        
    void Eyes_Parts_Refresh ()
    {
        mag.character.sprite.part.Eyes_Parts_Refresh (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], 
            guest._sprite.face.direction);
	}


        



    //	Brow

    void Brow_Set ()
    {
        // Uses the hair colour and blink step, so the brow follows blinking too.
        mag.character.sprite.part.Brow_Set (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], guest.dressing_Id [_Dressing._type.hat], 
            guest.dressing_Id [_Dressing._type._color.hair], guest._sprite.face.direction, guest._sprite.blink.step);
    }
        




    //	Nose

    void Nose_Set ()
    {
        // Uses the nose colour dressing along with face and hat dressing.
        mag.character.sprite.part.Nose_Set (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], 
            guest.dressing_Id [_Dressing._type.hat], guest.dressing_Id [_Dressing._type._color.nose], guest._sprite.face.direction);
    }






    //	Part, Face_Plus


    void Face_Plus_Set (int State)
    {
        // Stored before drawing so Refresh can replay it.
        Set (ref guest._sprite.face.state.face_Plus, State);

        mag.character.sprite.part.Face_Plus_Set (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], 
            guest.dressing_Id [_Dressing._type.hat], guest._sprite.face.direction, guest._sprite.face.state.face_Plus);
    }









    //	Part, Beard



    void Beard_Set (int State)
    {
        // Beard is drawn with the hair colour dressing id.
        Set (ref guest._sprite.face.state.beard, State);

        mag.character.sprite.part.Beard_Set (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], guest.dressing_Id [_Dressing._type.hat],
            guest.dressing_Id [_Dressing._type._color.hair], guest._sprite.face.direction, guest._sprite.face.state.beard);
	}







	//	Part, Mouth


	void Mouth_Set (int State)
	{
		// Mouth is drawn with its own mouth colour dressing id.
		Set (ref guest._sprite.face.state.mouth, State);

		mag.character.sprite.part.Mouth_Set (ref guest.image.head, guest.dressing_Id [_Dressing._type.face], guest.dressing_Id [_Dressing._type.hat],
			guest.dressing_Id [_Dressing._type._color.mouth], guest._sprite.face.direction, guest._sprite.face.state.mouth);
	}








    //	Part, Head


    void Head_Angle (float Angle)
    {
        // Rotates only the head_Angle transform; no sprite is rebuilt.
        AngleSet (guest.image.head.head_Angle, Angle);
    }
        
    void Head_Refresh ()
    {
        // Takes the live guest.state, not a state passed in by the caller.
        mag.character.sprite.part.Head_Refresh (ref guest.image.head, guest.dressing_Id, guest.state, guest._sprite.face.direction);
    }







    //	Part, Hat, Trilinear



    void Hat_Trilinear_Set (int State)
    {
        // Draws the hat for a given State; Hat_Trilinear_Refresh below makes the same call with
        // guest.state instead.
        mag.character.sprite.part.Hat_Trilinear_Set
            (ref guest.image.head, guest.dressing_Id, guest._sprite.depth_Id, State,
                guest._sprite.hat_Trilinear.step, guest._sprite.hat_Trilinear.timer,
                ref guest._sprite.hat_Trilinear.scale_Type, ref guest._sprite.hat_Trilinear.alpha,
                guest.phy.position.world);
    }
        
    public void Hat_Trilinear_Refresh ()
    {
        mag.character.sprite.part.Hat_Trilinear_Set
            (ref guest.image.head, guest.dressing_Id, guest._sprite.depth_Id, guest.state,
                guest._sprite.hat_Trilinear.step, guest._sprite.hat_Trilinear.timer,
                ref guest._sprite.hat_Trilinear.scale_Type, ref guest._sprite.hat_Trilinear.alpha,
                guest.phy.position.world);
    }
        






    //	Part, Hat, Trilinear_Update
    void Hat_Trilinear_Update ()
    {
        // Step, timer and time are passed by reference, so the advanced values persist in
        // guest._sprite.hat_Trilinear between frames.
        mag.character.sprite.part.Hat_Trilinear_Update
            (ref guest.image.head, guest.dressing_Id, 
                ref guest._sprite.hat_Trilinear.step, ref guest._sprite.hat_Trilinear.timer, ref guest._sprite.hat_Trilinear.time,
                guest._sprite.hat_Trilinear.scale_Type, ref guest._sprite.hat_Trilinear.alpha, guest.phy.position.world);
    }








    //	Part, Arm


    //	Part, Arm, Root_Angle
    public void Arm_Right_Root_Angle (float Angle)
    {
        // Rotates the upper arm root, so the lower arm and hand follow.
        AngleSet (guest.image.arm_Right_Upper_Root, Angle);
    }
        
    public void Arm_Left_Root_Angle (float Angle)
    {
        AngleSet (guest.image.arm_Left_Upper_Root, Angle);
    }







    //	Part, Handheld


    //	Handheld, Set, Active
    public void Handheld_Set (bool Enable, int Pivot, int Handheld_State)
    {
        // Pivot and Handheld_State pick where and how the held item is shown; Enable false hides
        // it.
        mag.character.sprite.handheld.Set (ref guest.image, guest.dressing_Id, Enable, Pivot, Handheld_State);
    }
        




    //	Part, Handheld, Refresh
    public void Handheld_Refresh ()
    {
        //	Active
        mag.character.sprite.handheld.Refresh (ref guest.image);

        //	Depth
        mag.character.sprite.handheld.Depth (ref guest.image, guest.dressing_Id [_Dressing._type.handheld],
            guest.state, false, guest._sprite.depth_Id);
    }
        


    //	Part, Handheld, Animation, Update
    void Handheld_Animation_Update ()
    {
        // Runs every frame from _Update.
        mag.character.sprite.handheld.Animation_Update (ref guest.image, guest.dressing_Id);
    }
        


    //	Part, Handheld, Trilinear, Refresh
    public void Handheld_Trilinear_Refresh ()
    {
        mag.character.sprite.handheld.Trilinear__Refresh (ref guest.image, guest.dressing_Id);
    }













    //	Object, Guest_Object


    public bool Objects_Position (Vector2 Position)
    {
        //	Object Id
        int _Object_Id = mag.objects.Object_Id_By_Script_Parent (
            guest.objects.script_Id, guest.objects.parent_Name, guest.objects.parent_Id);
        
        // A negative id means no object matched, so nothing moves and false is returned.
        if (_Object_Id >= 0)
        {
            //	Object
            Objects__Main _Object = mag.objects.scripts [guest.objects.script_Id].objects [_Object_Id];

            //	Position
            PosSet (_Object.root, Position);

            return true;
        }

        return false;
    }
        

    /// <summary>
    /// Same lookup as Objects_Position but with no result; when found, the depth array is applied
    /// after the move.
    /// </summary>
    public void Objects_Position_Depth (Vector2 Position, int[] Depth)
    {
        //	Object Id
        int _Object_Id = mag.objects.Object_Id_By_Script_Parent (
            guest.objects.script_Id, guest.objects.parent_Name, guest.objects.parent_Id);

        if (_Object_Id >= 0)
        {
            //	Object
            Objects__Main _Object = mag.objects.scripts [guest.objects.script_Id].objects [_Object_Id];

            //	Position
            PosSet (_Object.root, Position);

            //	Depth
            _Object._Sprite_Depth_Array (Depth);
        }
    }
}
