/*
 * Holds the unlock menu's buttons and texts. The button text is split into flat Bitmap and Dynamic
 * arrays plus a jagged pair that Unity does not serialize, so it stays null until set.
 */
using UnityEngine;

public class UI_Menu_Unlock_Menu_Prefab : MonoBehaviour
{
    public GameObject[] button_Objs;

    public GameObject[][] button_Text_Objs;
    public UILabel[][] button_Text_Labels;

    public GameObject[] button_Text_Bitmap_Objs;
    public UILabel[] button_Text_Bitmap_Labels;

    public GameObject[] button_Text_Dynamic_Objs;
    public UILabel[] button_Text_Dynamic_Labels;

    public GameObject text_Obj;
    public GameObject[] text_Objs;
    public UILabel[] text_Labels;
}
