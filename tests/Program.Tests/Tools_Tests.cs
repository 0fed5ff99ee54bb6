// The tool jobs as a person plays them: the gameplay tools, gadgets, instruments and table games.
using System;
using System.IO;
using Xunit;

/// <summary>
/// Each test feeds Host_Run one script of semicolon-separated steps (tap, drag, hold, frames,
/// screen, sounds, tree, value) and then checks the printed output or the save files. Splitting the
/// output on "&gt; screen" leaves the text before the first screen at index 0, so index 1 holds the
/// first screen's output.
/// </summary>
public class Tools_Tests
{
    // Into the main scene from the title, with the tutorial skipped (a new world).
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";

    /// <summary>
    /// The clock's tile name serves twice: it picks the tile that Host_Run.World places, and it
    /// names the Area___ save file that the asserts read back.
    /// </summary>
    const string clock = "Home_Object_Clock_Standard_Size_1_Circle_White_Red";

    [Fact]
    public void Tile_Edit_Moves_Copies_And_Cuts_And_The_Save_Follows()
    {
        using (Host_Run run = Host_Run.World(clock, "152,60,1,1"))
        {
            string edit = "ui.gameplay.tile_Edit.cls.";
            // After the drawer's edit mode is opened, the one-cell drag at 152,60 selects the
            // clock. Each later group picks a tool button, drags where needed and confirms with
            // button_Ok_Obj. The third group first reselects the cell at 153 and then uses
            // button_Objs[3].
            run.Run(Host_Run.load + "tap ui.gameplay.storage.button_Root; tap ui.gameplay.storage.button_Edit_Mode_Obj; drag @152,60 @152,60 1; " +
                "tap " + edit + "button_Objs[1]; drag @151,60 @152,60 2; tap " + edit + "button_Ok_Obj; " +
                "tap " + edit + "button_Objs[2]; tap " + edit + "button_Ok_Obj; " +
                "tap " + edit + "button_Objs[0]; drag @153,60 @153,60 1; tap " + edit + "button_Objs[3]; tap " + edit + "button_Ok_Obj; " +
                "tap " + edit + "button_Quit_Root; frames 30");
            // Moved from 152 to 153, copied to 154, then cut at 153.
            Assert.Equal("154,60,1,1", run.File_Text("Save", "Creation", "World", "0", "Area___" + clock + ".txt").TrimStart('\uFEFF'));
        }
    }

    [Fact]
    public void Tile_Edit_A_Short_Drag_Moves_From_The_Cell_Touched_And_A_Refused_Move_Or_Copy_Keeps_The_Selection()
    {
        // Clocks at 152 and 154: the one at 152, dragged one cell on (touched down at 150, let go at 151), moves to 153;
        // moved one more onto the clock at 154, it stays, and so does the selection around it; so too when copied onto it.
        using (Host_Run run = Host_Run.World(clock, "152,60,1,1;154,60,1,1"))
        {
            // This is the same edit-panel prefix as the test above, used for the same button
            // paths.
            string edit = "ui.gameplay.tile_Edit.cls.";
            // button_Objs[1] with the drag from 150 to 151 runs twice. The first run moves the
            // clock from 152 to 153. The second run targets the cell already taken at 154. The
            // value step prints the selection's left edge before the panel is closed.
            string o = run.Run(Host_Run.load + "tap ui.gameplay.storage.button_Root; tap ui.gameplay.storage.button_Edit_Mode_Obj; drag @152,60 @152,60 1; " +
                "tap " + edit + "button_Objs[1]; drag @150,60 @151,60 1; tap " + edit + "button_Ok_Obj; " +
                "tap " + edit + "button_Objs[1]; drag @150,60 @151,60 1; tap " + edit + "button_Ok_Obj; " +
                "tap " + edit + "button_Objs[2]; tap " + edit + "button_Ok_Obj; value ui.gameplay.tile_Edit._select.left; " +
                "tap " + edit + "button_Quit_Root; frames 30");
            // The area file holds one run that starts at 153 and is 2 cells wide: the moved clock
            // and the one left at 154. A third cell would show that the refused copy had gone
            // through.
            Assert.Equal("153,60,2,1", run.File_Text("Save", "Creation", "World", "0", "Area___" + clock + ".txt").TrimStart('\uFEFF'));
            // A left edge of 153 means the refused move and copy left the selection where the
            // first move put it.
            Assert.Contains("value ui.gameplay.tile_Edit._select.left 153", o);
        }
    }

