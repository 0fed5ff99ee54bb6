// Stand-in for Photon PUN classic (v1 API), the game's multiplayer network: the members that src
// calls, in the global namespace as PUN classic has them. It talks to the Photon cloud's stand-in
// (stubs/Server) over TCP, one JSON message a line. The environment variable PHOTON_URL
// ("tcp://127.0.0.1:5055" or "127.0.0.1:5055") points it there; without it no server can be
// reached and a connect fails. What the server sends is kept until the next frame of the game
// (UnityEngine.Host.frame) and then applied, and PUN's callbacks (OnConnectedToMaster,
// OnJoinedLobby, ...) are called by name on every behaviour of the scene that has them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using ExitGames.Client.Photon;

public static class PhotonNetwork
{
    static ClientState state = ClientState.PeerCreated;
    static readonly ServerSettings settings = new ServerSettings();
    static readonly List<RoomInfo> rooms = new List<RoomInfo>();
    static int players;

    // The connection, and what its reader thread has received for the next frame.
    static TcpClient client;
    static StreamWriter writer;
    static ConcurrentQueue<JsonObject> received = new ConcurrentQueue<JsonObject>();
    static readonly List<string> failed = new List<string>();

    // The room this client is in: its name and its master client.
    static string room_Name;
    static string master;

    static PhotonNetwork()
    {
        UnityEngine.Host.frame += Deliver;
    }

    /// <summary>This client's name as the other players see it.</summary>
    public static string playerName { get; set; } = string.Empty;

    /// <summary>App id and name server that the next connect uses.</summary>
    public static ServerSettings PhotonServerSettings
    {
        get { return settings; }
    }

    public static ClientState connectionStateDetailed
    {
        get { return state; }
    }

    /// <summary>Players on the server, as it last reported them; none while not connected.</summary>
    public static int countOfPlayers
    {
        get { return players; }
    }

    // True in a room whose master client is this client.
    static bool Is_Master()
    {
        return room_Name != null && master == playerName;
    }

