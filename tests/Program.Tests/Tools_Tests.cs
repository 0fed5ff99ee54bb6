// Issue 10's jobs as a person plays them: the gameplay tools, gadgets, instruments and table games.
using System;
using System.IO;
using Xunit;

public class Tools_Tests
{
    // Into the main scene from the title, with the tutorial skipped (a new world).
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";

    [Fact]
    public void Photo_Is_Taken_Saved_To_The_Album_And_Paged()
    {
        using (Host_Run run = new Host_Run())
        {
            string[] screens = run.Run(start + "tap ui.gameplay.storage.button_Root; tap ui.gameplay.storage.button_Toggle_Obj; " +
                "tap ui.gameplay.storage.button_Take_Photo_Obj; frames 60; screen; tap ui.gameplay.photo.menu_Cls.button_Album_Obj; " +
                "tap ui.gameplay.photo.menu_Cls.share__Page__Roots[1]; screen").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label PHOTO", screens[1]);
            Assert.Contains("label 1 / 2", screens[1]);
            Assert.Contains("label SAVED TO THE ALBUM.", screens[2]);
            Assert.Contains("label 2 / 2", screens[2]);
            Assert.Single(Directory.GetFiles(Path.Combine(run.save, "Photo"), "*.png"));
        }
    }
}
