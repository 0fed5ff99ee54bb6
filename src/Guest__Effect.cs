using UnityEngine;

/// <summary>
/// A guest's running effects (guest.effect): as Player__Effect; Guest__Main runs the spray itself
/// each frame.
/// </summary>
public class Guest__Effect : MyBehaviour
{
	public Manager mag;
	public Guest__Main guest;

	public void Init()
	{
		mag.character.effect.State__New(ref guest._effects, 2);
	}

	public void End()
	{
		mag.character.effect.Liquid__End(ref guest.eff);
	}
}
