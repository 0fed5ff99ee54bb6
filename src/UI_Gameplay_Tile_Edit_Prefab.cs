/*
 * Holds inspector-assigned references for the tile edit screen: grouped anchor and layout objects,
 * quit, return and OK buttons, numbered buttons with their sprites, a cursor, a selection with
 * dash-line pieces, and an action panel with icon, line and color sprites. It has no logic of its
 * own; other code reads and drives these fields.
 */
using UnityEngine;

public class UI_Gameplay_Tile_Edit_Prefab : MonoBehaviour
{
	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Left_Objs;
	public GameObject[] anchor_Right_Objs;
	public GameObject[] layout_Anchor_Left_Objs;
	public GameObject[] layout_Anchor_Right_Objs;
	public GameObject[] layout_Pivot_Left_Objs;
	public GameObject[] layout_Pivot_Right_Objs;

	public GameObject button_Quit_Root;
	public GameObject button_Quit_Obj;
	public UISprite button_Quit_Sprite;

	public GameObject button_Return_Root;
	public GameObject button_Return_Obj;
	public UISprite button_Return_Sprite;

	public GameObject[] button_Objs;
	public UISprite[] button_Sprites;
	public GameObject cursor_Obj;

	public GameObject button_Ok_Obj;
	public UISprite button_Ok_Sprite;

	public GameObject select_Obj;
	public GameObject[] dash_Line_Objs;
	public UISprite[] dash_Line_Sprites;
	
	public GameObject action_Obj;
	public UISprite action_Icon_Sprite;
	public GameObject[] action_Line_Objs;
	public UISprite[] action_Line_Sprites;
	public UISprite action_Color_Sprite;
}
