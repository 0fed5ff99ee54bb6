// Stand-in for the Photon cloud that the game plays through: for each app id and region, a lobby
// listing the rooms with the properties that their creator made visible, rooms that players create
// and join by name, the master client of each room (its creator, then the oldest player left),
// remote calls relayed from a player to the others in the room or to the master client, and the
// room told when a player leaves. It speaks TCP on 127.0.0.1, one JSON message a line, with the
// game's Photon stand-in (stubs/Photon): requests carry "op", answers and events carry "ev".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public class Photon_Server
{
    class Peer
    {
        public StreamWriter writer;
        public string name = string.Empty, app = string.Empty, region = string.Empty;
        public bool connected, in_Lobby;
        public Room room;
    }

    class Room
    {
        public string name, app, region;
        public JsonObject props = new JsonObject();
        public List<string> lobby_Keys = new List<string>();
        public List<Peer> players = new List<Peer>();
        public Peer master;
    }

    readonly TcpListener listener;
    readonly object gate = new object();
    readonly List<Peer> peers = new List<Peer>();
    readonly List<Room> rooms = new List<Room>();

    public Photon_Server(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    /// <summary>
    /// Starts a server on the port that PHOTON_PORT names (default 5055); the host's Photon
    /// stand-in finds it through PHOTON_URL (e.g. tcp://127.0.0.1:5055).
    /// </summary>
    public static Photon_Server Start_From_Environment()
    {
        string port = Environment.GetEnvironmentVariable("PHOTON_PORT");
        Photon_Server server = new Photon_Server(string.IsNullOrEmpty(port) ? 5055 : int.Parse(port));
        server.Start();
        return server;
    }

    public int port
    {
        get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
    }

    /// <summary>Listens and serves each connection on its own thread.</summary>
    public void Start()
    {
        listener.Start();
        Thread accept = new Thread(() =>
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                Thread serve = new Thread(() => Serve(client));
                serve.IsBackground = true;
                serve.Start();
            }
        });
        accept.IsBackground = true;
        accept.Start();
    }

    public void Stop()
    {
        listener.Stop();
    }

    void Serve(TcpClient client)
    {
        client.NoDelay = true;
        Peer peer = new Peer();
        peer.writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
        peer.writer.AutoFlush = true;
        lock (gate) peers.Add(peer);
        try
        {
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                JsonObject message = JsonNode.Parse(line) as JsonObject;
                if (message == null) continue;
                lock (gate) Handle(peer, message);
            }
        }
        catch (IOException) { }
        catch (System.Text.Json.JsonException) { }
        lock (gate)
        {
            Leave(peer);
            peers.Remove(peer);
            Lobby_Update(peer.app, peer.region);
        }
        client.Close();
    }

    void Handle(Peer peer, JsonObject message)
    {
        switch ((string)message["op"])
        {
            case "connect":
                peer.name = (string)message["name"] ?? string.Empty;
                peer.app = (string)message["app"] ?? string.Empty;
                peer.region = (string)message["region"] ?? string.Empty;
                peer.connected = true;
                Connected(peer);
                break;
            case "joinLobby":
                if (!peer.connected || peer.room != null) break;
                peer.in_Lobby = true;
                Send(peer, Event("joinedLobby"));
                Send(peer, Room_List(peer.app, peer.region));
                break;
            case "createRoom":
                Create(peer, message);
                break;
            case "joinRoom":
                Join(peer, (string)message["room"]);
                break;
            case "leaveRoom":
                Leave(peer);
                Lobby_Update(peer.app, peer.region);
                Connected(peer);
                break;
            case "rpc":
                Relay(peer, message);
                break;
        }
    }

    void Connected(Peer peer)
    {
        JsonObject e = Event("connected");
        e["players"] = Players(peer.app, peer.region);
        Send(peer, e);
    }

    void Create(Peer peer, JsonObject message)
    {
        if (!peer.connected || peer.room != null) return;
        string name = (string)message["room"];
        // A room without a name gets one of its own, as the cloud gives it.
        if (string.IsNullOrEmpty(name)) name = Guid.NewGuid().ToString("N");
        if (Find(peer.app, peer.region, name) != null)
        {
            Send(peer, Event("createRoomFailed"));
            return;
        }
        Room room = new Room();
        room.name = name;
        room.app = peer.app;
        room.region = peer.region;
        JsonObject props = message["props"] as JsonObject;
        if (props != null) room.props = (JsonObject)props.DeepClone();
        JsonArray keys = message["lobby"] as JsonArray;
        if (keys != null) foreach (JsonNode k in keys) room.lobby_Keys.Add((string)k);
        room.master = peer;
        rooms.Add(room);
        Enter(peer, room, true);
    }

    void Join(Peer peer, string name)
    {
        if (!peer.connected || peer.room != null) return;
        Room room = Find(peer.app, peer.region, name);
        if (room == null)
        {
            Send(peer, Event("joinRoomFailed"));
            return;
        }
        Enter(peer, room, false);
    }

    void Enter(Peer peer, Room room, bool created)
    {
        peer.in_Lobby = false;
        peer.room = room;
        room.players.Add(peer);
        JsonObject e = Event("joinedRoom");
        e["room"] = room.name;
        e["created"] = created;
        e["master"] = room.master.name;
        Send(peer, e);
        Lobby_Update(room.app, room.region);
    }

    /// <summary>
    /// Takes the peer out of its room. The others are told; if it was the master client, the
    /// oldest player left becomes master and all are told. An empty room is gone.
    /// </summary>
    void Leave(Peer peer)
    {
        Room room = peer.room;
        if (room == null) return;
        peer.room = null;
        room.players.Remove(peer);
        if (room.players.Count == 0)
        {
            rooms.Remove(room);
            return;
        }
        foreach (Peer other in room.players)
        {
            JsonObject e = Event("playerLeft");
            e["name"] = peer.name;
            Send(other, e);
        }
        if (room.master == peer)
        {
            room.master = room.players[0];
            foreach (Peer other in room.players)
            {
                JsonObject e = Event("masterSwitched");
                e["name"] = room.master.name;
                Send(other, e);
            }
        }
    }

    /// <summary>A remote call goes to the others in the sender's room, or to its master client.</summary>
    void Relay(Peer peer, JsonObject message)
    {
        Room room = peer.room;
        if (room == null) return;
        JsonObject e = Event("rpc");
        e["view"] = message["view"] == null ? null : message["view"].DeepClone();
        e["method"] = message["method"] == null ? null : message["method"].DeepClone();
        e["args"] = message["args"] == null ? new JsonArray() : message["args"].DeepClone();
        if ((string)message["target"] == "master")
        {
            Send(room.master, e);
            return;
        }
        foreach (Peer other in room.players)
        {
            if (other != peer) Send(other, e);
        }
    }

    Room Find(string app, string region, string name)
    {
        foreach (Room room in rooms)
        {
            if (room.app == app && room.region == region && room.name == name) return room;
        }
        return null;
    }

    int Players(string app, string region)
    {
        int count = 0;
        foreach (Peer p in peers)
        {
            if (p.connected && p.app == app && p.region == region) count++;
        }
        return count;
    }

    JsonObject Room_List(string app, string region)
    {
        JsonObject e = Event("roomList");
        e["players"] = Players(app, region);
        JsonArray list = new JsonArray();
        foreach (Room room in rooms)
        {
            if (room.app != app || room.region != region) continue;
            JsonObject r = new JsonObject();
            r["name"] = room.name;
            r["count"] = room.players.Count;
            JsonObject props = new JsonObject();
            foreach (string key in room.lobby_Keys)
            {
                if (room.props[key] != null) props[key] = room.props[key].DeepClone();
            }
            r["props"] = props;
            list.Add(r);
        }
        e["rooms"] = list;
        return e;
    }

    /// <summary>Sends the lobby's players of that app and region the room list as it is now.</summary>
    void Lobby_Update(string app, string region)
    {
        JsonObject list = Room_List(app, region);
        foreach (Peer p in peers)
        {
            if (p.in_Lobby && p.app == app && p.region == region) Send(p, list);
        }
    }

    static JsonObject Event(string ev)
    {
        JsonObject e = new JsonObject();
        e["ev"] = ev;
        return e;
    }

    static void Send(Peer peer, JsonObject message)
    {
        try { peer.writer.WriteLine(message.ToJsonString()); }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
    }
}
