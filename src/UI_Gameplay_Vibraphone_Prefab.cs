/*
 * Holds scene references for a vibraphone gameplay screen, and Init places two of them along the X
 * axis. Init reads Global.layout.direction once and multiplies both X positions by it, so the same
 * offsets work for either sign of direction. The nested _Layout supplies the fixed button offset.
 */
using UnityEngine;

public class UI_Gameplay_Vibraphone_Prefab : MyBehaviour
{
	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Left_Objs;
	public GameObject[] anchor_Right_Objs;

	public GameObject anchor_Top_Left_Obj;
	public GameObject anchor_Left_Obj;

	public GameObject button_UI_Obj;
	public UISprite button_UI_Sprite;
	public GameObject button_Music_Obj;
	public UISprite button_Music_Sprite;
	public GameObject button_Sound_Obj;
	public UISprite button_Sound_Sprite;
	public GameObject button_Step_Pivot;

	public GameObject button_Upper_Obj;
	public GameObject button_Upper_Sprite_Obj;
	public GameObject button_Lower_Obj;
	public GameObject button_Lower_Sprite_Obj;

	public GameObject tone_Obj;
	public UISprite tone_Sprite;

	public UISprite[] keyboard_Side_1_Sprites;
	public UISprite[] keyboard_Side_2_Sprites;
	public UISprite[] keyboard_Side_3_Sprites;

	public UISprite[] keyboard_Middle_1_Sprites;
	public UISprite[] keyboard_Middle_2_Sprites;

	/// <summary>
	/// Eight groups of three sprite arrays, grouped by the first number in each name.
	/// </summary>
	public UISprite[] key_1_1_Sprites, key_1_2_Sprites, key_1_3_Sprites;
	public UISprite[] key_2_1_Sprites, key_2_2_Sprites, key_2_3_Sprites;
	public UISprite[] key_3_1_Sprites, key_3_2_Sprites, key_3_3_Sprites;
	public UISprite[] key_4_1_Sprites, key_4_2_Sprites, key_4_3_Sprites;
	public UISprite[] key_5_1_Sprites, key_5_2_Sprites, key_5_3_Sprites;
	public UISprite[] key_6_1_Sprites, key_6_2_Sprites, key_6_3_Sprites;
	public UISprite[] key_7_1_Sprites, key_7_2_Sprites, key_7_3_Sprites;
	public UISprite[] key_8_1_Sprites, key_8_2_Sprites, key_8_3_Sprites;

	public GameObject[] key_Objs;
	public GameObject[] key_Pivots;
	public GameObject[] key_Text_Objs;
	public UILabel[] key_Text_Labels;

	public _Layout _layout = new _Layout();

	public void Init()
	{
		// Read once so that both placements below use the same sign.
		int direction = Global.layout.direction;

		// The offset comes from _Screen.width, so it follows the current screen width instead of a
		// fixed number.
		PosSetX(anchor_Top_Left_Obj, _Screen.width.Half().Opposite() * direction);

		// Example: button_UI is 15, so direction 1 gives X 15 and direction -1 gives X -15.
		PosSetX(button_UI_Obj, _layout.position_X.button_UI * direction);
	}

	public class _Layout
	{
		public Position_X position_X = new Position_X();

		public class Position_X
		{
			/// <summary>
			/// Because it is readonly, this offset is set here and cannot be changed after
			/// construction.
			/// </summary>
			public readonly float button_UI = 15f;
		}
	}
}
