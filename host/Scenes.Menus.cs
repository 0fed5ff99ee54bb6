// The menus' part of the main scene's table (UI_Menu and its pages, the dressing, the get-candy and
// free-candy screens): the objects that take taps whose names don't say so by
// themselves (Input__Began__Menu and Input__Began__Gameplay test the page roots, not their sprites,
// the close button, the toggles, sliders and slots).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void Menus(Scene_Table t)
    {
        foreach (string f in new[] {
            "UI_Menu.button_1__Button__Page__Roots", "UI_Menu.button_3__Button__Page__Roots", "UI_Menu.button_4__Button__Page__Roots",
            "UI_Menu.item__Page__Button__Double__Roots", "UI_Menu_About_Prefab.page__Button__Roots", "UI_Menu_Task_Prefab.page__Button__Roots",
            "UI_Menu_Setting_Language_Prefab.page__Button__Roots", "UI_Menu_Unlock_Tile_Prefab.button__Page__Roots",
            "UI_Menu_Unlock_Dressing_Prefab.button__Page__Roots", "UI_Menu_World.data__Button__Page__Roots",
            "UI_Menu_Profile_Prefab.name_Button_Random_Root", "UI_Menu_Profile_Prefab.name_Input_Root",
            "UI_Menu_Profile_Prefab.birthday_Objs", "UI_Menu.toggle_1_Button_Roots", "UI_Menu.toggle_2_Button_Roots",
            "UI_Menu.choice_Slot_1_Objs", "UI_Menu.choice_Slot_2_Objs", "UI_Menu_Get_Candy.button_Objs", "UI_Menu_Setting_Language_Prefab.button_Objs",
            "UI_Menu_Unlock_Tile_Prefab.slot_Objs", "UI_Menu_Unlock_Dressing_Prefab.slot_Shape_Objs", "UI_Menu_Unlock_Dressing_Prefab.slot_Handheld_Objs",
            "UI_Menu_Unlock_Dressing_Prefab.slot_Color_Objs", "UI_Message.button_Close_Root" })
            t.colliders.Add(f);

        // Lengths the code indexes without a table entry: the menu's slot rows (button_1: 6, button_3: 3,
        // toggle_1: 4, toggle_2: 3), the profile's three rows and genders, the task rows (16 as its objs).
        Lengths(t, "UI_Menu", 6, "button_1_Prompt_Labels");
        Lengths(t, "UI_Menu", 3, "button_3_Button_Icon_Sprites", "button_3_Button_Bg_Sprites", "button_3_Prompt_Labels");
        Lengths(t, "UI_Menu", 4, "toggle_1_Objs", "toggle_1_Icon_Objs", "toggle_1_Icon_Sprites", "toggle_1_Text_Roots", "toggle_1_Text_Bitmap_Objs",
            "toggle_1_Text_Dynamic_Objs", "toggle_1_Text_Bitmap_Labels", "toggle_1_Text_Dynamic_Labels", "toggle_1_Button_Objs");
        Lengths(t, "UI_Menu", 2, "toggle_1_Message_Text_Objs", "toggle_1_Message_Text_Labels");
        Lengths(t, "UI_Menu", 3, "toggle_2_Objs", "toggle_2_Icon_Objs", "toggle_2_Text_Roots", "toggle_2_Text_Bitmap_Objs", "toggle_2_Text_Dynamic_Objs",
            "toggle_2_Text_Bitmap_Labels", "toggle_2_Text_Dynamic_Labels", "toggle_2_Button_Objs", "choice_Text_Roots");
        // The menu's rows sit in their pages (Scenes.cs), and each row's parts in the row, which the code turns off alone:
        // a button row's icon, text, background and prompt in its button (their positions are the button's own), the texts
        // in their text root; a toggle, choice or slider row's icon, text and toggle, slots or bar in its row object, the knob
        // and the bar's two lines in the bar (Slider_Refresh places them from the bar's middle).
        foreach (string r in new[] { "button_1", "button_2", "button_3", "toggle_1", "toggle_2", "choice", "slider" })
        {
            string row = r.StartsWith("button") ? r + "_Button_Objs[]" : r + "_Objs[]", text = r.StartsWith("button") ? r + "_Button_Text" : r + "_Text";
            t.parents["UI_Menu." + text + "_Roots"] = row;
            t.parents["UI_Menu." + text + "_Bitmap_Objs"] = t.parents["UI_Menu." + text + "_Dynamic_Objs"] = text + "_Roots[]";
        }
        Parents(t, "UI_Menu", "button_1_Button_Objs[]", "button_1_Button_Icon_Objs", "button_1_Button_Bg_Sprite_Objs", "button_1_Prompt_Objs");
        Parents(t, "UI_Menu", "button_2_Button_Objs[]", "button_2_Button_Icon_Objs", "button_2_Button_Bg_Objs");
        Parents(t, "UI_Menu", "button_3_Button_Objs[]", "button_3_Button_Icon_Objs", "button_3_Button_Bg_Objs", "button_3_Prompt_Objs");
        foreach (string r in new[] { "toggle_1", "toggle_2" })
        {
            t.parents["UI_Menu." + r + "_Icon_Objs"] = t.parents["UI_Menu." + r + "_Button_Roots"] = r + "_Objs[]";
            t.parents["UI_Menu." + r + "_Button_Objs"] = r + "_Button_Roots[]";
        }
        Parents(t, "UI_Menu", "choice_Objs[]", "choice_Icon_Objs", "choice_Slot_1_Objs", "choice_Slot_2_Objs");
        foreach (string k in new[] { "1", "2" })
            t.parents["UI_Menu.choice_Slot_" + k + "_Text_Bitmap_Objs"] = t.parents["UI_Menu.choice_Slot_" + k + "_Text_Dynamic_Objs"] = "choice_Slot_" + k + "_Objs[]";
        Parents(t, "UI_Menu", "slider_Objs[]", "slider_Icon_Objs", "slider_Bar_Objs");
        Parents(t, "UI_Menu", "slider_Bar_Objs[]", "slider_Button_Objs", "slider_Line_Left_Objs", "slider_Line_Right_Objs");
        // The bottom button's text sits in it (Bottom_Disable turns the button off).
        t.parents["UI_Menu.button_Bottom_Text_Objs"] = "button_Bottom";
        Lengths(t, "UI_Menu", 3, "toggle_2_Icon_Sprites", "choice_Icon_Objs", "choice_Icon_Sprites");
        Lengths(t, "UI_Menu_Profile_Prefab", 3, "text_Roots", "colon_Objs", "gender_Button_Sprites");
        Lengths(t, "UI_Menu_Task_Prefab", 16, "icon_Objs", "content_Text_Roots", "status_Text_Roots", "reward_Button_Objs", "reward_Candy_Objs",
            "reward_Candy_Sprite_Objs", "reward_Candy_Label_Objs", "reward_Candy_Labels", "reward_Bg_Objs");
        Lengths(t, "UI_Menu_Contact_Prefab", 2, "button_Icon_Objs");
        // The language page: four languages a page (UI_Menu_Setting_Language.button_Number).
        Lengths(t, "UI_Menu_Setting_Language_Prefab", 4, "button_Objs", "button_Text_Bitmap_Objs", "button_Text_Bitmap_Labels", "button_Text_Dynamic_Objs",
            "button_Text_Dynamic_Labels");
        // The about page's three pages: the version on the first, the credits on the third.
        Lengths(t, "UI_Menu_About_Prefab", 3, "page_Objs");
        t.parents["UI_Menu_About_Prefab.version_Icon_Obj"] = "page_Objs[0]";
        t.parents["UI_Menu_About_Prefab.version_Text_Obj"] = "page_Objs[0]";
        t.parents["UI_Menu_About_Prefab.credits_Text_Objs"] = "page_Objs[2]";
        t.same_Object["UI_Menu_About_Prefab.version_Text_Label"] = "version_Text_Obj";
        t.same_Object["UI_Menu_About_Prefab.credits_Text_Labels"] = "credits_Text_Objs";
        // The get-candy page: the free video button and the three packs.
        Lengths(t, "UI_Menu_Get_Candy", 4, "button_Objs", "button_Labels");
        // They sit in the page, objs[_id.get_Candys] (UI_Menu.Init_Array_Id: 15), which Enable and Close turn off.
        t.parents["UI_Menu.get_Candy"] = "objs[15]";
        // So do the tile and dressing menus' slots, type rows and figure, in objs[_id.tile] and objs[_id.dressing] (0 and 1).
        t.parents["UI_Menu.tile"] = "objs[0]";
        t.parents["UI_Menu.dressing"] = "objs[1]";
        // The unlock shop's image types, a page each as the dressing menu's type row (shape 6, handheld 5, colour 7);
        // Init gathers them into slot_Objs[page].
        string[] pages = { "Shape", "Handheld", "Color" };
        int[] slots = { 6, 5, 7 };
        Lengths(t, "UI_Menu_Unlock_Dressing_Prefab", 3, "page_Objs");
        t.parents["UI_Menu_Unlock_Dressing_Prefab.page_Objs"] = "slot_Root";
        Lengths(t, "UI_Menu_Unlock_Dressing_Prefab", 7, "slot_Color_Sprites");
        for (int i = 0; i < pages.Length; i++)
        {
            Lengths(t, "UI_Menu_Unlock_Dressing_Prefab", slots[i], "slot_" + pages[i] + "_Objs", "slot_Icon_" + pages[i] + "_Sprites", "slot_Bg_" + pages[i] + "_Sprites");
            t.parents["UI_Menu_Unlock_Dressing_Prefab.slot_" + pages[i] + "_Objs"] = "page_Objs[" + i + "]";
            t.same_Object["UI_Menu_Unlock_Dressing_Prefab.slot_Bg_" + pages[i] + "_Sprites"] = "slot_" + pages[i] + "_Objs";
        }
        // The world menu's objects sit in its pages, UI_Menu's objs[_id.data], objs[_id.world_New.main, terrain, geology] and
        // objs[_id.world_Size] (10 to 14), which Data_Active, New_Main, New_Terrain, New_Geology and New_Size enable.
        Parents(t, "UI_Menu_World", "UI_Menu.objs[10]", "data_Snapshot_Root", "data__Snapshot__Zoom__Root", "data_World_Size_Label_Obj", "data_Slot_Root", "data_Cursor",
            "data__Button__Page__Roots", "data__Button__Page__Objs");
        Parents(t, "UI_Menu_World", "UI_Menu.objs[11]", "new_Button_Root", "new_Right_Root", "new_Size_Text_Root", "new_Size_Value_Root", "new_Size_Bg_Obj", "new_Preview_Main_Sprite",
            "new_Preview_Bg_Color_Sprite", "new_Preview_Shader_Sprite");
        // New_Main_Layout places the size's names by new_Size_Text_Root and its values by new_Size_Value_Root.
        t.parents["UI_Menu_World.new_Size_Width_Text_Objs"] = t.parents["UI_Menu_World.new_Size_Height_Text_Objs"] = "new_Size_Text_Root";
        t.parents["UI_Menu_World.new_Size_Width_Value_Label"] = t.parents["UI_Menu_World.new_Size_Height_Value_Label"] = "new_Size_Value_Root";
        Parents(t, "UI_Menu_World", "UI_Menu.objs[12]", "new_Terrain_Text_Objs", "new_Terrain_Cursor_Obj", "new_Terrain_Button_Objs");
        t.same_Object["UI_Menu_World.new_Terrain_Button_Main_Sprites"] = "new_Terrain_Button_Objs";
        Parents(t, "UI_Menu_World", "UI_Menu.objs[13]", "new_Geology_Text_Objs", "new_Geology_Cursor_Obj", "new_Geology_Button_Objs");
        foreach (string s in new[] { "Width", "Height" })
            foreach (string f in new[] { "_Text_" + s + "_Root", "_Colon_1_Obj", "_Value_Current_Root", "_Value_Offset_Root", "_Text_New_Root", "_Colon_2_Obj",
                "_Value_New_Root", "_Button_" + s + "_Decrease", "_Button_" + s + "_Increase" })
                t.parents["UI_Menu_World.world_Size" + (f.StartsWith("_Button") ? f : "_" + s + f)] = "UI_Menu.objs[14]";
        Parents(t, "UI_Menu_World", "UI_Menu.objs[14]", "world_Size_Text_Left_Root", "world_Size_Text_Right_Root", "world_Size_Button_Size_Sprites");
        // A locked dressing's price sits on its slot's currency mark (Item__Refresh turns it off once bought).
        t.same_Object["UI_Menu_Dressing.item_Slot_Price_Labels"] = "item_Slot_Currency_Objs";
    }
}
