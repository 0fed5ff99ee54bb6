// Stand-in server, area "creation/world_cloud/": the world cloud, as the game's
// Network__Single__World_Cloud__Share and __Download use it. Sharing a world asks for a new
// directory (the answer is its name), sends the world's text files, its snapshot and its zip into
// that directory, then writes the world's row (title, sharer, size; the date is the server's).
// The search scripts answer one page of rows: the first line is the number of rows found, each
// next line one row, path¦title¦likes¦date¦width¦height¦sharer. The standard order is newest
// first; Post__Sort_Rate=1 orders by likes first. The date scripts keep the worlds shared this
// day, month or year (Post__Date_Type), the keyword scripts those whose title holds
// Post__Keyword. The rate script counts a like and answers the new count. A GET of
// creation/world_cloud/<directory>/<file> hands a kept file back.
// Rows and files are kept in memory and, when SERVER_DATA names a folder, there as well
// (world_cloud.json and world_cloud/<directory>/<file>).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Http;

public static class World_Cloud_Area
{
    const string root = "creation/world_cloud/";
    const string success = "Success", fail = "Fail";
    const string separator = "¦";

    public static void Register(Router router, Settings settings)
    {
        World_Cloud_Store store = new World_Cloud_Store(settings);

        // ---- share ----
        router.Post(root + "upload__create_directory.php", r => store.Directory__New());
        router.Post(root + "upload__txt.php", r =>
        {
            string path = r["Post__Path"];
            int number;
            if (!store.Term__Directory(path) || !int.TryParse(r["Post__Number"], out number)) return Failed();
            for (int i = 0; i < number; i++)
            {
                string name = r["Post__Filename__" + i];
                if (!Term__Filename(name) || !name.EndsWith(".txt", StringComparison.Ordinal)) return Failed();
                store.File__Put(path, name, Encoding.UTF8.GetBytes(r["Post__Text__" + i]));
            }
            return success;
        }, true);
        router.Post(root + "upload__screenshot.php", r => Upload(store, r, null), true);
        router.Post(root + "upload__zip.php", r => Upload(store, r, "World.zip"), true);
        router.Post(root + "common/upload__database.php", r =>
        {
            string path = r["Post__Path"];
            int width, height;
            if (!store.Term__Directory(path) || store.Find(path) != null
                || !int.TryParse(r["Post__Width"], out width) || !int.TryParse(r["Post__Height"], out height)) return Failed();
            store.data.Worlds.Add(new World_Cloud_Store.World
            {
                Path = path,
                Title = Clean(r["Post__Title"]),
                Boku_Id = Clean(r["Post__Self_ID"]),
                Name = Clean(r["Post__Name"]),
                Width = width,
                Height = height,
                Date = DateTime.Now,
            });
            store.Save();
            return success;
        });

        // ---- search ----
        router.Post(root + "search__standard.php", r => Search(store, r, false, false));
        router.Post(root + "search__date.php", r => Search(store, r, true, false));
        router.Post(root + "search__keyword.php", r => Search(store, r, false, true));
        router.Post(root + "search__date_keyword.php", r => Search(store, r, true, true));

        // ---- like ----
        router.Post(root + "common/download__rate.php", r =>
        {
            World_Cloud_Store.World world = store.Find(r["Post__Path"]);
            if (world == null) return Failed();
            world.Rate++;
            store.Save();
            return world.Rate.ToString();
        });

        // ---- download: the kept files ----
        router.Get_Prefix(root, r =>
        {
            string[] parts = r.path.Substring(root.Length).Split('/');
            byte[] bytes = parts.Length == 2 ? store.File__Get(parts[0], parts[1]) : null;
            if (bytes == null) return new Reply { status = 404, text = "Not found" };
            return new Reply { bytes = bytes };
        });
    }

    static Reply Failed()
    {
        return new Reply { status = 400, text = fail };
    }

    /// <summary>A file sent as Post__File, kept under its own name or the one given.</summary>
    static Reply Upload(World_Cloud_Store store, Request r, string name)
    {
        string path = r["Post__Path"];
        IFormFile file = r.files != null ? r.files.GetFile("Post__File") : null;
        if (name == null && file != null) name = file.FileName;
        if (!store.Term__Directory(path) || file == null || !Term__Filename(name)) return Failed();
        MemoryStream stream = new MemoryStream();
        file.CopyTo(stream);
        store.File__Put(path, name, stream.ToArray());
        return success;
    }

