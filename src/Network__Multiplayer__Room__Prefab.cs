/*
 * Lays out the room screen's three rows (room name, type and player numbers) as columns of title,
 * colon and content. Init places each column at its fixed X offset times Global.layout.direction,
 * so a negative direction mirrors the columns. After a column is placed, Init re-pivots each of
 * its title or content labels for the current language.
 */
using UnityEngine;

public class Network__Multiplayer__Room__Prefab : MyBehaviour
{
    //Title.
    public GameObject[] title_Objs;
    /// <summary>
    /// All three rows share these column arrays, and Init moves each array as one group.
    /// </summary>
    public GameObject[]   colon_Objs;
    public GameObject[]   content_Objs;
    public GameObject room_Name_Obj;
            public GameObject[] room_Name_Title_Text_Objs;
                public UILabel[] room_Name_Title_Text_Labels;
            public GameObject     room_Name_Content_Obj;
                public UILabel room_Name_Content_Label;
    public GameObject type_Obj;
            public GameObject[] type_Title_Text_Objs;
                public UILabel[] type_Title_Text_Labels;
            public GameObject[] type_Content_Text_Objs;
                public UILabel[] type_Content_Text_Labels;
    public GameObject player_Number_Obj;
            public GameObject[] player_Number_Title_Text_Objs;
                public UILabel[] player_Number_Title_Text_Labels;
            public GameObject[] player_Number_Content_Text_Objs;
                public UILabel[] player_Number_Content_Text_Labels;
    //Layout.
    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            /// <summary>
            /// Before direction is applied, the column offsets are -75 for the title, -22.5 for the
            /// colon and -16 for the content. With direction -1 the title column lands at 75 on the
            /// far side.
            /// </summary>
            public readonly float title   = -75;
            public readonly float colon   = -22.5f;
            public readonly float content = -16;
        }
    }

    public void Init()
    {
        int direction = Global.layout.direction;

        //Title.
        PosSetX_Array(title_Objs, _layout.position_X.title * direction);
            //Room name.
            Label_Language_Pivot_Array(room_Name_Title_Text_Objs,
                            ref room_Name_Title_Text_Labels);
            //Type.
            Label_Language_Pivot_Array(type_Title_Text_Objs, 
                            ref type_Title_Text_Labels);
            //Player numbers.
            Label_Language_Pivot_Array(player_Number_Title_Text_Objs, 
                            ref player_Number_Title_Text_Labels);
        //Colon.
        PosSetX_Array(colon_Objs, _layout.position_X.colon * direction);
        //Content.
        PosSetX_Array(content_Objs, _layout.position_X.content * direction);
            //Room name.
            Label_Language_Pivot(room_Name_Content_Obj, 
                            ref room_Name_Content_Label);
            //Type.
            Label_Language_Pivot_Array(type_Content_Text_Objs, 
                            ref type_Content_Text_Labels);
            //Player numbers.
            Label_Language_Pivot_Array(player_Number_Content_Text_Objs,
                            ref player_Number_Content_Text_Labels);
    }
}
