using UnityEngine;

/// <summary>
/// A clothes colour swatch in a dressing slot.
/// </summary>
public class UI_Dressing_Slot_Color_Body : MyBehaviour
{
	public UISprite sprite;
}
