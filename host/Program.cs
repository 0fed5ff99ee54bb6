// The host: the start of the program, doing what the Unity engine does for this game.
// Usage: Host [--scene <name>] [<command file>]   (commands from standard input without a file)
// Commands, one a line: tap <path> | hold <path> [<path> ...] [frames] | drag <path|x,y> <path|x,y> [frames] |
// back | frames <n> | until <text> [max frames] | wait [seconds] | type <text> | screen | sounds | value <path> | tree | quit.
// A path runs through fields from the scene's root component, e.g. ui.gameplay.button_Menu_Obj or x.y[2];
// @x,y is a point on the world in the scene's own units (a tile of the main scene).
using System;
using System.IO;

public static class Host_Main
{
    public static int Main(string[] args)
    {
        string scene = null, file = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--scene" && i + 1 < args.Length) scene = args[++i];
            else file = args[i];
        }
        Game_Host host = new Game_Host(Console.Out);
        host.Load(scene ?? Scene_Tables.First);
        using (TextReader input = file == null ? Console.In : new StreamReader(file))
        {
            host.Run(input);
        }
        return 0;
    }
}
