// The world's objects as a person meets them: a duck and a ball written into the world's files (Area___<tile>.txt "x,y,direction",
// as the game writes them), then the world is loaded; the objects' saved positions show where they went.
using System;
using Xunit;

/// <summary>
/// Loads seeded worlds, drives them with taps and holds, then checks the screen dumps and the files
/// the game saved back. Host_Run.World seeds each object as "x,y,direction", with several of one
/// kind joined by ';'. Splitting the output on "&gt; screen" puts the dumps in order from s[1]. The
/// save files then show where the objects ended.
/// </summary>
public class Objects_Tests
{
    [Fact]
    public void Duck_Walks_And_A_Ball_Is_Picked_Up_And_Thrown()
    {
        // Two ducks: only the one at 130 must have moved; the one at 60 must still read "60,60,0".
        using (Host_Run run = Host_Run.World("Nature_Animal_Duck_White", "130,60,0;60,60,0", "Factory_Ball_Red", "150,60,0"))
        {
            // The first Action gives the carry pose in s[1], the second the throw pose in s[2];
            // 130 more frames let the throw finish before the files are read.
            string[] s = run.Run(Host_Run.load + "tap ui.gameplay.button_Action; frames 20; screen; "
                + "tap ui.gameplay.button_Action; frames 20; screen; frames 130").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Carry_Standard", s[1]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Throw_Action_Standard", s[2]);
            // Trim removes a byte-order mark the saved file may begin with.
            string[] ducks = run.File_Text("Save", "Creation", "World", "0", "Area___Nature_Animal_Duck_White.txt").Trim('\uFEFF').Split(';');
            Assert.NotEqual("130", ducks[0].Split(',')[0]);
            Assert.Equal("60,60,0", ducks[1]);
            int ball = int.Parse(run.File_Text("Save", "Creation", "World", "0", "Area___Factory_Ball_Red.txt").Trim('\uFEFF').Split(',')[0]);
            // The ball must end more than 5 tiles from 150: 156 passes, 154 fails.
            Assert.True(Math.Abs(ball - 150) > 5);
        }
    }

    [Fact]
    public void Ride_A_Bicycle_And_Get_Off()
    {
        using (Host_Run run = Host_Run.World("Vehicle_Bicycle_Red", "150,60,1"))
        {
            // Up mounts, Right rides for 40 frames and Down dismounts; the last Right walks the
            // player on alone.
            string[] s = run.Run(Host_Run.load + "hold ui.gameplay.button_Up_Objs[0] 5; frames 10; screen; "
                + "hold ui.gameplay.button_Right_Objs[0] 40; frames 120; hold ui.gameplay.button_Down_Objs[0] 5; frames 20; screen; hold ui.gameplay.button_Right_Objs[0] 30; frames 10").Split(new[] { "> screen" }, StringSplitOptions.None);
            Assert.Contains("sprite Player_Leg_Full_Upper_Bicycle_Side_Normal_0", s[1]);
            Assert.Contains("sprite Player_Leg_Full_Upper_Idle_Standard_Standard", s[2]);
            string[] bicycle = run.File_Text("Save", "Creation", "World", "0", "Area___Vehicle_Bicycle_Red.txt").Trim('\uFEFF').Split(',');
            string[] player = run.File_Text("Save", "Creation", "World", "0", "Common___Player_Position.txt").Trim('\uFEFF').Split(',');
            Assert.True(int.Parse(bicycle[0]) > 150);
            // The player walked right after leaving the bicycle, so its saved x must be past the
            // bicycle's.
            Assert.True(int.Parse(player[0]) > int.Parse(bicycle[0]));
        }
    }
}
