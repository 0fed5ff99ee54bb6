// Runs the host as a person would: a fresh process with its own save folder, commands on standard input,
// the printed screen and the save files read back.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

public class Host_Run : IDisposable
{
    public readonly string save = Path.Combine(Path.GetTempPath(), "program-tests-" + Guid.NewGuid().ToString("N"));
    public Dictionary<string, string> environment = new Dictionary<string, string>();

    public Host_Run() { Directory.CreateDirectory(save); }

    /// <summary>A saved world (the game's own files): land up to row 59, the player on it at 150,60, and the given
    /// tiles (each a tile's name, then its Area___ file's text).</summary>
    public static Host_Run World(params string[] area_Files)
    {
        Host_Run run = new Host_Run();
        string world = Path.Combine(run.save, "Save", "Creation", "World", "0");
        Directory.CreateDirectory(world);
        File.WriteAllText(Path.Combine(run.save, "playerprefs.txt"), "Tutorial_Is_Finished\ti\t1\n");
        File.WriteAllText(Path.Combine(world, "Common___World_Size.txt"), "300,200");
        File.WriteAllText(Path.Combine(world, "Common___Player_Position.txt"), "150,60");
        File.WriteAllText(Path.Combine(world, "Area___Nature_Element_Land_Plane_Grass_Light.txt"), "0,0,300,60");
        for (int i = 0; i < area_Files.Length; i += 2) File.WriteAllText(Path.Combine(world, "Area___" + area_Files[i] + ".txt"), area_Files[i + 1]);
        return run;
    }
    /// <summary>Into that world (no notice opens on it).</summary>
    public const string load = "frames 200; tap text_Obj; frames 620; ";

    /// <summary>Starts the host (from the title scene unless another is named), feeds the commands and
    /// returns what it printed.</summary>
    public string Run(string commands, string scene = null)
    {
        return Output(Start(commands, scene));
    }

    /// <summary>Starts the host with the commands and leaves it running (two hosts play together).</summary>
    public Process Start(string commands, string scene = null)
    {
        string host = Path.Combine(AppContext.BaseDirectory, "Host.dll");
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false, WorkingDirectory = save };
        start.ArgumentList.Add(host);
        if (scene != null) { start.ArgumentList.Add("--scene"); start.ArgumentList.Add(scene); }
        start.Environment["SAVE_DIR"] = save;
        foreach (KeyValuePair<string, string> e in environment) start.Environment[e.Key] = e.Value;
        Process p = Process.Start(start);
        p.StandardInput.Write(commands.Replace("; ", "\n") + "\nquit\n");
        p.StandardInput.Close();
        return p;
    }

    /// <summary>Waits for a started host to end and returns what it printed.</summary>
    public static string Output(Process p)
    {
        using (p)
        {
            var error = p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEndAsync();
            if (!p.WaitForExit(300000)) { p.Kill(true); throw new TimeoutException(output.Result); }
            if (p.ExitCode != 0) throw new Exception("host exited " + p.ExitCode + "\n" + output.Result + error.Result);
            return output.Result;
        }
    }

    /// <summary>The last screen the host printed (between "--- screen ---" and "--- end ---").</summary>
    public static string Last_Screen(string output)
    {
        int a = output.LastIndexOf("--- screen ---");
        int b = output.IndexOf("--- end ---", a < 0 ? 0 : a);
        return a < 0 || b < 0 ? "" : output.Substring(a, b - a);
    }

    public string File_Text(params string[] parts)
    {
        string p = Path.Combine(save, Path.Combine(parts));
        return File.Exists(p) ? File.ReadAllText(p) : null;
    }

    public void Dispose()
    {
        try { Directory.Delete(save, true); } catch (IOException) { }
    }
}
