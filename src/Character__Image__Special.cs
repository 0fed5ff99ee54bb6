/// <summary>
/// Calls Init on the tile, objects and handheld parts, in that order.
/// </summary>
public class Character__Image__Special : MyBehaviour {

	public Character__Image__Special__Tile tile;
	
	public Character__Image__Special__Objects objects;

	public Character__Image__Special__Handheld handheld;

	public void Init () {
		tile.Init ();
		objects.Init ();
		handheld.Init ();
	}

}
