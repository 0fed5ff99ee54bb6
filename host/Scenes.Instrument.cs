// The instruments' part of the main scene's table: the parts of each instrument panel that
// Input__Began__Gameplay and Input__Manager test for a touch (drums, bells, blocks, valves), given
// their colliders, and the arrays the panels index.
public static partial class Scene_Tables
{
    static void Instrument(Scene_Table t)
    {
        // Drum kit: the eight hit areas; the drums' layers are read in parallel with their three sprites.
        foreach (string f in new[] { "hi_Hats_Collider_Obj", "cymbal_Crash_Collider_Obj", "tom_Snare_Collider_Obj", "bass_Collider_Obj",
            "tom_Small_Collider_Obj", "tom_Medium_Collider_Obj", "tom_Floor_Collider_Obj", "cymbal_Ride_Collider_Obj" })
            t.colliders.Add("UI_Gameplay_Drum_Kit_Prefab." + f);
        Lengths(t, "UI_Gameplay_Drum_Kit_Prefab", 3, "tom_Snare_Objs", "bass_Objs", "tom_Small_Objs", "tom_Medium_Objs");

        // Taiko: one hit area over the drum, whose centre Input_Hit puts 16 UI pixels below the screen's bottom
        // middle and measures a touch from (Screen_To_Local). The host's UI sits in UI pixels (-180..180 up the
        // 1280 x 720 screen, shown at twice its size), so the area is placed at the bottom middle, 180 down.
        t.colliders.Add("UI_Gameplay_Taiko_Prefab.Collider_Obj");
        t.positions["UI_Gameplay_Taiko_Prefab.Collider_Obj"] = new UnityEngine.Vector3(0f, -180f, 0f);

        // Temple block: the bell and the block, one hit area each.
        Lengths(t, "UI_Gameplay_Temple_Block_Prefab", 1, "bell_Collider_Objs", "block_Collider_Objs");
        t.colliders.Add("UI_Gameplay_Temple_Block_Prefab.bell_Collider_Objs");
        t.colliders.Add("UI_Gameplay_Temple_Block_Prefab.block_Collider_Objs");

        // Trumpet: the mouthpiece and its three valves (_valve.number), each valve under its pivot.
        t.colliders.Add("UI_Gameplay_Trumpet_Prefab.trumpet_Mouthpiece_Obj");
        Lengths(t, "UI_Gameplay_Trumpet_Prefab", 3, "trumpet_Valve_Objs", "trumpet_Valve_Pivots");
        t.colliders.Add("UI_Gameplay_Trumpet_Prefab.trumpet_Valve_Objs");
        t.parents["UI_Gameplay_Trumpet_Prefab.trumpet_Valve_Objs"] = "trumpet_Valve_Pivots[]";
    }
}
