/*
 * Drives a character's ground-state visuals and audio: idle arm sway, run and dash sprite frames
 * with held-object offsets, stun transition checks, fart effect placement and surface-dependent
 * footsteps. Tuning values sit in nested classes, each with a single instance field, and Init must
 * run before the idle type values or the dash slash curve are relied on. The idle Setup and Run
 * pairs share state only through ref parameters the caller owns: Setup resets the timer, picks an
 * animation type from the body dressing and builds curves, and Run advances the timer and
 * evaluates them. Sprite runners advance a step counter on a timer, turn it into a zero-based
 * index into image tables and bounds-check it first. Footsteps flow from a gate on contact, liquid
 * and timer, to a choice of sound family by body and then tile material, to a final pick of
 * variant 1 or 2 by step.
 */
using UnityEngine;

public class Character__State__Standard__Ground : MyBehaviour
{
	/// <summary>
	/// Central manager reached for effects, sound, physics, tiles, dressing, objects and character
	/// state ids; most lookups in this class go through it.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Only Run_Carry_Objects_Position reads this, for its carry offsets; the throw-charge and
	/// dash-carry offsets come from mag.character.part instead.
	/// </summary>
	public Character__Manager chr;
	/// <summary>
	/// Used only for handheld.Transform in Run__Handheld.
	/// </summary>
	public Character__Sprite sprite;
	/// <summary>
	/// Supplies the state predicates used by the stun and dash checks.
	/// </summary>
	public Character__State__Term term;

	#region 初期化
	/// <summary>
	/// The two calls write separate fields, so their order does not matter, but both must finish
	/// before any idle setup or dash slash use.
	/// </summary>
	public void Init()
	{
		Idle__Init();
		
		Dash__Init();
	}
	#endregion

	#region 待機
	public class _Idle
	{
		public Animation animation = new Animation();

		public class Animation
		{
			/// <summary>
			/// Serves both as the time of the last keyframe of every sway curve and as the limit
			/// passed to Term_Timer in both Run methods, so changing it moves the curve length and
			/// the timer span together.
			/// </summary>
			public readonly float time = 2.0f;

			public Offset offset = new Offset();
			public class Offset
			{
				public Angle angle = new Angle();
				
				public class Angle
				{
					/// <summary>
					/// Sway offset for the upper-arm roots in the standard and pocket types; slim
					/// is the offset for the lower-arm roots in the slim type.
					/// </summary>
					public readonly float standard = 5f;
					
					public readonly float slim = 10f;
				}
			}
			
			public Type type = new Type();
			
			/// <summary>
			/// These ints get their values from Idle__Init, not from initializers; before Init runs
			/// all five are 0, so every type compares equal and Setup's standard branch matches
			/// whatever the body asks for.
			/// </summary>
			public class Type
			{
				public int standard;
				public int droop;
				public int pocket;
				public int slim;
				public int kimono;
			}
		}
	}

	public _Idle _idle = new _Idle();

	private void Idle__Init()
	{
		// The counter starts at -1 and is shared by ref across all five Order calls, so the value
		// each type field ends up with depends on this call order; inserting or reordering a line
		// shifts the later ones.
		int count = -1;
		Order(ref count, ref _idle.animation.type.standard);
		Order(ref count, ref _idle.animation.type.droop);
		Order(ref count, ref _idle.animation.type.pocket);
		Order(ref count, ref _idle.animation.type.slim);
		Order(ref count, ref _idle.animation.type.kimono);
	}

