/*
 * Drives the player's character sprite by passing the player's image, dressing ids and sprite
 * state to the shared character sprite modules on the manager. Init builds the image and applies
 * the depth layer. _Set switches the whole image to a character state, and _Update advances hat
 * and handheld animation on each call. The face part setters record their state on
 * ply._sprite.face.state, so Refresh can rebuild the face later without a state index. The objects
 * methods place a linked scene object found through the player's script and parent ids.
 */
using UnityEngine;

public class Player__Sprite : MyBehaviour {

	public Manager mag;
	public Player__Manager ply;

	/// <summary>
	/// Image__Instantiate fills the player's pivot, object and image by reference, so it must run
	/// before Init_Depth, which sets depths on that image.
	/// </summary>
	public void Init(){
		mag.character.sprite.Image__Instantiate (ref ply.image_Pivot, ref ply.image_Obj, ref ply.image);
		Init_Depth ();
	}

	private void Init_Depth(){
		// The depth id goes through One and is then used for the body parts, the arrow sprite and
		// the name label.
		One (ref ply._sprite.depth_Id);
		Depth_Set (ply._sprite.depth_Id);
	}
	private void Depth_Set(int Depth_Id){
		mag.character.sprite.Depth__Set (ref ply.image, ply.dressing_Id, Depth_Id);
		// The arrow takes the depth of the first middle upper-front body sprite of the current
		// depth layer, so it shares that body part's depth.
		Sprite_Depth (ref ply.arrow_Sprite, _Sprite.depth.player_Images [Depth_Id].body_Upper_Fronts [_Image._body.middle] [0]);
		Label_Depth (ref ply.name_Label, _Sprite.depth.player_Name);
	}

	public void _Update(){
		Hat_Trilinear_Update ();
		Handheld_Animation_Update ();
	}

	public void _Set(int State){
		// This must come first, because the visibility check and the lookups below read
		// ply.image_State, which this call refreshes.
		Image_State_Refresh (State);
		Active (ply.image.pivot, mag.character._images [ply.image_State].enable);
		// When the image for this state is disabled, only the pivot is hidden and no face, hair,
		// hat or handheld work is done.
		if (mag.character._images [ply.image_State].enable) {
			// The face direction is stored before the calls below, because the head and face part
			// setters read ply._sprite.face.direction.
			Set (ref ply._sprite.face.direction, mag.character._states [State].face.direction);
			Handheld_Set (mag.character._states [State].handheld.enable, mag.character._states [State].handheld.pivot, mag.character._states [State].handheld.state);
			Sprite_Name_Set ();
			Head_Refresh ();
			mag.character.sprite.part.Hair_Back_Depth (ref ply.image.head.hair_Back_Sprites, mag.character._states [State].hair.back.depth, ply._sprite.depth_Id);
			Hat_Trilinear_Set (State);
			Active (ply.image.head.face_Lower_Root, mag.character._states [State].face.enable);
			Active (ply.image.head.face_Upper_Root, mag.character._states [State].face.enable);
			if (mag.character._states [State].face.enable) {
				Face_Set (State);
			}
			// The extra nose object is hidden whenever this branch runs, after the face parts are
			// set.
			Active (ply.image.head.nose_Plus_Obj, false);
			// Handheld depth is applied last, using the state index passed in rather than
			// ply.state.
			mag.character.sprite.handheld.Depth (ref ply.image, ply.dressing_Id [_Dressing._type.handheld], State, false, ply._sprite.depth_Id);
		}
	}

	public void Step_Set(int Step_Max, float Time){
		// The step counters, time and timer are passed by reference, so the sprite module writes
		// the player's step fields directly.
		mag.character.sprite.Step_Set (ref ply._sprite.step_Max, ref ply._sprite.step, ref ply._sprite.time, ref ply._sprite.timer, Step_Max, Time);
	}


	public void Image_State_Refresh(int State){
		// Starts from the state's default image state and passes it through Set with the value the
		// image module derives from the state, body dressing and handheld dressing. The result is
		// stored on ply.image_State.
		int state = mag.character._states [State].image_State;
		Set (ref state, mag.character.image.state.Image (State, ply.dressing_Id [_Dressing._type.body], ply.dressing_Id [_Dressing._type.handheld]));
		Set (ref ply.image_State, state);
	}