    /// <summary>
    /// Connects to the region's server of the app (PhotonServerSettings.AppID); a fresh peer only.
    /// OnConnectedToMaster follows, or OnFailedToConnectToPhoton if no server answers.
    /// </summary>
    public static bool ConnectToRegion(CloudRegionCode region, string gameVersion)
    {
        if (state != ClientState.PeerCreated)
        {
            return false;
        }
        state = ClientState.Connecting;
        try
        {
            string address = Environment.GetEnvironmentVariable("PHOTON_URL");
            if (string.IsNullOrEmpty(address)) throw new IOException("PHOTON_URL is not set");
            int scheme = address.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0) address = address.Substring(scheme + 3);
            address = address.TrimEnd('/');
            int colon = address.LastIndexOf(':');
            client = new TcpClient();
            client.NoDelay = true;
            client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
            writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
            writer.AutoFlush = true;
            received = new ConcurrentQueue<JsonObject>();
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            ConcurrentQueue<JsonObject> queue = received;
            Thread thread = new Thread(() => Read(reader, queue));
            thread.IsBackground = true;
            thread.Start();
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is FormatException || e is ArgumentException)
        {
            Close();
            state = ClientState.Disconnected;
            failed.Add("OnFailedToConnectToPhoton");
            return false;
        }
        JsonObject message = Op("connect");
        message["app"] = settings.AppID;
        message["region"] = region.ToString();
        message["version"] = gameVersion;
        message["name"] = playerName;
        Send(message);
        return true;
    }

    static void Read(StreamReader reader, ConcurrentQueue<JsonObject> queue)
    {
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                queue.Enqueue((JsonObject)JsonNode.Parse(line));
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        JsonObject lost = new JsonObject();
        lost["ev"] = "lost";
        queue.Enqueue(lost);
    }

    /// <summary>Leaves any room and lobby and drops the connection; the peer can connect again.</summary>
    public static void Disconnect()
    {
        Close();
        rooms.Clear();
        players = 0;
        Room_Clear();
        state = ClientState.PeerCreated;
    }

    static void Close()
    {
        if (client != null)
        {
            client.Close();
        }
        client = null;
        writer = null;
        received = new ConcurrentQueue<JsonObject>();
    }

    static void Room_Clear()
    {
        room_Name = null;
        master = null;
    }

    /// <summary>Joins the lobby: OnJoinedLobby, then the room list (OnReceivedRoomListUpdate).</summary>
    public static bool JoinLobby()
    {
        return Send(Op("joinLobby"));
    }

    /// <summary>
    /// Creates the room and joins it as its master client: OnCreatedRoom and OnJoinedRoom, or
    /// OnPhotonCreateRoomFailed if the name is taken. The lobby lists the room with the properties
    /// named in customRoomPropertiesForLobby.
    /// </summary>
    public static bool CreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
    {
        JsonObject message = Op("createRoom");
        message["room"] = roomName ?? string.Empty;
        JsonObject properties = new JsonObject();
        foreach (KeyValuePair<object, object> p in roomOptions.customRoomProperties)
        {
            properties[p.Key.ToString()] = Encode(p.Value);
        }
        message["props"] = properties;
        JsonArray lobby = new JsonArray();
        foreach (string key in roomOptions.customRoomPropertiesForLobby) lobby.Add(key);
        message["lobby"] = lobby;
        return Send(message);
    }

    /// <summary>Joins a room by name: OnJoinedRoom, or OnPhotonJoinRoomFailed.</summary>
    public static bool JoinRoom(string roomName)
    {
        JsonObject message = Op("joinRoom");
        message["room"] = roomName;
        return Send(message);
    }

    /// <summary>Leaves the room and goes back to the master server (OnConnectedToMaster).</summary>
    public static bool LeaveRoom(bool becomeInactive)
    {
        if (room_Name == null) return false;
        Room_Clear();
        return Send(Op("leaveRoom"));
    }

    /// <summary>The rooms that the lobby last listed.</summary>
    public static RoomInfo[] GetRoomList()
    {
        return rooms.ToArray();
    }

    // ---- sending ----
    static JsonObject Op(string op)
    {
        JsonObject message = new JsonObject();
        message["op"] = op;
        return message;
    }

    static bool Send(JsonObject message)
    {
        if (writer == null) return false;
        try
        {
            writer.WriteLine(message.ToJsonString());
            return true;
        }
        catch (IOException) { return false; }
        catch (ObjectDisposedException) { return false; }
    }

    internal static void RPC(PhotonView view, string methodName, PhotonTargets target, object[] parameters)
    {
        if (room_Name == null) return;
        // The master client's own calls to the master run here, without the server.
        if (target == PhotonTargets.MasterClient && Is_Master())
        {
            view.Invoke(methodName, parameters);
            return;
        }
        JsonObject message = Op("rpc");
        message["target"] = target == PhotonTargets.MasterClient ? "master" : "others";
        message["view"] = view.key;
        message["method"] = methodName;
        JsonArray args = new JsonArray();
        foreach (object p in parameters) args.Add(Encode(p));
        message["args"] = args;
        Send(message);
    }

    // Values travel as JSON with their type: {"i":1}, {"f":0.5}, {"s":"a"}, {"b":true}, {"fa":[..]}.
    static JsonNode Encode(object value)
    {
        JsonObject o = new JsonObject();
        if (value is int i) o["i"] = i;
        else if (value is float f) o["f"] = f;
        else if (value is bool b) o["b"] = b;
        else if (value is float[] fa)
        {
            JsonArray a = new JsonArray();
            foreach (float x in fa) a.Add(x);
            o["fa"] = a;
        }
        else o["s"] = value == null ? null : value.ToString();
        return o;
    }

    static object Decode(JsonNode node)
    {
        JsonObject o = (JsonObject)node;
        if (o.ContainsKey("i")) return (int)o["i"];
        if (o.ContainsKey("f")) return (float)o["f"];
        if (o.ContainsKey("b")) return (bool)o["b"];
        if (o.ContainsKey("fa"))
        {
            JsonArray a = (JsonArray)o["fa"];
            float[] fa = new float[a.Count];
            for (int n = 0; n < fa.Length; n++) fa[n] = (float)a[n];
            return fa;
        }
        return o["s"] == null ? null : (string)o["s"];
    }

    // ---- the frame: what arrived is applied and its callbacks called ----
    static void Deliver()
    {
        scene = null;
        foreach (string callback in failed.ToArray())
        {
            failed.Remove(callback);
            Callback(callback);
        }
        JsonObject message;
        while (received.TryDequeue(out message))
        {
            Apply(message);
        }
    }

    static void Apply(JsonObject message)
    {
        switch ((string)message["ev"])
        {
            case "connected":
                state = ClientState.ConnectedToMaster;
                players = (int)message["players"];
                Callback("OnConnectedToMaster");
                break;
            case "joinedLobby":
                state = ClientState.JoinedLobby;
                Callback("OnJoinedLobby");
                break;
            case "roomList":
                Rooms_Set(message);
                Callback("OnReceivedRoomListUpdate");
                break;
            case "joinedRoom":
                state = ClientState.Joined;
                room_Name = (string)message["room"];
                master = (string)message["master"];
                if ((bool)message["created"]) Callback("OnCreatedRoom");
                Callback("OnJoinedRoom");
                break;
            case "createRoomFailed":
                Callback("OnPhotonCreateRoomFailed");
                break;
            case "joinRoomFailed":
                Callback("OnPhotonJoinRoomFailed");
                break;
            case "playerLeft":
                if (room_Name == null) break;
                Callback("OnPhotonPlayerDisconnected", new PhotonPlayer((string)message["name"]));
                break;
            case "masterSwitched":
                if (room_Name == null) break;
                master = (string)message["name"];
                Callback("OnMasterClientSwitched", new PhotonPlayer(master));
                break;
            case "rpc":
                if (room_Name == null) break;
                JsonArray args = (JsonArray)message["args"];
                object[] parameters = new object[args.Count];
                for (int n = 0; n < parameters.Length; n++) parameters[n] = Decode(args[n]);
                PhotonView view = PhotonView.Find((string)message["view"]);
                if (view != null) view.Invoke((string)message["method"], parameters);
                break;
            case "lost":
                if (client == null) break;
                Close();
                rooms.Clear();
                Room_Clear();
                state = ClientState.Disconnected;
                break;
        }
    }

    static void Rooms_Set(JsonObject message)
    {
        players = (int)message["players"];
        rooms.Clear();
        foreach (JsonNode node in (JsonArray)message["rooms"])
        {
            RoomInfo info = new RoomInfo();
            info.Name = (string)node["name"];
            info.PlayerCount = (int)node["count"];
            foreach (KeyValuePair<string, JsonNode> p in (JsonObject)node["props"])
            {
                info.customProperties[p.Key] = Decode(p.Value);
            }
            rooms.Add(info);
        }
    }

    // ---- calls by name on the scene's behaviours ----
    // The scene's behaviours, listed once a frame (a level loads only between frames).
    static List<UnityEngine.MonoBehaviour> scene;

    internal static List<UnityEngine.MonoBehaviour> Behaviours()
    {
        if (scene != null) return scene;
        scene = new List<UnityEngine.MonoBehaviour>();
        foreach (UnityEngine.GameObject root in UnityEngine.Host.Roots()) Behaviours(root.transform, scene);
        return scene;
    }

    static void Behaviours(UnityEngine.Transform t, List<UnityEngine.MonoBehaviour> list)
    {
        list.AddRange(t.gameObject.GetComponents<UnityEngine.MonoBehaviour>());
        for (int n = 0; n < t.childCount; n++) Behaviours(t.GetChild(n), list);
    }

    /// <summary>Calls the PUN callback on every behaviour that has it, with the argument if it takes one.</summary>
    static void Callback(string name, params object[] args)
    {
        foreach (UnityEngine.MonoBehaviour b in Behaviours())
        {
            if (!b) continue;
            MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) continue;
            m.Invoke(b, m.GetParameters().Length == 0 ? new object[0] : args);
        }
    }
}

