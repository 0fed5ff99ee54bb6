// The character's part of the main scene's table: the on-screen movement buttons the player is
// driven by (UI_Gameplay's arrows; Input__Manager.Term__Inputs tests each object of the array).
public static partial class Scene_Tables
{
    static void Character(Scene_Table t)
    {
        Lengths(t, "UI_Gameplay", 1, "button_Up_Objs", "button_Down_Objs", "button_Left_Objs", "button_Right_Objs");
    }
}
