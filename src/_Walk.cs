using UnityEngine;

/// <summary>
/// Fixed numbers of a walk cycle: its sprite steps run from Sprite_Over, so frame n of a walk
/// table shows at step Sprite_Over + n.
/// </summary>
public class _Walk : MonoBehaviour
{
	public static int Sprite_Over = 1;
}
