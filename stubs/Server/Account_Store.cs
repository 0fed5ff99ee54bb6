// Stand-in server: the accounts' data (users, friends, friend requests, blacklists, messages
// waiting for their reader), kept in memory and, when SERVER_DATA names a folder, saved there
// (accounts.json) after each change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

public class Account_Store
{
    public class User
    {
        public string Id { get; set; } = "";
        public string Password_Hash { get; set; } = "";
        public string Salt { get; set; } = "";
        public string Email { get; set; } = "";
        public string Name { get; set; } = "";
        public string Gender { get; set; } = "Unknown";
        public int Birthday_Year { get; set; }
        public int Birthday_Month { get; set; }
        public int Birthday_Day { get; set; }
        public string Portrait { get; set; } = "";
        public string Introduce { get; set; } = "";
        public DateTime Register { get; set; }
        public DateTime Last_Online { get; set; }
    }

    /// <summary>What an owner keeps about one friend.</summary>
    public class Friend
    {
        public string Custom_Name { get; set; } = "";
        public bool Reject { get; set; }
        public DateTime Update { get; set; }
    }

    public class Friend_Request
    {
        public string Message { get; set; } = "";
        public DateTime Date { get; set; }
    }

    public class Message
    {
        public string From { get; set; } = "";
        public DateTime Date { get; set; }
        public string Text { get; set; } = "";
    }

    public class Data
    {
        public Dictionary<string, User> Users { get; set; } = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Owner → friend → the owner's view of the friend.</summary>
        public Dictionary<string, Dictionary<string, Friend>> Friends { get; set; } = new Dictionary<string, Dictionary<string, Friend>>();
        /// <summary>Owner → blacklisted user → since.</summary>
        public Dictionary<string, Dictionary<string, DateTime>> Blacklists { get; set; } = new Dictionary<string, Dictionary<string, DateTime>>();
        /// <summary>Receiver → sender → request.</summary>
        public Dictionary<string, Dictionary<string, Friend_Request>> Requests { get; set; } = new Dictionary<string, Dictionary<string, Friend_Request>>();
        /// <summary>Sender of a request → the users that took it, not yet seen by the sender.</summary>
        public Dictionary<string, List<string>> Passes { get; set; } = new Dictionary<string, List<string>>();
        /// <summary>Receiver → messages not yet fetched.</summary>
        public Dictionary<string, List<Message>> Messages { get; set; } = new Dictionary<string, List<Message>>();
    }

    public Data data = new Data();
    readonly string file;

    public Account_Store(Settings settings)
    {
        if (settings.data.Length > 0)
        {
            Directory.CreateDirectory(settings.data);
            file = Path.Combine(settings.data, "accounts.json");
            if (File.Exists(file))
            {
                data = JsonSerializer.Deserialize<Data>(File.ReadAllText(file));
                // Users is rebuilt here because a deserialized dictionary compares keys
                // case-sensitively, while Find expects "Abcd" and "abcd" to be one id.
                data.Users = new Dictionary<string, User>(data.Users, StringComparer.OrdinalIgnoreCase);
            }
        }
    }

    /// <summary>A mail that the real server would send: kept in the data folder's mail.txt.</summary>
    public void Mail(string line)
    {
        if (file != null) File.AppendAllText(Path.Combine(Path.GetDirectoryName(file), "mail.txt"), line + "\n");
    }

    public void Save()
    {
        if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(data));
    }

    public User Find(string id)
    {
        User user;
        return id != null && data.Users.TryGetValue(id, out user) ? user : null;
    }

    public static Dictionary<string, T> Of<T>(Dictionary<string, Dictionary<string, T>> table, string owner)
    {
        Dictionary<string, T> inner;
        if (!table.TryGetValue(owner, out inner))
        {
            inner = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
            table[owner] = inner;
        }
        return inner;
    }

    public static List<T> List_Of<T>(Dictionary<string, List<T>> table, string owner)
    {
        List<T> list;
        if (!table.TryGetValue(owner, out list))
        {
            list = new List<T>();
            table[owner] = list;
        }
        return list;
    }

    // ---- passwords (kept salted and hashed) ----
    public static void Password_Set(User user, string password)
    {
        byte[] salt = RandomNumberGenerator.GetBytes(16);
        user.Salt = Convert.ToBase64String(salt);
        user.Password_Hash = Hash(user.Salt, password);
    }

    public static bool Term__Password(User user, string password)
    {
        return user != null && user.Password_Hash == Hash(user.Salt, password);
    }

    static string Hash(string salt, string password)
    {
        // Salt and password are joined by a newline before SHA-256, so the same password gives a
        // different hash for each new salt.
        return Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(salt + "\n" + password)));
    }
}
