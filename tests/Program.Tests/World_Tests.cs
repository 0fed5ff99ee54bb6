// The world jobs as a person plays them: the window (background, period, weather) and the zoom,
// read off the printed screen, the sounds and the save files.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Most tests start from an empty save. Some run the host a second time on the same save to check
/// what was written and what is loaded back.
/// </summary>
public class World_Tests
{
    /// <summary>
    /// This only reaches past the title. It is kept apart from skip so that later starts of an
    /// existing save, which show no tutorial, can reuse it.
    /// </summary>
    const string start = "frames 200; tap text_Obj; frames 800; ";
    /// <summary>
    /// The tutorial is skipped with a YES confirmation. Only the first start of an empty save needs
    /// this.
    /// </summary>
    const string skip = "tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 30; ";

    [Fact]
    public void Next_Start_Puts_The_Player_Where_They_Were()
    {
        using (Host_Run run = new Host_Run())
        {
            // Walked right for a while on the new world, then the game started again.
            string walked = Host_Run.Last_Screen(run.Run(start + skip + "hold ui.gameplay.button_Right_Objs[0] 200; frames 60; screen"));
            // The first label shaped like x,y is the player's position.
            string coord = Regex.Match(walked, @"label (\d+,\d+)").Groups[1].Value;
            // The position file must hold that same text exactly, with no trimming.
            Assert.Equal(coord, run.File_Text("Save", "Creation", "World", "0", "Common___Player_Position.txt"));

            // The player lands on the next start, and the landing's auto-save writes the tile they landed on.
            run.Run(start + "frames 60");
            // The second start runs no skip because the save already exists. The position file
            // still matches the first run's coordinate.
            Assert.Equal(coord, run.File_Text("Save", "Creation", "World", "0", "Common___Player_Position.txt"));
        }
    }

    [Fact]
    public void Window_Changes_Background_Period_And_Weather_Saved_And_Loaded_Back()
    {
        using (Host_Run run = new Host_Run())
        {
            // The storage drawer opened, then each tab of the window: the second background, night, rain.
            string first = run.Run(start + skip + "tap ui.gameplay.storage.button_Root; frames 20; " +
                "tap ui.gameplay.storage.button_Background_Obj; frames 20; tap ui.gameplay.window.button_Background_Objs[1]; frames 20; " +
                "tap ui.gameplay.storage.button_Period_Obj; frames 20; tap ui.gameplay.window.button_Period_Objs[2]; frames 60; " +
                "tap ui.gameplay.storage.button_Weather_Obj; frames 20; tap ui.gameplay.window.button_Weather_Objs[1]; frames 20; screen; sounds");
            // Background button 1 gives the second background, and period button 2 gives night.
            Assert.Contains("sprite Background_2_Night", Host_Run.Last_Screen(first));
            Assert.Contains("sound noise.rain", first);
            // The saved values are the indices of the buttons tapped: background 1, period 2,
            // weather 1.
            Assert.Equal("1", run.File_Text("Save", "Creation", "World", "0", "Common___Background.txt"));
            Assert.Equal("2", run.File_Text("Save", "Creation", "World", "0", "Common___Period.txt"));
            Assert.Equal("1", run.File_Text("Save", "Creation", "World", "0", "Common___Weather.txt"));

            // The window settings must come back from the save files alone on a fresh start.
            string second = run.Run(start + "frames 30; screen; sounds");
            Assert.Contains("sprite Background_2_Night", Host_Run.Last_Screen(second));
            Assert.Contains("sound noise.rain", second);
        }
    }

    [Fact]
    public void Zoom_Out_Shows_More_Of_The_World()
    {
        using (Host_Run run = new Host_Run())
        {
            // The split is on the printed screen header here, not on the echoed command. Index 1
            // is still the first screen.
            string[] screens = run.Run(start + skip + "screen; tap ui.gameplay.button_Zoom_Root; frames 40; screen; tap ui.gameplay.button_Zoom_Root; frames 40; screen")
                .Split(new[] { "--- screen ---" }, StringSplitOptions.None);
            // Counts the tile sprites drawn on one printed screen.
            Func<string, int> tiles = s => s.Split('\n').Count(l => l.StartsWith("sprite Tile_"));
            // The zoom button's label steps to 3 and then 4 on the two taps.
            Assert.Contains("\nlabel 3\n", screens[2]);
            Assert.Contains("\nlabel 4\n", screens[3]);
            // Each zoom step must draw strictly more tiles than the one before.
            Assert.True(tiles(screens[1]) < tiles(screens[2]) && tiles(screens[2]) < tiles(screens[3]));
        }
    }

