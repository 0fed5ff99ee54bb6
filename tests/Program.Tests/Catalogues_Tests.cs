// The catalogue jobs as a person sees them: the catalogues that loading reads, shown by the tile menu
// (opened from an empty toolbar slot) and the dressing menu (the toolbar's dressing button), each
// checked against the rows of the CSV files that ship with the game.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class Catalogues_Tests
{
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    const string tile_Menu = "tap ui.gameplay.toolbar.slot_Objs[0]; frames 3; screen; ";

    static string[][] Rows(string path)
    {
        return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Database", path)).Skip(1).Select(l => l.Split(',')).ToArray();
    }
    static int Count(string screen, string line) { return Regex.Matches(screen, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count; }

    [Fact]
    public void Loading_Reads_The_Tile_Table_To_Its_Last_Category()
    {
        // The menu's type row shows the first tile of each category (the rows whose slot_Type is TRUE),
        // seven a page: its last page ends with the file's last category.
        string[][] tiles = Rows("Tile.csv");
        string[] firsts = tiles.Where(r => r[7] == "TRUE").Select(r => r[11]).ToArray();
        int pages = (firsts.Length + 6) / 7;
        using (Host_Run run = new Host_Run())
        {
            string[] screens = run.Run(start + tile_Menu + string.Concat(Enumerable.Repeat("tap ui.menu.tile.type__Button__Page__Roots[1]; frames 3; screen; ", pages - 1)))
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite " + firsts[0] + "\n", screens[1]);
            Assert.Contains(" " + firsts[firsts.Length - 1] + "\n", screens[pages]);   // a sprite, or the label of a text tile (the last)
            Assert.DoesNotContain("Exception", string.Concat(screens));
        }
    }

    [Fact]
    public void Menus_Page_Through_The_Rows_Of_The_Files()
    {
        // The first tile category runs from the first TRUE row to the row before the next: 18 a page.
        string[][] tiles = Rows("Tile.csv");
        int next = Array.FindIndex(tiles, 2, r => r[7] == "TRUE");
        string[] land = tiles.Skip(1).Take(next - 1).Select(r => r[11]).ToArray();
        int pages = (land.Length + 17) / 18;
        // Hats, 10 a page, each on the head that its slot_sprite_head_sprite_Name column names.
        string[][] hats = Rows(Path.Combine("Dressing", "Hat.csv"));
        int head = Array.IndexOf(File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Database", "Dressing", "Hat.csv")).First().Split(','), "slot_sprite_head_sprite_Name");
        using (Host_Run run = new Host_Run())
        {
            string[] screens = run.Run(start + tile_Menu + string.Concat(Enumerable.Repeat("tap ui.menu.tile.item__Button__Page__Roots[1]; frames 3; ", pages - 1))
                + "screen; back; frames 3; tap ui.gameplay.toolbar.button_Dressing_Obj; frames 5; tap ui.menu.dressing.item__Button__Page__Roots[1]; frames 3; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // The type row shows the category's first tile too.
            Assert.Contains("label 1 / " + pages + "\n", screens[1]);
            Assert.Equal(1 + 18, Count(screens[1], "sprite " + land[0]));
            Assert.Contains("label " + pages + " / " + pages + "\n", screens[2]);

            Assert.Contains("label 2 / " + (hats.Length + 9) / 10 + "\n", screens[3]);
            Assert.Contains("sprite Player_Head_Upper_" + hats[10][head] + "_Standard\n", screens[3]);
        }
    }

    const string dressing = "tap ui.gameplay.toolbar.button_Dressing_Obj; frames 30; ";

    [Fact]
    public void A_New_Shirt_Shows_On_The_Body()
    {
        // The first body (the worker's overalls, cape and boots), then the male page's first (a short shirt with
        // trousers and shoes): the body's, arms', hands' and feet's sprites are those the image tables name.
        using (Host_Run run = new Host_Run())
        {
            string[] s = run.Run(start + "screen; " + dressing + "tap ui.menu.dressing.type_Slot_Objs[0][4]; frames 10; "
                + "tap ui.menu.dressing.item_Slot_Roots[0]; frames 10; tap ui.menu.close_Obj; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            foreach (string part in new[] { "Body_Cape_Upper", "Body_Cape_Back", "Body_Standard_Lower", "Arm_Standard_Upper_Front", "Hand_Standard_Back", "Foot_Boots_Upper", "Neck_Skin" })
                Assert.Contains("sprite Player_" + part + "_Idle_Standard_Standard\n", s[1]);
            Assert.DoesNotContain("sprite Player_Body_Full_Upper", s[1]);
            Assert.Contains("sprite Player_Body_Full_Upper_Idle_Standard_Standard\n", s[2]);
            Assert.Contains("sprite Player_Foot_Shoes_Upper_Idle_Standard_Standard\n", s[2]);
            Assert.DoesNotContain("Player_Body_Cape", s[2]);
            Assert.DoesNotContain("Player_Foot_Boots", s[2]);
        }
    }

    [Fact]
    public void A_Hair_Is_Named_Once_In_The_Menu_And_On_The_Head()
    {
        // The head page's third slot (the Male Sapphire hair): its sprite names put the prefix and the part once.
        using (Host_Run run = new Host_Run())
        {
            string[] s = run.Run(start + dressing + "tap ui.menu.dressing.type_Slot_Objs[0][1]; frames 10; screen; "
                + "tap ui.menu.dressing.item_Slot_Roots[2]; frames 10; tap ui.menu.close_Obj; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Hair_Male_Sapphire_Upper_Back_Back_Standard\n", s[1]);
            Assert.Contains("sprite Player_Hair_Male_Sapphire_Lower_Front_Front_Standard\n", s[2]);
            Assert.DoesNotContain("Player_Hair_Hair", string.Concat(s));
        }
    }
}
