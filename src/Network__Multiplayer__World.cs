using UnityEngine;

/// <summary>
/// The world mode of multiplayer (a Photon room): its message ids, the transfer that sends and
/// receives them, and the parts that handle them for everyone, the host and the clients.
/// </summary>
public class Network__Multiplayer__World : MonoBehaviour
{
	public Network__Multiplayer__World__Method method;

	public Network__Multiplayer__World__Transfer transfer;

	public Network__Multiplayer__World__Common__Transfer common_Transfer;

	public Network__Multiplayer__World__Server__Invite server_Invite;

	public Network__Multiplayer__World__Server__Transfer server_Transfer;

	public Network__Multiplayer__World__Client__Transfer client_Transfer;
}
