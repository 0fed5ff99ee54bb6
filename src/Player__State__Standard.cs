/*
 * Holds scene references to the player's managers and to the ground, interact, air, action and
 * special sub-states; Init initializes only the air sub-state.
 */
using UnityEngine;
//d ‒– ———– [[ Single ]] ———– –‒
public class Player__State__Standard : MyBehaviour {
	public Manager mag;
	public Player__Manager ply;
	public Player__State state;
	public Player__Sprite sprite;
	public Player__Input input;

	public Player__State__Standard__Ground ground;
	public Player__State__Standard__Interact interact;
	public Player__State__Standard__Air air;
	public Player__State__Standard__Action action;
	public Player__State__Special special;

	//d ‒– ———– [[ Process ]] ———– –‒
	public void Init () {
		air.Init ();
	}
}
