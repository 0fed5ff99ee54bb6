// The multiplayer jobs as two people play them: two hosts at once, through the stand-in server's Photon
// part. One makes a room with quick create; the other finds it in its room list and joins.
using System;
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
    const string join_Room = "tap network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs[0]; ";
    const string join = list + join_Room;
    // The host lets the invite in (the network menu's INVITE VERIFY, YES; its ban check box goes with the dialog) and is
    // told of the arrival; the joiner shows the host as a guest (unnamed: PLAYER).
    const string let_In = create + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; tap ui.message.button_Yes; until HAS ARRIVED! 5000; ";
    const string search = "tap network.single.multiplayer.world.join.select_Room.cls.button_Search_Root; type ";

    // One run for two tests: the host lets the joiner in; the joiner opens the host from its PLAYER LIST, then DETAIL.
    static readonly Lazy<string[]> arrived = new Lazy<string[]>(() => Server_Run.Together(let_In + "screen; frames 1500",
        join + "until PLAYER 5000; screen; frames 100; tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[1]; frames 10; "
        + "tap ui.menu.button_1_Button_Objs[0]; frames 10; screen; tap multi.guest_Profile.cls.detail_Root; frames 10; screen"));

    [Fact]
    public void A_Quick_Created_Room_Is_In_The_Others_Room_List_And_Its_Search()
    {
        // The search: a name that no room has (NO ROOM, and no column left over), then a part of the room's; then JOIN (a search
        // lists three rooms a page, from the second column).
        string[] o = Server_Run.Together(create + "screen", list + search + "zzz; frames 10; screen; " + search + "World; frames 10; screen; "
            + join_Room.Replace("[0]", "[1]") + "frames 60");
        Assert.Contains("sprite UI_Gameplay_Network_Server", Host_Run.Last_Screen(o[0]));
        string[] s = o[1].Split("> screen");
        foreach (string rooms in new[] { s[1], s[3] })
        {
            Assert.Contains("label 's World", rooms);
            Assert.Contains("label 300*200", rooms);
        }
        Assert.Contains("label NO ROOM", s[2]);
        Assert.DoesNotContain("label 's World", s[2]);
        Assert.DoesNotContain("label 300*200", s[2]);
    }

    [Fact]
    public void The_Joiner_Gets_The_World_And_Both_See_Each_Other()
    {
        // Neither has an account: each names the other PLAYER, the arrival note too.
        string[] o = arrived.Value;
        Assert.Contains("label PLAYER HAS ARRIVED!", Host_Run.Last_Screen(o[0]));
        Assert.DoesNotContain("BAN THE PLAYER.", Host_Run.Last_Screen(o[0]));
        Assert.Contains("label PLAYER", o[1].Split("> screen")[2]);
    }

    [Fact]
    public void The_Joiner_Opens_The_Hosts_Profile_And_Its_Detail()
    {
        string[] s = arrived.Value[1].Split("> screen");
        Assert.Contains("label GUEST", s[3]);
        Assert.Contains("label PLAYER\nlabel Add Friend\nlabel Detail\n", s[3]);
        Assert.Contains("label NAME\nlabel GENDER\nlabel Have not logged in.\nlabel PLAYER\n", s[4]);
    }

    [Fact]
    public void A_Refused_Player_Banned_Asks_Again_In_Vain()
    {
        // The host ticks BAN THE PLAYER. and says NO; the joiner, told, asks again from a new room list. Unbanned, it
        // would come back on the network button as an invite (1).
        string[] o = Server_Run.Together(create + "tap ui.gameplay.button_Network_Obj; frames 10; tap ui.menu.button_3_Button_Objs[2]; frames 10; "
            + "tap ui.message.check_Box__No__Root; frames 5; screen; tap ui.message.button_No; frames 10; tap ui.menu.close_Obj; until 1 3000; screen",
            join + "until REJECTED 5000; screen; tap ui.message.button_Ok; frames 10; tap ui.menu.close_Obj; frames 10; tap ui.menu.button_3_Button_Objs[0]; "
            + "until 300*200 5000; " + join_Room + "frames 300");
        Assert.Contains("sprite UI_Message_Check_Box_Tick", o[0].Split("> screen")[1]);
        Assert.Contains("label YOUR JOIN GIVE REJECTED.", o[1]);
        Assert.Contains("sprite UI_Gameplay_Network_Server", Host_Run.Last_Screen(o[0]));
        Assert.DoesNotMatch("UI_Gameplay_Network_Server\nlabel 1\n", Host_Run.Last_Screen(o[0]));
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