	public void Image_Set(int Image_State){
		mag.character.sprite.Set__Body (ref ply.image, Image_State, ply.dressing_Id, false, ply._sprite.depth_Id);
	}
	public void Image_Hand_Right(int Image_State){
		mag.character.sprite.Set__Hand__Right (ply.dressing_Id [_Dressing._type.body], Image_State, ply.dressing_Id, false, ply._sprite.depth_Id, ply.image.hand_Right_Root, ply.image.hand_Right_Offset, ref ply.image._hand.right.back, ref ply.image._hand.right.middle, ref ply.image._hand.right.front);
	}
	public void Image_Hand_Left(int Image_State){
		mag.character.sprite.Set__Hand__Left (ply.dressing_Id [_Dressing._type.body], Image_State, ply.dressing_Id, false, ply._sprite.depth_Id, ply.image.hand_Left_Root, ply.image.hand_Left_Offset, ref ply.image._hand.left.back, ref ply.image._hand.left.middle, ref ply.image._hand.left.front);
	}
	/// <summary>
	/// Color_Type defaults to 0 and is passed unchanged to the foot sprite setter.
	/// </summary>
	public void Image_Foot(int Image_State, int Color_Type = 0){
		mag.character.sprite.Set__Foot__Sprite (ply.dressing_Id [_Dressing._type.body], Image_State, ply.dressing_Id, false, ply._sprite.depth_Id, ply.image.foot_Right_Root, ply.image.foot_Left_Root, ply.image.foot_Right_Lower_Root, ply.image.foot_Right_Upper_Root, ref ply.image._foot.right.lower, ref ply.image._foot.right.upper, ply.image.foot_Left_Lower_Root, ply.image.foot_Left_Upper_Root, ref ply.image._foot.left.lower, ref ply.image._foot.left.upper, Color_Type);
	}
	public void Sprite_Name_Set(bool Is_Dressing_Change = false){
		mag.character.sprite._Set (ref ply.image, ply.image_State, ply.state, ply.dressing_Id, false, ply._sprite.depth_Id, Is_Dressing_Change);
	}

	/// <summary>
	/// Rebuilds the face from the eyes, face plus, beard and mouth states last stored on
	/// ply._sprite.face.state, then refreshes the head and handheld. Unlike Face_Set, it needs no
	/// state index.
	/// </summary>
	public void Refresh(){
		Eyes_Set (ply._sprite.face.state.eyes);
		Eyes_Parts_Set ();
		Brow_Set ();
		Nose_Set ();
		Face_Plus_Set (ply._sprite.face.state.face_Plus);
		Beard_Set (ply._sprite.face.state.beard);
		Mouth_Set (ply._sprite.face.state.mouth);

		Head_Refresh ();
		Handheld_Refresh ();
	}

	/// <summary>
	/// Takes each face part state from the character state table. The setters store these states,
	/// which is what later lets Refresh replay them.
	/// </summary>
	private void Face_Set(int State){
		Eyes_Set (mag.character._states[State].face.state.eyes);
		Eyes_Parts_Set ();
		Brow_Set ();
		Nose_Set ();
		Face_Plus_Set (mag.character._states[State].face.state.face_Plus);
		Beard_Set (mag.character._states[State].face.state.beard);
		Mouth_Set (mag.character._states[State].face.state.mouth);
	}
	/// <summary>
	/// Setup runs before Refresh, so the eye sprites match the face dressing, hat and direction
	/// before the eye state and blink step are applied.
	/// </summary>
	private void Eyes_Set(int State){
		Eyes_Setup ();
		Eyes_Refresh (State);
	}
	private void Eyes_Setup(){
		mag.character.sprite.part.Eyes_Setup (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply._sprite.face.direction);
	}
	private void Eyes_Refresh(int State = 0){
		Set (ref ply._sprite.face.state.eyes, State);
		mag.character.sprite.part.Eyes_Refresh (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply._sprite.face.direction, ply._sprite.face.state.eyes, ply._sprite.blink.step, ply.dressing_Id [_Dressing._type._color.eyeball], ply.dressing_Id [_Dressing._type._color.eyelid]);
	}
	private void Eyes_Parts_Set(){
		Eyes_Parts_Setup ();
		Eyes_Parts_Refresh ();
	}
	private void Eyes_Parts_Setup(){
		mag.character.sprite.part.Eyes_Parts_Setup (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply._sprite.face.direction);
	}
	private void Eyes_Parts_Refresh(){
		mag.character.sprite.part.Eyes_Parts_Refresh (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply._sprite.face.direction);
	}
	private void Brow_Set(){
		mag.character.sprite.part.Brow_Set (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply.dressing_Id [_Dressing._type._color.hair], ply._sprite.face.direction, ply._sprite.blink.step);
	}
	private void Nose_Set(){
		mag.character.sprite.part.Nose_Set (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply.dressing_Id [_Dressing._type._color.nose], ply._sprite.face.direction);
	}
	private void Face_Plus_Set(int State){
		Set (ref ply._sprite.face.state.face_Plus, State);
		mag.character.sprite.part.Face_Plus_Set (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply._sprite.face.direction, ply._sprite.face.state.face_Plus);
	}
	private void Beard_Set(int State){
		Set (ref ply._sprite.face.state.beard, State);
		mag.character.sprite.part.Beard_Set (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply.dressing_Id [_Dressing._type._color.hair], ply._sprite.face.direction, ply._sprite.face.state.beard);
	}
	private void Mouth_Set(int State){
		Set (ref ply._sprite.face.state.mouth, State);
		mag.character.sprite.part.Mouth_Set (ref ply.image.head, ply.dressing_Id [_Dressing._type.face], ply.dressing_Id [_Dressing._type.hat], ply.dressing_Id [_Dressing._type._color.mouth], ply._sprite.face.direction, ply._sprite.face.state.mouth);
	}


