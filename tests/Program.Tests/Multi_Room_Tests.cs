// The multiplayer room jobs as two people play them, through the stand-in server's Photon part: a room made
// through the configure screen (name, private with a password, a region) that the other finds in that
// region's list, is refused with a wrong password and joins with the right one, and whose ROOM screen the
// joiner sees as the host made it; then each side leaving and the other told.
using System;
using System.Text.RegularExpressions;
using Xunit;

public class Multi_Room_Tests
{
    // Into the world, then the network menu's MULTIPLAYER, WORLD.
    const string world = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; "
        + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; tap ui.menu.button_2_Button_Objs[0]; frames 10; ";
    const string configure = "network.single.multiplayer.world.create.configure.";
    const string europe = "tap network.single.multiplayer.world.region.cls.region_Objs[3]; frames 10; tap ui.menu.button_Bottom; frames 10; ";
    // CREATE, Configure: the name, the lock (a password makes it private), the region (Europe), the rules, CREATE, YES;
    // then the host lets the invite in (INVITE VERIFY, YES).
    const string create = world + "tap ui.menu.button_2_Button_Objs[0]; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; "
        + "tap " + configure + "room_Name_Cls.input_Obj; type Secret Base; frames 5; tap ui.menu.button_Bottom; frames 10; "
        + "tap " + configure + "type_Cls.button_Lock_Obj; type 1234; frames 5; tap ui.menu.button_Bottom; frames 10; "
        + europe + "tap ui.menu.button_Bottom; frames 10; tap ui.message.button_Yes; until 1 5000; "
        + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; tap ui.message.button_Yes; until HAS ARRIVED! 5000; ";
    // JOIN, Select Server, Europe, JOIN on the room: a wrong password (OK), then the right one.
    const string join = world + "tap ui.menu.button_2_Button_Objs[1]; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; " + europe + "until Secret Base 5000; screen; "
        + "tap network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs[0]; type 9999; frames 10; screen; tap ui.message.button_Ok; frames 10; "
        + "tap network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs[0]; type 1234; until PLAYER 5000; frames 100; screen; ";
    // The network menu's next page, DISCONNECT (the host's third button there, the guest's first), YES.
    static string Leave(int button)
    {
        return "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3__Button__Page__Roots[1]; frames 10; "
            + "tap ui.menu.button_3_Button_Objs[" + button + "]; frames 10; tap ui.message.button_Yes; ";
    }

    // The joiner's network menu, ROOM, then back to the game (BACK, then close).
    const string room = "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; screen; tap ui.menu.close_Obj; frames 10; tap ui.menu.close_Obj; frames 10; ";

    // One run for both tests: the guest joins the password room, then leaves.
    static readonly Lazy<string[]> guest_Leaves = new Lazy<string[]>(() => Server_Run.Together(create + "frames 20; screen; frames 1000; screen", join + Leave(0) + "frames 300; screen"));
    // And one where the guest looks at its ROOM, then the host leaves.
    static readonly Lazy<string[]> host_Leaves = new Lazy<string[]>(() => Server_Run.Together(create + "frames 300; " + Leave(2) + "frames 300",
        join + room + "until UI_Gameplay_Network_Server 3000; screen"));

    static int Players(string screen)
    {
        return Regex.Matches(screen, "sprite Player_Head_Upper_Head_").Count;
    }

    [Fact]
    public void A_Configured_Private_Room_Refuses_A_Wrong_Password_And_Lets_The_Right_One_In()
    {
        string[] o = guest_Leaves.Value;
        Assert.Contains("label Secret Base", o[1]);
        Assert.Contains("label THE PASSWORD IS WRONG.", o[1]);
        Assert.Contains("HAS ARRIVED!", o[0]);
        Assert.Contains("label PLAYER", o[1]);
    }

    [Fact]
    public void The_Lock_Makes_A_Private_Room_Public_Again()
    {
        // CREATE, Configure, the name as it is; the lock with a password (private), then the lock again.
        using (Host_Run run = new Host_Run())
        {
            string lock_Button = "tap " + configure + "type_Cls.button_Lock_Obj; ";
            string o = run.Run(world + "tap ui.menu.button_2_Button_Objs[0]; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; tap ui.menu.button_Bottom; frames 10; "
                + lock_Button + "type 1234; frames 5; " + lock_Button + "frames 5; screen");
            Assert.Contains("label [000000]PUBLIC[-] [cea972](ANYONE CAN JOIN)[-]", Host_Run.Last_Screen(o));
        }
    }

    [Fact]
    public void The_Joiners_Room_Screen_Shows_The_Private_Room_As_The_Host_Made_It()
    {
        string screen = host_Leaves.Value[1].Split("> screen")[4];
        Assert.Contains("label Secret Base", screen);
        Assert.Contains("label [000000]PRIVATE[-] [cea972]PW1234PW[-]", screen);
    }

    [Fact]
    public void Who_Leaves_Is_Gone_From_The_Others_World()
    {
        // The guest leaves: the host no longer shows it.
        string[] o = guest_Leaves.Value;
        string host_Before = o[0].Substring(0, o[0].LastIndexOf("--- screen ---"));
        Assert.Equal(2, Players(Host_Run.Last_Screen(host_Before)));
        Assert.Equal(1, Players(Host_Run.Last_Screen(o[0])));
        Assert.Contains("sprite UI_Gameplay_Network_Single", Host_Run.Last_Screen(o[1]));
        // The host leaves: the guest no longer shows it and leads the room itself.
        o = host_Leaves.Value;
        Assert.Equal(1, Players(Host_Run.Last_Screen(o[1])));
        Assert.Contains("sprite UI_Gameplay_Network_Server", Host_Run.Last_Screen(o[1]));
    }
}
