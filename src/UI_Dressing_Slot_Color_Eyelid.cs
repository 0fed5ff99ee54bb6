using UnityEngine;

/// <summary>
/// An eyelid colour swatch in a dressing slot: a head, its eyes and the eye sockets.
/// </summary>
public class UI_Dressing_Slot_Color_Eyelid : MyBehaviour
{
	public UISprite head_Sprite;
	public UISprite eyes_Eyeball_Sprite;
	public UISprite eyes_Socket_Sprite;
}
