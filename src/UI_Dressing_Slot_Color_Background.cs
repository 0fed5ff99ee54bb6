using UnityEngine;

/// <summary>
/// A portrait background colour swatch in a dressing slot (the root at _Dressing._type.number).
/// </summary>
public class UI_Dressing_Slot_Color_Background : MyBehaviour
{
	public UISprite background_Sprite;
}
