/*
 * Lays out the world-join screen: a lobby player count, page buttons, a search button, a keyword
 * field and a list of room rows. Each row holds a room name, a player count, a world size, a join
 * button and a lock. Init first passes the per-row button text arrays to Language_Combine, then
 * places each element along X using _Layout offsets scaled by Global.layout.direction, and finally
 * walks the rows. All column arrays share the row index, so each one must be at least as long as
 * column_Objs.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Join__Prefab : MyBehaviour
{
    public GameObject lobby_Player_Root;
    public GameObject lobby_Player_Number_Obj;
    public GameObject lobby_Player_Number_Label_Obj;
    public UILabel lobby_Player_Number_Label;
    public GameObject message_Root;
    public GameObject[] message_Text_Objs;
    public UILabel[] message_Text_Labels;
    public GameObject button__Page__Pivot;
    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;
    public GameObject button_Search_Root;
    public GameObject button_Search_Obj;
    public GameObject keyword_Root;
    public GameObject keyword_Obj;
    public UILabel keyword_Label;
    public GameObject keyword_Close_Obj;
    public GameObject[] column_Objs;
    public GameObject[] column_Room_Name_Roots;
    public GameObject[] column_Room_Name_Objs;
    public GameObject[] column_Room_Name_Label_Objs;
    public UILabel[] column_Room_Name_Labels;
    public GameObject[] column_Player_Roots;
    public GameObject[] column_Player_Sprite_Objs;
    public GameObject[] column_Player_Label_Objs;
    public UILabel[] column_Player_Labels;
    public GameObject[] column_World_Size_Roots;
    public GameObject[] column_World_Size_Label_Objs;
    public UILabel[] column_World_Size_Labels;
    public GameObject[] column_Button_Join_Objs;
    public GameObject[] column_Lock_Objs;
    /// <summary>
    /// Passed by ref to Language_Combine at the start of Init, together with the bitmap and dynamic
    /// arrays below and the row count.
    /// </summary>
    public GameObject[][] column_Button_Text_Objs;
    public UILabel[][] column_Button_Text_Labels;
    public GameObject[] column_Button_Text_Bitmap_Objs;
    public UILabel[] column_Button_Text_Bitmap_Labels;
    public GameObject[] column_Button_Text_Dynamic_Objs;
    public UILabel[] column_Button_Text_Dynamic_Labels;
    public _Layout _layout = new _Layout();

    public void Init()
    {
        // Runs before any layout step and receives column_Objs.Length, the same row count that the
        // loop below walks.
        MyBehaviour.Language_Combine(ref column_Button_Text_Objs, ref column_Button_Text_Labels, ref column_Button_Text_Bitmap_Objs, ref column_Button_Text_Bitmap_Labels, ref column_Button_Text_Dynamic_Objs, ref column_Button_Text_Dynamic_Labels, column_Objs.Length);
        int direction = Global.layout.direction;
        PosSetX(lobby_Player_Root, _layout.position_X.player_Number.root * direction);
        PosSetX(lobby_Player_Number_Obj, _layout.position_X.player_Number.number * direction);
        Label_Language_Pivot(lobby_Player_Number_Label_Obj, ref lobby_Player_Number_Label);
        // The page offset of 79 goes to Layout_Page_Button as it is. Unlike the other offsets in
        // this method, it is not multiplied by direction at this call.
        MyBehaviour.Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);
        PosSetX(button_Search_Root, _layout.position_X.search * direction);
        // The search button's X scale is set to direction in addition to moving it, so a direction
        // of -1 also mirrors its graphic.
        ScaleSetX(button_Search_Obj, direction);
        PosSetX(keyword_Root, _layout.position_X.keyword.root * direction);
        Label_Language_Pivot(keyword_Obj, ref keyword_Label);
        PosSetX(keyword_Close_Obj, _layout.position_X.keyword.button_Close * direction);
        // n indexes every column array in parallel, so any array shorter than column_Objs would
        // throw IndexOutOfRangeException here.
        for (int n = 0; n < column_Objs.Length; n++)
        {
            PosSetX(column_Room_Name_Roots[n], _layout.position_X.column.room_Name.root * direction);
            PosSetX(column_Room_Name_Objs[n], _layout.position_X.column.room_Name.text * direction);
            Label_Language_Pivot(column_Room_Name_Label_Objs[n], ref column_Room_Name_Labels[n]);
            PosSetX(column_Player_Roots[n], _layout.position_X.column.room_Name.player.root * direction);
            PosSetX(column_Player_Sprite_Objs[n], _layout.position_X.column.room_Name.player.icon * direction);
            // The label pivot follows the direction: Right when direction equals right, otherwise
            // Left. The label object is then set to X 0, so the text is anchored at its root,
            // which sits at 47.5 times direction.
            if (direction == right) { column_Player_Labels[n].pivot = UIWidget.Pivot.Right; } else { column_Player_Labels[n].pivot = UIWidget.Pivot.Left; }
            PosSetX(column_Player_Label_Objs[n], 0);
            PosSetX(column_World_Size_Roots[n], _layout.position_X.column.room_Name.world_Size * direction);
            // The world-size label follows the same pivot rule. Its root uses world_Size, which
            // equals player.root at 47.5, so the player and world-size roots get the same X.
            if (direction == right) { column_World_Size_Labels[n].pivot = UIWidget.Pivot.Right; } else { column_World_Size_Labels[n].pivot = UIWidget.Pivot.Left; }
            PosSetX(column_World_Size_Label_Objs[n], 0);
            PosSetX(column_Button_Join_Objs[n], _layout.position_X.column.button_Join.root * direction);
            PosSetX(column_Lock_Objs[n], _layout.position_X.column.button_Join._lock * direction);
        }
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public Player_Number player_Number = new Player_Number();
            public readonly float page = 79;
            public readonly float search = 78.5f;
            public Keyword keyword = new Keyword();
            public Column column = new Column();

            public class Player_Number
            {
                /// <summary>
                /// With a direction of -1 the lobby player root moves from -82.5 to 82.5, and the
                /// number moves from 5.5 to -5.5.
                /// </summary>
                public readonly float root = -82.5f;
                public readonly float number = 5.5f;
            }
            public class Keyword
            {
                public readonly float root = -59.5f;
                public readonly float button_Close = 30;
            }
            public class Column
            {
                public Room_Name room_Name = new Room_Name();
                public Button_Join button_Join = new Button_Join();
                public class Room_Name
                {
                    public readonly float root = -14.5f;
                    public readonly float text = -45f;
                    public Player player = new Player();
                    public readonly float world_Size = 47.5f;
                    public class Player
                    {
                        public readonly float root = 47.5f;
                        public readonly float icon = -8.5f;
                    }
                }
                public class Button_Join
                {
                    public readonly float root = 50;
                    public readonly float _lock = 11;
                }
            }
        }
    }
}
