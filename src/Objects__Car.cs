/*
 * Drives one car object that the player can carry, ride or leave standing, on top of a shared
 * Objects__Main (om) that owns its sprites, physics body and state. Init builds per-part sprite
 * ids, colours the parts from om.script_Id, sets up physics and lights, then drops into the
 * standard state. Each frame _Update runs physics and the light fade while the object updates on
 * its own, and it runs wheel, fire, light and horn animation while mag.objects reports a parent
 * state. Facing (side or standard) decides sprite names, light geometry, horn position and depth
 * layout, so those are refreshed together in Sprite_Direction.
 */
using UnityEngine;


public class Objects__Car : MyBehaviour
{
	public Manager mag;
	public Objects__Main om;



	public GameObject	body_Pivot;
	public GameObject	light_1_Pivot;
	public GameObject	light_2_Pivot;
	public GameObject	horn_Pivot;
	public GameObject	horn_Obj;

	public UISprite		horn_Sprite;



	/// <summary>
	/// Per-part sprite bookkeeping: id holds each part's index into om.sprites, names holds the
	/// built sprite name for each index, and direction holds which of the two _direction values is
	/// current.
	/// </summary>
	public __Sprite		__sprite = new __Sprite ();
	public class __Sprite
	{
		public string[]			names;

		public int					direction;
		public Id					id			= new Id			();
		public Name					name		= new Name			();
		public _Direction			_direction	= new _Direction	();
		/// <summary>
		/// Index of each car part in om.sprites and __sprite.names, filled by Init_Sprite_Id;
		/// number is assigned last and is used to size the names array.
		/// </summary>
		public class Id
		{
			public int				fire_Back;
			public int				fire_Front;

			public int				body_Back_Back;
			public int				body_Back_Middle;

			public int				inside;

			public int				body_Front_Bottom;
			public int				body_Front_Back;
			public int				body_Front_Middle;
			public int				body_Front_Front;

			public int				mirror;

			public int				back_Light;

			public int				front_Light_Back;
			public int				front_Light_Front;
		
			public int				plate;
			public int				wheel;
			public int				front_Light_Trilinear_1;
			public int				front_Light_Trilinear_2;
			public int				number;
		}
		public class Name
		{
			public readonly string	root			= "Objects_Car";
			public readonly string	wheel			= "_Wheel";
			public readonly string	fire			= "_Fire";
			public readonly string	body			= "_Body";
			public readonly string	inside			= "_Inside";
			public readonly string	mirror			= "_Mirror";
			public readonly string	plate			= "_Plate";
		}
		/// <summary>
		/// The two facings the sprites can take; values come from Init_Sprite_Direction.
		/// </summary>
		public class _Direction
		{
			public int				side;
			public int				standard;
		}
	}



	public __State		__state		= new __State		();
	public State		state		= new State			();

	public _Wheel		_wheel		= new _Wheel		();
	public _Fire		_fire		= new _Fire			();
	public _Light		_light		= new _Light		();
	public _Horn		_horn		= new _Horn			();
	public _Physics 	_physics	= new _Physics		();
	public class __State
	{
		public Id id = new Id ();
		public class Id
		{
			public int				standard;
		}
	}
	public class State
	{
		public Carry carry = new Carry ();
		public class Carry
		{
			/// <summary>
			/// Pivot offset applied while carried; State_Carry sets it, and State_Standard returns
			/// the pivot to zero.
			/// </summary>
			public readonly Vector2	pivot_Position_Offset	= new Vector2	(-2.5f, -2);
		}
	}
	/// <summary>
	/// Wheel frame animation: step runs from 1 to step_Max, advancing once every time seconds while
	/// active.
	/// </summary>
	public class _Wheel
	{
		public bool				active;

		public int				step = 1;
		public readonly int		step_Max = 4;
		public float			timer;
		public readonly float	time = 0.05f;
	}
	/// <summary>
	/// Fire animation with two steps; Fire_Color_ uses colour 1 on step 1 and colour 2 otherwise.
	/// </summary>
	public class _Fire
	{
		public bool				active;

		public int				step;
		public readonly int		step_Max = 2;
		public float			timer;
		public readonly float	time = 0.05f;
	}
	/// <summary>
	/// Headlight state: step is one of the _step values (off, yellow, white), and alpha is a 0 to 1
	/// fade that Light_Alpha scales by alpha_Max.
	/// </summary>
	public class _Light
	{
		public int				step;

		public float			alpha;
		public float			alpha_Max;

