// Stand-in for Photon PUN classic (v1 API), the game's multiplayer network: the members that src
// calls, in the global namespace as PUN classic has them. Offline for now: no Photon server is
// reachable from here, so a connect attempt fails (the state says Disconnected), the client is in
// no lobby and no room, and the room list stays empty.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public static class PhotonNetwork
{
    static ClientState state = ClientState.PeerCreated;
    static readonly ServerSettings settings = new ServerSettings();
    static readonly List<RoomInfo> rooms = new List<RoomInfo>();
    static int players;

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

    /// <summary>
    /// Connects to the region's server with PhotonServerSettings. No server can be reached, so the
    /// attempt fails and the state turns Disconnected until Disconnect() makes a fresh peer.
    /// </summary>
    public static bool ConnectToRegion(CloudRegionCode region, string gameVersion)
    {
        if (state != ClientState.PeerCreated)
        {
            return false;
        }
        state = ClientState.Disconnected;
        return false;
    }

    /// <summary>Leaves any room and lobby and drops the connection; the peer can connect again.</summary>
    public static void Disconnect()
    {
        rooms.Clear();
        players = 0;
        state = ClientState.PeerCreated;
    }

    // Lobby and room requests need a connection to the server. Offline the client has none, so
    // each request is refused and nothing changes.
    public static bool JoinLobby()
    {
        return false;
    }

    public static bool JoinRoom(string roomName)
    {
        return false;
    }

    public static bool LeaveRoom(bool becomeInactive)
    {
        return false;
    }

    /// <summary>The rooms that the lobby last listed.</summary>
    public static RoomInfo[] GetRoomList()
    {
        return rooms.ToArray();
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
    Disconnected,
}

public enum PhotonTargets
{
    Others,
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

/// <summary>Another player in the room.</summary>
public class PhotonPlayer
{
    public string name { get; internal set; }
}

/// <summary>Sends remote calls for the behaviour that owns it.</summary>
public class PhotonView
{
    /// <summary>
    /// Calls the method by name on the other clients in the room. Offline this client is in no
    /// room, so there is no one to call.
    /// </summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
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
                    view = new PhotonView();
                }
                return view;
            }
        }
    }
}
