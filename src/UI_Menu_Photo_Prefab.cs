/*
 * Holds references for the photo menu: the screenshot texture and its roots, the album button
 * parts, and the share area with its large button, share buttons and page controls. It has no
 * methods; other code reads and sets these fields.
 */
using UnityEngine;

public class UI_Menu_Photo_Prefab : MonoBehaviour
{
	public GameObject texture_Obj;
	public UITexture texture;

	public GameObject left_Root;
	public GameObject screenshot_Root;
	public GameObject screenshot__Zoom__Root;

	public GameObject button_Album_Obj;
	public GameObject button_Album_Icon_Obj;
	public GameObject button_Album_Text_Root;
	public GameObject[] button_Album_Text_Objs;
	public UILabel[] button_Album_Text_Labels;
	public GameObject button_Album_Bg_Obj;

	public GameObject share_Root;
	public GameObject[] share_Text_Objs;
	public UILabel[] share_Text_Labels;
	public GameObject share_Button_Large__Root;
	public GameObject share_Button_Large__Text__Root;
	public GameObject[] share_Button_Large__Text__Objs;
	public UILabel[] share_Button_Large__Text__Labels;
	public GameObject share_Button_Large__Bg__Obj;
	public GameObject share_Button_Root;

	// Share Button
	public GameObject[] share_Button_Objs;

	public UISprite[] share_Button_Sprites;

	/// <summary>
	/// Unity does not serialize jagged arrays, so this pair starts null on every instance until
	/// code assigns it. The flat Bitmap and Dynamic arrays below are serialized.
	/// </summary>
	public GameObject[][] share_Button_Text_Objs;
	public UILabel[][] share_Button_Text_Labels;

	public GameObject[] share_Button_Text_Bitmap_Objs;
	public UILabel[] share_Button_Text_Bitmap_Labels;

	public GameObject[] share_Button_Text_Dynamic_Objs;
	public UILabel[] share_Button_Text_Dynamic_Labels;

	public GameObject share_Page_Root;
	public UILabel share_Page_Label;
	public GameObject[] share__Page__Roots;
	public GameObject[] share__Page__Objs;
}
