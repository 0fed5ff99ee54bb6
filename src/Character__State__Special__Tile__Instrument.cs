using UnityEngine;

/// <summary>
/// Tuning of the instrument states: piano, vibraphone, drum kit, taiko, temple block.
/// </summary>
public class Character__State__Special__Tile__Instrument : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;

	public _Drum_Kit_ _drum_Kit = new _Drum_Kit_();
	[System.Serializable]
	public class _Drum_Kit_
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float hit = 0.3f;
			public float keep = 0.3f;
		}
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				// Drum_Kit turns the drummer right: the hi-hats and snare on the left (their rings go left), the floor tom on the right, the cymbals up high.
				public Vector2 crash = new Vector2(-8f, 22f);
				public Vector2 floor = new Vector2(10f, 6f);
				public Vector2 hi_Hats = new Vector2(-10f, 12f);
				public Vector2 ride = new Vector2(10f, 20f);
				public Vector2 snare = new Vector2(-4f, 8f);
			}
		}
		public int step_Max = 6;
	}
	public _Piano _piano = new _Piano();
	[System.Serializable]
	public class _Piano
	{
		public float time = 0.3f;
	}
	public _Taiko _taiko = new _Taiko();
	[System.Serializable]
	public class _Taiko
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				// The drum faces out in front of the body: its face (dong) and its rim above it (ka); each hand's ring goes its own way.
				public Vector2 dong = new Vector2(0f, 10f);
				public Vector2 ka = new Vector2(0f, 16f);
			}
		}
		public float time = 0.3f;
	}
	public _Temple_Block _temple_Block = new _Temple_Block();
	[System.Serializable]
	public class _Temple_Block
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float hit = 0.3f;
			public float keep = 0.3f;
		}
	}
	public _Vibraphone _vibraphone = new _Vibraphone();
	[System.Serializable]
	public class _Vibraphone
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float hit = 0.3f;
			public float keep = 0.3f;
		}
		public int step_Max = 2;
	}

	public Character__State__Special__Tile tile;

	/// <summary>
	/// Where over the player the notes of a seated player rise from.
	/// </summary>
	public Vector2 musical_Note_Position = new Vector2(6f, 26f);

	/// <summary>
	/// A note rises over a seated player (piano, and the hits of the other instruments).
	/// </summary>
	public void Musical_Note_Effect_Sit(Physics__Manager.Physics Phy)
	{
		mag.effect._Set(mag.effect._id.musical_Note, mag.physics.Position_Offset(Phy, musical_Note_Position, 1, 1), Phy.direction);
	}
	public void Vibraphone_Effect(Physics__Manager.Physics Phy, int Direction)
	{
		mag.effect._Set(mag.effect._id.musical_Note, mag.physics.Position_Offset(Phy, musical_Note_Position, 1, 1), Direction);
	}
	public void Temple_Block_Effect(Physics__Manager.Physics Phy)
	{
		mag.effect._Set(mag.effect._id.temple_Block, mag.physics.Position_Offset(Phy, musical_Note_Position, 1, 1), Phy.direction);
	}
	/// <summary>
	/// The ring of the struck drum (Type is an Effect__Type__Instrument._drum_Kit.type) at
	/// Position from the player.
	/// </summary>
	public void Drum_Kit_Effect(Physics__Manager.Physics Phy, Vector2 Position, int Type, int Direction)
	{
		mag.effect.Set__Type(mag.effect._id.drum_Kit, mag.physics.Position_Offset(Phy, Position, 1, 1), Type, Direction);
	}
	public void Taiko_Effect(Physics__Manager.Physics Phy, Vector2 Effect_Position, int Effect_Type, int Direction)
	{
		mag.effect.Set__Type(mag.effect._id.taiko, mag.physics.Position_Offset(Phy, Effect_Position, 1, 1), Effect_Type, Direction);
	}
	public void Taiko_Idle_Animation_Setup(Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		Set(ref Animation, chr.state.standard.ground._idle.animation.type.standard);
		tile.Idle_Animation_Setup(Image, ref Timer, ref Arm_Right_Root, ref Arm_Left_Root);
	}
	public void Taiko_Idle_Animation_Run(Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		tile.Idle_Animation_Run(Image, ref Timer, Arm_Right_Root, Arm_Left_Root);
	}
}
