/*
 * Sets up and simulates a throwable ball object (plain ball, soccer ball, basketball or gacha
 * ball) on top of the Objects__Main host held in om. Init must run first: it takes mag from the
 * host, fills the state id, copies one kind's tuning values into the working _physics fields,
 * creates the physics body, and picks sprites, colours and sizes by script id. Each frame _Update
 * runs Physics only while the host allows updating and the object is displayed. Physics runs the
 * host's physics steps, then this class's bounce handling, then friction, slope sliding or
 * gravity, and the pivot rotation, all reading the shared om.phy body.
 */
using UnityEngine;

public class Objects__Ball : MyBehaviour
{
    /// <summary>
    /// Null until Init copies it from om.mag. Every method below reads mag.objects or mag.physics,
    /// so none of them may run before Init.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Host object, never assigned in this class. It must be set, with its own mag, before Init is
    /// called.
    /// </summary>
    public Objects__Main om;

	/// <summary>
	/// Holds the state id that State_Standard writes into om.state. Init_State fills it.
	/// </summary>
	public States states = new States();
    public class States
    {
        public Id id = new Id();
        public class Id
        {
            public int standard;
        }
    }

    /// <summary>
    /// Base sprite names. Init_Sprite copies one of them into om.sprite_Names and may append
    /// suffixes to the copies, so these strings themselves stay unchanged.
    /// </summary>
    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    public class _Sprite_Name
    {
        public string ball = "Objects_Ball";
        public string soccer = "Objects_Soccer";
        public string basketball = "Objects_Basketball";
        public string gacha_Ball = "Objects_Gacha_Ball";
    }

	public Sprite sprite = new Sprite();
	/// <summary>
	/// Inside this class the name Sprite means this nested type, not UnityEngine.Sprite. size is
	/// the working value and sizes holds one value per kind.
	/// </summary>
	public class Sprite
	{
		public int size = 10;
		public Sizes sizes = new Sizes();
		public class Sizes
		{
			public int ball = 10;
			public int soccer = 10;
			public int basketball = 13;
			public int gacha_Ball = 7;
		}
	}

	public _Physics _physics = new _Physics();
	/// <summary>
	/// The top-level fields are the working values read by Physics_After, Physics_Update and
	/// Slope_Update. Init_Physics overwrites them from one of the four nested kind objects, so
	/// these defaults remain only for a script id that matches no kind.
	/// </summary>
	public class _Physics
	{
		public float size = 10;
		public float friction = 100;
		public float gravity = 200;
		public float fall_limit = -300;
        public float bounce_Min = 10;
        public float heading = -10;
        public float fall_Speed = -130;

        /// <summary>
        /// Used by both bounce paths in Physics_After. For example, a horizontal speed of 40
        /// against a bouncing wall becomes -30.
        /// </summary>
        public float bounce_Decelerate_Rate = 0.75f;

        public Slope slope = new Slope();
        public class Slope
		{
			public Bounce bounce = new Bounce();
			public class Bounce
			{
				public Speed speed = new Speed();
				public class Speed
				{
					/// <summary>
					/// Vertical speed given after a slope bounce when the horizontal speed before
					/// the bounce was exactly zero.
					/// </summary>
					public float y_Min = 10;
				}
			}
			public Slide slide = new Slide();
			public class Slide
			{
				public Speed speed = new Speed();
				public class Speed
				{
					/// <summary>
					/// Slope_Update adds accelerate through TiMe to speed.x each update. max bounds
					/// the slide speed in either direction.
					/// </summary>
					public float accelerate = 80;
					public float max = 300;
				}
			}
		}

        /// <summary>
        /// Multiplied by speed.x in Physics_Update to get the pivot's angle step.
        /// </summary>
        public float rotate_Rate = 20;



