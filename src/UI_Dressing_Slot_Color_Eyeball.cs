using UnityEngine;

/// <summary>
/// An eyeball colour swatch in a dressing slot: a head and its eyes.
/// </summary>
public class UI_Dressing_Slot_Color_Eyeball : MyBehaviour
{
	public UISprite head_Sprite;
	public UISprite eyes_Eyeball_Sprite;
}
