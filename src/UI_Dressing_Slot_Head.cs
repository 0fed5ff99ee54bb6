using UnityEngine;

/// <summary>
/// A head and its hair in a dressing slot. The hair arrays hold two sprites each, indexed by
/// _Image._depth (back, front).
/// </summary>
public class UI_Dressing_Slot_Head : MyBehaviour
{
	public GameObject pivot, head_Upper_Root, hair_Pivot;
	public UISprite head_Upper_Sprite, head_Lower_Sprite;

	public UISprite[] hair_Upper_Back_Sprites, hair_Upper_Front_Sprites, hair_Lower_Back_Sprites, hair_Lower_Front_Sprites;
	public UISprite[] hair_Back_Sprites;
}
