// Issue 10's toggle mode as a person plays it: the storage drawer's toggle mode button, a tap on a door and a lamp.
using Xunit;

public class Toggle_Tests
{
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
            Assert.Equal("152,61,1,0", run.File_Text("Save", "Creation", "World", "0", "State___Home_Door_Standard_A_Brown_B_Light.txt").TrimStart('\uFEFF'));
            Assert.Equal("154,60,1,0", run.File_Text("Save", "Creation", "World", "0", "State___Home_Door_Small_Standard_Brown_B_Light.txt").TrimStart('\uFEFF'));
            Assert.Equal("148,60,1,0", run.File_Text("Save", "Creation", "World", "0", "State___Home_Object_Bed_Lamp_Yellow_White.txt").TrimStart('\uFEFF'));

            // Loaded again, the doors stay open and the lamp lit.
            string again = run.Run(Host_Run.load + "screen");
            Assert.Contains("sprite Tile_Door_Standard_A", again);
            Assert.Contains("sprite Tile_Door_Small_Standard\n", again);
            Assert.Contains("sprite Tile_Bed_Lamp_Top_Yellow", again);
        }
    }
}
