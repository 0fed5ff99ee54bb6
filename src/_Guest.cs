using UnityEngine;

/// <summary>
/// Fixed numbers of a guest: the slots of its state effect timers (guest._effects), as the player
/// uses 0 and 1.
/// </summary>
public class _Guest : MonoBehaviour
{
	public static __Effect _effect = new __Effect();
	public class __Effect
	{
		public State state = new State();
		public class State
		{
			public Type _type = new Type();
			public class Type
			{
				public int ground = 0;
				public int liquid = 1;
			}
		}
	}
}