	private void Head_Angle(float Angle){
		AngleSet (ply.image.head.head_Angle, Angle);
	}
	private void Head_Refresh(){
		mag.character.sprite.part.Head_Refresh (ref ply.image.head, ply.dressing_Id, ply.state, ply._sprite.face.direction);
	}
	private void Hat_Trilinear_Set(int State){
		// Uses the given state index, while Hat_Trilinear_Refresh below passes ply.state. Step and
		// timer go by value here, while scale type and alpha are written back.
		mag.character.sprite.part.Hat_Trilinear_Set (ref ply.image.head, ply.dressing_Id, ply._sprite.depth_Id, State, ply._sprite.hat_Trilinear.step, ply._sprite.hat_Trilinear.timer, ref ply._sprite.hat_Trilinear.scale_Type, ref ply._sprite.hat_Trilinear.alpha, ply.phy.position.world);
	}
	public void Hat_Trilinear_Refresh(){
		mag.character.sprite.part.Hat_Trilinear_Set (ref ply.image.head, ply.dressing_Id, ply._sprite.depth_Id, ply.state, ply._sprite.hat_Trilinear.step, ply._sprite.hat_Trilinear.timer, ref ply._sprite.hat_Trilinear.scale_Type, ref ply._sprite.hat_Trilinear.alpha, ply.phy.position.world);
	}
	private void Hat_Trilinear_Update(){
		// Unlike the set call, step, timer and time are passed by reference, so the module can
		// update them on each call.
		mag.character.sprite.part.Hat_Trilinear_Update (ref ply.image.head, ply.dressing_Id, ref ply._sprite.hat_Trilinear.step, ref ply._sprite.hat_Trilinear.timer, ref ply._sprite.hat_Trilinear.time, ply._sprite.hat_Trilinear.scale_Type, ref ply._sprite.hat_Trilinear.alpha, ply.phy.position.world);
	}

	public void Arm_Right_Root_Angle(float Angle){
		AngleSet (ply.image.arm_Right_Upper_Root, Angle);
	}
	public void Arm_Left_Root_Angle(float Angle){
		AngleSet (ply.image.arm_Left_Upper_Root, Angle);
	}

	public void Handheld_Set(bool Enable, int Pivot, int Handheld_State){
		mag.character.sprite.handheld.Set (ref ply.image, ply.dressing_Id, Enable, Pivot, Handheld_State);
	}
	public void Handheld_Refresh(){
		// Handheld depth is reapplied after the refresh, using the player's current state.
		mag.character.sprite.handheld.Refresh (ref ply.image);
		mag.character.sprite.handheld.Depth (ref ply.image, ply.dressing_Id[_Dressing._type.handheld], ply.state, false, ply._sprite.depth_Id);
	}
	private void Handheld_Animation_Update(){
		mag.character.sprite.handheld.Animation_Update (ref ply.image, ply.dressing_Id);
	}
	public void Handheld_Trilinear_Refresh(){
		mag.character.sprite.handheld.Trilinear__Refresh (ref ply.image, ply.dressing_Id);
	}


	public bool Objects_Position(Vector2 Position){
		// A negative id means no object matches the player's script, parent name and parent id. In
		// that case nothing moves and false is returned.
		int scripts_Id = mag.objects.Object_Id_By_Script_Parent (ply.objects.script_Id, ply.objects.parent_Name, ply.objects.parent_Id);
		if (scripts_Id >= 0) {
			Objects__Main Script = mag.objects.scripts [ply.objects.script_Id].objects [scripts_Id];
			PosSet (Script.root, Position);
			return true;
		}
		return false;
	}
	public void Objects_Position_Depth(Vector2 Position, int[] Depth){
		// Same lookup as Objects_Position. On a match the root is moved and the given depth array
		// is applied; otherwise the call does nothing.
		int scripts_Id = mag.objects.Object_Id_By_Script_Parent (ply.objects.script_Id, ply.objects.parent_Name, ply.objects.parent_Id);
		if (scripts_Id >= 0) {
			Objects__Main Script = mag.objects.scripts [ply.objects.script_Id].objects [scripts_Id];
			PosSet (Script.root, Position);
			Script._Sprite_Depth_Array (Depth);
		}
	}
}
