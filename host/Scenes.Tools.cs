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
        // The storage drawer's opener and its toggle mode button are tested as roots.
        t.colliders.Add("UI_Gameplay_Storage.button_Root");
        t.colliders.Add("UI_Gameplay_Storage.button_Toggle_Mode_Root");
        // Tile edit: its four mode buttons (select, move, copy, cut) and the rectangles' four lines.
        t.carries["UI_Gameplay_Tile_Edit.prefab"] = "UI_Gameplay_Tile_Edit_Prefab";
        Lengths(t, "UI_Gameplay_Tile_Edit_Prefab", 4, "button_Objs", "button_Sprites", "dash_Line_Objs", "dash_Line_Sprites", "action_Line_Objs", "action_Line_Sprites");
        t.colliders.Add("UI_Gameplay_Tile_Edit_Prefab.button_Quit_Root");
        t.colliders.Add("UI_Gameplay_Tile_Edit_Prefab.button_Return_Root");
        // The calculator: its keys in the order of its key ids (0 to 9, point, + - * /, =, clear).
        t.carries["UI_Gameplay_Calculator.prefab"] = "UI_Gameplay_Calculator_Prefab";
        Lengths(t, "UI_Gameplay_Calculator_Prefab", 17, "key_Objs", "key_Sprites");
        // The photo menu: four share buttons a page (two pages of the eight), label pairs bitmap/dynamic.
        t.carries["UI_Gameplay_Photo.menu_Prefab"] = "UI_Menu_Photo_Prefab";
        Lengths(t, "UI_Menu_Photo_Prefab", 2, "button_Album_Text_Objs", "button_Album_Text_Labels", "share_Text_Objs", "share_Text_Labels",
            "share_Button_Large__Text__Objs", "share_Button_Large__Text__Labels", "share__Page__Roots", "share__Page__Objs");
        Lengths(t, "UI_Menu_Photo_Prefab", 4, "share_Button_Objs", "share_Button_Sprites", "share_Button_Text_Bitmap_Objs",
            "share_Button_Text_Bitmap_Labels", "share_Button_Text_Dynamic_Objs", "share_Button_Text_Dynamic_Labels");
        foreach (string f in new[] { "screenshot__Zoom__Root", "share_Button_Large__Root", "share__Page__Roots" })
            t.colliders.Add("UI_Menu_Photo_Prefab." + f);
        // The tiles' display (80 x 48 tiles of 16 pixels on the 1280 x 720 screen) is drawn from its
        // bottom left corner, half a display off the centre, where the player stands.
        t.positions["Graphic__Manager.root"] = new UnityEngine.Vector3(-640f, -384f, 0f);
    }
}
