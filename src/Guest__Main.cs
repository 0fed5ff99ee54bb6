/*
 * Holds the data for one guest character in a multiplayer scene and drives its frame updates. Init
 * places the guest, decodes its dressing string, prepares the sprite, name label and effects, then
 * moves the guest from the standard idle state into the requested one. Each _Update does nothing
 * while the guest fails the camera display check. Otherwise it clears the per-frame added speed,
 * then runs the state component, physics, sprite and the shared liquid effect, in that order. The
 * nested classes are plain data holders that the Guest__ components read through public fields
 * such as phy, states, _sprite and _animation.
 */
using UnityEngine;

public class Guest__Main : MyBehaviour
{
	public Manager mag;
	public Guest__Physics physics;
	public Guest__State _state;
	public Guest__Sprite sprite;
	public Guest__Effect effect;
	public Guest__Sound sound;

	public GameObject image_Pivot;
	[System.NonSerialized]
	public GameObject image_Obj;
	[System.NonSerialized]
	public Player__Image image;

	public GameObject name_Obj;
	public UILabel name_Label;

	[System.NonSerialized]
	public Guest__Cursor cursor;
	[System.NonSerialized]
	public GameObject cursor_Obj;

	[System.NonSerialized]
	public string name;
	[System.NonSerialized]
	public int[] dressing_Id;

	/// <summary>
	/// Current character state id, which the manager's state terms test (for example invisibility).
	/// Init seeds it with the standard idle id before the requested state is applied.
	/// </summary>
	[System.NonSerialized]
	public int state;
	[System.NonSerialized]
	public int image_State;
	[System.NonSerialized]
	public string[] sprite_Name;
	public Character__Manager._Effects[] _effects;

	public Account account = new Account();
	public _Physics _physics = new _Physics();
	/// <summary>
	/// Position, direction, speed and root transform values. The setters below write here first and
	/// then copy the value onto the image transforms.
	/// </summary>
	public Physics__Manager.Physics phy = new Physics__Manager.Physics();
	public States states = new States();
	public Objects objects = new Objects();
	public __Sprite _sprite = new __Sprite();
	public _Animation _animation = new _Animation();
	public Character__Effect.Effect eff = new Character__Effect.Effect();

	/// <summary>
	/// Profile data for the guest. user_Name is the text Name_Refresh puts on the label, so a guest
	/// whose name was never set shows the default.
	/// </summary>
	public class Account
	{
		public bool is_Logined;
		public string boku_Id;

		public string user_Name = "PLAYER";
		public Birthday birthday = new Birthday();

		public int[] date_Register;

		public int[] portrait;
		public string introduce;
		public int gender;

		public class Birthday
		{
			public int day;
			public int month;
			public int year;
		}
	}

	public class _Physics
	{
		public Climb climb = new Climb();

		public class Climb
		{
			public Contact[] contact;

			public int margin_Bottom;

			public class Contact
			{
				public bool top;
				public bool bottom;
			}
		}
	}

	/// <summary>
	/// Working data for the character states, with one nested holder per state (steps, timers,
	/// curves) plus a top-level step and timer.
	/// </summary>
	public class States
	{
		public int step;
		public float timer;

		public _Idle _idle = new _Idle();
		public _Fart _fart = new _Fart();
		public _Run _run = new _Run();
		public _Brake _brake = new _Brake();
		public _Umberlla_Float _umberlla_Float = new _Umberlla_Float();
		public _Broom_Fly _broom_Fly = new _Broom_Fly();
		public _Umberlla _umberlla = new _Umberlla();
		public _Blow_Bubble _blow_Bubble = new _Blow_Bubble();
		public _Whistle _whistle = new _Whistle();
		public _Slash _slash = new _Slash();
		public _Gun_Shoot _gun_Shoot = new _Gun_Shoot();
		public _Defecate _defecate = new _Defecate();
		public _Sleep _sleep = new _Sleep();
		public _Swing _swing = new _Swing();
		public _Trumpet _trumpet = new _Trumpet();
		public _Bicycle _bicycle = new _Bicycle();
		public _Motorcycle _motorcycle = new _Motorcycle();
		public _Car _car = new _Car();
		public _Move_Fast _move_Fast = new _Move_Fast();

		public class _Idle
		{
			public int animation;
		}

		public class _Fart
		{
			public Shake shake = new Shake();

