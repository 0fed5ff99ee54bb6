// The buying jobs as a person plays them, from the 100 candies of a first start: a locked part bought in
// the dressing menu, and the unlock shop (main menu, shop page) buying tiles and images by type, not all at once.
// The entries with a price in the shipped tables are locked until their unlock file is written.
using System;
using System.IO;
using Xunit;

/// <summary>
/// Every test starts from an empty save with a fresh Host_Run, so the candy count begins at the
/// tutorial's 100 and each price can be traced from there.
/// </summary>
public class Unlock_Tests
{
    const string start = "frames 200; tap text_Obj; frames 800; tap tutorial.cls.skip_Button_Obj; frames 30; tap ui.message.button_Yes; frames 300; ";
    const string dressing = "tap ui.gameplay.toolbar.button_Dressing_Obj; frames 30; ";
    /// <summary>
    /// This confirms the purchase in the unlock dialog. The outcome is either the purchase or a
    /// not-enough-candy message, depending on the balance.
    /// </summary>
    const string buy = "tap ui.message.unlock_Button_Buy_Obj; frames 20; ";
    /// <summary>
    /// Each close backs out one menu layer, so the scripts chain it as many times as they have gone
    /// deep.
    /// </summary>
    const string close = "tap ui.menu.close_Obj; frames 20; ";

    [Fact]
    public void Dressing_Buys_A_Locked_Hat_Worn_And_Saved_And_A_Dearer_One_Leads_To_Get_Candy()
    {
        using (Host_Run run = new Host_Run())
        {
            // Hats 5 and 6 of the first page cost 40 and 200.
            string[] s = run.Run(start + dressing + "screen; tap ui.menu.dressing.item_Slot_Roots[5]; frames 20; screen; " + buy + "screen; " + close
                + dressing + "tap ui.menu.dressing.item_Slot_Roots[6]; frames 20; " + buy + "screen; tap ui.message.button_Yes; frames 30; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // Both prices show in slot order on the dressing page, before anything is bought.
            Assert.Contains("label 40\nlabel 200\n", s[1]);
            // The buy dialog shows the price, the question and the current balance of 100.
            Assert.Contains("label 40\nlabel BUY IT?\nlabel 100\n", s[2]);
            // After the purchase the balance is 100 − 40 = 60. The hat's price label is gone
            // because it is now owned.
            Assert.Contains("label 60\n", s[3]);
            Assert.DoesNotContain("label 40\n", s[3]);
            // The 200 hat costs more than the 60 left, so the buy is refused.
            Assert.Contains("label CANDY NOT ENOUGH", s[4]);
            Assert.Contains("label GET CANDYS", s[5]);
            // A purchase writes an unlock file named after the part. The test treats a null from
            // File_Text as "file not written".
            Assert.NotNull(run.File_Text("Save", "Unlock", "Dressing", "Hat", "Miner_Green.txt"));
            Assert.Null(run.File_Text("Save", "Unlock", "Dressing", "Hat", "Miner_Brown.txt"));
            // The worn hat is recorded in the world's dressing file as well as being unlocked.
            Assert.Contains("Hat:Miner_Green,", run.File_Text("Save", "Creation", "World", "0", "Common___Dressing.txt"));
            // Player prefs are stored as key, type and value separated by tabs. 60 is the balance
            // after the first purchase.
            Assert.Contains("Candy\ti\t60", run.File_Text("playerprefs.txt"));
        }
    }

    [Fact]
    public void Unlock_Shop_Buys_Tiles_And_Images_By_Type_Not_All_And_The_Tile_Menu_Then_Offers_Them()
    {
        // Each tap moves the tile list one page on. Three taps are chained to reach the fourth
        // page.
        const string tile_Page = "tap ui.menu.unlock.tile_Cls.button__Page__Roots[1]; frames 10; ";
        const string image_Page = "tap ui.menu.unlock.dressing_Cls.button__Page__Roots[1]; frames 10; ";
        using (Host_Run run = new Host_Run())
        {
            // All tiles cost 230, the tables type (the 10th, on the 4th page) 30; the body colours 30.
            string[] s = run.Run(start + "tap ui.gameplay.button_Menu_Obj; frames 30; tap ui.menu.button_1_Button_Objs[1]; frames 30; "
                + "tap ui.menu.button_3_Button_Objs[1]; frames 30; tap ui.menu.unlock.menu_Cls.button_Objs[0]; until BUY ALL TILES?; screen; " + buy + "screen; "
                + "tap ui.message.button_No; until BUY ALL TILES?; tap ui.message.button_Close_Root; frames 20; tap ui.menu.unlock.menu_Cls.button_Objs[1]; frames 20; "
                + tile_Page + tile_Page + tile_Page + "tap ui.menu.unlock.tile_Cls.slot_Objs[0]; until BUY THIS TYPE OF TILE?; screen; " + buy + close + close
                + "tap ui.menu.button_3_Button_Objs[2]; frames 30; tap ui.menu.unlock.menu_Cls.button_Objs[1]; frames 20; " + image_Page + image_Page
                + "tap ui.menu.unlock.dressing_Cls.slot_Objs[2][1]; until BUY THIS TYPE OF IMAGE ITEMS?; screen; " + buy + close + close + close + close
                + "tap ui.gameplay.toolbar.slot_Objs[0]; frames 3; tap ui.menu.tile.type__Button__Page__Roots[1]; frames 3; tap ui.menu.tile.type_Slot_Objs[2]; frames 3; screen")
                .Split(new[] { "> screen" }, StringSplitOptions.None);
            // Buying all tiles at 230 with 100 candies can only be refused, which the next screen
            // confirms.
            Assert.Contains("label 230\nlabel BUY ALL TILES?\nlabel BUY 4 ITEMS\nlabel 100\n", s[1]);
            Assert.Contains("label CANDY NOT ENOUGH", s[2]);
            // The tables type costs 30 for 3 items. The balance is still 100 because the all-tiles
            // buy was refused.
            Assert.Contains("label 30\nlabel BUY THIS TYPE OF TILE?\nlabel BUY 3 ITEMS\nlabel 100\n", s[3]);
            // The image type is offered after the tables buy, so the balance already reads 100 −
            // 30 = 70.
            Assert.Contains("label 30\nlabel BUY THIS TYPE OF IMAGE ITEMS?\nlabel BUY 2 ITEMS\nlabel 70\n", s[4]);
            Assert.Contains("sprite Tile_Table_Standard_One_A_Back_Single", s[5]);
            Assert.DoesNotContain("label 10\n", s[5]);
            // 40 is the balance left after both type purchases (100 − 30 − 30).
            Assert.Contains("label 40\n", s[5]);
            // Each colour of the bought table type gets its own unlock file.
            foreach (string bought in new[] { "Brown_A", "Brown_B_Dark", "Black" })
                Assert.NotNull(run.File_Text("Save", "Unlock", "Tile", "Home_Furniture_Table_Standard_One_A_" + bought + ".txt"));
            // A tile outside the bought type stays locked, so buying by type did not unlock
            // everything.
            Assert.Null(run.File_Text("Save", "Unlock", "Tile", "Japanese_Object_Maneki_Neko_Yellow.txt"));
            Assert.NotNull(run.File_Text("Save", "Unlock", "Dressing", "Color", "Body", "Brown_B_1.txt"));
            // The stored balance matches the 40 shown in the tile menu.
            Assert.Contains("Candy\ti\t40", run.File_Text("playerprefs.txt"));
        }
    }
}
