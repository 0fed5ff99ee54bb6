// The game's two scenes for the host (Unity keeps these in its scene files): the title (root
// Title) and the main scene (root Manager). What
// the scene builder can't read off the fields comes from here: the component a prefab field
// carries (read off `Instantiate(prefab)` and the GetComponent<X>() after it), and how long each
// array is (read off the indexes the code uses: constants, ids numbered by Order, loops over
// another array's length, label pairs indexed bitmap/dynamic).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static partial void Register(Dictionary<string, Scene_Table> scenes)
    {
        // The names Global._application_Level passes to Application_Load_Level.
        first = "title";

        Scene_Table title = new Scene_Table { root = "Title", tap_Camera = "cameras[0]" };
        Lengths(title);
        Carries(title);
        scenes["title"] = title;

        Scene_Table main = new Scene_Table { root = "Manager", tap_Camera = "camera.cameras[0]" };
        Lengths(main);
        Carries(main);
        Parents(main);
        Account(main);
        Tile(main);
        Character(main);
        Tools(main);
        Catalogues(main);
        World(main);
        Menus(main);
        Multi(main);
        Multi_Room(main);
        World_Cloud(main);
        Toggle(main);
        Instrument(main);
        scenes["main"] = main;
    }

    static void Carries(Scene_Table t)
    {
        t.carries["Character__Sprite.prefab"] = "Player__Image";
        t.carries["Effect__Manager.prefab"] = "Effect__Prefab";
        t.carries["Grid__Manager.prefab"] = "UISprite";
        t.carries["Guest__Manager.prefab"] = "Guest__Main";
        t.carries["Network__Multiplayer.setting_Prefab"] = "Network__Multiplayer__Setting__Prefab";
        t.carries["Network__Multiplayer__Chat.prefab"] = "Network__Multiplayer__Chat__Prefab";
        t.carries["Network__Multiplayer__Chat.message_Prefab"] = "Network__Multiplayer__Chat__Message__Prefab";
        t.carries["Network__Multiplayer__Give_Candy.prefab"] = "Network__Multiplayer__Give_Candy__Prefab";
        t.carries["Network__Multiplayer__Give_Candy__Confirm.prefab"] = "Network__Multiplayer__Give_Candy__Confirm__Prefab";
        t.carries["Network__Multiplayer__Guest__Profile.prefab"] = "Network__Multiplayer__Guest__Profile__Prefab";
        t.carries["Network__Multiplayer__Room.prefab"] = "Network__Multiplayer__Room__Prefab";
        t.carries["Network__Single__Multiplayer__World__Create__Configure.room_Name_Prefab"] = "Network__Single__Multiplayer__World__Create__Room_Name__Prefab";
        t.carries["Network__Single__Multiplayer__World__Create__Configure.type_Prefab"] = "Network__Single__Multiplayer__World__Create__Type__Prefab";
        t.carries["Network__Single__Multiplayer__World__Join__Select_Room.prefab"] = "Network__Single__Multiplayer__World__Join__Prefab";
        t.carries["Network__Single__Multiplayer__World__Region.prefab"] = "Network__Single__Multiplayer__World__Region__Prefab";
        t.carries["Network__Single__World_Cloud.detail_Prefab"] = "Network__Single__World_Cloud__Detail__Prefab";
        t.carries["Network__Single__World_Cloud__Download.browse_Prefab"] = "Network__Single__World_Cloud__Browse__Prefab";
        // The world cloud's tapped parts whose names don't say "button".
        foreach (string f in new[] { "Network__Single__World_Cloud__Detail__Prefab.snapshot__Zoom__Root", "Network__Single__World_Cloud__Detail__Prefab.title_Input_Obj",
            "Network__Single__World_Cloud__Detail__Prefab.button__Rate__Root", "Network__Single__World_Cloud__Browse__Prefab.snapshot__Zoom__Roots",
            "Network__Single__World_Cloud__Browse__Prefab.snapshot__Colliders_1", "Network__Single__World_Cloud__Browse__Prefab.snapshot__Colliders_2",
            "Network__Single__World_Cloud__Browse__Prefab.snapshot__Colliders_3", "Network__Single__World_Cloud__Browse__Prefab.button__Page__Roots",
            "Network__Single__World_Cloud__Browse__Prefab.button__Search__Root", "Network__Single__World_Cloud__Browse__Prefab.button__Sort__Rate__Root" })
            t.colliders.Add(f);
        t.carries["Objects__Manager.prefab"] = "Objects__Main";
        t.carries["Tile_Sprite__Effect.prefab"] = "Tile__Effect";
        t.carries["Tile__Manager.prefab"] = "Tile__Prefab";
        t.carries["Title.star_Prefab"] = "UISprite";
        t.carries["Tutorial.prefab"] = "Tutorial__Prefab";
        t.carries["UI_Currency.candy_Prefab"] = "UISprite";
        t.carries["UI_Effect.prefab"] = "Effect__Prefab";
        t.carries["UI_Gameplay_Calendar.prefab"] = "UI_Gameplay_Calendar_Prefab";
        t.carries["UI_Gameplay_Clock.prefab"] = "UI_Gameplay_Clock_Prefab";
        t.carries["UI_Gameplay_Compass.prefab"] = "UI_Gameplay_Compass_Prefab";
        t.carries["UI_Gameplay_Drum_Kit.prefab"] = "UI_Gameplay_Drum_Kit_Prefab";
        t.carries["UI_Gameplay_Eye_Test_Paper.prefab"] = "UI_Gameplay_Eye_Test_Paper_Prefab";
        t.carries["UI_Gameplay_Piano.prefab"] = "UI_Gameplay_Piano_Prefab";
        t.carries["UI_Gameplay_Taiko.prefab"] = "UI_Gameplay_Taiko_Prefab";
        t.carries["UI_Gameplay_Temple_Block.prefab"] = "UI_Gameplay_Temple_Block_Prefab";
        t.carries["UI_Gameplay_Trumpet.prefab"] = "UI_Gameplay_Trumpet_Prefab";
        t.carries["UI_Gameplay_Vibraphone.prefab"] = "UI_Gameplay_Vibraphone_Prefab";
        t.carries["UI_Item_Slot.dressing_Slot_Prefab"] = "UI_Dressing_Slot";
        t.carries["UI_Menu_About.prefab"] = "UI_Menu_About_Prefab";
        t.carries["UI_Menu_Contact.prefab"] = "UI_Menu_Contact_Prefab";
        t.carries["UI_Menu_Download.prefab"] = "UI_Menu_Download_Prefab";
        t.carries["UI_Menu_Message.prefab"] = "UI_Menu_Message_Prefab";
        t.carries["UI_Menu_Profile.prefab"] = "UI_Menu_Profile_Prefab";
        t.carries["UI_Menu_Setting_Language.prefab"] = "UI_Menu_Setting_Language_Prefab";
        t.carries["UI_Menu_Task.prefab"] = "UI_Menu_Task_Prefab";
        t.carries["UI_Menu_Unlock.dressing_Prefab"] = "UI_Menu_Unlock_Dressing_Prefab";
        t.carries["UI_Menu_Unlock.menu_Prefab"] = "UI_Menu_Unlock_Menu_Prefab";
        t.carries["UI_Menu_Unlock.tile_Prefab"] = "UI_Menu_Unlock_Tile_Prefab";
        t.carries["UI__Gameplay__Penguin_Trap__Prefab.ice_Cube__Prefab"] = "UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab";
    }

    static void Parents(Scene_Table t)
    {
        // The loading panels: root holds them all (Out ends with root off), count_Root the circle,
        // the percentage and the flowers, text_Root the text (UI_Loading.In, Style, Out).
        foreach (string f in new[] { "bg_Root", "shadow_Root", "wood_Top_Pivot", "wood_Bottom_Pivot", "wood_Left_Objs", "wood_Right_Objs", "text_Root", "count_Root" })
            t.parents["UI_Loading." + f] = "root";
        foreach (string f in new[] { "circle_Obj", "percentage_Obj", "flower_Objs" }) t.parents["UI_Loading." + f] = "count_Root";
        t.parents["UI_Loading.text_Objs"] = "text_Root";
        // The message panel: root holds its parts (Disable turns root off).
        // Activate shows one of objs: objs[states.common] holds the dialog's texts and buttons, objs[states.unlock] the buy panel.
        foreach (string f in new[] { "button_Close_Root", "objs", "bg_Middle_Sprite" })
            t.parents["UI_Message." + f] = "root";
        foreach (string f in new[] { "title_Root", "content_Root", "button_Root", "check_Box__No__Root", "check_Box__Yes__Root" })
            t.parents["UI_Message." + f] = "objs[0]";
        // Each check box's root holds its box and its text (Confirm turns the roots off; the text root is only ever turned on).
        foreach (string c in new[] { "check_Box__No_", "check_Box__Yes_" })
        {
            t.parents["UI_Message." + c + "_Sprite"] = t.parents["UI_Message." + c + "_Text__Root"] = c + "_Root";
            t.parents["UI_Message." + c + "_Text__Objs"] = c + "_Text__Root";
            t.same_Object["UI_Message." + c + "_Text__Labels"] = c + "_Text__Objs";
        }
        foreach (string f in new[] { "unlock_Item_Root", "unlock_Panel_Root", "unlock_Text_Objs", "unlock_Message_Root" })
            t.parents["UI_Message." + f] = "objs[1]";
        foreach (string f in new[] { "unlock_Button_Buy_Obj", "unlock_Button_Icon_Sprite_Obj", "unlock_Button_Bg_Sprite", "unlock_Price_Root" })
            t.parents["UI_Message." + f] = "unlock_Panel_Root";
        // The gameplay screen: its parts sit under main_Root, second_Root and third__Root in the order the
        // fields are declared (Enable and Hide turn main_Root and second_Root off).
        foreach (string f in new[] {
            "top_Anchor_Left", "top_Anchor_Right", "top_Right_Pivot", "top_Left_Root", "build_Record_Root", "button_Backward_Root",
            "button_Forward_Root", "chat_Root", "button_Chat_Obj", "button_Voice_Root", "voice_Text_Root", "coord_Obj", "button_Zoom_Root",
            "control_Pivot", "button_Up_Pivot", "button_Down_Pivot", "button_Left_Pivot", "button_Right_Pivot", "button_Action", "button_Jump",
            "bottom_Anchor_Left", "bottom_Anchor_Right", "button_Menu_Obj", "clock_Root", "battery_Obj", "button_Toolbar_Root", "button_Shovel_Root",
            "button_Network_Obj", "network_Prompt_Pivot", "network_Text_Obj", "button_Skip_Root", "color_Root", "arrow_Key_Sprite",
            "battery_Bg_Sprite" })
            t.parents["UI_Gameplay." + f] = "main_Root";
        foreach (string f in new[] { "button_Hide", "button_Take_Photo", "button_Zoom_Playback_Obj", "button_Zoom_Edit_Mode_Obj" })
            t.parents["UI_Gameplay." + f] = "second_Root";
        foreach (string f in new[] {
            "third__Top__Anchor__Left", "third__Top__Left__Pivot", "third__Button__Voice__Root", "third__Button__Voice__Obj",
            "third__Voice__Text__Root", "third__Voice__Text__Objs" })
            t.parents["UI_Gameplay." + f] = "third__Root";
        // The menu: root holds its parts (Close turns root off); the button, toggle, choice and slider
        // sets sit in their pages, objs[_id.button_1 ...] (UI_Menu.Init_Array_Id: 2 to 9), of which Enable shows one (their rows' parts: Scenes.Menus.cs).
        foreach (string f in new[] {
            "common", "objs", "close_Obj", "close_Sprite_Obj", "close_Bg_Obj", "title_Root", "menu_Page_Root", "top_Slot", "button_Bottom",
            "bottom_Bg", "item_Page_Root", "item__Page__Button__Double__Roots", "item__Page__Button__Double__Objs" })
            t.parents["UI_Menu." + f] = "root";
        foreach (string f in ("button_1__Button__Page__Roots button_1__Button__Page__Objs button_1_Button_Objs").Split(' '))
            t.parents["UI_Menu." + f] = "objs[2]";
        foreach (string f in ("button_2_Button_Objs").Split(' '))
            t.parents["UI_Menu." + f] = "objs[3]";
        foreach (string f in ("button_3__Button__Page__Roots button_3__Button__Page__Objs button_3_Button_Objs").Split(' '))
            t.parents["UI_Menu." + f] = "objs[4]";
        foreach (string f in ("button_4__Button__Page__Roots button_4__Button__Page__Objs button_4_Cursor").Split(' '))
            t.parents["UI_Menu." + f] = "objs[5]";
        foreach (string f in ("toggle_1_Objs toggle_1_Message_Root").Split(' '))
            t.parents["UI_Menu." + f] = "objs[6]";
        foreach (string f in ("toggle_2_Objs toggle_2_Message_Root").Split(' '))
            t.parents["UI_Menu." + f] = "objs[7]";
        foreach (string f in ("choice_Objs").Split(' '))
            t.parents["UI_Menu." + f] = "objs[8]";
        foreach (string f in ("slider_Objs").Split(' '))
            t.parents["UI_Menu." + f] = "objs[9]";
    }

    static void Lengths(Scene_Table t)
    {
        t.lengths["Background__Weather__Prefabs.objs"] = 16;
        t.lengths["Background__Weather__Prefabs.sprites"] = 16;
        t.lengths["Body.lowers"] = 3;
        t.lengths["Body.uppers"] = 3;
        t.lengths["Brow.sprites"] = 16;
        t.lengths["Camera__Manager.cameras"] = 2;
        t.lengths["Camera__Manager.root_Objs"] = 2;
        t.lengths["Camera__Manager.roots"] = 2;
        t.lengths["Character__Manager._images"] = 308;
        t.lengths["Character__Manager._states"] = 308;
        t.lengths["Character__State.types"] = 79;
        t.lengths["Climb.contact"] = 4;
        t.lengths["Conveyor.contacts"] = 1278;
        t.lengths["Eyes_Parts.sprites"] = 16;
        t.lengths["Eyes_Plus.sprites"] = 16;
        t.lengths["Face_Plus.sprites"] = 16;
        t.lengths["Hand.sprites"] = 16;
        t.lengths["Handhelds.states"] = 20;
        t.lengths["Interact.liquid"] = 3;
        t.lengths["Liquid.contacts"] = 1278;
        t.lengths["Mouth.states"] = 20;
        t.lengths["Network__Account__Input_Field__Prefab.input_Field__Roots"] = 1;
        t.lengths["Network__Account__Input_Field__Prefab.input_Field__Text__Bitmap__Labels"] = 1;
        t.lengths["Network__Account__Input_Field__Prefab.input_Field__Text__Bitmap__Objs"] = 1;
        t.lengths["Network__Account__Input_Field__Prefab.input_Field__Text__Dynamic__Labels"] = 1;
        t.lengths["Network__Account__Input_Field__Prefab.input_Field__Text__Dynamic__Objs"] = 1;
        // The portrait editor: type._page.number (2) pages of 3 shape and 7 colour types; the dressing menu's 10 items a page.
        t.lengths["Network__Account__Portrait__Edit__Prefab.type__Page__Roots"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.type__Slot__Page__Bg__Sprites"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.type__Slot__Page__Shape__Roots"] = 3;
        t.lengths["Network__Account__Portrait__Edit__Prefab.type__Slot__Page__Color__Roots"] = 7;
        t.lengths["Network__Account__Portrait__Edit__Prefab.button__Ok__Text__Objs"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.button__Ok__Text__Labels"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Roots"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Border__Sprites"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Bg__Sprites"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Objs"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Currency__Objs"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Lock__Objs"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Slot__Price__Labels"] = 10;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Button__Page__Objs"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.item__Button__Page__Roots"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.type__Button__Page__Objs"] = 2;
        t.lengths["Network__Account__Portrait__Edit__Prefab.type__Button__Page__Roots"] = 2;
        t.lengths["Network__Account__User_Detail__Prefab.button__Page__Objs"] = 2;
        t.lengths["Network__Account__User_Detail__Prefab.button__Page__Roots"] = 2;
        t.lengths["Network__Account__User_List__Prefab.button__Page__Objs"] = 2;
        t.lengths["Network__Account__User_List__Prefab.button__Page__Roots"] = 2;
        t.lengths["Network__Multiplayer__Chat__Prefab.input_Field__Text__Labels"] = 2;
        t.lengths["Network__Multiplayer__Chat__Prefab.input_Field__Text__Objs"] = 2;
        t.lengths["Network__Multiplayer__Chat__Prefab.no_Message__Text__Labels"] = 2;
        t.lengths["Network__Multiplayer__Chat__Prefab.no_Message__Text__Objs"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy.buttons"] = 13;
        t.lengths["Network__Multiplayer__Give_Candy__Confirm__Prefab.image_Roots"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Confirm__Prefab.images"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Confirm__Prefab.name_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Confirm__Prefab.player_Roots"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.current_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.current_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.give_Candy_To_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.give_Candy_To_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.give_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.give_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.keyboard_Clear_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.keyboard_Clear_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.keyboard_Ok_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.keyboard_Ok_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.remain_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Give_Candy__Prefab.remain_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.add_Friend_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.add_Friend_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.button_Give_Candy_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.button_Give_Candy_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.button_Kick_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.button_Kick_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.detail_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.detail_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.name_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Guest__Profile__Prefab.name_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.player_Number_Content_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.player_Number_Content_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.player_Number_Title_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.player_Number_Title_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.room_Name_Title_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.room_Name_Title_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.type_Content_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.type_Content_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.type_Title_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Room__Prefab.type_Title_Text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Setting__Prefab.text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Setting__Prefab.text_Objs"] = 2;
        t.lengths["Network__Multiplayer__Setting__Prefab.toggle_Text_Labels"] = 2;
        t.lengths["Network__Multiplayer__Setting__Prefab.toggle_Text_Objs"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Create__Room_Name__Prefab.room_Name_Text_Labels"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Create__Room_Name__Prefab.room_Name_Text_Objs"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Create__Type__Prefab.content_Text_Labels"] = 16;
        t.lengths["Network__Single__Multiplayer__World__Create__Type__Prefab.content_Text_Objs"] = 16;
        t.lengths["Network__Single__Multiplayer__World__Create__Type__Prefab.title_Text_Labels"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Create__Type__Prefab.title_Text_Objs"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Join__Prefab.button__Page__Objs"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Join__Prefab.button__Page__Roots"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Join__Prefab.message_Text_Labels"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Join__Prefab.message_Text_Objs"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Region__Prefab.text_Labels"] = 2;
        t.lengths["Network__Single__Multiplayer__World__Region__Prefab.text_Objs"] = 2;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.button__Page__Objs"] = 2;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.button__Page__Roots"] = 2;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.rate__Label__Objs"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.rate__Labels"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.snapshot__Colliders_1"] = 1;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.snapshot__Colliders_2"] = 1;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.snapshot__Colliders_3"] = 1;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.snapshot__Texture__Objs"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.snapshot__Textures"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.snapshot__Zoom__Roots"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.title__Label__Objs"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.title__Labels"] = 3;
        t.lengths["Network__Single__World_Cloud__Browse__Prefab.world__Roots"] = 3;
        t.lengths["Nose.states"] = 20;
        t.lengths["Objects__Main.objs"] = 16;
        t.lengths["Objects__Main.sprites"] = 16;
        t.lengths["Physics.margin"] = 4;
        // The handheld's item and light sprites (Character__Sprite__Handheld.sprite_Item, sprite_Light); the face's right/left pairs.
        t.lengths["Player__Image.handheld_Sprites"] = 2;
        t.lengths["Player__Image__Head.eyes_Parts_Pivots"] = 2;
        t.lengths["Player__Image__Head.eyes_Parts_Objs"] = 2;
        t.lengths["Player__Image__Head.eyes_Parts_Sprites"] = 2;
        t.lengths["Player__Image__Head.brow_Roots"] = 2;
        t.lengths["Player__Image__Head.brow_Objs"] = 2;
        t.lengths["Player__Image__Head.brow_Sprites"] = 2;
        t.lengths["Player__Image__Head.face_Plus_Roots"] = 2;
        t.lengths["Player__Image__Head.face_Plus_Objs"] = 2;
        t.lengths["Player__Image__Head.face_Plus_Sprites"] = 2;
        t.lengths["Player__Image__Head.hair_Back_Sprites"] = 2;
        t.lengths["Player__Image__Head.hair_Lower_Back_Sprites"] = 2;
        t.lengths["Player__Image__Head.hair_Lower_Front_Sprites"] = 2;
        t.lengths["Player__Image__Head.hair_Upper_Back_Sprites"] = 2;
        t.lengths["Player__Image__Head.hair_Upper_Front_Sprites"] = 2;
        t.lengths["Stair.contact"] = 4;
        t.lengths["Temp._objects"] = 4;
        t.lengths["Temp.sprites"] = 16;
        t.lengths["Tile_Sprite__Animation.types"] = 79;
        // A tile layer draws up to 4 sprites (Tile_Sprite__Manager.Tile_Reset_Multi's Number, Sprite_Multi_Depth).
        t.lengths["Tile__Prefab.back_Objs"] = 4;
        t.lengths["Tile__Prefab.back_Sprites"] = 4;
        t.lengths["Tile__Prefab.front_Objs"] = 4;
        t.lengths["Tile__Prefab.front_Sprites"] = 4;
        t.lengths["Tile__Prefab.middle_Objs"] = 4;
        t.lengths["Tile__Prefab.middle_Sprites"] = 4;
        t.lengths["Tile__Prefab.text_Objs"] = 4;
        t.lengths["Tile__Prefab.text_Sprites"] = 4;
        t.lengths["Tile__Prefab.wire_1_Objs"] = 4;
        t.lengths["Tile__Prefab.wire_1_Sprites"] = 4;
        t.lengths["Tile__Prefab.wire_2_Objs"] = 4;
        t.lengths["Tile__Prefab.wire_2_Sprites"] = 4;
        t.lengths["Title.cameras"] = 2;
        t.lengths["Title.loading_Bg_Sprites"] = 2;
        t.lengths["Title.loading_Left_Objs"] = 2;
        t.lengths["Title.loading_Right_Objs"] = 2;
        t.lengths["Title.loading_Shadow_Sprites"] = 2;
        t.lengths["Title.roots"] = 2;
        t.lengths["UI_Chat.message_Labels"] = 1;
        t.lengths["UI_Chat.message_Objs"] = 1;
        t.lengths["UI_Effect.altas"] = 2;
        t.lengths["UI_Gameplay.roots"] = 6;
        t.lengths["UI_Gameplay.third__Voice__Text__Labels"] = 2;
        t.lengths["UI_Gameplay.third__Voice__Text__Objs"] = 2;
        t.lengths["UI_Gameplay.voice_Text_Labels"] = 3;
        t.lengths["UI_Gameplay.voice_Text_Objs"] = 3;
        t.lengths["UI_Gameplay_Calendar_Prefab.button__Page__Roots"] = 2;
        t.lengths["UI_Gameplay_Calendar_Prefab.month_Text_Labels"] = 2;
        t.lengths["UI_Gameplay_Calendar_Prefab.month_Text_Objs"] = 2;
        t.lengths["UI_Gameplay_Calendar_Prefab.voice_Birthdays"] = 3;
        t.lengths["UI_Gameplay_Calendar_Prefab.voice_Todays"] = 3;
        t.lengths["UI_Gameplay_Clock_Prefab.objs"] = 16;
        t.lengths["UI_Gameplay_Drum_Kit.cymbals"] = 3;
        t.lengths["UI_Gameplay_Drum_Kit.drums"] = 3;
        t.lengths["UI_Gameplay_Drum_Kit_Prefab.bass_Sprites"] = 3;
        t.lengths["UI_Gameplay_Drum_Kit_Prefab.tom_Floor_Front_Sprites"] = 3;
        t.lengths["UI_Gameplay_Drum_Kit_Prefab.tom_Medium_Sprites"] = 3;
        t.lengths["UI_Gameplay_Drum_Kit_Prefab.tom_Small_Sprites"] = 3;
        t.lengths["UI_Gameplay_Drum_Kit_Prefab.tom_Snare_Sprites"] = 3;
        t.lengths["UI_Gameplay_Piano_Prefab.key_Black_Sprites"] = 5;
        t.lengths["UI_Gameplay_Piano_Prefab.key_White_Sprite_Objs"] = 8;
        t.lengths["UI_Gameplay_Tile_Edit_Prefab.button_Objs"] = 2;
        t.lengths["UI_Gameplay_Toolbar.slot_Bg_Sprites"] = 3;
        t.lengths["UI_Gameplay_Toolbar.slot_Objs"] = 3;
        t.lengths["UI_Gameplay_Toolbar.slot_Tile_Objs"] = 3;
        t.lengths["UI_Gameplay_Toolbar.slot_Tiles"] = 3;
        t.lengths["UI_Gameplay_Toolbar.slots"] = 3;
        t.lengths["UI_Gameplay_Trumpet_Prefab.trumpet_Bell_Sprites"] = 3;
        t.lengths["UI_Gameplay_Trumpet_Prefab.trumpet_Middle_Sprites"] = 3;
        t.lengths["UI_Gameplay_Trumpet_Prefab.trumpet_Mouthpiece_Sprites"] = 3;
        t.lengths["UI_Gameplay_Vibraphone.keys"] = 2;
        t.lengths["UI_Gameplay_Vibraphone_Prefab.key_Text_Labels"] = 8;
        t.lengths["UI_Gameplay_Window.button_Camera_Choice_Roots"] = 2;
        t.lengths["UI_Gameplay_Window.head_Text_Labels"] = 2;
        t.lengths["UI_Gameplay_Window.head_Text_Objs"] = 2;
        t.lengths["UI_Loading.bg_Sprite"] = 2;
        t.lengths["UI_Loading.flower_Objs"] = 4;
        t.lengths["UI_Loading.flower_Sprites"] = 4;
        t.lengths["UI_Loading.shadow_Sprite"] = 2;
        t.lengths["UI_Loading.text_Labels"] = 2;
        t.lengths["UI_Loading.text_Objs"] = 2;
        t.lengths["UI_Loading.wood_Left_Objs"] = 2;
        t.lengths["UI_Loading.wood_Right_Objs"] = 2;
        t.lengths["UI_Manager.note_Text_Labels"] = 2;
        t.lengths["UI_Manager.note_Text_Objs"] = 2;
        t.lengths["UI_Menu.button_1_Button_Bg_Sprite_Objs"] = 6;
        t.lengths["UI_Menu.button_1_Button_Icon_Objs"] = 6;
        t.lengths["UI_Menu.button_1_Button_Icon_Sprites"] = 6;
        t.lengths["UI_Menu.button_1_Button_Objs"] = 6;
        t.lengths["UI_Menu.button_1_Button_Text_Bitmap_Labels"] = 6;
        t.lengths["UI_Menu.button_1_Button_Text_Bitmap_Objs"] = 6;
        t.lengths["UI_Menu.button_1_Button_Text_Dynamic_Labels"] = 6;
        t.lengths["UI_Menu.button_1_Button_Text_Dynamic_Objs"] = 6;
        t.lengths["UI_Menu.button_1_Button_Text_Roots"] = 6;
        t.lengths["UI_Menu.button_1_Prompt_Objs"] = 6;
        t.lengths["UI_Menu.button_1_Prompt_Labels"] = 6;
        t.lengths["UI_Menu.button_1__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu.button_1__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu.button_2_Button_Bg_Objs"] = 4;
        t.lengths["UI_Menu.button_2_Button_Icon_Objs"] = 4;
        t.lengths["UI_Menu.button_2_Button_Icon_Sprites"] = 4;
        t.lengths["UI_Menu.button_2_Button_Objs"] = 4;
        t.lengths["UI_Menu.button_2_Button_Text_Bitmap_Labels"] = 4;
        t.lengths["UI_Menu.button_2_Button_Text_Bitmap_Objs"] = 4;
        t.lengths["UI_Menu.button_2_Button_Text_Dynamic_Labels"] = 4;
        t.lengths["UI_Menu.button_2_Button_Text_Dynamic_Objs"] = 4;
        t.lengths["UI_Menu.button_2_Button_Text_Roots"] = 4;
        t.lengths["UI_Menu.button_3_Button_Bg_Objs"] = 3;
        t.lengths["UI_Menu.button_3_Button_Icon_Objs"] = 3;
        t.lengths["UI_Menu.button_3_Button_Objs"] = 3;
        t.lengths["UI_Menu.button_3_Button_Text_Bitmap_Labels"] = 3;
        t.lengths["UI_Menu.button_3_Button_Text_Bitmap_Objs"] = 3;
        t.lengths["UI_Menu.button_3_Button_Text_Dynamic_Labels"] = 3;
        t.lengths["UI_Menu.button_3_Button_Text_Dynamic_Objs"] = 3;
        t.lengths["UI_Menu.button_3_Button_Text_Roots"] = 3;
        t.lengths["UI_Menu.button_3_Prompt_Objs"] = 3;
        t.lengths["UI_Menu.button_3_Prompt_Labels"] = 3;
        t.lengths["UI_Menu.button_3_Button_Icon_Sprites"] = 3;
        t.lengths["UI_Menu.button_3_Button_Bg_Sprites"] = 3;
        t.lengths["UI_Menu.button_3__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu.button_3__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu.button_4__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu.button_4__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu.button_Bottom_Text_Labels"] = 2;
        t.lengths["UI_Menu.button_Bottom_Text_Objs"] = 2;
        t.lengths["UI_Menu.choice_Icon_Sprites"] = 1;
        t.lengths["UI_Menu.choice_Objs"] = 3;
        t.lengths["UI_Menu.choice_Slot_1_Objs"] = 3;
        t.lengths["UI_Menu.choice_Slot_1_Sprites"] = 3;
        t.lengths["UI_Menu.choice_Slot_1_Text_Bitmap_Labels"] = 3;
        t.lengths["UI_Menu.choice_Slot_1_Text_Bitmap_Objs"] = 3;
        t.lengths["UI_Menu.choice_Slot_1_Text_Dynamic_Labels"] = 3;
        t.lengths["UI_Menu.choice_Slot_1_Text_Dynamic_Objs"] = 3;
        t.lengths["UI_Menu.choice_Slot_2_Objs"] = 3;
        t.lengths["UI_Menu.choice_Slot_2_Sprites"] = 3;
        t.lengths["UI_Menu.choice_Slot_2_Text_Bitmap_Labels"] = 3;
        t.lengths["UI_Menu.choice_Slot_2_Text_Bitmap_Objs"] = 3;
        t.lengths["UI_Menu.choice_Slot_2_Text_Dynamic_Labels"] = 3;
        t.lengths["UI_Menu.choice_Slot_2_Text_Dynamic_Objs"] = 3;
        t.lengths["UI_Menu.choice_Text_Bitmap_Labels"] = 3;
        t.lengths["UI_Menu.choice_Text_Bitmap_Objs"] = 3;
        t.lengths["UI_Menu.choice_Text_Dynamic_Labels"] = 3;
        t.lengths["UI_Menu.choice_Text_Dynamic_Objs"] = 3;
        t.lengths["UI_Menu.item__Page__Button__Double__Objs"] = 2;
        t.lengths["UI_Menu.item__Page__Button__Double__Roots"] = 2;
        t.lengths["UI_Menu.objs"] = 49;
        t.lengths["UI_Menu.slider_Bar_Objs"] = 3;
        t.lengths["UI_Menu.slider_Line_Left_Sprites"] = 3;
        t.lengths["UI_Menu.slider_Line_Right_Sprites"] = 3;
        t.lengths["UI_Menu.title_Text_Labels"] = 2;
        t.lengths["UI_Menu.title_Text_Objs"] = 2;
        t.lengths["UI_Menu.toggle_1_Button_Roots"] = 4;
        t.lengths["UI_Menu.toggle_1_Button_Sprites"] = 4;
        t.lengths["UI_Menu.toggle_2_Button_Roots"] = 3;
        t.lengths["UI_Menu.toggle_2_Button_Sprites"] = 3;
        t.lengths["UI_Menu.toggle_2_Icon_Sprites"] = 1;
        t.lengths["UI_Menu.toggle_2_Message_Labels"] = 2;
        t.lengths["UI_Menu.toggle_2_Message_Objs"] = 2;
        t.lengths["UI_Menu_About_Prefab.credits_Text_Labels"] = 2;
        t.lengths["UI_Menu_About_Prefab.credits_Text_Objs"] = 2;
        t.lengths["UI_Menu_About_Prefab.page__Button__Objs"] = 2;
        t.lengths["UI_Menu_About_Prefab.page__Button__Roots"] = 2;
        t.lengths["UI_Menu_About_Prefab.version_Text_Label"] = 2;
        t.lengths["UI_Menu_About_Prefab.version_Text_Obj"] = 2;
        t.lengths["UI_Menu_Contact_Prefab.button_Objs"] = 2;
        t.lengths["UI_Menu_Contact_Prefab.text_Labels"] = 2;
        t.lengths["UI_Menu_Contact_Prefab.text_Objs"] = 2;
        t.lengths["UI_Menu_Download_Prefab.app_Icon_Text_Labels"] = 2;
        t.lengths["UI_Menu_Download_Prefab.app_Icon_Text_Objs"] = 2;
        t.lengths["UI_Menu_Download_Prefab.app_Store_Text_Labels"] = 2;
        t.lengths["UI_Menu_Download_Prefab.app_Store_Text_Objs"] = 2;
        // The dressing menu: type._page.number (3) pages of 6 shape, 5 handheld and 7 colour types; item.slot_Number (10) items a page.
        t.lengths["UI_Menu_Dressing.type_Page_Objs"] = 3;
        t.lengths["UI_Menu_Dressing.type_Slot_Page_Bg_Sprites"] = 3;
        t.lengths["UI_Menu_Dressing.type_Slot_Page_Shape_Objs"] = 6;
        t.lengths["UI_Menu_Dressing.type_Slot_Page_Handheld_Objs"] = 5;
        t.lengths["UI_Menu_Dressing.type_Slot_Page_Color_Objs"] = 7;
        t.lengths["UI_Menu_Dressing.item_Slot_Roots"] = 10;
        t.lengths["UI_Menu_Dressing.item_Slot_Border_Sprites"] = 10;
        t.lengths["UI_Menu_Dressing.item_Slot_Bg_Sprites"] = 10;
        t.lengths["UI_Menu_Dressing.item_Slot_Objs"] = 10;
        t.lengths["UI_Menu_Dressing.item_Slot_Currency_Objs"] = 10;
        t.lengths["UI_Menu_Dressing.item_Slot_Lock_Objs"] = 10;
        t.lengths["UI_Menu_Dressing.item_Slot_Price_Labels"] = 10;
        t.lengths["UI_Menu_Dressing.item__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu_Dressing.item__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu_Dressing.type__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu_Dressing.type__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu_Message_Prefab.text_Labels"] = 2;
        t.lengths["UI_Menu_Message_Prefab.text_Objs"] = 2;
        t.lengths["UI_Menu_Photo_Prefab.share__Page__Roots"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Day_Text_Labels"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Day_Text_Objs"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Labels"] = 3;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Month_Text_Labels"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Month_Text_Objs"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Objs"] = 3;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Text_Labels"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Text_Objs"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Year_Text_Labels"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.birthday_Year_Text_Objs"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.gender_Button_Objs"] = 3;
        t.lengths["UI_Menu_Profile_Prefab.gender_Button_Sprites"] = 3;
        t.lengths["UI_Menu_Profile_Prefab.gender_Text_Labels"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.gender_Text_Objs"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.name_Text_Labels"] = 2;
        t.lengths["UI_Menu_Profile_Prefab.name_Text_Objs"] = 2;
        t.lengths["UI_Menu_Setting_Language.buttons"] = 32;
        t.lengths["UI_Menu_Setting_Language_Prefab.button_Objs"] = 2;
        t.lengths["UI_Menu_Setting_Language_Prefab.button_Text_Bitmap_Labels"] = 2;
        t.lengths["UI_Menu_Setting_Language_Prefab.button_Text_Bitmap_Objs"] = 2;
        t.lengths["UI_Menu_Setting_Language_Prefab.button_Text_Dynamic_Labels"] = 2;
        t.lengths["UI_Menu_Setting_Language_Prefab.button_Text_Dynamic_Objs"] = 2;
        t.lengths["UI_Menu_Setting_Language_Prefab.page__Button__Objs"] = 2;
        t.lengths["UI_Menu_Setting_Language_Prefab.page__Button__Roots"] = 2;
        t.lengths["UI_Menu_Stats_Prefab.objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.content_Text_Bitmap_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.content_Text_Bitmap_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.content_Text_Dynamic_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.content_Text_Dynamic_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.icon_Sprites"] = 16;
        t.lengths["UI_Menu_Task_Prefab.objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.page__Button__Objs"] = 2;
        t.lengths["UI_Menu_Task_Prefab.page__Button__Roots"] = 2;
        t.lengths["UI_Menu_Task_Prefab.reward_Sprites"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Text_Bitmap_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Text_Bitmap_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Text_Dynamic_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Text_Dynamic_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Text_Roots"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Button_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Candy_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Candy_Sprite_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Candy_Label_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Candy_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.reward_Bg_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.icon_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.content_Text_Roots"] = 16;
        t.lengths["UI_Menu_Task_Prefab.status_Text_Roots"] = 16;
        t.lengths["UI_Menu_Task_Prefab.status_Text_Bitmap_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.status_Text_Bitmap_Objs"] = 16;
        t.lengths["UI_Menu_Task_Prefab.status_Text_Dynamic_Labels"] = 16;
        t.lengths["UI_Menu_Task_Prefab.status_Text_Dynamic_Objs"] = 16;
        // The tile menu shows type.slot_Number (7) types and item.slot_Number (18) items a page.
        t.lengths["UI_Menu_Tile.item_Slot_Bg_Sprites"] = 18;
        t.lengths["UI_Menu_Tile.item_Slot_Border_Sprites"] = 18;
        t.lengths["UI_Menu_Tile.item_Slot_Lock_Objs"] = 18;
        t.lengths["UI_Menu_Tile.item_Slot_Objs"] = 18;
        t.lengths["UI_Menu_Tile.item_Slot_Sprite_Roots"] = 18;
        t.lengths["UI_Menu_Tile.item_Slot_Sprites"] = 18;
        t.lengths["UI_Menu_Tile.item__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu_Tile.item__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu_Tile.type_Slot_Bg_Sprites"] = 7;
        t.lengths["UI_Menu_Tile.type_Slot_Border_Sprites"] = 7;
        t.lengths["UI_Menu_Tile.type_Slot_Class"] = 7;
        t.lengths["UI_Menu_Tile.type_Slot_Objs"] = 7;
        t.lengths["UI_Menu_Tile.type_Slot_Sprite_Roots"] = 7;
        t.lengths["UI_Menu_Tile.type__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu_Tile.type__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu_Unlock_Dressing_Prefab.button__Page__Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Dressing_Prefab.button__Page__Roots"] = 2;
        t.lengths["UI_Menu_Unlock_Dressing_Prefab.page_Bg_Sprites"] = 3;
        t.lengths["UI_Menu_Unlock_Dressing_Prefab.text_Labels"] = 2;
        t.lengths["UI_Menu_Unlock_Dressing_Prefab.text_Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.button_Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.button_Text_Bitmap_Labels"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.button_Text_Bitmap_Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.button_Text_Dynamic_Labels"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.button_Text_Dynamic_Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.text_Labels"] = 2;
        t.lengths["UI_Menu_Unlock_Menu_Prefab.text_Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.button__Page__Objs"] = 2;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.button__Page__Roots"] = 2;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.slot_Bg_Sprites"] = 3;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.slot_Border_Sprites"] = 3;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.slot_Objs"] = 3;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.slot_Sprite_Roots"] = 3;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.slot_Sprites"] = 3;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.text_Labels"] = 2;
        t.lengths["UI_Menu_Unlock_Tile_Prefab.text_Objs"] = 2;
        t.lengths["UI_Menu_World.data_Slot_Label_Objs"] = 1;
        t.lengths["UI_Menu_World.data_Slot_Labels"] = 1;
        t.lengths["UI_Menu_World.data_Slot_Objs"] = 1;
        t.lengths["UI_Menu_World.data_Slot_Sprites"] = 1;
        t.lengths["UI_Menu_World.data_Snapshot_Text_Labels"] = 2;
        t.lengths["UI_Menu_World.data_Snapshot_Text_Objs"] = 2;
        t.lengths["UI_Menu_World.data__Button__Page__Objs"] = 2;
        t.lengths["UI_Menu_World.data__Button__Page__Roots"] = 2;
        t.lengths["UI_Menu_World.new_Button_Default_Text_Labels"] = 2;
        t.lengths["UI_Menu_World.new_Button_Default_Text_Objs"] = 2;
        t.lengths["UI_Menu_World.new_Button_Objs"] = 3;
        t.lengths["UI_Menu_World.new_Button_Text_Bitmap_Labels"] = 3;
        t.lengths["UI_Menu_World.new_Button_Text_Bitmap_Objs"] = 3;
        t.lengths["UI_Menu_World.new_Button_Text_Dynamic_Labels"] = 3;
        t.lengths["UI_Menu_World.new_Button_Text_Dynamic_Objs"] = 3;
        t.lengths["UI_Menu_World.new_Geology_Text_Labels"] = 2;
        t.lengths["UI_Menu_World.new_Geology_Text_Objs"] = 2;
        t.lengths["UI_Menu_World.new_Size_Height_Text_Labels"] = 2;
        t.lengths["UI_Menu_World.new_Size_Height_Text_Objs"] = 2;
        t.lengths["UI_Menu_World.new_Size_Width_Text_Labels"] = 2;
        t.lengths["UI_Menu_World.new_Size_Width_Text_Objs"] = 2;
        t.lengths["UI_Menu_World.new_Terrain_Button_Main_Sprites"] = 2;
        t.lengths["UI_Menu_World.new_Terrain_Button_Objs"] = 2;
        t.lengths["UI_Menu_World.new_Terrain_Text_Labels"] = 2;
        t.lengths["UI_Menu_World.new_Terrain_Text_Objs"] = 2;
        t.lengths["UI_Menu_World.world_Size_Button_Size_Sprites"] = 4;
        t.lengths["UI_Menu_World.world_Size_Height_Text_Height_Labels"] = 2;
        t.lengths["UI_Menu_World.world_Size_Height_Text_Height_Objs"] = 2;
        t.lengths["UI_Menu_World.world_Size_Text_Left_Labels"] = 2;
        t.lengths["UI_Menu_World.world_Size_Text_Left_Objs"] = 2;
        t.lengths["UI_Menu_World.world_Size_Text_Right_Labels"] = 2;
        t.lengths["UI_Menu_World.world_Size_Text_Right_Objs"] = 2;
        t.lengths["UI_Menu_World.world_Size_Width_Text_Width_Labels"] = 2;
        t.lengths["UI_Menu_World.world_Size_Width_Text_Width_Objs"] = 2;
        t.lengths["UI_Message.button_No_Text_Labels"] = 2;
        t.lengths["UI_Message.button_No_Text_Objs"] = 2;
        t.lengths["UI_Message.button_Ok_Text_Labels"] = 2;
        t.lengths["UI_Message.button_Ok_Text_Objs"] = 2;
        t.lengths["UI_Message.button_Yes_Text_Labels"] = 2;
        t.lengths["UI_Message.button_Yes_Text_Objs"] = 2;
        t.lengths["UI_Message.check_Box__No__Text__Labels"] = 2;
        t.lengths["UI_Message.check_Box__No__Text__Objs"] = 2;
        t.lengths["UI_Message.check_Box__Yes__Text__Labels"] = 2;
        t.lengths["UI_Message.check_Box__Yes__Text__Objs"] = 2;
        t.lengths["UI_Message.content_Labels"] = 2;
        t.lengths["UI_Message.content_Objs"] = 2;
        t.lengths["UI_Message.objs"] = 16;
        t.lengths["UI_Message.title_Labels"] = 2;
        t.lengths["UI_Message.title_Objs"] = 2;
        t.lengths["UI_Message.unlock_Item_Objs"] = 2;
        t.lengths["UI_Message.unlock_Message_Labels"] = 2;
        t.lengths["UI_Message.unlock_Message_Objs"] = 2;
        t.lengths["UI_Message.unlock_Text_Labels"] = 2;
        t.lengths["UI_Message.unlock_Text_Objs"] = 2;
        t.lengths["_Arm_Sprite.lowers"] = 3;
        t.lengths["_Arm_Sprite.uppers"] = 3;
        t.lengths["_Arms.lowers"] = 3;
        t.lengths["_Arms.uppers"] = 3;
        t.lengths["_Body.lowers"] = 3;
        t.lengths["_Body.middles"] = 6;
        t.lengths["_Body.uppers"] = 3;
        t.lengths["_Column.states"] = 20;
        // A dressing slot: a root per dressing type and one for the portrait background (_Dressing._type.number + 1);
        // pairs indexed by _Image._depth (front, back) or right/left; the handheld's item and light sprites.
        t.lengths["UI_Dressing_Slot.roots"] = 13;
        // The tutorial's text and its outline (Tutorial.Instantiate).
        t.lengths["Tutorial__Prefab.text_Labels"] = 2;
        t.lengths["UI_Dressing_Slot_Head.hair_Upper_Back_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Head.hair_Upper_Front_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Head.hair_Lower_Back_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Head.hair_Lower_Front_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Head.hair_Back_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Color_Hair.hair_Front_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Face.eyes_Parts_Pivots"] = 2;
        t.lengths["UI_Dressing_Slot_Face.eyes_Parts_Objs"] = 2;
        t.lengths["UI_Dressing_Slot_Face.eyes_Parts_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Face.brow_Roots"] = 2;
        t.lengths["UI_Dressing_Slot_Face.brow_Objs"] = 2;
        t.lengths["UI_Dressing_Slot_Face.brow_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Face.face_Plus_Roots"] = 2;
        t.lengths["UI_Dressing_Slot_Face.face_Plus_Objs"] = 2;
        t.lengths["UI_Dressing_Slot_Face.face_Plus_Sprites"] = 2;
        t.lengths["UI_Dressing_Slot_Body.body_Upper_Sprites"] = 3;
        t.lengths["UI_Dressing_Slot_Body.body_Middle_Sprites"] = 3;
        t.lengths["UI_Dressing_Slot_Body.body_Lower_Sprites"] = 3;
        t.lengths["UI_Dressing_Slot_Handheld.sprites"] = 2;
        // The hair and hat atlases (_Dressing._hair.altas, _Dressing._hat.altas).
        t.lengths["Init__Database.altas_Hair"] = 7;
        t.lengths["Init__Database.altas_Hat"] = 6;
        t.lengths["_Dressing.body_Slot_Types"] = 3;
        t.lengths["_Dressing.handheld_Slot_Types"] = 5;
        t.lengths["_Sound._audio"] = 79;
        t.lengths["_Tile.slot_Types"] = 44;
        t.lengths["_Tile.tiles"] = 1278;
        t.lengths["__Dressing.types"] = 79;
    }
}
