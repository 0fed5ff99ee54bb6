/*
 * Holds the tuning for riding a bicycle, a car and a motorcycle, and animates the motorcycle
 * rider's shake. The motorcycle reuses the car's Sound, Speed and Shake shapes and the bicycle's
 * Objects shape, each as its own instance, so editing one vehicle's values leaves the others
 * unchanged. Motorcycle__Image__Update asks the character's special-state terms whether the given
 * state is on turbo, and reads only _motorcycle settings from this component. The caller keeps
 * Step and Timer between frames and passes them back by ref.
 */
using UnityEngine;

/// <summary>
/// Tuning of the vehicle states: bicycle, car, motorcycle.
/// </summary>
public class Character__State__Special__Objects : MyBehaviour
{
	/// <summary>
	/// Reached through chr.state.term.special to tell a turbo motorcycle state from a normal one.
	/// </summary>
	public Character__Manager chr;

	/// <summary>
	/// Every nested class is marked [System.Serializable] so its values can be stored with the
	/// component; the initializers here are only the defaults.
	/// </summary>
	public _Bicycle _bicycle = new _Bicycle();
	[System.Serializable]
	public class _Bicycle
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Position_Offset position_Offset = new Position_Offset();
			[System.Serializable]
			public class Position_Offset
			{
				public Vector2 brake;
				public float slope_Position_Y_Ratio = 0.5f;
			}
		}
		public Objects objects = new Objects();
		[System.Serializable]
		public class Objects
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 _out;
				public Vector2 sprite;
			}
		}
		public float position_Y_Offset;
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public X x = new X();
			[System.Serializable]
			public class X
			{
				public float accelerate = 240f;
				public float accelerate_Opposite_Ratio = 0.5f;
				public float bounce_Ratio = 0.5f;
				public float decelerate = 160f;
				public float decelerate_Brake_Ratio = 0.5f;
				public float effect_Offset_Ratio = 0.5f;
				public float jump_Out_Ratio = 0.5f;
				public float jump_Ratio = 0.5f;
				public float max = 120f;
				public float sound_Stop = 10f;
				public float turn = 320f;
			}
			public float x_To_Y_Rate = 0.5f;
			public Y y = new Y();
			[System.Serializable]
			public class Y
			{
				public float decelerate_Rate = 0.5f;
			}
		}
		public Sprite_ sprite = new Sprite_();
		[System.Serializable]
		public class Sprite_
		{
			public Body body = new Body();
			[System.Serializable]
			public class Body
			{
				public Angle angle = new Angle();
				[System.Serializable]
				public class Angle
				{
					public float max = 20f;
				}
				public float position_Y_Offset;
				public float speed = 10f;
				public float speed_Ratio_Air;
			}
			public Foot foot = new Foot();
			[System.Serializable]
			public class Foot
			{
				public _Time _time = new _Time();
				[System.Serializable]
				public class _Time
				{
					public float min = 0.3f;
					public float range = 0.3f;
				}
				public int step_Max = 2;
			}
		}
	}
	public _Car _car = new _Car();
	[System.Serializable]
	public class _Car
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Vector2 position_Offset;
			public Position_Y_Ratio position_Y_Ratio = new Position_Y_Ratio();
			[System.Serializable]
			public class Position_Y_Ratio
			{
				public float slope_Down;
				public float slope_Up;
			}
		}
		/// <summary>
		/// Same shape as the bicycle's out and sprite positions, but a separate object with its own
		/// values.
		/// </summary>
		public _Bicycle.Objects objects = new _Bicycle.Objects();
		public float position_Y_Offset;
		public Sound sound = new Sound();
		[System.Serializable]
		public class Sound
		{
			public int idle = 1;
			public int normal = 2;
			public int turbo = 3;
		}
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public X x = new X();
			[System.Serializable]
			public class X
			{
				public float bounce_Ratio = 0.5f;
				public float decelerate = 160f;
				public float jump_Out_Ratio = 0.5f;
				public float jump_Ratio = 0.5f;
				public float max = 160f;
				public float opposite_Ratio = 0.5f;
				public float start = 40f;
				public float turbo_Ratio = 1.5f;
				public float turn = 320f;
			}
			public float x_To_Y_Rate = 0.5f;
			public _Bicycle.Speed.Y y = new _Bicycle.Speed.Y();
		}
		public Sprite_ sprite = new Sprite_();
		[System.Serializable]
		public class Sprite_
		{
			public Body body = new Body();
			[System.Serializable]
			public class Body
			{
				public Angle angle = new Angle();
				[System.Serializable]
				public class Angle
				{
					public float jump;
				}
				public float position_Y_Offset;
			}
			public Shake shake = new Shake();
			[System.Serializable]
			public class Shake
			{
				public _Time _time = new _Time();
				[System.Serializable]
				public class _Time
				{
					public float normal = 0.3f;
					public float turbo = 0.3f;
				}
				public Vector2 position_Offset;
				public int step_Max = 2;
			}
		}
	}
	public _Motorcycle _motorcycle = new _Motorcycle();
	[System.Serializable]
	public class _Motorcycle
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Vector2 position_Offset;
			public float slope_Position_Y_Ratio = 0.5f;
		}
		public _Bicycle.Objects objects = new _Bicycle.Objects();
		public float position_Y_Offset;
		public _Car.Sound sound = new _Car.Sound();
		/// <summary>
		/// The object initializer writes into the X instance that _Car.Speed already creates, so
		/// only max changes (160 to 180). Every other car speed default, such as turn 320 and
		/// turbo_Ratio 1.5, carries over.
		/// </summary>
		public _Car.Speed speed = new _Car.Speed { x = { max = 180f } };
		public Sprite_ sprite = new Sprite_();
		[System.Serializable]
		public class Sprite_
		{
			public Body body = new Body();
			[System.Serializable]
			public class Body
			{
				public float position_Y_Offset;
			}
			/// <summary>
			/// Shares the car's shake shape; its _time.normal and _time.turbo are what
			/// Motorcycle__Image__Update picks between.
			/// </summary>
			public _Car.Sprite_.Shake shake = new _Car.Sprite_.Shake();
		}
	}

	/// <summary>
	/// A running motorcycle shakes its rider: the figure bobs on even steps, faster on turbo.
	/// </summary>
	public void Motorcycle__Image__Update(ref Player__Image Image, int[] Dressing_Id, int Depth_Id, int State, ref int Step, int Step_Max, ref float Timer)
	{
		// Picks the shake interval by state: turbo uses shake._time.turbo, any other state
		// shake._time.normal. With the defaults both are 0.3, so turbo and normal shake at the
		// same pace until tuned.
		float _Time = chr.state.term.special.Motorcycle__Operate__Turbo(State) ? _motorcycle.sprite.shake._time.turbo : _motorcycle.sprite.shake._time.normal;
		// The loop is given 1 and the caller's Step_Max as its step bounds, not shake.step_Max.
		// The offset is written only when Term_Timer_Step_Loop returns true, so between ticks the
		// figure holds its last height.
		if (Term_Timer_Step_Loop(ref Step, 1, Step_Max, ref Timer, _Time, true))
		{
			// Even steps lift the figure by shake.position_Offset.y and odd steps set it back to
			// 0. Only y is touched; the x of position_Offset is not used here.
			PosSetY(Image.offset, Step % 2 == 0 ? _motorcycle.sprite.shake.position_Offset.y : 0f);
		}
	}
}