    static Reply Search(World_Cloud_Store store, Request r, bool is_Date, bool is_Keyword)
    {
        int page, number;
        if (!int.TryParse(r["Post__Page"], out page) || page < 1) page = 1;
        if (!int.TryParse(r["Post__Number"], out number) || number < 1) number = 3;

        IEnumerable<World_Cloud_Store.World> worlds = store.data.Worlds;
        if (is_Date)
        {
            DateTime today = DateTime.Now;
            string type = r["Post__Date_Type"];
            if (type == "day") worlds = worlds.Where(w => w.Date.Date == today.Date);
            else if (type == "month") worlds = worlds.Where(w => w.Date.Year == today.Year && w.Date.Month == today.Month);
            else if (type == "year") worlds = worlds.Where(w => w.Date.Year == today.Year);
            else return Failed();
        }
        if (is_Keyword)
        {
            string keyword = r["Post__Keyword"].Trim();
            if (keyword.Length == 0) return Failed();
            worlds = worlds.Where(w => w.Title.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        // Newest first; by likes first when asked. The list keeps the order of sharing, so its
        // index breaks ties between worlds shared in the same instant.
        List<World_Cloud_Store.World> found = worlds.ToList();
        List<World_Cloud_Store.World> order = r["Post__Sort_Rate"] == "1"
            ? found.OrderByDescending(w => w.Rate).ThenByDescending(w => w.Date).ThenByDescending(w => store.data.Worlds.IndexOf(w)).ToList()
            : found.OrderByDescending(w => w.Date).ThenByDescending(w => store.data.Worlds.IndexOf(w)).ToList();

        StringBuilder text = new StringBuilder(found.Count.ToString());
        foreach (World_Cloud_Store.World w in order.Skip((page - 1) * number).Take(number))
        {
            text.Append('\n').Append(string.Join(separator, new string[]
            {
                w.Path, w.Title, w.Rate.ToString(), w.Date.ToString("yyyy-MM-dd"), w.Width.ToString(), w.Height.ToString(), w.Name,
            }));
        }
        return text.ToString();
    }

    /// <summary>A plain file name: no folder, nothing that leaves the directory.</summary>
    static bool Term__Filename(string name)
    {
        return !string.IsNullOrEmpty(name) && name == Path.GetFileName(name) && name != "." && name != ".."
            && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name.IndexOf('\\') < 0;
    }

    /// <summary>What a row keeps of user text: no separators of the answer.</summary>
    static string Clean(string text)
    {
        return text.Replace(separator, "").Replace("\r", "").Replace("\n", "");
    }
}

public class World_Cloud_Store
{
    public class World
    {
        public string Path { get; set; } = "";
        public string Title { get; set; } = "";
        public string Boku_Id { get; set; } = "";
        public string Name { get; set; } = "";
        public int Width { get; set; }
        public int Height { get; set; }
        public DateTime Date { get; set; }
        public int Rate { get; set; }
    }

    public class Data
    {
        public int Next_Directory { get; set; } = 1;
        public List<string> Directories { get; set; } = new List<string>();
        public List<World> Worlds { get; set; } = new List<World>();
    }

    public Data data = new Data();
    readonly string file;
    readonly string folder;
    readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

    public World_Cloud_Store(Settings settings)
    {
        if (settings.data.Length > 0)
        {
            Directory.CreateDirectory(settings.data);
            file = System.IO.Path.Combine(settings.data, "world_cloud.json");
            folder = System.IO.Path.Combine(settings.data, "world_cloud");
            if (File.Exists(file)) data = JsonSerializer.Deserialize<Data>(File.ReadAllText(file));
        }
    }

    public void Save()
    {
        if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(data));
    }

    public string Directory__New()
    {
        string path = data.Next_Directory.ToString();
        data.Next_Directory++;
        data.Directories.Add(path);
        Save();
        return path;
    }

    public bool Term__Directory(string path)
    {
        return data.Directories.Contains(path);
    }

    public World Find(string path)
    {
        return data.Worlds.FirstOrDefault(w => w.Path == path);
    }

    public void File__Put(string path, string name, byte[] bytes)
    {
        files[path + "/" + name] = bytes;
        if (folder != null)
        {
            Directory.CreateDirectory(System.IO.Path.Combine(folder, path));
            File.WriteAllBytes(System.IO.Path.Combine(folder, path, name), bytes);
        }
    }

    public byte[] File__Get(string path, string name)
    {
        byte[] bytes;
        if (files.TryGetValue(path + "/" + name, out bytes)) return bytes;
        if (folder != null && Term__Directory(path))
        {
            string local = System.IO.Path.Combine(folder, path, name);
            if (name == System.IO.Path.GetFileName(name) && File.Exists(local)) return File.ReadAllBytes(local);
        }
        return null;
    }
}