/// <summary>Where the client connects: the app id and the name server's address.</summary>
public class ServerSettings
{
    public string AppID;
    public string ServerAddress;
}

public enum ClientState
{
    PeerCreated,
    Connecting,
    ConnectedToMaster,
    JoinedLobby,
    Joined,
    Disconnected,
}

public enum PhotonTargets
{
    Others,
    MasterClient,
}

/// <summary>The regions that _Network.servers names.</summary>
public enum CloudRegionCode
{
    us,
    ca,
    eu,
    au,
    br,
    ru,
    cn,
    tw,
    jp,
    kr,
    sg,
    @in,
    asia,
    bestregion,
}

/// <summary>A room as the lobby lists it.</summary>
public class RoomInfo
{
    public string Name { get; internal set; }
    public int PlayerCount { get; internal set; }
    public Hashtable customProperties { get; internal set; } = new Hashtable();
}

/// <summary>What a new room is made with: its properties, and which of them the lobby lists.</summary>
public class RoomOptions
{
    public Hashtable customRoomProperties = new Hashtable();
    public string[] customRoomPropertiesForLobby = new string[0];
}

/// <summary>A lobby other than the default one (null: the default).</summary>
public class TypedLobby
{
}

/// <summary>Another player in the room.</summary>
public class PhotonPlayer
{
    public PhotonPlayer(string name) { this.name = name; }
    public string name { get; internal set; }
}

/// <summary>Marks a method that the other clients may call through PhotonView.RPC.</summary>
[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

/// <summary>
/// Sends remote calls for the behaviour that owns it. The view is known on every client by its
/// behaviour's type, of which a scene holds one.
/// </summary>
public class PhotonView
{
    readonly UnityEngine.MonoBehaviour owner;
    internal readonly string key;

    internal PhotonView(UnityEngine.MonoBehaviour owner)
    {
        this.owner = owner;
        key = owner.GetType().Name;
    }

    /// <summary>Calls the method by name on the same behaviour of the other clients in the room (or the master client).</summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        PhotonNetwork.RPC(this, methodName, target, parameters);
    }

    internal void Invoke(string methodName, object[] parameters)
    {
        MethodInfo m = owner.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m == null || m.GetCustomAttribute<PunRPC>() == null) return;
        m.Invoke(owner, parameters);
    }

    static readonly Dictionary<string, PhotonView> found = new Dictionary<string, PhotonView>();

    internal static PhotonView Find(string key)
    {
        PhotonView view;
        if (found.TryGetValue(key, out view) && view.owner) return view;
        foreach (UnityEngine.MonoBehaviour b in PhotonNetwork.Behaviours())
        {
            Photon.MonoBehaviour p = b as Photon.MonoBehaviour;
            if (p != null && b && p.GetType().Name == key)
            {
                found[key] = p.photonView;
                return p.photonView;
            }
        }
        return null;
    }
}

namespace Photon
{
    /// <summary>A behaviour that can send remote calls through its photonView.</summary>
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        PhotonView view;

        public PhotonView photonView
        {
            get
            {
                if (view == null)
                {
                    view = new PhotonView(this);
                }
                return view;
            }
        }
    }
}
