/*
 * Only holds references to a Manager, a Network__Multiplayer, a
 * Network__Multiplayer__Beside__Method and a Network__Multiplayer__Client, with no logic of its
 * own.
 */
using UnityEngine;
using ExitGames.Client.Photon; 

public class Network__Multiplayer__Beside__Client__Transfer : MyBehaviour
{
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Multiplayer__Beside__Method method;
    public Network__Multiplayer__Client client;
}
