// The building jobs as a person builds: a tile chosen in the toolbar (its empty slot opens the tile menu)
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
    public void Land_Joined_In_The_Air_Leaves_A_Row_Dug_Across_The_World_Dug()
    {
        // A saved world whose row 58 is dug out from end to end, as the game saves it (the rows under it, then row 59):
        // two land tiles (the tile menu's first) set side by side in the air join into one run, and row 58 stays out.
        using (Host_Run run = Host_Run.World("Nature_Element_Land_Plane_Grass_Light", "0,0,300,58;0,59,300,1"))
        {
            run.Run(Host_Run.load + "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type_Slot_Objs[0]; frames 10; tap ui.menu.tile.item_Slot_Objs[0]; frames 30; " +
                "tap @152,64; frames 5; tap @153,64; frames 60");
            Assert.Equal("0,0,300,58;0,59,300,1;152,64,2,1", run.File_Text("Save", "Creation", "World", "0", "Area___Nature_Element_Land_Plane_Grass_Light.txt").Trim('\uFEFF'));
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

    [Fact]
    public void A_Letter_Refused_Above_The_Worlds_Top_Leaves_The_World_Drawn()
    {
        // A saved world with land up to row 195 of its 200, the player on it and a letter (text depth) in the toolbar's
        // first slot: set above the top, it is refused (a marker there), and the redraw as the player walks goes on.
        using (Host_Run run = Host_Run.World("Nature_Element_Land_Plane_Grass_Light", "0,0,300,196"))
        {
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___Player_Position.txt"), "150,196");
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___Block_Slot.txt"), "Text_English_Black_Capital_A");
            Assert.DoesNotContain("Exception in", run.Run(Host_Run.load + "tap @150,200; frames 2; hold ui.gameplay.button_Right_Objs[0] 20"));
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

    [Fact]
    public void The_Player_Goes_Up_A_Playground_Stair()
    {
        // A saved world with a playground stair four tiles high on the player's column (150, rows 60 to 63).
        using (Host_Run run = Host_Run.World("Park_Playground_Orange_B_Stair_Left", "150,60,1,4"))
        {
            string[] s = Screens(run.Run(Host_Run.load + "screen; hold ui.gameplay.button_Up_Objs[0] 120; frames 5; screen"));
            Assert.Contains("label 150,60", s[0]);
            Assert.Contains("label 150,64", s[1]);
        }
    }

    [Fact]
    public void The_Player_Hides_In_An_Armoire_He_Opened()
    {
        // A saved world with a hiding armoire in front of the player: a tap opens it, he walks in, a tap on it hides him.
        using (Host_Run run = Host_Run.World("Home_Furniture_Armoire_Hide_Brown_B", "151,60,1,1"))
        {
            string[] s = Screens(run.Run(Host_Run.load + "tap ui.gameplay.button_Shovel_Root; tap @151,60; frames 5; screen; " +
                "hold ui.gameplay.button_Right_Objs[0] 20; frames 20; tap @151,60; frames 30; screen; frames 90"));
            Assert.Contains("sprite Tile_Armoire_Hide_Front_2", s[0]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Hide_", s[1]);
            // Hidden, he has shut it behind him.
            Assert.Equal("151,60,0,0", run.File_Text("Save", "Creation", "World", "0", "State___Home_Furniture_Armoire_Hide_Brown_B.txt").TrimStart('\uFEFF'));
        }
    }

    [Fact]
    public void Up_Seats_The_Player_On_A_Closestool_But_Not_On_A_Toilet_Cupboard_Or_Washer()
    {
        // A toilet cupboard on the player's cell, a washer and a closestool on the next two: Up on each in turn.
        using (Host_Run run = Host_Run.World("Home_Toilet_Cupboard_White_Single", "150,60,1,1", "Home_Toilet_Washer_White", "151,60,1,1", "Home_Toilet_Closestool_White_Front", "152,60,1,1"))
        {
            string up = "hold ui.gameplay.button_Up_Objs[0] 30; frames 5; value player.state; ", right = "hold ui.gameplay.button_Right_Objs[0] 10; frames 20; ";
            string o = run.Run(Host_Run.load + up + right + "value player.phy.position.tile; " + up + right + up);
            // 184: seated on the toilet (character.state._id.defecate.front.sit).
            Assert.Equal(new[] { "value player.state 0", "value player.state 0", "value player.state 184" }, o.Split('\n').Where(l => l.StartsWith("value player.state ")).ToArray());
            Assert.Contains("value player.phy.position.tile (151.0, 60.0)", o);
        }
    }

    [Fact]
    public void A_Train_Sent_Back_By_The_Track_Runs_Into_Its_Station_Facing_The_Way_It_Goes()
    {
        // A station on the player's cell and a piece of track on each side: Up boards, Action sets off the way he faces,
        // the track's end sends the train back, and it comes into the station and stops there facing back.
        using (Host_Run run = Host_Run.World("Tourist_Train_Station", "150,60,1,1", "Tourist_Train_Track", "149,60,1,1;151,60,1,1"))
        {
            string o = run.Run(Host_Run.load + "hold ui.gameplay.button_Up_Objs[0] 5; frames 5; value player.phy.direction; tap ui.gameplay.button_Action; frames 200; " +
                "value player.states._tourist_Train.step; value player.states._tourist_Train.position.x; value player.phy.direction");
            string[] d = o.Split('\n').Where(l => l.StartsWith("value player.phy.direction ")).ToArray();
            Assert.Contains("value player.states._tourist_Train.step 0", o);   // ready again (step.ready)
            Assert.Contains("value player.states._tourist_Train.position.x 150", o);
            Assert.Equal(-int.Parse(d[0].Split(' ')[2]), int.Parse(d[1].Split(' ')[2]));
        }
    }

    [Fact]
    public void A_Size_2_Clock_Takes_Two_By_Two_Cells_And_Is_Refused_Where_They_Are_Not_Free()
    {
        using (Host_Run run = Host_Run.World())
        {
            // From the tile menu: the objects (the type row's second page, fourth), the first size 2 clock (the items' second page, ninth).
            string m = "ui.menu.tile.";
            run.Run(Host_Run.load + "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap " + m + "type__Button__Page__Roots[1]; frames 10; tap " + m + "type_Slot_Objs[3]; frames 10; " +
                "tap " + m + "item__Button__Page__Roots[1]; frames 10; tap " + m + "item_Slot_Objs[8]; frames 30; tap @152,62; frames 5; tap @151,61; frames 5; tap @155,60; frames 30");
            // Set at 152,62 it covers 152-153 by 61-62: at 151,61 it would take the clock's 152,61, at 155,60 the ground's row 59.
            Assert.Equal("152,62,1,1", run.File_Text("Save", "Creation", "World", "0", "Area___Home_Object_Clock_Standard_Size_2_Circle_White_Red.txt").TrimStart('\uFEFF'));
        }
    }

    [Fact]
    public void A_Text_Tile_Shows_Saves_And_Loads_The_Typed_Letter()
    {
        using (Host_Run run = Host_Run.World())
        {
            // The text tiles are the last type (the menu's seventh page); choosing one opens the keyboard, of whose
            // text the first letter is kept.
            string menu = Host_Run.Last_Screen(run.Run(Host_Run.load + "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; " + string.Concat(Enumerable.Repeat("tap ui.menu.tile.type__Button__Page__Roots[1]; frames 3; ", 6)) +
                "tap ui.menu.tile.type_Slot_Objs[1]; frames 10; tap ui.menu.tile.item_Slot_Objs[0]; frames 10; type Abc; frames 10; tap @152,64; frames 60; " +
                "tap ui.gameplay.toolbar.slot_Objs[1]; frames 10; screen"));
            Assert.Contains("sprite UI_Menu_Close", menu);   // the menu opened again stays open: the keyboard is read once
            Assert.Equal("152,64,A", run.File_Text("Save", "Creation", "World", "0", "Area___Text_String_Standard_Black_Size_1.txt").Trim('\uFEFF'));
            string loaded = Host_Run.Last_Screen(run.Run(Host_Run.load + "screen"));
            Assert.Equal(2, loaded.Split('\n').Count(l => l == "label A"));   // the toolbar's slot and the tile
        }
    }

    [Fact]
    public void A_Refused_Marker_Left_Behind_By_A_Fall_Stops_No_Save()
    {
        // The player stands on a brick platform 30 rows above the ground; a table refused beside the one there, then
        // the platform dug away: the fall leaves the marker outside the display while it still shows, and a table
        // set after the fall is saved.
        using (Host_Run run = Host_Run.World("Nature_Element_Land_Plane_Grass_Light", "0,0,300,30", "Village_Brick_Standard_Brown_B_Platform_Light", "146,59,9,1",
            "Home_Furniture_Table_Circle_Wood_Size_2_Brown_B", "153,60,1,1"))
        {
            run.Run(Host_Run.load + "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type__Button__Page__Roots[1]; frames 3; " +
                "tap ui.menu.tile.type_Slot_Objs[2]; frames 10; tap ui.menu.tile.item_Slot_Objs[14]; frames 30; tap @152,60; frames 5; " +
                "tap ui.gameplay.toolbar.button_Eraser_Obj; tap @149,59; tap @150,59; frames 90; tap ui.gameplay.toolbar.slot_Objs[0]; frames 5; tap @146,35; frames 60");
            Assert.Equal("146,35,1,1;153,60,1,1", run.File_Text("Save", "Creation", "World", "0", "Area___Home_Furniture_Table_Circle_Wood_Size_2_Brown_B.txt").Trim('\uFEFF'));
        }
    }
}
