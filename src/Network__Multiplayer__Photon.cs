/*
 * Connects this peer to Photon with an app id and name server chosen from the selected server id,
 * then handles the Photon callbacks that follow according to the current main state. After the
 * master connection, the lobby is joined. In the lobby, a room is created while a create flow
 * runs, the room list is awaited while a room is being selected, and any other state disconnects.
 * Failures are routed to whichever of the quick create, setting create or room select flows is
 * active. A leaving player is dropped from the client and guest lists, and a peer that becomes
 * master client copies the guests into its client names and switches to the server state.
 */
using System.Collections.Generic;
using UnityEngine;


public class Network__Multiplayer__Photon : MyBehaviour 
{ 
	public Manager mag;
    
    
    public readonly string name_Server_Main = "ns.exitgames.com";
    public readonly string name_Server_China = "ns-cn.exitgames.com";
    
    
    public readonly string app_Id_Main	= "YOUR_PHOTON_APP_ID_MAIN";
    public readonly string app_Id_Second = "YOUR_PHOTON_APP_ID_SECOND";
    public readonly string app_Id_China = "YOUR_PHOTON_APP_ID_CHINA";


    /// <summary>
    /// The app id and name server are set first, so they are in place before ConnectToRegion reads
    /// them. The china id uses its own app and name server; singapore and saudi_Arabia share the
    /// second app id on the main name server; every other id uses the main app.
    /// </summary>
    public void Connect_To_Region() 
    {  
        if (Global.multiplayer.world.server_Id == _Network.server.id.china)
        {
            Connect_To_Region_(app_Id_China, name_Server_China);
        }
        
        else if (Global.multiplayer.world.server_Id == _Network.server.id.singapore || 
                 Global.multiplayer.world.server_Id == _Network.server.id.saudi_Arabia)
        {
            Connect_To_Region_(app_Id_Second, name_Server_Main);
        }
        
        else // 한국
        {
            Connect_To_Region_(app_Id_Main, name_Server_Main);
        }
        
        
        // Connects only from the freshly created peer state or a disconnected state, so a repeat
        // call during an active connection does not start another one.
        if (PhotonNetwork.connectionStateDetailed == ClientState.PeerCreated ||
            PhotonNetwork.connectionStateDetailed == ClientState.Disconnected)
        {
            // The region is looked up in _Network.servers by the same server id.
            // Global._version.binary is given as the game version, which Photon uses to keep
            // players of different versions apart.
            PhotonNetwork.ConnectToRegion(_Network.servers[Global.multiplayer.world.server_Id], Global._version.binary);
        }
    }
    
    
    private void Connect_To_Region_(string App_Id, string Name_Server)
    {
        PhotonNetwork.PhotonServerSettings.AppID = App_Id;
        PhotonNetwork.PhotonServerSettings.ServerAddress = Name_Server;
    }
    
    
    public void OnConnectedToMaster() 
    {
        // Joining the lobby leads to OnJoinedLobby below, where the next step is chosen.
        PhotonNetwork.JoinLobby();
    }
    
    
    public void OnJoinedLobby() 
    {          
        if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating) ||
            mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
        {
            mag.network.single.multiplayer.world.create.Connect__Room__Create();
            return;                             
        }
        
        if (mag.main.Term__State(_State.network.single._multiplayer.world.join.select_Room))
        {
            return;                          
        }
        
        // A lobby join in any other state ends the connection.
        PhotonNetwork.Disconnect();            
    }

    
    public void OnCreatedRoom() 
    {
        if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating) || 
            mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
        {
            mag.network.single.multiplayer.world.create.Connect__Success();
            return;                           
        }
        
        // A room created outside the create states is not kept; the peer disconnects.
        PhotonNetwork.Disconnect();
    }
    

    public void OnReceivedRoomListUpdate() 
    {        
        if (mag.main.Term__State(_State.network.single._multiplayer.world.join.select_Room))
        {
            mag.network.single.multiplayer.world.join.select_Room.Joined_Lobby();
        }
    }
    
    
    public void OnJoinedRoom() 
    {       
        if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite))
        {
            // Join success is only reported in the invite state, and it goes through select_Room.
            mag.network.single.multiplayer.world.join.select_Room.Join_Room_Success();
        }
    }
	

    public void OnFailedToConnectToPhoton() 
    {
        if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating))
        {
            mag.network.single.multiplayer.world.create.Quick_Create__Fail();
            return;
        }  

        if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
        {
            mag.network.single.multiplayer.world.create.configure.Connect__Fail();
            return;
        }

        if (mag.main.Term__State(_State.network.single._multiplayer.world.join.select_Room))
        {
            mag.network.single.multiplayer.world.join.select_Room.Connect_Fail();
        }
    } 
    

    public void OnPhotonCreateRoomFailed()          
    {
        if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating))
        {
            mag.network.single.multiplayer.world.create.Quick_Create__Fail();
            return;
        }
        
        if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
        {
            mag.network.single.multiplayer.world.create.configure.Connect__Fail();
        }       
    }
    
    
    public void OnPhotonJoinRoomFailed()         
    {
        // Join failure is reported to select_Room whatever the current state.
        mag.network.single.multiplayer.world.join.select_Room.Join_Room_Fail();
    }


    // '접속 끊김' – 클라이언트
    public void OnPhotonPlayerDisconnected(PhotonPlayer Other_Player)
    {
        string name_Other_Player = Other_Player.name;

        int client_Id = 0;
        
        // The leaving player is matched by name, once against the server's client list and once
        // against the guests. The checks are separate, so a player in both lists is removed from
        // both.
        if (mag.multi.server.Term_Have_Client(ref client_Id, name_Other_Player))
        {
            mag.multi.Client_Remove(client_Id);
        }

        int guest_Id = 0;
        
        if (mag.guest.Term_Have_Guest(ref guest_Id, name_Other_Player))
        {
            mag.guest.Remove(name_Other_Player);
        }
    }
    
    
    // '클라이언트 → 서버' 권한 교체 
    public void OnMasterClientSwitched(PhotonPlayer New_Master_Client)
    {
		if (mag.multi.Term_Multiplay_Mode() == false)
		{
			return;
		}
		
    	// Only the peer that became master goes on; every other peer returns here.
    	if (PhotonNetwork.playerName != New_Master_Client.name)
        {        
			return;
        }
		
		if (mag.guest.Term_Have_Guest())
		{
			for (int i = 0; i < mag.guest.guests.Count; ++i)
			{
				// Guest names already in clients are skipped, so a repeated switch does not add
				// duplicates.
				if (Term__Client__Add(i))
				{
					mag.multi._name.clients.Add(mag.guest.guests[i].name);	
				}
			}	
		}
        
		// The role becomes server only after the client names are filled, and the build allowance
		// is refreshed after that.
		Set(ref mag.multi.__network.state, mag.multi.__network._state.server);		
		mag.multi.server.Allow_Build_Refresh();

		if (mag.main.Term__State(_State.gameplay.active))
		{
			mag.ui.gameplay.Network__Refresh();	
		}
    }
	
	
	/// <summary>
	/// Returns true when the guest's name is not yet in clients. With clients {A, B}, guest A gives
	/// false and guest C gives true; an empty list always gives true.
	/// </summary>
	private bool Term__Client__Add(int Guest_Id)
	{
		if (mag.multi._name.clients.Count <= 0)
		{
			return true;
		}
		
		for (int i = 0; i < mag.multi._name.clients.Count; ++i)
		{
			if (mag.multi._name.clients[i] == mag.guest.guests[Guest_Id].name)
			{
				return false;
			}		
		}
		
		return true;
	}
}
