// The world cloud's part of the main scene's table: the world menu's data page that the cloud's
// share and download pages reuse (twelve slots, three rows of four: UI_Menu_World.Data_Layout).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void World_Cloud(Scene_Table t)
    {
        Lengths(t, "UI_Menu_World", 12, "data_Slot_Objs", "data_Slot_Label_Objs", "data_Slot_Labels", "data_Slot_Sprites");
        foreach (string f in new[] { "UI_Menu_World.data_Slot_Objs", "UI_Menu_World.data__Snapshot__Zoom__Root", "UI_Menu_World.data__Button__Page__Roots" })
            t.colliders.Add(f);
    }
}
