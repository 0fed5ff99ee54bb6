// Toggle mode's part of the main scene's table: the toggle mode button sits in the storage drawer (root, shown while
// the drawer is open), not under the drawer's own button (button_Root), which UI_Gameplay_Toggle_Mode.UI_Enable hides
// in toggle mode; so it stays on screen to close the mode.
public static partial class Scene_Tables
{
    static void Toggle(Scene_Table t)
    {
        t.parents["UI_Gameplay_Storage.button_Toggle_Mode_Root"] = "root";
    }
}
