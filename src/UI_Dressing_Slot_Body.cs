/*
 * Holds inspector-set references to a clothes preview's sprites and to the GameObjects that place
 * them. Init copies the sprite references into five Player__Image part groups, so code written for
 * a player's image can work on this slot. The groups are NonSerialized, so they start empty after
 * load and must be filled by Init before anything reads them. Init copies none of the GameObject
 * fields.
 */
using UnityEngine;

/// <summary>
/// A body (clothes) in a dressing slot, drawn in the standard idle pose by Character__Sprite's
/// Set__Body/Arm/Leg setters. Init gathers the sprites into the part groups those setters take, so
/// that the depths UI_Item_Slot gives the sprites and the setters' drawing reach the same sprites.
/// </summary>
public class UI_Dressing_Slot_Body : MyBehaviour
{
	public GameObject pivot;

	public GameObject body_Upper_Root, body_Upper_Offset, body_Middle_Root, body_Middle_Offset, body_Lower_Root, body_Lower_Offset;
	/// <summary>
	/// The upper, middle and lower body sprites are arrays that Init hands over whole, while the
	/// back is a single sprite.
	/// </summary>
	public UISprite[] body_Upper_Sprites, body_Middle_Sprites, body_Lower_Sprites;
	public UISprite body_Back_Sprite;

	public GameObject arm_Right_Upper_Root, arm_Right_Upper_Offset, arm_Right_Lower_Root, arm_Right_Lower_Offset, arm_Right_Sleeve_Root;
	public GameObject arm_Left_Upper_Root, arm_Left_Upper_Offset, arm_Left_Lower_Root, arm_Left_Lower_Offset, arm_Left_Sleeve_Root;
	/// <summary>
	/// Each arm segment has a back and a front sprite and each sleeve one, matching the
	/// upper/lower, back/front layout that Init fills under _arm.right and _arm.left.
	/// </summary>
	public UISprite arm_Right_Upper_Back_Sprite, arm_Right_Upper_Front_Sprite, arm_Right_Lower_Back_Sprite, arm_Right_Lower_Front_Sprite, arm_Right_Sleeve_Sprite;
	public UISprite arm_Left_Upper_Back_Sprite, arm_Left_Upper_Front_Sprite, arm_Left_Lower_Back_Sprite, arm_Left_Lower_Front_Sprite, arm_Left_Sleeve_Sprite;

	public GameObject hand_Right_Root, hand_Right_Offset, hand_Left_Root, hand_Left_Offset;
	/// <summary>
	/// Hands have three layers per side: back, middle and front.
	/// </summary>
	public UISprite hand_Right_Back_Sprite, hand_Right_Middle_Sprite, hand_Right_Front_Sprite;
	public UISprite hand_Left_Back_Sprite, hand_Left_Middle_Sprite, hand_Left_Front_Sprite;

	public GameObject leg_Right_Upper_Root, leg_Right_Upper_Offset, leg_Right_Lower_Root, leg_Right_Lower_Offset;
	public GameObject leg_Left_Upper_Root, leg_Left_Upper_Offset, leg_Left_Lower_Root, leg_Left_Lower_Offset;
	/// <summary>
	/// Legs have one sprite per segment, with no back/front pair.
	/// </summary>
	public UISprite leg_Right_Upper_Sprite, leg_Right_Lower_Sprite, leg_Left_Upper_Sprite, leg_Left_Lower_Sprite;

	/// <summary>
	/// Each foot has its own root plus upper and lower roots, but only the upper and lower sprites
	/// go into a group.
	/// </summary>
	public GameObject foot_Right_Root, foot_Right_Upper_Root, foot_Right_Lower_Root;
	public GameObject foot_Left_Root, foot_Left_Upper_Root, foot_Left_Lower_Root;
	public UISprite foot_Right_Upper_Sprite, foot_Right_Lower_Sprite, foot_Left_Upper_Sprite, foot_Left_Lower_Sprite;

	/// <summary>
	/// The part groups, in the shapes of a Player__Image's; built by Init.
	/// </summary>
	[System.NonSerialized] public Player__Image._Body _body = new Player__Image._Body();
	[System.NonSerialized] public Player__Image._Arm _arm = new Player__Image._Arm();
	[System.NonSerialized] public Player__Image._Hand _hand = new Player__Image._Hand();
	[System.NonSerialized] public Player__Image._Leg _leg = new Player__Image._Leg();
	/// <summary>
	/// _foot uses the _Leg type, so feet and legs share one layout and only the field names tell
	/// them apart.
	/// </summary>
	[System.NonSerialized] public Player__Image._Leg _foot = new Player__Image._Leg();

	/// <summary>
	/// Init only copies references. A field left empty in the inspector is copied as null, and
	/// calling Init again picks up any fields changed since the last call.
	/// </summary>
	public void Init()
	{
		// Arrays are reference types, so _body and the serialized fields share one array, and a
		// sprite replaced in either is seen by both.
		_body.uppers = body_Upper_Sprites;
		_body.middles = body_Middle_Sprites;
		_body.lowers = body_Lower_Sprites;
		_body.back = body_Back_Sprite;

		_arm.right.upper.back = arm_Right_Upper_Back_Sprite;
		_arm.right.upper.front = arm_Right_Upper_Front_Sprite;
		_arm.right.lower.back = arm_Right_Lower_Back_Sprite;
		_arm.right.lower.front = arm_Right_Lower_Front_Sprite;
		_arm.right.sleeve = arm_Right_Sleeve_Sprite;
		_arm.left.upper.back = arm_Left_Upper_Back_Sprite;
		_arm.left.upper.front = arm_Left_Upper_Front_Sprite;
		_arm.left.lower.back = arm_Left_Lower_Back_Sprite;
		_arm.left.lower.front = arm_Left_Lower_Front_Sprite;
		_arm.left.sleeve = arm_Left_Sleeve_Sprite;

		_hand.right.back = hand_Right_Back_Sprite;
		_hand.right.middle = hand_Right_Middle_Sprite;
		_hand.right.front = hand_Right_Front_Sprite;
		_hand.left.back = hand_Left_Back_Sprite;
		_hand.left.middle = hand_Left_Middle_Sprite;
		_hand.left.front = hand_Left_Front_Sprite;

		_leg.right.upper = leg_Right_Upper_Sprite;
		_leg.right.lower = leg_Right_Lower_Sprite;
		_leg.left.upper = leg_Left_Upper_Sprite;
		_leg.left.lower = leg_Left_Lower_Sprite;

		_foot.right.upper = foot_Right_Upper_Sprite;
		_foot.right.lower = foot_Right_Lower_Sprite;
		_foot.left.upper = foot_Left_Upper_Sprite;
		_foot.left.lower = foot_Left_Lower_Sprite;
	}
}
