using UnityEngine;

/// <summary>
/// The standard states' parts: ground and interact (their own files), air and action.
/// </summary>
public class Character__State__Standard : MyBehaviour
{
	public Character__State__Standard__Ground ground;
	public Character__State__Standard__Interact interact;
	public Character__State__Standard__Air air;
	public Character__State__Standard__Action action;

	/// <summary>
	/// Ground and interact number their own tables; air and action hold plain numbers.
	/// </summary>
	public void Init()
	{
		ground.Init();
		interact.Init();
	}


}
