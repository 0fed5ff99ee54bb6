// The character jobs as a person plays them: the player driven by the on-screen buttons (the coordinate
// label shows the player's tile; the legs' sprites show the pose).
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Each test drives one Host_Run through a script of frame waits, taps and holds. It splits the
/// output at each "&gt; screen", so index 1 is the first dump, and asserts on the sprite and label
/// lines or on the save files.
/// </summary>
public class Character_Tests
{
    /// <summary>
    /// The shared way into play: wait out the title, tap its text, tap the tutorial's skip button,
    /// confirm the message, then let 100 frames pass.
    /// </summary>
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 100; ";

    /// <summary>
    /// Reads the first "label x,y" line as {x, y}. A dump without that line makes int.Parse throw a
    /// FormatException, which fails the test.
    /// </summary>
    static int[] Coord(string screen)
    {
        Match m = Regex.Match(screen, @"label (\d+),(\d+)");
        return new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value) };
    }

    [Fact]
    public void Run_Left_And_Right_Jump_And_Land()
    {
        using (Host_Run run = new Host_Run())
        {
            // There are five dumps: s[1] at the start, s[2] after 30 frames of left, s[3] after
            // right and 30 frames, s[4] during the jump and s[5] 70 frames later.
            string[] s = run.Run(start + "screen; hold ui.gameplay.button_Left_Objs[0] 30; screen; hold ui.gameplay.button_Right_Objs[0] 15; frames 30; screen; "
                + "hold ui.gameplay.button_Jump 10; screen; frames 70; screen").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Standard_Standard", s[1]);
            Assert.True(Coord(s[2])[0] < 150);
            Assert.True(Coord(s[3])[0] > Coord(s[2])[0]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Jump_Standard", s[4]);
            Assert.True(Coord(s[4])[1] > Coord(s[3])[1]);
            // After landing, the player is back on the row it jumped from, so the y of s[5] equals
            // that of s[3].
            Assert.Equal(Coord(s[3])[1], Coord(s[5])[1]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Standard_Standard", s[5]);
        }
    }

    [Fact]
    public void Dressing_Is_Worn_After_Closing_And_Saved()
    {
        using (Host_Run run = new Host_Run())
        {
            // s[1] is before the menu opens, s[2] is with the menu open after the third item slot
            // is tapped, and s[3] is after closing.
            string[] s = run.Run(start + "screen; tap ui.gameplay.toolbar.button_Dressing_Obj; frames 30; tap ui.menu.dressing.item_Slot_Roots[2]; frames 10; screen; "
                + "tap ui.menu.close_Obj; frames 30; screen").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.DoesNotContain("sprite Player_Hat_Light", s[1]);
            Assert.Contains("sprite Player_Hat_Miner_Red_Standard\n", s[2]);
            Assert.Contains("sprite Player_Hat_Light", s[3]);
            Assert.Contains("sprite Player_Hat_Miner_Orange_Standard\n", s[3]);
            Assert.DoesNotContain("sprite Player_Hat_Miner_Red_Standard", s[3]);
            // The hat worn after closing is also written to the world's dressing save.
            Assert.Contains("Hat:Miner_Orange", run.File_Text("Save", "Creation", "World", "0", "Common___Dressing.txt"));
        }
    }

    [Fact]
    public void Rock_Paper_Scissors_Is_Played_With_The_Action_Button_Held_And_An_Arrow()
    {
        using (Host_Run run = Host_Run.World())
        {
            // The hand that plays it worn; the action button alone readies the hand, an arrow with it plays one.
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___Dressing.txt"), "Handheld:Empty_Rock_Paper_Scissors");
            // The text after the first sounds marker, heard[1], follows the action button alone;
            // heard[2] follows the action button held with up.
            string[] heard = run.Run(Host_Run.load + "hold ui.gameplay.button_Action 5; sounds; hold ui.gameplay.button_Action ui.gameplay.button_Up_Objs[0] 5; sounds")
                .Split(new[] { "--- sounds ---" }, StringSplitOptions.None);
            Assert.DoesNotContain("se.rock_Paper_Scissors", heard[1]);
            Assert.Contains("sound se.rock_Paper_Scissors", heard[2]);
        }
    }

    // The world made by the first run is flattened and one tile written where the player stands, in the files as the game
    // writes them (Area___<tile>.txt "x,y,w,h"), then the world is loaded again and the up button pressed on the tile.
    static string[] On_Tile(Host_Run run, string tile, string more = "")
    {
        string world = Path.Combine(run.save, "Save", "Creation", "World", "0");
        // Removing every area file first leaves only the grass strip and the one tile, so no other
        // tile sits at the player's spot.
        foreach (string f in Directory.GetFiles(world, "Area___*")) File.Delete(f);
        // Read as x,y,w,h, this grass block spans x 0 to 299 and y 0 to 59, so the tile and the
        // player at 150,60 sit on the row just above it.
        File.WriteAllText(Path.Combine(world, "Area___Nature_Element_Land_Plane_Grass_Light.txt"), "0,0,300,60");
        File.WriteAllText(Path.Combine(world, "Area___" + tile + ".txt"), "150,60,1,1");
        File.WriteAllText(Path.Combine(world, "Common___Player_Position.txt"), "150,60");
        // The script has no tutorial steps: it taps the title text, waits 830 frames and dumps,
        // then holds up for 5 frames, waits 30 frames and dumps again before any steps in more.
        return run.Run("frames 200; tap text_Obj; frames 830; screen; hold ui.gameplay.button_Up_Objs[0] 5; frames 30; screen; " + more).Split(new[] { "> screen" }, StringSplitOptions.None);
    }

    [Fact]
    public void Sit_Kneel_And_Sleep()
    {
        using (Host_Run run = new Host_Run())
        {
            // This first run makes the world save folder that On_Tile then rewrites.
            run.Run(start);
            // Each row gives the tile written under the player, a sprite that tile shows, and the
            // leg pose expected once up is pressed on it.
            foreach (string[] t in new[] { new[] { "Park_Bench_Standard_A_Brown_B_Dark", "Tile_Bench_Standard_A_Front_Single", "Sit_Side" },
                new[] { "Japanese_Object_Cushion_Kneel_Single_Red", "Tile_Cushion_Kneel_Single_Front_1", "Kneel" },
                new[] { "Home_Furniture_Bed_Brown_B_Pink_B_Front", "Tile_Bed_Standard_Front_Bottom_Single", "Sleep_Front" } })
            {
                string[] s = On_Tile(run, t[0]);
                Assert.Contains("sprite " + t[1], s[1]);
                Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Standard_Standard", s[1]);
                Assert.Contains("sprite Player_Leg_Full_Upper_" + t[2] + "_Standard", s[2]);
            }
        }
    }

    [Fact]
    public void Play_The_Piano()
    {
        using (Host_Run run = new Host_Run())
        {
            run.Run(start);
            // The extra step taps the first white key and dumps again, so s[3] shows the pose and
            // note after a key is played.
            string[] s = On_Tile(run, "Stage_Piano_Standard_Black_Front", "tap ui.gameplay.piano.cls.key_White_Objs[0]; screen");
            Assert.DoesNotContain("sprite UI_Gameplay_Piano_Key_Black_Up", s[1]);
            Assert.Contains("sprite UI_Gameplay_Piano_Key_Black_Up", s[2]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Piano_Front_0", s[2]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Piano_Front_1", s[3]);
            Assert.Contains("sprite Effect_Musical_Note", s[3]);
        }
    }

    [Fact]
    public void Eat_The_Onigiri_In_Front()
    {
        // An onigiri on each side; the player turns right and eats the one there, which leaves the save.
        using (Host_Run run = Host_Run.World("Food_Japanese_Onigiri", "148,60,1,1;151,60,1,1"))
        {
            // Holding right for 2 frames turns the player toward the onigiri at 151,60, and the
            // action tap then eats that one.
            string screen = Host_Run.Last_Screen(run.Run(Host_Run.load + "hold ui.gameplay.button_Right_Objs[0] 2; frames 10; tap ui.gameplay.button_Action; frames 60; screen"));
            Assert.Contains("sprite Player_Leg_Full_Upper_Eat_Action_1", screen);
            // Trim drops a leading byte order mark, so the file must hold only the rectangle of
            // the onigiri at 148,60.
            Assert.Equal("148,60,1,1", run.File_Text("Save", "Creation", "World", "0", "Area___Food_Japanese_Onigiri.txt").Trim('\uFEFF'));
        }
    }

    [Fact]
    public void Eat_The_Onigiri_In_Front_Kneeling_And_Seated()
    {
        // Kneeling on a cushion, then seated on a side chair, at 150,60: right held with action eats the onigiri at 151,60.
        using (Host_Run run = Host_Run.World())
        {
            string world = Path.Combine(run.save, "Save", "Creation", "World", "0");
            foreach (string seat in new[] { "Japanese_Object_Cushion_Kneel_Single_Orange_A", "Park_Bench_Standard_A_Brown_B_Dark" })
            {
                File.WriteAllText(Path.Combine(world, "Area___" + seat + ".txt"), "150,60,1,1");
                // The onigiri file is rewritten on each pass because the previous pass ate the one
                // at 151,60.
                File.WriteAllText(Path.Combine(world, "Area___Food_Japanese_Onigiri.txt"), "148,60,1,1;151,60,1,1");
                string screen = Host_Run.Last_Screen(run.Run(Host_Run.load + "hold ui.gameplay.button_Up_Objs[0] 5; frames 30; "
                    + "hold ui.gameplay.button_Right_Objs[0] ui.gameplay.button_Action 5; frames 60; screen"));
                Assert.Contains("sprite Player_Leg_Full_Upper_Eat_Action_1", screen);
                Assert.Equal("148,60,1,1", run.File_Text("Save", "Creation", "World", "0", "Area___Food_Japanese_Onigiri.txt").Trim('\uFEFF'));
                // The seat file is deleted so that the next pass has only its own seat at 150,60.
                File.Delete(Path.Combine(world, "Area___" + seat + ".txt"));
            }
        }
    }
}
