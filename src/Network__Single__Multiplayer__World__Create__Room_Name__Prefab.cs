/*
 * Places the room-name row of the world-creation form. Init moves the caption, colon, input box,
 * input text and pen icon along X to the offsets in the nested _Layout, each multiplied by
 * Global.layout.direction, and sets the pivots of the caption labels and the input label. Every
 * reference must be wired before Init runs, because each call dereferences one.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Create__Room_Name__Prefab : MyBehaviour
{
    public GameObject room_Name_Text_Root;
    public GameObject[] room_Name_Text_Objs;
    public UILabel[] room_Name_Text_Labels;
    public GameObject colon_Obj;
    public GameObject input_Obj;
    public GameObject input_Text_Obj;
    public GameObject input_Text_Label_Obj;
    public UILabel input_Text_Label;
    public GameObject input_Pen_Obj;
    public _Layout _layout = new _Layout();

    public void Init()
    {
        int direction = Global.layout.direction;
        PosSetX(room_Name_Text_Root, _layout.position_X.text * direction);
        Label_Language_Pivot_Array(room_Name_Text_Objs, ref room_Name_Text_Labels);
        PosSetX(colon_Obj, _layout.position_X.colon * direction);
        PosSetX(input_Obj, _layout.position_X.input.root * direction);
        PosSetX(input_Text_Obj, _layout.position_X.input.room_Name * direction);
        Label_Language_Pivot(input_Text_Label_Obj, ref input_Text_Label);
        PosSetX(input_Pen_Obj, _layout.position_X.input.pen * direction);
        // Moving the pen icon places it, and setting its X scale to direction mirrors the graphic
        // itself; with a direction of -1 it sits at -45.5 and faces the other way.
        ScaleSetX(input_Pen_Obj, direction);
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public readonly float text = -75;
            public readonly float colon = -34;
            public Input input = new Input();

            public class Input
            {
                public readonly float root = 24;
                public readonly float room_Name = -45.5f;
                public readonly float pen = 45.5f;
            }
        }
    }
}
