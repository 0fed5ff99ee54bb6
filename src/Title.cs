/*
 * Runs the title screen: Start calls Init once to set up every part, and each Update advances the
 * parts in a fixed order. The state field moves from startup to stay when the logo finishes
 * growing, and a first touch in stay switches it to start. The fading overlay enables the logo,
 * the grown logo enables the text and sounds, and a tap shrinks the camera, pops and fades the
 * logo, and fades the text and music. When the logo has faded, the loading panel slides in, and
 * one frame after that slide ends, Global loads the main level. Clouds, stars and background
 * colors animate independently the whole time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// <summary>
// Title.
// </summary>
public class Title : MyBehaviour
{
	/// <summary>
	/// Each root is fitted to the screen in Camera_Init. Only cameras[1] has its orthographic size
	/// animated, so the array needs at least two entries.
	/// </summary>
	public UIRoot[] roots;
	public Camera[] cameras;

	/// <summary>
	/// Full-screen overlay that starts at alpha 1 and fades out. Its end is what turns the logo on.
	/// </summary>
	public GameObject fade_Obj;
	public UISprite fade_Sprite;

	/// <summary>
	/// Pinned to the top, left or bottom screen edge by UI_Init.
	/// </summary>
	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Left_Objs;

	/// <summary>
	/// Activated in UI_Init but left at alpha 0.
	/// </summary>
	public GameObject button_Hide_Obj;
	public UISprite button_Hide_Sprite;

	/// <summary>
	/// Hidden until Loading_Activate. The top and bottom pivots then slide in from ±outside to 0
	/// while the bg and shadow sprites fade in.
	/// </summary>
	public GameObject loading_Root;
	public UISprite loading_Bg_Color_Sprite;
	public GameObject loading_Bg_Left_Obj;
	public GameObject loading_Bg_Right_Obj;
	public UISprite[] loading_Bg_Sprites;
	public GameObject loading_Shadow_Left_Obj;
	public GameObject loading_Shadow_Right_Obj;
	public UISprite[] loading_Shadow_Sprites;
	public GameObject loading_Top_Pivot;
	public GameObject loading_Bottom_Pivot;
	/// <summary>
	/// Walked by the same index as loading_Right_Objs in Loading_Init, so the right array must be
	/// at least as long as this one.
	/// </summary>
	public GameObject[] loading_Left_Objs;
	public GameObject[] loading_Right_Objs;
	public UISprite loading_Circle_Sprite;

	public GameObject[] anchor_Bottom_Objs;

	public GameObject logo_Root;
	public GameObject logo_Pivot;
	public GameObject logo_Obj;
	public UISprite logo_Sprite;

	public GameObject text_Obj;
	public UISprite text_Sprite;

	public GameObject cloud_Root;
	/// <summary>
	/// Scrolls right every frame and jumps back by Cloud.lenght when it passes it.
	/// </summary>
	public GameObject cloud_Loop_Obj;

	public GameObject star_Root;
	/// <summary>
	/// Instantiated under star_Root once for each pooled star.
	/// </summary>
	public GameObject star_Prefab;

	/// <summary>
	/// These three are tinted with the color, shader and shadow of a Background entry, and each
	/// keeps its own alpha.
	/// </summary>
	public UISprite bg_Color_Sprite;
	public UISprite bg_Shader_Sprite;
	public UISprite bg_Shadow_Sprite;

	/// <summary>
	/// All four ids stay 0 until State_Array assigns them through Order, so state comparisons mean
	/// nothing before Init.
	/// </summary>
	public class _States
	{
		public int startup;
		public int stay;
		public int hide;
		public int start;
	}

	/// <summary>
	/// Drives cameras[1]: from size.start to size.standard over _time.start on entry, and from the
	/// current size to size.end over _time.end after the tap.
	/// </summary>
	public class _Camera
	{
		public bool active;
		public float timer;
		public float time;
		public class _Time
		{
			public readonly float start = 1.2f;
			public readonly float end = 1f;
		}
		public _Time _time = new _Time();
		public class Size
		{
			public readonly float start = 0.5f;
			public readonly float standard = 1f;
			public readonly float end = 0.1f;
		}
		public Size size = new Size();
		/// <summary>
		/// Rebuilt by Camera_Init and Camera_End, and evaluated at timer by Camera_Update.
		/// </summary>
		public AnimationCurve anim_Size;
	}

	public class Fade
	{
		public bool is_Active;
		public readonly float speed = 1f;
	}

	/// <summary>
	/// Two steps, start (the slide-in) and end (the level load), plus timer as the progress within
	/// the slide.
	/// </summary>
	public class Loading
	{
		public bool active;
		public int step;
		public float timer;
		public class Steps
		{
			public int start;
			public int end;
		}
		public Steps steps = new Steps();
		/// <summary>
		/// Duration of the slide, and the end time of both curves built in Loading_Init.
		/// </summary>
		public float time = 0.25f;
		/// <summary>
		/// Shadow alpha is the bg alpha times this value. Halfway through the slide, for example,
		/// bg alpha is 0.5 and shadow alpha is 0.15.
		/// </summary>
		public readonly float shadow_Alpha = 0.3f;
		public class Wood
		{
			public class Positions
			{
				/// <summary>
				/// Start offset of the top pivot. The bottom pivot starts at its Opposite.
				/// </summary>
				public readonly float outside = 43f;
			}
			public Positions positions = new Positions();
		}
		public Wood wood = new Wood();
		public class Circle
		{
			public string sprite_Name = "Loading_Circle_Light";
		}
		public Circle circle = new Circle();
		public class Anim
		{
			public AnimationCurve position;
			public AnimationCurve alpha;
		}
		public Anim anim = new Anim();
	}

	/// <summary>
	/// step runs to_Appear, appear, stay, start. step_Second splits start into a shrink phase (0)
	/// and a grow-and-fade phase (1).
	/// </summary>
	public class Logo
	{
		public bool is_Active;
		public int step;
		public int step_Second;
		public float timer;
		public class Sprite_Name
		{
			public readonly string arabic = "Title_Logo_Arabic";
			public readonly string chinese = "Title_Logo_Chinese";
			public readonly string english = "Title_Logo_English";
			public readonly string hebrew = "Title_Logo_Hebrew";
			public readonly string hindi = "Title_Logo_Hindi";
			public readonly string japanese = "Title_Logo_Japanese";
			public readonly string korean = "Title_Logo_Korean";
			public readonly string norwegian = "Title_Logo_Norwegian";
			public readonly string russian = "Title_Logo_Russian";
			public readonly string thai = "Title_Logo_Thai";
		}
		public Sprite_Name sprite_Name = new Sprite_Name();
		public class Steps
		{
			public int to_Appear;
			public int appear;
			public int stay;
			public int start;
		}
		public Steps steps = new Steps();
		public class Times
		{
			/// <summary>
			/// Delay before the logo object is shown at scale 0.
			/// </summary>
			public readonly float to_Appear = 0.1f;
		}
		public Times times = new Times();
		public class Scale_Speed
		{
			public readonly float appear = 4f;
			public readonly float start_Game = 4f;
		}
		public Scale_Speed scale_Speed = new Scale_Speed();
		/// <summary>
		/// Scale the logo shrinks to after the tap, before it grows and fades.
		/// </summary>
		public readonly float scale_Down = 0.8f;
		public readonly float alpha_Speed = 3f;
		/// <summary>
		/// Largest shrink of logo_Pivot on short screens. The worked example is in Logo_Init.
		/// </summary>
		public readonly float scale_Offset = 0.15f;
	}

	/// <summary>
	/// Before the tap, step loops appear, stay, disappear, appear. After the tap, start fades the
	/// text out for good.
	/// </summary>
	public class Text
	{
		public bool is_Active;
		public int step;
		public float timer;
		public float alpha;
		public class Steps
		{
			public int appear;
			public int stay;
			public int disappear;
			public int start;
		}
		public Steps steps = new Steps();
		/// <summary>
		/// How long the text stays fully visible in each loop.
		/// </summary>
		public readonly float time = 2f;
		public class Alpha_Speed
		{
			public readonly float standard = 1f;
			/// <summary>
			/// Used only in the start step, so the text leaves twice as fast after a tap as in its
			/// idle loop.
			/// </summary>
			public readonly float disappear = 2f;
		}
		public Alpha_Speed alpha_Speed = new Alpha_Speed();
		public class Position
		{
			/// <summary>
			/// Used only when the screen height is below _Screen._height.max. See Text_Position.
			/// </summary>
			public float standard = -57f;
			public float offset = 11f;
		}
		public Position position = new Position();
		public class Sprite_Name
		{
			public readonly string arabic = "Title_Text_Arabic";
			public readonly string chinese_Simplified = "Title_Text_Chinese_Simplified";
			public readonly string chinese_Traditional = "Title_Text_Chinese_Traditional";
			public readonly string czech = "Title_Text_Czech";
			public readonly string danish = "Title_Text_Danish";
			public readonly string dutch = "Title_Text_Dutch";
			public readonly string english = "Title_Text_English";
			public readonly string finnish = "Title_Text_Finnish";
			public readonly string french = "Title_Text_French";
			public readonly string german = "Title_Text_German";
			public readonly string greek = "Title_Text_Greek";
			public readonly string hebrew = "Title_Text_Hebrew";
			public readonly string hindi = "Title_Text_Hindi";
			public readonly string indonesian = "Title_Text_Indonesian";
			public readonly string italian = "Title_Text_Italian";
			public readonly string japanese = "Title_Text_Japanese";
			public readonly string korean = "Title_Text_Korean";
			public readonly string malaysian = "Title_Text_Malaysian";
			public readonly string norwegian = "Title_Text_Norwegian";
			public readonly string polish = "Title_Text_Polish";
			public readonly string portuguese_Brazil = "Title_Text_Portuguese_Brazil";
			public readonly string portuguese_Portugal = "Title_Text_Portuguese_Portugal";
			public readonly string russian = "Title_Text_Russian";
			public readonly string spanish_Latin_America = "Title_Text_Spanish_Latin_America";
			public readonly string spanish_Spain = "Title_Text_Spanish_Spain";
			public readonly string swedish = "Title_Text_Swedish";
			public readonly string thai = "Title_Text_Thai";
			public readonly string turkish = "Title_Text_Turkish";
			public readonly string ukranian = "Title_Text_Ukranian";
			public readonly string vietnamese = "Title_Text_Vietnamese";
		}
		public Sprite_Name sprite_Name = new Sprite_Name();
	}

	public class __Sound
	{
		public class Volume
		{
			public readonly float bgm = 0.8f;
			public readonly float se_Tile_Add = 1f;
			public readonly float se_Tap = 0.1f;
		}
		public Volume volume = new Volume();
	}

	public class Cloud
	{
		/// <summary>
		/// cloud_Loop_Obj starts at position_X_Start, moves by speed each frame through TiMe, and
		/// wraps every lenght units.
		/// </summary>
		public readonly float position_X_Start = -10f;
		public readonly float speed = 5f;
		public readonly float lenght = 447f;
		public readonly float position_Y_Offset = 3f;
	}

	/// <summary>
	/// step picks one of step_Length horizontal bands for the next star. steps holds one counter
	/// per band that decides the sprite variant.
	/// </summary>
	public class _Star
	{
		public int step;
		public int[] steps;
		public float timer;
		/// <summary>
		/// Stars created hidden at startup. The pool grows beyond this only when every star is in
		/// flight.
		/// </summary>
		public readonly int init_Number = 50;
		public readonly int step_Length = 4;
		public readonly int steps_Length = 5;
		/// <summary>
		/// Interval between star spawns.
		/// </summary>
		public readonly float time = 0.2f;
		public class Position
		{
			public class X
			{
				/// <summary>
				/// range is half the screen width minus offset, and part is the width of one band.
				/// Both are set in Star_Init.
				/// </summary>
				public float range;
				public float part;
				public readonly float offset = 5f;
			}
			public X x = new X();
			public class Y
			{
				/// <summary>
				/// Stars are hidden and freed once their Y reaches this.
				/// </summary>
				public readonly float end = 120f;
				public class Speed
				{
					public readonly float min = 5f;
					public readonly float max = 10f;
				}
				public Speed speed = new Speed();
			}
			public Y y = new Y();
		}
		public Position position = new Position();
		public class Rotate
		{
			public class Speed
			{
				public readonly float min = 180f;
				public readonly float max = 360f;
			}
			public Speed speed = new Speed();
		}
		public Rotate rotate = new Rotate();
		public class Scale
		{
			public readonly float min = 0.7f;
		}
		public Scale scale = new Scale();
		public readonly string sprite_Name = "Title_Star";
	}
	/// <summary>
	/// One pooled star: its object, its sprite, whether it is in flight, its rise speed, and its
	/// spin.
	/// </summary>
	public class Star
	{
		public GameObject obj;
		public UISprite sprite;
		public bool active;
		public class Movement
		{
			public float speed;
		}
		public Movement movement = new Movement();
		public class Rotate
		{
			/// <summary>
			/// Set to the right or left value from MyBehaviour, and multiplied into the spin each
			/// frame.
			/// </summary>
			public int direction;
			public float speed;
		}
		public Rotate rotate = new Rotate();
	}

	/// <summary>
	/// step is the index of the current palette in bgs. steps is filled in Background_Init_Steps,
	/// and Background_Update uses only its Length as the cycle size.
	/// </summary>
	public class _Bg
	{
		public int step;
		public int[] steps;
		public float timer;
		/// <summary>
		/// Time between palette changes. Animation.time is the blend duration within each change.
		/// </summary>
		public readonly float time = 29.668665f;
		public class Animation
		{
			public class Id
			{
				public int _color;
				public int shader;
				public int shadow;
			}
			public Id id = new Id();
			public bool active;
			/// <summary>
			/// Indexed as [id][channel]: one curve each for r, g and b of the color, shader and
			/// shadow.
			/// </summary>
			public AnimationCurve[][] anims;
			public float timer;
			public readonly float time = 1f;
		}
		public Animation animation = new Animation();
	}
	public class Background
	{
		/// <summary>
		/// One palette, holding a color for each of the three background sprites.
		/// </summary>
		public Color _color;
		public Color shader;
		public Color shadow;
	}

	/// <summary>
	/// NonSerialized, so its value comes only from State_Init and input, never from the inspector.
	/// </summary>
	[NonSerialized] public int state;
	public _States _states = new _States();
	public _Camera _camera = new _Camera();
	public Fade fade = new Fade();
	public Loading loading = new Loading();
	public Logo logo = new Logo();
	public Text text = new Text();
	public __Sound __sound = new __Sound();
	public Cloud cloud = new Cloud();
	public _Star _star = new _Star();
	/// <summary>
	/// Pool of stars. Inactive entries are reused before new ones are added.
	/// </summary>
	List<Star> stars = new List<Star>();
	public Star star = new Star();
	public _Bg _bg = new _Bg();
	public Background background = new Background();
	/// <summary>
	/// Seven palettes, filled in Background_Init_Bg.
	/// </summary>
	Background[] bgs;

	void Awake()
	{
		Global.Inited__Check();
	}

	void Start()
	{
		Init();
	}

	void Update()
	{
		_Update();
	}

	/// <summary>
	/// Runs once from Start. Each part's _Init assigns its step ids before it sets a step, so the
	/// Array call inside each one must stay first.
	/// </summary>
	void Init()
	{
		State_Init();

		Camera_Init();
		UI_Init();

		Fade_Init();

		Loading_Init();

		Logo_Init();
		Text_Init();

		Cloud_Init();
		Star_Init();

		Background_Init();
	}

	/// <summary>
	/// Input runs first so that a tap's changes to the camera, logo and text take effect in this
	/// same frame's updates.
	/// </summary>
	void _Update()
	{
		Input_Update();

		Camera_Update();

		Fade_Update();

		Loading_Update();

		Logo_Update();
		Text_Update();

		Cloud_Update();
		Star_Update();

		Background_Update();

		_Sound._Update();
	}

	void State_Init()
	{
		State_Array();
		Set(ref state, _states.startup);
	}
	void State_Array()
	{
		// Counter threaded through Order so the state ids are given in the listed order. Loading,
		// Logo and Text use the same pattern for their steps.
		int Interval = -1;
		Order(ref Interval, ref _states.startup);
		Order(ref Interval, ref _states.stay);
		Order(ref Interval, ref _states.hide);
		Order(ref Interval, ref _states.start);
	}

	void Camera_Init()
	{
		for (int i = 0; i < roots.Length; i++)
		{
			_Screen.Root_Fit(roots[i]);
		}

		// The intro zoom starts at 0.5 and eases linearly to 1.
		cameras[1].orthographicSize = _camera.size.start;

		Set(ref _camera.time, _camera._time.start);
		_camera.anim_Size = AnimationCurve.Linear(0f, cameras[1].orthographicSize, _camera.time, _camera.size.standard);
		Zero(ref _camera.timer);
		True(ref _camera.active);
	}
	void Camera_End()
	{
		Set(ref _camera.time, _camera._time.end);
		// Starts from the current size, so an unfinished intro zoom carries on into the ending
		// zoom without a jump.
		_camera.anim_Size = AnimationCurve.Linear(0f, cameras[1].orthographicSize, _camera.time, _camera.size.end);
		Zero(ref _camera.timer);
		True(ref _camera.active);
	}
	void Camera_Update()
	{
		if (_camera.active)
		{
			// On completion, the size is set to the curve's end value so the last frame lands
			// exactly on the target.
			if (Term_Timer(ref _camera.timer, _camera.time, true))
			{
				False(ref _camera.active);
				cameras[1].orthographicSize = _camera.anim_Size.Evaluate(_camera.time);
			}
			else
			{
				cameras[1].orthographicSize = _camera.anim_Size.Evaluate(_camera.timer);
			}
		}
	}

	void UI_Init()
	{
		int Half_Value = 0;
		_Screen.Height_Get(ref Half_Value);
		PosSetY_Array(anchor_Top_Objs, Half_Value.Half());

		PosSetY_Array(anchor_Bottom_Objs, _Screen.height.Half().Opposite());

		Half_Value = 0;
		_Screen.Width_Get(ref Half_Value);
		// Left edge: a width of 720, for example, gives -360.
		float Position_X = Half_Value * 0.5f * -1;
		PosSetX_Array(anchor_Left_Objs, Position_X);

		Active(button_Hide_Obj);
		Sprite_Alpha(ref button_Hide_Sprite, 0f);
	}

	void Fade_Init()
	{
		True(ref fade.is_Active);
		Active(fade_Obj);
		Sprite_Alpha(ref fade_Sprite, 1f);
	}
	void Fade_Update()
	{
		if (fade.is_Active)
		{
			// Lowers alpha by fade.speed through TiMe. Once the result would be 0 or less, the
			// overlay is deactivated instead of being set to 0, and the logo sequence is enabled.
			float Alpha = fade_Sprite.alpha - fade.speed.TiMe();
			if (Alpha > 0f)
			{
				Sprite_Alpha(ref fade_Sprite, Alpha);
			}
			else
			{
				False(ref fade.is_Active);
				Active__False(fade_Obj);
				True(ref logo.is_Active);
			}
		}
	}

	/// <summary>
	/// Builds the slide curves. position goes from 43 to 0 and alpha from 0 to 1 over loading.time,
	/// so at timer 0.125 the pivots sit at ±21.5 and bg alpha is 0.5.
	/// </summary>
	void Loading_Init()																			//wood - дерево
	{
		Loading_Array();

		loading.anim.position = AnimationCurve.Linear(0f, loading.wood.positions.outside, loading.time, 0f);
		loading.anim.alpha = AnimationCurve.Linear(0f, 0f, loading.time, 1f);														//prozrachnost'

		PosSetX(loading_Bg_Left_Obj, _Screen.width.Half().Opposite());
		PosSetX(loading_Bg_Right_Obj, _Screen.width.Half());
		PosSetX(loading_Shadow_Left_Obj, _Screen.width.Half().Opposite());
		PosSetX(loading_Shadow_Right_Obj, _Screen.width.Half());

		// Widened two units past the screen width.
		loading_Bg_Color_Sprite.width = _Screen.width + 2;

		for (int i = 0; i < loading_Left_Objs.Length; i++)
		{
			PosSetX(loading_Left_Objs[i], _Screen.width.Half().Opposite());
			PosSetX(loading_Right_Objs[i], _Screen.width.Half());
		}

		// The panel starts hidden and inactive, and only Loading_Activate starts it.
		Active__False(loading_Root);
		False(ref loading.active);
		Set(ref loading.step, loading.steps.start);
		Set(ref loading.timer, 0f);
	}
	void Loading_Array()
	{
		int Interval = -1;
		Order(ref Interval, ref loading.steps.start);
		Order(ref Interval, ref loading.steps.end);
	}
	/// <summary>
	/// Called when the logo has fully faded. It puts the pivots back outside, sets the circle
	/// sprite, and clears every alpha before the slide begins.
	/// </summary>
	void Loading_Activate()
	{
		True(loading_Root);
		PosSetY(loading_Top_Pivot, loading.wood.positions.outside);
		PosSetY(loading_Bottom_Pivot, loading.wood.positions.outside.Opposite());

		Sprite_Refresh(ref loading_Circle_Sprite, loading.circle.sprite_Name);

		Sprite_Alphas(ref loading_Bg_Sprites, 0f);
		Sprite_Alphas(ref loading_Shadow_Sprites, 0f);
		Sprite_Alpha(ref loading_Circle_Sprite, 0f);

		True(ref loading.active);
	}
	void Loading_Update()
	{
		if (loading.active)
		{
			if (loading.step == loading.steps.start)
			{
				// When the slide completes, positions and alphas are set to their final values so
				// they do not stop short of the curve ends.
				if (Term_Timer(ref loading.timer, loading.time, true))
				{
					PosSetY(loading_Top_Pivot, 0f);
					PosSetY(loading_Bottom_Pivot, 0f);

					Sprite_Alphas(ref loading_Bg_Sprites, 1f);
					Sprite_Alphas(ref loading_Shadow_Sprites, loading.shadow_Alpha);

					Set(ref loading.step, loading.steps.end);
				}
				else
				{
					PosSetY(loading_Top_Pivot, loading.anim.position.Evaluate(loading.timer));
					PosSetY(loading_Bottom_Pivot, loading.anim.position.Evaluate(loading.timer).Opposite());
					Sprite_Alphas(ref loading_Bg_Sprites, loading.anim.alpha.Evaluate(loading.timer));
					Sprite_Alphas(ref loading_Shadow_Sprites, loading.anim.alpha.Evaluate(loading.timer) * loading.shadow_Alpha);
				}
			}
			else if (loading.step == loading.steps.end)
			{
				// Moving step past end makes every branch miss afterwards, so the level load is
				// requested only once.
				loading.step++;

				Global.Application_Load_Level(Global._application_Level.main);
			}
		}
	}

	void Logo_Init()
	{
		Logo_Array();

		Logo_Localize();

		False(ref logo.is_Active);
		Set(ref logo.step, logo.steps.to_Appear);
		Set(ref logo.timer, 0f);

		if (_Screen.height < _Screen._height.max)
		{
			// Value is 0 at the max height and 1 at the standard height. At the standard height
			// the scale is 1 - 0.15 = 0.85, and halfway between it is 0.925. Heights below
			// standard give Value above 1 and shrink the logo further.
			float Value = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
			float Scale_Offset = logo.scale_Offset * Value;
			ScaleSet(logo_Pivot, 1f - Scale_Offset);
		}

		// Kept hidden until logo.is_Active is set by the fade and the to_Appear delay has passed.
		Active__False(logo_Obj);
	}
	void Logo_Array()
	{
		int Interval = -1;
		Order(ref Interval, ref logo.steps.to_Appear);
		Order(ref Interval, ref logo.steps.appear);
		Order(ref Interval, ref logo.steps.stay);
		Order(ref Interval, ref logo.steps.start);
	}
	/// <summary>
	/// Several languages share one logo (both Chinese variants, both Japanese variants, Russian
	/// with Ukrainian). Any language not listed falls back to English.
	/// </summary>
	void Logo_Localize()
	{
		if (Global.setting.language == _Language.type.arabic.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.arabic); }
		else if (Global.setting.language == _Language.type.chinese_Simplified.id ||
			Global.setting.language == _Language.type.chinese_Traditional.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.chinese); }
		else if (Global.setting.language == _Language.type.hebrew.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.hebrew); }
		else if (Global.setting.language == _Language.type.hindi.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.hindi); }
		else if (Global.setting.language == _Language.type.japanese__Kanji.id ||
			Global.setting.language == _Language.type.japanese__Hiragana.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.japanese); }
		else if (Global.setting.language == _Language.type.korean.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.korean); }
		else if (Global.setting.language == _Language.type.norwegian.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.norwegian); }
		else if (Global.setting.language == _Language.type.russian.id ||
			Global.setting.language == _Language.type.ukranian.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.russian); }
		else if (Global.setting.language == _Language.type.thai.id) { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.thai); }
		else { Sprite_Refresh(ref logo_Sprite, logo.sprite_Name.english); }
	}
	void Logo_Update()
	{
		if (logo.is_Active)
		{
			if (logo.step == logo.steps.to_Appear)
			{
				// After the delay, the logo is shown at scale 0 so the appear step can grow it.
				if (Term_Timer(ref logo.timer, logo.times.to_Appear, true))
				{
					Set(ref logo.step, logo.steps.appear);
					Active(logo_Obj);
					ScaleSet(logo_Obj, 0f);
				}
			}
			else if (logo.step == logo.steps.appear)
			{
				// Grows by scale_Speed.appear through TiMe. Reaching 1 clamps the scale, sets
				// state to stay so taps count, and starts the text and sounds.
				float Scale = ScaleX(logo_Obj) + logo.scale_Speed.appear.TiMe();
				if (Scale < 1f)
				{
					ScaleSet(logo_Obj, Scale);
				}
				else
				{
					Set(ref logo.step, logo.steps.stay);
					Set(ref state, _states.stay);
					ScaleSet(logo_Obj, 1f);

					Text_Activate();

					Sound_Activate();
				}
			}
			else if (logo.step == logo.steps.start)
			{
				// Phase 0 shrinks the logo to scale_Down and clamps it there. Phase 1 grows it
				// again while fading it out.
				if (logo.step_Second == 0)
				{
					float Scale = ScaleX(logo_Obj) - logo.scale_Speed.start_Game.TiMe();
					if (Scale > logo.scale_Down)
					{
						ScaleSet(logo_Obj, Scale);
					}
					else
					{
						logo.step_Second++;
						ScaleSet(logo_Obj, logo.scale_Down);
					}
				}
				else if (logo.step_Second == 1)
				{
					float Scale = ScaleX(logo_Obj) + logo.scale_Speed.start_Game.TiMe();
					ScaleSet(logo_Obj, Scale);
					// Scale is reused here to hold the next alpha.
					Scale = logo_Sprite.alpha - logo.alpha_Speed.TiMe();

					if (Scale > 0f)
					{
						Sprite_Alpha(ref logo_Sprite, Scale);
					}
					else
					{
						// Moving past start stops all logo branches. The loading slide then takes
						// over.
						logo.step++;
						Active__False(logo_Obj);

						Loading_Activate();
					}
				}
			}
		}
	}
	/// <summary>
	/// Called on the tap. It resets the scale and alpha to 1 so the shrink starts from full size.
	/// </summary>
	void Logo_Start()
	{
		Set(ref logo.step, logo.steps.start);
		Set(ref logo.step_Second, 0);
		ScaleSet(logo_Obj, 1f);
		Sprite_Alpha(ref logo_Sprite, 1f);
	}

	void Text_Init()
	{
		Text_Array();

		Text_Position();
		Text_Sprite();

		False(ref text.is_Active);
		Set(ref text.step, text.steps.appear);
		Set(ref text.timer, 0f);

		Active__False(text_Obj);
	}
	void Text_Array()
	{
		int Interval = -1;
		Order(ref Interval, ref text.steps.appear);
		Order(ref Interval, ref text.steps.stay);
		Order(ref Interval, ref text.steps.disappear);
		Order(ref Interval, ref text.steps.start);
	}
	void Text_Position()
	{
		// With the Value from Logo_Init, the standard height gives -57 + 11 = -46. At or above the
		// max height, the scene's own position is kept.
		if (_Screen.height < _Screen._height.max)
		{
			float Value = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
			float Position_Y = text.position.standard + text.position.offset * Value;
			PosSetY(text_Obj, Position_Y);
		}
	}
	void Text_Sprite()
	{
		// Defaults to English. Traditional Chinese and Japanese go through Term_Language helpers
		// instead of a single id check.
		string Sprite_Name = text.sprite_Name.english;

		if (Global.setting.language == _Language.type.arabic.id) { Set(ref Sprite_Name, text.sprite_Name.arabic); }
		else if (Global.setting.language == _Language.type.chinese_Simplified.id) { Set(ref Sprite_Name, text.sprite_Name.chinese_Simplified); }
		else if (Term_Language_Chinese_Traditional()) { Set(ref Sprite_Name, text.sprite_Name.chinese_Traditional); }
		else if (Global.setting.language == _Language.type.czech.id) { Set(ref Sprite_Name, text.sprite_Name.czech); }
		else if (Global.setting.language == _Language.type.danish.id) { Set(ref Sprite_Name, text.sprite_Name.danish); }
		else if (Global.setting.language == _Language.type.dutch.id) { Set(ref Sprite_Name, text.sprite_Name.dutch); }
		else if (Global.setting.language == _Language.type.english.id) { Set(ref Sprite_Name, text.sprite_Name.english); }
		else if (Global.setting.language == _Language.type.finnish.id) { Set(ref Sprite_Name, text.sprite_Name.finnish); }
		else if (Global.setting.language == _Language.type.french.id) { Set(ref Sprite_Name, text.sprite_Name.french); }
		else if (Global.setting.language == _Language.type.german.id) { Set(ref Sprite_Name, text.sprite_Name.german); }
		else if (Global.setting.language == _Language.type.greek.id) { Set(ref Sprite_Name, text.sprite_Name.greek); }
		else if (Global.setting.language == _Language.type.hebrew.id) { Set(ref Sprite_Name, text.sprite_Name.hebrew); }
		else if (Global.setting.language == _Language.type.hindi.id) { Set(ref Sprite_Name, text.sprite_Name.hindi); }
		else if (Global.setting.language == _Language.type.indonesian.id) { Set(ref Sprite_Name, text.sprite_Name.indonesian); }
		else if (Global.setting.language == _Language.type.italian.id) { Set(ref Sprite_Name, text.sprite_Name.italian); }
		else if (Term_Language_Japanese()) { Set(ref Sprite_Name, text.sprite_Name.japanese); }
		else if (Global.setting.language == _Language.type.korean.id) { Set(ref Sprite_Name, text.sprite_Name.korean); }
		else if (Global.setting.language == _Language.type.malaysian.id) { Set(ref Sprite_Name, text.sprite_Name.malaysian); }
		else if (Global.setting.language == _Language.type.norwegian.id) { Set(ref Sprite_Name, text.sprite_Name.norwegian); }
		else if (Global.setting.language == _Language.type.polish.id) { Set(ref Sprite_Name, text.sprite_Name.polish); }
		else if (Global.setting.language == _Language.type.portuguese__Brazil.id) { Set(ref Sprite_Name, text.sprite_Name.portuguese_Brazil); }
		else if (Global.setting.language == _Language.type.portuguese__Portugal.id) { Set(ref Sprite_Name, text.sprite_Name.portuguese_Portugal); }
		else if (Global.setting.language == _Language.type.russian.id) { Set(ref Sprite_Name, text.sprite_Name.russian); }
		else if (Global.setting.language == _Language.type.spanish__Latin_America.id) { Set(ref Sprite_Name, text.sprite_Name.spanish_Latin_America); }
		else if (Global.setting.language == _Language.type.spanish__Spain.id) { Set(ref Sprite_Name, text.sprite_Name.spanish_Spain); }
		else if (Global.setting.language == _Language.type.swedish.id) { Set(ref Sprite_Name, text.sprite_Name.swedish); }
		else if (Global.setting.language == _Language.type.thai.id) { Set(ref Sprite_Name, text.sprite_Name.thai); }
		else if (Global.setting.language == _Language.type.turkish.id) { Set(ref Sprite_Name, text.sprite_Name.turkish); }
		else if (Global.setting.language == _Language.type.ukranian.id) { Set(ref Sprite_Name, text.sprite_Name.ukranian); }
		else if (Global.setting.language == _Language.type.vietnamese.id) { Set(ref Sprite_Name, text.sprite_Name.vietnamese); }

		Sprite_Refresh(ref text_Sprite, Sprite_Name);
	}

	/// <summary>
	/// Called once when the logo finishes appearing. The text fades in from 0.
	/// </summary>
	void Text_Activate()
	{
		True(ref text.is_Active);
		Active(text_Obj);

		text.alpha = 0f;
		Sprite_Alpha(ref text_Sprite, text.alpha);
	}
	void Text_Update()
	{
		if (text.is_Active)
		{
			if (text.step == text.steps.appear)
			{
				// Alpha is clamped to 1 and the stay timer zeroed as the text reaches full alpha.
				text.alpha = text.alpha + text.alpha_Speed.standard.TiMe();
				if (text.alpha >= 1f)
				{
					Set(ref text.step, text.steps.stay);
					Zero(ref text.timer);
					One(ref text.alpha);
				}
				Sprite_Alpha(ref text_Sprite, text.alpha);
			}
			else if (text.step == text.steps.stay)
			{
				if (Term_Timer(ref text.timer, text.time, true))
				{
					Set(ref text.step, text.steps.disappear);
				}
			}
			else if (text.step == text.steps.disappear)
			{
				text.alpha = text.alpha - text.alpha_Speed.standard.TiMe();
				if (text.alpha <= 0f)
				{
					// Going back to appear makes the idle text pulse indefinitely until the tap.
					Set(ref text.step, text.steps.appear);
					Zero(ref text.alpha);
				}
				Sprite_Alpha(ref text_Sprite, text.alpha);
			}
			else if (text.step == text.steps.start)
			{
				// Fades at the faster disappear speed. step++ then moves past start, which ends
				// all text updates.
				text.alpha = text.alpha - text.alpha_Speed.disappear.TiMe();
				if (text.alpha <= 0f)
				{
					text.step++;
					Zero(ref text.alpha);
				}
				Sprite_Alpha(ref text_Sprite, text.alpha);
			}
		}
	}

	void Sound_Activate()
	{
		// Played together with the logo reaching full size. The bgm call passes true as a third
		// argument.
		_Sound.Play(_Sound._id.se.tile_Add, __sound.volume.se_Tile_Add);
		_Sound.Play(_Sound._id.bgm.title, __sound.volume.bgm, true);
	}

	void Cloud_Init()
	{
		PosSetX(cloud_Loop_Obj, cloud.position_X_Start);

		// Right-aligned languages mirror the cloud root horizontally.
		if (Term_Language_Align_Right())
		{
			ScaleSetX(cloud_Root, -1f);
		}

		// Uses the same Value as Logo and Text, times 3, but without their height check, so
		// screens taller than max get a negative offset.
		float Position_Y = (_Screen._height.max - _Screen.height) / (_Screen._height.max - _Screen._height.standard);
		Position_Y = cloud.position_Y_Offset * Position_Y;
		PosSetY(cloud_Root, Position_Y);
	}
	void Cloud_Update()
	{
		PosAddX(cloud_Loop_Obj, cloud.speed.TiMe());

		// Subtracting lenght instead of resetting to the start keeps any overshoot, so the loop
		// does not stutter.
		if (PosX(cloud_Loop_Obj) >= cloud.lenght)
		{
			PosAddX(cloud_Loop_Obj, cloud.lenght.Opposite());
		}
	}

	void Star_Init()
	{
		// Random starting band in 0..3. The counters 0, 2, 1, 3 make the bands reach their sprite
		// variant change at different spawns.
		Set(ref _star.step, UnityEngine.Random.Range(0, _star.step_Length));
		_star.steps = new int[_star.step_Length];
		Set(ref _star.steps[0], 0);
		Set(ref _star.steps[1], 2);
		Set(ref _star.steps[2], 1);
		Set(ref _star.steps[3], 3);
		Set(ref _star.timer, 0f);

		// A width of 720, for example, gives a range of 355 and bands 177.5 wide.
		Set(ref _star.position.x.range, (_Screen.width / 2f) - _star.position.x.offset);
		Set(ref _star.position.x.part, (_star.position.x.range * 2) / _star.step_Length);

		for (int i = 0; i < _star.init_Number; i++)
		{
			stars.Add(new Star());
			stars[i] = new Star();

			Star_Instantiate(i);

			// Pooled stars start invisible and inactive.
			Sprite_Alpha(ref stars[i].sprite, 0f);
		}
	}
	void Star_Update()
	{
		for (int i = 0; i < stars.Count; i++)
		{
			if (stars[i].active)
			{
				PosAddY(stars[i].obj, stars[i].movement.speed.TiMe());

				// Stars that reach the top are hidden and marked free for reuse. The rest keep
				// spinning.
				if (PosY(stars[i].obj) >= _star.position.y.end)
				{
					Sprite_Alpha(ref stars[i].sprite, 0f);
					False(ref stars[i].active);
				}
				else
				{
					AngleAdd(stars[i].obj, stars[i].rotate.speed.TiMe() * stars[i].rotate.direction);
				}
			}
		}

		// Each spawn tick reuses the first free star and returns. A new star is added only when
		// all are in flight.
		if (Term_Timer(ref _star.timer, _star.time, true))
		{
			for (int i = 0; i < stars.Count; i++)
			{
				if (!stars[i].active)
				{
					Star_Active(i);

					return;
				}
			}

			stars.Add(new Star());
			int a = stars.Count - 1;
			stars[a] = new Star();
			Star_Instantiate(a);

			Star_Active(a);
		}
	}
	void Star_Instantiate(int Id)
	{
		stars[Id].obj = Instantiate(star_Prefab);
		stars[Id].obj.name = "Star";
		ParentSet(stars[Id].obj, star_Root);
		Obj_Reset(stars[Id].obj);

		stars[Id].sprite = stars[Id].obj.GetComponent<UISprite>();
	}
	void Star_Active(int Id)
	{
		// Bands by step: 0 is [-range, -range+part], 1 is [0, part], 2 is [-part, 0], 3 is [part,
		// 2·part]. Cycling 0 to 3 therefore alternates between the left and right halves.
		float Interval_Start = 0f;
		if (_star.step == 0)
		{
			Set(ref Interval_Start, _star.position.x.range.Opposite());
		}
		else if (_star.step == 1)
		{
			Set(ref Interval_Start, 0f);
		}
		else if (_star.step == 2)
		{
			Set(ref Interval_Start, _star.position.x.part.Opposite());
		}
		else if (_star.step == 3)
		{
			Set(ref Interval_Start, _star.position.x.part);
		}
		float Interval_End = Interval_Start + _star.position.x.part;
		float Position_X = UnityEngine.Random.Range(Interval_Start, Interval_End);
		PosSet(stars[Id].obj, Position_X, 0f);

		ScaleSet(stars[Id].obj, UnityEngine.Random.Range(_star.scale.min, 1f));

		// A band uses sprite variant 2 only while its counter is 0, otherwise variant 1. The
		// counter is then advanced with Add_Loop.
		if (_star.steps[_star.step] == 0)
		{
			Sprite_Refresh(ref stars[Id].sprite, _star.sprite_Name, 2);
		}
		else
		{
			Sprite_Refresh(ref stars[Id].sprite, _star.sprite_Name, 1);
		}
		Add_Loop(ref _star.steps[_star.step], 0, _star.steps_Length, 1);

		// Moves to the next band so consecutive stars spawn in different bands.
		Add_Loop(ref _star.step, 0, _star.step_Length - 1);

		Set(ref stars[Id].movement.speed, UnityEngine.Random.Range(_star.position.y.speed.min, _star.position.y.speed.max));

		// Integer Random.Range excludes its upper bound, so the result is 0 or 1 with even odds.
		int Rotate_Direction = UnityEngine.Random.Range(0, 2);
		if (Rotate_Direction == 0)
		{
			Set(ref stars[Id].rotate.direction, right);
		}
		else
		{
			Set(ref stars[Id].rotate.direction, left);
		}

		Set(ref stars[Id].rotate.speed, UnityEngine.Random.Range(_star.rotate.speed.min, _star.rotate.speed.max));

		Sprite_Alpha(ref stars[Id].sprite, 1f);
		True(ref stars[Id].active);
	}

	void Background_Init()
	{
		Set(ref _bg.step, 0);
		Set(ref _bg.timer, 0f);

		Background_Init_Bg();
		Background_Init_Animation();
		Background_Init_Steps();
	}
	void Background_Init_Bg()
	{
		bgs = new Background[7];							//cvetovie gammi
		for (int i = 0; i < bgs.Length; i++)
		{
			bgs[i] = new Background();
		}

		bgs[0]._color = _Palette._blue.a._1_25; bgs[0].shader = _Palette._blue.a._2_75; bgs[0].shadow = _Palette._blue.a._2;
		bgs[1]._color = _Palette._orange.b._1_75; bgs[1].shader = _Palette._orange.b._2_5; bgs[1].shadow = _Palette._orange.b._2_5;
		bgs[2]._color = _Palette._green.a._1_5; bgs[2].shader = _Palette._green.a._2_5; bgs[2].shadow = _Palette._green.a._2_5;
		bgs[3]._color = _Palette._greenblue._1; bgs[3].shader = _Palette._greenblue._1_75; bgs[3].shadow = _Palette._greenblue._2;
		bgs[4]._color = _Palette._blue.b._4; bgs[4].shader = _Palette._blue.b._5_5; bgs[4].shadow = _Palette._blue.b._3;
		bgs[5]._color = _Palette._purple.a._0_5; bgs[5].shader = _Palette._purple.a._1; bgs[5].shadow = _Palette._purple.a._2;
		bgs[6]._color = _Palette._pink.a._0_5; bgs[6].shader = _Palette._pink.a._1_25; bgs[6].shadow = _Palette._pink.a._1_25;

		// The first palette is applied at once. Each sprite's existing alpha is kept.
		Sprite_Color(ref bg_Color_Sprite, new Color(bgs[0]._color.r, bgs[0]._color.g, bgs[0]._color.b, bg_Color_Sprite.color.a));
		Sprite_Color(ref bg_Shader_Sprite, new Color(bgs[0].shader.r, bgs[0].shader.g, bgs[0].shader.b, bg_Shader_Sprite.color.a));
		Sprite_Color(ref bg_Shadow_Sprite, new Color(bgs[0].shadow.r, bgs[0].shadow.g, bgs[0].shadow.b, bg_Shadow_Sprite.color.a));
	}
	void Background_Init_Animation()			//animation - animaciya
	{
		// After the Order calls, Interval is incremented to size the outer curve array, so every
		// id must stay below it.
		int Interval = -1;
		Order(ref Interval, ref _bg.animation.id._color);
		Order(ref Interval, ref _bg.animation.id.shader);
		Order(ref Interval, ref _bg.animation.id.shadow);
		Interval++;

		_bg.animation.anims = new AnimationCurve[Interval][];
		for (int i = 0; i < _bg.animation.anims.Length; i++)
		{
			_bg.animation.anims[i] = new AnimationCurve[3];
		}
	}
	void Background_Init_Steps()
	{
		// Produces a permutation of 0..6 that always starts with 0, picking each later slot at
		// random from the ids not yet used. The last slot takes the one id left.
		List<int> Ids = new List<int>();
		for (int i = 0; i < bgs.Length; i++)
		{
			Ids.Add(i);
		}

		_bg.steps = new int[bgs.Length];

		Set(ref _bg.steps[0], Ids[0]);
		if (Ids.Count > 1)
		{
			Ids.RemoveAt(0);

			for (int i = 1; i < bgs.Length; i++)
			{
				if (Ids.Count > 1)
				{
					int Step = UnityEngine.Random.Range(0, Ids.Count);
					Set(ref _bg.steps[i], Ids[Step]);
					Ids.RemoveAt(Step);
				}
				else
				{
					Set(ref _bg.steps[i], Ids[0]);
				}
			}
		}
	}
	void Background_Update()
	{
		// Skips all color work if no palettes were set up.
		if (_bg.steps.Length > 0)
		{
			if (Term_Timer(ref _bg.timer, _bg.time, true))
			{
				// Step is the palette being left and Step_Next the one after it, wrapping at the
				// end. Nine linear curves blend every channel between them over animation.time.
				int Step = _bg.step; Add_Loop(ref _bg.step, 0, _bg.steps.Length - 1);
				int Step_Next = _bg.step;

				_bg.animation.anims[_bg.animation.id._color][0]
					= AnimationCurve.Linear(0f, bgs[Step]._color.r, _bg.animation.time, bgs[Step_Next]._color.r);
				_bg.animation.anims[_bg.animation.id._color][1]
					= AnimationCurve.Linear(0f, bgs[Step]._color.g, _bg.animation.time, bgs[Step_Next]._color.g);
				_bg.animation.anims[_bg.animation.id._color][2]
					= AnimationCurve.Linear(0f, bgs[Step]._color.b, _bg.animation.time, bgs[Step_Next]._color.b);

				_bg.animation.anims[_bg.animation.id.shader][0]
					= AnimationCurve.Linear(0f, bgs[Step].shader.r, _bg.animation.time, bgs[Step_Next].shader.r);
				_bg.animation.anims[_bg.animation.id.shader][1]
					= AnimationCurve.Linear(0f, bgs[Step].shader.g, _bg.animation.time, bgs[Step_Next].shader.g);
				_bg.animation.anims[_bg.animation.id.shader][2]
					= AnimationCurve.Linear(0f, bgs[Step].shader.b, _bg.animation.time, bgs[Step_Next].shader.b);

				_bg.animation.anims[_bg.animation.id.shadow][0]
					= AnimationCurve.Linear(0f, bgs[Step].shadow.r, _bg.animation.time, bgs[Step_Next].shadow.r);
				_bg.animation.anims[_bg.animation.id.shadow][1]
					= AnimationCurve.Linear(0f, bgs[Step].shadow.g, _bg.animation.time, bgs[Step_Next].shadow.g);
				_bg.animation.anims[_bg.animation.id.shadow][2]
					= AnimationCurve.Linear(0f, bgs[Step].shadow.b, _bg.animation.time, bgs[Step_Next].shadow.b);

				Zero(ref _bg.animation.timer);
				True(ref _bg.animation.active);
			}

			if (_bg.animation.active)
			{
				// The colors are still applied on the frame the blend ends, so the sprites finish
				// on the target palette.
				if (Term_Timer(ref _bg.animation.timer, _bg.animation.time))
				{
					False(ref _bg.animation.active);
				}
				Sprite_Color(ref bg_Color_Sprite, new Color(
					_bg.animation.anims[_bg.animation.id._color][0].Evaluate(_bg.animation.timer),
					_bg.animation.anims[_bg.animation.id._color][1].Evaluate(_bg.animation.timer),
					_bg.animation.anims[_bg.animation.id._color][2].Evaluate(_bg.animation.timer),
					bg_Color_Sprite.color.a));
				Sprite_Color(ref bg_Shader_Sprite, new Color(
					_bg.animation.anims[_bg.animation.id.shader][0].Evaluate(_bg.animation.timer),
					_bg.animation.anims[_bg.animation.id.shader][1].Evaluate(_bg.animation.timer),
					_bg.animation.anims[_bg.animation.id.shader][2].Evaluate(_bg.animation.timer),
					bg_Shader_Sprite.color.a));
				Sprite_Color(ref bg_Shadow_Sprite, new Color(
					_bg.animation.anims[_bg.animation.id.shadow][0].Evaluate(_bg.animation.timer),
					_bg.animation.anims[_bg.animation.id.shadow][1].Evaluate(_bg.animation.timer),
					_bg.animation.anims[_bg.animation.id.shadow][2].Evaluate(_bg.animation.timer),
					bg_Shadow_Sprite.color.a));
			}
		}
	}

	void Input_Update()
	{
		// Touch and back-key handling runs only on mobile platforms.
		if (Term_Platform_Mobile())
		{
			Input_Mobile();
		}
	}
	void Input_Mobile()
	{
		// The Android back key is honored only in the stay state, and it sends the app's activity
		// to the background through UnityPlayer.currentActivity. Because this is an else-if chain,
		// a touch in the same frame as the back key is ignored.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) && state == _states.stay)
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject javaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
			javaObject.Call<bool>("moveTaskToBack", true);
		}
		else if (Input.touchCount > 0)
		{
			// Only the first touch starting this frame counts.
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Input_Began();
			}
		}
	}
	void Input_Began()
	{
		// Taps count only in stay. Switching to start makes later taps do nothing.
		if (state == _states.stay)
		{
			Set(ref state, _states.start);

			Camera_End();
			Logo_Start();
			Set(ref text.step, text.steps.start);

			_Sound.Play(_Sound._id.se.tap, __sound.volume.se_Tap);
			// The music is faded over 0.5 from the bgm volume to 0, but only when the music
			// setting is above zero.
			if (Global.setting.sound.volume.music > 0)
			{
				_Sound.Fade(_Sound._id.bgm.title, 0.5f, __sound.volume.bgm, 0f, true);
			}
		}
	}

	void OnApplicationPause(bool Pause_Status)
	{
		// Pausing calls FPS_Stop and resuming calls FPS_Fast. Losing focus changes nothing, and
		// regaining it calls FPS_Fast.
		if (Pause_Status == true)
		{
			FPS_Stop();
		}
		else
		{
			FPS_Fast();
		}
	}

	void OnApplicationFocus(bool Has_Focus)
	{
		if (Has_Focus == true)
		{
			FPS_Fast();
		}
	}
}
