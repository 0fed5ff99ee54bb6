/*
 * Holds the language page's page buttons and language buttons. The button text comes as flat
 * Bitmap and Dynamic arrays plus a jagged pair that Unity leaves unserialized and null.
 */
using UnityEngine;

public class UI_Menu_Setting_Language_Prefab : MonoBehaviour
{
	public GameObject[] page__Button__Roots;
	public GameObject[] page__Button__Objs;

	public GameObject[] button_Objs;

	public GameObject[][] button_Text_Objs;
	public UILabel[][] button_Text_Labels;

	public GameObject[] button_Text_Bitmap_Objs;
	public UILabel[] button_Text_Bitmap_Labels;

	public GameObject[] button_Text_Dynamic_Objs;
	public UILabel[] button_Text_Dynamic_Labels;
}
