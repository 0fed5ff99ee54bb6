// Issue 11's jobs as a person plays them, against the stand-in server (stubs/Server): sign up, log in
// and the passwords; my account; friends; messages; the version check.
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class Account_Tests
{
    // The first start (tutorial skipped), then the gameplay screen's network button and COMMUNICATION.
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    // A later start: the loaded world's message closed.
    const string again = "frames 200; tap text_Obj; frames 800; tap ui.message.button_Ok; frames 30; ";
    const string communication = "tap ui.gameplay.button_Network_Obj; frames 30; tap ui.menu.button_3_Button_Objs[0]; frames 30; ";
    const string next = "tap ui.menu.button_Bottom; frames 60; ";
    const string page_Next = "tap ui.menu.button_3__Button__Page__Roots[1]; frames 5; ";

    // A tap on the account screen's input field Row and the keyboard's text.
    static string Field(int Row, string Text) { return "tap account._input_Field.cls.input_Field__Roots[" + Row + "]; frames 2; type " + Text + "; frames 5; "; }

    static string Sign_Up(string Id, string Password)
    {
        return communication + "tap ui.menu.button_2_Button_Objs[1]; frames 10; " + Field(0, Id) + next
            + Field(0, Password) + Field(1, Password) + next + "tap ui.message.button_Ok; frames 20; ";
    }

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
            Assert.Contains("label PASSWORD CHANGED", screens[1]);
            Assert.Contains("label LOG IN", screens[2]);
            Assert.Contains("label SIGN UP", screens[2]);
            Assert.Contains("label LOG IN FAILED", screens[3]);
            Assert.Contains("label PASSWORD SENT", screens[4]);

            string password = Regex.Match(File.ReadAllText(Path.Combine(server.data, "mail.txt")), "alice_1: (\\S+)").Groups[1].Value;
            string menu = run.Run(again + communication + Login("alice_1", password) + "screen");
            Assert.Contains("label COMMUNICATION", Host_Run.Last_Screen(menu));
        }
    }
}
