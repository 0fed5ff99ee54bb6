// The table games as a person plays them: each opens from its tile (in the saved world of Host_Run.World),
// takes its taps, resets and closes.
using System;
using Xunit;

public class Table_Game_Tests
{
    const string open = "tap ui.gameplay.button_Shovel_Root; tap @151,60; ";
    static readonly string[] marks = { "> screen", "> sounds" };

    static string Repeat(string command, int times)
    {
        string s = "";
        for (int i = 0; i < times; i++) s += command.Replace("#", i.ToString()) + "; ";
        return s;
    }

    [Fact]
    public void Crocodile_Dentist_Bites_On_A_Pressed_Tooth_And_Opens_Again()
    {
        using (Host_Run run = Host_Run.World("Shop_Table_Game_Crocodile_Dentist", "151,60,1,1"))
        {
            // Every tooth pressed: one of them bites, the last one up at the latest; a tap on the crocodile opens it again.
            string c = "ui.gameplay.crocodile_Dentist.cls.";
            string[] s = run.Run(Host_Run.load + open + "screen; " + Repeat("tap " + c + "crocodile__Tooth__Roots[#]", 12) + "sounds; screen; " +
                "tap " + c + "crocodile__Root; screen; tap " + c + "button__Close__Root; frames 5; screen").Split(marks, StringSplitOptions.None);
            Assert.Contains("sprite UI_Gameplay_Crocodile_Dentist_Head_Open", s[1]);
            Assert.Contains("sound se.heavy", s[2]);
            Assert.Contains("sprite UI_Gameplay_Crocodile_Dentist_Head_Close", s[3]);
            Assert.Contains("sprite UI_Gameplay_Crocodile_Dentist_Head_Open", s[4]);
            Assert.Contains("label 150,60", s[5]);
        }
    }

    [Fact]
    public void Penguin_Trap_Wheel_Turns_Knocked_Cube_Drops_The_Penguin_And_Reset_Lays_It_Again()
    {
        using (Host_Run run = Host_Run.World("Shop_Table_Game_Penguin_Trap", "151,60,1,1"))
        {
            // Cube 18 is the middle of the middle row, under the penguin; a knock takes 0.2 to 0.5 of its strength.
            string p = "ui.gameplay.penguin_Trap.cls.";
            string knock = "tap " + p + "ice_Cubes[18].colliders[0]";
            string output = run.Run(Host_Run.load + open + "screen; frames 70; tap " + p + "wheel__Root; sounds; " + Repeat(knock, 6) + "sounds; " +
                "tap " + p + "button__Reset__Root; frames 30; tap " + p + "button__Reset__Root; frames 70; " + knock + "; sounds; " +
                "tap " + p + "button__Close__Root; frames 5; screen");
            string[] s = output.Split(marks, StringSplitOptions.None);
            Assert.Contains("sprite UI_Gameplay_Table_Game_Reset_Up", s[1]);
            Assert.Contains("sound se.tap", s[2]);
            Assert.Contains("sound se.tile_Remove", s[3]);
            Assert.Contains("sound se.heavy", s[3]);
            // The new platform has the cube back: the knock reaches it.
            Assert.DoesNotContain("is not active", output.Substring(output.IndexOf("button__Reset__Root")));
            Assert.Contains("sound se.tap", s[4]);
            Assert.Contains("label 150,60", s[5]);
        }
    }

    [Fact]
    public void Connect_Four_Pieces_Fall_Into_Their_Columns_And_Reset_Empties_The_Board()
    {
        using (Host_Run run = Host_Run.World("Shop_Table_Game_Connect_Four_Blue", "151,60,1,1"))
        {
            // A piece taken from a pile (0 red, 1 yellow) falls into the column it is let go over: column i's centre is
            // the board's, at the screen's middle (640,360), plus 12 i - 36 UI units of 2 pixels.
            string c = "ui.gameplay.connect_Four.cls.";
            string reds = "";
            for (int i = 0; i < 4; i++) reds += "drag " + c + "pieces__Roots[0] " + (640 + 2 * (12 * i - 36)) + ",360 3; ";
            string[] s = run.Run(Host_Run.load + open + "screen; " + reds + "drag " + c + "pieces__Roots[1] 568,360 3; frames 40; sounds; screen; " +
                "tap " + c + "button__Reset__Root; frames 30; tap " + c + "button__Reset__Root; frames 20; screen; tap " + c + "button__Close__Root; frames 5; screen")
                .Split(marks, StringSplitOptions.None);
            Assert.Contains("sprite UI_Gameplay_Table_Game_Reset_Up", s[1]);
            Assert.Contains("sound se.ball", s[2]);
            Assert.Equal(4, s[3].Split("Piece_Red").Length - 1);
            Assert.Equal(1, s[3].Split("Piece_Yellow").Length - 1);
            Assert.DoesNotContain("Piece_", s[4]);
            Assert.Contains("label 150,60", s[5]);
        }
    }
}
