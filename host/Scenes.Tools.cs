// The gameplay tools' part of the main scene's table (the HUD's shovel, the gadgets, instruments and
// table games): the components their prefab fields carry, their arrays' lengths and the objects that
// take taps (Input__Began__Gameplay tests them).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void Tools(Scene_Table t)
    {
        // The shovel button is tested as button_Shovel_Root; its collider field sits there.
        t.colliders.Add("UI_Gameplay.button_Shovel_Root");
        t.same_Object["UI_Gameplay.button_Shovel_Collider"] = "button_Shovel_Root";
        // The calculator: its keys in the order of its key ids (0 to 9, point, + - * /, =, clear).
        t.carries["UI_Gameplay_Calculator.prefab"] = "UI_Gameplay_Calculator_Prefab";
        Lengths(t, "UI_Gameplay_Calculator_Prefab", 17, "key_Objs", "key_Sprites");
        // The tiles' display (80 x 48 tiles of 16 pixels on the 1280 x 720 screen) is drawn from its
        // bottom left corner, half a display off the centre, where the player stands.
        t.positions["Graphic__Manager.root"] = new UnityEngine.Vector3(-640f, -384f, 0f);
    }
}
