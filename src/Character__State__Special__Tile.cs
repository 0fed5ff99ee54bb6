/*
 * Holds the tuning for the tile-bound states and the frame helpers that drive them. The seated
 * idle sway works as a pair: Idle_Animation_Setup builds two arm curves from the arms' current
 * angles and zeroes the timer, then Idle_Animation_Run is called each frame with those curves and
 * the same timer. The sit-front, sit-side and taiko wrappers all route through this pair. The
 * other helpers set body or nose frames: swing and roll choose a frame from the Step they are
 * given, while the sleep bubble and kneel doze advance Step themselves on a timer and redraw only
 * when it ticks.
 */
using UnityEngine;

/// <summary>
/// Tuning of the states on a tile: sit, kneel, sleep, defecate, swing, hide, tourist train.
/// Positions are pixels from the body's feet, x toward its facing, as in Character__State__Standard__Action; a body
/// seated or lying is centred on its cell, so its kiss reaches the next cell (16) in the row it sits or lies on.
/// </summary>
public class Character__State__Special__Tile : MyBehaviour
{
	/// <summary>
	/// Used here only to read the standing idle's animation type, which the sit wrappers copy.
	/// </summary>
	public Character__Manager chr;
	/// <summary>
	/// Sets the body frames for swing, roll and the kneel doze.
	/// </summary>
	public Character__Sprite sprite;
	public Character__State__Special__Tile__Instrument instrument;

	/// <summary>
	/// Shapes that several states share; a state with another shape declares its own.
	/// </summary>
	[System.Serializable]
	public class Effect_
	{
		public Vector2 position;
	}
	[System.Serializable]
	public class Interact
	{
		public Vector2 position;
	}
	[System.Serializable]
	public class Drink
	{
		public Clink clink = new Clink();
		[System.Serializable]
		public class Clink
		{
			/// <summary>
			/// Each Drink gets its own Clink with this default, so the kneel, sit-front and
			/// sit-side drinks can be tuned apart.
			/// </summary>
			public Effect_ effect = new Effect_ { position = new Vector2(8f, 12f) };
		}
	}
	[System.Serializable]
	public class Kiss
	{
		public Effect_ effect = new Effect_();
		public Interact interact = new Interact();
	}

