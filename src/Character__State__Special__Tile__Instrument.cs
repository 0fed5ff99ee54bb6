using UnityEngine;

/// <summary>
/// Tuning of the instrument states: piano, vibraphone, drum kit, taiko, temple block.
/// </summary>
public class Character__State__Special__Tile__Instrument : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;
	public Character__Sprite sprite;
	public Character__State__Term term;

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
				public Vector2 crash;
				public Vector2 floor;
				public Vector2 hi_Hats;
				public Vector2 ride;
				public Vector2 snare;
			}
		}
		public int step_Max = 2;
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
				public Vector2 dong;
				public Vector2 ka;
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
}