		public _Step			_step	= new _Step ();
		public Side				side	= new Side ();
		public Standard			standard	= new Standard ();
		public class _Step
		{
			public int			off;
			public int			yellow;
			public int			white;
		}
		/// <summary>
		/// Headlight beam pivot and size for the side facing; the standard facing uses a shorter
		/// beam plus the second light pivot.
		/// </summary>
		public class Side
		{
			public Vector2		pivot	= new Vector2 (16, -4.5f);
			public Vector2		size	= new Vector2 (12, 32);
		}
		public class Standard
		{
			public Vector2		pivot	= new Vector2 (2, -4.5f);
			public Vector2		size	= new Vector2 (12, 16);
		}
	}
	/// <summary>
	/// Horn sound sprite animation: step cycles 1 to step_Max at the inherited time_Interval_Action
	/// while active.
	/// </summary>
	public class _Horn
	{
		public bool				active;

		public int				step;
		public readonly int		step_Max = 4;
		public readonly string	sprite_Name = "Objects_Car_Horn_Sound";
		public float			timer;

		public Position			position = new Position ();
		public class Position
		{
			public readonly Vector2		side		= new Vector2 (18, 0.5f);
			public readonly Vector2		standard	= new Vector2 (17, 1.5f);
		}
	}
	/// <summary>
	/// Collider size passed to mag.physics._New, and the fall, friction and gravity values used in
	/// Physics_After, Friction_Update and Gravity_Update.
	/// </summary>
	public class _Physics
	{
		public Size			size				= new Size			();
		public Speed		speed				= new Speed			();
		public class Size
		{
			public readonly float	width			= 20;
			public readonly float	height			= 24;
		}
		public class Speed
		{
			public readonly float	heading			= -10;
			public readonly float	friction		= 500;

			public readonly float	fall			= -130;
			public readonly float	fall_limit		= -300;
			public readonly float	gravity			= 250;
		}
	}



	// Base.
	public void	Init (int Direction)
	{
		// mag must be copied before anything else, because every later init step reads from it.
		mag = om.mag;

		Init_State		();
		// Physics comes before the effect offset below, which reads om.phy.collider.middle from
		// the body made here.
		Init_Physics	();
		Init_Sprite		();

		Init_Direction	(Direction);

		Set		(ref om._effect.position_Y_Offset, om.phy.collider.middle);

		// State_Standard goes last: it calls Sprite_Direction, which needs the names array and ids
		// built by Init_Sprite.
		State_Standard	();
	}
	void			Init_Direction (int Direction)
	{
		// Only right or left are honoured; any other value, for example a spawn with no set
		// facing, picks a random direction.
		if (Direction == right || Direction == left)
		{
			om.Direction_Set (Direction);
		}
		else
		{
			om.Direction_Random ();
		}
	}