	public _Defecate _defecate = new _Defecate();
	[System.Serializable]
	public class _Defecate
	{
		public _Step _step = new _Step();
		[System.Serializable]
		public class _Step
		{
			public int charge = 1;
			public int shake = 2;
		}
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float animation = 0.3f;
			public float charge = 0.3f;
			public float defecate = 0.3f;
		}
		/// <summary>
		/// A flat curve at 0 from 0 to 1 until it is tuned.
		/// </summary>
		public AnimationCurve animation = AnimationCurve.Linear(0f, 0f, 1f, 0f);
		public float position_Offset;
		public Shake shake = new Shake();
		[System.Serializable]
		public class Shake
		{
			public float position_Offset;
			public float time = 0.3f;
		}
		public Tissue tissue = new Tissue();
		[System.Serializable]
		public class Tissue
		{
			public _Time _time = new _Time();
			[System.Serializable]
			public class _Time
			{
				public float brush_Interval = 0.3f;
				public float end = 0.3f;
			}
			public int step = 2;
		}
	}
	public _Hide _hide = new _Hide();
	[System.Serializable]
	public class _Hide
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float climb = 0.3f;
			public float ready = 0.3f;
		}
		public Move move = new Move();
		[System.Serializable]
		public class Move
		{
			public int distance = 1;
			public float time = 0.3f;
			public Type_ type = new Type_();
			[System.Serializable]
			public class Type_
			{
				public int horizontal = 1;
				public int vertical = 2;
			}
		}
	}
	public _Kneel _kneel = new _Kneel();
	[System.Serializable]
	public class _Kneel
	{
		public Drink drink = new Drink();
		public Sleep sleep = new Sleep();
		[System.Serializable]
		public class Sleep
		{
			public Time_ time = new Time_();
			[System.Serializable]
			public class Time_
			{
				public float _1 = 0.3f;
				public float _2 = 0.3f;
			}
		}
		public float time_To_Sleep = 10f;
	}
	public _Side_Jump _side_Jump = new _Side_Jump();
	[System.Serializable]
	public class _Side_Jump
	{
		public float position_Y_Offset;
		public float time = 0.3f;
	}
	public _Sit _sit = new _Sit();
	[System.Serializable]
	public class _Sit
	{
		public Front front = new Front();
		[System.Serializable]
		public class Front
		{
			public Drink drink = new Drink();
			/// <summary>
			/// The object initializer writes into the Effect_ and Interact that Kiss already
			/// creates rather than replacing them. The effect sits at (6, 16) and the interact
			/// point at (16, 8), a full tile ahead.
			/// </summary>
			public Kiss kiss = new Kiss { effect = { position = new Vector2(6f, 16f) }, interact = { position = new Vector2(16f, 8f) } };
			public Sneeze sneeze = new Sneeze();
			[System.Serializable]
			public class Sneeze
			{
				public Effect_ effect = new Effect_ { position = new Vector2(0f, 14f) };
			}
		}
		public Side side = new Side();
		[System.Serializable]
		public class Side
		{
			public Drink drink = new Drink();
			public Eat eat = new Eat();
			[System.Serializable]
			public class Eat
			{
				public Effect_ effect = new Effect_ { position = new Vector2(6f, 14f) };
				public Image image = new Image();
				[System.Serializable]
				public class Image
				{
					public Vector2 action_Pivot_Position;
					public Vector2 ready_Root_Position;
				}
				public Interact interact = new Interact { position = new Vector2(16f, 8f) };
			}
		}
	}
	public _Slash _slash = new _Slash();
	[System.Serializable]
	public class _Slash
	{
		public Position_Offset position_Offset = new Position_Offset();
		[System.Serializable]
		public class Position_Offset
		{
			public float height;
			public float x;
		}
	}
	public _Sleep _sleep = new _Sleep();
	[System.Serializable]
	public class _Sleep
	{
		public Front front = new Front();
		[System.Serializable]
		public class Front
		{
			/// <summary>
			/// Lying down, both points drop: the effect to (8, 6) and the interact point to (16,
			/// 4), still one tile ahead.
			/// </summary>
			public Kiss kiss = new Kiss { effect = { position = new Vector2(8f, 6f) }, interact = { position = new Vector2(16f, 4f) } };
			public Roll roll = new Roll();
			[System.Serializable]
			public class Roll
			{
				public int step = 2;
				public int step_Max = 2;
				public float time = 0.3f;
			}
		}
		public Side side = new Side();
		[System.Serializable]
		public class Side
		{
			public _Step _step = new _Step();
			[System.Serializable]
			public class _Step
			{
				public int sleep_Bubble = 2;
				public int start = 1;
			}
			public _Time _time = new _Time();
			[System.Serializable]
			public class _Time
			{
				public Sleep_Bubble sleep_Bubble = new Sleep_Bubble();
				[System.Serializable]
				public class Sleep_Bubble
				{
					public float swell = 0.3f;
					public float to_Start = 0.3f;
				}
			}
			public Sprite_ sprite = new Sprite_();
			[System.Serializable]
			public class Sprite_
			{
				public int step_Max = 2;
			}
		}
	}
	public _Swing _swing = new _Swing();
	[System.Serializable]
	public class _Swing
	{
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public float accelerate = 60f;
			public float add = 30f;
			public float decelerate = 30f;
			public float max = 180f;
			public float middle = 90f;
			public float min = 20f;
		}
		/// <summary>
		/// Swing_Refresh wraps its Step by the length of the swing frame table, not by this number.
		/// </summary>
		public int step_Max = 8;
	}
	public _Tourist_Train _tourist_Train = new _Tourist_Train();
	[System.Serializable]
	public class _Tourist_Train
	{
		public Direction direction = new Direction();
		[System.Serializable]
		public class Direction
		{
			public int bottom;
			public int left;
			public int right;
			public int top;
		}
		public Position position = new Position();
		[System.Serializable]
		public class Position
		{
			public Offset offset = new Offset();
			[System.Serializable]
			public class Offset
			{
				public Vector2 bottom;
				public Vector2 left;
				public Vector2 middle;
				public Vector2 right;
				public Vector2 top;
			}
		}
		public Step step = new Step();
		[System.Serializable]
		public class Step
		{
			public int ready;
			public int running;
		}
		public Time_ time = new Time_();
		[System.Serializable]
		public class Time_
		{
			public Rate rate = new Rate();
			[System.Serializable]
			public class Rate
			{
				public float _1 = 0.3f;
				public float _2 = 0.3f;
			}
			public Speed speed = new Speed();
			[System.Serializable]
			public class Speed
			{
				public float _1 = 0.3f;
				public float _2 = 0.3f;
				public float _3 = 0.3f;
			}
			/// <summary>
			/// One array per component: three factors, each half the one before.
			/// </summary>
			public float[] speeds = new float[] { 1f, 0.5f, 0.25f };
		}
	}

	public _Idle_Animation _idle_Animation = new _Idle_Animation();
	[System.Serializable]
	public class _Idle_Animation
	{
		/// <summary>
		/// Seated, the upper arms sway by angle over time, as standing idle does.
		/// </summary>
		public float time = 2f;
		/// <summary>
		/// Added to the left arm's start angle at mid-cycle, while Opposite of it is added to the
		/// right arm's, so the two arms swing apart and back.
		/// </summary>
		public float angle = 5f;
	}

	/// <summary>
	/// The seated idle sway: both upper arms swing from where they are and back, mirrored.
	/// </summary>
	public void Idle_Animation_Setup(Player__Image Image, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		// Run evaluates the curves at Timer, so Timer starts at 0 to begin the sway from the
		// captured pose.
		Zero(ref Timer);
		float _Time = _idle_Animation.time;
		// The curves are built from whatever angle each arm has now. Setup must therefore run
		// after the seated pose is set; calling it mid-sway would bake the displaced angle in as
		// the rest angle.
		float _Angle = AngleZ(Image.arm_Right_Upper_Root);
		// Three keys: rest at 0, the swung angle at half of time, and rest again at time. With
		// time 2 the keys sit at 0, Half(2) and 2, and the first and last keys share a value, so
		// the loop's wrap from time back to 0 shows no jump.
		Arm_Right_Root = new AnimationCurve(new Keyframe(0, _Angle), new Keyframe(Half(_Time), _Angle + Opposite(_idle_Animation.angle)), new Keyframe(_Time, _Angle));
		_Angle = AngleZ(Image.arm_Left_Upper_Root);
		Arm_Left_Root = new AnimationCurve(new Keyframe(0, _Angle), new Keyframe(Half(_Time), _Angle + _idle_Animation.angle), new Keyframe(_Time, _Angle));
	}
	public void Idle_Animation_Run(Player__Image Image, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		// Term_Timer is given the cycle length and true, and Timer is then read as the position on
		// both curves. The same Timer must therefore be passed back each frame.
		Term_Timer(ref Timer, _idle_Animation.time, true);
		AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
		AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
	}

	/// <summary>
	/// Animation keeps the standing idle's type (standard) for the seated poses.
	/// </summary>
	public void Sit_Side_Idle_Animation_Setup(Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		// Animation is set to the standing idle's standard type before the sway is built.
		Set(ref Animation, chr.state.standard.ground._idle.animation.type.standard);
		Idle_Animation_Setup(Image, ref Timer, ref Arm_Right_Root, ref Arm_Left_Root);
	}
	public void Sit_Side_Idle_Animation_Run(Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		Idle_Animation_Run(Image, ref Timer, Arm_Right_Root, Arm_Left_Root);
	}
	/// <summary>
	/// Same steps as the side pose, kept as a separate entry point.
	/// </summary>
	public void Sit_Front_Idle_Animation_Setup(Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
	{
		Set(ref Animation, chr.state.standard.ground._idle.animation.type.standard);
		Idle_Animation_Setup(Image, ref Timer, ref Arm_Right_Root, ref Arm_Left_Root);
	}
	public void Sit_Front_Idle_Animation_Run(Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
	{
		Idle_Animation_Run(Image, ref Timer, Arm_Right_Root, Arm_Left_Root);
	}

	//---Swing
	public void Swing_Refresh(ref Player__Image Image, int[] Dressing_Id, int Step, int Depth_Id, int Direction)
	{
		// _Image.state.swing is the frame table; Step may run past either end of it.
		int[] _Swing = _Image.state.swing;
		// The double modulo keeps the index in range for negative steps as well. With 8 frames,
		// Step -3 gives -3 % 8 = -3, plus 8 is 5, and 5 % 8 is 5; Step 10 gives 2.
		sprite.Set__Body(ref Image, _Swing[((Step % _Swing.Length) + _Swing.Length) % _Swing.Length], Dressing_Id, false, Depth_Id);
		// Direction becomes the root's x scale, which sets which way the body faces.
		ScaleSetX(Image.root, Direction);
	}

	//---Sleep
	/// <summary>
	/// The sleeper's nose bubble appears (its first, smallest frame).
	/// </summary>
	public void Sleep_Side_Bubble_Sprite(ref Player__Image Image)
	{
		// Turns the nose overlay on before its first frame is set, so Sleep_Side_Bubble_Run has a
		// visible sprite to swap.
		Active(Image.head.nose_Plus_Obj, true);
		// The sprite name is built from the same string parts that Sleep_Side_Bubble_Run uses,
		// here with frame 1.
		Sprite_Refresh(ref Image.head.nose_Plus_Sprite, str_Player + str_Face + str_Nose + str_Plus, 1);
	}
	/// <summary>
	/// The nose bubble swells a frame each Time, and bursts back to its first frame.
	/// </summary>
	public void Sleep_Side_Bubble_Run(ref Player__Image Image, ref int Step, ref float Timer, ref float Time_)
	{
		// Loops Step between 1 and _sleep.side.sprite.step_Max on the caller's Time_. The frame
		// changes only when the timer ticks, so the caller must keep Step and Timer between
		// frames.
		if (Term_Timer_Step_Loop(ref Step, 1, _sleep.side.sprite.step_Max, ref Timer, Time_, true))
		{
			Sprite_Refresh(ref Image.head.nose_Plus_Sprite, str_Player + str_Face + str_Nose + str_Plus, Step);
		}
	}
	/// <summary>
	/// Rolling in bed: even steps lie on the back, odd steps on the side.
	/// </summary>
	public void Sleep_Front_Roll_Sprite(ref Player__Image Image, int Step, int[] Dressing_Id, int Direction, int Depth_Id)
	{
		// Only the step's parity counts: steps 0, 2 and 4 pick the front sleep frame and steps 1
		// and 3 the side one, so any step count alternates between the two.
		int _Image_State = Step % 2 == 0 ? _Image.state.sleep.front.standard : _Image.state.sleep.side.standard;
		sprite.Set__Body(ref Image, _Image_State, Dressing_Id, false, Depth_Id);
		ScaleSetX(Image.root, Direction);
	}
	/// <summary>
	/// Dozing on the knees: the head nods through the kneel sleep frames each Time.
	/// </summary>
	public void Kneel_Sleep_Sprite_Run(ref Player__Image Image, int[] Dressing_Id, int Depth_Id, ref int Step, ref float Timer, ref float Time_)
	{
		int[] _Sleep = _Image.state.kneel.sleep;
		// Step doubles as the index into _Image.state.kneel.sleep, so the loop is bounded by 0 and
		// the table's last index. Growing the table lengthens the nod with no other change.
		if (Term_Timer_Step_Loop(ref Step, 0, _Sleep.Length - 1, ref Timer, Time_, true))
		{
			sprite.Set__Body(ref Image, _Sleep[Step], Dressing_Id, false, Depth_Id);
		}
	}
}
