// Stand-in for the game's own web server (the address the game names http://server.example/),
// on 127.0.0.1. It is not the real server: it answers the requests that the game's code makes,
// in the form that code reads, and keeps its data in memory (or, when the setting SERVER_DATA
// names a folder, in that folder as well, so that a restart keeps it).
//
// Start:  dotnet run --project stubs/Server [port]     (or the setting SERVER_PORT; 0 or none
//         picks a free port). It prints the URL it listens on; point the game's SERVER_URL at it.
//
// Each area of the server is one file that adds its paths to the routing table (Router):
// Account_Area (user/...), Version_Area (version/...), World_Cloud_Area (creation/world_cloud/...).
// The Photon cloud's stand-in (Photon_Server) runs beside it on its own port (PHOTON_PORT, default 5055).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class Program
{
    public static void Main(string[] args)
    {
        string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SERVER_PORT");
        if (string.IsNullOrEmpty(port)) port = "0";

        WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = new string[0] });
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls("http://127.0.0.1:" + port);
        WebApplication app = builder.Build();

        Settings settings = new Settings();
        Router router = new Router(settings);
        Account_Area.Register(router, new Account_Store(settings));
        Version_Area.Register(router, settings);
        World_Cloud_Area.Register(router, settings);

        app.Run(router.Handle);
        app.Start();

        string url = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        Console.WriteLine("Server (stand-in) listening on " + url + "/");
        Photon_Server photon = Photon_Server.Start_From_Environment();
        Console.WriteLine("photon: listening on 127.0.0.1:" + photon.port);
        Console.Out.Flush();
        app.WaitForShutdown();
    }
}

/// <summary>
/// The server's settings, from the environment. The login values are the placeholders that the
/// game's Network__Manager._server posts; they are settings, not secrets.
/// </summary>
public class Settings
{
    public string data = Env("SERVER_DATA", "");
    public string login_Url = Env("SERVER_LOGIN_URL", "localhost");
    public string login_Username = Env("SERVER_LOGIN_USERNAME", "game");
    public string login_Password = Env("SERVER_LOGIN_PASSWORD", "game");
    public string database_User = Env("SERVER_DATABASE_USER", "game_user");
    public string table_User = Env("SERVER_TABLE_USER", "user");
    public string version_Android = Env("SERVER_VERSION_ANDROID", "1.0.0");

    static string Env(string name, string standard)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? standard : value;
    }
}

/// <summary>
/// One request: its path and its form fields (a POST's urlencoded or multipart form).
/// </summary>
public class Request
{
    public string path;
    public Dictionary<string, string> form = new Dictionary<string, string>();
    public IFormFileCollection files;

    public string this[string name]
    {
        get { string v; return form.TryGetValue(name, out v) && v != null ? v : ""; }
    }
}

/// <summary>
/// An answer: text, or bytes (a file) with a status.
/// </summary>
public class Reply
{
    public int status = 200;
    public string text = "";
    public byte[] bytes;

    public static implicit operator Reply(string text) { return new Reply { text = text }; }
}

/// <summary>
/// The routing table: each area adds its paths (relative to the server's root, e.g.
/// "user/login__submit.php"). A POST to the game's scripts must carry the server's login values
/// (Post__Login__* and the database and table names) unless the path is registered as open.
/// </summary>
public class Router
{
    readonly Settings settings;
    readonly Dictionary<string, Func<Request, Reply>> posts = new Dictionary<string, Func<Request, Reply>>();
    readonly Dictionary<string, Func<Request, Reply>> gets = new Dictionary<string, Func<Request, Reply>>();
    readonly List<KeyValuePair<string, Func<Request, Reply>>> get_Prefixes = new List<KeyValuePair<string, Func<Request, Reply>>>();
    readonly HashSet<string> open = new HashSet<string>();
    readonly object gate = new object();

    public Router(Settings settings) { this.settings = settings; }

    /// <summary>A POST script; Is_Open when it takes requests without the server's login values.</summary>
    public void Post(string path, Func<Request, Reply> handler, bool Is_Open = false)
    {
        posts[path] = handler;
        if (Is_Open) open.Add(path);
    }
    public void Get(string path, Func<Request, Reply> handler) { gets[path] = handler; }
    /// <summary>Every GET under a folder (e.g. files served from a directory).</summary>
    public void Get_Prefix(string prefix, Func<Request, Reply> handler) { get_Prefixes.Add(new KeyValuePair<string, Func<Request, Reply>>(prefix, handler)); }

    public async Task Handle(HttpContext context)
    {
        Request request = new Request { path = context.Request.Path.Value.TrimStart('/') };
        Reply reply;
        if (context.Request.HasFormContentType)
        {
            IFormCollection form = await context.Request.ReadFormAsync();
            foreach (KeyValuePair<string, Microsoft.Extensions.Primitives.StringValues> pair in form) request.form[pair.Key] = pair.Value[pair.Value.Count - 1];  // as PHP: the last of a repeated field
            request.files = form.Files;
        }
        lock (gate)
        {
            reply = Route(context.Request.Method, request);
        }
        context.Response.StatusCode = reply.status;
        if (reply.bytes != null)
        {
            context.Response.ContentType = "application/octet-stream";
            await context.Response.Body.WriteAsync(reply.bytes, 0, reply.bytes.Length);
        }
        else
        {
            context.Response.ContentType = "text/plain; charset=utf-8";
            await context.Response.WriteAsync(reply.text);
        }
    }

    Reply Route(string method, Request request)
    {
        Func<Request, Reply> handler;
        if (method == "POST" && posts.TryGetValue(request.path, out handler))
        {
            if (!open.Contains(request.path) && !Term__Login(request)) return new Reply { status = 403, text = "Fail" };
            return handler(request);
        }
        if (method == "GET")
        {
            if (gets.TryGetValue(request.path, out handler)) return handler(request);
            foreach (KeyValuePair<string, Func<Request, Reply>> prefix in get_Prefixes)
                if (request.path.StartsWith(prefix.Key, StringComparison.Ordinal)) return prefix.Value(request);
        }
        return new Reply { status = 404, text = "Not found" };
    }

    bool Term__Login(Request request)
    {
        return request["Post__Login__Url"] == settings.login_Url
            && request["Post__Login__Username"] == settings.login_Username
            && request["Post__Login__Password"] == settings.login_Password
            && request["Post__Database__User"] == settings.database_User
            && request["Post__Table__User"] == settings.table_User;
    }
}