			public class Shake
			{
				public int step;
				public float timer;
			}
		}

		public class _Run
		{
			public int step;
			public float timer;
		}

		public class _Brake
		{
			public float speed;
		}

		public class _Umberlla_Float
		{
			public float timer;
		}

		public class _Broom_Fly
		{
			public Effect effect = new Effect();

			public class Effect
			{
				public float timer;
			}
		}

		public class _Umberlla
		{
			public Effect effect = new Effect();

			public class Effect
			{
				public float timer;
			}
		}

		public class _Blow_Bubble
		{
			public int step;
			public Timer timer = new Timer();

			public class Timer
			{
				public float state;
				public float sprite;
			}
		}

		public class _Whistle
		{
			public float timer;
		}

		public class _Slash
		{
			public float timer;
		}

		public class _Gun_Shoot
		{
			public int step;
			public float timer;
		}

		public class _Defecate
		{
			public int step;
			public AnimationCurve animation;
			public Shake shake = new Shake();

			public class Shake
			{
				public int step;
				public float timer;
			}
		}

		public class _Sleep
		{
			public int step;
			public Front front = new Front();

			public class Front
			{
				public Roll roll = new Roll();

				public class Roll
				{
					public float timer;
				}
			}
		}

		public class _Swing
		{
			public int step;
			public float speed;
			public float position;
		}

		public class _Trumpet
		{
			public Effect effect = new Effect();

			public class Effect
			{
				public float timer;
				public float time;
			}
		}

		public class _Bicycle
		{
			public int step;
			public float timer;
		}

		public class _Motorcycle
		{
			public int step;
			public float timer;
			public float time;
		}

		public class _Car
		{
			public int step;
			public float timer;
			public float time;
		}

		public class _Move_Fast
		{
			public float timer;
		}
	}

	public class Objects
	{
		public Objects__Main cls;
		public Objects__Bicycle bicycle;
		public Objects__Motorcycle motorcycle;
		public Objects__Car car;

		/// <summary>
		/// The value -1 and the empty parent name mean no object is bound. Objects_Clear restores
		/// exactly these values.
		/// </summary>
		public int script_Id = -1;
		public int object_Id = -1;
		public string parent_Name = string.Empty;
		public int parent_Id = -1;
	}

	public class __Sprite
	{
		public int depth_Id;
		public bool is_Active;

		public int step;
		public int step_Max;

		public float timer;
		public float time;

		public int direction;

		public Blink blink = new Blink();
		public Hat_Trilinear hat_Trilinear = new Hat_Trilinear();
		public Face face = new Face();

		public class Blink
		{
			public int step;
			public float timer;
		}

		public class Hat_Trilinear
		{
			public float alpha;
			public float timer;
			public float time;

			public int scale_Type;
			public int step = 1;
		}

		public class Face
		{
			public int direction;
			public State state = new State();

			public class State
			{
				public int eyes;
				public int nose;
				public int face_Plus;
				public int beard;
				public int mouth;
			}
		}
	}

	public class _Animation
	{
		public float timer;

		public Head head = new Head();
		public Arm arm = new Arm();

		public class Head
		{
			public AnimationCurve angle;
		}

		public class Arm
		{
			public Right right = new Right();
			public Left left = new Left();

			public class Right
			{
				public Root root = new Root();
				public Lower lower = new Lower();

				public class Root
				{
					public AnimationCurve angle;
				}

				public class Lower
				{
					public AnimationCurve angle;
				}
			}

			public class Left
			{
				public Root root = new Root();
				public Lower lower = new Lower();

				public class Root
				{
					public AnimationCurve angle;
				}

				public class Lower
				{
					public AnimationCurve angle;
				}
			}
		}
	}

	/// <summary>
	/// Physics gets position and direction first. The state field is then seeded with the standard
	/// idle id, so _state.To(State, true) starts from a known state. physics._Update runs once at
	/// the end so the new state is applied before the first _Update.
	/// </summary>
	public void Init(int Id, Vector2 Position, int _Direction, int State, string Dressing)
	{
		physics.Init(Position, _Direction);
		Init_Dressing(Dressing);
		sprite.Init(Id);
		Name_Refresh();
		effect.Init();

		Set(ref this.state, mag.character.state._id.idle.standard);
		_state.To(State, true);

		physics._Update();
	}

