/*
 * Runs one motorcycle object: it builds and colours its layered part sprites, animates wheels,
 * exhaust fire, headlight and horn, and moves it with its own ground physics each frame. Init must
 * run first. It copies mag from om, creates the physics body, assigns the sprite indices and the
 * view indices, colours the parts by om.script_Id, and ends in the standard state. The shared om
 * holds the sprite array, physics body, state id and facing that almost every method reads or
 * writes. Other code changes states through the public State_ methods. It shapes the ride look
 * through Body_Offset, Sprite_Direction, Sprite_Depth_Ride, Wheel_Enable, Fire_Enable, Horn and
 * the light methods, while _Update advances physics and animation.
 */
using UnityEngine;

public class Objects__Motorcycle : MyBehaviour
{
	/// <summary>
	/// Copied from om.mag at the start of Init; Init_State, Init_Light_Alpha and the per-frame code
	/// all read it, so it must be set before them.
	/// </summary>
	public Manager mag;
	public Objects__Main om;
	public GameObject
	body_Pivot,
	light_Pivot,
	horn_Pivot,
	horn_Obj;
	public UISprite
	horn_Sprite;
	public  __State
	__state = new __State();
	/// <summary>
	/// Holds this object's own state number, which Init_State gets by calling Order with the shared
	/// standard id as the starting value, and which is compared with om.state.
	/// </summary>
	public class __State
	{
		public Id
		id = new Id();
		public class Id
		{
			public int standard;
		}
	}
	public State
	state = new State();
	public class State
	{
		public Standard
		standard = new Standard();
		public class Standard
		{
			/// <summary>
			/// Local offset given to om.pivot whenever the standard state is entered.
			/// </summary>
			public readonly Vector2
			pivot_Position_Offset = new Vector2(0, 6);
		}
		public Carry
		carry = new Carry();
		public class Carry
		{
			/// <summary>
			/// Pivot offset used while carried, 2 units further left and 1 lower than the standard
			/// offset.
			/// </summary>
			public readonly Vector2
			pivot_Position_Offset = new Vector2(-2f, 5);
		}
	}
	public  __Sprite
	__sprite = new __Sprite();
	public class __Sprite
	{
		public Id
		id = new Id();
		public class Id
		{
			/// <summary>
			/// Indices into om.sprites and __sprite.names, handed out in the order of
			/// Init_Sprite_Id; number is taken last, and Init_Sprite_Name sizes names from it.
			/// </summary>
			public int wheel_Back, wheel_Front, frame, fire_Back, fire_Front, pipe, body_Back_Back, body_Back_Front, body_Front_Back, body_Front_Front, glass, mirror, light_Back, light_Front, light_Trilinear, number;
		}
		/// <summary>
		/// Sized number - 1 and never given an entry for light_Trilinear, which is sized and
		/// coloured but not renamed; _Sprite_Refresh rebuilds the entries on every view change.
		/// </summary>
		public string[]
		names;
		public Name
		name = new Name();
		public class Name
		{
			/// <summary>
			/// Pieces that _Sprite_Refresh joins into atlas sprite names, after the root and a view
			/// suffix.
			/// </summary>
			public readonly string
			root = "Objects_Motorcycle",
			wheel = "_Wheel",
			frame = "_Frame",
			fire = "_Fire",
			pipe = "_Pipe",
			body = "_Body",
			glass = "_Glass",
			mirror = "_Mirror";
		}
		public _Direction
		_direction = new _Direction();
		public class _Direction
		{
			/// <summary>
			/// side and standard are the two view indices set by Init_Sprite_Direction; direction
			/// holds whichever view is shown now, and it picks the sprite names, light geometry and
			/// horn position.
			/// </summary>
			public int side, standard;
		}
		public int direction;
	}
	public _Wheel
	_wheel = new _Wheel();
	public class _Wheel
	{
		/// <summary>
		/// While active, step loops between 1 and step_Max, changing every time seconds, and is the
		/// frame number given to both wheel sprites.
		/// </summary>
		public bool active;
		public int
		step = 1;
		public readonly int
		step_Max = 2;
		public float
		timer;
		public readonly float
		time = 0.05f;
	}
	public _Fire
	_fire = new _Fire();
	public class _Fire
	{
		/// <summary>
		/// step picks which of two colours the front flame gets; it loops between 1 and step_Max
		/// while active.
		/// </summary>
		public bool
		active;
		public int
		step;
		public readonly int
		step_Max = 2;
		public float
		timer;
		public readonly float
		time = 0.05f;
	}
	public _Light
	_light = new _Light();
	public class _Light
	{
		/// <summary>
		/// One of the three values in _step; it picks the lamp colours and whether the glow sprite
		/// can show at all.
		/// </summary>
		public int step;
		public _Step
		_step = new _Step();
		public class _Step
		{
			public int off, yellow, white;
		}
		public Side
		side = new Side();
		public class Side
		{
			/// <summary>
			/// Light pivot position and glow sprite size used in the side view.
			/// </summary>
			public Vector2
			pivot = new Vector2(10, 2),
			size = new Vector2(8, 32);
		}
		public Standard
		standard = new Standard();
		public class Standard
		{
			/// <summary>
			/// 16 / 2 and 32 / 2 are integer divisions, so the standard-view glow size is (8, 16).
			/// </summary>
			public Vector2
			pivot = new Vector2(4, 2),
			size = new Vector2(16 / 2, 32 / 2);
		}
		/// <summary>
		/// alpha is the fade progress from 0 to 1, and alpha_Max is the alpha the glow reaches when
		/// the fade is complete.
		/// </summary>
		public float
		alpha,
		alpha_Max;
	}
	public _Horn
	_horn = new _Horn();
	public class _Horn
	{
		public bool active;
		public int
		step;
		/// <summary>
		/// The horn sound sprite cycles through frames 1 to 4 while the horn is active.
		/// </summary>
		public readonly int
		step_Max = 4;
		public float
		timer;
		public readonly string
		sprite_Name = "Objects_Motorcycle_Horn_Sound";
		public Position
		position = new Position();
		public class Position
		{
			/// <summary>
			/// Both offsets are 6.5 pixels high (26 / 4f); only x changes, 12.5 pixels in the side
			/// view and 9.5 in the standard view.
			/// </summary>
			public readonly Vector2
			side = new Vector2(Pixel.value * 12.5f, Pixel.value * 26 / 4f),
			standard = new Vector2(Pixel.value * 9.5f, Pixel.value * 26 / 4f);
		}
	}
	public _Physics
	_physics = new _Physics();
	public class _Physics
	{
		public Size
		size = new Size();
		public class Size
		{
			/// <summary>
			/// Size of the physics box, 20 by 12 pixels, passed to mag.physics._New in
			/// Init_Physics.
			/// </summary>
			public readonly float
			width = Pixel.value * 20f,
			height = Pixel.value * 12f;
		}
		public Speed
		speed = new Speed();
		public class Speed
		{
			/// <summary>
			/// fall is given to Speed_Y_Heading each physics step, friction to Friction_Run while
			/// grounded, and gravity with the fall_limit cap to Gravity_Run while airborne.
			/// </summary>
			public readonly float
			heading = Pixel.value * -10f,
			friction = Pixel.value * 500f,
			fall = Pixel.value * -130f,
			fall_limit = Pixel.value * -300f,
			gravity = Pixel.value * 250f;
		}
	}
	/// <summary>
	/// Needs om assigned first. The step order matters: Init_Physics must create om.phy before its
	/// collider middle is read. The sprite ids and view ids must exist before State_Standard builds
	/// names and sets the view. A Direction that is neither right nor left gives a random facing.
	/// </summary>
	public void Init(
		int Direction)
	{
		mag = om.mag;

		Init_State();
		Init_Physics();
		Init_Sprite();
		Init_Direction(
			Direction);
		Set(
			ref om._effect.position_Y_Offset,
			om.phy.collider.middle);

		State_Standard();
	}
	void Init_Direction(
		int Direction)
	{
		if(Direction == right || Direction == left)
			om.Direction_Set(
				Direction);
		else om.Direction_Random();
	}
	/// <summary>
	/// Fire_Refresh hides the flames at spawn because _fire.active starts false, and Init_Light
	/// then sets the first lamp step and its colours.
	/// </summary>
	void Init_Sprite()
	{
		Init_Sprite_Common();
		Fire_Refresh();
		Init_Light();
	}
	void Init_Sprite_Common()
	{
		Init_Sprite_Id();
		Init_Sprite_Name();
		Init_Sprite_Direction();
		Init_Sprite_Color();
	}
	/// <summary>
	/// Order starts from -1 and numbers the parts in the listed sequence, which also sets the
	/// back-to-front order used in Sprite_Depth_Ride. light_Trilinear is the last part before
	/// number, so names, sized number - 1, leaves it out.
	/// </summary>
	void Init_Sprite_Id()
	{
		int
		id = -1;
		Order(ref id, ref __sprite.id.wheel_Back);
		Order(ref id, ref __sprite.id.wheel_Front);
		Order(ref id, ref __sprite.id.frame);
		Order(ref id, ref __sprite.id.fire_Back);
		Order(ref id, ref __sprite.id.fire_Front);
		Order(ref id, ref __sprite.id.pipe);
		Order(ref id, ref __sprite.id.body_Back_Back);
		Order(ref id, ref __sprite.id.body_Back_Front);
		Order(ref id, ref __sprite.id.body_Front_Back);
		Order(ref id, ref __sprite.id.body_Front_Front);
		Order(ref id, ref __sprite.id.glass);
		Order(ref id, ref __sprite.id.mirror);
		Order(ref id, ref __sprite.id.light_Back);
		Order(ref id, ref __sprite.id.light_Front);
		Order(ref id, ref __sprite.id.light_Trilinear);

		Order(ref id, ref __sprite.id.number);
	}
	void Init_Sprite_Name()
	{
		// Allocated once here; _Sprite_Refresh only rewrites the entries, so the parts keep their
		// indices for the life of the object.
		__sprite.names = new string[__sprite.id.number - 1];
	}
	void Init_Sprite_Direction()
	{
		int
		id = -1;
		Order(ref id, ref __sprite._direction.side);
		Order(ref id, ref __sprite._direction.standard);
	}
	/// <summary>
	/// Each of the nine listed variants passes its own six colours. A script id that matches none
	/// leaves every sprite colour unchanged.
	/// </summary>
	void Init_Sprite_Color()
	{
		int id = om.script_Id;

		if(id == _Objects.id._object.motorcycle.red)
			Init_Sprite_Color_(
				_Palette._red._4,
				_Palette.red,
				_Palette._grey._95,
				_Palette.red,
				_Palette._orange.b._3,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.orange_A)
			Init_Sprite_Color_(
				_Palette._orange.a._4,
				_Palette._orange.a._3,
				_Palette._grey._95,
				_Palette._orange.a._3,
				_Palette._yellow._3,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.yellow)
			Init_Sprite_Color_(
				_Palette._orange.b._3,
				_Palette._yellow._3,
				_Palette._grey._95,
				_Palette.red,
				_Palette._orange.b._3,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.green_B)
			Init_Sprite_Color_(
				_Palette._green.b._4,
				_Palette._green.b._3,
				_Palette._grey._95,
				_Palette._green.b._3,
				_Palette._green.light,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.blue_B)
			Init_Sprite_Color_(
				_Palette._blue.b._4,
				_Palette._blue.b._2_75,
				_Palette._grey._95,
				_Palette._blue.a._3,
				_Palette._blue.light,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.purple_B)
			Init_Sprite_Color_(
				_Palette._purple.b._3,
				_Palette._purple.b._2,
				_Palette._grey._95,
				_Palette._purple.b._3,
				_Palette._purple._light._2,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.pink_A)
			Init_Sprite_Color_(
				_Palette._pink.a._3,
				_Palette._pink.a._2,
				_Palette._grey._95,
				_Palette._purple.light,
				_Palette._pink.a._1_5,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.white)
			Init_Sprite_Color_(
				_Palette._grey._40,
				_Palette.white,
				_Palette._grey._95,
				_Palette._blue.a._3,
				_Palette._blue.light,
				_Palette._grey._15);
		else if(id == _Objects.id._object.motorcycle.black)
			Init_Sprite_Color_(
				_Palette._grey._95,
				_Palette._grey._85,
				_Palette._grey._70,
				_Palette._red._4,
				_Palette.red,
				_Palette._grey._50);
	}
	/// <summary>
	/// Wheels, frame, pipe, front-back body and mirror get fixed greys for every variant; only the
	/// six parameters differ. The Fire_Front colour set here is replaced by Fire_Color whenever the
	/// fire is switched on.
	/// </summary>
	void Init_Sprite_Color_(
		Color Body_Back_Back,
		Color Body_Back_Front,
		Color Body_Front_Front,
		Color Fire_Back,
		Color Fire_Front,
		Color Glass)
	{
		Sprite_Color(
			ref om.sprites[__sprite.id.wheel_Back],
			_Palette._grey._80);
		Sprite_Color(
			ref om.sprites[__sprite.id.wheel_Front],
			_Palette._grey._80);
		Sprite_Color(
			ref om.sprites[__sprite.id.frame],
			_Palette._grey._50);
		Sprite_Color(
			ref om.sprites[__sprite.id.fire_Back],
			Fire_Back);
		Sprite_Color(
			ref om.sprites[__sprite.id.fire_Front],
			Fire_Front);
		Sprite_Color(
			ref om.sprites[__sprite.id.pipe],
			_Palette._grey._15);
		Sprite_Color(
			ref om.sprites[__sprite.id.body_Back_Back],
			Body_Back_Back);
		Sprite_Color(
			ref om.sprites[__sprite.id.body_Back_Front],
			Body_Back_Front);
		Sprite_Color(
			ref om.sprites[__sprite.id.body_Front_Back],
			_Palette._grey._85);
		Sprite_Color(
			ref om.sprites[__sprite.id.body_Front_Front],
			Body_Front_Front);
		Sprite_Color(
			ref om.sprites[__sprite.id.glass],
			Glass);
		Sprite_Color(
			ref om.sprites[__sprite.id.mirror],
			_Palette._grey._85);
	}
	/// <summary>
	/// Changes the view and applies every piece that depends on it: sprite names and frames, the
	/// light pivot, the glow sprite size and the horn position. A value that is neither view still
	/// rebuilds the names but moves only the horn.
	/// </summary>
	public void Sprite_Direction(
		int Direction)
	{
		__sprite.direction = Direction;
		_Sprite_Refresh();
		if(__sprite.direction == __sprite._direction.side)
			Sprite_Direction_Light(
				_light.side.pivot,
				_light.side.size);
		else if(__sprite.direction == __sprite._direction.standard)
			Sprite_Direction_Light(
				_light.standard.pivot,
				_light.standard.size);
		Horn_Refresh_Position();
	}
	void Sprite_Direction_Light(
		Vector2 Pivot,
		Vector2 Size)
	{
		PosSet(light_Pivot, Pivot);
		Sprite_Size(ref om.sprites[__sprite.id.light_Trilinear], Size);
	}
	/// <summary>
	/// Sets first resets the names to the root plus the view suffix, then String_Add appends each
	/// part's suffix. For example, body_Back_Front becomes root + str_Side + "_Body" + str_Back +
	/// str_Front in the side view.
	/// </summary>
	public void _Sprite_Refresh()
	{
		if(__sprite.direction == __sprite._direction.side)
			Sets(
				ref __sprite.names,
				__sprite.name.root +str_Side);
		else if(__sprite.direction == __sprite._direction.standard)
			Sets(
				ref __sprite.names,
				__sprite.name.root +str_Standard);

		String_Add(
			ref __sprite.names[__sprite.id.wheel_Back],
			__sprite.name.wheel + str_Back);
		String_Add(
			ref __sprite.names[__sprite.id.wheel_Front],
			__sprite.name.wheel + str_Front);
		String_Add(
			ref __sprite.names[__sprite.id.frame],
			__sprite.name.frame);
		String_Add(
			ref __sprite.names[__sprite.id.fire_Back],
			__sprite.name.fire + str_Back);
		String_Add(
			ref __sprite.names[__sprite.id.fire_Front],
			__sprite.name.fire + str_Front);
		String_Add(
			ref __sprite.names[__sprite.id.pipe],
			__sprite.name.pipe);
		String_Add(
			ref __sprite.names[__sprite.id.body_Back_Back],
			__sprite.name.body + str_Back + str_Back);
		String_Add(
			ref __sprite.names[__sprite.id.body_Back_Front],
			__sprite.name.body + str_Back + str_Front);
		String_Add(
			ref __sprite.names[__sprite.id.body_Front_Back],
			__sprite.name.body + str_Front + str_Back);
		String_Add(
			ref __sprite.names[__sprite.id.body_Front_Front],
			__sprite.name.body + str_Front + str_Front);
		String_Add(
			ref __sprite.names[__sprite.id.glass],
			__sprite.name.glass);
		String_Add(
			ref __sprite.names[__sprite.id.mirror],
			__sprite.name.mirror);
		String_Add(
			ref __sprite.names[__sprite.id.light_Back],
			str_Light + str_Back);
		String_Add(
			ref __sprite.names[__sprite.id.light_Front],
			str_Light + str_Front);

		// The wheels take their frame from the running _wheel.step, while every other renamed part
		// is shown at frame 0.
		Wheel_Refresh();
		Sprite_Refresh(
			ref om.sprites[__sprite.id.frame],
			__sprite.names[__sprite.id.frame],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.fire_Back],
			__sprite.names[__sprite.id.fire_Back],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.fire_Front],
			__sprite.names[__sprite.id.fire_Front],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.pipe],
			__sprite.names[__sprite.id.pipe],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.body_Back_Back],
			__sprite.names[__sprite.id.body_Back_Back],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.body_Back_Front],
			__sprite.names[__sprite.id.body_Back_Front],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.body_Front_Back],
			__sprite.names[__sprite.id.body_Front_Back],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.body_Front_Front],
			__sprite.names[__sprite.id.body_Front_Front],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.glass],
			__sprite.names[__sprite.id.glass],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.mirror],
			__sprite.names[__sprite.id.mirror],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.light_Back],
			__sprite.names[__sprite.id.light_Back],
			0);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.light_Front],
			__sprite.names[__sprite.id.light_Front],
			0);
	}
	/// <summary>
	/// Puts every sprite on the objects_Back depth, the layer used when nobody is riding.
	/// </summary>
	void Sprite_Depth_Standard()
	{
		Sprite_Depths(
			ref om.sprites,
			_Sprite.depth.objects_Back,
			0,
			0);
	}
	/// <summary>
	/// Depth_Id picks a player image's depth pair. In the side view every part goes behind.
	/// Otherwise the index arguments split the array: the parts up to body_Front_Front use
	/// objects_Backs, and glass onward use objects_Fronts.
	/// </summary>
	public void Sprite_Depth_Ride(
		int Depth_Id)
	{
		if(__sprite.direction == __sprite._direction.side)
			Sprite_Depths(
				ref om.sprites,
				_Sprite.depth.player_Images[Depth_Id].objects_Backs,
				0,
				0);
		else
		{
			 Sprite_Depths(
				ref om.sprites,
				_Sprite.depth.player_Images[Depth_Id].objects_Backs,
				0,
				__sprite.id.body_Front_Front);
			 Sprite_Depths(
				ref om.sprites,
				_Sprite.depth.player_Images[Depth_Id].objects_Fronts,
				__sprite.id.glass,
				0);
		}
	}
	public void Body_Offset(
		Vector2 Offset)
	{
		PosSet(body_Pivot, Offset);
	}
	/// <summary>
	/// Acts only on a change of state. It restarts the cycle at frame 1 with a zero timer and
	/// redraws at once, so a wheel that has stopped shows frame 1.
	/// </summary>
	public void Wheel_Enable(
		bool Enable)
	{
		if(_wheel.active != Enable)
		{
			_wheel.active = Enable;
			One(ref _wheel.step);
			Zero(ref _wheel.timer);
			Wheel_Refresh();
		}
	}
	/// <summary>
	/// Term_Timer_Step_Loop advances step within 1..step_Max on the timer; the wheel sprites are
	/// redrawn only when it reports true.
	/// </summary>
	void Wheel_Update()
	{
		if(_wheel.active)
		if(Term_Timer_Step_Loop(
			ref _wheel.step,
			1,
			_wheel.step_Max,
			ref _wheel.timer,
			_wheel.time))
		Wheel_Refresh();
	}
	void Wheel_Refresh()
	{
		Sprite_Refresh(
			ref om.sprites[__sprite.id.wheel_Back],
			__sprite.names[__sprite.id.wheel_Back],
			_wheel.step);
		Sprite_Refresh(
			ref om.sprites[__sprite.id.wheel_Front],
			__sprite.names[__sprite.id.wheel_Front],
			_wheel.step);
	}
	/// <summary>
	/// The step and timer restart only when switching on; switching off only hides the flames
	/// through Fire_Refresh.
	/// </summary>
	public void Fire_Enable(
		bool Enable)
	{
		if(_fire.active != Enable)
		{
			_fire.active = Enable;
			if(_fire.active)
			{
				One(ref _fire.step);
				Zero(ref _fire.timer);
			}
			Fire_Refresh();
		}
	}
	void Fire_Update()
	{
		if(_fire.active)
		if(Term_Timer_Step_Loop(
			ref _fire.step,
			1,
			_fire.step_Max,
			ref _fire.timer,
			_fire.time))
		Fire_Color();
	}
	/// <summary>
	/// The flames are shown or hidden through the alpha of both fire sprites, not by deactivating
	/// objects, so their colours stay set while hidden.
	/// </summary>
	void Fire_Refresh()
	{
		if(_fire.active)
		{
			Sprite_Alphas(ref om.sprites, 1f, __sprite.id.fire_Back,__sprite.id.fire_Front);
			Fire_Color();
		}
		else Sprite_Alphas(ref om.sprites, 0f, __sprite.id.fire_Back,__sprite.id.fire_Front);
	}
	/// <summary>
	/// Gives the front flame two tones per variant, which Fire_Color_ alternates by step; an
	/// unlisted script id leaves the flame colour unchanged.
	/// </summary>
	void Fire_Color()
	{
		int id = om.script_Id;
		if(id == _Objects.id._object.motorcycle.red)
			Fire_Color_(
				_Palette._orange.b._3,
				_Palette._orange.b._2);
		else if(id == _Objects.id._object.motorcycle.orange_A)
			Fire_Color_(
				_Palette._yellow._3,
				_Palette._yellow._1);
		else if(id == _Objects.id._object.motorcycle.yellow)
			Fire_Color_(
				_Palette._orange.b._3,
				_Palette._orange.b._2);
		else if(id == _Objects.id._object.motorcycle.green_B)
			Fire_Color_(
				_Palette._green.light,
				_Palette._green._light._1);
		else if(id == _Objects.id._object.motorcycle.blue_B)
			Fire_Color_(
				_Palette._blue.light,
				_Palette._blue._light._1);
		else if(id == _Objects.id._object.motorcycle.purple_B)
			Fire_Color_(
				_Palette._purple._light._2,
				_Palette._purple._light._1);
		else if(id == _Objects.id._object.motorcycle.pink_A)
			Fire_Color_(
				_Palette._pink.a._1,
				_Palette._pink.a._0);
		else if(id == _Objects.id._object.motorcycle.white)
			Fire_Color_(
				_Palette._blue.light,
				_Palette._blue._light._1);
		else if(id == _Objects.id._object.motorcycle.black)
			Fire_Color_(
				_Palette._red._2_5,
				_Palette._red._1_5);
	}
	/// <summary>
	/// Step 1 gives Color_1 and any other step gives Color_2, so with step_Max 2 the flame flickers
	/// between them every 0.05 seconds.
	/// </summary>
	void Fire_Color_(
		Color Color_1,
		Color Color_2)
	{
		if(_fire.step == 1)
			Sprite_Color(
				ref om.sprites[__sprite.id.fire_Front],
				Color_1);
		else
			Sprite_Color(
				ref om.sprites[__sprite.id.fire_Front],
				Color_2);
	}
	void Init_Light()
	{
		Init_Light_Step();
		Init_Light_Alpha();

		Light_Color();
		Light_Alpha();
	}
	/// <summary>
	/// Order from -1 numbers off, yellow and white in that sequence, which Light_Toggle relies on
	/// when it loops through them. The yellow and black variants start with a white lamp, and all
	/// others start with a yellow one.
	/// </summary>
	void Init_Light_Step()
	{
		int id = -1;
		Order(ref id, ref _light._step.off);
		Order(ref id, ref _light._step.yellow);
		Order(ref id, ref _light._step.white);

		int script_Id = om.script_Id;

		if(script_Id == _Objects.id._object.motorcycle.yellow
		|| script_Id == _Objects.id._object.motorcycle.black)
			Set(ref _light.step, _light._step.white);
		else
			Set(ref _light.step, _light._step.yellow);
	}
	void Init_Light_Alpha()
	{
		Zero(ref _light.alpha);

		// The glow's full alpha is taken from the hat glow's minimum animation alpha, so both
		// glows peak at the same strength.
		Set(ref _light.alpha_Max,
			mag.character.sprite.part._hat_Trilinear.animation.alpha_Min);
	}
	/// <summary>
	/// When the lamp is off the glow sprite keeps its last colour; Light_Alpha hides it instead.
	/// </summary>
	void Light_Color()
	{
		if(_light.step == _light._step.off)
		{
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Back],
				_Palette._grey._60);
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Front],
				_Palette._grey._30);
		}
		else if(_light.step == _light._step.yellow)
		{
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Back],
				_Palette._orange.b._3);
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Front],
				_Palette._yellow._3);
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Trilinear],
				_Palette._yellow._1);
		}
		else if(_light.step == _light._step.white)
		{
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Back],
				_Palette._grey._50);
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Front],
				_Palette.white);
			Sprite_Color(
				ref om.sprites[__sprite.id.light_Trilinear],
				mag.tile_Sprite.effect._light._color.white);
		}
	}
	/// <summary>
	/// The glow alpha is the fade progress scaled by alpha_Max. For example, with alpha_Max 0.6 and
	/// alpha 0.5 the sprite alpha is 0.3.
	/// </summary>
	void Light_Alpha()
	{
		if(_light.step == _light._step.off)
			Sprite_Alpha(ref om.sprites[__sprite.id.light_Trilinear], 0f);
		else
		{
			float alpha =  _light.alpha_Max * _light.alpha;

			Sprite_Alpha(ref om.sprites[__sprite.id.light_Trilinear], alpha);
		}
	}
	/// <summary>
	/// At night alpha rises toward 1, and otherwise it falls toward 0. Each frame adds or subtracts
	/// a TiMe-scaled step of alpha_Max times the hat glow speed, and the Check_Target calls stop it
	/// at the limit. The sprite is rewritten only while the value is moving.
	/// </summary>
	void Light_Update()
	{
		if(Term_Light())
		{
			if(_light.alpha < 1f)
			{
				float alpha =
					_light.alpha
					+ MyExtension.TiMe(
						(_light.alpha_Max
						* mag.character.sprite.part._hat_Trilinear.alpha.speed));
				Check_Target_Smaller(
					ref _light.alpha,
					alpha,
					1f);

				Light_Alpha();
			}
		}
		else if(_light.alpha > 0f)
		{
			float alpha =
				_light.alpha
				- MyExtension.TiMe(
					(_light.alpha_Max
					* mag.character.sprite.part._hat_Trilinear.alpha.speed));
			Check_Target_Bigger(
				ref _light.alpha,
				alpha,
				0f);

			Light_Alpha();
		}
	}
	bool Term_Light()
	{
		if(mag.bg.period.Term__Night())
			return true;
		return false;
	}
	/// <summary>
	/// Add_Loop steps off, yellow, white and back to off. The new step is applied locally, then
	/// sent through mag.multi.passage with the script id and the parent's name and id.
	/// </summary>
	public void Light_Toggle()
	{
		Add_Loop(
			ref _light.step,
			_light._step.off,
			_light._step.white,
			1,
			1);

		Light_Set(_light.step);

		mag.multi.passage.Objects_Motorcycle_Light_Step(
			om.script_Id,
			om._parent.name,
			om._parent.id,
			_light.step);
	}
	/// <summary>
	/// Going to off zeroes the fade, so a lamp switched back on fades in from nothing. The switch
	/// sound plays on every call.
	/// </summary>
	public void Light_Set(int Step)
	{
		Set(ref _light.step, Step);
		if(_light.step == _light._step.off)
			Zero(ref _light.alpha);

		Light_Color();
		Light_Alpha();

		om.Sound_Play(_Sound._id.se.button_Switch);
	}
	/// <summary>
	/// Resets the frame and timer and places and draws the sprite before setting active, so
	/// Horn_Update never animates a stale frame.
	/// </summary>
	public void Horn()
	{
		Active(horn_Obj);

		One(ref _horn.step);
		Zero(ref _horn.timer);

		Horn_Refresh();

		True(ref _horn.active);
	}
	public void Horn_End()
	{
		False(ref _horn.active);

		Active(horn_Obj, false);
	}
	void Horn_Refresh()
	{
		Horn_Refresh_Position();
		Horn_Refresh_Sprite();
	}
	/// <summary>
	/// Called from Sprite_Direction as well, so a horn that is sounding follows view changes.
	/// </summary>
	void Horn_Refresh_Position()
	{
		if(__sprite.direction == __sprite._direction.side)
			PosSet(horn_Pivot, _horn.position.side);
		else
			PosSet(horn_Pivot, _horn.position.standard);
	}
	void Horn_Refresh_Sprite()
	{
		Sprite_Refresh(
			ref horn_Sprite,
			_horn.sprite_Name,
			_horn.step);
	}
	/// <summary>
	/// Uses the shared time_Interval_Action as the frame time, unlike the wheel and fire, which
	/// have their own.
	/// </summary>
	void Horn_Update()
	{
		if(_horn.active)
		if(Term_Timer_Step_Loop(
			ref _horn.step,
			1,
			_horn.step_Max,
			ref _horn.timer,
			time_Interval_Action))
		Horn_Refresh_Sprite();
	}
	/// <summary>
	/// Order takes the shared standard id as the value to start from when numbering this object's
	/// own standard state, and om.state is set to it at once.
	/// </summary>
	void Init_State()
	{
		int id = mag.objects._states.id.standard;
		Order(ref id, ref __state.id.standard);
		Set(ref om.state, __state.id.standard);
	}
	/// <summary>
	/// Restores the resting look: standard pivot, side view, back depth, zero body offset, stopped
	/// wheels, hidden fire and a silent horn. Pick Down, Throw and both Ride_Out states go through
	/// it.
	/// </summary>
	void State_Standard()
	{
		Set(ref om.state, __state.id.standard);

		PosSet(om.pivot, state.standard.pivot_Position_Offset);
		Sprite_Direction(__sprite._direction.side);
		Sprite_Depth_Standard();
		Body_Offset(Vector2.zero);
		Wheel_Enable(false);
		Fire_Enable(false);
		Horn_End();
	}
	/// <summary>
	/// Always faces right. It sets the view field directly and calls only _Sprite_Refresh, so
	/// unlike Sprite_Direction it leaves the light pivot, glow size and horn position as they were.
	/// </summary>
	public void State_Carry()
	{
		om.Direction_Set(right);
		PosSet(om.pivot, state.carry.pivot_Position_Offset);
		__sprite.direction = __sprite._direction.side;
		_Sprite_Refresh();
		Sprite_Depth_Standard();
	}
	public void State_Pick_Down()
	{
		State_Standard();
	}
	public void State_Throw()
	{
		State_Standard();
	}
	/// <summary>
	/// Detaches from the parent and resets the look before placing the bike at Position with zero
	/// speed and angle. Physics_Refresh_Now then applies the new position at once.
	/// </summary>
	public void State_Ride_Out_Idle(
		Vector2 Position,
		int Direction)
	{
		om.Parent_Clear();
		State_Standard();
		Set(ref om.phy.position.world, Position);
		om.Direction_Set(Direction);
		om.Speed_Zero();
		AngleZero(om.root);
		om.Physics_Refresh_Now();
	}
	/// <summary>
	/// Same as State_Ride_Out_Idle, except the bike leaves with the given speed instead of standing
	/// still.
	/// </summary>
	public void State_Ride_Out_Move(
		Vector2 Position,
		int Direction,
		float Speed_X,
		float Speed_Y)
	{
		om.Parent_Clear();
		State_Standard();
		Set(ref om.phy.position.world, Position);
		om.Direction_Set(Direction);
		Set(ref om.phy.speed.x, Speed_X);
		Set(ref om.phy.speed.y, Speed_Y);
		AngleZero(om.root);
		om.Physics_Refresh_Now();
	}
	/// <summary>
	/// True in this object's standard state and in the shared carry state.
	/// </summary>
	bool Term_State_Sprite_Static()
	{
		if(om.state == __state.id.standard
		|| om.state == mag.objects._states.id.carry)
			return true;
		return false;
	}
	/// <summary>
	/// The first block runs the object's own physics and state while it is on screen, and hands it
	/// to Display_Outside_Check_Remove when it is off screen. The second block runs while the
	/// object is in a parent state: it animates the parts when on display and always follows the
	/// parent transform.
	/// </summary>
	public void _Update()
	{
		if(om.Term_Update())
		{
			if(om.Term_Is_Display(false))
			{
				om.Speed_Add_Zero();
				Light_Update();
				om.Speed_Add_Timer();
				Physics();
				State_Renew();
				om.Position_Save(false);
			}
			else om.Display_Outside_Check_Remove();
		}

		if(mag.objects.Term_State_Parent(
			om.script_Id,
			om.object_Id))
		{
			if(om.Term_Is_Display(true))
			{
				Wheel_Update();
				Fire_Update();
				Light_Update();
				Horn_Update();
			}
			om.Parent_Transform();
		}
	}
	void Init_Physics()
	{
		mag.physics._New(
			ref om.phy,
			Vector2.zero,
			_physics.size.width,
			_physics.size.height,
			_Objects.objects[om.script_Id].position_Pivot_Type);
	}
	/// <summary>
	/// Physics_Prev runs every frame. The liquid, limit, slope and collision steps run only when
	/// Term_Physics allows them, but friction or gravity from Physics_Update is always applied.
	/// </summary>
	void Physics()
	{
		om.Physics_Prev();
		if(om.Term_Physics())
		{
			om.Physics_Prev_Liquid();
			om.Physics_Liquid_Speed_Offset();
			om.Physics_Speed_Limit();
			om.Physics_Slope();
			om.Physics_Check();
			Physics_After();
		}
		Physics_Update();
	}
	/// <summary>
	/// A conveyor contact stops the bike outright, and a horizontal border bounce reverses its x
	/// speed. The collision sound plays only when Sound_Collision finds the bike within the
	/// camera's standard display range.
	/// </summary>
	void Physics_After()
	{
		if(om.phy.interact.conveyor.contact)
			om.Speed_Zero();

		if(mag.physics.Term_Border_Bounce_Horizontal(
			om.phy))
			Set(ref om.phy.speed.x, MyExtension.Opposite(om.phy.speed.x));

		om.Speed_Y_Heading(_physics.speed.fall);
		om.Speed_Y_Grounding();

		if(mag.physics.Term_Border_Bounce(
			om.phy))
			Sound_Collision();
	}
	/// <summary>
	/// Bottom contact picks ground friction. Otherwise gravity accelerates the fall, capped at
	/// fall_limit, -300 pixels.
	/// </summary>
	void Physics_Update()
	{
		if(om.phy.contact.bottom)
			Friction_Update();
		else
			Gravity_Update();
	}
	void Friction_Update()
	{
		mag.physics.Friction_Run(
			ref om.phy,
			_physics.speed.friction);
	}
	void Gravity_Update()
	{
		mag.physics.Gravity_Run(
			ref om.phy,
			_physics.speed.gravity,
			_physics.speed.fall_limit);
	}
	void State_Renew()
	{
		om.Objects_Liquid_Across();
	}
	void Sound_Collision()
	{
		if(mag.camera.Term__Display(
			om.phy.position.world,
			display_Offset_Standard))
			mag.sound.Ball();
	}
}
