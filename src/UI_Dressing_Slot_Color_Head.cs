using UnityEngine;

/// <summary>
/// A skin colour swatch in a dressing slot: a head tinted with the colour.
/// </summary>
public class UI_Dressing_Slot_Color_Head : MyBehaviour
{
	public UISprite sprite;
}
