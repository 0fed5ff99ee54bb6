using UnityEngine;

/// <summary>
/// The drawn figure of one character (the player's, a guest's, or a menu's): the roots that the
/// poses move and turn, and the sprites of the body, arms, hands, legs, feet and handheld.
/// Character__Sprite fills it; its head is a Player__Image__Head.
/// </summary>
public class Player__Image : MonoBehaviour
{
	/// <summary>
	/// root turns the figure to the facing direction, angle tilts it, offset moves it off its
	/// place, pivot shows or hides the whole figure.
	/// </summary>
	public GameObject root, angle, offset, pivot;

	public GameObject body_Upper_Root, body_Upper_Offset, body_Middle_Root, body_Middle_Offset, body_Lower_Root, body_Lower_Offset;
	public GameObject neck_Root, head_Root;
	public Player__Image__Head head;

	public GameObject arm_Right_Upper_Root, arm_Right_Upper_Offset, arm_Right_Lower_Root, arm_Right_Lower_Offset, arm_Right_Sleeve_Root;
	public GameObject arm_Left_Upper_Root, arm_Left_Upper_Offset, arm_Left_Lower_Root, arm_Left_Lower_Offset, arm_Left_Sleeve_Root;
	public GameObject hand_Right_Root, hand_Right_Offset, hand_Left_Root, hand_Left_Offset;

	public GameObject leg_Right_Upper_Root, leg_Right_Upper_Offset, leg_Right_Lower_Root, leg_Right_Lower_Offset;
	public GameObject leg_Left_Upper_Root, leg_Left_Upper_Offset, leg_Left_Lower_Root, leg_Left_Lower_Offset;
	public GameObject foot_Right_Root, foot_Right_Upper_Root, foot_Right_Lower_Root;
	public GameObject foot_Left_Root, foot_Left_Upper_Root, foot_Left_Lower_Root;

	/// <summary>
	/// handheld_Root follows the hand or body that holds it (its pivot), handheld_Angle turns the
	/// item, handheld_Obj carries its sprites.
	/// </summary>
	public GameObject handheld_Root, handheld_Angle, handheld_Obj;
	public UISprite[] handheld_Sprites;
	/// <summary>
	/// Where the held item's light is in its breathing (Character__Sprite__Handheld).
	/// </summary>
	[System.NonSerialized]
	public float handheld_Light_Timer;

	public UISprite neck_Sprite;

	public _Body _body = new _Body();
	[System.Serializable]
	public class _Body
	{
		public UISprite[] uppers;
		public UISprite[] middles;
		public UISprite[] lowers;
		public UISprite back;
	}

	public _Arm _arm = new _Arm();
	[System.Serializable]
	public class _Arm
	{
		public Side right = new Side();
		public Side left = new Side();
		[System.Serializable]
		public class Side
		{
			public Part upper = new Part();
			public Part lower = new Part();
			public UISprite sleeve;
		}
		[System.Serializable]
		public class Part
		{
			public UISprite back;
			public UISprite front;
		}
	}

	public _Hand _hand = new _Hand();
	[System.Serializable]
	public class _Hand
	{
		public Side right = new Side();
		public Side left = new Side();
		[System.Serializable]
		public class Side
		{
			public UISprite back;
			public UISprite middle;
			public UISprite front;
		}
	}

	public _Leg _leg = new _Leg();
	[System.Serializable]
	public class _Leg
	{
		public Side right = new Side();
		public Side left = new Side();
		[System.Serializable]
		public class Side
		{
			public UISprite upper;
			public UISprite lower;
		}
	}

	public _Leg _foot = new _Leg();
}
