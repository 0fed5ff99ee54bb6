/*
 * A gameplay settings panel with four tabs (background, period, weather, camera) that opens,
 * switches and closes when Input is called. Init must run before any Input or Window call:
 * Init_Array gives each tab an index through Order, and Init_Text fills a title array sized by the
 * final count, which Window reads by tab index. Window activates only the child window at the
 * chosen index, and Layout places that tab's buttons with x offsets multiplied by the global
 * layout direction. The camera tab also asks the background camera to check its device, then
 * rebuilds its toggle and choice sprite names from On/Off suffixes.
 */
using UnityEngine;

public class UI_Gameplay_Window : MyBehaviour
{
	// ============================================>

	// Main

	public Manager mag;

	/// <summary>
	/// Whole panel; its active state always follows the active flag in Init and Window.
	/// </summary>
	public GameObject root;
		public GameObject[] head_Text_Objs;
			public UILabel[] head_Text_Labels;
		/// <summary>
		/// Indexed by tab index, so the order here must match the order in Init_Array.
		/// </summary>
		public GameObject[] windows;
		// Background

			public GameObject[] button_Background_Objs;

				public GameObject[] button_Background_Left_Objs;
				public GameObject[] button_Background_Right_Objs;

			// Period

				public GameObject[] button_Period_Objs;

					public GameObject[] button_Period_Left_Objs;
					public GameObject[] button_Period_Right_Objs;

					// Weather

					public GameObject[] button_Weather_Objs;

						public GameObject[] button_Weather_Left_2_Objs;
						public GameObject[] button_Weather_Left_1_Objs;

						public GameObject[] button_Weather_Right_1_Objs;
						public GameObject[] button_Weather_Right_2_Objs;


			// Camera

				public GameObject button_Camera_Toggle_Root;

					public GameObject button_Camera_Toggle_Obj;
					public GameObject button_Camera_Toggle_Sprite_Obj;
					public UISprite button_Camera_Toggle_Sprite;

				public GameObject button_Camera_Choice_Root;

					/// <summary>
					/// Layout writes elements 0 and 1 directly, and each choice sprite is refreshed
					/// with its array index used as a camera direction.
					/// </summary>
					public GameObject[] button_Camera_Choice_Roots;
					public GameObject[] button_Camera_Choice_Objs;
					public UISprite[] button_Camera_Choice_Sprites;

	// ============================================>

	// Active

	[System.NonSerialized] public bool active;

	// ============================================>

	// State

	private int state;

	/// <summary>
	/// Tab indices assigned by Init_Array; number is used as the length of the title array.
	/// </summary>
	public class _States
	{
		public int background;
		public int period;
		public int weather;
		public int camera;

		public int number;
	}

	public _States _states = new _States();

	// ============================================>

	// Text

	public class _Text
	{
		public string background = "Background";
		public string period     = "Period";
		public string weather    = "Weather";
		public string camera     = "Camera";
	}
	
	public _Text _text = new _Text();

	/// <summary>
	/// Tab titles, indexed by tab index.
	/// </summary>
	private string[] texts;


	// ============================================>

	// Sprite - Name

	public class _Sprite_Name
	{
		/// <summary>
		/// Base sprite names; the camera refresh methods append str_On or str_Off to them.
		/// </summary>
		public string toggle = "UI_Gameplay_Toggle";
		public string choice = "UI_Gameplay_Choice";
	}

	public _Sprite_Name _sprite_Name = new _Sprite_Name();

	// ============================================>

	// Layout

	public class _Layout
	{
		public class Position_X
		{
			/// <summary>
			/// Right-side buttons go to value times direction and left-side buttons to the Opposite
			/// of the value times direction, e.g. background right at 30 * dir.
			/// </summary>
			public readonly float background = 30;
			public readonly float period     = 21;

			public class Weather
			{
				/// <summary>
				/// Weather has an outer pair at 31.5 and an inner pair at 10.5 on each side.
				/// </summary>
				public readonly float _2 = 31.5f + 0;
				public readonly float _1 = 10.5f + 0;
			}

			public Weather weather = new Weather();

			public class Camera
			{
				public readonly float toggle = -23;

				public class Direction
				{
					public readonly float root   = 17.5f;
					public readonly float button = 8;
				}

				public Direction direction = new Direction();
			}

			public Camera camera = new Camera();
		}

		public Position_X position_X = new Position_X();

		// ========================================

	}
		public _Layout _layout = new _Layout();

	// ============================================>

	// Init

	public void Init()
	{
		Init_Array();
		Init_Text();

		// Stuff

		False(ref active);

		Active(root, active);
	}

	private void Init_Array()
	{
		// Order is called on the same counter, which starts at -1, in the sequence below, so
		// number receives its value after camera.
		int i = -1;

		Order(ref i, ref _states.background);
		Order(ref i, ref _states.period);
		Order(ref i, ref _states.weather);
		Order(ref i, ref _states.camera);

		Order(ref i, ref _states.number);
	}

	// ========================================

	public void Init_Text()
	{
		// Must run after Init_Array, because number sets the length and each tab index is a slot.
		texts = new string[_states.number];

		Set(ref texts[_states.background], _text.background);
		Set(ref texts[_states.period    ], _text.period    );
		Set(ref texts[_states.weather   ], _text.weather   );
		Set(ref texts[_states.camera    ], _text.camera    );
	}

	// ============================================>

	// Input

