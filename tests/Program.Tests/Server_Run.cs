// Starts the stand-in server (stubs/Server: the web server and the Photon cloud) on free ports of this
// machine for one test, and points a host run at it.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

public class Server_Run : IDisposable
{
    readonly Process process;
    public readonly string url, photon;
    /// <summary>The server's data folder (SERVER_DATA): its accounts.json and mail.txt are read back by tests.</summary>
    public readonly string data = Path.Combine(Path.GetTempPath(), "program-tests-server-" + Guid.NewGuid().ToString("N"));

    /// <summary>Prepare, when given, fills the data folder before the server starts (what it already holds).</summary>
    public Server_Run(Action<string> prepare = null)
    {
        if (prepare != null) { Directory.CreateDirectory(data); prepare(data); }
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, UseShellExecute = false };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Server.dll"));
        start.Environment["SERVER_PORT"] = "0";
        start.Environment["PHOTON_PORT"] = "0";
        start.Environment["SERVER_DATA"] = data;
        process = Process.Start(start);
        while (url == null || photon == null)
        {
            string line = process.StandardOutput.ReadLine();
            if (line == null) throw new Exception("the server stopped");
            Match web = Regex.Match(line, @"listening on (http://\S+?)/?$"), cloud = Regex.Match(line, @"photon: listening on (\S+)");
            if (cloud.Success) photon = "tcp://" + cloud.Groups[1].Value;
            else if (web.Success) url = web.Groups[1].Value + "/";
        }
        process.StandardOutput.ReadToEndAsync();
    }

    /// <summary>Points a host run at this server.</summary>
    public Host_Run Host(Host_Run run)
    {
        run.environment["SERVER_URL"] = url;
        run.environment["PHOTON_URL"] = photon;
        return run;
    }

    /// <summary>Two hosts at once on this server (two people playing together): both outputs are read at the same
    /// time, as a host whose printing nobody reads stops at a full pipe.</summary>
    public string[] Together(Host_Run a, string host, Host_Run b, string joiner)
    {
        Process first = Host(a).Start(host), second = Host(b).Start(joiner);
        Task<string> joined = Task.Run(() => Host_Run.Output(second));
        return new[] { Host_Run.Output(first), joined.Result };
    }

    /// <summary>The same on a new server, each host from a new save folder.</summary>
    public static string[] Together(string host, string joiner)
    {
        using (Server_Run server = new Server_Run())
        using (Host_Run a = new Host_Run())
        using (Host_Run b = new Host_Run())
            return server.Together(a, host, b, joiner);
    }

    public void Dispose()
    {
        try { process.Kill(true); } catch (InvalidOperationException) { }
        process.Dispose();
        try { Directory.Delete(data, true); } catch (DirectoryNotFoundException) { }
    }
}
