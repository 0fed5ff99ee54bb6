// The world cloud jobs as a person plays them, against the stand-in server: share a saved world, browse
// and search the shared worlds and like one, download one into a save slot and load it, and a
// server that never answers.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

/// <summary>
/// Server_Run owns a data folder that the asserts read directly. server.Host points a Host_Run at
/// that server, so each test's game talks to its own server.
/// </summary>
public class World_Cloud_Tests
{
    /// <summary>
    /// This is the same title-and-tutorial script the other suites use to reach the gameplay screen
    /// from an empty save.
    /// </summary>
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    // Main menu, WORLD, SAVE into slot 1, then back to the gameplay screen.
    const string save = "tap ui.gameplay.button_Menu_Obj; frames 30; tap ui.menu.button_1_Button_Objs[0]; frames 30; tap ui.menu.button_2_Button_Objs[1]; frames 30; "
        + "tap ui.menu.world.data_Slot_Objs[0]; frames 5; tap ui.menu.button_Bottom; frames 100; tap ui.menu.close_Obj; frames 30; tap ui.menu.close_Obj; frames 30; tap ui.menu.close_Obj; frames 30; ";
    // The network button, then WORLD CLOUD.
    const string cloud = "tap ui.gameplay.button_Network_Obj; frames 30; tap ui.menu.button_3_Button_Objs[2]; frames 30; ";
    // SHARE: slot 1, NEXT, the title typed, SHARE.
    const string share = "tap ui.menu.button_2_Button_Objs[0]; frames 30; tap ui.menu.world.data_Slot_Objs[0]; frames 5; tap ui.menu.button_Bottom; frames 30; "
        + "tap network.single.world_Cloud.detail_Cls.title_Input_Obj; frames 5; type My Garden; frames 30; tap ui.menu.button_Bottom; frames 200; ";
    /// <summary>
    /// The second button of the WORLD CLOUD menu opens the browse list of shared worlds.
    /// </summary>
    const string download = "tap ui.menu.button_2_Button_Objs[1]; frames 60; ";
    /// <summary>
    /// This is the prefix of the browse panel's controls: world snapshots, sort, day filter and
    /// search.
    /// </summary>
    const string browse = "network.single.world_Cloud.download.browse_Cls.";