	/// <summary>
	/// Allocates one slot per dressing type, then fills the slots from the Dressing string. A fresh
	/// array replaces any earlier one.
	/// </summary>
	private void Init_Dressing(string Dressing)
	{
		dressing_Id = new int[_Dressing._type.number];
		_Dressing.String_To_Id(ref dressing_Id, Dressing);
	}

	public void _Update()
	{
		// Guests that fail the camera display check are not updated at all. Their state, physics
		// and sprite stay frozen until the check passes again.
		if (!mag.camera.Term__Display(phy.position.world, 1))
		{
			return;
		}

		// speed.add is a per-frame accumulator that Speed_Add calls add onto. It must be zeroed
		// before the state update, or values from earlier frames would pile up.
		Speed_Add_Zero();
		_state._Update();
		physics._Update();
		sprite._Update();
		mag.character.effect.Liquid__Update(ref eff, ref phy, this.state);
	}

	/* ----- ----- ----- ----- -----

		*     Name
	
	----- ----- ----- ----- ----- */

	public void Name_Refresh()
	{
		// The label gets the account name only when Term_Name_Display allows it. Otherwise the
		// whole name object is deactivated and the old label text is left in place.
		if (Term_Name_Display())
		{
			Active(name_Obj, true);

			Label_Text(ref name_Label, account.user_Name);
		}

		else
		{
			Active(name_Obj, false);
		}
	}

	/// <summary>
	/// The name shows only when the global guest-name setting is on and the current state is not
	/// one the manager treats as invisible.
	/// </summary>
	private bool Term_Name_Display()
	{
		if (!Global.setting.multiplayer.guest_Name)
		{
			return false;
		}

		if (mag.character.state.term.special.Hide__Invisible(this.state))
		{
			return false;
		}

		return true;
	}

	/* ----- ----- ----- ----- -----

		*     Cursor
	
	----- ----- ----- ----- ----- */

	public void Cursor_Refresh()
	{
		// An invisible guest always hides its cursor, whether or not it is on screen.
		if (mag.character.state.term.special.Hide__Invisible(this.state))
		{
			False(cursor_Obj);
			return;
		}

		Vector2 position = Vector2.zero;

		// The cursor is hidden when the camera check passes, so it appears only for a visible
		// guest that fails the display check.
		if (mag.camera.Term__Display(phy.position.world, ref position, 1))
		{
			False(cursor_Obj);
			return;
		}

		True(cursor_Obj);
	}

	/* ----- ----- ----- ----- -----

		*     Physics
	
	----- ----- ----- ----- ----- */

	/*     Direction     */

	public void Direction(int _Direction)
	{
		// phy.direction also serves as the X scale of the image root, so the sprite mirrors with
		// it. Before the image exists, only the stored value changes.
		Set(ref phy.direction, _Direction);

		if (image != null)
		{
			ScaleSetX(image.root, phy.direction);
		}
	}

	private void Direction_Random()
	{
		// Range with int bounds excludes the upper bound, so random is 0 or 1 with even odds.
		int random = UnityEngine.Random.Range(0, 2);

		if (random == 0)
		{
			Direction(right);
		}

		else
		{
			Direction(left);
		}
	}

	/*     Speed     */

	public void Speed_Zero()
	{
		Speed_Zero_X();
		Speed_Zero_Y();
	}

	public void Speed_Zero_X()
	{
		Zero(ref phy.speed.x);
	}

	public void Speed_Zero_Y()
	{
		Zero(ref phy.speed.y);
	}

	private void Speed_Add_Zero()
	{
		Zero(ref phy.speed.add.x);
		Zero(ref phy.speed.add.y);
	}

	public void Speed_Add()
	{
		Speed_Add_X();
		Speed_Add_Y();
	}

	/// <summary>
	/// Adds this frame's X speed, passed through the TiMe extension, to the accumulator, and skips
	/// it when the speed is zero. Example: with speed.x 3, add.x grows by 3.TiMe(), and _Update
	/// resets it to 0 on the next frame.
	/// </summary>
	public void Speed_Add_X()
	{
		if (phy.speed.x != 0)
		{
			phy.speed.add.x += phy.speed.x.TiMe();
		}
	}

	public void Speed_Add_Y()
	{
		if (phy.speed.y != 0)
		{
			phy.speed.add.y += phy.speed.y.TiMe();
		}
	}

	/*     Root     */

