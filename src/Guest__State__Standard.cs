/// <summary>
/// Groups the guest's standard state handlers for ground, interaction, air and action in one
/// component.
/// </summary>
public class Guest__State__Standard : MyBehaviour {
	public Guest__State__Standard__Ground    ground;
	public Guest__State__Standard__Interact  interact;
	public Guest__State__Standard__Air       air;
	public Guest__State__Standard__Action    action;
	//====================
}
