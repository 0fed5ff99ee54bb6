// Starts the Photon cloud's stand-in (Photon_Server) on 127.0.0.1, on the port that PHOTON_PORT
// names (default 5055), and runs until the process is stopped. The game's Photon stand-in finds it
// through PHOTON_URL (e.g. tcp://127.0.0.1:5055).
using System;
using System.Threading;

public static class Photon_Program
{
    public static void Main(string[] args)
    {
        string port = Environment.GetEnvironmentVariable("PHOTON_PORT");
        Photon_Server server = new Photon_Server(string.IsNullOrEmpty(port) ? 5055 : int.Parse(port));
        server.Start();
        Console.WriteLine("photon: listening on 127.0.0.1:" + server.port);
        Thread.Sleep(Timeout.Infinite);
    }
}
