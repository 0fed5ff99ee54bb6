// Runs the Photon cloud's stand-in (Photon_Server) until the process is stopped. Should the web
// server's stand-in bring its own Main, that Main calls Photon_Server.Start_From_Environment()
// instead and this file goes.
using System;
using System.Threading;

public static class Photon_Program
{
    public static void Main(string[] args)
    {
        Photon_Server server = Photon_Server.Start_From_Environment();
        Console.WriteLine("photon: listening on 127.0.0.1:" + server.port);
        Thread.Sleep(Timeout.Infinite);
    }
}
