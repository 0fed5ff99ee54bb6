// Issue 17's jobs whose parts sit under the object that the game turns off, as a person plays them: hide and
// the shovel, the storage drawer's pages and its window, the weather's layers.
using System;
using System.IO;
using Xunit;

public class Parts_Tests
{
    // Into a saved world (Host_Run.World), where no notice opens.
    const string load = "frames 200; tap text_Obj; frames 600; ";
    const string drawer = "tap ui.gameplay.storage.button_Root; frames 5; ";
    static string[] Screens(string output) { return output.Split(new[] { "> screen" }, StringSplitOptions.None); }

    [Fact]
    public void Hide_And_The_Shovel_Take_The_Toolbar_Off_The_Screen()
    {
        using (Host_Run run = Host_Run.World())
        {
            // A brick in the toolbar's first slot, which is chosen.
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___Block_Slot.txt"), "Village_Brick_Standard_Brown_B_Platform_Light");
            string output = run.Run(load + "screen; tap ui.gameplay.button_Shovel_Root; frames 5; screen; tap ui.gameplay.toolbar.button_Eraser_Obj; frames 5; " +
                "value ui.gameplay.toolbar.slot.id.select; tap ui.gameplay.button_Shovel_Root; frames 5; screen; " + drawer +
                "tap ui.gameplay.storage.button_Hide_Obj; frames 5; screen");
            string[] s = Screens(output);
            Assert.Contains("sprite Tile_Village_Brick_Standard", s[1]);
            Assert.DoesNotContain("sprite Tile_Village_Brick_Standard", s[2]);
            // The eraser, gone with the toolbar, is not taken.
            Assert.Contains("value ui.gameplay.toolbar.slot.id.select 0", output);
            Assert.Contains("sprite Tile_Village_Brick_Standard", s[3]);
            Assert.DoesNotContain("sprite Tile_Village_Brick_Standard", s[4]);
            Assert.DoesNotContain("sprite UI_Gameplay_Network_Single", s[4]);
        }
    }

    [Fact]
    public void Storage_Drawer_Shows_Its_Two_Pages_And_Their_Buttons_Only_While_Open()
    {
        using (Host_Run run = Host_Run.World())
        {
            // Weather (page 1) tapped with the drawer closed, then open on page 2, then on page 1; then the drawer closed.
            string weather = "tap ui.gameplay.storage.button_Weather_Obj; frames 5; screen; ";
            string[] s = Screens(run.Run(load + weather + drawer + "screen; tap ui.gameplay.storage.button_Toggle_Obj; frames 5; " + weather +
                "tap ui.gameplay.storage.button_Toggle_Obj; frames 5; " + weather + drawer + "screen"));
            Assert.DoesNotContain("label Weather", s[1]);
            Assert.Contains("label 1\n", s[2]);
            Assert.Contains("label 2\n", s[3]);
            Assert.DoesNotContain("label Weather", s[3]);
            Assert.Contains("label 1\nlabel Weather\n", s[4]);
            // The window leaves with the drawer.
            Assert.DoesNotContain("label Weather", s[5]);
        }
    }

    [Fact]
    public void Snow_Leaf_Sakura_And_Glow_Each_Show()
    {
        using (Host_Run run = Host_Run.World())
        {
            // A lower world, so that the player (row 60) stands above its horizon, under the sky.
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___World_Size.txt"), "300,100");
            string layers = "";
            foreach (string w in new[] { "3 snow", "4 leaf", "5 sakura", "6 glow" })
                layers += "tap ui.gameplay.window.button_Weather_Objs[" + w.Split(' ')[0] + "]; frames 5; value bg.weather." + w.Split(' ')[1] + ".root.activeInHierarchy; ";
            string output = run.Run(load + drawer + "tap ui.gameplay.storage.button_Weather_Obj; frames 5; " + layers + "value bg.weather.snow.root.activeInHierarchy");
            foreach (string w in new[] { "snow", "leaf", "sakura", "glow" })
                Assert.Contains("value bg.weather." + w + ".root.activeInHierarchy True", output);
            Assert.Contains("value bg.weather.snow.root.activeInHierarchy False", output);
        }
    }
}
