// The account jobs as a person plays them, against the stand-in server (stubs/Server): sign up, log in
// and the passwords; my account; friends; messages; the version check.
using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;
using Xunit;

public class Account_Tests
{
    // The first start (tutorial skipped), then the gameplay screen's network button and COMMUNICATION.
    internal const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    // A later start.
    const string again = "frames 200; tap text_Obj; frames 800; ";
    /// <summary>
    /// Every account script starts from this menu. The frames counts give each menu time to open
    /// before the next tap lands on it.
    /// </summary>
    const string communication = "tap ui.gameplay.button_Network_Obj; frames 30; tap ui.menu.button_3_Button_Objs[0]; frames 30; ";
    /// <summary>
    /// Taps the bottom button, which moves a multi-step form on to its next step.
    /// </summary>
    const string next = "tap ui.menu.button_Bottom; frames 60; ";
    /// <summary>
    /// Moves the three-button menu to its next page. The tests chain it to reach pages 2 and 3.
    /// </summary>
    const string page_Next = "tap ui.menu.button_3__Button__Page__Roots[1]; frames 5; ";

    // A tap on the account screen's input field Row and the keyboard's text.
    static string Field(int Row, string Text) { return "tap account._input_Field.cls.input_Field__Roots[" + Row + "]; frames 2; type " + Text + "; frames 5; "; }

    /// <summary>
    /// Opens COMMUNICATION and takes the second of its two buttons. It then enters the id in row 0,
    /// enters the password in rows 0 and 1 on the following step, and dismisses the result with Ok.
    /// It is internal, like start, so other test classes in the assembly can reuse it.
    /// </summary>
    internal static string Sign_Up(string Id, string Password)
    {
        return communication + "tap ui.menu.button_2_Button_Objs[1]; frames 10; " + Field(0, Id) + next
            + Field(0, Password) + Field(1, Password) + next + "tap ui.message.button_Ok; frames 20; ";
    }

    /// <summary>
    /// Starts at the two-button menu, so the caller must already have opened COMMUNICATION, as the
    /// second run below does. The id and the password are entered on separate steps.
    /// </summary>
    static string Login(string Id, string Password)
    {
        return "tap ui.menu.button_2_Button_Objs[0]; frames 10; " + Field(0, Id) + "tap ui.menu.button_Bottom; frames 10; " + Field(0, Password) + next;
    }

    // From the account menu's second page: MY ACCOUNT, its second page, the email's edit.
    static string Email(string Email) { return "tap ui.menu.button_3_Button_Objs[2]; frames 10; tap account._user_Detail.cls.button__Page__Roots[1]; frames 5; "
        + "tap account._user_Detail.cls.button__Edit__Roots[1]; frames 5; " + Field(0, Email) + next; }

