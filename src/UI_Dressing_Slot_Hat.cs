using UnityEngine;

/// <summary>
/// A hat in a dressing slot, on the head and hair that the hat's own slot data names: the head's
/// parts, and the hat's layers (hat_Upper_Sprites[i] and hat_Lower_Sprites[i] draw layer i).
/// </summary>
public class UI_Dressing_Slot_Hat : UI_Dressing_Slot_Head
{
	public GameObject hat_Pivot;
	public UISprite[] hat_Upper_Sprites, hat_Lower_Sprites;
}
