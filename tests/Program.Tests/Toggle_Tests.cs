// The toggle mode as a person plays it: the storage drawer's toggle mode button, a tap on a door and a lamp.
using Xunit;

public class Toggle_Tests
{
    // A tile's saved toggle states (the world's State___ file).
    static string State(Host_Run run, string tile) { return run.File_Text("Save", "Creation", "World", "0", "State___" + tile + ".txt").TrimStart('\uFEFF'); }

    [Fact]
    public void Toggle_Mode_Tap_Opens_The_Door_And_Lights_The_Lamp_Saved_And_Loaded_Back()
    {
        // A saved world: land up to row 59, the player at 150,60, a full-size door (1 wide, 2 high, origin at its top) at 152,61,
        // a small door at 154,60 and a bed lamp at 148,60.
        using (Host_Run run = Host_Run.World("Home_Door_Standard_A_Brown_B_Light", "152,61,1,1", "Home_Door_Small_Standard_Brown_B_Light", "154,60,1,1",
            "Home_Object_Bed_Lamp_Yellow_White", "148,60,1,1"))
        {
            string s = "ui.gameplay.storage.";

            string[] screens = run.Run(Host_Run.load + "hold ui.gameplay.button_Right_Objs[0] 20; frames 10; screen; tap " + s + "button_Root; tap " + s + "button_Toggle_Mode_Root; tap @152,60; tap @154,60; tap @148,60; " +
                "tap " + s + "button_Toggle_Mode_Root; tap " + s + "button_Root; hold ui.gameplay.button_Right_Objs[0] 60; frames 10; screen")
                .Split(new[] { "> screen" }, System.StringSplitOptions.None);
            // Closed, the full-size door stops the player.
            Assert.Contains("label 151,60", screens[1]);
            Assert.Contains("sprite Tile_Door_Close_Door_Standard", screens[1]);
            Assert.Contains("sprite Tile_Door_Small_Standard_Close", screens[1]);
            Assert.Contains("sprite Tile_Bed_Lamp_Top_White", screens[1]);
            // Opened, the doors let the player walk through them, on the ground left under the full-size door.
            Assert.Contains("sprite Tile_Door_Standard_A", screens[2]);
            Assert.Contains("sprite Tile_Door_Small_Standard\n", screens[2]);
            Assert.Contains("sprite Tile_Bed_Lamp_Top_Yellow", screens[2]);
            Assert.Matches("label 15[5-9],60", screens[2]);
            Assert.Equal("152,61,1,0", State(run, "Home_Door_Standard_A_Brown_B_Light"));
            Assert.Equal("154,60,1,0", State(run, "Home_Door_Small_Standard_Brown_B_Light"));
            Assert.Equal("148,60,1,0", State(run, "Home_Object_Bed_Lamp_Yellow_White"));

            // Loaded again, the doors stay open and the lamp lit.
            string again = run.Run(Host_Run.load + "screen");
            Assert.Contains("sprite Tile_Door_Standard_A", again);
            Assert.Contains("sprite Tile_Door_Small_Standard\n", again);
            Assert.Contains("sprite Tile_Bed_Lamp_Top_Yellow", again);
        }
    }

    [Fact]
    public void A_Fan_Switched_On_Turns_And_Plays_Its_Sound()
    {
        // A saved world with a fan in front of the player (150,60); the shovel's toolbar, on at the start, is closed so that a tap reaches the fan.
        using (Host_Run run = Host_Run.World("Home_Object_Fan_Stand_Dynamic_Small_Grey", "151,60,1,1"))
        {
            string[] s = run.Run(Host_Run.load + "tap ui.gameplay.button_Shovel_Root; sounds; screen; tap @151,60; frames 3; screen; frames 3; screen; frames 3; screen; sounds")
                .Split(new[] { "> tap @151,60" }, System.StringSplitOptions.None);
            Assert.Contains("sprite Tile_Fan_Stand_Dynamic_Small_Blade_1_1\n", s[0]);
            Assert.DoesNotContain("noise.fan", s[0]);
            // On, its blade steps through the frames (three each: a screen every third frame sees them all) and its noise loops.
            foreach (string on in new[] { "sprite Tile_Fan_Stand_Dynamic_Small_Blade_1_2\n", "sprite Tile_Fan_Stand_Dynamic_Small_Blade_1_3\n", "sound noise.fan 1.00" }) Assert.Contains(on, s[1]);
            Assert.Equal("151,60,1,0", State(run, "Home_Object_Fan_Stand_Dynamic_Small_Grey"));
        }
    }

    [Fact]
    public void A_Switch_Lights_The_Bulb_Wired_To_It()
    {
        // A pull switch in front of the player, a red wire on the next three cells and a bulb on the last of them; a right bulb, unwired, beyond.
        using (Host_Run run = Host_Run.World("Factory_Switch_Pull_White_Red", "151,60,1,1", "Factory_Wire_Red", "152,60,3,1", "Factory_Bulb_White_Bottom", "154,60,1,1",
            "Factory_Bulb_Yellow_Right", "156,60,1,1"))
        {
            string[] s = run.Run(Host_Run.load + "tap ui.gameplay.button_Shovel_Root; screen; tap @151,60; frames 5; screen")
                .Split(new[] { "> screen" }, System.StringSplitOptions.None);
            Assert.Contains("sprite Tile_Bulb_Bottom_Grey", s[1]);
            Assert.Contains("sprite Tile_Bulb_Right_Grey", s[1]);
            Assert.Contains("sprite Tile_Factory_Switch_Pull_Back_White_2", s[2]);
            Assert.Contains("sprite Tile_Bulb_Bottom_White", s[2]);
            Assert.Equal("154,60,1,0", State(run, "Factory_Bulb_White_Bottom"));
        }
    }
}
