using UnityEngine;

/// <summary>
/// The one shared service that every character (the player and the guests) reads: the state ids
/// and their presets, the image depth tables, the sprite, effect and physics helpers, and the
/// tuning numbers. It keeps no character's own data; Player__Manager and Guest__Main pass theirs
/// by ref.
/// </summary>
public class Character__Manager : MyBehaviour
{
	public Manager mag;

	public Character__State state;
	public Character__Sprite sprite;
	public Character__Image image;
	public Character__Effect effect;
	public Character__Physics physics;
	public Character__Init__State init_State;

	/// <summary>
	/// One per-slot timer of a character's running effects (ply._effects, guest._effects).
	/// </summary>
	[System.Serializable]
	public class _Effects
	{
		public float time;
		public float timer;
	}

	/// <summary>
	/// The pose preset of one state id: written by Character__Init__State, read by the sprites.
	/// </summary>
	[System.Serializable]
	public class _States
	{
		public int image_State;
		public Head head = new Head();
		public Hair hair = new Hair();
		public Hat hat = new Hat();
		public Mouth mouth = new Mouth();
		public Face face = new Face();
		public Handheld handheld = new Handheld();
		public Hat_Trilinear hat_Trilinear = new Hat_Trilinear();

		[System.Serializable]
		public class Head
		{
			public int state;
			public float upper_Position_Y_Offset;
		}
		[System.Serializable]
		public class Hair
		{
			public int state;
			public Back back = new Back();
			[System.Serializable]
			public class Back
			{
				public int depth;
			}
		}
		[System.Serializable]
		public class Hat
		{
			public int state;
		}
		[System.Serializable]
		public class Mouth
		{
			public int state;
		}
		[System.Serializable]
		public class Face
		{
			public bool enable = true;
			public int direction;
			public float upper_Position_Y_Offset;
			public float lower_Position_Y_Offset;
			public State_ state = new State_();
			[System.Serializable]
			public class State_
			{
				public int eyes;
				public int mouth;
				public int nose;
				public int beard;
				public int face_Plus;
			}
		}
		[System.Serializable]
		public class Handheld
		{
			public bool enable = true;
			public int state;
			public int depth;
			public int pivot;
		}
		[System.Serializable]
		public class Hat_Trilinear
		{
			public Vector2 position_Root;
			public Vector2 position_Obj;
			public float angle;
			public string sprite_Name = "";
			public Animation_ animation = new Animation_();
			public Sprite_ sprite = new Sprite_();
			[System.Serializable]
			public class Animation_
			{
				public int scale_Type;
			}
			[System.Serializable]
			public class Sprite_
			{
				public int depth_Type;
				public Size size = new Size();
				[System.Serializable]
				public class Size
				{
					public int width;
					public int height;
				}
			}
		}
	}
	public _States[] _states;

	/// <summary>
	/// The draw order of one image state's limbs: written by Character__Image__*, read by the
	/// sprites.
	/// </summary>
	[System.Serializable]
	public class _Images
	{
		public bool enable;
		public Depth depth = new Depth();
		[System.Serializable]
		public class Depth
		{
			public Arm arm = new Arm();
			public Leg leg = new Leg();
			public Foot foot = new Foot();
			[System.Serializable]
			public class Arm
			{
				public Side left = new Side();
				public Side right = new Side();
				[System.Serializable]
				public class Side
				{
					public Part upper = new Part();
					public Part lower = new Part();
					public int hand;
					public int sleeve;
				}
				[System.Serializable]
				public class Part
				{
					public int back;
					public int front;
				}
			}
			[System.Serializable]
			public class Leg
			{
				public Side left = new Side();
				public Side right = new Side();
				[System.Serializable]
				public class Side
				{
					public int upper;
					public int lower;
				}
			}
			[System.Serializable]
			public class Foot
			{
				public Leg.Side left = new Leg.Side();
				public Leg.Side right = new Leg.Side();
			}
		}
	}
	public _Images[] _images;

	public Speed speed = new Speed();
	[System.Serializable]
	public class Speed
	{
		public X x = new X();
		public Y y = new Y();
		[System.Serializable]
		public class X
		{
			public float standard = 96f;
			public float decelerate = 480f;
			public float decelerate_Ratio = 0.5f;
			public float decelerate_Slope_Offset_Rate = 0.5f;
		}
		[System.Serializable]
		public class Y
		{
			public float gravity = 640f;
			public float fall_limit = -400f;
		}
	}

	public Collider_ collider = new Collider_();
	[System.Serializable]
	public class Collider_
	{
		// The bodies stand on their position: their boxes grow up from it (the bottom pivot that Physics__Manager._New leaves).
		public Box standard = new Box(new Vector2(0f, 0f), 10f, 24f);
		public Box bicycle = new Box(new Vector2(0f, 0f), 24f, 28f);
		public Box car = new Box(new Vector2(0f, 0f), 40f, 28f);
		public Box motorcycle = new Box(new Vector2(0f, 0f), 32f, 28f);
		[System.Serializable]
		public class Box
		{
			public Vector2 pivot;
			public Size size = new Size();
			[System.Serializable]
			public class Size
			{
				public float width;
				public float height;
			}
			public Box(Vector2 Pivot, float Width, float Height)
			{
				pivot = Pivot;
				size.width = Width;
				size.height = Height;
			}
		}
	}

