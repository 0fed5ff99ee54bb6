using UnityEngine;

/// <summary>
/// The special states' parts: on a tile, on an object (vehicles), with a handheld.
/// </summary>
public class Character__State__Special : MyBehaviour
{
	public Character__State__Special__Tile tile;
	public Character__State__Special__Objects objects;
	public Character__State__Special__Handheld handheld;


}