	/// <summary>
	/// Two distinct body idle values, droop standard and droop close, both map onto the single
	/// droop animation type.
	/// </summary>
	private bool Term__Idle__Droop(int Idle)
	{
		if (Idle == _Dressing._body.idle.droop.standard ||
			Idle == _Dressing._body.idle.droop.close)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Resets Timer, chooses Animation from the body dressing's idle value, then builds sway curves
	/// from the current pose. Only standard and pocket (upper-arm roots) and slim (lower-arm roots)
	/// get curves. Droop and kimono set Animation but leave all four curve refs unchanged, and Run
	/// animates nothing for them. If the body idle matches no branch, Animation keeps whatever
	/// value the caller passed in.
	/// </summary>
	public void Idle__Standard__Animation__Setup
	(Player__Image Image, int[] Dressing_Id,
	ref int Animation, ref float Timer,
	ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Right_Lower,
	ref AnimationCurve Arm_Left_Root, ref AnimationCurve Arm_Left_Lower)
	{
		Zero(ref Timer);
		
		// Dressing_Id is indexed by dressing slot; the body slot holds the id into _Dressing.bodys
		// whose idle value decides the branch below.
		int body_Id = Dressing_Id[_Dressing._type.body];
		int idle = _Dressing.bodys[body_Id].body.idle;
		
		if (idle == _Dressing._body.idle.standard)
		{
			Set(ref Animation, _idle.animation.type.standard);
		}
		else if (Term__Idle__Droop(idle))
		{
			Set(ref Animation, _idle.animation.type.droop);
		}
		else if (idle == _Dressing._body.idle.pocket)
		{
			Set(ref Animation, _idle.animation.type.pocket);
		}
		else if (idle == _Dressing._body.idle.slim)
		{
			Set(ref Animation, _idle.animation.type.slim);
		}
		else if (idle == _Dressing._body.idle.kimono)
		{
			Set(ref Animation, _idle.animation.type.kimono);
		}
		
		float time = _idle.animation.time;

		// Standard and pocket share one curve shape. Each curve starts and ends at the arm's
		// current angle, so the sway returns to its start. For example, a left upper arm at 30
		// with offset 5 gives keys (0, 30), (Half(2.0), 35) and (2.0, 30); the right arm's middle
		// key uses Opposite of the offset instead.
		if
		(
			Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		)
		{
			// The angle is read from the pose at the moment Setup is called, so the sway is
			// anchored to whatever rotation the arm has then, not to a fixed rest angle.
			float angle = AngleZ(Image.arm_Right_Upper_Root);

			Arm_Right_Root = new AnimationCurve
			(
				new Keyframe(0, angle),
				new Keyframe(Half(time), angle + Opposite(_idle.animation.offset.angle.standard)),
				new Keyframe(time, angle)
			);

			angle = AngleZ(Image.arm_Left_Upper_Root);

			Arm_Left_Root = new AnimationCurve
			(
				new Keyframe(0, angle),
				new Keyframe(Half(time), angle + _idle.animation.offset.angle.standard),
				new Keyframe(time, angle)
			);
		}
		else if (Animation == _idle.animation.type.slim)
		{
			float angle = AngleZ(Image.arm_Right_Lower_Root);

			Arm_Right_Lower = new AnimationCurve
			(
				new Keyframe(0, angle),
				new Keyframe(Half(time), angle + Opposite(_idle.animation.offset.angle.slim)),
				new Keyframe(time, angle)
			);

			angle = AngleZ(Image.arm_Left_Lower_Root);

			Arm_Left_Lower = new AnimationCurve
			(
				new Keyframe(0, angle),
				new Keyframe(Half(time), angle + _idle.animation.offset.angle.slim),
				new Keyframe(time, angle)
			);
		}
	}
	
	/// <summary>
	/// Must follow Setup with the same Animation and curve references. A curve that was never built
	/// but is passed for the matching type throws a NullReferenceException on Evaluate. Timer is
	/// advanced through Term_Timer against the idle time before the curves are sampled.
	/// </summary>
	public void Idle__Standard__Animation__Run
	(Player__Image Image, int Animation, ref float Timer,
	AnimationCurve Arm_Right_Root, AnimationCurve Arm_Right_Lower,
	AnimationCurve Arm_Left_Root, AnimationCurve Arm_Left_Lower)
	{
		Term_Timer(ref Timer, _idle.animation.time, true);
		
		if
		(
			Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		)
		{
			// Each call overwrites the root rotation with the sampled value, so anything else that
			// rotates these parts earlier in the same frame is replaced.
			AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
			AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
		}
		else if (Animation == _idle.animation.type.slim)
		{
			AngleSet(Image.arm_Right_Lower_Root, Arm_Right_Lower.Evaluate(Timer));
			AngleSet(Image.arm_Left_Lower_Root, Arm_Left_Lower.Evaluate(Timer));
		}
	}

	/// <summary>
	/// Same type selection as the standard Setup, but it builds only the right-arm curves; the left
	/// arm is neither captured nor animated by the carry pair.
	/// </summary>
	public void Idle_Carry_Animation_Setup
	(Player__Image Image, int[] Dressing_Id,
	ref int Animation, ref float Timer,
	ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Right_Lower)
	{
		Zero(ref Timer);
		
		int body_Id = Dressing_Id[_Dressing._type.body];
		int idle = _Dressing.bodys[body_Id].body.idle;
		
		if (idle == _Dressing._body.idle.standard)
		{
			Set(ref Animation, _idle.animation.type.standard);
		}
		else if (Term__Idle__Droop(idle))
		{
			Set(ref Animation, _idle.animation.type.droop);
		}
		else if (idle == _Dressing._body.idle.pocket)
		{
			Set(ref Animation, _idle.animation.type.pocket);
		}
		else if (idle == _Dressing._body.idle.slim)
		{
			Set(ref Animation, _idle.animation.type.slim);
		}
		else if (idle == _Dressing._body.idle.kimono)
		{
			Set(ref Animation, _idle.animation.type.kimono);
		}
		
		float time = _idle.animation.time;

		if
		(
			Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		)
		{
			float angle = AngleZ(Image.arm_Right_Upper_Root);

			Arm_Right_Root = new AnimationCurve
			(
				new Keyframe(0, angle),
				new Keyframe(Half(time), angle + Opposite(_idle.animation.offset.angle.standard)),
				new Keyframe(time, angle)
			);
		}
		else if (Animation == _idle.animation.type.slim)
		{
			float angle = AngleZ(Image.arm_Right_Lower_Root);

			Arm_Right_Lower = new AnimationCurve
			(
				new Keyframe(0, angle),
				new Keyframe(Half(time), angle + Opposite(_idle.animation.offset.angle.slim)),
				new Keyframe(time, angle)
			);
		}
	}
	
	/// <summary>
	/// Takes only the right-arm curves, so it must be paired with Idle_Carry_Animation_Setup and
	/// not the standard one.
	/// </summary>
	public void Idle_Carry_Animation_Run
	(Player__Image Image, int Animation, ref float Timer,
	AnimationCurve Arm_Right_Root, AnimationCurve Arm_Right_Lower)
	{
		Term_Timer(ref Timer, _idle.animation.time, true);
		
		if
		(
			Animation == _idle.animation.type.standard ||
			Animation == _idle.animation.type.pocket
		)
		{
			AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
		}
		else if (Animation == _idle.animation.type.slim)
		{
			AngleSet(Image.arm_Right_Lower_Root, Arm_Right_Lower.Evaluate(Timer));
		}
	}
	#endregion

	#region スタン
	public class _Stun
	{
		/// <summary>
		/// Not read anywhere in this class.
		/// </summary>
		public readonly float time = 1.0f;
	}

	public _Stun _stun = new _Stun();
	
	/// <summary>
	/// Entry to standard stun is allowed from static idle, static squat or any state
	/// term.standard.Stun__Standard accepts.
	/// </summary>
	public bool Term_To_Stun_Standard(int State)
	{
		if
		(
			term.standard.Idle__Static(State) ||
			term.standard.Squat__Static(State) ||
			term.standard.Stun__Standard(State)
		)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Stage _1 can be entered from static idle, static squat or stage _2, while
	/// Term_To_Stun_Standard_2 allows _2 only from _1, so the two stages can alternate.
	/// </summary>
	public bool Term_To_Stun_Standard_1(int State)
	{
		if
		(
			term.standard.Idle__Static(State) ||
			term.standard.Squat__Static(State) ||
			State == mag.character.state._id.stun.standard._2
		)
		{
			return true;
		}
		
		return false;
	}
	
	public bool Term_To_Stun_Standard_2(int State)
	{
		if (State == mag.character.state._id.stun.standard._1)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Carry version of the stun entry: allowed from carry idle or any state Stun__Carry accepts.
	/// </summary>
	public bool Term_To_Stun_Carry(int State)
	{
		if (term.standard.Idle__Carry(State) || term.standard.Stun__Carry(State))
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// As with the standard stages, _1 comes from carry idle or _2, and _2 comes only from _1.
	/// </summary>
	public bool Term_To_Stun_Carry_1(int State)
	{
		if (term.standard.Idle__Carry(State) || State == mag.character.state._id.stun.carry._2)
		{
			return true;
		}
		
		return false;
	}
	
	public bool Term_To_Stun_Carry_2(int State)
	{
		if (State == mag.character.state._id.stun.carry._1)
		{
			return true;
		}
		
		return false;
	}
	#endregion

	#region ピック
	public class _Pick
	{
		public Sprite sprite = new Sprite();

		public class Sprite
		{
			/// <summary>
			/// Not read anywhere in this class.
			/// </summary>
			public readonly float time = 0.2f;
		}
	}

	public _Pick _pick = new _Pick();
	#endregion

	#region 屁
	public class _Fart
	{
		/// <summary>
		/// Of the fart constants, only effect.position.standard is read in this class; step, time,
		/// charge, shake and interact values are not.
		/// </summary>
		public _Step _step = new _Step();

		public class _Step
		{
			public int charge;
			
			public int shake;
		}

		public _Time _time = new _Time();

		public class _Time
		{
			public readonly float charge = 1f;
			
			public readonly float action = 0.5f;
		}

		public Charge charge = new Charge();

		public class Charge
		{
			public readonly float time_Max = 2f;
			
			public Speed speed = new Speed();

			public class Speed
			{
				public X x = new X();

				public class X
				{
					public readonly float standard = 40f;
					
					public readonly float addition = 200f;
				}
				
				public Y y = new Y();

				public class Y
				{
					public readonly float standard = 40f;
					
					public readonly float addition = 100f;
				}
			}
		}

		public Shake shake = new Shake();

		public class Shake
		{
			/*
			 周期
			 */
			public readonly float time = 0.05f;
			
			public readonly float position_Offset = 0.3f;
		}

		public Effect effect = new Effect();
		
		public class Effect
		{
			public Position position = new Position();

			public class Position
			{
				/// <summary>
				/// Offset from the character used by Squat__Fart__Action__Effect__Position; its x
				/// is multiplied by Direction, so it lands on the opposite side when Direction
				/// flips.
				/// </summary>
				public readonly Vector2 standard = new Vector2(-5f, 2.5f);
				
				public readonly Vector2 charge = new Vector2(-4f, 5.5f);
			}
		}

		public Interact interact = new Interact();

		public class Interact
		{
			public Range range = new Range();

			public class Range
			{
				public readonly Vector2 standard = new Vector2(20f, 10f);
				public readonly Vector2 charge = new Vector2(40f, 15f);
			}
		}
	}

	public _Fart _fart = new _Fart();
	
	/// <summary>
	/// Places the fart effect and its sound at a jittered point and returns that point. For
	/// Position (100, 50), Direction 1 and both jitters 0, x is 100 + (-5 + 0) * 1 = 95 and y is 50
	/// + 2.5 + 0 = 52.5; with Direction -1, x becomes 105. The jitter is added before the multiply,
	/// so it flips with Direction too.
	/// </summary>
	public Vector2 Squat__Fart__Action__Effect__Position(Vector2 Position, int Direction)
	{
		// Both Random.Range calls use the int overload, whose upper bound is exclusive: the x
		// jitter is -2 to 1 and the y jitter is -1 to 1, in whole units.
		float prediction_Random = Random.Range(-2, 2);
		float position_X = Position.x + (_fart.effect.position.standard.x + prediction_Random) * Direction;
		
		float y = Random.Range(-1, 2);
		float position_Y = Position.y + _fart.effect.position.standard.y + y;
		
		Vector2 position = new Vector2(position_X, position_Y);
		// The effect and the sound share the same computed position, and the caller gets that
		// position back.
		mag.effect._Set(mag.effect._id.fart.standard, position, Direction);
		
		mag.sound.Play(_Sound._id.se.fart, position, display_Offset_Standard);

		return position;
	}
	#endregion

	#region 走る
	public class _Run
	{
		public Sprite sprite = new Sprite();

		public class Sprite
		{
			/// <summary>
			/// Upper bound of the run step loop; Run__Handheld and the run image tables are laid
			/// out for steps 1 to 8.
			/// </summary>
			public readonly int step = 8;
		}

		public Sound sound = new Sound();

		public class Sound
		{
			public Footstep footstep = new Footstep();

			public class Footstep
			{
				/// <summary>
				/// The footstep step loops between 1 and 2, which Run__Sound__Footstep__Play_ turns
				/// into variants _1 and _2.
				/// </summary>
				public readonly int step_Max = 2;
				
				public readonly float time = 0.3f;
			}
		}
	}

	public _Run _run = new _Run();
	
	/// <summary>
	/// Called with the step bounds 1 and _run.sprite.step; the step-to-index math in the run body
	/// methods relies on that range.
	/// </summary>
	private void Run__Sprite_Step(ref int Sprite_Step)
    {
        Add_Loop(ref Sprite_Step, 1, _run.sprite.step, 1, 1);
    }

	/// <summary>
	/// Maps eight run steps onto six handheld poses: steps 3 and 7 share one pose, as do 4 and 6.
	/// Any other Step value, including 0, leaves the handheld unchanged.
	/// </summary>
	public void Run__Handheld(ref Player__Image Image, int[] Dressing_Id, int Step)
	{
		if (Step == 1)
		{
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.states.run._1);
		}
		else if (Step == 2)
		{
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.states.run._2);
		}
		else if (Step == 3 || Step == 7)
		{
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.states.run._3);
		}
		else if (Step == 4 || Step == 6)
		{
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.states.run._4);
		}
		else if (Step == 5)
		{
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.states.run._5);
		}
		else if (Step == 8)
		{
			sprite.handheld.Transform(ref Image, Dressing_Id, _Dressing._handheld.states.run._8);
		}
	}
    
    /// <summary>
    /// Time_ is the caller's footstep interval. Because &amp;&amp; short-circuits, the timer and
    /// step only advance while neither liquid check holds, so steps pause in liquid and resume from
    /// where they were.
    /// </summary>
    public void Run__Sound__Footstep
    (Physics__Manager.Physics Phy, int[] Dressing_Id,
    ref int Step, ref float Timer, float Time_,
    bool Is_Check_Contact_Bottom = false)
    {
        // The grounding check is opt-in; with the default false, a footstep can play while the
        // character is airborne.
        if (Is_Check_Contact_Bottom)
        {
            if (!Phy.contact.bottom) return;
        }

        if (!mag.physics.Term_Contact_Liquid(Phy) &&
        !mag.physics.Term__Liquid__Contact__Middle_Upper(Phy) &&
        Term_Timer_Step_Loop(ref Step, 1, _run.sound.footstep.step_Max, ref Timer, Time_, true))
        {
            // The bottom-contact flag is not forwarded, since this method already applied it.
            Run__Sound__Footstep__Play(Phy, Dressing_Id, Step);
        }
    }

	/// <summary>
	/// Chooses the sound family in two stages. First the body dressing picks a default: leather
	/// bodies get underground or linoleum by tile row, geta bodies get geta, and others keep
	/// children. Then the tile under the character may replace it with a material family. If
	/// Is_Check_Contact_Bottom is set and the character is not grounded, or it touches liquid,
	/// nothing plays.
	/// </summary>
	public void Run__Sound__Footstep__Play
	(Physics__Manager.Physics Phy, int[] Dressing_Id, int Step, bool Is_Check_Contact_Bottom = false)
	{
		if (Is_Check_Contact_Bottom)
		{
			if (!Phy.contact.bottom) return;
		}

		if (!mag.physics.Term_Contact_Liquid(Phy) && !mag.physics.Term__Liquid__Contact__Middle_Upper(Phy))
		{
			// Fallback family for bodies that are neither leather nor geta when no tile material
			// is recognized.
			int sound_Id = _Sound._id.se.footstep.children._1;
			
			int body_Id = Dressing_Id[_Dressing._type.body];
			
			if (mag.dressing.Term__Body__Footstep__Sound__Leather(body_Id))
			{
				// The row is the character's tile y plus one. The same row is passed to the
				// leather helper, so the horizon test there agrees with the one here.
				int y = (int)Phy.position.tile.y + 1;
				if (mag.tile.Under_Horizon(y))
				{
					Set(ref sound_Id, _Sound._id.se.footstep.leather.underground._1);
				}
				else
				{
					Set(ref sound_Id, _Sound._id.se.footstep.leather.linoleum._1);
				}
				
				Run__Sound__Footstep__Play__Leather(ref sound_Id, Phy, y);
			}
			else if (mag.dressing.Term__Body__Footstep__Sound__Geta(body_Id))
			{
				Set(ref sound_Id, _Sound._id.se.footstep.geta._1);
				Run__Sound__Footstep__Play__Geta(ref sound_Id, Phy);
			}
			else
			{
				Run__Sound__Footstep__Play__Common(ref sound_Id, Phy);
			}
			
			Run__Sound__Footstep__Play_(Phy, sound_Id, Step);
		}
	}

	/// <summary>
	/// Holds two material tables split by the horizon test. Below the horizon there are no stone or
	/// pave checks, so those tiles keep the underground sound. Above it, stone is added and pave
	/// maps to the leather pave family. Depth layers are scanned from index 0 up; the first layer
	/// with any recognized material wins, and within a layer the check order decides. If nothing
	/// matches, Sound_Id keeps the default set by the caller.
	/// </summary>
	private void Run__Sound__Footstep__Play__Leather
	(ref int Sound_Id, Physics__Manager.Physics Phy, int Y)
	{
		if (mag.tile.Under_Horizon(Y))
		{
			for (int a = 0; a < _Tile.depth.collider; a ++)
			{
				// Reads the previous physics timing's tile at the middle-bottom-lower probe,
				// taking only the first list entry; a selects the collider depth layer.
				int tile_Id = Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[a];
				
				if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.plank._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
					return;
				}
			}
		}
		else
		{
			for (int a = 0; a < _Tile.depth.collider; a ++)
			{
				int tile_Id = Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[a];
				
				if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
					return;
				}
				// A plain if here behaves the same as else-if, because every matching branch
				// returns.
				if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
					return;
				}
				if (mag.tile_Sprite.term.Term__Footstep__Sound__Stone(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.stone._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.plank._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
					return;
				}
				else if (mag.tile_Sprite.term.Term__Footstep__Sound__Pave(tile_Id))
				{
					Set(ref Sound_Id, _Sound._id.se.footstep.leather.pave._1);
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Geta has no stone, plank or pave checks, so those tiles keep the geta sound set by the
	/// caller.
	/// </summary>
	private void Run__Sound__Footstep__Play__Geta
	(ref int Sound_Id, Physics__Manager.Physics Phy)
	{
		for (int a = 0; a < _Tile.depth.collider; a ++)
		{
			int tile_Id = Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[a];
			
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
				return;
			}
		}
	}
	
	/// <summary>
	/// Has no pave check, so pave tiles keep the children default for these bodies.
	/// </summary>
	private void Run__Sound__Footstep__Play__Common
	(ref int Sound_Id, Physics__Manager.Physics Phy)
	{
		for (int a = 0; a < _Tile.depth.collider; a ++)
		{
			int tile_Id = Phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].id[a];
			
			if (mag.tile_Sprite.term.Term__Footstep__Sound__Grass(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.grass._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Leaf(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.leaf._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Stone(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.stone._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Beach(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.beach._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Sand(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.sand._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Snow(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.snow._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Plank(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.plank._1);
				return;
			}
			else if (mag.tile_Sprite.term.Term__Footstep__Sound__Iron(tile_Id))
			{
				Set(ref Sound_Id, _Sound._id.se.footstep.iron._1);
				return;
			}
		}
	}

	/// <summary>
	/// Sound_Id is the _1 id of a family and acts as the lookup key. Step 1 plays that family's _1
	/// and Step 2 its _2, at the character's world position. Any other Step, or an id not listed,
	/// plays nothing.
	/// </summary>
	private void Run__Sound__Footstep__Play_(Physics__Manager.Physics Phy, int Sound_Id, int Step)
	{
		if (Sound_Id == _Sound._id.se.footstep.grass._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.grass._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.grass._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leaf._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.leaf._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.leaf._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.stone._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.stone._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.stone._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.beach._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.beach._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.beach._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.sand._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.sand._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.sand._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.snow._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.snow._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.snow._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.plank._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.plank._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.plank._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.iron._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.iron._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.iron._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.children._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.children._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.children._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leather.linoleum._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.leather.linoleum._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.leather.linoleum._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leather.pave._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.leather.pave._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.leather.pave._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.leather.underground._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.leather.underground._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.leather.underground._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.slipper._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.slipper._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.slipper._2, Phy.position.world);
			}
		}
		else if (Sound_Id == _Sound._id.se.footstep.geta._1)
		{
			if (Step == 1)
			{
				mag.sound.Play(_Sound._id.se.footstep.geta._1, Phy.position.world);
			}
			else if (Step == 2)
			{
				mag.sound.Play(_Sound._id.se.footstep.geta._2, Phy.position.world);
			}
		}
	}

	/// <summary>
	/// On each timer trigger, the step advances first and the body and handheld are then redrawn
	/// with the same new step, so they stay on the same frame.
	/// </summary>
	public void Run_Sprite_Run(ref Player__Image Image,
	ref int Sprite_Step, ref float Sprite_Timer,
	int[] Dressing_Id, int Depth_Id)
	{
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true))
		{
			Run__Sprite_Step(ref Sprite_Step);
			
			Run_Standard_Body_Image(ref Image, Dressing_Id, Sprite_Step, Depth_Id);
			
			Run__Handheld(ref Image, Dressing_Id, Sprite_Step);
		}
	}

	private void Run_Standard_Body_Image(ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id)
	{
		// Steps 1 to 8 become indices 0 to 7. An index outside the standard table skips the body
		// update without error.
		int index = Sprite_Step - 1;
		if (Inside_Equal(index, 0, _Image.state.run.standard.Length - 1))
		{
			int handheld_Id = Dressing_Id[_Dressing._type.handheld];
			
			int changed_State = 0;
			
			// The open-umbrella table is read with an index bounds-checked against the standard
			// table, so it must be at least as long.
			if (mag.dressing.handheld.Term__Umberlla__Open(handheld_Id))
			{
				Set(ref changed_State, _Image.state.run.umberlla[index]);
			}
			else
			{
				Set(ref changed_State, _Image.state.run.standard[index]);
			}
			
			mag.character.sprite.Set__Body(ref Image, changed_State, Dressing_Id, false, Depth_Id);
		}
	}
	
	/// <summary>
	/// Carry run: the body follows the carry table, and the object named by Script_Id and Object_Id
	/// is repositioned on the same step.
	/// </summary>
	public void Run_Carry_Sprite_Run(ref Player__Image Image, int Script_Id, int Object_Id,
	ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id)
	{
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true))
		{
			Run__Sprite_Step(ref Sprite_Step);
			
			Run_Carry_Body_Image(ref Image, Dressing_Id, Sprite_Step, Depth_Id);
			
			Run_Carry_Objects_Position(Script_Id, Object_Id, Sprite_Step);
		}
	}

	private void Run_Carry_Body_Image(ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id)
	{
		int index = Sprite_Step - 1;
		if (Inside_Equal(index, 0, _Image.state.run.carry.Length - 1))
		{
			mag.character.sprite.Set__Body
			(ref Image, _Image.state.run.carry[index], Dressing_Id, false, Depth_Id);
		}
	}

	public void Run_Carry_Objects_Position(int Script_Id, int Object_Id, int Step)
	{
		if (mag.objects.Term_Script_Object_Id(Script_Id, Object_Id))
		{
			Objects__Main obj = mag.objects.scripts[Script_Id].objects[Object_Id];
			// Steps 1 and 5 use the run_Carry offset and the other six steps use the plain carry
			// offset, so the object shifts twice per eight-step cycle. Nothing moves when the ids
			// do not name a valid object.
			if (Step == 1 || Step == 5)
			{
				PosSet(obj.root, chr.part.objects.position.run_Carry);
			}
			else
			{
				PosSet(obj.root, chr.part.objects.position.carry);
			}
		}
	}
	
	public void Run_Throw_Charge_Sprite_Run(ref Player__Image Image, int Script_Id, int Object_Id,
	ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id)
	{
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true))
		{
			Run__Sprite_Step(ref Sprite_Step);
			
			Run_Throw_Charge_Body_Image(ref Image, Dressing_Id, Sprite_Step, Depth_Id);
			
			Run_Throw_Charge_Objects_Position(Script_Id, Object_Id, Sprite_Step);
		}
	}

	private void Run_Throw_Charge_Body_Image(ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id)
	{
		int index = Sprite_Step - 1;
		if (Inside_Equal(index, 0, _Image.state.run.throw_Charge.Length - 1))
		{
			mag.character.sprite.Set__Body
			(ref Image, _Image.state.run.throw_Charge[index], Dressing_Id, false, Depth_Id);
		}
	}
	
	public void Run_Throw_Charge_Objects_Position(int Script_Id, int Object_Id, int Step)
	{
		if (mag.objects.Term_Script_Object_Id(Script_Id, Object_Id))
		{
			Objects__Main obj = mag.objects.scripts[Script_Id].objects[Object_Id];
			// Same two-beat pattern as carry: throw_Charge_Up on steps 1 and 5,
			// throw_Charge_Standard otherwise.
			if (Step == 1 || Step == 5)
			{
				PosSet(obj.root, mag.character.part.objects.position.throw_Charge_Up);
			}
			else
			{
				PosSet(obj.root, mag.character.part.objects.position.throw_Charge_Standard);
			}
		}
	}

	/// <summary>
	/// Blow-bubble run updates only the body frame; there is no handheld or object step.
	/// </summary>
	public void Run_Blow_Bubble_Sprite_Run(ref Player__Image Image,
	ref int Sprite_Step, ref float Sprite_Timer,
	int[] Dressing_Id, int Depth_Id)
	{
		if (Term_Timer(ref Sprite_Timer, time_Interval_Action, true))
		{
			Run__Sprite_Step(ref Sprite_Step);
			
			Run_Blow_Bubble_Body_Image(ref Image, Dressing_Id, Sprite_Step, Depth_Id);
		}
	}

	private void Run_Blow_Bubble_Body_Image(ref Player__Image Image, int[] Dressing_Id, int Sprite_Step, int Depth_Id)
	{
		int index = Sprite_Step - 1;
		if (Inside_Equal(index, 0, _Image.state.run.blow_Bubble.Length - 1))
		{
			mag.character.sprite.Set__Body
			(ref Image, _Image.state.run.blow_Bubble[index], Dressing_Id, false, Depth_Id);
		}
	}
	#endregion

	#region ダッシュ
	public class _Dash
	{
		/// <summary>
		/// Four dash frames, each sprite_Time apart. The speed, effect and sound values in this
		/// class are not read in this class.
		/// </summary>
		public readonly int step = 4;

		public readonly float sprite_Time = 0.04f;

		public Speed speed = new Speed();

		public class Speed
		{
			public X x = new X();

			public class X
			{
				public readonly float ratio = 2;
			}

			public Y y = new Y();

			public class Y
			{
				public readonly float slope_Up_End = 100f;
			}
		}

		public Effect effect = new Effect();

		public class Effect
		{
			public Ground ground = new Ground();

			public class Ground
			{
				public readonly float interval = 0.025f;
			}

			public Liquid liquid = new Liquid();

			public class Liquid
			{
				public readonly float interval = 0.05f;

				public readonly Vector2 position_Offset = new Vector2(0f, 5.5f);
			}
		}

		public Sound sound = new Sound();

		public class Sound
		{
			public Footstep footstep = new Footstep();

			public class Footstep
			{
				public readonly float time = 0.15f;
			}
		}

		public Slash slash = new Slash();

		public class Slash
		{
			/// <summary>
			/// Stays null until Dash__Init builds it.
			/// </summary>
			public AnimationCurve arm_Angle_Anim;

			public readonly float time = 0.2f;
		}
	}

	public _Dash _dash = new _Dash();

	private void Dash__Init()
    {
        // Linear from 360 at time 0 to 0 at the slash time of 0.2; for example, sampling at 0.1
        // gives 180.
        _dash.slash.arm_Angle_Anim = AnimationCurve.Linear(0f, 360f, _dash.slash.time, 0f);
    }
	
	public void Dash_Sprite_Run(ref Player__Image Image,
	ref int Sprite_Step, ref float Sprite_Timer,
	int State, int Step, int[] Dressing_Id, int Depth_Id)
	{
		// The step loops from 1 to _dash.step, and the frame is redrawn only when the timer fires.
		if (Term_Timer_Step_Loop(ref Sprite_Step, 1, _dash.step, ref Sprite_Timer, _dash.sprite_Time, true))
		{
			Dash_Refresh(ref Image, Sprite_Step, State, Step, Dressing_Id, Depth_Id);
		}
	}

	/// <summary>
	/// Public, so a caller can redraw a given frame without advancing the timer. The state chooses
	/// the table; a state matching none of the branches leaves the body unchanged.
	/// </summary>
	public void Dash_Refresh(ref Player__Image Image, int Sprite_Step,
	int State, int Step, int[] Dressing_Id, int Depth_Id)
	{
		int index = Sprite_Step - 1;
		// Only the standard table's length is checked, yet the carry and gun_Shoot tables are read
		// with the same index, so they must be at least as long.
		if (Inside_Equal(index, 0, _Image.state.dash.standard.Length - 1))
		{
			if (term.standard.Dash__Standard(State) || term.standard.Dash__Slash(State))
			{
				mag.character.sprite.Set__Body
				(ref Image, _Image.state.dash.standard[index], Dressing_Id, false, Depth_Id);
			}
			else if (term.standard.Dash__Carry(State))
			{
				Dash_Refresh_Carry(ref Image, index, Dressing_Id, Depth_Id);
			}
			else if (Term_Dash_Refresh_Gun_Shoot_Shoot(State, Step))
			{
            	mag.character.sprite.Set__Body(ref Image, _Image.state.dash.gun_Shoot.shoot[index],
				Dressing_Id, false, Depth_Id);
			}
			else if (Term_Dash_Refresh_Gun_Shoot_End(State, Step))
			{
            	mag.character.sprite.Set__Body(ref Image, _Image.state.dash.gun_Shoot.end[index],
				Dressing_Id, false, Depth_Id);
			}
		}
	}

	/// <summary>
	/// Step here is the zero-based index. Frame 0 places the carried object at dash_Carry, and
	/// every other frame places it one unit lower, through mag.player.sprite rather than object
	/// ids.
	/// </summary>
	private void Dash_Refresh_Carry(ref Player__Image Image, int Step, int[] Dressing_Id, int Depth_Id)
	{
		mag.character.sprite.Set__Body
		(ref Image, _Image.state.dash.carry[Step], Dressing_Id, false, Depth_Id);

		if (Step == 0)
		{
			mag.player.sprite.Objects_Position(mag.character.part.objects.position.dash_Carry);
		}
		else
		{
			Vector2 position = mag.character.part.objects.position.dash_Carry + new Vector2(0f, -1f);
			mag.player.sprite.Objects_Position(position);
		}
	}
	
	/// <summary>
	/// Shoot frames are used only while the shoot state is in its start step.
	/// </summary>
	private bool Term_Dash_Refresh_Gun_Shoot_Shoot(int State, int Step)
	{
		if (State == mag.character.state._id.dash.gun_Shoot.shoot &&
		Step == mag.character.state.standard.action._action.step.start)
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// End frames cover the shoot state at its end step and the whole end state. A shoot state at
	/// any other step matches neither check, so the body is not redrawn.
	/// </summary>
	private bool Term_Dash_Refresh_Gun_Shoot_End(int State, int Step)
	{
		if (State == mag.character.state._id.dash.gun_Shoot.shoot)
		{
			if (Step == mag.character.state.standard.action._action.step.end)
			{
				return true;
			}
		}
		else if (State == mag.character.state._id.dash.gun_Shoot.end)
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// The ground dash effect needs bottom contact, no middle-upper liquid contact and an unblocked
	/// side in the facing direction.
	/// </summary>
	public bool Term_Dash_Effect_Ground(Physics__Manager.Physics Phy)
	{
		if (Phy.contact.bottom && !mag.physics.Term__Liquid__Contact__Middle_Upper(Phy))
		{
			return Term_Dash_Effect_Direction(Phy);
		}

		return false;
	}

	/// <summary>
	/// Only the side the character faces is tested; a direction equal to neither right nor left
	/// returns false.
	/// </summary>
	public bool Term_Dash_Effect_Direction(Physics__Manager.Physics Phy)
	{
		if (Phy.direction == right)
		{
			if (!Phy.contact.right)
			{
				return true;
			}
		}
		else if (Phy.direction == left)
		{
			if (!Phy.contact.left)
			{
				return true;
			}
		}

		return false;
	}
	#endregion

	#region ブレーキ
	public class _Brake
	{
		/// <summary>
		/// None of the brake values is read in this class.
		/// </summary>
		public readonly float decelerate_Ratio = 1.5f;

		public Effect effect = new Effect();

		public class Effect
		{
			public readonly float speed_Limit = 20f;
			
			public readonly Vector2 position_Offset = new Vector2(-5f, 0f);
			
			public readonly float time_Interval = 0.025f;
			
			public readonly float slope_Position_X_Ratio = 1f;
		}
		
		public Slash slash = new Slash();

		public class Slash
		{
			public readonly float speed_Ratio = 2.5f;
			
			public readonly float interact_Time_Interval = 0.1f;
		}

		public readonly float time_Stop_Delay = 0.2f;
	}

	public _Brake _brake = new _Brake();
	#endregion

	#region スライド
	public class _Slide
	{
		public Speed speed = new Speed();

		public class Speed
		{
			public X x = new X();

			public class X
			{
				/// <summary>
				/// None of the slide values is read in this class; the start speed equals the
				/// minimum, 50.
				/// </summary>
				public readonly float start = 50f;

				public readonly float min = 50f;
				
				public readonly float max = 300f;
				
				public readonly float accelerate = 200f;
				
				public readonly float accelerate_Rate = 0.75f;
				
				public readonly float decelerate = 75f;
				
				public readonly float decelerate_Rate_Air = 0.5f;
			}
			
			public Y y = new Y();

			public class Y
			{
				public readonly float decelerate_Rate = 0.75f;
				
				public readonly float start_Fall = -100f;
			}

			public readonly float x_To_Y_Rate = 0.5f;
		}

		public Effect effect = new Effect();

		public class Effect
		{
			public readonly float speed_Limit = 20f;
			
			public readonly Vector2 position_Offset = new Vector2(-3f, 0f);
			
			public readonly float time_Interval = 0.025f;
		}
	}

	public _Slide _slide = new _Slide();
	#endregion
}
