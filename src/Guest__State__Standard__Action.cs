/// <summary>
/// Groups the standard action handlers by bare hand, handheld item and carried objects.
/// </summary>
public class Guest__State__Standard__Action : MyBehaviour {
	public Guest__State__Standard__Action__Hand     hand;
	public Guest__State__Standard__Action__Handheld handheld;
	public Guest__State__Standard__Action__Objects  objects;
	//====================
}
