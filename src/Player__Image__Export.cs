using UnityEngine;

/// <summary>
/// While the player is paused for debugging (ply.debug), shows the figure in the pose that
/// debug.state picks, so each image state can be looked at in turn; runs even while paused.
/// </summary>
public class Player__Image__Export : MyBehaviour
{
	public Manager mag;
	public Player__Manager ply;

	int state_Shown = -1;

	public void _Update()
	{
		if (!ply.debug.pause)
		{
			Set(ref state_Shown, -1);
			return;
		}
		if (ply.debug.state == state_Shown)
		{
			return;
		}
		Set(ref state_Shown, ply.debug.state);
		mag.character.sprite._Set(ref ply.image, ply.debug.state, ply.state, ply.dressing_Id, false, ply._sprite.depth_Id, false);
	}
}