    [Fact]
    public void Share_Keeps_The_World_Its_Files_And_Picture_On_The_Server()
    {
        using (Server_Run server = new Server_Run())
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // The world must be saved to slot 1 before the share path can pick that slot.
            string output = run.Run(start + save + cloud + share + "screen");
            Assert.Contains("label WORLD CLOUD", Host_Run.Last_Screen(output));
            // The server's index file records the title that was typed during the share.
            Assert.Contains("\"Title\":\"My Garden\"", File.ReadAllText(Path.Combine(server.data, "world_cloud.json")));
            // The first world shared to an empty server is kept under the directory "1".
            string kept = Path.Combine(server.data, "world_cloud", "1");
            // Only the local file is trimmed of a byte-order mark. The server's copy must equal
            // the local world's size text exactly.
            Assert.Equal(run.File_Text("Save", "Creation", "World", "1", "Common___World_Size.txt").TrimStart('\uFEFF'), File.ReadAllText(Path.Combine(kept, "Common___World_Size.txt")));
            Assert.True(File.Exists(Path.Combine(kept, "Common___Title.png")));
            Assert.True(File.Exists(Path.Combine(kept, "World.zip")));
        }
    }

    [Fact]
    public void Browse_Searches_By_Date_And_Keyword_Sorts_By_Likes_And_Likes_A_World()
    {
        // Two worlds that others shared: one today, one two years ago.
        using (Server_Run server = new Server_Run(data => File.WriteAllText(Path.Combine(data, "world_cloud.json"), "{\"Next_Directory\":3,\"Directories\":[\"1\",\"2\"],\"Worlds\":["
            + "{\"Path\":\"1\",\"Title\":\"Red Hill\",\"Width\":300,\"Height\":200,\"Date\":\"" + DateTime.Now.AddYears(-2).ToString("s") + "\",\"Rate\":0},"
            + "{\"Path\":\"2\",\"Title\":\"Blue Lake\",\"Width\":300,\"Height\":200,\"Date\":\"" + DateTime.Now.ToString("s") + "\",\"Rate\":0}]}")))
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // The script browses, opens Red Hill's detail and likes it, sorts by rate, toggles the
            // day filter on and off, and searches "hill". Each result is printed as its own
            // screen.
            string[] screens = run.Run(start + cloud + download + "screen; tap " + browse + "snapshot__Colliders_2[0]; frames 30; tap network.single.world_Cloud.detail_Cls.button__Rate__Root; "
                + "frames 30; screen; tap ui.menu.close_Obj; frames 10; tap " + browse + "button__Sort__Rate__Root; frames 30; screen; tap " + browse + "button_Day_Obj; frames 30; screen; "
                + "tap " + browse + "button_Day_Obj; frames 30; tap " + browse + "button__Search__Root; frames 5; type hill; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // The default listing puts today's Blue Lake before the older Red Hill.
            Assert.True(screens[1].IndexOf("Blue Lake") < screens[1].IndexOf("Red Hill"));
            // After the like, Red Hill's detail shows the liked sprite and a count of 1. Its date
            // is printed as year-month-day.
            Assert.Contains("label Red Hill\nlabel 300 * 200\nlabel " + DateTime.Now.AddYears(-2).ToString("yyyy-MM-dd") + "\nsprite UI_Menu_Network_Cloud_Liked\nlabel 1\n", screens[2]);
            // The like is saved into the server's index, not only shown in the game.
            Assert.Contains("\"Rate\":1", File.ReadAllText(Path.Combine(server.data, "world_cloud.json")));
            // Sorted by rate, Red Hill (1 like) now comes before Blue Lake (0).
            Assert.True(screens[3].IndexOf("Red Hill") < screens[3].IndexOf("Blue Lake"));
            // With the day filter on, only the world dated today is left.
            Assert.Contains("Blue Lake", screens[4]);
            Assert.DoesNotContain("Red Hill", screens[4]);
            // The second tap on the day button turns the filter off again. The lower-case query
            // "hill" then matches "Red Hill" alone.
            Assert.Contains("label Red Hill", screens[5]);
            Assert.DoesNotContain("Blue Lake", screens[5]);
        }
    }

    [Fact]
    public void Download_Replaces_A_Slot_With_A_Shared_World_That_Then_Loads()
    {
        using (Server_Run server = new Server_Run())
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // The world shared from slot 1 is downloaded back into slot 1. Because that slot is
            // occupied, the download first asks to replace it and then offers to load the world.
            string[] screens = run.Run(start + save + cloud + share + download + "tap " + browse + "snapshot__Colliders_1[0]; frames 30; tap ui.menu.button_Bottom; frames 30; "
                + "tap ui.menu.world.data_Slot_Objs[0]; frames 5; tap ui.menu.button_Bottom; frames 30; screen; tap ui.message.button_Yes; frames 100; screen; "
                + "tap ui.message.button_Yes; frames 600; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label REPLACE?", screens[1]);
            Assert.Contains("label LOAD THE WORLD NOW?", screens[2]);
            // The loaded world shows the grass tiles that come from its area file.
            Assert.Contains("sprite Tile_Land_Grass_Light_Plane_Top", screens[3]);
            // The downloaded area file must equal the server's copy once the local byte-order mark
            // is trimmed.
            Assert.Equal(File.ReadAllText(Path.Combine(server.data, "world_cloud", "1", "Area___Nature_Element_Land_Plane_Grass_Light.txt")),
                run.File_Text("Save", "Creation", "World", "1", "Area___Nature_Element_Land_Plane_Grass_Light.txt").TrimStart('\uFEFF'));
        }
    }

    [Fact]
    public void A_Server_That_Never_Answers_Ends_In_The_Timeout_Message()
    {
        // A listener that takes the connection and never answers; the search waits out the game's 10 s.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        // Port 0 lets the system pick a free port. That port is read back below to build the URL.
        listener.Start();
        // The listener is stopped in finally, so it is released even when an assert fails.
        try
        {
            using (Host_Run run = new Host_Run())
            {
                // SERVER_URL is set on the run's environment, so the game sends its requests to
                // the silent listener.
                run.environment["SERVER_URL"] = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                // The 600 frames give the request time to run past the game's wait before the last
                // screen is printed.
                string output = run.Run(start + cloud + download + "frames 600; screen");
                Assert.Contains("label THE SERVER DID NOT ANSWER. PLEASE TRY AGAIN LATER.", Host_Run.Last_Screen(output));
            }
        }
        finally { listener.Stop(); }
    }
}
