// Issue 5's jobs as a person builds: a tile chosen in the toolbar (its empty slot opens the tile menu)
// and set on the world beside the player, painted by dragging, erased, undone and redone, and loaded by
// the next start. One world is made for the class; each test starts from a copy of it.
using System;
using System.IO;
using System.Linq;
using Xunit;

public class Tile_Tests
{
    static readonly Lazy<string> world = new Lazy<string>(() =>
    {
        Host_Run run = new Host_Run();
        run.Run("frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 60");
        return run.save;
    });

    // The made world loaded, then the village's first tile (a brick) chosen into the toolbar's first slot.
    const string load = "frames 200; tap text_Obj; frames 830; ";
    const string choose = "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type_Slot_Objs[3]; frames 10; tap ui.menu.tile.item_Slot_Objs[0]; frames 30; ";

    static Host_Run Copy(out int x, out int y)
    {
        Host_Run run = new Host_Run();
        foreach (string f in Directory.GetFiles(world.Value, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(run.save, Path.GetRelativePath(world.Value, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        string[] p = run.File_Text("Save", "Creation", "World", "0", "Common___Player_Position.txt").Trim('\uFEFF', ' ', '\n').Split(',');
        x = int.Parse(p[0]);
        y = int.Parse(p[1]);
        return run;
    }
    static string Bricks(Host_Run run) { return run.File_Text("Save", "Creation", "World", "0", "Area___Village_Brick_Standard_Brown_B_Platform_Light.txt"); }
    // Taps on the two columns the player stands across (its x is on their border), in each given row.
    static string Taps(int x, params int[] rows) { return string.Concat(rows.Select(r => $"tap @{x - 1},{r}; tap @{x},{r}; ")); }
    static string[] Screens(string output) { return output.Split(new[] { "--- screen ---" }, StringSplitOptions.None).Skip(1).ToArray(); }

    [Fact]
    public void Place_Sets_Draws_And_Joins_A_Like_Tile()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            y += 4;   // a row in the air above the player
            string[] s = Screens(run.Run(load + choose + $"tap @{x + 2},{y}; frames 5; screen; tap @{x + 3},{y}; frames 5; screen"));
            Assert.Contains("sprite Tile_Brick_Single", s[0]);
            Assert.DoesNotContain("sprite Tile_Brick_Single", s[1]);
            Assert.Contains("sprite Tile_Brick_Left", s[1]);
            Assert.Contains("sprite Tile_Brick_Right", s[1]);
            Assert.Contains($"{x + 2},{y},2,1", Bricks(run));
        }
    }

    [Fact]
    public void Drag_Paints_The_Eraser_Removes_And_The_Dropper_Picks()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            y += 4;   // a row in the air above the player
            string[] s = Screens(run.Run(load + choose + $"drag @{x + 2},{y} @{x + 5},{y} 12; frames 5; screen; " +
                $"tap ui.gameplay.toolbar.button_Eraser_Obj; frames 5; tap @{x + 5},{y}; frames 5; screen; " +
                $"tap ui.gameplay.toolbar.button_Dropper_Obj; frames 5; tap @{x},{y - 8}; frames 60"));
            Assert.Equal(2, s[0].Split('\n').Count(l => l == "sprite Tile_Brick_Middle"));
            Assert.Equal(1, s[1].Split('\n').Count(l => l == "sprite Tile_Brick_Middle"));
            Assert.Contains($"{x + 2},{y},3,1", Bricks(run));
            Assert.Contains("Village_Brick_Standard_Brown_B_Platform_Light;Nature_Element_Land_Plane_Grass_Light;",
                run.File_Text("Save", "Creation", "World", "0", "Common___Block_Slot.txt"));
        }
    }

