// The world's and the sound's part of the main scene's table (world menu, window, settings'
// sliders): the objects that take taps where the names don't say "button".
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void World(Scene_Table t)
    {
        // The sound setting's sliders (Input__Began__Menu tests the bars).
        t.colliders.Add("UI_Menu.slider_Bar_Objs");
        // Three slider rows (music, sound, noise: UI_Menu_Setting.Sound__Refresh).
        foreach (string f in new[] { "slider_Objs", "slider_Icon_Objs", "slider_Icon_Sprites", "slider_Text_Roots", "slider_Text_Bitmap_Objs",
            "slider_Text_Dynamic_Objs", "slider_Text_Bitmap_Labels", "slider_Text_Dynamic_Labels", "slider_Button_Objs", "slider_Line_Left_Objs",
            "slider_Line_Right_Objs" })
            t.lengths["UI_Menu." + f] = 3;
    }
}