	public Part part = new Part();
	[System.Serializable]
	public class Part
	{
		public Head head = new Head();
		public Face face = new Face();
		public Hat_Trilinear hat_Trilinear = new Hat_Trilinear();
		public Objects objects = new Objects();

		[System.Serializable]
		public class Head
		{
			public float _long = 1f;
		}
		[System.Serializable]
		public class Face
		{
			public Half upper = new Half();
			public Half lower = new Half();
			[System.Serializable]
			public class Half
			{
				public float up = 1f;
			}
		}
		[System.Serializable]
		public class Hat_Trilinear
		{
			public Angle angle = new Angle();
			public Position position = new Position();
			public Sprite_Size sprite_Size = new Sprite_Size();
			[System.Serializable]
			public class Angle
			{
				public float side = 0f;
				public float middle = 90f;
				public float standard_Up = 30f;
				public float standard_Down = -30f;
				public float slope_Down = -15f;
			}
			[System.Serializable]
			public class Position
			{
				public Root root = new Root();
				public _Object _object = new _Object();
				[System.Serializable]
				public class Root
				{
					public Vector2 standard = new Vector2(2f, 22f);
					public Vector2 standard_Up = new Vector2(2f, 23f);
					public Vector2 side = new Vector2(3f, 22f);
					public Vector2 middle = new Vector2(0f, 22f);
					public Vector2 back_Up = new Vector2(0f, 23f);
				}
				[System.Serializable]
				public class _Object
				{
					public Vector2 middle = new Vector2(0f, 0f);
					public Light_Spot light_Spot = new Light_Spot();
					[System.Serializable]
					public class Light_Spot
					{
						public Vector2 standard = new Vector2(16f, 0f);
						public Vector2 half = new Vector2(8f, 0f);
						public Vector2 third = new Vector2(5f, 0f);
						public Vector2 side = new Vector2(16f, 0f);
					}
				}
			}
			[System.Serializable]
			public class Sprite_Size
			{
				public int middle = 8;
				public Light_Spot light_Spot = new Light_Spot();
				[System.Serializable]
				public class Light_Spot
				{
					public Size full = new Size(32, 16);
					public Size half = new Size(16, 16);
					public Size third = new Size(10, 16);
				}
				[System.Serializable]
				public class Size
				{
					public int width;
					public int height;
					public Size(int Width, int Height)
					{
						width = Width;
						height = Height;
					}
				}
			}
		}
		[System.Serializable]
		public class Objects
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 carry = new Vector2(0f, 30f);
				public Vector2 run_Carry = new Vector2(0f, 31f);
				public Vector2 dash_Carry = new Vector2(2f, 29f);
				public Vector2 brake_Carry = new Vector2(-2f, 29f);
				public Vector2 action_Carry = new Vector2(0f, 32f);
				public Vector2 pick = new Vector2(8f, 4f);
				public Vector2 throw_Charge_Standard = new Vector2(-6f, 28f);
				public Vector2 throw_Charge_Up = new Vector2(-2f, 32f);
				public _Stun _stun = new _Stun();
				public _Throw _throw = new _Throw();
				[System.Serializable]
				public class _Stun
				{
					public Vector2 _1 = new Vector2(0f, 28f);
					public Vector2 _2 = new Vector2(0f, 26f);
				}
				[System.Serializable]
				public class _Throw
				{
					public Vector2 charge = new Vector2(-6f, 28f);
					public Action_ action = new Action_();
					[System.Serializable]
					public class Action_
					{
						public float y = 28f;
					}
				}
			}
		}
	}

	public Position_ position = new Position_();
	[System.Serializable]
	public class Position_
	{
		public Vector2 start_Up_Offset = new Vector2(0f, 1f);
	}

	/// <summary>
	/// Needs _Image.state numbered (Init__Db__Image) before it runs. Numbers the states, sizes
	/// the preset tables, then lets the parts that fill them run.
	/// </summary>
	public void Init()
	{
		state.Init();

		_states = new _States[state.number];
		for (int a = 0; a < _states.Length; a++)
		{
			_states[a] = new _States();
		}
		_images = new _Images[_Image.state.number];
		for (int a = 0; a < _images.Length; a++)
		{
			_images[a] = new _Images();
		}

		sprite.Init();
		state.standard.Init();
		image.Init();
		init_State.Init();
	}

	/// <summary>
	/// A press on the cell at Offset (in front of the character) runs that tile's action (a
	/// closestool, a swing, a gacha machine ...), as a touch on it does.
	/// </summary>
	public void Action__Tile(Physics__Manager.Physics Phy, Vector2 Offset, bool Is_Player)
	{
		Vector2 _Position = mag.physics.Position_Offset(Phy, Offset, 1, 1);
		mag.tile_Sprite.state.Term_Action_State(_Position, mag.converter.Position__World__To__Tile_World(_Position), Is_Player);
	}

	/// <summary>
	/// A press on the cell at Offset reaches the free objects there (they bounce away).
	/// </summary>
	public void Action__Objects(Physics__Manager.Physics Phy, Vector2 Offset, bool Is_Player)
	{
		mag.objects.Term_Action(mag.physics.Position_Offset(Phy, Offset, 1, 1), Is_Player);
	}

	/// <summary>
	/// A press on the cell at Offset pops the effects there (bubbles).
	/// </summary>
	public void Action__Effect(Physics__Manager.Physics Phy, Vector2 Offset)
	{
		mag.effect.Term__Interact__Point(mag.physics.Position_Offset(Phy, Offset, 1, 1));
	}
}
