/*
 * Runs a square object that is carried, set down or thrown, falls, slides and bounces, handing
 * most work to the shared Objects__Main in om and the Manager in mag. Init needs om to be set
 * already, because it copies mag from om and then sets the state id, builds the physics body,
 * names and colors the sprites by script id, and enters the standard state. Each frame, _Update
 * runs speed timers, physics, liquid crossing and position saving while om allows updating and the
 * object is on display; otherwise it asks om to check for removal.
 */
using UnityEngine;



public class Objects__Square : MyBehaviour
{
	public Manager mag;
	public Objects__Main om;
	public __State __state = new __State();





	[System.NonSerialized] public string sprite_Name = "Objects_Square";
	public _Physics _physics = new _Physics();
	





	// *━———————————— Initialize ————————————━*


	public void Init(int Direction)
	{
		mag = om.mag;
		Init_State();
		Init_Physics();
		Init_Sprite();
		om.Direction_Init(Direction);
		// The effect offset reads the collider of om.phy, so it must come after Init_Physics has
		// built that body.
		Set(ref om._effect.position_Y_Offset, om.phy.collider.middle);
		State_Standard();
	}


	void Init_Sprite()
	{
		Actives(om.objs, true, 0, -1);

		// Every sprite name starts as the base name, then the first two get the back and front
		// suffixes.
		Sets(ref om.sprite_Names, sprite_Name);
		String_Add(ref om.sprite_Names[0], str_Back);
		String_Add(ref om.sprite_Names[1], str_Front);

		Sprites_Refresh(ref om.sprites, om.sprite_Names, 0, 0, 0);
		om._Sprite_Depth_Array(_Sprite.depth.objects_Back);


		// colors

		int Id = om.script_Id;

		// A script id matching none of these branches leaves the sprite colors as they are.
		if (Id == _Objects.id._object.square.red)
		{
			om._Sprite_Color
			(_Palette._red._3, _Palette._red._2);
		}

		else if (Id == _Objects.id._object.square.orange_A)
		{
			om._Sprite_Color
			(_Palette._orange.a._3, _Palette._orange.a._2);
		}

		else if (Id == _Objects.id._object.square.orange_B)
		{
			om._Sprite_Color
			(_Palette._orange.b._3, _Palette._orange.b._2);
		}

		else if (Id == _Objects.id._object.square.yellow)
		{
			om._Sprite_Color
			(_Palette._yellow._3, _Palette._yellow._1);
		}

		else if (Id == _Objects.id._object.square.green_A)
		{
			om._Sprite_Color
			(_Palette._green.a._3, _Palette._green.a._2);
		}

		else if (Id == _Objects.id._object.square.green_B)
		{
			om._Sprite_Color
			(_Palette._green.b._3, _Palette._green.b._2);
		}

		else if (Id == _Objects.id._object.square.blue)
		{
			om._Sprite_Color
			(_Palette._blue.b._3, _Palette._blue.b._2);
		}

		else if (Id == _Objects.id._object.square.purple)
		{
			om._Sprite_Color
			(_Palette._purple.b._2_5, _Palette._purple.b._1_5);
		}

		else if (Id == _Objects.id._object.square.pink)
		{
			om._Sprite_Color
			(_Palette._pink.b._2, _Palette._pink.b._1);
		}

		else if (Id == _Objects.id._object.square.brown_B)
		{
			om._Sprite_Color
			(_Palette._brown.b._3, _Palette._brown.b._2);
		}

		else if (Id == _Objects.id._object.square.black)
		{
			om._Sprite_Color
			(_Palette._grey._85, _Palette._grey._75);
		}

		else if (Id == _Objects.id._object.square.white)
		{
			om._Sprite_Color
			(_Palette._grey._20, _Palette.white);
		}
	}






	// *━———————————— States ————————————━*


	void Init_State()
	{
		// The standard state id starts from the manager's shared standard id; Order takes both by
		// reference, so either may change.
		int Limit = mag.objects._states.id.standard; Order(ref Limit, ref __state.id.standard);
	}

	public void State_Standard()
	{
		Set(ref om.state, __state.id.standard);
	}


	/// <summary>
	/// Carrying changes no state, so om.state keeps its previous value.
	/// </summary>
	public void State_Carry()
	{
	}


	public void State_Pick_Down()
	{
		State_Standard();
	}


	public void State_Throw()
	{
		State_Standard();
	}






	// *━———————————— Run ————————————━*


	public void _Update()
	{
		if (om.Term_Update())
		{
			if (om.Term_Is_Display(false))
			{
				om.Speed_Add_Zero();
				om.Speed_Add_Timer();
				Physics();
				State_Renew();
				om.Position_Save(false);
			}

			else
			{
				om.Display_Outside_Check_Remove();
				return;
			}
		}
	}






	// *━———————————— Physics ————————————━*


	void Init_Physics()
	{
		mag.physics._New
		(ref om.phy,
		UnityEngine.Vector2.zero,
		_physics.size, _physics.size,
		_Objects.objects[om.script_Id].position_Pivot_Type);
	}


	void Physics()
	{
		// Physics_Prev and the later Physics_Update run even when Term_Physics is false, so
		// friction or gravity still applies that frame.
		om.Physics_Prev();

		if (om.Term_Physics())
		{
			om.Physics_Prev_Liquid();
			om.Physics_Liquid_Speed_Offset();
			om.Physics_Speed_Limit();
			om.Physics_Slope();
			om.Physics_Check();
			// This runs after Physics_Check, so the conveyor, border and ground results it reads
			// come from this frame.
			Physics_After();
		}

		Physics_Update();
	}


	void Physics_After()
	{
		if (om.phy.interact.conveyor.contact)
		{
			om.Speed_Zero();
		}

		if (mag.physics.Term_Border_Bounce_Horizontal(om.phy))
		{
			om.Speed_Zero_X();
		}


		// gravity

		om.Speed_Y_Heading(_physics.speed.fall);
		om.Speed_Y_Grounding();


		// bounce

		if (mag.physics.Term_Border_Bounce(om.phy))
		{
			Sound_Play();
		}
	}


	void Physics_Update()
	{
		// A body touching ground gets friction 500; otherwise gravity 250 accelerates it down to
		// the fall limit of -300.
		if (om.phy.contact.bottom)
		{ Friction_Update(); } else { Gravity_Update(); }
	}


	void Friction_Update()
	{
		mag.physics.Friction_Run
		(ref om.phy, _physics.speed.friction);
	}


	void Gravity_Update()
	{
		mag.physics.Gravity_Run
		(ref om.phy, _physics.speed.gravity,
		_physics.speed.fall_limit);
	}






	// *━———————————— Process ————————————━*


	void State_Renew()
	{
		om.Objects_Liquid_Across();
	}


	void Sound_Play()
	{
		if
		(mag.camera.Term__Display
		(om.phy.position.world, display_Offset_Standard))
		{
			mag.sound.Ball();
		}
	}






	// *━———————————— Class ————————————━*


	// states

	public class __State
	{
		public Id id = new Id();


		// classes

		public class Id
		{
			public int standard;
		}
	}


	// physics

	public class _Physics
	{
		/// <summary>
		/// The same size is passed as both width and height, which makes the body a 10 by 10
		/// square.
		/// </summary>
		public readonly float size = 10;
		public Speed speed = new Speed();


		// classes

		public class Speed
		{
			public readonly float heading = -10;
			public readonly float friction = 500;
			public readonly float fall = -130;
			public readonly float fall_limit = -300;
			public readonly float gravity = 250;
		}
	}
}
