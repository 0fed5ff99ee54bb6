// The character's part of the main scene's table: the on-screen movement buttons the player is
// driven by (UI_Gameplay's arrows; Input__Manager.Term__Inputs tests each object of the array), and the dressing menu's taps.
public static partial class Scene_Tables
{
    static void Character(Scene_Table t)
    {
        Lengths(t, "UI_Gameplay", 1, "button_Up_Objs", "button_Down_Objs", "button_Left_Objs", "button_Right_Objs");
        // The dressing menu's slots and the menu's close (Input__Began__Gameplay tests them).
        foreach (string f in new[] { "UI_Menu_Dressing.item_Slot_Roots", "UI_Menu_Dressing.type_Slot_Page_Shape_Objs", "UI_Menu_Dressing.type_Slot_Page_Color_Objs", "UI_Menu.close_Obj" })
            t.colliders.Add(f);
        // A hat's layers (_Dressing._hat.number), on the player's head and in the dressing slot.
        Lengths(t, "Player__Image__Head", 2, "hat_Upper_Sprites", "hat_Lower_Sprites");
        Lengths(t, "UI_Dressing_Slot_Hat", 2, "hat_Upper_Sprites", "hat_Lower_Sprites");
        // The piano's keys (Input__Began and Input__Manager test them): eight white, five black, as its key sprites.
        Lengths(t, "UI_Gameplay_Piano_Prefab", 8, "key_White_Objs");
        Lengths(t, "UI_Gameplay_Piano_Prefab", 5, "key_Black_Objs");
        t.colliders.Add("UI_Gameplay_Piano_Prefab.key_White_Objs");
        t.colliders.Add("UI_Gameplay_Piano_Prefab.key_Black_Objs");
    }
}