    [Fact]
    public void Undo_And_Redo_And_Holding_Undo_Repeats()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            y += 4;   // a row in the air above the player
            string[] s = Screens(run.Run(load + choose + $"tap @{x + 2},{y}; frames 5; tap @{x + 3},{y}; frames 5; " +
                "tap ui.gameplay.button_Backward_Root; frames 5; screen; tap ui.gameplay.button_Forward_Root; frames 5; screen; " +
                "hold ui.gameplay.button_Backward_Root 120; frames 60; screen"));
            Assert.Contains("sprite Tile_Brick_Single", s[0]);
            Assert.Contains("sprite Tile_Brick_Left", s[1]);
            Assert.DoesNotContain("sprite Tile_Brick", s[2]);
            Assert.Null(Bricks(run));
        }
    }

    [Fact]
    public void Tiles_Are_Saved_And_Come_Back_On_The_Next_Start()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            y += 4;   // a row in the air above the player
            run.Run(load + choose + $"tap @{x + 2},{y}; frames 5; tap @{x + 3},{y}; frames 60");
            Assert.Contains($"{x + 2},{y},2,1", Bricks(run));
            string next = Host_Run.Last_Screen(run.Run(load + "screen"));
            Assert.Contains("sprite Tile_Brick_Left", next);
            Assert.Contains("sprite Tile_Brick_Right", next);
        }
    }

    [Fact]
    public void The_Player_Stands_On_A_Placed_Block_And_Falls_Where_It_Is_Removed()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            // Ground three rows down is dug out and built again with the land tile (solid), then the rows above
            // it are dug away: the player falls onto the built blocks, then one row further where they are removed.
            string[] s = Screens(run.Run(load + "tap ui.gameplay.toolbar.button_Eraser_Obj; " + Taps(x, y - 3) +
                "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type_Slot_Objs[0]; frames 10; tap ui.menu.tile.item_Slot_Objs[0]; frames 30; " +
                Taps(x, y - 3) + "frames 5; screen; tap ui.gameplay.toolbar.button_Eraser_Obj; " + Taps(x, y + 1, y + 1, y, y, y - 1, y - 2) + "frames 60; screen; " +
                Taps(x, y - 3) + "frames 60; screen"));
            int[] rows = s.Select(t => int.Parse(System.Text.RegularExpressions.Regex.Match(t, $"label {x},(\\d+)").Groups[1].Value)).ToArray();
            Assert.True(rows[1] < rows[0] && rows[1] >= y - 3, string.Join(",", rows));
            Assert.Equal(rows[1] - 1, rows[2]);
        }
    }

    [Fact]
    public void A_Tile_That_Cant_Fit_Is_Refused_And_Nothing_Changes()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            y += 4;   // a row in the air above the player
            // The round wooden table of size 2 (the furniture's 15th item) is two tiles wide: set at x + 2, it
            // leaves no room for another at x + 1. The refused one shows only as a marker (Tile_Sprite__Cant_Add).
            string[] s = Screens(run.Run(load + "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type__Button__Page__Roots[1]; frames 3; " +
                "tap ui.menu.tile.type_Slot_Objs[2]; frames 10; tap ui.menu.tile.item_Slot_Objs[14]; frames 30; " +
                $"tap @{x + 2},{y}; frames 5; screen; tap @{x + 1},{y}; frames 5; screen; frames 60"));
            int[] tables = s.Select(t => t.Split('\n').Count(l => l == "sprite Tile_Table_Circle_Wood_2_Back")).ToArray();
            Assert.Equal(tables[0] + 1, tables[1]);
            Assert.Equal($"{x + 2},{y},1,1", run.File_Text("Save", "Creation", "World", "0", "Area___Home_Furniture_Table_Circle_Wood_Size_2_Brown_B.txt").Trim('\uFEFF'));
        }
    }

    // The ground three rows under the player dug out and built again with the village's item (a brick), then the
    // rows above it dug away: the row the player stands on after the fall, and the bricks' save file.
    static int Fall_Onto_Brick(Host_Run run, int x, int y, int item)
    {
        string[] s = Screens(run.Run(load + "tap ui.gameplay.toolbar.button_Eraser_Obj; " + Taps(x, y - 3) +
            $"tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type_Slot_Objs[3]; frames 10; tap ui.menu.tile.item_Slot_Objs[{item}]; frames 30; " +
            Taps(x, y - 3) + "tap ui.gameplay.toolbar.button_Eraser_Obj; " + Taps(x, y + 1, y + 1, y, y, y - 1, y - 2) + "frames 60; screen"));
        return int.Parse(System.Text.RegularExpressions.Regex.Match(s[0], $"label {x},(\\d+)").Groups[1].Value);
    }

    [Fact]
    public void The_Player_Stands_On_A_Solid_Brick()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            Assert.Equal(y - 2, Fall_Onto_Brick(run, x, y, 2));
            Assert.Contains($"{x - 1},{y - 3},2,1", run.File_Text("Save", "Creation", "World", "0", "Area___Village_Brick_Standard_Brown_B_Solid.txt"));
        }
    }

    [Fact]
    public void A_Platform_Catches_A_Falling_Player()
    {
        int x, y;
        using (Host_Run run = Copy(out x, out y))
        {
            Assert.Equal(y - 2, Fall_Onto_Brick(run, x, y, 0));
            Assert.Contains($"{x - 1},{y - 3},2,1", Bricks(run));
        }
    }
}
