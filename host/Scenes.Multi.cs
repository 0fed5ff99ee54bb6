// The multiplayer's part of the main scene's table: the room list's columns (four a page,
// Join__Select_Room._column_Number), a guest profile's buttons, and the objects that take taps (the room list's, the chat's, the host's and joiner's menu pages,
// the message's No-side check box, the room rules' toggle, the guest profile's) (Input__Began__Network tests them).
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
        Parents(t, "Network__Single__Multiplayer__World__Join__Prefab", "column_Objs[]", "column_Room_Name_Roots", "column_Player_Roots", "column_World_Size_Roots", "column_Button_Join_Objs", "column_Lock_Objs");
        Parents(t, "Network__Single__Multiplayer__World__Join__Prefab", "column_Button_Join_Objs[]", "column_Button_Text_Bitmap_Objs", "column_Button_Text_Dynamic_Objs");
        // Each column's labels sit under the column (NO ROOM turns the columns off).
        Parents(t, "Network__Single__Multiplayer__World__Join__Prefab", "column_Room_Name_Roots[]", "column_Room_Name_Objs");
        Parents(t, "Network__Single__Multiplayer__World__Join__Prefab", "column_Room_Name_Objs[]", "column_Room_Name_Label_Objs");
        Parents(t, "Network__Single__Multiplayer__World__Join__Prefab", "column_Player_Roots[]", "column_Player_Sprite_Objs", "column_Player_Label_Objs");
        Parents(t, "Network__Single__Multiplayer__World__Join__Prefab", "column_World_Size_Roots[]", "column_World_Size_Label_Objs");
        foreach (string c in new[] { "column_Room_Name", "column_Player", "column_World_Size" })
            t.same_Object["Network__Single__Multiplayer__World__Join__Prefab." + c + "_Labels"] = c + "_Label_Objs";
        // A guest's profile: the kick and give-candy buttons' parts sit under the buttons (world mode hides give candy).
        foreach (string b in new[] { "button_Kick", "button_Give_Candy" })
            foreach (string part in new[] { "_Icon_Obj", "_Text_Root", "_Bg_Obj" })
                t.parents["Network__Multiplayer__Guest__Profile__Prefab." + b + part] = b + "_Obj";
        foreach (string f in new[] { "Network__Single__Multiplayer__World__Join__Prefab.column_Button_Join_Objs",
            "Network__Single__Multiplayer__World__Join__Prefab.keyword_Close_Obj", "Network__Multiplayer__Chat__Prefab.button__Close__Root",
            "Network__Multiplayer__Chat__Prefab.button__Voice__Root", "Network__Multiplayer__Chat__Prefab.input_Field__Root",
            "Network__Multiplayer__Chat__Prefab.button__Send__Root", "Network__Multiplayer__Chat__Prefab.message__Pivot__Root",
            "UI_Menu.button_3__Button__Page__Roots", "UI_Message.check_Box__No__Root", "Network__Multiplayer__Setting__Prefab.toggle_Obj",
            "Network__Single__Multiplayer__World__Join__Prefab.button_Search_Root", "Network__Multiplayer__Guest__Profile__Prefab.detail_Root",
            "Network__Multiplayer__Guest__Profile__Prefab.add_Friend_Root" })
            t.colliders.Add(f);
    }
}
