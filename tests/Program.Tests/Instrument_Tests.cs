// The instruments as a person plays them: the world made by a first run is flattened and the
// instrument written beside the player (as Character_Tests does for the piano), the player turns right and
// presses up, the panel opens, and a tap on one of its keys, drums or bells plays its note. A held note
// (vibraphone, trumpet) stops when the finger lifts, so it shows on the screen as the player's note.
using System;
using System.IO;
using Xunit;

public class Instrument_Tests
{
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 100; ";
    const string load = "frames 200; tap text_Obj; frames 830; ";

    static string World(Host_Run run) { return Path.Combine(run.save, "Save", "Creation", "World", "0"); }

    // Tiles "name:x" on the ground row 60, the player at 150,60.
    [Theory]
    [InlineData("Stage_Vibraphone_Brown_B:150", "vibraphone.cls.key_Objs[2]", "sprite Effect_Musical_Note")]
    [InlineData("Stage_Drum_Kit_Red:150", "drum_Kit.cls.tom_Snare_Collider_Obj", "sound se.drum_Kit.self.snare")]
    [InlineData("Japanese_Object_Taiko_Standard_Red_Orange_Red:150", "taiko.cls.Collider_Obj", "sound se.taiko.dong")]
    [InlineData("Japanese_Object_Cushion_Kneel_Single_Red:150 Japanese_Object_Temple_Block_Red_Right:151", "temple_Block.cls.block_Collider_Objs[0]", "sound se.temple_Block")]
    public void Play_A_Tile_Instrument(string tiles, string part, string note)
    {
        using (Host_Run run = new Host_Run())
        {
            run.Run(start);
            foreach (string f in Directory.GetFiles(World(run), "Area___*")) File.Delete(f);
            File.WriteAllText(Path.Combine(World(run), "Area___Nature_Element_Land_Plane_Grass_Light.txt"), "0,0,300,60");
            foreach (string t in tiles.Split(' '))
                File.WriteAllText(Path.Combine(World(run), "Area___" + t.Split(':')[0] + ".txt"), t.Split(':')[1] + ",60,1,1");
            File.WriteAllText(Path.Combine(World(run), "Common___Player_Position.txt"), "150,60");
            string[] s = run.Run(load + "tap ui.gameplay.button_Right_Objs[0]; frames 10; hold ui.gameplay.button_Up_Objs[0] 5; frames 30; sounds; screen; "
                + "tap ui.gameplay." + part + "; sounds; screen").Split(new[] { "> sounds" }, StringSplitOptions.None);
            Assert.DoesNotContain(note, s[1]);
            Assert.Contains(note, s[2]);
        }
    }

    // The upper button held with a key, both lifted in the same frame: the upper note struck stops.
    [Theory]
    [InlineData("Stage_Vibraphone_Brown_B", "vibraphone.cls.key_Objs[0]", "vibraphone", "se.vibraphone.self.c_4")]
    [InlineData("Stage_Piano_Standard_Black_Front", "piano.cls.key_White_Objs[0]", "piano", "se.piano.self.c_5")]
    public void A_Note_Played_With_The_Upper_Button_Stops_When_Both_Lift(string tile, string key, string panel, string note)
    {
        using (Host_Run run = Host_Run.World(tile, "150,60,1,1"))
        {
            string output = run.Run(Host_Run.load + "tap ui.gameplay.button_Right_Objs[0]; frames 10; hold ui.gameplay.button_Up_Objs[0] 5; frames 30; "
                + "hold ui.gameplay." + panel + ".cls.button_Upper_Obj ui.gameplay." + key + " 5; sounds");
            Assert.DoesNotContain("not touched", output);
            Assert.DoesNotContain(note, output.Substring(output.LastIndexOf("> sounds")));
        }
    }

    [Fact]
    public void Play_The_Trumpet()
    {
        using (Host_Run run = new Host_Run())
        {
            run.Run(start);
            string dressing = Path.Combine(World(run), "Common___Dressing.txt");
            File.WriteAllText(dressing, File.ReadAllText(dressing).Replace("Handheld:Empty_Standard", "Handheld:Trumpet_Golden"));
            string[] s = run.Run(load + "tap ui.gameplay.button_Action; frames 5; screen; hold ui.gameplay.trumpet.cls.trumpet_Mouthpiece_Obj 3; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Leg_Full_Upper_Trumpet_Standard", s[1]);
            Assert.DoesNotContain("sprite Effect_Musical_Note", s[1]);
            Assert.Contains("sprite Effect_Musical_Note", s[2]);
        }
    }
}