    /// <summary>
    /// Opens the main menu's WORLD page. Slot then picks an action on it.
    /// </summary>
    const string world = "tap ui.gameplay.button_Menu_Obj; frames 20; tap ui.menu.button_1_Button_Objs[0]; frames 20; ";
    /// <summary>
    /// Picks an action button on the WORLD page (1 saves, 2 loads and 3 deletes, as the test below
    /// uses them) and applies it to the first slot.
    /// </summary>
    static string Slot(int button) { return "tap ui.menu.button_2_Button_Objs[" + button + "]; frames 20; tap ui.menu.world.data_Slot_Objs[0]; frames 10; tap ui.menu.button_Bottom; frames 20; "; }
    /// <summary>
    /// Reads a file of world folder id. A null result means the file does not exist.
    /// </summary>
    string World_File(Host_Run run, string id, string name) { return run.File_Text("Save", "Creation", "World", id, name); }

    [Fact]
    public void World_Menu_Saves_Loads_And_Deletes_A_Slot()
    {
        using (Host_Run run = new Host_Run())
        {
            // Saved to the first slot; then night through the window; then the slot loaded back (YES), then deleted (YES).
            string[] screens = run.Run(start + skip + world + Slot(1) + "frames 80; screen; tap ui.menu.close_Obj; frames 20; tap ui.menu.close_Obj; frames 20; tap ui.menu.close_Obj; frames 20; " +
                "tap ui.gameplay.storage.button_Root; frames 20; tap ui.gameplay.storage.button_Period_Obj; frames 20; tap ui.gameplay.window.button_Period_Objs[2]; frames 60; " +
                "tap ui.gameplay.storage.button_Root; frames 20; screen; " + world + Slot(2) + "tap ui.message.button_Yes; frames 800; screen; " +
                "frames 30; " + world + Slot(3) + "tap ui.message.button_Yes; frames 100; screen")
                .Split(new[] { "--- screen ---" }, StringSplitOptions.None);
            // After the save, the first slot shows the world's size, 300 by 200.
            Assert.Contains("label 300 * 200", screens[1]);
            Assert.Contains("sprite Background_1_Night", screens[2]);
            // No slot sprites means the menus were fully closed before the night screen.
            Assert.DoesNotContain("sprite UI_Menu_Data_Slot_", screens[2]);
            // Loading slot 1 brings back the morning that was saved before night was picked.
            Assert.Contains("sprite Background_1_Morning", screens[3]);
            // The loaded world replaces world 0, so its period file is back to 0.
            Assert.Equal("0", World_File(run, "0", "Common___Period.txt"));
            Assert.Contains("label DELETED", screens[4]);
            // Deleting the first slot removes the files of world folder 1.
            Assert.Null(World_File(run, "1", "Common___World_Size.txt"));
        }
    }

    [Fact]
    public void World_Menu_Buys_A_Slot_And_Makes_A_New_World_Of_Chosen_Terrain_Geology_And_Size()
    {
        using (Host_Run run = new Host_Run())
        {
            // A fourth slot bought (the "add" slot, then BUY); a save to the first (its snapshot made); then a new world: nature terrain, snow, width 200 (one decrease).
            string output = run.Run(start + skip + world + "tap ui.menu.button_2_Button_Objs[1]; frames 20; tap ui.menu.world.data_Slot_Objs[3]; frames 20; " +
                "tap ui.message.unlock_Button_Buy_Obj; frames 30; screen; tap ui.menu.world.data_Slot_Objs[0]; frames 10; tap ui.menu.button_Bottom; frames 80; tap ui.menu.close_Obj; frames 20; tap ui.menu.button_2_Button_Objs[0]; frames 20; " +
                "tap ui.menu.world.new_Button_Objs[0]; frames 20; tap ui.menu.world.new_Terrain_Button_Objs[1]; frames 10; tap ui.menu.button_Bottom; frames 20; " +
                "tap ui.menu.world.new_Button_Objs[1]; frames 20; tap ui.menu.world.new_Geology_Button_Objs[4]; frames 10; tap ui.menu.button_Bottom; frames 20; " +
                "tap ui.menu.world.new_Button_Objs[2]; frames 20; tap ui.menu.world.world_Size_Button_Width_Decrease; frames 10; tap ui.menu.button_Bottom; frames 20; " +
                "tap ui.menu.button_Bottom; frames 20; tap ui.message.button_Yes; frames 900");
            // Only the first screen is taken, the one printed right after the slot was bought.
            string bought = output.Split(new[] { "--- screen ---" }, StringSplitOptions.None)[1];
            Assert.Contains("\nlabel 4\n", bought);
            Assert.Contains("\nlabel 99\n", bought);
            // Saving to the first slot writes its snapshot as a PNG in world folder 1.
            Assert.NotNull(World_File(run, "1", "Common___Title.png"));
            // The new world replaces world 0. One width decrease from the 300 by 200 seen above
            // gives 200,200.
            Assert.Equal("200,200", World_File(run, "0", "Common___World_Size.txt"));
            // Choosing snow geology writes a snow land area file.
            Assert.NotNull(World_File(run, "0", "Area___Nature_Element_Land_Plane_Snow.txt"));
        }
    }

