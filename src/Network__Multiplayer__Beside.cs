/*
 * Groups references to the helper components of the Beside path, so other scripts can reach all of
 * them through one scene object; it holds no logic of its own.
 */
using UnityEngine;

public class Network__Multiplayer__Beside : MonoBehaviour
{
	[Header("\n[보조 스크립트[자식 포함]]")]

	public Network__Multiplayer__Beside__Method method;

	public Network__Multiplayer__Beside__Transfer transfer;



	public Network__Multiplayer__Beside__Common__Transfer common_Transfer;



	public Network__Multiplayer__Beside__Server__Invite server_Invite;

	public Network__Multiplayer__Beside__Server__Transfer server_Transfer;



	public Network__Multiplayer__Beside__Client__Transfer client_Transfer;
}
