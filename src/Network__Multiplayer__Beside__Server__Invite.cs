/*
 * Holds references to the manager, the multiplayer component, the Beside method and transfer
 * helpers, and the server, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

using Photon.Pun;
using Photon.Realtime;

public class Network__Multiplayer__Beside__Server__Invite : MyBehaviour {
    new public Manager mag;
    new public Network__Multiplayer multi;
    new public Network__Multiplayer__Beside__Method method;
    new public Network__Multiplayer__Beside__Transfer transfer;
    new public Network__Multiplayer__Server server;
}
