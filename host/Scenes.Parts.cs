// The main scene's parts that sit under the object the code turns off (read off each Active(x, ...) and what
// it means to hide): the gameplay toolbar, the storage drawer's pages, the gameplay window, the weather's
// layers, the world menu's slot numbers, the large snapshot view and the account's user list.
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void Parts(Scene_Table t)
    {
        // The toolbar sits in the gameplay screen's toolbar root (Toolbar_Enable turns it off, Hide turns main_Root off);
        // its parts in its root (Shovel and Enable_Tile_Menu turn that off); each slot's background is the slot's.
        t.parents["UI_Gameplay_Toolbar.root"] = "UI_Gameplay.button_Toolbar_Root";
        Parents(t, "UI_Gameplay_Toolbar", "root", "bg_Obj", "slot_Root", "cursor_Obj", "button_Dressing_Obj", "button_Dropper_Obj", "button_Eraser_Obj");
        t.same_Object["UI_Gameplay_Toolbar.slot_Bg_Sprites"] = "slot_Objs";

        // The storage drawer and its button are the gameplay screen's (Hide and Enable turn main_Root off). Its root
        // (Refresh turns it on while the drawer is open) holds the page button and the two pages, of which Refresh shows
        // one; Layout places page 1's six buttons (edit, toggle mode, background, period, weather, hide) and page 2's
        // (photo, camera) in the same spots, and Refresh refreshes playback and video on page 2.
        t.lengths["UI_Gameplay_Storage.page_Objs"] = 2;
        Parents(t, "UI_Gameplay_Storage", "UI_Gameplay.main_Root", "root", "button_Root");
        Parents(t, "UI_Gameplay_Storage", "root", "page_Objs", "button_Toggle_Obj");
        Parents(t, "UI_Gameplay_Storage", "button_Toggle_Obj", "button_Toggle_Sprite_Obj", "button_Toggle_Label_Obj");
        Parents(t, "UI_Gameplay_Storage", "page_Objs[0]", "button_Edit_Mode_Obj", "button_Toggle_Mode_Root", "button_Background_Obj", "button_Period_Obj",
            "button_Weather_Obj", "button_Hide_Obj");
        Parents(t, "UI_Gameplay_Storage", "page_Objs[1]", "button_Take_Photo_Obj", "button_Camera_Obj", "button_Playback_Obj", "button_Video_Record_Obj");

        // The gameplay window: root (Window turns it off) holds the head and the four windows, of which Window shows the
        // tab's (background, period, weather, camera), each with its buttons.
        Parents(t, "UI_Gameplay_Window", "root", "head_Text_Objs", "windows");
        Parents(t, "UI_Gameplay_Window", "windows[0]", "button_Background_Objs", "button_Background_Left_Objs", "button_Background_Right_Objs");
        Parents(t, "UI_Gameplay_Window", "windows[1]", "button_Period_Objs", "button_Period_Left_Objs", "button_Period_Right_Objs");
        Parents(t, "UI_Gameplay_Window", "windows[2]", "button_Weather_Objs", "button_Weather_Left_2_Objs", "button_Weather_Left_1_Objs",
            "button_Weather_Right_1_Objs", "button_Weather_Right_2_Objs");
        Parents(t, "UI_Gameplay_Window", "windows[3]", "button_Camera_Toggle_Root", "button_Camera_Choice_Root");
        t.parents["UI_Gameplay_Window.button_Camera_Choice_Roots"] = "button_Camera_Choice_Root";
        t.parents["UI_Gameplay_Window.button_Camera_Choice_Objs"] = "button_Camera_Choice_Roots[]";

        // The weather: snow, leaf, sakura and glow are four layers, each its own, which Refresh turns on and off by its root;
        // a layer's (and the rain's) objects and sprites sit in it.
        foreach (string f in new[] { "snow", "leaf", "sakura", "glow" }) t.own.Add("Background__Weather." + f);
        t.parents["Background__Weather__Prefabs.objs"] = "root";
        t.same_Object["Background__Weather__Prefabs.sprites"] = "objs";
        t.parents["Background__Weather__Rain.obj"] = "root";
        t.same_Object["Background__Weather__Rain.sprite"] = "obj";

        // The world menu: a slot's number is its label object's, which sits in the slot (Data_Slot_Refresh turns the number
        // off on the add-slot and the slot off past the last).
        t.same_Object["UI_Menu_World.data_Slot_Labels"] = "data_Slot_Label_Objs";
        t.parents["UI_Menu_World.data_Slot_Label_Objs"] = "data_Slot_Objs[]";

        // The large snapshot view: root (Close turns it off) holds the picture, its background and the close button,
        // which Input__Began__Menu tests.
        Parents(t, "UI_Texture", "root", "texture", "bg__Sprite", "close__Root");
        t.colliders.Add("UI_Texture.close__Root");

        // The account's user list: each row's parts sit in its root (User_List__Page turns the rows past the list off),
        // the texts in their roots, the count on the portrait's prompt, the close mark in its root.
        string list = "Network__Account__User_List__Prefab";
        Parents(t, list, "user__Roots[]", "user__Left__Roots", "user__Right__Roots", "user__Portrait__Pivots", "user__Portrait__Prompt__Roots",
            "user__Portrait__Reject__Roots", "user__Line_1__Roots", "user__Line_2__Roots", "user__Name__Roots", "user__Time__Roots",
            "user__Content__Roots", "user__Close__Roots");
        foreach (string text in new[] { "user__Name", "user__Time", "user__Content" })
            Parents(t, list, text + "__Roots[]", text + "__Text__Bitmap__Objs", text + "__Text__Dynamic__Objs");
        t.parents[list + ".user__Close__Objs"] = "user__Close__Roots[]";
        t.same_Object[list + ".user__Colliders"] = "user__Roots";
        t.same_Object[list + ".user__Portrait__Prompt__Labels"] = "user__Portrait__Prompt__Roots";
    }
}
