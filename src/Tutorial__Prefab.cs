using UnityEngine;

/// <summary>
/// The tutorial's view, made from Tutorial.prefab: the guide text on its background (two labels,
/// one drawn over the other as an outline), the border that frames the part being taught, the
/// pointing hand, and the skip button. Tutorial places and animates these parts.
/// </summary>
public class Tutorial__Prefab : MyBehaviour
{
	public GameObject root;
	public GameObject pivot;

	// Text
	public GameObject text_Pivot;
	public GameObject text_Obj;
	public UILabel[] text_Labels;
	public GameObject text_Bg_Obj;
	public UISprite text_Bg_Sprite;

	// Border
	public GameObject border_Root;
	public GameObject border_Obj;
	public UISprite border_Sprite;

	// Hand
	public GameObject hand_Obj;
	public GameObject hand_Pivot;
	public UISprite hand_Sprite;

	// Skip
	public GameObject skip_Root;
	public GameObject skip_Button_Obj;
	public GameObject skip_Button_Sprite_Obj;
	public UISprite skip_Button_Sprite;

	// Anchors
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Right_Objs;
}
