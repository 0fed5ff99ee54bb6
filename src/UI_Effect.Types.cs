/*
 * Nested holder classes for UI_Effect: the pooled Effect record with its per-slot animation state,
 * the id and atlas-index slots that Init fills at startup, and readonly tuning constants for the
 * input flash and the ring effects. Readonly values stay fixed; the plain int ids change only
 * during initialisation.
 */
using UnityEngine;

public partial class UI_Effect : MyBehaviour
{
	public class _Id
	{
		public int input;

		public int unlock_Slot;

		public int ring;
	}

	public class _Init
	{
		/// <summary>
		/// Smallest pool size: Init creates this many effect objects and Update__Recover never
		/// shrinks the list below it.
		/// </summary>
		public readonly int effect_Number = 1;
	}

	public class _Altas
	{
		public int point;

		public int trilinear;
	}

	/// <summary>
	/// One pooled effect slot. root is the instantiated prefab, obj is the inner object that gets
	/// moved and scaled, and sprite is what is drawn. Set__Init resets the state fields each time a
	/// slot is reused.
	/// </summary>
	public class Effect
	{
		public class Scale
		{
			public float speed;
		}

		public class _Sprite
		{
			/// <summary>
			/// Current animation frame; Set__Init starts it at 1, and the effect ends once it
			/// passes step_Max.
			/// </summary>
			public int step;

			public int step_Max;

			public float timer;

			public float time;

			public float alpha_Speed;
		}

		public GameObject root;

		public Effect__Prefab cls;

		public GameObject obj;

		public UISprite sprite;

		public bool active;

		public int effect_Id;

		public int type;

		public int step;

		public float timer;

		public float time;

		public Scale scale = new Scale();

		public _Sprite _sprite = new _Sprite();

		public string sprite_Name;
	}

	public class _Common
	{
		public readonly Vector2 position = Vector2.zero;
	}

	public class __Input
	{
		public class Sprite
		{
			public readonly int size = 16;
		}

		public Sprite sprite = new Sprite();

		public readonly string sprite_Name = "Effect_Input";
	}

	public class _Ring
	{
		/// <summary>
		/// Ring type values that Ring compares against Effect.type to choose timing and speeds.
		/// </summary>
		public class _Id
		{
			public class Taiko
			{
				public int dong;

				public int ka;
			}

			public int drum_Kit;

			public int temple_Block;

			public Taiko taiko = new Taiko();
		}

		public class Sprite
		{
			public readonly int size = 50;
		}

		public class _Drum_Kit
		{
			/// <summary>
			/// Length of step 0, during which the ring only grows, before the fade begins.
			/// </summary>
			public readonly float time = 0.1f;

			public readonly float scale_Speed = 3f;

			public readonly float alpha_Speed = 4f;
		}

		public class _Taiko
		{
			public class Dong
			{
				public readonly float scale_Speed = 8f;

				public readonly float alpha_Speed = 8f;
			}

			public class Ka
			{
				public readonly float scale_Speed = 4f;

				public readonly float alpha_Speed = 4f;
			}

			/// <summary>
			/// Shared by both taiko types; only the scale and fade speeds differ between them.
			/// </summary>
			public readonly float time = 0.1f;

			public Dong _dong = new Dong();

			public Ka _ka = new Ka();
		}

		public class _Temple_Block
		{
			public readonly float time = 0.2f;

			public readonly float scale_Speed = 2f;

			public readonly float alpha_Speed = 4f;
		}

		public _Id _id = new _Id();

		public Sprite sprite = new Sprite();

		public readonly string sprite_Name = "Effect_Ring";

		public _Drum_Kit _drum_Kit = new _Drum_Kit();

		public _Taiko _taiko = new _Taiko();

		public _Temple_Block _temple_Block = new _Temple_Block();
	}
}
