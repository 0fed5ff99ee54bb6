// Toggle mode's part of the main scene's table: the storage drawer's two pages (UI_Gameplay_Storage.Refresh
// shows page_Objs[page - 1] inside root), so that the toggle mode button stays on screen while
// UI_Gameplay_Toggle_Mode.UI_Enable hides the drawer's own button (button_Root) and the page's other buttons.
public static partial class Scene_Tables
{
    static void Toggle(Scene_Table t)
    {
        t.lengths["UI_Gameplay_Storage.page_Objs"] = 2;
        foreach (string f in new[] { "page_Objs", "button_Toggle_Obj", "button_Toggle_Sprite_Obj", "button_Toggle_Label_Obj" })
            t.parents["UI_Gameplay_Storage." + f] = "root";
        // Page 1: hide, weather, period, background, toggle mode, edit mode; page 2: camera, playback, video, photo.
        foreach (string f in new[] { "button_Hide_Obj", "button_Weather_Obj", "button_Period_Obj", "button_Background_Obj", "button_Toggle_Mode_Root", "button_Edit_Mode_Obj" })
            t.parents["UI_Gameplay_Storage." + f] = "page_Objs[0]";
        foreach (string f in new[] { "button_Camera_Obj", "button_Playback_Obj", "button_Video_Record_Obj", "button_Take_Photo_Obj" })
            t.parents["UI_Gameplay_Storage." + f] = "page_Objs[1]";
    }
}
