/*
 * Holds references to the manager, the multiplayer controller and the Beside method and transfer
 * helpers; it runs no code.
 */
using UnityEngine;

public class Network__Multiplayer__Beside__Common__Transfer : MyBehaviour
{
	[Header("\n[보조 스크립트[자식 포함]]")]

	public Manager mag = null;



	public Network__Multiplayer multi = null;



	public Network__Multiplayer__Beside__Method method;

	public Network__Multiplayer__Beside__Transfer transfer;
}
