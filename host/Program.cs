// The host: the start of the program, doing what the Unity engine does for this game.
public static class Host_Main
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
