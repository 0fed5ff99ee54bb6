using UnityEngine;

/// <summary>
/// A mouth colour swatch in a dressing slot: a head and its mouth.
/// </summary>
public class UI_Dressing_Slot_Color_Mouth : MyBehaviour
{
	public UISprite head_Sprite;
	public UISprite mouth_Sprite;
}
