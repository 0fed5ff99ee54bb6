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
        // Those of the menu's toggles, sliders and choices sit under its root (Close turns root off).
        foreach (string f in new[] { "toggle_1_Objs", "toggle_1_Icon_Objs", "toggle_1_Text_Roots", "toggle_1_Text_Bitmap_Objs", "toggle_1_Text_Dynamic_Objs",
            "toggle_1_Button_Objs", "toggle_1_Message_Text_Objs", "toggle_2_Objs", "toggle_2_Icon_Objs", "toggle_2_Text_Roots", "toggle_2_Text_Bitmap_Objs",
            "toggle_2_Text_Dynamic_Objs", "toggle_2_Button_Objs", "choice_Text_Roots", "choice_Icon_Objs", "slider_Objs", "slider_Icon_Objs", "slider_Text_Roots",
            "slider_Text_Bitmap_Objs", "slider_Text_Dynamic_Objs", "slider_Button_Objs", "slider_Line_Left_Objs", "slider_Line_Right_Objs" })
            t.parents["UI_Menu." + f] = "root";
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
        // A locked dressing's price sits on its slot's currency mark (Item__Refresh turns it off once bought).
        t.same_Object["UI_Menu_Dressing.item_Slot_Price_Labels"] = "item_Slot_Currency_Objs";
    }
}