    [Fact]
    public void Photo_Is_Taken_Saved_To_The_Album_And_Paged()
    {
        // A bare Host_Run starts with no save, so the script begins with the title and tutorial
        // steps in start.
        using (Host_Run run = new Host_Run())
        {
            // The photo is taken from the storage drawer's toggle panel. The album is then opened
            // and its second page picked.
            string[] screens = run.Run(start + "tap ui.gameplay.storage.button_Root; tap ui.gameplay.storage.button_Toggle_Obj; " +
                "tap ui.gameplay.storage.button_Take_Photo_Obj; frames 60; screen; tap ui.gameplay.photo.menu_Cls.button_Album_Obj; " +
                "tap ui.gameplay.photo.menu_Cls.share__Page__Roots[1]; screen").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label PHOTO", screens[1]);
            // Right after the photo is taken, the pager reads 1 of 2. The album's second page then
            // reads 2 of 2.
            Assert.Contains("label 1 / 2", screens[1]);
            Assert.Contains("label SAVED TO THE ALBUM.", screens[2]);
            Assert.Contains("label 2 / 2", screens[2]);
            // Exactly one PNG sits in the Photo folder, so taking and then paging the album wrote
            // one file and no duplicate.
            Assert.Single(Directory.GetFiles(Path.Combine(run.save, "Photo"), "*.png"));
        }
    }

    [Fact]
    public void A_Shared_Photo_Completes_Its_Task_Still_After_A_Restart()
    {
        using (Host_Run run = Host_Run.World())
        {
            // The first run only takes and shares the photo.
            run.Run(Host_Run.load + "tap ui.gameplay.storage.button_Root; tap ui.gameplay.storage.button_Toggle_Obj; " +
                "tap ui.gameplay.storage.button_Take_Photo_Obj; frames 60; tap ui.gameplay.photo.menu_Cls.share_Button_Large__Root; frames 10");
            // The second run starts the host again on the same save. Only the completion that was
            // written to disk can show up on the task list.
            string tasks = Host_Run.Last_Screen(run.Run(Host_Run.load + "tap ui.gameplay.button_Menu_Obj; frames 30; tap ui.menu.button_1_Button_Objs[3]; frames 30; screen"));
            // The status of each task in order: the fifth is the share-photo task's.
            Assert.Contains("label PLAY MULTIPLAYER\nlabel INCOMPLETED\nlabel INCOMPLETED\nlabel INCOMPLETED\nlabel INCOMPLETED\nlabel COMPLETED\n", tasks);
        }
    }

    [Fact]
    public void Clock_Calendar_Compass_And_Eye_Test_Open_From_Their_Tiles_Show_And_Close()
    {
        // The tiles sit at 152 (clock), 151 (calendar), 149 (compass) and 148 (eye test), all left
        // of the player at 150.
        using (Host_Run run = Host_Run.World(clock, "152,60,1,1", "Home_Object_Calendar_Month_Red", "151,60,1,1", "School_Compass_White", "149,60,1,1", "School_Eye_Test_Paper", "148,60,1,1"))
        {
            // The shovel's toolbar, on at the start, is closed so that taps reach the tiles.
            string g = "ui.gameplay.";
            // Each tile is tapped, checked while its panel is open, and closed before the next
            // tap. The eye test is checked through the tree dump instead of a screen.
            string output = run.Run(Host_Run.load + "tap " + g + "button_Shovel_Root; tap @152,60; tap " + g + "clock.cls.button_O_Clock_Three_Objs[0]; sounds; tap " + g + "clock.cls.button_Close_Obj; " +
                "tap @151,60; screen; tap " + g + "calendar.cls.button_Close_Obj; tap @149,60; screen; tap " + g + "compass.cls.button_Close_Obj; " +
                "tap @148,60; tree; tap " + g + "eye_Test_Paper.cls.button_Close_Obj; frames 5; screen");
            string[] s = output.Split(new[] { "> screen" }, StringSplitOptions.None);
            // The trailing space makes the sound's value match exactly 2 and not a longer number
            // that starts with 2.
            Assert.Contains("sound voice_O_Clocks_English 2 ", output);
            // The expected month and year come from the test machine's clock at run time. The
            // month is printed with the invariant culture and upper-cased.
            Assert.Contains("label " + DateTime.Now.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture).ToUpperInvariant(), s[1]);
            Assert.Contains("label " + DateTime.Now.Year, s[1]);
            Assert.Contains("label NE", s[2]);
            // s[3] is printed after the compass is closed, so its label must be gone.
            Assert.DoesNotContain("label NE", s[3]);
            Assert.Contains("Eye_Test_Paper (UI_Gameplay_Eye_Test_Paper_Prefab)", output);
            // The position label still reads 150,60, so none of the taps on the tiles moved the
            // player.
            Assert.Contains("label 150,60", s[3]);
        }
    }

    [Fact]
    public void Calculator_Opened_From_Its_Tile_Computes_12_Plus_30()
    {
        using (Host_Run run = Host_Run.World("Office_Calculator_Grey", "151,60,1,1"))
        {
            // Keys by UI_Gameplay_Calculator._key._id: 0-9, point, add (11), ..., equal (15).
            string key = "tap ui.gameplay.calculator.cls.key_Objs";
            // Keys 1 and 2 enter 12, key 11 adds, and keys 3 and 0 enter 30. The first screen
            // shows the operand being typed (30), and the equal key (15) then gives 42.
            string[] s = run.Run(Host_Run.load + "tap ui.gameplay.button_Shovel_Root; tap @151,60; " + key + "[1]; " + key + "[2]; " + key + "[11]; " +
                key + "[3]; " + key + "[0]; screen; " + key + "[15]; screen").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label 30", s[1]);
            Assert.Contains("label 42", s[2]);
        }
    }
}

