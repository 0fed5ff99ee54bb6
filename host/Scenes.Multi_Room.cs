// The multiplayer room's part of the main scene's table: the create wizard's region picker (one flag a
// region, _Network.server.id.number of them) and the parts of the wizard that take taps without
// "button" in their names (the room name's column, the flags).
public static partial class Scene_Tables
{
    static void Multi_Room(Scene_Table t)
    {
        Lengths(t, "Network__Single__Multiplayer__World__Region__Prefab", 14, "region_Objs", "region_Sprites");
        foreach (string f in new[] { "Network__Single__Multiplayer__World__Create__Room_Name__Prefab.input_Obj",
            "Network__Single__Multiplayer__World__Region__Prefab.region_Objs" })
            t.colliders.Add(f);
    }
}
