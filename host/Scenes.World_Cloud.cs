// The world cloud's part of the main scene's table: the snapshot zoom of the world menu's data page
// (the cloud's share and download pages reuse it), and the parts of the cloud's detail and browse pages.
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void World_Cloud(Scene_Table t)
    {
        t.colliders.Add("UI_Menu_World.data__Snapshot__Zoom__Root");
        // The pages' labels sit on their x__Label__Obj, and a browse entry's parts under its world__Roots[i].
        foreach (string f in new[] { "title__Label", "world_Size__Label", "date__Label", "user_Name__Label", "rate__Label" })
            t.same_Object["Network__Single__World_Cloud__Detail__Prefab." + f] = f + "__Obj";
        foreach (string f in new[] { "title__Labels", "rate__Labels" })
            t.same_Object["Network__Single__World_Cloud__Browse__Prefab." + f] = f.Replace("Labels", "Label__Objs");
        foreach (string f in new[] { "keyword__Label", "message__Label" })
            t.same_Object["Network__Single__World_Cloud__Browse__Prefab." + f] = f + "__Obj";
        Parents(t, "Network__Single__World_Cloud__Browse__Prefab", "world__Roots[]", "snapshot__Texture__Objs", "snapshot__Zoom__Roots", "title__Label__Objs", "rate__Label__Objs");
    }
}
