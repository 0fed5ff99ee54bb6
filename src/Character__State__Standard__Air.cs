/*
 * Holds the tuning numbers for the air states, grouped one nested serializable class per state,
 * with defaults set in the field initializers that the values saved in the Unity inspector
 * replace. The only behaviour is Broom_Fly_Effect. It asks the sprite for the world position of
 * the held object and asks ScaleX_Sign which way the image root faces. It then spawns the broom
 * star effect through the manager with that position and direction.
 */
using UnityEngine;

/// <summary>
/// Tuning of the air states (jump, fly, press down, tumble, umbrella float, broom fly), shared by the player and the guests.
/// </summary>
public class Character__State__Standard__Air : MyBehaviour
{
	/// <summary>
	/// Broom_Fly_Effect dereferences both mag and sprite, so each must be assigned before that
	/// method is called.
	/// </summary>
	public Manager mag;
	public Character__Sprite sprite;

	public _Broom_Fly _broom_Fly = new _Broom_Fly();
	/// <summary>
	/// The attribute lets Unity serialize the nested class, so its fields are shown and saved in
	/// the inspector under the outer field; every nested class below carries it for the same
	/// reason.
	/// </summary>
	[System.Serializable]
	public class _Broom_Fly
	{
		public Angle angle = new Angle();
		[System.Serializable]
		public class Angle
		{
			public float max = 15f;
		}
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public float interval = 0.3f;
		}
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public _Float _float = new _Float();
			[System.Serializable]
			public class _Float
			{
				public float accelerate = 120f;
				public float limit = 40f;
			}
			/// <summary>
			/// Fields with no initializer, such as this one and both max ratios below, start at
			/// zero until a value is set in the inspector.
			/// </summary>
			public float change_Direction;
			public float decelerate_Ratio = 0.5f;
			public Max_Ratio max_Ratio = new Max_Ratio();
			[System.Serializable]
			public class Max_Ratio
			{
				public float standard;
				public float turbo;
			}
			public float opposite_Ratio = 0.5f;
		}
		public Start start = new Start();
		[System.Serializable]
		public class Start
		{
			public Handheld_Angle handheld_Angle = new Handheld_Angle();
			[System.Serializable]
			public class Handheld_Angle
			{
				/// <summary>
				/// Linear(0, 0, 1, 0) runs from value 0 to value 0 over time 0 to 1, so the curve
				/// evaluates to 0 everywhere until it is edited.
				/// </summary>
				public AnimationCurve anim = AnimationCurve.Linear(0f, 0f, 1f, 0f);
				public float start;
				public float time = 0.3f;
			}
		}
	}
	public _Fly _fly = new _Fly();
	[System.Serializable]
	public class _Fly
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public float interval = 0.3f;
		}
		public float speed = 60f;
		public Sprite_ sprite = new Sprite_();
		[System.Serializable]
		public class Sprite_
		{
			public int step = 2;
		}
	}
	public _Jump _jump = new _Jump();
	[System.Serializable]
	public class _Jump
	{
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public float client_Start = 120f;
			public float fall = -40f;
			public float heading = -20f;
			public float input_Out = 80f;
			public float jump = 240f;
			public float level = 160f;
		}
	}
	public _Press_Down _press_Down = new _Press_Down();
	[System.Serializable]
	public class _Press_Down
	{
		public Down down = new Down();
		[System.Serializable]
		public class Down
		{
			public Effect_ effect = new Effect_();
			[System.Serializable]
			public class Effect_
			{
				public float interval = 0.3f;
				/// <summary>
				/// A Vector2 field with no initializer starts at (0, 0), so it adds no offset
				/// unless one is set.
				/// </summary>
				public Vector2 position_Offset;
				public float speed_Limit;
			}
			public Speed speed = new Speed();
			[System.Serializable]
			public class Speed
			{
				public float accelerate = 960f;
				public float limit = -480f;
			}
		}
		public Ready ready = new Ready();
		[System.Serializable]
		public class Ready
		{
			public float speed_Y = 60f;
			public float time = 0.3f;
		}
		public Spring spring = new Spring();
		[System.Serializable]
		public class Spring
		{
			public Effect_ effect = new Effect_();
			[System.Serializable]
			public class Effect_
			{
				public Vector2 position_Offset;
			}
			public float speed_Y = 240f;
		}
	}
	public _Tumble _tumble = new _Tumble();
	[System.Serializable]
	public class _Tumble
	{
		public Explode explode = new Explode();
		[System.Serializable]
		public class Explode
		{
			public X x = new X();
			[System.Serializable]
			public class X
			{
				public float per_Step = 20f;
				public float standard = 80f;
			}
			public Y y = new Y();
			[System.Serializable]
			public class Y
			{
				public float offset_Ratio = 0.5f;
				public float per_Step = 40f;
				public float standard = 200f;
			}
		}
	}
	public _Umberlla_Float _umberlla_Float = new _Umberlla_Float();
	[System.Serializable]
	public class _Umberlla_Float
	{
		public Anim anim = new Anim();
		[System.Serializable]
		public class Anim
		{
			public Body body = new Body();
			[System.Serializable]
			public class Body
			{
				public AnimationCurve angle = AnimationCurve.Linear(0f, 0f, 1f, 0f);
			}
			public float time = 0.3f;
			public Time_Ratio time_Ratio = new Time_Ratio();
			[System.Serializable]
			public class Time_Ratio
			{
				public float active = 0.3f;
				public float stop = 0.3f;
			}
			public Umberlla umberlla = new Umberlla();
			[System.Serializable]
			public class Umberlla
			{
				public AnimationCurve angle = AnimationCurve.Linear(0f, 0f, 1f, 0f);
			}
		}
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public X x = new X();
			[System.Serializable]
			public class X
			{
				public float ratio = 0.5f;
			}
			public Y y = new Y();
			[System.Serializable]
			public class Y
			{
				public float down_Ratio = 0.5f;
				public float fall_Ratio = 0.3f;
				public float up_Ratio = 0.5f;
			}
		}
	}

	/// <summary>
	/// A flying broom leaves stars behind it.
	/// </summary>
	public void Broom_Fly_Effect(Player__Image Image, int State, int Handheld_Id)
	{
		// The star is placed at the world position the sprite reports for the held object, and its
		// direction comes from how the image root is scaled.
		mag.effect._Set(mag.effect._id.broom.star, sprite.Position_World(Image.handheld_Obj), ScaleX_Sign(Image.root));
	}
	int ScaleX_Sign(GameObject Obj)
	{
		// A negative x scale means the object is mirrored and gives the inherited left value; any
		// other scale, zero included, gives right, so a flip only counts when localScale.x is
		// below zero.
		return Obj.transform.localScale.x < 0f ? left : right;
	}
}
