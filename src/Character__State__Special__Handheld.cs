/*
 * Keeps adjustable trumpet timings and two helpers: one spawns a musical-note effect at the
 * handheld object's world position in the given direction, the other passes a step to the handheld
 * sprite.
 */
using UnityEngine;

/// <summary>
/// Tuning of the handheld special states: trumpet.
/// </summary>
public class Character__State__Special__Handheld : MyBehaviour
{
	public Manager mag;
	public Character__Sprite sprite;

	public _Trumpet _trumpet = new _Trumpet();
	[System.Serializable]
	public class _Trumpet
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float bell = 0.3f;
			public Effect_ effect = new Effect_();
			[System.Serializable]
			public class Effect_
			{
				public float offset = 0.3f;
				public float standard = 0.3f;
			}
			public float end = 0.3f;
		}
	}

	/// <summary>
	/// Notes come out of the trumpet's bell.
	/// </summary>
	public void Trumpet_Effect(ref Player__Image Image, int Direction)
	{
		// The note starts at the handheld object's world position rather than the player's physics
		// position, so it appears at the instrument sprite.
		mag.effect._Set(mag.effect._id.musical_Note, sprite.Position_World(Image.handheld_Obj), Direction);
	}
	public void Trumpet_Handheld_Sprite(ref Player__Image Image, int[] Dressing_Id, int Step)
	{
		sprite.handheld.Step(ref Image, Step);
	}
}
