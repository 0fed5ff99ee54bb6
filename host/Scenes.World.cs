// The world's and the sound's part of the main scene's table (world menu, window, settings'
// sliders): the objects that take taps where the names don't say "button".
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void World(Scene_Table t)
    {
        // The sound setting's sliders (Input__Began__Menu tests the bars).
        t.colliders.Add("UI_Menu.slider_Bar_Objs");
        // The bars one under another, each collider on its bar: the setting reads a touch's x from the bar's middle.
        for (int i = 0; i < 3; i++) t.positions["UI_Menu.slider_Bar_Objs[" + i + "]"] = new UnityEngine.Vector3(27f, 32f - 32f * i, 0f);
        // Three slider rows (music, sound, noise: UI_Menu_Setting.Sound__Refresh).
        foreach (string f in new[] { "slider_Objs", "slider_Icon_Objs", "slider_Icon_Sprites", "slider_Text_Roots", "slider_Text_Bitmap_Objs",
            "slider_Text_Dynamic_Objs", "slider_Text_Bitmap_Labels", "slider_Text_Dynamic_Labels", "slider_Button_Objs", "slider_Line_Left_Objs",
            "slider_Line_Right_Objs" })
            t.lengths["UI_Menu." + f] = 3;
        // The walking arrows (Input__Manager holds the player walking while one is touched).
        t.lengths["UI_Gameplay.button_Left_Objs"] = 1;
        t.lengths["UI_Gameplay.button_Right_Objs"] = 1;
        // The zoom button (Input__Began__Gameplay tests its root).
        t.colliders.Add("UI_Gameplay.button_Zoom_Root");
        // The window's four tabs (background, period, weather, camera) and their buttons, one a
        // background, period and weather id, in two columns (four for the weather); four backgrounds.
        t.lengths["UI_Gameplay_Window.windows"] = 4;
        t.lengths["UI_Gameplay_Window.button_Background_Objs"] = 4;
        t.lengths["UI_Gameplay_Window.button_Background_Left_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Background_Right_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Period_Objs"] = 3;
        t.lengths["UI_Gameplay_Window.button_Period_Left_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Period_Right_Objs"] = 1;
        t.lengths["UI_Gameplay_Window.button_Weather_Objs"] = 7;
        t.lengths["UI_Gameplay_Window.button_Weather_Left_2_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Weather_Left_1_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Weather_Right_1_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Weather_Right_2_Objs"] = 1;
        t.lengths["UI_Gameplay_Window.button_Camera_Choice_Objs"] = 2;
        t.lengths["UI_Gameplay_Window.button_Camera_Choice_Sprites"] = 2;
        // The world menu's slots: twelve a page in three rows (UI_Menu_World.Data_Layout), taken by a tap.
        foreach (string f in new[] { "data_Slot_Objs", "data_Slot_Label_Objs", "data_Slot_Labels", "data_Slot_Sprites" })
            t.lengths["UI_Menu_World." + f] = 12;
        t.colliders.Add("UI_Menu_World.data_Slot_Objs");
        // The new world's geology buttons, one a geology id (grass light, grass dark, stone, desert, snow, volcano).
        t.lengths["UI_Menu_World.new_Geology_Button_Objs"] = 6;
    }
}
