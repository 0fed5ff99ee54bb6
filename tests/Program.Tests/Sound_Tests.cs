// Issue 7's jobs as a person plays them, heard through the host's "sounds" command (the playing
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

            heard = Heard(run.Run("frames 150; sounds; tap text_Obj; frames 800; tap ui.message.button_Ok; frames 30; sounds"));
            Assert.Contains("sound bgm.title 0.00", heard[1]);
            Assert.Contains("sound bgm.gameplay 0.00", heard[2]);
            Assert.Contains("sound noise.morning 0.30", heard[2]);
        }
    }
}
