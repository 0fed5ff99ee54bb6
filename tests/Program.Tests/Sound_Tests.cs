// The sound jobs as a person plays them, heard through the host's "sounds" command (the playing
// sources: clip, volume).
using System;
using Xunit;

public class Sound_Tests
{
    const string start = "frames 200; tap text_Obj; frames 800; ";
    const string skip = "tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 30; ";

    static string[] Heard(string output) { return output.Split(new[] { "--- sounds ---" }, StringSplitOptions.None); }

    [Fact]
    public void Title_Music_Fades_Out_On_The_Tap_And_The_Gameplay_Music_Plays()
    {
        using (Host_Run run = new Host_Run())
        {
            string[] heard = Heard(run.Run("frames 150; sounds; tap text_Obj; frames 5; sounds; frames 100; sounds; frames 700; sounds"));
            Assert.Contains("sound bgm.title 0.80", heard[1]);
            Assert.Contains("sound bgm.title 0.6", heard[2]);
            Assert.DoesNotContain("bgm.title", heard[3]);
            Assert.Contains("sound bgm.gameplay 0.80", heard[4]);
        }
    }

    [Fact]
    public void Sound_Setting_Changes_The_Volumes_And_Holds_On_The_Next_Start()
    {
        using (Host_Run run = new Host_Run())
        {
            // Menu, setting, sound; the music slider dragged to its left end, the noise one to the third step.
            string[] heard = Heard(run.Run(start + skip + "tap ui.gameplay.button_Menu_Obj; frames 20; tap ui.menu.button_1_Button_Objs[4]; frames 20; " +
                "tap ui.menu.button_1_Button_Objs[0]; frames 20; sounds; drag ui.menu.slider_Bar_Objs[0] 600,360 5; frames 5; " +
                "drag ui.menu.slider_Bar_Objs[2] 648,360 5; frames 5; sounds"));
            Assert.Contains("sound bgm.gameplay 0.80", heard[1]);
            Assert.Contains("sound noise.morning 1.00", heard[1]);
            Assert.Contains("sound bgm.gameplay 0.00", heard[2]);
            Assert.Contains("sound noise.morning 0.30", heard[2]);

            heard = Heard(run.Run("frames 150; sounds; tap text_Obj; frames 830; sounds"));
            Assert.Contains("sound bgm.title 0.00", heard[1]);
            Assert.Contains("sound bgm.gameplay 0.00", heard[2]);
            Assert.Contains("sound noise.morning 0.30", heard[2]);
        }
    }

    // Host_Run's saved world with an old clock where given.
    static Host_Run World(string clock) { return Host_Run.World("Home_Object_Clock_Old_Hang_Brown_B_Light", clock); }
    const string load = Host_Run.load + "sounds; ";

    [Fact]
    public void Clock_Pendulum_Plays_On_Screen_And_Stops_When_It_Leaves_Or_Is_Removed()
    {
        using (Host_Run run = World("170,60,1,1"))
        {
            // The player walks left until the clock, 20 tiles right, is out of the view.
            string[] heard = Heard(run.Run(load + "hold ui.gameplay.button_Left_Objs[0] 400; frames 10; sounds"));
            Assert.Contains("sound noise.clock_Pendulum 1.00", heard[1]);
            Assert.DoesNotContain("clock_Pendulum", heard[2]);
        }
        using (Host_Run run = World("152,60,1,1"))
        {
            // Cut in the edit mode: the clock chosen, CUT, OK, quit.
            string edit = "ui.gameplay.tile_Edit.cls.";
            string[] heard = Heard(run.Run(load + "tap ui.gameplay.storage.button_Root; tap ui.gameplay.storage.button_Edit_Mode_Obj; drag @152,60 @152,60 1; " +
                "tap " + edit + "button_Objs[3]; tap " + edit + "button_Ok_Obj; tap " + edit + "button_Quit_Root; frames 30; sounds"));
            Assert.Contains("sound noise.clock_Pendulum 1.00", heard[1]);
            Assert.DoesNotContain("clock_Pendulum", heard[2]);
        }
    }
}