	public void Root_Zero()
	{
		// Resets Y position, angle and offset together, putting the image root back to an
		// unshifted, unrotated pose.
		Root_Position_Y(0);
		Root_Angle(0);
		Root_Offset_Zero();
	}

	public void Root_Position_Angle(float Y = 0, float Angle = 0)
	{
		Root_Position_Y(Y);
		Root_Angle(Angle);
	}

	/// <summary>
	/// Each Root setter stores its value in phy.root, then copies it onto the matching image
	/// transform. Unlike Direction, these setters do not check image, so the image must exist
	/// before they are called.
	/// </summary>
	public void Root_Position_Y(float Y)
	{
		Set(ref phy.root.position_Y, Y);

		PosSetY(image.root, phy.root.position_Y);
	}

	public void Root_Angle(float Angle)
	{
		Set(ref phy.root.angle, Angle);

		AngleSet(image.angle, phy.root.angle);
	}

	public void Root_Offset(Vector2 Offset)
	{
		Set(ref phy.root.offset, Offset);

		PosSet(image.offset, phy.root.offset);
	}

	public void Root_Offset_Zero()
	{
		Set(ref phy.root.offset, Vector2.zero);

		PosSet(image.offset, phy.root.offset);
	}

	/* ----- ----- ----- ----- -----

		*     Object
	
	----- ----- ----- ----- ----- */

	public bool Objects_Bind(int Script_Id, int Object_Id, string Parent_Name, int Parent_Id)
	{
		// A failed check returns false before any field is touched, so the previous binding stays
		// as it was.
		if (Term_Objects(Script_Id, Object_Id) == false)
		{
			return false;
		}

		Set(ref objects.script_Id, Script_Id);
		Set(ref objects.object_Id, Object_Id);
		Set(ref objects.parent_Name, Parent_Name);
		Set(ref objects.parent_Id, Parent_Id);
		// Indexes scripts by Script_Id and then objects by Object_Id. This relies on Term_Objects
		// above having accepted the id pair.
		objects.cls = mag.objects.scripts[Script_Id].objects[Object_Id];

		// Marks the object's parent as a guest and stores the parent name and id. It also gives
		// the object a reference back to this component.
		Set(ref objects.cls._parent.type, mag.objects._parent.type.guest);
		Set(ref objects.cls._parent.name, objects.parent_Name);
		Set(ref objects.cls._parent.id, Parent_Id);
		objects.cls._parent.guest = this;

		return true;
	}

	public void Objects_Bind_Position(Vector2 Position)
	{
		// Does nothing when no object is bound. Otherwise it parents the object under the image's
		// angle transform so the object turns with the root angle, resets its scale to one, and
		// then sets Position.
		if (objects.cls)
		{
			ParentSet(objects.cls.root, image.angle);
			ScaleOne(objects.cls.root);
			PosSet(objects.cls.root, Position);
		}
	}

	/// <summary>
	/// Returns the object to the shared objects root. The ids and the cls reference stay set until
	/// Objects_Clear runs.
	/// </summary>
	public void Objects_Unbind()
	{
		if (objects.cls)
		{
			ParentSet(objects.cls.root, mag.objects.root);
			ScaleOne(objects.cls.root);
		}
	}

	/// <summary>
	/// Restores the unbound defaults. It neither moves the object nor resets the object's parent
	/// fields, so call Objects_Unbind first if the object was positioned on the guest.
	/// </summary>
	public void Objects_Clear()
	{
		Set(ref objects.script_Id, -1);
		Set(ref objects.object_Id, -1);
		Set(ref objects.parent_Name, string.Empty);
		Set(ref objects.parent_Id, -1);
		objects.cls = null;
	}

	/* ----- ----- ----- ----- -----

		*     Term
	
	----- ----- ----- ----- ----- */

	public bool Term_Objects(int Script_Id, int Object_Id)
	{
		// Both overloads forward to the objects manager. This one checks a script and object id
		// pair, and the other checks a script together with a parent name and id.
		if (mag.objects.Term_Script_Object_Id(Script_Id, Object_Id))
		{
			return true;
		}

		return false;
	}

	public bool Term_Objects(int Script_Id, string Parent_Name, int Parent_Id)
	{
		if (mag.objects.Term_Script_Parent(Script_Id, Parent_Name, Parent_Id))
		{
			return true;
		}

		return false;
	}
}
