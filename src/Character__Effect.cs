using UnityEngine;

/// <summary>
/// The effect timers of a character's states (mag.character.effect): each state that leaves
/// effects behind (smoke, ripples) keeps one timer a slot in the character's _effects, and a
/// slot fires once its interval has run. Also keeps a running watering spray on the can.
/// </summary>
public class Character__Effect : MyBehaviour
{
	public Manager mag;
	public Character__Manager chr;

	/// <summary>
	/// A character's running pool effects: array[0] is its watering spray (-1 when none).
	/// </summary>
	[System.Serializable]
	public class Effect
	{
		public Array_[] array = { new Array_() };
		[System.Serializable]
		public class Array_
		{
			public int list_Id = -1;
		}
	}

	/// <summary>
	/// Number slots, all stopped.
	/// </summary>
	public void State__New(ref Character__Manager._Effects[] Effects, int Number)
	{
		Effects = new Character__Manager._Effects[Number];
		for (int a = 0; a < Effects.Length; a++)
		{
			Effects[a] = new Character__Manager._Effects();
		}
	}
	/// <summary>
	/// One slot (0) firing every Time seconds.
	/// </summary>
	public void State__New__and__Time(ref Character__Manager._Effects[] Effects, float Time)
	{
		State__New(ref Effects, 1);
		State__Time__Set(ref Effects, Time, 0);
	}
	public void State__Time__Set(ref Character__Manager._Effects[] Effects, float Time, int Slot)
	{
		Set(ref Effects[Slot].time, Time);
		Zero(ref Effects[Slot].timer);
	}
	/// <summary>
	/// Runs the slot's timer; true on the frame its interval is full (then it starts again).
	/// </summary>
	public bool Term__State__Timer(ref Character__Manager._Effects[] Effects, int Slot)
	{
		return Term_Timer(ref Effects[Slot].timer, Effects[Slot].time);
	}

	/// <summary>
	/// Each frame: a watering spray follows the can while the character waters, and fades out
	/// once it stops.
	/// </summary>
	public void Liquid__Update(ref Effect Eff, ref Physics__Manager.Physics Phy, int State)
	{
		int _Id = Eff.array[0].list_Id;
		if (_Id < 0)
		{
			return;
		}
		if (!mag.effect.Term__Active(_Id, mag.effect._id.watering))
		{
			Set(ref Eff.array[0].list_Id, -1);
			return;
		}
		if (State == chr.state._id.watering)
		{
			PosSet(mag.effect.effects[_Id].root, mag.physics.Position_Offset(Phy, chr.state.standard.action._watering.effect.position, 1, 1));
			Set(ref mag.effect.effects[_Id].direction, Phy.direction);
		}
		else
		{
			Liquid__End(ref Eff);
		}
	}
	/// <summary>
	/// Lets the watering spray fade out.
	/// </summary>
	public void Liquid__End(ref Effect Eff)
	{
		int _Id = Eff.array[0].list_Id;
		if (_Id >= 0 && mag.effect.Term__Active(_Id, mag.effect._id.watering))
		{
			mag.effect._handheld.Watering__End(_Id);
		}
		Set(ref Eff.array[0].list_Id, -1);
	}
}
