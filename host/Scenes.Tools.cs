// The gameplay tools' part of the main scene's table (tile edit, photo, calculator, clock, calendar, compass,
// eye test and the three table games): the components their prefab fields carry, the lengths of their arrays (read off the
// code: ids numbered by Order, row counts, label pairs bitmap/dynamic) and the objects that take taps
// (Input__Began__Gameplay and Input__Manager test them) whose names don't say "button".
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void Tools(Scene_Table t)
    {
        t.carries["UI_Gameplay_Tile_Edit.prefab"] = "UI_Gameplay_Tile_Edit_Prefab";
        t.carries["UI_Gameplay_Photo.menu_Prefab"] = "UI_Menu_Photo_Prefab";
        t.carries["UI_Gameplay_Calculator.prefab"] = "UI_Gameplay_Calculator_Prefab";
        t.carries["UI__Gameplay__Crocodile_Dentist.prefab"] = "UI__Gameplay__Crocodile_Dentist__Prefab";
        t.carries["UI__Gameplay__Penguin_Trap.prefab"] = "UI__Gameplay__Penguin_Trap__Prefab";
        t.carries["UI__Gameplay__Connect_Four.prefab"] = "UI__Gameplay__Connect_Four__Prefab";
        t.carries["UI__Gameplay__Connect_Four__Prefab.piece__Prefab"] = "UISprite";

        // Tile edit: the buttons by _button.id (select, move, copy, cut); the rectangles' lines top, bottom, left, right.
        Lengths(t, "UI_Gameplay_Tile_Edit_Prefab", 4, "button_Objs", "button_Sprites", "dash_Line_Objs", "dash_Line_Sprites", "action_Line_Objs", "action_Line_Sprites");
        Lengths(t, "UI_Gameplay_Tile_Edit_Prefab", 1, "anchor_Top_Objs", "anchor_Bottom_Objs", "anchor_Left_Objs", "anchor_Right_Objs",
            "layout_Anchor_Left_Objs", "layout_Anchor_Right_Objs", "layout_Pivot_Left_Objs", "layout_Pivot_Right_Objs");

        // Photo menu: label pairs; four share buttons a page, two page buttons.
        Lengths(t, "UI_Menu_Photo_Prefab", 2, "button_Album_Text_Objs", "button_Album_Text_Labels", "share_Text_Objs", "share_Text_Labels",
            "share_Button_Large__Text__Objs", "share_Button_Large__Text__Labels", "share__Page__Roots", "share__Page__Objs");
        Lengths(t, "UI_Menu_Photo_Prefab", 4, "share_Button_Objs", "share_Button_Sprites", "share_Button_Text_Bitmap_Objs", "share_Button_Text_Bitmap_Labels",
            "share_Button_Text_Dynamic_Objs", "share_Button_Text_Dynamic_Labels");

        // Calculator: the keys by UI_Gameplay_Calculator._key._id (0-9, point, add, subtract, multiply, divide, equal, clear).
        Lengths(t, "UI_Gameplay_Calculator_Prefab", 17, "key_Objs", "key_Sprites");
        Lengths(t, "UI_Gameplay_Calculator_Prefab", 1, "body_Sprites");

        // Clock: one face for each _type (circle, square), its sprites by _sprite (border back, middle, front, board),
        // each hour's button on both faces, and the twelve hours' voices.
        t.lengths["UI_Gameplay_Clock_Prefab.objs"] = 2;
        Lengths(t, "UI_Gameplay_Clock_Prefab", 4, "board_Circle_Sprites", "board_Square_Sprites");
        Lengths(t, "UI_Gameplay_Clock_Prefab", 2, "button_O_Clock_One_Objs", "button_O_Clock_Two_Objs", "button_O_Clock_Three_Objs", "button_O_Clock_Four_Objs",
            "button_O_Clock_Five_Objs", "button_O_Clock_Six_Objs", "button_O_Clock_Seven_Objs", "button_O_Clock_Eight_Objs", "button_O_Clock_Nine_Objs",
            "button_O_Clock_Ten_Objs", "button_O_Clock_Eleven_Objs", "button_O_Clock_Twelve_Objs");
        Lengths(t, "UI_Gameplay_Clock_Prefab", 12, "voice_O_Clocks_Chinese", "voice_O_Clocks_English", "voice_O_Clocks_Japanese");

        // Calendar: seven days a week (head and each of the six rows), the weekday and month voices.
        Lengths(t, "UI_Gameplay_Calendar_Prefab", 7, "head_Objs", "head_Text_Bitmap_Objs", "head_Text_Bitmap_Labels", "head_Text_Dynamic_Objs",
            "head_Text_Dynamic_Labels", "day_Line_1_Objs", "day_Line_1_Labels", "day_Line_1_Sprites", "day_Line_2_Objs", "day_Line_2_Labels",
            "day_Line_2_Sprites", "day_Line_3_Objs", "day_Line_3_Labels", "day_Line_3_Sprites", "day_Line_4_Objs", "day_Line_4_Labels",
            "day_Line_4_Sprites", "day_Line_5_Objs", "day_Line_5_Labels", "day_Line_5_Sprites", "day_Line_6_Objs", "day_Line_6_Labels",
            "day_Line_6_Sprites", "voice_Chinese_Days", "voice_English_Days", "voice_Japanese_Days");
        Lengths(t, "UI_Gameplay_Calendar_Prefab", 12, "voice_Chinese_Months", "voice_English_Months", "voice_Japanese_Months");
        Lengths(t, "UI_Gameplay_Calendar_Prefab", 2, "button__Page__Objs");
        Lengths(t, "UI_Gameplay_Calendar_Prefab", 1, "side_Sprites");

        // Compass: the eight directions (__sound._id), their buttons and voices.
        Lengths(t, "UI_Gameplay_Compass_Prefab", 8, "button_Direction_Objs", "voice_Chinese", "voice_English", "voice_Japanese");
        Lengths(t, "UI_Gameplay_Compass_Prefab", 1, "surface_Color_1_Sprites", "surface_Color_2_Sprites", "surface_Color_2_Labels", "angle_Sprites", "angle_Labels");

        // Eye test: line N holds N letters.
        t.lengths["UI_Gameplay_Eye_Test_Paper_Prefab.text_Line_2_Objs"] = 2;
        t.lengths["UI_Gameplay_Eye_Test_Paper_Prefab.text_Line_3_Objs"] = 3;
        t.lengths["UI_Gameplay_Eye_Test_Paper_Prefab.text_Line_4_Objs"] = 4;
        t.lengths["UI_Gameplay_Eye_Test_Paper_Prefab.text_Line_5_Objs"] = 5;
        t.lengths["UI_Gameplay_Eye_Test_Paper_Prefab.text_Line_6_Objs"] = 6;

        // Vibraphone: its eight bars by _key.id (c to high c), each taken by a touch held on it.
        Lengths(t, "UI_Gameplay_Vibraphone_Prefab", 8, "key_Objs", "key_Pivots", "key_Text_Objs");
        t.colliders.Add("UI_Gameplay_Vibraphone_Prefab.key_Objs");

        // Table games.
        Lengths(t, "UI__Gameplay__Crocodile_Dentist__Prefab", 12, "crocodile__Tooth__Roots", "crocodile__Tooth__Pivots", "crocodile__Tooth__Sprites");
        Lengths(t, "UI__Gameplay__Penguin_Trap__Prefab", 11, "ice_Cube__Pivots");
        Lengths(t, "UI__Gameplay__Penguin_Trap__Prefab", 1, "wheel__Hand__Pivots");
        Lengths(t, "UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab", 1, "colliders");
        // An ice cube's parts sit under its root, which the trap parents to its row; the sprite is the pivot's.
        t.parents["UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab.colliders"] = "root";
        t.parents["UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab.pivot"] = "root";
        t.same_Object["UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab.sprite"] = "pivot";
        // The trap lays each row's cubes side by side; the rows themselves lie one under another, the back row (0) on top.
        for (int i = 0; i < 11; i++) t.positions["UI__Gameplay__Penguin_Trap__Prefab.ice_Cube__Pivots[" + i + "]"] = new UnityEngine.Vector3(0f, (5 - i) * 12f, 0f);
        Lengths(t, "UI__Gameplay__Connect_Four__Prefab", 2, "pieces__Roots");
        Lengths(t, "UI__Gameplay__Connect_Four__Prefab", 1, "board__Sprites");

        foreach (string f in new[] {
            "UI_Gameplay.third__Button__Voice__Root",
            "UI_Gameplay_Storage.button_Root",
            "UI_Menu.close_Obj",
            "UI_Gameplay_Tile_Edit_Prefab.button_Quit_Root", "UI_Gameplay_Tile_Edit_Prefab.button_Return_Root",
            "UI_Menu_Photo_Prefab.screenshot__Zoom__Root", "UI_Menu_Photo_Prefab.share_Button_Large__Root", "UI_Menu_Photo_Prefab.share__Page__Roots",
            "UI_Menu_Photo_Prefab.share_Button_Objs",
            "UI_Gameplay_Calculator_Prefab.key_Objs",
            "UI_Gameplay_Calendar_Prefab.button__Page__Roots", "UI_Gameplay_Calendar_Prefab.month_Number_Obj", "UI_Gameplay_Calendar_Prefab.month_Text_Obj",
            "UI_Gameplay_Calendar_Prefab.head_Objs", "UI_Gameplay_Calendar_Prefab.day_Line_1_Objs", "UI_Gameplay_Calendar_Prefab.day_Line_2_Objs",
            "UI_Gameplay_Calendar_Prefab.day_Line_3_Objs", "UI_Gameplay_Calendar_Prefab.day_Line_4_Objs", "UI_Gameplay_Calendar_Prefab.day_Line_5_Objs",
            "UI_Gameplay_Calendar_Prefab.day_Line_6_Objs",
            "UI__Gameplay__Crocodile_Dentist__Prefab.button__Close__Root", "UI__Gameplay__Crocodile_Dentist__Prefab.crocodile__Root",
            "UI__Gameplay__Crocodile_Dentist__Prefab.crocodile__Tooth__Roots",
            "UI__Gameplay__Penguin_Trap__Prefab.button__Close__Root", "UI__Gameplay__Penguin_Trap__Prefab.button__Reset__Root",
            "UI__Gameplay__Penguin_Trap__Prefab.wheel__Root", "UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab.colliders",
            "UI__Gameplay__Connect_Four__Prefab.button__Close__Root", "UI__Gameplay__Connect_Four__Prefab.button__Reset__Root",
            "UI__Gameplay__Connect_Four__Prefab.pieces__Roots" })
            t.colliders.Add(f);
        // The shovel button is tested as button_Shovel_Root; its collider field sits there.
        t.same_Object["UI_Gameplay.button_Shovel_Collider"] = "button_Shovel_Root";
        // The storage drawer's toggle mode button is tested as its root.
        t.colliders.Add("UI_Gameplay_Storage.button_Toggle_Mode_Root");
        // The tiles' display (80 x 48 tiles of 16 pixels on the 1280 x 720 screen) is drawn from its
        // bottom left corner, half a display off the centre, where the player stands.
        t.positions["Graphic__Manager.root"] = new UnityEngine.Vector3(-640f, -384f, 0f);
    }
}
