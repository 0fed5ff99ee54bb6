// The multiplayer job "play together" as two people play it: two hosts through the stand-in server's Photon part, in the
// host's world (flat land, both players standing at 150,60 on a ball and a bicycle, a crocodile dentist and a connect
// four beside them). The host picks up and throws the ball, rides the bicycle away and bites at the crocodile; the
// joiner dresses, walks, places and removes tiles and drops a piece in the connect four. Each waits for the other's
// last doing on its own screen before the next. Then the room rule that lets guests build, turned off, and the guest as
// the joiner sees it: off the bicycle, and kneeling with paper.
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class Multi_Sync_Tests
{
    // The saved world (Host_Run.World) loaded, then the network menu's MULTIPLAYER, WORLD.
    const string load = Host_Run.load
        + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; tap ui.menu.button_2_Button_Objs[0]; frames 10; ";
    // Quick create and let the invite in; quick join and the room list's first room (as in Multi_Tests).
    const string invited = load + "tap ui.menu.button_2_Button_Objs[0]; frames 10; tap ui.menu.button_3_Button_Objs[0]; until 1 5000; ";
    const string let_In = "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; tap ui.message.button_Yes; until HAS ARRIVED! 5000; ";
    const string host = invited + let_In;
    const string join = load + "tap ui.menu.button_2_Button_Objs[1]; frames 10; tap ui.menu.button_3_Button_Objs[0]; until 300*200 5000; "
        + "tap network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs[0]; until PLAYER 5000; ";
    const string guest = "value guest.guests[0].phy.position.tile; ";
    const string leg = "Player_Leg_Full_Upper_";
    const string build = "tap ui.gameplay.toolbar.slot_Objs[0]; frames 10; tap ui.menu.tile.type_Slot_Objs[3]; frames 10; tap ui.menu.tile.item_Slot_Objs[0]; frames 30; ";
    const string hat = "tap ui.gameplay.toolbar.button_Dressing_Obj; frames 30; tap ui.menu.dressing.item_Slot_Roots[2]; frames 10; tap ui.menu.close_Obj; frames 30; ";
    const string brick = "Area___Village_Brick_Standard_Brown_B_Platform_Light.txt";

    [Fact]
    public void Moving_Dressing_Tiles_Objects_Riding_And_Table_Games_Reach_The_Other()
    {
        string teeth = string.Concat(Enumerable.Range(0, 12).Select(i => $"tap ui.gameplay.crocodile_Dentist.cls.crocodile__Tooth__Roots[{i}]; frames 3; "));
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World("Factory_Ball_Red", "150,60,0", "Vehicle_Bicycle_Red", "150,60,1", "Shop_Table_Game_Crocodile_Dentist", "149,60,1,1",
            "Shop_Table_Game_Connect_Four_Blue", "148,60,1,1"))
        using (Host_Run b = Host_Run.World())
        {
            string[] o = server.Together(a, host + guest + "tap ui.gameplay.button_Action; until Player_Hat_Light 3000; screen; " + guest
                + "tap ui.gameplay.button_Action; frames 300; hold ui.gameplay.button_Up_Objs[0] 5; until Tile_Brick_Single 3000; screen; " + guest
                + "hold ui.gameplay.button_Right_Objs[0] 40; frames 120; hold ui.gameplay.button_Down_Objs[0] 5; frames 20; hold ui.gameplay.button_Left_Objs[0] 60; frames 30; "
                + "tap ui.gameplay.button_Shovel_Root; tap @149,60; frames 100; " + teeth
                + "frames 30; tap ui.gameplay.crocodile_Dentist.cls.button__Close__Root; tap @148,60; until UI_Gameplay_Connect_Four_Piece_Red 3000; screen",
                b, join + $"until {leg}Idle_Carry_Standard 3000; screen; "
                + hat + $"until {leg}Bicycle_Side_Normal_0 3000; screen; hold ui.gameplay.button_Right_Objs[0] 60; frames 30; "
                + build + "tap @156,64; frames 5; tap @157,64; frames 30; tap ui.gameplay.toolbar.button_Eraser_Obj; frames 5; tap @157,64; frames 5; "
                + "hold ui.gameplay.button_Left_Objs[0] 60; frames 30; tap ui.gameplay.button_Shovel_Root; tap @149,60; until UI_Gameplay_Crocodile_Dentist_Head_Close 3000; screen; "
                + "tap ui.gameplay.crocodile_Dentist.cls.button__Close__Root; tap @148,60; frames 60; "
                + "drag ui.gameplay.connect_Four.cls.pieces__Roots[0] ui.gameplay.connect_Four.cls.board__Sprites[0] 10; frames 200");

            // The host: the guest arrives where the joiner stands, wears the hat put on there, walks right; its tiles land in the grid and
            // save; its piece dropped in the connect four shows.
            int[] x = Regex.Matches(o[0], @"value guest\.guests\[0\]\.phy\.position\.tile \((\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            Assert.Equal(new[] { 150, 150 }, x.Take(2));
            Assert.True(x[2] > 152, string.Join(",", x));
            string[] s = o[0].Split("> screen");
            Assert.Contains("sprite Player_Hat_Light", s[1]);
            Assert.Contains("sprite Tile_Brick_Single", s[2]);
            Assert.DoesNotContain("sprite Tile_Brick_Left", s[2]);
            Assert.Contains("sprite UI_Gameplay_Connect_Four_Piece_Red", s[3]);
            Assert.Equal("156,64,1,1", a.File_Text("Save", "Creation", "World", "0", brick).Trim('\uFEFF'));

            // The joiner: its coordinate label reads the place it was loaded at; the host carries the ball, rides, and its bite
            // shuts the crocodile here; the ball and bicycle moved in its save.
            s = o[1].Split("> screen");
            Assert.Contains("label 150,60", s[1]);
            Assert.Contains($"sprite {leg}Idle_Carry_Standard", s[1]);
            Assert.Contains($"sprite {leg}Bicycle_Side_Normal_0", s[2]);
            Assert.Contains("sprite UI_Gameplay_Crocodile_Dentist_Head_Close", s[3]);
            Assert.NotEqual("150,60", b.File_Text("Save", "Creation", "World", "0", "Area___Factory_Ball_Red.txt").Trim('\uFEFF').Substring(0, 6));
            Assert.NotEqual("150", b.File_Text("Save", "Creation", "World", "0", "Area___Vehicle_Bicycle_Red.txt").Trim('\uFEFF').Split(',')[0]);
        }
    }

    [Fact]
    public void Kiss_A_Guest_Half_A_Body_Away()
    {
        // The host holds the kiss (its dressing's hand), steps left and turns right: the joiner stands half a body (5 of
        // its 10 pixels) in front. The host kisses, and the joiner, kissed, is shy on its own screen.
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World())
        using (Host_Run b = Host_Run.World())
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(a.save, "Save", "Creation", "World", "0", "Common___Dressing.txt"), "Handheld:Empty_Kiss");
            // The joiner's hat, seen by the host, tells it that the joiner is looking.
            string[] o = server.Together(a, host + "until Player_Hat_Light 3000; hold ui.gameplay.button_Left_Objs[0] 4; hold ui.gameplay.button_Right_Objs[0] 1; frames 5; "
                + "value player.phy.position.world; value guest.guests[0].phy.position.world; tap ui.gameplay.button_Action; frames 30; screen; frames 200",
                b, join + hat + "until Player_Face_Plus_Shy_Standard 3000; screen");
            float[] x = Regex.Matches(o[0], @"position\.world \(([\d.]+),").Select(m => float.Parse(m.Groups[1].Value)).ToArray();
            Assert.InRange(x[1] - x[0], 4f, 6f);
            Assert.Contains($"sprite {leg}Kiss_Action", Host_Run.Last_Screen(o[0]));
            Assert.Contains("sprite Effect_Heart", Host_Run.Last_Screen(o[0]));
            Assert.Contains("sprite Player_Face_Plus_Shy_Standard", Host_Run.Last_Screen(o[1]));
        }
    }

    [Fact]
    public void Kiss_A_Guest_Beside_From_A_Chair_And_From_A_Bed()
    {
        // A doll at 148, front chairs from 149 to 151, a bed at 152, a bed lamp at 153, lit (from a bed, a guest in the next one is kissed
        // only there). The joiner, once the chairs reach it, sits on the right chair; the host, holding the kiss, sits on the left one
        // facing the doll and kisses it, then on the middle one facing the joiner and kisses. Both get up; the joiner lies by the lamp,
        // the host in the bed beside it and kisses again. Each time the joiner, kissed, is shy on its screen.
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World("Home_Object_Doll_Teddy_Bear_Pink", "148,60,1,1", "Home_Furniture_Chair_One_A_Brown_B_Front", "149,60,3,1", "Home_Furniture_Bed_Brown_B_Pink_B_Front", "152,60,1,1",
            "Home_Object_Bed_Lamp_White_Brown_B", "153,60,1,1"))
        using (Host_Run b = Host_Run.World())
        {
            string world = System.IO.Path.Combine(a.save, "Save", "Creation", "World", "0");
            System.IO.File.WriteAllText(System.IO.Path.Combine(world, "Common___Dressing.txt"), "Handheld:Empty_Kiss");
            System.IO.File.WriteAllText(System.IO.Path.Combine(world, "State___Home_Object_Bed_Lamp_White_Brown_B.txt"), "153,60,1,0");
            string up = "hold ui.gameplay.button_Up_Objs[0] 3; ", kiss = up + "frames 10; hold ui.gameplay.button_Right_Objs[0] ui.gameplay.button_Action 3; frames 10; screen; frames 100; ";
            string stand = "hold ui.gameplay.button_Down_Objs[0] 3; frames 10; ", walk = stand + "hold ui.gameplay.button_Right_Objs[0] 20; ", shy = "until Player_Face_Plus_Shy_Front 3000; screen; ";
            string[] o = server.Together(a, host + $"until {leg}Sit_Front_Standard 3000; hold ui.gameplay.button_Left_Objs[0] 1; " + kiss.Replace("Right", "Left")
                + stand + "hold ui.gameplay.button_Right_Objs[0] 5; " + kiss + walk + $"until {leg}Sleep_Front_Standard 3000; " + kiss,
                b, join + "until Tile_Chair_Standard_One_A_Front_Front 3000; hold ui.gameplay.button_Right_Objs[0] 10; frames 10; " + up + shy + "frames 100; " + walk + "frames 10; " + up + shy);
            string[] s = o[0].Split("> screen"), t = o[1].Split("> screen");
            Assert.Contains($"sprite {leg}Sit_Front_Kiss_Action", s[1]);
            Assert.Contains($"sprite {leg}Sit_Front_Kiss_Action", s[2]);
            Assert.Contains($"sprite {leg}Sleep_Front_Kiss_Action", s[3]);
            Assert.Contains("sprite Player_Face_Plus_Shy_Front", t[1]);
            Assert.Contains("sprite Player_Face_Plus_Shy_Front", t[2]);
        }
    }

    [Fact]
    public void Guests_Build_No_More_Once_The_Host_Turns_The_Room_Rule_Off()
    {
        // Before letting the guest in, the host's network menu's next page, SETTING: the toggle off, OK. The guest places a
        // brick, then puts on a hat: the hat reaches the host, the brick does not.
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World())
        using (Host_Run b = Host_Run.World())
        {
            string[] o = server.Together(a, invited + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3__Button__Page__Roots[1]; frames 10; "
                + "tap ui.menu.button_3_Button_Objs[0]; frames 10; tap multi.setting_Cls.toggle_Obj; frames 10; screen; tap ui.menu.button_Bottom; frames 10; "
                + "tap ui.menu.close_Obj; frames 10; " + let_In + "until Player_Hat_Light 3000; frames 30; screen", b, join + build + "tap @152,62; frames 30; " + hat + "frames 100");
            Assert.Contains("sprite UI_Menu_Toggle_Off", o[0].Split("> screen")[1]);
            string screen = Host_Run.Last_Screen(o[0]);
            Assert.Contains("sprite Player_Hat_Light", screen);
            Assert.DoesNotContain("sprite Tile_Brick", screen);
            Assert.Null(a.File_Text("Save", "Creation", "World", "0", brick));
        }
    }

    [Fact]
    public void A_Guest_Gets_Off_The_Bicycle_To_Its_Standing_Collider()
    {
        // The host rides the bicycle, gets off and puts on a hat; the joiner, once the hat shows, reads the guest's collider:
        // the standing one (10 by 20), not the bicycle's (24 by 28).
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World("Vehicle_Bicycle_Red", "150,60,1"))
        using (Host_Run b = Host_Run.World())
        {
            string[] o = server.Together(a, host + "frames 300; hold ui.gameplay.button_Up_Objs[0] 5; frames 10; hold ui.gameplay.button_Right_Objs[0] 40; frames 120; "
                + "hold ui.gameplay.button_Down_Objs[0] 5; frames 20; " + hat + "frames 270",
                b, join + "until Player_Hat_Light 5000; value guest.guests[0].phy.collider.size");
            Assert.Contains("value guest.guests[0].phy.collider.size (10.0, 20.0)", o[1]);
        }
    }

    [Fact]
    public void Paper_Played_Kneeling_Shows_Its_Lower_Arm_Over_The_Upper()
    {
        // The host kneels on a cushion and holds paper; the joiner, once the guest's paper pose shows, reads its right arm's
        // depths: the lower arm is drawn over the upper one, as in the standing, squatting and side-sitting paper.
        const string arm = "guest.guests[0].image._arm.right.";
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World("Japanese_Object_Cushion_Kneel_Single_Red", "150,60,1,1"))
        using (Host_Run b = Host_Run.World())
        {
            System.IO.File.WriteAllText(System.IO.Path.Combine(a.save, "Save", "Creation", "World", "0", "Common___Dressing.txt"), "Handheld:Empty_Rock_Paper_Scissors");
            string[] o = server.Together(a, host + "frames 300; hold ui.gameplay.button_Up_Objs[0] 5; frames 30; hold ui.gameplay.button_Action ui.gameplay.button_Up_Objs[0] 200",
                b, join + $"until {leg}Kneel_Rock_Paper_Scissors_Paper 5000; value {arm}upper.front.depth; value {arm}lower.front.depth");
            int[] depth = Regex.Matches(o[1], @"front\.depth (\d+)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            Assert.True(depth[1] > depth[0], string.Join(",", depth));
        }
    }
}