	public void Input(int Type)
	{
		// A blocked input returns early, so no sound plays.
		if (Term_Input(Type) == false) { return; }

		// Closed panel opens on the tapped tab; tapping the open tab closes it; tapping another
		// tab switches without closing.
		if (active == false)
		{
			Switch(ref active);

			Window(Type);
		}
		else if (state == Type)
		{
			Switch(ref active);

			Window(0);
		}
		else
		{
			Window(Type);
		}

		// Sound

		mag.sound.Tap();
	}

	/// <summary>
	/// Camera tab is always allowed; the other tabs only when the multiplayer manager reports
	/// single or server mode.
	/// </summary>
	private bool Term_Input(int Type)
	{
		if (Type == _states.camera)
		{
			return true;
		}

		if (mag.multi.Term_Single_Server_Mode())
		{
			return true;
		}

		return false;
	}

	// ============================================>

	// Window

	public void Window(int Id = 0)
	{
		// When active is false this only hides root and ignores Id.
		Active(root, active);

		if (active)
		{
			// Text - Set

			Language_Set(head_Text_Objs, ref head_Text_Labels, texts[Id], -1);

			// Id - Set

			Set(ref state, Id);

			// Window, Layout

			for (int i = 0; i < windows.Length; i++)
			{
				GameObject win = windows[i];

				// Windows not matching Id are hidden, so at most one window shows.
				if (Id == i)
				{
					// Active

					Active(win, true);

					// Layout

					Layout(i);
				}
				else
				{
					Active(win, false);
				}
			}

			// Unique

			if (Id == _states.camera)
			{
				Camera();
			}

			// ==============================================>
		}
	}

	// ============================================>

	private void Layout(int Id)
	{
		// Multiplying by dir lets one set of offsets serve both layout directions.
		int dir = Global.layout.direction;

		// Background

		if (Id == _states.background)
		{
			// Position X - Set

			PosSetX_Array(button_Background_Left_Objs , MyExtension.Opposite(_layout.position_X.background) * dir);
			PosSetX_Array(button_Background_Right_Objs, _layout.position_X.background * dir);
		}
		else



		// Period

		if (Id == _states.period)
		{
			// Position X - Set

			PosSetX_Array(button_Period_Left_Objs , MyExtension.Opposite(_layout.position_X.period) * dir);
			PosSetX_Array(button_Period_Right_Objs, _layout.position_X.period * dir);
		}
		else



		// Weather

		if (Id == _states.weather)
		{
			// Position X - Set

			PosSetX_Array(button_Weather_Left_2_Objs, MyExtension.Opposite(_layout.position_X.weather._2) * dir);
			PosSetX_Array(button_Weather_Left_1_Objs, MyExtension.Opposite(_layout.position_X.weather._1) * dir);
			PosSetX_Array(button_Weather_Right_1_Objs, _layout.position_X.weather._1 * dir);
			PosSetX_Array(button_Weather_Right_2_Objs, _layout.position_X.weather._2 * dir);
		}
		else



		// Camera

		if (Id == _states.camera)
		{
			// Position X - Set

			PosSetX(button_Camera_Toggle_Root       , _layout.position_X.camera.toggle               * dir);
			// Toggle sprite's x scale is set to dir so it follows the same direction as the
			// positions.
			ScaleSetX(button_Camera_Toggle_Sprite_Obj, dir);

			PosSetX(button_Camera_Choice_Root       , _layout.position_X.camera.direction.root       * dir);
			PosSetX(button_Camera_Choice_Roots[0], MyExtension.Opposite(_layout.position_X.camera.direction.button) * dir);
			PosSetX(button_Camera_Choice_Roots[1], _layout.position_X.camera.direction.button * dir);
		}
	}

	// ============================================>

	public void Disable()
	{
		// Does nothing when already closed.
		if (active)
		{
			False(ref active);

			Window();
		}
	}

	/// <summary>
	/// Sound plays even when the panel was already closed.
	/// </summary>
	public void Input_Disable()
	{
		Disable();

		// Sound

		mag.sound.Tap();
	}

	// ============================================>

	// Unique

	private void Camera()
	{
		// Device check runs before both refreshes, so the sprites read the camera state after it.
		mag.bg.camera.Init__Device__Check();

		Camera_Refresh_Toggle();
		Camera_Refresh_Choice();
	}

	public void Camera_Refresh_Toggle()
	{
		string name = _sprite_Name.toggle;

		// E.g. with the camera active, name becomes the toggle base name followed by str_On.
		if (mag.bg.camera._camera.active)
		{
			String_Add(ref name, str_On);
		}
		else
		{
			String_Add(ref name, str_Off);
		}

		Sprite_Refresh(ref button_Camera_Toggle_Sprite, name);
	}

	public void Camera_Refresh_Choice()
	{
		for (int i = 0; i < button_Camera_Choice_Sprites.Length; i++)
		{
			Camera_Refresh_Choice_(i);
		}
	}

	private void Camera_Refresh_Choice_(int Direction)
	{
		string name = _sprite_Name.choice;

		// Without the webcam choice, every direction shows Off; otherwise only the stored
		// direction shows On.
		if (mag.bg.camera.Term__Choice__WebCam())
		{
			if (Global.background.camera.direction == Direction)
			{
				String_Add(ref name, str_On);
			}
			else
			{
				String_Add(ref name, str_Off);
			}
		}
		else
		{
			String_Add(ref name, str_Off);
		}

		Sprite_Refresh(ref button_Camera_Choice_Sprites[Direction], name);
	}
}