    [Fact]
    public void Sign_Up_Log_Out_Log_In_And_The_Passwords()
    {
        // The using blocks dispose the host before the server, which removes the host's save
        // folder.
        using (Server_Run server = new Server_Run())
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // Sign up, change the password (page 3), set an email (MY ACCOUNT), log out; a wrong password
            // is refused; the forgotten password is reset to the email; the mailed one logs in.
            string[] screens = run.Run(start + Sign_Up("alice_1", "pass1") + page_Next + page_Next + "tap ui.menu.button_3_Button_Objs[0]; frames 5; "
                + Field(0, "pass1") + next + Field(0, "pass2") + Field(1, "pass2") + next + "screen; tap ui.message.button_Ok; frames 5; "
                + "tap ui.menu.button_3__Button__Page__Roots[0]; frames 5; " + Email("a@b.org") + "tap ui.menu.close_Obj; frames 5; "
                + page_Next + "tap ui.menu.button_3_Button_Objs[1]; frames 5; tap ui.message.button_Yes; frames 10; screen; "
                + Login("alice_1", "pass1") + "screen; tap ui.message.button_Ok; frames 5; tap account._input_Field.cls.button__Forget_Password__Root; frames 5; "
                + Field(0, "a@b.org") + "tap ui.menu.button_Bottom; frames 5; tap ui.message.button_Yes; frames 60; screen")
                .Split("> screen");
            // The password has just been changed from pass1 to pass2, so the first screen shows
            // the confirmation.
            Assert.Contains("label PASSWORD CHANGED", screens[1]);
            // After log out, the menu offers LOG IN and SIGN UP again.
            Assert.Contains("label LOG IN", screens[2]);
            Assert.Contains("label SIGN UP", screens[2]);
            // The login here used the old pass1, which no longer matches, so it must fail.
            Assert.Contains("label LOG IN FAILED", screens[3]);
            Assert.Contains("label PASSWORD SENT", screens[4]);

            // The reset password reaches the test only through the server's mail.txt. Regex.Match
            // takes the earliest "alice_1: " line and captures the non-space text after it.
            string password = Regex.Match(File.ReadAllText(Path.Combine(server.data, "mail.txt")), "alice_1: (\\S+)").Groups[1].Value;
            // This uses the same save folder, so again skips the tutorial. Reaching COMMUNICATION
            // after Login shows the mailed password was accepted.
            string menu = run.Run(again + communication + Login("alice_1", password) + "screen");
            Assert.Contains("label COMMUNICATION", Host_Run.Last_Screen(menu));
        }
    }

    /// <summary>
    /// Makes four profile edits in one run and then checks them in the server's stored data, not on
    /// screen.
    /// </summary>
    [Fact]
    public void My_Account_Edits_Reach_The_Server()
    {
        using (Server_Run server = new Server_Run())
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // MY ACCOUNT: the name (the profile screen), the portrait's head, the email (page 2) and the introduction (page 3).
            run.Run(start + Sign_Up("alice_1", "pass1") + page_Next + "tap ui.menu.button_3_Button_Objs[2]; frames 10; "
                + "tap account._user_Detail.cls.button__Edit__Roots[1]; frames 10; tap ui.menu.profile.cls.name_Input_Root; frames 2; type Alice; frames 5; tap ui.menu.close_Obj; frames 60; "
                + "tap account._user_Detail.cls.button__Portrait__Edit__Root; frames 10; tap account.portrait_Edit.cls.type__Slot__Roots[0][1]; frames 5; "
                + "tap account.portrait_Edit.cls.item__Slot__Roots[1]; frames 5; tap account.portrait_Edit.cls.button__Ok__Root; frames 30; "
                + "tap account._user_Detail.cls.button__Page__Roots[1]; frames 5; tap account._user_Detail.cls.button__Edit__Roots[1]; frames 5; " + Field(0, "a@b.org") + next
                + "tap account._user_Detail.cls.button__Page__Roots[1]; frames 5; tap account._user_Detail.cls.button__Edit__Roots[0]; frames 2; type Hello there; frames 60");
            // Reading accounts.json after the host has exited shows the edits were sent to the
            // server, not only shown locally.
            using (JsonDocument data = JsonDocument.Parse(File.ReadAllText(Path.Combine(server.data, "accounts.json"))))
            {
                JsonElement user = data.RootElement.GetProperty("Users").GetProperty("alice_1");
                Assert.Equal("Alice", user.GetProperty("Name").GetString());
                Assert.Equal("a@b.org", user.GetProperty("Email").GetString());
                Assert.Equal("Hello there", user.GetProperty("Introduce").GetString());
                Assert.Equal("Unknown", user.GetProperty("Gender").GetString());   // a new player's profile has none
                // The portrait edit picked another head item, so the stored portrait string should
                // no longer carry Head:Standard.
                Assert.DoesNotContain("Head:Standard", user.GetProperty("Portrait").GetString());
            }
        }
    }

    [Fact]
    public void Friends_Request_Accept_Remove_And_Blacklist()
    {
        // The two hosts have separate save folders but share one server, so two players can act on
        // each other's accounts.
        using (Server_Run server = new Server_Run())
        using (Host_Run alice = server.Host(new Host_Run()))
        using (Host_Run bob = server.Host(new Host_Run()))
        {
            // Bob signs up first because each Run waits for its host to exit, and Alice's search
            // needs bob_1 to exist on the server.
            bob.Run(start + Sign_Up("bob_1", "pass1"));
            // ADD FRIEND (page 2): search bob_1, add, send the request.
            string sent = alice.Run(start + Sign_Up("alice_1", "pass1") + page_Next + "tap ui.menu.button_3_Button_Objs[0]; frames 10; "
                + "tap account.add_Friend.search_Cls.input_Field__Root; frames 2; type bob_1; frames 5; tap account.add_Friend.search_Cls.button__Search__Root; frames 60; "
                + "tap account.add_Friend.search_Cls.button__Add_Friend__Root; frames 10; tap account.add_Friend.submit_Cls.button__Submit__Root; frames 60; screen");
            Assert.Contains("label Your request was sent.", Host_Run.Last_Screen(sent));

            // Bob: FRIEND REQUESTS, the request, DECLINE's confirmation and its NO, ADD; then FRIENDS and alice's profile.
            string[] screens = bob.Run(again + communication + "tap ui.menu.button_3_Button_Objs[2]; frames 30; screen; tap account._user_List.cls.user__Roots[0]; frames 10; "
                + "tap account.friend_Verify.verify_Cls.button__Decline__Root; frames 10; screen; tap ui.message.button_No; frames 10; "
                + "tap account.friend_Verify.verify_Cls.button__Add__Root; frames 60; screen; tap ui.menu.close_Obj; frames 10; tap ui.menu.close_Obj; frames 10; "
                + "tap ui.menu.button_3_Button_Objs[1]; frames 60; tap account._user_List.cls.user__Roots[0]; frames 10; screen").Split("> screen");
            // The screens, in order: the request list showing alice_1, DECLINE's confirmation
            // offering Blacklist, the success notice after ADD, and alice's profile opened from
            // FRIENDS.
            Assert.Contains("label alice_1", screens[1]);
            Assert.Contains("label Blacklist", screens[2]);
            Assert.Contains("label You are friends now.", screens[3]);
            Assert.Contains("label BOKU ID: alice_1", screens[4]);

            // Alice: FRIENDS shows bob; his profile's MORE, REMOVE with the blacklist box ticked; then BLACKLIST (page 2).
            screens = alice.Run(again + communication + "tap ui.menu.button_3_Button_Objs[1]; frames 60; tap account._user_List.cls.user__Roots[0]; frames 10; screen; "
                + "tap account.friend_Profile.cls.button__Roots[2]; frames 10; tap account.friend_Profile.cls.button__Roots[2]; frames 10; screen; "
                + "tap ui.message.check_Box__Yes__Root; frames 5; tap ui.message.button_Yes; frames 60; tap ui.menu.close_Obj; frames 10; "
                + page_Next + "tap ui.menu.button_3_Button_Objs[1]; frames 60; screen").Split("> screen");
            // Alice's screens, in order: bob's profile, the REMOVE confirmation with its blacklist
            // box, and the BLACKLIST page listing bob_1.
            Assert.Contains("label BOKU ID: bob_1", screens[1]);
            Assert.Contains("label Blacklist", screens[2]);
            Assert.Contains("label bob_1", screens[3]);
            using (JsonDocument data = JsonDocument.Parse(File.ReadAllText(Path.Combine(server.data, "accounts.json"))))
            {
                // Friends and Blacklists are stored as objects keyed by the user and then by the
                // other user. A remove with the box ticked must add bob_1 to alice's blacklist and
                // drop him from her friends.
                Assert.True(data.RootElement.GetProperty("Blacklists").GetProperty("alice_1").TryGetProperty("bob_1", out _));
                Assert.False(data.RootElement.GetProperty("Friends").GetProperty("alice_1").TryGetProperty("bob_1", out _));
            }
        }
    }

    [Fact]
    public void A_Message_Reaches_The_Friend()
    {
        using (Server_Run server = new Server_Run())
        using (Host_Run alice = server.Host(new Host_Run()))
        using (Host_Run bob = server.Host(new Host_Run()))
        {
            // Bob has to accept the request before a chat opens, so these runs mirror the friends
            // test up to ADD.
            bob.Run(start + Sign_Up("bob_1", "pass1"));
            alice.Run(start + Sign_Up("alice_1", "pass1") + page_Next + "tap ui.menu.button_3_Button_Objs[0]; frames 10; "
                + "tap account.add_Friend.search_Cls.input_Field__Root; frames 2; type bob_1; frames 5; tap account.add_Friend.search_Cls.button__Search__Root; frames 60; "
                + "tap account.add_Friend.search_Cls.button__Add_Friend__Root; frames 10; tap account.add_Friend.submit_Cls.button__Submit__Root; frames 60");
            // Bob takes the request and writes from its SEND MESSAGE.
            bob.Run(again + communication + "tap ui.menu.button_3_Button_Objs[2]; frames 30; tap account._user_List.cls.user__Roots[0]; frames 10; "
                + "tap account.friend_Verify.verify_Cls.button__Add__Root; frames 60; tap account.friend_Verify.success_Cls.button__Send_Message__Root; frames 30; "
                + "tap account.message_Chat.cls.input_Field__Root; frames 2; type Hello Alice; frames 5; tap account.message_Chat.cls.button__Send__Root; frames 60");
            // Alice on the gameplay screen: the poll's count on the network button; then MESSAGE and the chat.
            string[] screens = alice.Run(again + "frames 700; screen; " + communication
                + "tap ui.menu.button_3_Button_Objs[0]; frames 60; screen; tap account._user_List.cls.user__Roots[0]; frames 30; screen").Split("> screen");
            // Assert.Matches treats the text as a regex. It needs the label "1" on the line right
            // after the network button's sprite, so the unread count is shown on that button. The
            // frames 700 give the check time to run before the screen is printed.
            Assert.Matches("sprite UI_Gameplay_Network_Single\nlabel 1\n", screens[1]);
            Assert.Contains("label bob_1", screens[2]);
            Assert.Contains("label Hello Alice", screens[2]);
            // The last screen is the chat itself, which must also carry bob's message.
            Assert.Contains("label Hello Alice", screens[3]);
        }
    }

    [Fact]
    public void A_Newer_Version_On_The_Server_Opens_The_Update_Dialog_Until_Never_Shown()
    {
        using (Server_Run server = new Server_Run())
        using (Host_Run run = server.Host(new Host_Run()))
        {
            // The first start (the tutorial's) checks nothing; the next ones ask the server (this build is 1.0.0).
            run.Run(start);
            // Taken before any version file exists, so the server has nothing newer and no update
            // dialog may appear.
            string same = Host_Run.Last_Screen(run.Run(again + "screen"));
            Directory.CreateDirectory(Path.Combine(server.data, "version"));
            // Placed in the server's data folder; 1.0.1 is higher than this build's 1.0.0, so the
            // next start should offer the update.
            File.WriteAllText(Path.Combine(server.data, "version", "Version_Android.txt"), "1.0.1");
            string output = run.Run(again + "screen; tap ui.message.button_Yes; frames 10");
            string newer = Host_Run.Last_Screen(output);
            // NEVER SHOW THIS MESSAGE AGAIN. ticked and NO: the next start asks no more.
            string ticked = Host_Run.Last_Screen(run.Run(again + "tap ui.message.check_Box__No__Root; frames 5; screen; tap ui.message.button_No; frames 10"));
            // Runs once more after NO with the box ticked; the dialog must stay away even though
            // the server still reports 1.0.1.
            string never = Host_Run.Last_Screen(run.Run(again + "screen"));
            Assert.Contains("sprite UI_Gameplay_Network_Single", same);
            Assert.DoesNotContain("label UPDATE NOW!", same);
            Assert.DoesNotContain("THANKS FOR UPDATE", same);
            Assert.Contains("label UPDATE NOW!", newer);
            // Asserted on the whole output, not the last screen, since the OpenURL line is printed
            // after Yes is tapped.
            Assert.Contains("OpenURL: https://play.google.com/", output);   // its Yes opens the store
            Assert.Contains("label UPDATE NOW!", ticked);
            Assert.Contains("sprite UI_Message_Check_Box_Tick", ticked);
            Assert.Contains("sprite UI_Gameplay_Network_Single", never);
            Assert.DoesNotContain("label UPDATE NOW!", never);
        }
    }
}