	// Sprite.
	void			Init_Sprite ()
	{
		Init_Sprite_Common ();

		Fire_Refresh	();
		Init_Light		();
	}
	void			Init_Sprite_Common ()
	{
		Init_Sprite_Id			();
		Init_Sprite_Name		();

		Init_Sprite_Direction	();
		Init_Sprite_Color		();
	}
	void			Init_Sprite_Id ()
	{
		// Each Order call takes the same running counter, so ids follow the sequence listed here;
		// reordering these lines changes which om.sprites slot each part maps to and the
		// contiguous ranges used by Sprite_Alphas and Sprite_Depths.
		int		order	= -1;

		Order		(ref order, ref __sprite.id.fire_Back);
		Order		(ref order, ref __sprite.id.fire_Front);

		Order		(ref order, ref __sprite.id.body_Back_Back);
		Order		(ref order, ref __sprite.id.body_Back_Middle);

		Order		(ref order, ref __sprite.id.inside);

		Order		(ref order, ref __sprite.id.body_Front_Bottom);
		Order		(ref order, ref __sprite.id.body_Front_Back);
		Order		(ref order, ref __sprite.id.body_Front_Middle);
		Order		(ref order, ref __sprite.id.body_Front_Front);

		Order		(ref order, ref __sprite.id.mirror);

		Order		(ref order, ref __sprite.id.back_Light);

		Order		(ref order, ref __sprite.id.front_Light_Back);
		Order		(ref order, ref __sprite.id.front_Light_Front);

		Order		(ref order, ref __sprite.id.plate);
		Order		(ref order, ref __sprite.id.wheel);
		Order		(ref order, ref __sprite.id.front_Light_Trilinear_1);
		Order		(ref order, ref __sprite.id.front_Light_Trilinear_2);
		Order		(ref order, ref __sprite.id.number);
	}
	void			Init_Sprite_Name ()
	{
		// Names are indexed by the part ids, so this must run after Init_Sprite_Id.
		__sprite.names = new string[__sprite.id.number - 1];
	}
	void			Init_Sprite_Direction ()
	{
		int		order	= -1;
		Order		(ref order, ref __sprite._direction.side);
		Order		(ref order, ref __sprite._direction.standard);
	}
	void			Init_Sprite_Color ()
	{
		// Only the four listed car ids are coloured here; any other script id leaves the sprites
		// with their existing colours.
		int a	= om.script_Id;
		if (a == _Objects.id._object.car.red)
		{
			Init_Sprite_Color_
			(
				_Palette._red._4, _Palette._red._3, _Palette._red._2,
				_Palette.red, _Palette._orange.b._3
			);
		}
		else if (a == _Objects.id._object.car.blue_B)
		{
			Init_Sprite_Color_
			(
				_Palette._blue.b._4, _Palette._blue.b._3, _Palette._blue.b._2,
				_Palette._blue.a._3, _Palette._blue.light
			);
		}
		else if (a == _Objects.id._object.car.green_B)
		{
			Init_Sprite_Color_
			(
				_Palette._green.b._4, _Palette._green.b._3, _Palette._green.b._2,
				_Palette._green.b._3, _Palette._green.light
			);
		}
		else if (a == _Objects.id._object.car.pink_A)
		{
			Init_Sprite_Color_
			(
				_Palette._pink.a._3, _Palette._pink.a._2, _Palette._pink.a._1,
				_Palette._purple.light, _Palette._pink.a._1_5
			);
		}
	}
	/// <summary>
	/// Body parts share three shades, back to front; the inside, mirror, back light and wheel get
	/// fixed colours whatever the car's colour.
	/// </summary>
	void			Init_Sprite_Color_ (Color Body_Back, Color Body_Middle, Color Body_Front, Color Fire_Back, Color Fire_Front)
	{
		Sprite_Color (ref om.sprites[__sprite.id.fire_Back], Fire_Back);
		Sprite_Color (ref om.sprites[__sprite.id.fire_Front], Fire_Front);

		Sprite_Color (ref om.sprites[__sprite.id.body_Back_Back], Body_Back);
		Sprite_Color (ref om.sprites[__sprite.id.body_Back_Middle], Body_Middle);

		Sprite_Color (ref om.sprites[__sprite.id.inside], _Palette._grey._95);

		Sprite_Color (ref om.sprites[__sprite.id.body_Front_Bottom], Body_Back);
		Sprite_Color (ref om.sprites[__sprite.id.body_Front_Back], Body_Back);
		Sprite_Color (ref om.sprites[__sprite.id.body_Front_Middle], Body_Middle);
		Sprite_Color (ref om.sprites[__sprite.id.body_Front_Front], Body_Front);

		Sprite_Color (ref om.sprites[__sprite.id.mirror], _Palette.white);

		Sprite_Color (ref om.sprites[__sprite.id.back_Light], _Palette._orange.b._3);

		Sprite_Color (ref om.sprites[__sprite.id.wheel], _Palette.white);
	}



	// Direction.
	public void	Sprite_Direction (int Direction)
	{
		// Direction has to be stored first: _Sprite_Refresh and Sprite_Direction_Light both branch
		// on it.
		Set					(ref __sprite.direction, Direction);

		_Sprite_Refresh		();
		Sprite_Direction_Light	();

		Horn_Refresh_Position	();
	}
	void	Sprite_Direction_Light ()
	{
		// In the side facing, one stretched beam (12 by 32) is shown and the second light pivot is
		// hidden; in the standard facing, a shorter 12 by 16 beam is shown and both pivots are
		// enabled.
		if (__sprite.direction == __sprite._direction.side)
		{
			PosSet				(light_1_Pivot, _light.side.pivot);
			Sprite_Size			(ref om.sprites[__sprite.id.front_Light_Trilinear_1], _light.side.size);

			Active				(light_2_Pivot, false);
		}
		else if (__sprite.direction == __sprite._direction.standard)
		{
			PosSet				(light_1_Pivot, _light.standard.pivot);
			Sprite_Size			(ref om.sprites[__sprite.id.front_Light_Trilinear_1], _light.standard.size);

			Active				(light_2_Pivot, true);
		}
	}



