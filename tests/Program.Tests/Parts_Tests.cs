// The jobs whose parts sit under the object that the game turns off, as a person plays them: hide and
// the shovel, the storage drawer's pages and its window, the weather's layers, the world menu's slots, the
// large snapshot view and the account's friend list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Xunit;

public class Parts_Tests
{
    const string drawer = "tap ui.gameplay.storage.button_Root; frames 5; ";
    static string[] Screens(string output) { return output.Split(new[] { "> screen" }, StringSplitOptions.None); }

    [Fact]
    public void Hide_And_The_Shovel_Take_The_Toolbar_Off_The_Screen()
    {
        using (Host_Run run = Host_Run.World())
        {
            // A brick in the toolbar's first slot, which is chosen.
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___Block_Slot.txt"), "Village_Brick_Standard_Brown_B_Platform_Light");
            string output = run.Run(Host_Run.load + "screen; tap ui.gameplay.button_Shovel_Root; frames 5; screen; tap ui.gameplay.toolbar.button_Eraser_Obj; frames 5; " +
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
            string[] s = Screens(run.Run(Host_Run.load + weather + drawer + "screen; tap ui.gameplay.storage.button_Toggle_Obj; frames 5; " + weather +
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
    public void Rain_Snow_Leaf_Sakura_And_Glow_Each_Show()
    {
        using (Host_Run run = Host_Run.World())
        {
            // A lower world, so that the player (row 60) stands above its horizon, under the sky.
            File.WriteAllText(Path.Combine(run.save, "Save", "Creation", "World", "0", "Common___World_Size.txt"), "300,100");
            // While it rains, the drops keep the alpha they start with (0.4 to 0.6): none fades out.
            string layers = "tap ui.gameplay.window.button_Weather_Objs[1]; frames 30; ";
            for (int i = 0; i < 10; i++) layers += "value effect.effects[" + i + "].sprite.alpha; ";
            foreach (string w in new[] { "3 snow", "4 leaf", "5 sakura", "6 glow" })
                layers += "tap ui.gameplay.window.button_Weather_Objs[" + w.Split(' ')[0] + "]; frames 5; value bg.weather." + w.Split(' ')[1] + ".root.activeInHierarchy; ";
            string output = run.Run(Host_Run.load + drawer + "tap ui.gameplay.storage.button_Weather_Obj; frames 5; " + layers + "value bg.weather.snow.root.activeInHierarchy");
            foreach (string w in new[] { "snow", "leaf", "sakura", "glow" })
                Assert.Contains("value bg.weather." + w + ".root.activeInHierarchy True", output);
            Assert.Contains("value bg.weather.snow.root.activeInHierarchy False", output);
            Assert.Contains("value effect.effects[9].sprite.alpha ", output);
            foreach (string line in output.Split('\n'))
                if (line.StartsWith("value effect.effects["))
                    Assert.True(float.Parse(line.Split(' ')[2], System.Globalization.CultureInfo.InvariantCulture) >= 0.4f, line);
        }
    }

    // The main menu's WORLD, then SAVE: the slots.
    const string world_Save = "tap ui.gameplay.button_Menu_Obj; frames 20; tap ui.menu.button_1_Button_Objs[0]; frames 20; tap ui.menu.button_2_Button_Objs[1]; frames 20; ";

    [Fact]
    public void World_Menu_Add_Slot_Shows_No_Number()
    {
        using (Host_Run run = Host_Run.World())
        {
            // Fourteen slots: the second page holds 13, 14 and the add-slot, where the first page's third slot (3) was.
            File.AppendAllText(Path.Combine(run.save, "playerprefs.txt"), "Data_Slot_Number\ti\t14\n");
            string page_2 = Host_Run.Last_Screen(run.Run(Host_Run.load + world_Save + "tap ui.menu.world.data__Button__Page__Roots[1]; frames 10; screen"));
            Assert.Contains("label 14\n", page_2);
            Assert.Contains("sprite UI_Menu_Data_Slot_Add", page_2);
            Assert.DoesNotContain("label 3\n", page_2);
        }
    }

    [Fact]
    public void Snapshot_View_Closes_By_Its_Button()
    {
        using (Host_Run run = Host_Run.World())
        {
            // The first slot saved, its snapshot opened and closed by its close button; then the second slot chosen.
            string screen = Host_Run.Last_Screen(run.Run(Host_Run.load + world_Save + "tap ui.menu.world.data_Slot_Objs[0]; frames 10; tap ui.menu.button_Bottom; frames 80; " +
                "tap ui.menu.world.data__Snapshot__Zoom__Root; frames 10; tap ui.texture.close__Root; frames 10; tap ui.menu.world.data_Slot_Objs[1]; frames 10; screen"));
            Assert.Contains("label NO DATA", screen);
        }
    }

    [Fact]
    public void Friend_List_Shows_Each_Page_Its_Own_Friends_And_Loses_A_Removed_One()
    {
        string[] friends = { "bob_1", "carol_1", "dave_1", "erin_1", "frank_1" };
        // Five friends of alice_1's waiting on the server before she signs up.
        using (Server_Run server = new Server_Run(data =>
        {
            Dictionary<string, object> users = new Dictionary<string, object>(), of_Alice = new Dictionary<string, object>();
            Dictionary<string, object> all = new Dictionary<string, object> { ["alice_1"] = of_Alice };
            foreach (string f in friends)
            {
                users[f] = new { Id = f, Name = f };
                of_Alice[f] = new { Custom_Name = f };
                all[f] = new Dictionary<string, object> { ["alice_1"] = new { Custom_Name = "alice_1" } };
            }
            File.WriteAllText(Path.Combine(data, "accounts.json"), JsonSerializer.Serialize(new { Users = users, Friends = all }));
        }))
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // FRIENDS, its second page, frank_1's profile: MORE, REMOVE, YES.
            string[] s = Screens(run.Run(Account_Tests.start + Account_Tests.Sign_Up("alice_1", "pass1") + "tap ui.menu.button_3_Button_Objs[1]; frames 60; screen; " +
                "tap account._user_List.cls.button__Page__Roots[1]; frames 10; screen; tap account._user_List.cls.user__Roots[0]; frames 10; " +
                "tap account.friend_Profile.cls.button__Roots[2]; frames 10; tap account.friend_Profile.cls.button__Roots[2]; frames 10; tap ui.message.button_Yes; frames 60; screen"));
            Assert.Contains("label bob_1\n", s[1]);
            Assert.Contains("label erin_1\n", s[1]);
            Assert.DoesNotContain("frank_1", s[1]);
            Assert.DoesNotContain("No friends yet.", s[1]);
            Assert.Contains("label frank_1\n", s[2]);
            Assert.DoesNotContain("bob_1", s[2]);
            Assert.DoesNotContain("erin_1", s[2]);
            Assert.Contains("label erin_1\n", s[3]);
            Assert.DoesNotContain("frank_1", s[3]);
        }
    }
}