        public Ball ball = new Ball();
        /// <summary>
        /// Source values for plain balls. Every field but size is readonly, so these values can
        /// only change in this declaration.
        /// </summary>
        public class Ball
		{
            public float size = 10;
            public readonly float friction = 100;
            public readonly float gravity = 200;
            public readonly float fall_limit = -300;
            public readonly float bounce_Min = 10;
            public readonly float heading = -10;
            public readonly float fall_Speed = -130;

            public readonly float bounce_Decelerate_Rate = 0.75f;

            public Slope slope = new Slope();
			public class Slope
			{
				public Bounce bounce = new Bounce();
				public class Bounce
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float y_Min = 10;
					}
				}
				public Slide slide = new Slide();
				public class Slide
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float accelerate = 80;
						public readonly float max = 300;
					}
				}
			}

            public readonly float rotate_Rate = 20;
        }

        public Soccer soccer = new Soccer();
        public class Soccer
		{
            public float size = 10;
            public readonly float friction = 100;
            public readonly float gravity = 200;
            public readonly float fall_limit = -300;
            public readonly float bounce_Min = 10;
            public readonly float heading = -10;
            public readonly float fall_Speed = -130;

            public readonly float bounce_Decelerate_Rate = 0.75f;

            public Slope slope = new Slope();
			public class Slope
			{
				public Bounce bounce = new Bounce();
				public class Bounce
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float y_Min = 10;
					}
				}
				public Slide slide = new Slide();
				public class Slide
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float accelerate = 80;
						public readonly float max = 300;
					}
				}
			}

            public readonly float rotate_Rate = 20;
        }

        public Basketball basketball = new Basketball();
        public class Basketball
		{
            public float size = 13;
            public readonly float friction = 100;
            public readonly float gravity = 200;
            public readonly float fall_limit = -300;
            public readonly float bounce_Min = 10;
            public readonly float heading = -10;
            public readonly float fall_Speed = -130;

            public readonly float bounce_Decelerate_Rate = 0.75f;

            public Slope slope = new Slope();
			public class Slope
			{
				public Bounce bounce = new Bounce();
				public class Bounce
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float y_Min = 10;
					}
				}
				public Slide slide = new Slide();
				public class Slide
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float accelerate = 80;
						public readonly float max = 300;
					}
				}
			}

            public readonly float rotate_Rate = 20;
        }

        public Gacha_Ball gacha_Ball = new Gacha_Ball();
        /// <summary>
        /// Differs from the other kinds in size 7, friction 600, gravity 400, bounce_Min 15 and
        /// rotate_Rate 5.
        /// </summary>
        public class Gacha_Ball
		{
            public float size = 7;
            public readonly float friction = 600;
            public readonly float gravity = 400;
            public readonly float fall_limit = -300;
            public readonly float bounce_Min = 15;
            public readonly float heading = -10;
            public readonly float fall_Speed = -130;

            public readonly float bounce_Decelerate_Rate = 0.75f;

            public Slope slope = new Slope();
			public class Slope
			{
				public Bounce bounce = new Bounce();
				public class Bounce
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float y_Min = 10;
					}
				}
				public Slide slide = new Slide();
				public class Slide
				{
					public Speed speed = new Speed();
					public class Speed
					{
						public readonly float accelerate = 80;
						public readonly float max = 300;
					}
				}
			}

            public readonly float rotate_Rate = 5;
        }
    }

    /// <summary>
    /// The order of steps matters. mag must be set before the three Init calls, because each of
    /// them reads mag.objects. Init_Physics must run before the effect offset below, because that
    /// offset is Half(_physics.size): 13 for a basketball, 7 for a gacha ball. Direction is passed
    /// straight to the host.
    /// </summary>
    public void Init (int Direction)
	{
        mag = om.mag;

		Init_State();
		Init_Physics();
		Init_Sprite();

        om.Direction_Init(Direction);
        Set(ref om._effect.position_Y_Offset, Half(_physics.size));

        State_Standard();
	}

    /// <summary>
    /// Chooses sprites by the script id's kind. A plain ball builds two names from one base, one
    /// with str_Back and one with str_Front. A soccer ball and a basketball use only object 0. A
    /// gacha ball uses three names: str_White, then colour-back and colour-front. An id that
    /// matches no kind changes no sprite here but still reaches the shared steps at the end.
    /// </summary>
    void Init_Sprite()
    {
        int so_id = om.script_Id;

        if (mag.objects.Term_Script_Id_Ball_Ball(so_id))
        {
            Actives(om.objs, false, 0, -1);
            Actives(om.objs, true, 0, 1);

            Sets(ref om.sprite_Names, _sprite_Name.ball);
            String_Add(ref om.sprite_Names[0], str_Back);
            String_Add(ref om.sprite_Names[1], str_Front);

            Sprites_Refresh(ref om.sprites, om.sprite_Names, 0, 0, 0);

            // Each id gets a pair of palette colours. Because there is no final else, an id
            // outside this list keeps whatever colour the sprites already had.
            if (so_id == _Objects.id._object.ball.red)
            {
                om._Sprite_Color(_Palette._red._3, _Palette._red._1);
            }
            else if (so_id == _Objects.id._object.ball.orange_A)
            {
                om._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._1);
            }
            else if (so_id == _Objects.id._object.ball.orange_B)
            {
                om._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._1_5);
            }
            else if (so_id == _Objects.id._object.ball.yellow)
            {
                om._Sprite_Color(_Palette._yellow._3, _Palette._yellow._0_5);
            }
            else if (so_id == _Objects.id._object.ball.green_A)
            {
                om._Sprite_Color(_Palette._green.a._3, _Palette._green.a._1);
            }
            else if (so_id == _Objects.id._object.ball.green_B)
            {
                om._Sprite_Color(_Palette._green.b._3, _Palette._green.b._1);
            }
            else if (so_id == _Objects.id._object.ball.blue)
            {
                om._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._1);
            }
            else if (so_id == _Objects.id._object.ball.purple)
            {
                om._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1);
            }
            else if (so_id == _Objects.id._object.ball.pink)
            {
                om._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._0_5);
            }
            else if (so_id == _Objects.id._object.ball.brown_B)
            {
                om._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._1);
            }
            else if (so_id == _Objects.id._object.ball.black)
            {
                om._Sprite_Color(_Palette._grey._85, _Palette._grey._65);
            }
            else if (so_id == _Objects.id._object.ball.white)
            {
                om._Sprite_Color(_Palette._grey._10, _Palette.white);
            }

            // sprite.size is set here, after the colours, and is read by the shared size and pivot
            // steps below.
            Set(ref sprite.size, sprite.sizes.ball);
        }
        else if (mag.objects.Term_Script_Id_Soccer(so_id))
        {
            Actives(om.objs, false, 0, -1);
            Active(om.objs[0], true);

            Set(ref om.sprite_Names[0], _sprite_Name.soccer);

            Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0]);

            Set(ref sprite.size, sprite.sizes.soccer);

            om._Sprite_Color(_Palette.white);
        }
        else if (mag.objects.Term_Script_Id_Basketball(so_id))
        {
            Actives(om.objs, false, 0, -1);
            Active(om.objs[0], true);

            Set(ref om.sprite_Names[0], _sprite_Name.basketball);

            Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0]);

            Set(ref sprite.size, sprite.sizes.basketball);

            om._Sprite_Color(_Palette.white);
        }
        else if (mag.objects.Term_Script_Id_Gacha_Ball(so_id))
        {
            Actives(om.objs, true, 0, -1);

            Sets(ref om.sprite_Names, _sprite_Name.gacha_Ball);
            String_Add(ref om.sprite_Names[0], str_White);
            String_Add(ref om.sprite_Names[1], str_Color + str_Back);
            String_Add(ref om.sprite_Names[2], str_Color + str_Front);

            Sprites_Refresh(ref om.sprites, om.sprite_Names, 0, 0, 0);

            // Every sprite is first set to white, then the listed ids apply a colour pair with the
            // extra argument c = 1. A gacha id outside the list stays white.
            om._Sprite_Color(_Palette.white);

            int c = 1;

            if (so_id == _Objects.id._object.gacha_Ball.red)
            {
                om._Sprite_Color(_Palette._red._4, _Palette._red._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.orange_A)
            {
                om._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.orange_B)
            {
                om._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.yellow)
            {
                om._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.green_A)
            {
                om._Sprite_Color(_Palette._green.a._4, _Palette._green.a._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.green_B)
            {
                om._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.greenblue)
            {
                om._Sprite_Color(_Palette._greenblue._4, _Palette._greenblue._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.blue_A)
            {
                om._Sprite_Color(_Palette._blue.a._4, _Palette._blue.a._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.blue_B)
            {
                om._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.purple)
            {
                om._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2_25, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.pink)
            {
                om._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._2, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.brown_B)
            {
                om._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.grey)
            {
                om._Sprite_Color(_Palette._grey._65, _Palette._grey._55, c);
            }
            else if (so_id == _Objects.id._object.gacha_Ball.black)
            {
                om._Sprite_Color(_Palette._grey._90, _Palette._grey._85, c);
            }

            Set(ref sprite.size, sprite.sizes.gacha_Ball);
        }

        // These steps run for every kind. An unmatched id uses the default sprite size of 10, so
        // the pivot is raised by Half(10).
        om._Sprite_Depth_Array(_Sprite.depth.objects_Back);

        om._Sprite_Size_Array(sprite.size);
        PosSetY(om.pivot, Half(sprite.size));
    }

    /// <summary>
    /// The value is first copied into a local, so anything Order does to c is never written back to
    /// mag.objects._states.
    /// </summary>
    void Init_State()
    {
        int c = mag.objects._states.id.standard;

        Order(ref c, ref states.id.standard);
    }

    /// <summary>
    /// Writes the saved standard id into the host's state.
    /// </summary>
    public void State_Standard()
    {
        Set(ref om.state, states.id.standard);
    }

    /// <summary>
    /// Only zeroes the pivot's rotation, so a carried ball shows upright. It does not change
    /// om.state.
    /// </summary>
    public void State_Carry()
    {
        AngleZero(om.pivot);
    }

    /// <summary>
    /// Picking a ball down and throwing it both just return it to the standard state.
    /// </summary>
    public void State_Pick_Down()
    {
        State_Standard();
    }

    public void State_Throw()
    {
        State_Standard();
    }

	/// <summary>
	/// The displayed branch runs the host's speed steps, then Physics, then saves the position. An
	/// object that is not displayed only goes to the host's outside-display removal check.
	/// </summary>
	public void _Update()
	{
		if (om.Term_Update())
		{
			if (om.Term_Is_Display(false))
			{
                om.Speed_Add_Zero();
                om.Speed_Add_Timer();

                Physics ();

                om.Position_Save(false);
            }
			else
			{
                om.Display_Outside_Check_Remove();
			}
		}
	}

    /// <summary>
    /// Each branch copies the same twelve values from one kind object into the working _physics
    /// fields. Adding a tuning field means adding a line to all four branches. A script id that
    /// matches no kind keeps the defaults.
    /// </summary>
    void Init_Physics()
    {
        int so_id = om.script_Id;

        if (mag.objects.Term_Script_Id_Ball_Ball(so_id))
        {
            Set(ref _physics.size, _physics.ball.size);
            Set(ref _physics.friction, _physics.ball.friction);
            Set(ref _physics.gravity, _physics.ball.gravity);
            Set(ref _physics.fall_limit, _physics.ball.fall_limit);
            Set(ref _physics.bounce_Min, _physics.ball.bounce_Min);
            Set(ref _physics.heading, _physics.ball.heading);
            Set(ref _physics.fall_Speed, _physics.ball.fall_Speed);
            Set(ref _physics.bounce_Decelerate_Rate, _physics.ball.bounce_Decelerate_Rate);
            Set(ref _physics.slope.bounce.speed.y_Min, _physics.ball.slope.bounce.speed.y_Min);
            Set(ref _physics.slope.slide.speed.accelerate, _physics.ball.slope.slide.speed.accelerate);
            Set(ref _physics.slope.slide.speed.max, _physics.ball.slope.slide.speed.max);
            Set(ref _physics.rotate_Rate, _physics.ball.rotate_Rate);
        }
        else if (mag.objects.Term_Script_Id_Soccer(so_id))
        {
            Set(ref _physics.size, _physics.soccer.size);
            Set(ref _physics.friction, _physics.soccer.friction);
            Set(ref _physics.gravity, _physics.soccer.gravity);
            Set(ref _physics.fall_limit, _physics.soccer.fall_limit);
            Set(ref _physics.bounce_Min, _physics.soccer.bounce_Min);
            Set(ref _physics.heading, _physics.soccer.heading);
            Set(ref _physics.fall_Speed, _physics.soccer.fall_Speed);
            Set(ref _physics.bounce_Decelerate_Rate, _physics.soccer.bounce_Decelerate_Rate);
            Set(ref _physics.slope.bounce.speed.y_Min, _physics.soccer.slope.bounce.speed.y_Min);
            Set(ref _physics.slope.slide.speed.accelerate, _physics.soccer.slope.slide.speed.accelerate);
            Set(ref _physics.slope.slide.speed.max, _physics.soccer.slope.slide.speed.max);
            Set(ref _physics.rotate_Rate, _physics.soccer.rotate_Rate);
        }
        else if (mag.objects.Term_Script_Id_Basketball(so_id))
        {
            Set(ref _physics.size, _physics.basketball.size);
            Set(ref _physics.friction, _physics.basketball.friction);
            Set(ref _physics.gravity, _physics.basketball.gravity);
            Set(ref _physics.fall_limit, _physics.basketball.fall_limit);
            Set(ref _physics.bounce_Min, _physics.basketball.bounce_Min);
            Set(ref _physics.heading, _physics.basketball.heading);
            Set(ref _physics.fall_Speed, _physics.basketball.fall_Speed);
            Set(ref _physics.bounce_Decelerate_Rate, _physics.basketball.bounce_Decelerate_Rate);
            Set(ref _physics.slope.bounce.speed.y_Min, _physics.basketball.slope.bounce.speed.y_Min);
            Set(ref _physics.slope.slide.speed.accelerate, _physics.basketball.slope.slide.speed.accelerate);
            Set(ref _physics.slope.slide.speed.max, _physics.basketball.slope.slide.speed.max);
            Set(ref _physics.rotate_Rate, _physics.basketball.rotate_Rate);
        }
        else if (mag.objects.Term_Script_Id_Gacha_Ball(so_id))
        {
            Set(ref _physics.size, _physics.gacha_Ball.size);
            Set(ref _physics.friction, _physics.gacha_Ball.friction);
            Set(ref _physics.gravity, _physics.gacha_Ball.gravity);
            Set(ref _physics.fall_limit, _physics.gacha_Ball.fall_limit);
            Set(ref _physics.bounce_Min, _physics.gacha_Ball.bounce_Min);
            Set(ref _physics.heading, _physics.gacha_Ball.heading);
            Set(ref _physics.fall_Speed, _physics.gacha_Ball.fall_Speed);
            Set(ref _physics.bounce_Decelerate_Rate, _physics.gacha_Ball.bounce_Decelerate_Rate);
            Set(ref _physics.slope.bounce.speed.y_Min, _physics.gacha_Ball.slope.bounce.speed.y_Min);
            Set(ref _physics.slope.slide.speed.accelerate, _physics.gacha_Ball.slope.slide.speed.accelerate);
            Set(ref _physics.slope.slide.speed.max, _physics.gacha_Ball.slope.slide.speed.max);
            Set(ref _physics.rotate_Rate, _physics.gacha_Ball.rotate_Rate);
        }

        // The body is created at Vector2.zero, square with side _physics.size, using the pivot
        // type stored for this script id. Only friction, gravity, fall_limit and bounce_Min are
        // handed on to the host's physics values.
        mag.physics._New(ref om.phy, Vector2.zero, _physics.size, _physics.size, _Objects.objects[om.script_Id].position_Pivot_Type);

        Set(ref om._physics.friction, _physics.friction);
        Set(ref om._physics.gravity, _physics.gravity);
        Set(ref om._physics.fall_limit, _physics.fall_limit);
        Set(ref om._physics.bounce_Min, _physics.bounce_Min);
    }

    /// <summary>
    /// Physics_Prev and Physics_Update run on every call. Only the middle block depends on
    /// Term_Physics, so gravity, friction, sliding and rotation still apply when it returns false.
    /// </summary>
    void Physics()
    {
        om.Physics_Prev();

        if (om.Term_Physics())
        {
            om.Physics_Prev_Liquid();
            om.Physics_Liquid_Speed_Offset();

            om.Physics_Speed_Limit();

            om.Physics_Slope();

            om.Physics_Check();

            Physics_After();

            Physics_State_Renew();
        }

        Physics_Update();
    }

    /// <summary>
    /// Conveyor contact zeroes speed first. With bounce_Min 10, a zero speed fails both
    /// Term_Bounce_Speed checks, so no bounce and no sound follow.
    /// </summary>
    void Physics_After()
    {
        if (om.phy.interact.conveyor.contact)
        {
            om.Speed_Zero();
        }

        // A border bounce is handled only when at least one axis is faster than bounce_Min. Off a
        // slope, each axis over the limit is reversed and scaled. For example, speed (40, 5) with
        // bounce_Min 10 against a horizontal border becomes (-30, 5).
        if (mag.physics.Term_Border_Bounce(om.phy) && Term_Bounce_Speed())
        {
            if (!(mag.physics.Term_Contact_Slope(om.phy)))
            {
                if (mag.physics.Term_Border_Bounce_Horizontal (om.phy) && Term_Bounce_Speed_X())
                {
                    Set(ref om.phy.speed.x, Opposite(om.phy.speed.x * _physics.bounce_Decelerate_Rate));
                }

                if (mag.physics.Term_Border_Bounce_Vertical (om.phy) && Term_Bounce_Speed_Y())
                {
                    Set(ref om.phy.speed.y, Opposite(om.phy.speed.y * _physics.bounce_Decelerate_Rate));
                }
            }
            else
            {
                // On a slope the axes are swapped, and both old values are saved before either is
                // written. For example, with (20, -40) and rate 0.75, y becomes 15, and x becomes
                // -30, or 30 if the left border bounces.
                float prev_x = om.phy.speed.x;
                float prev_y = om.phy.speed.y;

                Set(ref om.phy.speed.y, prev_x * _physics.bounce_Decelerate_Rate);

                // Keeps the new vertical speed upward: zero becomes y_Min and a negative value is
                // flipped.
                if (om.phy.speed.y == 0)
                {
                    Set(ref om.phy.speed.y, _physics.slope.bounce.speed.y_Min);
                }
                else if (om.phy.speed.y < 0)
                {
                    Set(ref om.phy.speed.y, Opposite(om.phy.speed.y));
                }

                Set(ref om.phy.speed.x, prev_y * _physics.bounce_Decelerate_Rate);

                if (Term_Bounce_Slope_X_Opposite())
                {
                    Set(ref om.phy.speed.x, Opposite(om.phy.speed.x));
                }
            }

            // The sound is skipped when the body touched a conveyor from below at the previous
            // timing.
            if (!(om.phy.interact.conveyor.contacts[mag.physics._timeing.prev].down))
            {
                Sound_Play ();
            }
        }
    }

    void Physics_State_Renew()
    {
        om.Objects_Liquid_Across();
    }

    /// <summary>
    /// Grounded: the host's grounded routine runs with bounce_Min, then friction on flat ground or
    /// Slope_Update on a slope. Airborne: gravity only.
    /// </summary>
    void Physics_Update()
    {
        if (om.phy.contact.bottom)
        {
            mag.physics.Grounded_Speed_Y_Zero(ref om.phy, _physics.bounce_Min);

            if (!mag.physics.Term_Contact_Slope(om.phy))
            {
                om.Physics_Friction();
            }
            else
            {
                Slope_Update();
            }
        }
        else
        {
            om.Physics_Gravity ();
        }

        // The angle step is TiMe(speed.x * rotate_Rate) times the negated pivot ScaleX, so the
        // turn direction follows the facing. For example, speed.x 30 with rotate_Rate 20 passes
        // 600 to TiMe.
        if (om.phy.speed.x != 0)
        {
            AngleAdd(om.pivot, TiMe(om.phy.speed.x * _physics.rotate_Rate) * Opposite(ScaleX(om.pivot)));
        }
    }

    /// <summary>
    /// True when either axis is over the limit. A speed exactly equal to bounce_Min does not count.
    /// </summary>
    bool Term_Bounce_Speed()
    {
        if (Term_Bounce_Speed_X() || Term_Bounce_Speed_Y())
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    bool Term_Bounce_Speed_X()
    {
        if (Mathf.Abs(om.phy.speed.x) > _physics.bounce_Min)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    bool Term_Bounce_Speed_Y()
    {
        if (Mathf.Abs(om.phy.speed.y) > _physics.bounce_Min)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True when the new horizontal speed points toward a side whose border bounces. A zero speed
    /// always gives false.
    /// </summary>
    bool Term_Bounce_Slope_X_Opposite ()
    {
        if (om.phy.speed.x > 0 && om.phy.border.right.bounce)
        {
            return true;
        }
        else if (om.phy.speed.x < 0 && om.phy.border.left.bounce)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// When the slope changes, only friction applies. On full slope contact nothing is added.
    /// Otherwise a left contact speeds x toward -max and a right contact toward +max, and left is
    /// checked first.
    /// </summary>
    void Slope_Update ()
    {
        if (om.phy.slope.change)
        {
            om.Physics_Friction();
        }
        else if (!(mag.physics.Term_Contact_Slope_Full(om.phy)))
        {
            if (om.phy.slope.left.contact)
            {
                // The guard skips acceleration once speed.x is at or past -max. For example, -350
                // after a fall is left unchanged, because -350 > -300 is false.
                if (om.phy.speed.x > Opposite(_physics.slope.slide.speed.max))
                {
                    om.phy.speed.x -= TiMe(_physics.slope.slide.speed.accelerate);
                    Check_Limit_Smaller(ref om.phy.speed.x, Opposite(_physics.slope.slide.speed.max));
                }
            }
            else if (om.phy.slope.right.contact)
            {
                if (om.phy.speed.x < _physics.slope.slide.speed.max)
                {
                    om.phy.speed.x += TiMe(_physics.slope.slide.speed.accelerate);
                    Check_Limit_Bigger(ref om.phy.speed.x, _physics.slope.slide.speed.max);
                }
            }
        }
    }

    /// <summary>
    /// Gacha balls use their own sound effect. Every other kind shares the ball sound.
    /// </summary>
    void Sound_Play()
    {
        if (mag.objects.Term_Script_Id_Gacha_Ball(om.script_Id))
        {
            om.Sound_Play(_Sound._id.se.gacha_Ball);
        }
        else
        {
            om.Sound_Play(_Sound._id.se.ball);
        }
    }
}
