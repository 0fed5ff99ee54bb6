// Issue 9's jobs as a person plays them: the main menu and its pages, and the get-candy page with no
// ad ready.
using System;
using Xunit;

public class Menus_Tests
{
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    const string menu = "tap ui.gameplay.button_Menu_Obj; frames 30; ";

    static string Open(int button) { return "tap ui.menu.button_1_Button_Objs[" + button + "]; frames 30; screen; tap ui.menu.close_Obj; frames 30; "; }

    [Fact]
    public void Main_Menu_Pages_Through_And_Each_Button_Opens_Its_Page()
    {
        using (Host_Run run = new Host_Run())
        {
            string[] s = run.Run(start + menu + "screen; " + Open(0) + Open(1) + Open(2) + Open(3) + Open(4)
                + "tap ui.menu.button_1__Button__Page__Roots[1]; frames 10; screen; " + Open(0) + Open(1) + Open(2) + Open(3)
                + "tap ui.menu.button_1__Button__Page__Roots[1]; frames 10; screen; tap ui.menu.close_Obj; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label MAIN MENU\nlabel 1\n", s[1]);
            Assert.Contains("label WORLD\n", s[2]);
            Assert.Contains("label GET CANDYS", s[3]);
            Assert.Contains("label BIRTHDAY", s[4]);
            Assert.Contains("label CHANGE YOUR NAME", s[5]);
            Assert.Contains("label SOUND", s[6]);
            Assert.Contains("label MAIN MENU\nlabel 2\n", s[7]);
            Assert.Contains("label DOWNLOAD", s[7]);
            Assert.Contains("label GOOGLE PLAY", s[8]);
            Assert.Contains("YOUR CANDYS, WORLDS", s[9]);
            Assert.Contains("BOKU BOKU's maker", s[10]);
            Assert.Contains("VERSION", s[11]);
            Assert.Contains("label MAIN MENU\nlabel 3\n", s[12]);
            Assert.Contains("label QUIT", s[12]);
            Assert.DoesNotContain("MAIN MENU", s[13]);
            Assert.Contains("sprite UI_Gameplay_Network_Single", s[13]);
        }
    }

    [Fact]
    public void Get_Candy_Page_With_No_Ad_Ready_Cant_Show_The_Video_And_Keeps_The_Candy()
    {
        using (Host_Run run = new Host_Run())
        {
            string[] s = run.Run(start + menu + "tap ui.menu.button_1_Button_Objs[1]; frames 30; tap ui.menu.button_3_Button_Objs[0]; frames 30; screen; "
                + "tap ui.menu.get_Candy.button_Objs[0]; frames 30; screen; tap ui.message.button_Ok; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label FREE 10 CANDYS", s[1]);
            Assert.Contains("label WATCH A VIDEO TO GET 10 CANDYS?", s[2]);
            Assert.Contains("label CAN NOT SHOW THE VIDEO.", s[3]);
            Assert.Contains("label 100\n", s[3]);
            Assert.Contains("Candy\ti\t100", run.File_Text("playerprefs.txt"));
        }
    }
}
