/*
 * Holds only text objects and their labels, with no logic of its own.
 */
using UnityEngine;

public class UI_Menu_Message_Prefab : MonoBehaviour
{
    public GameObject[] text_Objs;
    public UILabel[] text_Labels;
}
