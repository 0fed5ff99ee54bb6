// The multiplayer's part of the main scene's table: the room list's columns (four a page,
// Join__Select_Room._column_Number) and the objects that take taps (Input__Began__Network tests them).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void Multi(Scene_Table t)
    {
        Lengths(t, "Network__Single__Multiplayer__World__Join__Prefab", 4, "column_Objs", "column_Room_Name_Roots", "column_Room_Name_Objs",
            "column_Room_Name_Label_Objs", "column_Room_Name_Labels", "column_Player_Roots", "column_Player_Sprite_Objs", "column_Player_Label_Objs",
            "column_Player_Labels", "column_World_Size_Roots", "column_World_Size_Label_Objs", "column_World_Size_Labels", "column_Button_Join_Objs",
            "column_Lock_Objs", "column_Button_Text_Bitmap_Objs", "column_Button_Text_Bitmap_Labels", "column_Button_Text_Dynamic_Objs",
            "column_Button_Text_Dynamic_Labels");
        foreach (string f in new[] { "column_Room_Name_Roots", "column_Player_Roots", "column_World_Size_Roots", "column_Button_Join_Objs", "column_Lock_Objs" })
            t.parents["Network__Single__Multiplayer__World__Join__Prefab." + f] = "column_Objs[]";
        foreach (string f in new[] { "column_Button_Text_Bitmap_Objs", "column_Button_Text_Dynamic_Objs" })
            t.parents["Network__Single__Multiplayer__World__Join__Prefab." + f] = "column_Button_Join_Objs[]";
        foreach (string f in new[] { "Network__Single__Multiplayer__World__Join__Prefab.column_Button_Join_Objs",
            "Network__Single__Multiplayer__World__Join__Prefab.keyword_Close_Obj" })
            t.colliders.Add(f);
    }
}
