using UnityEngine;

/// <summary>
/// The player's running effects (ply.effect): its watering spray, kept on the can each frame and
/// faded out when watering stops.
/// </summary>
public class Player__Effect : MyBehaviour
{
	public Manager mag;
	public Player__Manager ply;

	public void Init()
	{
		mag.character.effect.State__New(ref ply._effects, 2);
	}

	public void _Update()
	{
		mag.character.effect.Liquid__Update(ref ply.eff, ref ply.phy, ply.state);
	}

	public void End()
	{
		mag.character.effect.Liquid__End(ref ply.eff);
	}
}