	// Update.
	public void	_Sprite_Refresh ()
	{
		// Every name is first reset to the root plus the facing suffix, and each part's suffix is
		// then appended to it; a direction matching neither facing leaves the names from the
		// previous call in place before appending again.
		if (__sprite.direction == __sprite._direction.side)
		{
			Sets		(ref __sprite.names, __sprite.name.root + str_Side);
		}
		else if (__sprite.direction == __sprite._direction.standard)
		{
			Sets		(ref __sprite.names, __sprite.name.root + str_Standard);
		}

		String_Add	(ref __sprite.names [__sprite.id.fire_Back], __sprite.name.fire + str_Back);
		String_Add	(ref __sprite.names [__sprite.id.fire_Front], __sprite.name.fire + str_Front);

		String_Add	(ref __sprite.names [__sprite.id.body_Back_Back], __sprite.name.body + str_Back + str_Back);
		String_Add	(ref __sprite.names [__sprite.id.body_Back_Middle], __sprite.name.body + str_Back + str_Middle);

		String_Add	(ref __sprite.names [__sprite.id.inside], __sprite.name.inside);

		String_Add	(ref __sprite.names [__sprite.id.body_Front_Bottom], __sprite.name.body + str_Front + str_Bottom);
		String_Add	(ref __sprite.names [__sprite.id.body_Front_Back], __sprite.name.body + str_Front + str_Back);
		String_Add	(ref __sprite.names [__sprite.id.body_Front_Middle], __sprite.name.body + str_Front + str_Middle);
		String_Add	(ref __sprite.names [__sprite.id.body_Front_Front], __sprite.name.body + str_Front + str_Front);

		String_Add	(ref __sprite.names [__sprite.id.mirror], __sprite.name.mirror);

		String_Add	(ref __sprite.names [__sprite.id.back_Light], str_Back + str_Light);

		String_Add	(ref __sprite.names [__sprite.id.front_Light_Back], str_Front + str_Light + str_Back);
		String_Add	(ref __sprite.names [__sprite.id.front_Light_Front], str_Front + str_Light + str_Front);

		String_Add	(ref __sprite.names [__sprite.id.plate], __sprite.name.plate);
		String_Add	(ref __sprite.names [__sprite.id.wheel], __sprite.name.wheel);



		// Frame 0 is requested for every static part; the wheel is left out here because
		// Wheel_Refresh picks its frame from the animation step.
		Sprite_Refresh		(ref om.sprites[__sprite.id.fire_Back],			__sprite.names[__sprite.id.fire_Back],			0);
		Sprite_Refresh		(ref om.sprites[__sprite.id.fire_Front],		__sprite.names[__sprite.id.fire_Front],			0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.body_Back_Back],	__sprite.names[__sprite.id.body_Back_Back],		0);
		Sprite_Refresh		(ref om.sprites[__sprite.id.body_Back_Middle],	__sprite.names[__sprite.id.body_Back_Middle],	0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.inside],			__sprite.names[__sprite.id.inside],				0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.body_Front_Bottom],	__sprite.names[__sprite.id.body_Front_Bottom],	0);
		Sprite_Refresh		(ref om.sprites[__sprite.id.body_Front_Back],	__sprite.names[__sprite.id.body_Front_Back],	0);
		Sprite_Refresh		(ref om.sprites[__sprite.id.body_Front_Middle],	__sprite.names[__sprite.id.body_Front_Middle],	0);
		Sprite_Refresh		(ref om.sprites[__sprite.id.body_Front_Front],	__sprite.names[__sprite.id.body_Front_Front],	0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.mirror],			__sprite.names[__sprite.id.mirror],				0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.back_Light],		__sprite.names[__sprite.id.back_Light],			0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.front_Light_Back],	__sprite.names[__sprite.id.front_Light_Back],	0);
		Sprite_Refresh		(ref om.sprites[__sprite.id.front_Light_Front],	__sprite.names[__sprite.id.front_Light_Front],	0);

		Sprite_Refresh		(ref om.sprites[__sprite.id.plate],				__sprite.names[__sprite.id.plate],				0);



		Wheel_Refresh		();
	}



	void			Sprite_Depth_Standard ()
	{
		// Puts every car sprite at the common back-of-objects depth, used when nobody is riding.
		Sprite_Depths		(ref om.sprites, _Sprite.depth.objects_Back);
	}
	/// <summary>
	/// Depth_Id picks a player image layer set; parts up to inside go behind the rider, and front
	/// parts go in front of the rider. In the standard facing, bottom, wheel and mirror get the
	/// first three front depths one by one, and the remaining front ranges are layered separately.
	/// </summary>
	public void			Sprite_Depth_Ride (int Depth_Id)
	{
		if (__sprite.direction == __sprite._direction.side)
		{
			Sprite_Depths		(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Backs, 0, __sprite.id.inside);
			Sprite_Depths		(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Fronts, __sprite.id.body_Front_Bottom, 0);
		}
		else if (__sprite.direction == __sprite._direction.standard)
		{
			Sprite_Depths		(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Backs, __sprite.id.fire_Back, __sprite.id.inside);

			Sprite_Depth		(ref om.sprites[__sprite.id.body_Front_Bottom], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[0]);
			Sprite_Depth		(ref om.sprites[__sprite.id.wheel], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[1]);
			Sprite_Depth		(ref om.sprites[__sprite.id.mirror], _Sprite.depth.player_Images[Depth_Id].objects_Fronts[2]);

			Sprite_Depths		(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Fronts, __sprite.id.body_Front_Back, __sprite.id.body_Front_Front);

			Sprite_Depths		(ref om.sprites, _Sprite.depth.player_Images[Depth_Id].objects_Fronts, __sprite.id.back_Light, __sprite.id.plate);
		}
	}
	public void	Body_Offset (Vector2 Offset)
	{
		PosSet		(body_Pivot, Offset);
	}



	public void	Wheel_Enable (bool Enable)
	{
		// Only a real change resets the animation, so repeated calls with the same value keep the
		// current wheel frame.
		if (_wheel.active != Enable)
		{
			Set			(ref _wheel.active, Enable);

			One			(ref _wheel.step);
			Zero		(ref _wheel.timer);

			Wheel_Refresh	();
		}
	}
	void		Wheel_Update ()
	{
		if (_wheel.active)
		{
			// Advances step through 1..4 when the timer passes 0.05 s, and refreshes the sprite
			// only on a frame change.
			if (Term_Timer_Step_Loop (ref _wheel.step, 1, _wheel.step_Max, ref _wheel.timer, _wheel.time))
			{
				Wheel_Refresh	();
			}
		}
	}
	void			Wheel_Refresh ()
	{
		if (__sprite.direction == __sprite._direction.side)
		{
			// A stopped wheel in the side facing uses a separate static sprite name instead of a
			// numbered frame.
			if (_wheel.active == false)
			{
				string name = __sprite.names[__sprite.id.wheel] + str_Static;
				Sprite_Refresh	(ref om.sprites[__sprite.id.wheel], name, 0);
			}
			else
			{
				Sprite_Refresh	(ref om.sprites[__sprite.id.wheel], __sprite.names[__sprite.id.wheel], _wheel.step);
			}
		}
		else if (__sprite.direction == __sprite._direction.standard)
		{
			// The standard facing only has two wheel frames, so steps 3 and 4 fold onto 1 and 2:
			// with step_Max 4, sideB is 2 and step 3 becomes 1. This branch ignores active, so a
			// stopped wheel shows its frame for the current step.
			int step = _wheel.step;
			int sideB = _wheel.step_Max / 2;

			if (step > sideB)
			{
				step -= sideB;
			}

			Sprite_Refresh	(ref om.sprites[__sprite.id.wheel], __sprite.names[__sprite.id.wheel], step);
		}
	}



	public void	Fire_Enable (bool Enable)
	{
		if (_fire.active != Enable)
		{
			Set			(ref _fire.active, Enable);

			// Step and timer restart only when fire turns on; turning it off just hides it.
			if (_fire.active == true)
			{
				One			(ref _fire.step);
				Zero		(ref _fire.timer);
			}

			Fire_Refresh	();
		}
	}
	void		Fire_Update ()
	{
		if (_fire.active)
		{
			if (Term_Timer_Step_Loop (ref _fire.step, 1, _fire.step_Max, ref _fire.timer, _fire.time))
			{
				Fire_Color	();
			}
		}
	}
	void			Fire_Refresh ()
	{
		if (_fire.active == true)
		{
			// The fire parts run from fire_Back to fire_Front by id, and this range gets full or
			// zero alpha.
			Sprite_Alphas	(ref om.sprites, 1, __sprite.id.fire_Back, __sprite.id.fire_Front);
			Fire_Color		();
		}
		else
		{
			Sprite_Alphas	(ref om.sprites, 0, __sprite.id.fire_Back, __sprite.id.fire_Front);
		}
	}
	void			Fire_Color ()
	{
		// Flame colours follow the same car ids as Init_Sprite_Color; other ids keep the current
		// flame colour.
		int a	= om.script_Id;
		if (a == _Objects.id._object.car.red)
		{
			Fire_Color_	(_Palette._orange.b._3, _Palette._orange.b._2);
		}
		else if (a == _Objects.id._object.car.blue_B)
		{
			Fire_Color_	(_Palette._blue.light, _Palette._blue._light._1);
		}
		else if (a == _Objects.id._object.car.green_B)
		{
			Fire_Color_	(_Palette._green.light, _Palette._green._light._1);
		}
		else if (a == _Objects.id._object.car.pink_A)
		{
			Fire_Color_	(_Palette._pink.a._1, _Palette._pink.a._0);
		}
	}
	void			Fire_Color_ (Color Color_1, Color Color_2)
	{
		if (_fire.step == 1)
		{
			Sprite_Color	(ref om.sprites[__sprite.id.fire_Front], Color_1);
		}
		else
		{
			Sprite_Color	(ref om.sprites[__sprite.id.fire_Front], Color_2);
		}
	}



	void			Init_Light ()
	{
		Init_Light_Step		();
		Init_Light_Alpha	();

		Light_Color			();
		Light_Alpha			();
	}
	void			Init_Light_Step ()
	{
		int		order	= -1;
		Order		(ref order, ref _light._step.off);
		Order		(ref order, ref _light._step.yellow);
		Order		(ref order, ref _light._step.white);

		int		Id		= om.script_Id;
		// Motorcycle ids start with white headlights; every other id, cars included, starts on
		// yellow.
		if (Id == _Objects.id._object.motorcycle.yellow || Id == _Objects.id._object.motorcycle.black)
		{
			Set			(ref _light.step, _light._step.white);
		}
		else
		{
			Set			(ref _light.step, _light._step.yellow);
		}
	}
	void			Init_Light_Alpha ()
	{
		Zero		(ref _light.alpha);
		// The headlight's peak alpha is borrowed from the character hat trilinear animation's
		// minimum alpha, so both glows match.
		Set			(ref _light.alpha_Max, mag.character.sprite.part._hat_Trilinear.animation.alpha_Min);
	}
	void			Light_Color ()
	{
		if (_light.step == _light._step.off)
		{
			Sprite_Color	(ref om.sprites[__sprite.id.front_Light_Back], _Palette._grey._60);
			Sprite_Color	(ref om.sprites[__sprite.id.front_Light_Front], _Palette._grey._30);
		}
		else if (_light.step == _light._step.yellow)
		{
			Sprite_Color	(ref om.sprites[__sprite.id.front_Light_Back], _Palette._orange.b._3);
			Sprite_Color	(ref om.sprites[__sprite.id.front_Light_Front], _Palette._yellow._3);

			// Only the first trilinear beam slot is coloured; the off step leaves the beam colour
			// alone, as Light_Alpha hides it.
			Sprite_Color_Array	(ref om.sprites, _Palette._yellow._1, __sprite.id.front_Light_Trilinear_1);
		}
		else if (_light.step == _light._step.white)
		{
			Sprite_Color	(ref om.sprites[__sprite.id.front_Light_Back], _Palette._grey._50);
			Sprite_Color	(ref om.sprites[__sprite.id.front_Light_Front], _Palette.white);

			Sprite_Color_Array	(ref om.sprites, mag.tile_Sprite.effect._light._color.white, __sprite.id.front_Light_Trilinear_1);
		}
	}
	void			Light_Alpha ()
	{
		if (_light.step == _light._step.off)
		{
			Sprite_Alphas	(ref om.sprites, 0, __sprite.id.front_Light_Trilinear_1);
		}
		else
		{
			// Shown alpha is the fade times the peak: at fade 0.5 with a peak of 0.4 the beam
			// shows at 0.2.
			float trilinear = _light.alpha_Max * _light.alpha;
			Sprite_Alphas	(ref om.sprites, trilinear, __sprite.id.front_Light_Trilinear_1);
		}
	}
	void		Light_Update ()
	{
		// At night the fade rises toward 1, and otherwise it falls toward 0, at a per-second rate
		// of alpha_Max times the hat fade speed, scaled by TiMe. Light_Alpha is skipped once the
		// fade sits at its limit.
		if (Term_Light ())
		{
			if (_light.alpha < 1)
			{
				float		speed		= _light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed;

				float		alpha		= _light.alpha + TiMe (speed);
				Check_Target_Smaller (ref _light.alpha, alpha, 1);

				Light_Alpha		();
			}
		}
		else
		{
			if (_light.alpha > 0)
			{
				float		speed		= _light.alpha_Max * mag.character.sprite.part._hat_Trilinear.alpha.speed;

				float		alpha		= _light.alpha - TiMe (speed);
				Check_Target_Bigger (ref _light.alpha, alpha, 0);

				Light_Alpha		();
			}
		}
	}
	bool		Term_Light ()
	{
		if (mag.bg.period.Term__Night ())
		{
			return true;
		}

		return false;
	}



	public void	Light_Toggle ()
	{
		// Steps the headlight through off, yellow and white, looping back to off after white.
		Add_Loop	(ref _light.step, _light._step.off, _light._step.white, 1, 1);
		Light_Set	(_light.step);

		// Sends the new step with the object's script id and its parent's name and id, so the
		// change can be applied elsewhere through Light_Set.
		mag.multi.passage.Objects_Motorcycle_Light_Step (om.script_Id, om._parent.name, om._parent.id, _light.step);
	}
	public void	Light_Set (int Step)
	{
		Set			(ref _light.step, Step);

		// Turning off also drops the fade to 0, so switching back on fades in again instead of
		// jumping to full brightness.
		if (_light.step == _light._step.off) 
		{
			Zero		(ref _light.alpha);
		}

		Light_Color	();
		Light_Alpha	();

		// The switch sound plays on every Light_Set call, including ones made from Light_Toggle.
		om.Sound_Play	(_Sound._id.se.button_Switch);
	}



	// Horn.
	public void	Horn ()
	{
		Active		(horn_Obj, true);

		// Step, timer and sprite are set before active turns on, so the first update starts from
		// frame 1 with a fresh timer.
		One			(ref _horn.step);
		Zero		(ref _horn.timer);

		Horn_Refresh	();

		True		(ref _horn.active);
	}
	public void	Horn_End ()
	{
		False		(ref _horn.active);
		Active		(horn_Obj, false);
	}
	void		Horn_Refresh ()
	{
		Horn_Refresh_Position	();
		Horn_Refresh_Sprite		();
	}
	void		Horn_Refresh_Position ()
	{
		// Any direction other than side uses the standard horn position.
		if (__sprite.direction == __sprite._direction.side)
		{
			PosSet		(horn_Pivot, _horn.position.side);
		}
		else
		{
			PosSet		(horn_Pivot, _horn.position.standard);
		}
	}
	void		Horn_Refresh_Sprite ()
	{
		Sprite_Refresh		(ref horn_Sprite, _horn.sprite_Name, _horn.step);
	}
	void		Horn_Update ()
	{
		if (_horn.active == true)
		{
			if (Term_Timer_Step_Loop (ref _horn.step, 1, _horn.step_Max, ref _horn.timer, time_Interval_Action))
			{
				Horn_Refresh_Sprite	();
			}
		}
	}



	// State.
	void			Init_State ()
	{
		// The car's standard state id is taken from the shared standard state id through Order,
		// then made the current state.
		int		order	= mag.objects._states.id.standard;
		Order		(ref order, ref __state.id.standard);
		Set			(ref om.state, __state.id.standard);
	}
	void		State_Standard ()
	{
		// Resets pivot, facing, depth and body offset, and stops wheel, fire and horn; used at
		// init and after pick-down, throw and ride-out.
		Set				(ref om.state, __state.id.standard);

		// Set.
		PosZero			(om.pivot);

		Sprite_Direction	(__sprite._direction.side);
		Sprite_Depth_Standard	();
		Body_Offset		(Vector2.zero);

		Wheel_Enable	(false);
		Fire_Enable		(false);
		Horn_End		();
	}
	public void	State_Carry ()
	{
		// While carried, the car always faces right and shows its side sprites at the
		// back-of-objects depth.
		om.Direction_Set	(right);

		PosSet			(om.pivot, state.carry.pivot_Position_Offset);

		// The direction field is set directly and names are rebuilt, without the light and horn
		// repositioning that Sprite_Direction does.
		Set				(ref __sprite.direction, __sprite._direction.side);
		_Sprite_Refresh	();
		Sprite_Depth_Standard	();
	}
	public void State_Pick_Down ()
	{
		State_Standard	();
	}
	public void State_Throw ()
	{
		State_Standard	();
	}
	public void	State_Ride_Out_Idle (Vector2 Position, int Direction)
	{
		// The parent is cleared before State_Standard so the car stops following its rider, then
		// it is placed at Position with no rotation and the physics body is refreshed at once.
		om.Parent_Clear			();

		State_Standard		();

		Set					(ref om.phy.position.world, Position);
		om.Direction_Set	(Direction);

		om.Speed_Zero		();
		AngleZero			(om.root);
		om.Physics_Refresh_Now	();
	}
	public void	State_Ride_Out_Move (Vector2 Position, int Direction, float Speed_X, float Speed_Y)
	{
		om.Parent_Clear			();

		State_Standard		();

		Set					(ref om.phy.position.world, Position);
		om.Direction_Set	(Direction);

		// Same as the idle ride-out but keeps the given speed, so the car carries on moving after
		// the rider leaves.
		Set					(ref om.phy.speed.x, Speed_X);
		Set					(ref om.phy.speed.y, Speed_Y);
		AngleZero			(om.root);
		om.Physics_Refresh_Now	();
	}



	bool		Term_State_Sprite_Static ()
	{
		if (om.state == __state.id.standard || om.state == mag.objects._states.id.carry)
		{
			return true;
		}

		return false;
	}



	public void	_Update ()
	{
		// The first block runs when the object updates by itself and is on screen; off screen it
		// may be removed instead.
		if (om.Term_Update ())
		{
			if (om.Term_Is_Display (false))
			{
				om.Speed_Add_Zero		();



				Light_Update			();



				om.Speed_Add_Timer		();
				Physics					();



				State_Renew				();



				om.Position_Save (false);
			}
			else
			{
				om.Display_Outside_Check_Remove ();
			}
		}
		
		// The second block runs while mag.objects reports a parent state for this object;
		// animations run only when it is on screen, while Parent_Transform runs whenever this
		// block runs. When both blocks run, Light_Update is called twice in the frame.
		if (mag.objects.Term_State_Parent (om.script_Id, om.object_Id))
		{
			if (om.Term_Is_Display (true))
			{
				Wheel_Update	();
				Fire_Update		();
				Light_Update	();

				Horn_Update		();
			}



			om.Parent_Transform		();
		}
	}



	// Physics.
	void			Init_Physics ()
	{
		// Body starts at the origin with the 20 by 24 collider; the pivot type comes from the
		// shared object table entry for this script id.
		mag.physics._New	(ref om.phy, Vector2.zero,
							_physics.size.width, _physics.size.height,
							_Objects.objects[om.script_Id].position_Pivot_Type);
	}



	void		Physics ()
	{
		// Previous physics state is always recorded; collision and slope work only happens when
		// om.Term_Physics allows it, while friction or gravity below always runs.
		om.Physics_Prev			();

		if (om.Term_Physics ())
		{
			om.Physics_Prev_Liquid			();
			om.Physics_Liquid_Speed_Offset	();

			om.Physics_Speed_Limit	();
			om.Physics_Slope		();
			om.Physics_Check		();

			Physics_After			();
		}

		Physics_Update	();
	}
	void		Physics_After ()
	{
		// Touching a conveyor zeroes speed, so the car does not ride along with it.
		if (om.phy.interact.conveyor.contact)
		{
			om.Speed_Zero	();
		}



		// Hitting a horizontal border reverses x speed, for example 40 becomes -40.
		if (mag.physics.Term_Border_Bounce_Horizontal (om.phy))
		{
			Set			(ref om.phy.speed.x, Opposite (om.phy.speed.x));
		}



		// Y speed is headed toward the fall value of -130 before grounding is checked.
		om.Speed_Y_Heading		(_physics.speed.fall);
		om.Speed_Y_Grounding	();

		
		if (mag.physics.Term_Border_Bounce (om.phy))
		{
			Sound_Collision	();
		}
	}
	void		Physics_Update ()
	{
		// Friction applies only while resting on the ground; in the air gravity pulls speed down
		// toward the -300 fall limit.
		if (om.phy.contact.bottom)
		{
			Friction_Update	();
		}
		else
		{
			Gravity_Update	();
		}
	}
	void		Friction_Update ()
	{
		mag.physics.Friction_Run	(ref om.phy, _physics.speed.friction);
	}
	void		Gravity_Update ()
	{
		mag.physics.Gravity_Run		(ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
	}



	void	State_Renew ()
	{
		om.Objects_Liquid_Across ();
	}



	// Sound.
	void	Sound_Collision ()
	{
		// The collision sound plays only when the car is within the camera display area, using the
		// standard offset.
		if (mag.camera.Term__Display (om.phy.position.world, display_Offset_Standard))
		{
			mag.sound.Ball ();
		}
	}
}
