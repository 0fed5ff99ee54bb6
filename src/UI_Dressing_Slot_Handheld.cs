using UnityEngine;

/// <summary>
/// A handheld item in a dressing slot. sprites[Character__Sprite__Handheld.sprite_Item] draws the
/// item; UI_Item_Slot_Handheld fills it.
/// </summary>
public class UI_Dressing_Slot_Handheld : MyBehaviour
{
	public UISprite[] sprites;
}
