using UnityEngine;

/// <summary>
/// A nose colour swatch in a dressing slot: a head and its nose.
/// </summary>
public class UI_Dressing_Slot_Color_Nose : MyBehaviour
{
	public UISprite head_Sprite;
	public UISprite nose_Sprite;
}
