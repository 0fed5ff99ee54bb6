using UnityEngine;

/// <summary>
/// A hair colour swatch in a dressing slot: a head with back hair and two front hair sprites,
/// indexed by _Image._depth (back, front).
/// </summary>
public class UI_Dressing_Slot_Color_Hair : MyBehaviour
{
	public UISprite head_Sprite;
	public UISprite hair_Back_Sprite;
	public UISprite[] hair_Front_Sprites;
}
