// The world's objects as a person meets them: a duck and a ball written into the world's files (Area___<tile>.txt "x,y,direction",
// as the game writes them), then the world is loaded; the objects' saved positions show where they went.
using System;
using Xunit;

public class Objects_Tests
{
    [Fact]
    public void Duck_Walks_And_A_Ball_Is_Picked_Up_And_Thrown()
    {
        using (Host_Run run = Host_Run.World("Nature_Animal_Duck_White", "130,60,0;60,60,0", "Factory_Ball_Red", "150,60,0"))
        {
            string[] s = run.Run(Host_Run.load + "tap ui.gameplay.button_Action; frames 20; screen; "
                + "tap ui.gameplay.button_Action; frames 20; screen; frames 130").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Carry_Standard", s[1]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Throw_Action_Standard", s[2]);
            string[] ducks = run.File_Text("Save", "Creation", "World", "0", "Area___Nature_Animal_Duck_White.txt").Trim('\uFEFF').Split(';');
            Assert.NotEqual("130", ducks[0].Split(',')[0]);
            Assert.Equal("60,60,0", ducks[1]);
            int ball = int.Parse(run.File_Text("Save", "Creation", "World", "0", "Area___Factory_Ball_Red.txt").Trim('\uFEFF').Split(',')[0]);
            Assert.True(Math.Abs(ball - 150) > 5);
        }
    }

    [Fact]
    public void Ride_A_Bicycle_And_Get_Off()
    {
        using (Host_Run run = Host_Run.World("Vehicle_Bicycle_Red", "150,60,1"))
        {
            string[] s = run.Run(Host_Run.load + "hold ui.gameplay.button_Up_Objs[0] 5; frames 10; screen; "
                + "hold ui.gameplay.button_Right_Objs[0] 40; frames 120; hold ui.gameplay.button_Down_Objs[0] 5; frames 20; screen; hold ui.gameplay.button_Right_Objs[0] 30; frames 10").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Leg_Full_Upper_Bicycle_Side_Normal_0", s[1]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Standard_Standard", s[2]);
            string[] bicycle = run.File_Text("Save", "Creation", "World", "0", "Area___Vehicle_Bicycle_Red.txt").Trim('\uFEFF').Split(',');
            string[] player = run.File_Text("Save", "Creation", "World", "0", "Common___Player_Position.txt").Trim('\uFEFF').Split(',');
            Assert.True(int.Parse(bicycle[0]) > 150);
            Assert.True(int.Parse(player[0]) > int.Parse(bicycle[0]));
        }
    }

    [Fact]
    public void A_Guest_Gets_Off_The_Bicycle_To_Its_Standing_Collider()
    {
        // Two players (the network menu's MULTIPLAYER, WORLD): the host lets the joiner in, rides the bicycle, gets off and puts on a
        // hat; the joiner, once the hat shows, reads the guest's collider: the standing one (10 by 20), not the bicycle's (24 by 28).
        const string load = Host_Run.load + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; tap ui.menu.button_2_Button_Objs[0]; frames 10; ";
        using (Server_Run server = new Server_Run())
        using (Host_Run a = Host_Run.World("Vehicle_Bicycle_Red", "150,60,1"))
        using (Host_Run b = Host_Run.World())
        {
            string[] o = server.Together(a, load + "tap ui.menu.button_2_Button_Objs[0]; frames 10; tap ui.menu.button_3_Button_Objs[0]; until 1 5000; "
                + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; tap ui.message.button_Yes; until HAS ARRIVED! 5000; frames 300; "
                + "hold ui.gameplay.button_Up_Objs[0] 5; frames 10; hold ui.gameplay.button_Right_Objs[0] 40; frames 120; hold ui.gameplay.button_Down_Objs[0] 5; frames 20; "
                + "tap ui.gameplay.toolbar.button_Dressing_Obj; frames 30; tap ui.menu.dressing.item_Slot_Roots[2]; frames 10; tap ui.menu.close_Obj; frames 300",
                b, load + "tap ui.menu.button_2_Button_Objs[1]; frames 10; tap ui.menu.button_3_Button_Objs[0]; until 300*200 5000; "
                + "tap network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs[0]; until Player_Hat_Light 5000; value guest.guests[0].phy.collider.size");
            Assert.Contains("value guest.guests[0].phy.collider.size (10.0, 20.0)", o[1]);
        }
    }
}
