using UnityEngine;

/// <summary>
/// What every state shares: blink, shyness, the fast-move effect, flower smell, rock-paper-scissors.
/// </summary>
public class Character__State__Common : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;
	public Character__Sprite sprite;
	public Character__State__Term term;

	public _Move_Fast _move_Fast = new _Move_Fast();
	[System.Serializable]
	public class _Move_Fast
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Time_ time = new Time_();
			[System.Serializable]
			public class Time_
			{
				public float climb = 0.3f;
				public float stair = 0.3f;
			}
		}
	}
	public _Shy _shy = new _Shy();
	[System.Serializable]
	public class _Shy
	{
		public float time = 0.3f;
	}
}