    [Fact]
    public void Zoom_Scales_The_View_Mask_Which_The_Setting_Hides()
    {
        using (Host_Run run = new Host_Run())
        {
            // Zoomed to 1.5, then on through 2 back round to 0.75; then the mask turned off in the graphic settings.
            const string zoom = "tap ui.gameplay.button_Zoom_Root; frames 40; ";
            // The tree is dumped after zero, one and three zoom taps, and again after the graphic
            // setting is toggled.
            string[] trees = run.Run(start + skip + "tree; " + zoom + "tree; " + zoom + zoom + "tree; tap ui.gameplay.button_Menu_Obj; frames 20; " +
                "tap ui.menu.button_1_Button_Objs[4]; frames 20; tap ui.menu.button_1_Button_Objs[2]; frames 20; tap ui.menu.toggle_2_Button_Roots[2]; frames 20; tree")
                .Split(new[] { "> tree" }, StringSplitOptions.None);
            // Captures the line under the view mask node, which holds its active flag and scale.
            Func<string, string> mask = t => Regex.Match(t, @"view_Mask \(Camera__View_Mask\)\n *(pivot.*)\n").Groups[1].Value;
            // At the starting zoom no scale is printed.
            Assert.Equal("pivot (UISprite)", mask(trees[1]));
            Assert.Equal("pivot (UISprite) scale 1.5,1.5", mask(trees[2]));
            Assert.Equal("pivot (UISprite) scale 0.75,0.75", mask(trees[3]));
            // The setting only marks the mask inactive. Its last scale of 0.75 is kept.
            Assert.Equal("pivot (UISprite) [inactive] scale 0.75,0.75", mask(trees[4]));
        }
    }

    [Fact]
    public void World_Menu_Refuses_A_Slot_Without_Enough_Candy()
    {
        using (Host_Run run = new Host_Run())
        {
            // A first play (the tutorial's 100 candies given), then the candies spent: the saved count set to 0.
            run.Run(start + skip);
            // The prefs file is rewritten between the two runs, so the next start reads a balance
            // of 0.
            string prefs = System.IO.Path.Combine(run.save, "playerprefs.txt");
            System.IO.File.WriteAllText(prefs, run.File_Text("playerprefs.txt").Replace("Candy\ti\t100", "Candy\ti\t0"));
            // The "add" slot, BUY (refused), NO (back to the buy dialog), BUY, YES (the get-candy page).
            string[] screens = run.Run(start + world + "tap ui.menu.button_2_Button_Objs[1]; frames 20; tap ui.menu.world.data_Slot_Objs[3]; frames 20; " +
                "tap ui.message.unlock_Button_Buy_Obj; frames 20; screen; tap ui.message.button_No; frames 20; screen; " +
                "tap ui.message.unlock_Button_Buy_Obj; frames 20; tap ui.message.button_Yes; frames 20; screen")
                .Split(new[] { "--- screen ---" }, StringSplitOptions.None);
            // With 0 candies the buy is refused, and the dialog asks to go and get candies.
            Assert.Contains("label CANDY NOT ENOUGH\nlabel GO TO GET CANDYS NOW?", screens[1]);
            Assert.Contains("label BUY A DATA SLOT?", screens[2]);
            // NO goes back to the buy dialog without the refusal text.
            Assert.DoesNotContain("CANDY NOT ENOUGH", screens[2]);
            Assert.Contains("label GET CANDYS", screens[3]);
            // The balance stays at 0 through the refused purchase.
            Assert.Contains("Candy\ti\t0", run.File_Text("playerprefs.txt"));
            // No Slot_Number key is written, so no slot was added.
            Assert.DoesNotContain("Slot_Number", run.File_Text("playerprefs.txt"));
        }
    }
}
