/*
 * Holds references for the stats menu: the previous and next page buttons, the header stat and
 * value labels, and the per-row objects.
 */
using UnityEngine;

public class UI_Menu_Stats_Prefab : MonoBehaviour
{
	public GameObject page_Button_Prev;
	public GameObject page_Button_Next;

	// Head

	public GameObject[] head_Stats_Text_Objs;
	public UILabel[] head_Stats_Text_Labels;

	public GameObject[] head_Value_Text_Objs;
	public UILabel[] head_Value_Text_Labels;

	// Stats

	public GameObject[] objs;

	/// <summary>
	/// Both jagged pairs here are not serialized by Unity, so they are null until code assigns
	/// them. Only the flat Bitmap and Dynamic arrays keep their inspector contents.
	/// </summary>
	public GameObject[][] stats_Text_Objs;
	public UILabel[][] stats_Text_Labels;

	public GameObject[] stats_Text_Bitmap_Objs;
	public UILabel[] stats_Text_Bitmap_Labels;

	public GameObject[] stats_Text_Dynamic_Objs;
	public UILabel[] stats_Text_Dynamic_Labels;

	public GameObject[][] value_Text_Objs;
	public UILabel[][] value_Text_Labels;

	public GameObject[] value_Text_Bitmap_Objs;
	public UILabel[] value_Text_Bitmap_Labels;

	public GameObject[] value_Text_Dynamic_Objs;
	public UILabel[] value_Text_Dynamic_Labels;
}
