// Stand-in server, area "version/": the version of the game that the store has, as the game's
// update check reads it (plain "1.2.3"). A file version/<name> in the SERVER_DATA folder wins over
// the setting SERVER_VERSION_ANDROID.
using System.IO;

public static class Version_Area
{
    public static void Register(Router router, Settings settings)
    {
        router.Get("version/Version_Android.txt", r => Version(settings, "Version_Android.txt", settings.version_Android));
    }

    static Reply Version(Settings settings, string name, string standard)
    {
        if (settings.data.Length > 0)
        {
            string path = Path.Combine(settings.data, "version", name);
            if (File.Exists(path)) return File.ReadAllText(path).Trim();
        }
        return standard;
    }
}
