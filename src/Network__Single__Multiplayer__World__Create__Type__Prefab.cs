/*
 * Lays out the world-type row of the creation form. Init moves the title, colon, content text and
 * lock button to the X offsets in the nested _Layout, each multiplied by Global.layout.direction,
 * and sets the label pivots for both text groups. With a direction of -1 the title at -75 moves to
 * 75 and the lock at 67 moves to -67, which mirrors the row.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Create__Type__Prefab : MyBehaviour
{
    public GameObject title_Text_Root;
    public GameObject[] title_Text_Objs;
    public UILabel[] title_Text_Labels;
    public GameObject colon_Obj;
    public GameObject content_Text_Root;
    public GameObject[] content_Text_Objs;
    public UILabel[] content_Text_Labels;
    public GameObject button_Lock_Obj;
    public UISprite button_Lock_Sprite;
    public _Layout _layout = new _Layout();

    public void Init()
    {
        int direction = Global.layout.direction;
        PosSetX(title_Text_Root, _layout.position_X.title * direction);
        Label_Language_Pivot_Array(title_Text_Objs, ref title_Text_Labels);
        PosSetX(colon_Obj, _layout.position_X.colon * direction);
        PosSetX(content_Text_Root, _layout.position_X.content * direction);
        Label_Language_Pivot_Array(content_Text_Objs, ref content_Text_Labels);
        PosSetX(button_Lock_Obj, _layout.position_X._lock * direction);
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public readonly float title = -75;
            public readonly float colon = -57;
            public readonly float content = -51;
            public readonly float _lock = 67;
        }
    }
}
