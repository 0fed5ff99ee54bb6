// The start's jobs as a person plays them: the start (title, loading, the world made and then loaded
// again) and the Android back key.
using System;
using System.Linq;
using Xunit;

public class Start_Tests
{
    const string hud = "sprite UI_Gameplay_Network_Single";
    // Into the main scene with a tap on the title; the first start's tutorial skipped (its skip button, then YES).
    const string start = "frames 200; tap text_Obj; ";
    const string skip = "tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";

    // The loading as it is seen: the screen every 20 frames.
    static string Watch(int times) { return string.Concat(Enumerable.Repeat("frames 20; screen; ", times)); }

    [Fact]
    public void Start_Makes_The_World_And_The_Next_Start_Loads_It()
    {
        using (Host_Run run = new Host_Run())
        {
            string first = run.Run("frames 200; screen; tap text_Obj; " + Watch(40) + skip + "screen");
            Assert.Contains("sprite Title_Logo_English", first);
            Assert.Contains("label CREATING A NEW WORLD", first);
            Assert.Contains(hud, Host_Run.Last_Screen(first));
            Assert.NotNull(run.File_Text("Save", "Creation", "World", "0", "Common___World_Size.txt"));

            string second = run.Run(start + Watch(40) + "frames 30; screen");
            Assert.DoesNotContain("CREATING A NEW WORLD", second);
            Assert.Contains(hud, Host_Run.Last_Screen(second));
        }
    }

    [Fact]
    public void Back_Key_Hides_The_Gameplay_Screen_And_Closes_The_Menu()
    {
        using (Host_Run run = new Host_Run())
        {
            // The gameplay screen hides and comes back; the main menu's WORLD page goes back to the main menu, which closes.
            string[] screens = run.Run(start + "frames 800; " + skip + "back; screen; back; screen; tap ui.gameplay.button_Menu_Obj; frames 30; "
                + "tap ui.menu.button_1_Button_Objs[0]; frames 30; screen; back; frames 30; screen; back; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.DoesNotContain(hud, screens[1]);
            Assert.Contains(hud, screens[2]);
            Assert.Contains("label SAVE", screens[3]);
            Assert.Contains("label MAIN MENU", screens[4]);
            Assert.DoesNotContain("label SAVE", screens[4]);
            Assert.DoesNotContain("MAIN MENU", screens[5]);
            Assert.Contains(hud, screens[5]);
        }
    }

    [Fact]
    public void A_Door_Kept_In_The_Toolbar_Is_Drawn_On_The_Next_Start()
    {
        using (Host_Run run = Host_Run.World())
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___Block_Slot.txt"), "Home_Door_Standard_A_Brown_B_Light;");
            string screen = Host_Run.Last_Screen(run.Run(Host_Run.load + "screen"));
            Assert.DoesNotContain("DRAWING THE GRID", screen);
            Assert.Contains("sprite Tile_Door_Standard_A", screen);
        }
    }
}
