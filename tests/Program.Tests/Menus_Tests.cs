// The menu jobs as a person plays them: the main menu and its pages, and the get-candy page with no
// ad ready.
using System;
using Xunit;

/// <summary>
/// Each test owns a Host_Run, so its save folder starts empty and is deleted on dispose. The tests
/// read its printed screens by splitting the output on "&gt; screen", so piece 1 is the first
/// screen asked for.
/// </summary>
public class Menus_Tests
{
    /// <summary>
    /// Covers the title screen, then the first-start tutorial, which is skipped and confirmed with
    /// YES. Later runs on the same save folder skip only the title, because the finished tutorial
    /// is saved.
    /// </summary>
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    const string menu = "tap ui.gameplay.button_Menu_Obj; frames 30; ";

    /// <summary>
    /// Taps page button n, prints that page, then closes it back to the main menu. Each call
    /// therefore adds exactly one screen piece, and the next Open starts from the same menu page.
    /// </summary>
    static string Open(int button) { return "tap ui.menu.button_1_Button_Objs[" + button + "]; frames 30; screen; tap ui.menu.close_Obj; frames 30; "; }

    [Fact]
    public void Main_Menu_Pages_Through_And_Each_Button_Opens_Its_Page()
    {
        using (Host_Run run = new Host_Run())
        {
            // Pieces in order: 1 is page one, 2 to 6 are its five buttons, 7 is page two, 8 to 11
            // are its four buttons, 12 is page three, and 13 is after closing. That makes 13
            // screens.
            string[] s = run.Run(start + menu + "screen; " + Open(0) + Open(1) + Open(2) + Open(3) + Open(4)
                + "tap ui.menu.button_1__Button__Page__Roots[1]; frames 10; screen; " + Open(0) + Open(1) + Open(2) + Open(3)
                + "tap ui.menu.button_1__Button__Page__Roots[1]; frames 10; screen; tap ui.menu.close_Obj; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // The page number is the label printed straight after the title, so the newline-joined
            // match pins page 1 rather than any other "1".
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
            Assert.DoesNotContain("label TUTORIAL", s[12]);
            // After the close, no menu is left and the gameplay network sprite shows, so the close
            // returned to the game.
            Assert.DoesNotContain("MAIN MENU", s[13]);
            Assert.Contains("sprite UI_Gameplay_Network_Single", s[13]);
        }
    }

    [Fact]
    public void Free_Candy_Button_And_Get_Candy_Page_With_No_Ad_Ready_Cant_Show_The_Video_And_Keep_The_Candy()
    {
        using (Host_Run run = new Host_Run())
        {
            // The free-candy button pops up after a minute of play (3600 frames).
            string[] s = run.Run(start + "frames 3610; screen; tap ui.gameplay.free_Candy.button_Obj; frames 20; screen; tap ui.message.button_Ok; frames 20; screen; "
                + menu + "tap ui.menu.button_1_Button_Objs[1]; frames 30; tap ui.menu.button_3_Button_Objs[0]; frames 30; screen; "
                + "tap ui.menu.get_Candy.button_Objs[0]; frames 30; screen; tap ui.message.button_Ok; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite UI_Menu_Shop_Get_Candys", s[1]);
            Assert.Contains("label WATCH A VIDEO TO GET 10 CANDYS?", s[2]);
            // OK on the video prompt tries to show the video, and with no ad ready the host prints
            // this notice instead.
            Assert.Contains("label CAN NOT SHOW THE VIDEO.", s[3]);
            Assert.Contains("label FREE 10 CANDYS", s[4]);
            Assert.Contains("label WATCH A VIDEO TO GET 10 CANDYS?", s[5]);
            Assert.Contains("label CAN NOT SHOW THE VIDEO.", s[6]);
            // The count shown after the failed video is 100, and the saved Candy matches it, so a
            // failed video pays nothing.
            Assert.Contains("label 100\n", s[6]);
            Assert.Contains("Candy\ti\t100", run.File_Text("playerprefs.txt"));
        }
    }

    [Fact]
    public void Settings_Change_Their_Values_Which_Hold_On_The_Next_Start()
    {
        // Button 4 of page one opens the settings pages, and each sub-step below opens one of
        // them, changes one control and goes back.
        const string setting = menu + "tap ui.menu.button_1_Button_Objs[4]; frames 30; ";
        const string back = "tap ui.menu.close_Obj; frames 30; ";
        using (Host_Run run = new Host_Run())
        {
            string first = run.Run(start + setting
                + "tap ui.menu.button_1_Button_Objs[0]; frames 30; tap ui.menu.slider_Bar_Objs[0]; frames 20; " + back
                + "tap ui.menu.button_1_Button_Objs[1]; frames 30; tap ui.menu.toggle_1_Button_Roots[0]; frames 20; screen; " + back
                + "tap ui.menu.button_1_Button_Objs[2]; frames 30; tap ui.menu.toggle_2_Button_Roots[1]; frames 20; " + back
                + "tap ui.menu.button_1_Button_Objs[3]; frames 30; tap ui.menu.toggle_2_Button_Roots[1]; frames 20; " + back
                + "tap ui.menu.button_1_Button_Objs[4]; frames 30; tap ui.menu.choice_Slot_Objs[0][0]; frames 20; " + back
                + "tap ui.menu.button_1_Button_Objs[5]; frames 30; tap ui.menu.setting.language.cls.page__Button__Roots[0]; frames 10; "
                + "tap ui.menu.setting.language.cls.button_Objs[0]; frames 30; " + back
                + "tap ui.menu.button_1__Button__Page__Roots[1]; frames 10; "
                + "tap ui.menu.button_1_Button_Objs[0]; frames 30; tap ui.menu.toggle_2_Button_Roots[0]; frames 20; " + back
                + "tap ui.menu.button_1_Button_Objs[1]; frames 30; tap ui.menu.toggle_2_Button_Roots[0]; frames 20; screen; " + back
                + "tap ui.menu.button_1_Button_Objs[2]; frames 30; tap ui.menu.toggle_2_Button_Roots[0]; frames 20; " + back);
            // Taken from the only screen that shows the coord toggle just after its tap: the
            // toggle sprite right after the COORD label reads Off.
            Assert.Contains("sprite UI_Menu_Setting_Coord\nlabel COORD\nsprite UI_Menu_Toggle_Off\nsprite UI_Menu_Setting_Clock", first);
            Assert.Contains("AFTER YOU BUY ANYONE CANDYS PACK", first);
            string prefs = run.File_Text("playerprefs.txt");
            // The tap on the music bar's middle, where its steps 5 and 6 meet, gives 6.
            foreach (string saved in new[] { "Setting_Sound_Volume_Music\ti\t6", "Setting_UI_Is_Coord\ti\t0", "Setting_Graphic_Is_Shadow\ti\t0",
                "Setting_Multiplayer_Chat_Pop\ti\t0", "Setting_Player_Strong_Hand\ti\t0", "Setting_Language\ts\tArabic",
                "Setting_Update_Show_Message\ti\t0", "Setting_Protect_Is_IAP\ti\t1" })
                Assert.Contains(saved, prefs);
            // The Setting_Advertise key is never written, even though the settings saved all the
            // other values.
            Assert.DoesNotContain("Setting_Advertise", prefs);

            // A second start on the same save folder needs no tutorial skip, so 830 frames after
            // the title reach play. Its screens must show the saved values rather than defaults.
            string[] s = run.Run("frames 200; tap text_Obj; frames 830; " + setting
                + "tap ui.menu.button_1_Button_Objs[1]; frames 30; screen; " + back + "tap ui.menu.button_1_Button_Objs[5]; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // The coord toggle is still Off on the next start, while the clock toggle next to it
            // is On.
            Assert.Contains("label COORD\nsprite UI_Menu_Toggle_Off\nsprite UI_Menu_Setting_Clock\nlabel CLOCK\nsprite UI_Menu_Toggle_On", s[1]);
            // The language page opens on its first page, shown by the "1" after its title, even
            // though a language was chosen last time.
            Assert.Contains("label LANGUAGE\nlabel 1\n", s[2]);
        }
    }

    [Fact]
    public void First_Start_Runs_The_Tutorial_Whose_Skip_Asks_First_And_Is_Saved()
    {
        using (Host_Run run = new Host_Run())
        {
            // The first start waits 1500 frames, long enough for the tutorial's first text. The
            // skip is then tried twice: NO, then YES.
            string[] s = run.Run("frames 200; tap text_Obj; frames 1500; screen; "
                + "tap tutorial.cls.skip_Button_Obj; frames 30; screen; tap ui.message.button_No; frames 30; screen; "
                + "tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 100; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label ( 歡迎光臨 )", s[1]);
            Assert.Contains("label Are you sure to skip the tutorial?", s[2]);
            // After NO, a tutorial label is back on screen and the question is gone, so NO returns
            // to the tutorial.
            Assert.Contains("label ( ", s[3]);
            Assert.DoesNotContain("skip the tutorial", s[3]);
            Assert.DoesNotContain("label ( ", s[4]);
            Assert.Contains("sprite UI_Gameplay_Network_Single", s[4]);
            Assert.Contains("Tutorial_Is_Finished\ti\t1", run.File_Text("playerprefs.txt"));

            // A new run on the same folder reads the saved flag, so its last screen shows no
            // tutorial text after the same 1500 frames.
            string next = run.Run("frames 200; tap text_Obj; frames 1500; screen");
            Assert.DoesNotContain("label ( ", Host_Run.Last_Screen(next));
        }
    }

    [Fact]
    public void Dressing_Menu_Chooses_A_Part_And_A_Colour_Saved_On_Close()
    {
        using (Host_Run run = new Host_Run())
        {
            // The path pieces of the dressing file under the save folder. File_Text joins them and
            // gives null if the file is missing.
            string[] parts = { "Save", "Creation", "World", "0", "Common___Dressing.txt" };
            string[] s = run.Run(start + "tap ui.gameplay.toolbar.button_Dressing_Obj; frames 30; tap ui.menu.dressing.type_Slot_Objs[0][0]; frames 20; screen; "
                + "tap ui.menu.dressing.item_Slot_Roots[3]; frames 20; tap ui.menu.dressing.type__Button__Page__Roots[1]; frames 10; "
                + "tap ui.menu.dressing.type__Button__Page__Roots[1]; frames 10; tap ui.menu.dressing.type_Slot_Objs[2][2]; frames 20; screen; "
                + "tap ui.menu.dressing.item_Slot_Roots[1]; frames 20; tap ui.menu.close_Obj; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // The first type slot opens a part with 9 choices and shows face-eyes sprites. The
            // slot on the third row after two page taps has 5 choices.
            Assert.Contains("label 1 / 9", s[1]);
            Assert.Contains("sprite Player_Face_Eyes_", s[1]);
            Assert.Contains("label 1 / 5", s[2]);
            Assert.Contains("sprite UI_Gameplay_Network_Single", s[3]);
            // The file is read only after the close, so both choices were written by the close.
            string saved = run.File_Text(parts);
            Assert.Contains("Face:Eyes_Eyes_Smile_A,", saved);
            Assert.Contains("Color__Hair:Grey_70,", saved);
        }
    }

    [Fact]
    public void Profile_Through_The_Keyboard_Task_Reward_Once_And_The_Information_Pages()
    {
        using (Host_Run run = new Host_Run())
        {
            // The profile, the task page, then page two's about and contact pages. Only four
            // screens are printed, so the contact tap's output is in the last piece.
            string[] s = run.Run(start + menu + "tap ui.menu.button_1_Button_Objs[2]; frames 30; tap ui.menu.profile.cls.name_Input_Root; frames 10; type Alex; frames 30; "
                + "tap ui.menu.profile.cls.gender_Button_Objs[1]; frames 20; tap ui.menu.profile.cls.birthday_Objs[0]; frames 10; type 12; frames 30; "
                + "tap ui.menu.profile.cls.birthday_Objs[1]; frames 10; type 5; frames 30; tap ui.menu.profile.cls.birthday_Objs[2]; frames 10; type 2010; frames 30; screen; "
                + "tap ui.menu.close_Obj; frames 30; tap ui.menu.button_1_Button_Objs[3]; frames 30; screen; tap ui.menu.task.cls.reward_Button_Objs[0]; frames 30; "
                + "tap ui.menu.task.cls.reward_Button_Objs[0]; frames 30; screen; tap ui.menu.close_Obj; frames 30; "
                + "tap ui.menu.button_1__Button__Page__Roots[1]; frames 10; tap ui.menu.button_1_Button_Objs[3]; frames 30; "
                + "tap ui.menu.about.cls.page__Button__Roots[1]; frames 20; tap ui.menu.about.cls.page__Button__Roots[1]; frames 20; screen; "
                + "tap ui.menu.close_Obj; frames 30; tap ui.menu.button_1_Button_Objs[2]; frames 30; tap ui.menu.contact.cls.button_Objs[0]; frames 20")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("label Alex\nlabel GENDER\nsprite UI_Menu_Profile_Gender_Male_Off\nsprite UI_Menu_Profile_Gender_Female_On", s[1]);
            Assert.Contains("label 12\nlabel 5\nlabel 2010", s[1]);
            Assert.Contains("label GET REWARD", s[2]);
            // The reward button is tapped twice. The saved Candy of 150 is the 100 held at the
            // start plus one 50, so the second tap paid nothing.
            Assert.Contains("label GAINED 50 CANDIES!", s[3]);
            Assert.Contains("MAKER:", s[4]);
            Assert.DoesNotContain("VERSION", s[4]);
            // The contact button's OpenURL line comes after the last screen, so it lands in piece
            // 4 along with that screen.
            Assert.Contains("OpenURL: https://", s[4]);
            string prefs = run.File_Text("playerprefs.txt");
            foreach (string saved in new[] { "Candy\ti\t150", "Account_User_Name\ts\tAlex", "Account_Gender\ti\t1", "Account_Birthday_Day\ti\t12",
                "Account_Birthday_Month\ti\t5", "Account_Birthday_Year\ti\t2010", "Task_Rewarded_Rename\ti\t1" })
                Assert.Contains(saved, prefs);
        }
    }

    [Fact]
    public void Rate_It_Opens_The_Store()
    {
        // World() with no tiles gives a saved world past the tutorial, so Host_Run.load reaches
        // play without a skip.
        using (Host_Run run = Host_Run.World())
        {
            string output = run.Run(Host_Run.load + menu + "tap ui.menu.button_1_Button_Objs[5]; frames 30; screen; tap ui.message.button_Yes; frames 10");
            // Last_Screen picks the screen printed before YES, when the question is showing. The
            // OpenURL line comes later in the output.
            Assert.Contains("label RATE IT?", Host_Run.Last_Screen(output));
            Assert.Contains("OpenURL: https://play.google.com/", output);   // the store of this platform (Android)
        }
    }

    [Fact]
    public void A_New_Profile_Has_No_Gender_And_Male_Is_Taken_On_The_First_Tap()
    {
        using (Host_Run run = Host_Run.World())
        {
            string[] s = run.Run(Host_Run.load + menu + "tap ui.menu.button_1_Button_Objs[2]; frames 30; screen; tap ui.menu.profile.cls.gender_Button_Objs[0]; frames 20; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // A fresh profile shows the unknown gender lit and both others off. After tapping
            // button 0, male is lit and saved as 0.
            Assert.Contains("sprite UI_Menu_Profile_Gender_Male_Off\nsprite UI_Menu_Profile_Gender_Female_Off\nsprite UI_Menu_Profile_Gender_Unknown_On", s[1]);
            Assert.Contains("sprite UI_Menu_Profile_Gender_Male_On\nsprite UI_Menu_Profile_Gender_Female_Off\nsprite UI_Menu_Profile_Gender_Unknown_Off", s[2]);
            Assert.Contains("Account_Gender\ti\t0", run.File_Text("playerprefs.txt"));
        }
    }
}
