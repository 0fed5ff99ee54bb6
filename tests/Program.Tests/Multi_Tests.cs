// Issue 12's jobs as two people play them: two hosts at once, through the stand-in server's Photon
// part. One makes a room with quick create; the other finds it in its room list and joins.
using Xunit;

public class Multi_Tests
{
    // Into the world, then the network menu's MULTIPLAYER, WORLD.
    const string world = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; "
        + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; tap ui.menu.button_2_Button_Objs[0]; frames 10; ";
    // CREATE, Quick Create; then the host waits for an invite (the network button's count).
    const string create = world + "tap ui.menu.button_2_Button_Objs[0]; frames 10; tap ui.menu.button_3_Button_Objs[0]; until 1 5000; ";
    // JOIN, Quick Join, the room list; then JOIN on the first room.
    const string list = world + "tap ui.menu.button_2_Button_Objs[1]; frames 10; tap ui.menu.button_3_Button_Objs[0]; until 300*200 5000; screen; ";
    const string join = list + "tap network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs[0]; ";
    // The host lets the invite in (the network menu's INVITE VERIFY, YES; its ban check box goes with the dialog) and is
    // told of the arrival; the joiner shows the host as a guest (unnamed: PLAYER).
    const string let_In = create + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; tap ui.message.button_Yes; until HAS ARRIVED! 5000; ";

    [Fact]
    public void A_Quick_Created_Room_Is_In_The_Others_Room_List()
    {
        string[] o = Server_Run.Together(create + "screen", join + "frames 60");
        Assert.Contains("sprite UI_Gameplay_Network_Server", Host_Run.Last_Screen(o[0]));
        string rooms = Host_Run.Last_Screen(o[1]);
        Assert.Contains("label 's World", rooms);
        Assert.Contains("label 300*200", rooms);
    }

    [Fact]
    public void The_Joiner_Gets_The_World_And_Both_See_Each_Other()
    {
        string[] o = Server_Run.Together(let_In + "screen; frames 300", join + "until PLAYER 5000; screen; frames 200");
        Assert.Contains("HAS ARRIVED!", Host_Run.Last_Screen(o[0]));
        Assert.DoesNotContain("BAN THE PLAYER.", Host_Run.Last_Screen(o[0]));
        Assert.Contains("label PLAYER", Host_Run.Last_Screen(o[1]));
    }

    [Fact]
    public void A_Chat_Message_Reaches_The_Other()
    {
        string[] o = Server_Run.Together(let_In + "frames 600; screen",
            join + "until PLAYER 5000; tap ui.gameplay.button_Chat_Obj; frames 10; tap multi.chat.cls.input_Field__Root; type hello there; tap multi.chat.cls.button__Send__Root; frames 200");
        Assert.Contains("hello there", Host_Run.Last_Screen(o[0]));
    }

    [Fact]
    public void The_Host_Kicks_The_Guest_And_The_Guest_Is_Told()
    {
        string[] o = Server_Run.Together(let_In + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; tap ui.menu.button_1_Button_Objs[0]; frames 10; "
            + "tap multi.guest_Profile.cls.button_Kick_Obj; frames 10; tap ui.message.button_Yes; frames 100",
            join + "until PLAYER 5000; until KICKED 3000; screen");
        Assert.Contains("label YOU ARE KICKED BY LEADER", Host_Run.Last_Screen(o[1]));
    }
}
