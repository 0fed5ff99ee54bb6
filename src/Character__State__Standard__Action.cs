/*
 * Holds the tuning of the hand, handheld and object actions, and the small helpers those actions
 * call for frames, effects, colours and sounds. Effects go through mag.effect, at a position taken
 * either from the held item's world position (whistle, umbrella) or from the caller. Frames go
 * through sprite.handheld or the common rock-paper-scissors routine on chr.state. Dressing ids
 * come in as arrays indexed by dressing type, and the laser, saber and umbrella helpers compare
 * one id against the _Dressing tables, falling back to a default when none matches. The whistle
 * loop keeps its Step and Timer in the caller's variables across frames.
 */
using UnityEngine;

/// <summary>
/// Tuning of the action states (hand, handheld and objects actions), shared by the player and the guests.
/// Positions are pixels from the body's feet, x toward its facing (a tile is 16): the mouth is about (6, 18),
/// the hands (8, 14), the cell in front the toggle's (16, 8); a range is the whole width of its square.
/// </summary>
public class Character__State__Standard__Action : MyBehaviour
{
	/// <summary>
	/// Source of effect ids, effect types, the effect spawner and the handheld dressing tests.
	/// </summary>
	public Manager mag;
	public Character__Manager chr;
	/// <summary>
	/// Gives the held item's frames and the world position of its object.
	/// </summary>
	public Character__Sprite sprite;

	/// <summary>
	/// Shapes that several actions share; an action with another shape declares its own.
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
	/// <summary>
	/// _Eat, _Kiss and _Sneeze use this shared timing shape. Actions that declare a nested _Time,
	/// such as _Clapping or _Slash, get their own class of that name instead, because the nested
	/// name hides this one.
	/// </summary>
	[System.Serializable]
	public class _Time
	{
		public float action = 0.3f;
		public float end = 0.3f;
		public float ready = 0.3f;
	}

	public _Action _action = new _Action();
	[System.Serializable]
	public class _Action
	{
		public Position position = new Position();
		[System.Serializable]
		public class Position
		{
			public Toggle toggle = new Toggle();
			[System.Serializable]
			public class Toggle
			{
				public Vector2 sleep = new Vector2(16f, 0f);
				public Vector2 squat = new Vector2(16f, 0f);
				public Vector2 standard = new Vector2(16f, 8f);
				/// <summary>
				/// The only toggle point above the body rather than ahead of it: 40 up, with no
				/// forward offset.
				/// </summary>
				public Vector2 up = new Vector2(0f, 40f);
			}
		}
		public Sprite_ sprite = new Sprite_();
		[System.Serializable]
		public class Sprite_
		{
			public float time = 0.1f;
		}
		public Step step = new Step();
		[System.Serializable]
		public class Step
		{
			public int end = 3;
			public int start = 1;
		}
	}
	public _Blow_Bubble _blow_Bubble = new _Blow_Bubble();
	[System.Serializable]
	public class _Blow_Bubble
	{
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public int number = 3;
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 kneel = new Vector2(6f, 14f);
				public Vector2 stand = new Vector2(6f, 18f);
				public Vector2 standard = new Vector2(6f, 14f);
			}
		}
		public Step step = new Step();
		[System.Serializable]
		public class Step
		{
			public int start = 1;
		}
		public Times times = new Times();
		[System.Serializable]
		public class Times
		{
			public float action = 0.3f;
			public float ready = 0.3f;
			public float sprite = 0.3f;
		}
	}
	public _Broom_Sweep _broom_Sweep = new _Broom_Sweep();
	[System.Serializable]
	public class _Broom_Sweep
	{
		/// <summary>
		/// The effect is on the floor of the cell ahead (16, 0), and the interaction is at the
		/// height the standard toggle uses (16, 8).
		/// </summary>
		public Effect_ effect = new Effect_ { position = new Vector2(16f, 0f) };
		public Interact interact = new Interact { position = new Vector2(16f, 8f) };
		public Step step = new Step();
		[System.Serializable]
		public class Step
		{
			public int effect = 2;
			public int end = 4;
			public int judge = 2;
		}
		public Time_ time = new Time_();
		[System.Serializable]
		public class Time_
		{
			public float end = 0.3f;
			public float interval = 0.3f;
		}
	}
	public _Clapping _clapping = new _Clapping();
	[System.Serializable]
	public class _Clapping
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public Action_ action = new Action_();
			[System.Serializable]
			public class Action_
			{
				public float _1 = 0.3f;
				public float _2 = 0.3f;
			}
			public float end = 0.3f;
		}
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 kneel = new Vector2(8f, 10f);
				public Vector2 sit_Front = new Vector2(0f, 10f);
				public Vector2 sit_Side = new Vector2(8f, 10f);
				public Vector2 standard = new Vector2(8f, 14f);
			}
		}
	}
	public _Drink _drink = new _Drink();
	[System.Serializable]
	public class _Drink
	{
		public Clink clink = new Clink();
		[System.Serializable]
		public class Clink
		{
			public Effect_ effect = new Effect_ { position = new Vector2(8f, 16f) };
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				/// <summary>
				/// Nine offsets, one for each pairing of two poses. Swapping a pair mirrors y:
				/// kneel_Sit (16, 3) against sit_Kneel (16, -3), stand_Sit (14, 6) against
				/// sit_Stand (14, -6), and stand_Kneel (14, 3) against kneel_Stand (14, -3).
				/// Matching poses sit at y 0, with the standing pair closer, at x 12.
				/// </summary>
				public Vector2 kneel_Kneel = new Vector2(16f, 0f);
				public Vector2 kneel_Sit = new Vector2(16f, 3f);
				public Vector2 kneel_Stand = new Vector2(14f, -3f);
				public Vector2 sit_Kneel = new Vector2(16f, -3f);
				public Vector2 sit_Sit = new Vector2(16f, 0f);
				public Vector2 sit_Stand = new Vector2(14f, -6f);
				public Vector2 stand_Kneel = new Vector2(14f, 3f);
				public Vector2 stand_Sit = new Vector2(14f, 6f);
				public Vector2 stand_Stand = new Vector2(12f, 0f);
			}
			/// <summary>
			/// 32 is two tiles at the summary's 16 pixels a tile.
			/// </summary>
			public float range = 32f;
			public Times times = new Times();
			[System.Serializable]
			public class Times
			{
				public float action = 0.3f;
				public float end = 0.3f;
				public float ready = 0.3f;
				public float sit = 0.3f;
			}
		}
		public Sound sound = new Sound();
		[System.Serializable]
		public class Sound
		{
			public float loop_Time = 0.3f;
		}
	}
	public _Eat _eat = new _Eat();
	[System.Serializable]
	public class _Eat
	{
		/// <summary>
		/// This _Time is the shared one declared on the class, since _Eat has no nested _Time.
		/// </summary>
		public _Time _time = new _Time();
		public Effect_ effect = new Effect_ { position = new Vector2(6f, 18f) };
		public Interact interact = new Interact { position = new Vector2(16f, 8f) };
	}
	public _Give _give = new _Give();
	[System.Serializable]
	public class _Give
	{
		public Get get = new Get();
		[System.Serializable]
		public class Get
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 kneel = new Vector2(8f, 4f);
				public Vector2 slant = new Vector2(8f, 8f);
			}
			public float range = 32f;
		}
		public Give give = new Give();
		[System.Serializable]
		public class Give
		{
			/// <summary>
			/// Reuses Get's Position shape. The object initializer runs after Position's own field
			/// initializers, so both points become (16, 0) in place of Get's (8, 4) and (8, 8).
			/// </summary>
			public Get.Position position = new Get.Position { kneel = new Vector2(16f, 0f), slant = new Vector2(16f, 0f) };
			public float range = 32f;
		}
		public Times times = new Times();
		[System.Serializable]
		public class Times
		{
			public float action = 0.3f;
			public float ready = 0.3f;
		}
	}
	public _Gun_Shoot _gun_Shoot = new _Gun_Shoot();
	[System.Serializable]
	public class _Gun_Shoot
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float end = 0.3f;
			public float shoot = 0.3f;
		}
		public Laser_Gun laser_Gun = new Laser_Gun();
		[System.Serializable]
		public class Laser_Gun
		{
			public Vector2 effect_Position = new Vector2(12f, 12f);
		}
	}
	public _Kiss _kiss = new _Kiss();
	[System.Serializable]
	public class _Kiss
	{
		public _Time _time = new _Time();
		public Effect_ effect = new Effect_ { position = new Vector2(6f, 20f) };
		/// <summary>
		/// The interact point is closer than the tile ahead: 8 forward and 16 up.
		/// </summary>
		public Interact interact = new Interact { position = new Vector2(8f, 16f) };
		public Size size = new Size();
		[System.Serializable]
		public class Size
		{
			public float width = 8f;
		}
	}
	public _Rock_Paper_Scissors _rock_Paper_Scissors = new _Rock_Paper_Scissors();
	[System.Serializable]
	public class _Rock_Paper_Scissors
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public float ready_Animation = 0.3f;
		}
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 kneel = new Vector2(8f, 10f);
				public Vector2 sit_Side = new Vector2(8f, 10f);
				public Vector2 squat = new Vector2(8f, 8f);
				public Vector2 stand = new Vector2(8f, 14f);
			}
		}
	}
	public _Slash _slash = new _Slash();
	[System.Serializable]
	public class _Slash
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public Action_ action = new Action_();
			[System.Serializable]
			public class Action_
			{
				public float end = 0.3f;
				public float slash = 0.3f;
			}
			public float end = 0.3f;
			public float ready = 0.3f;
		}
		public Arm_Angle_Animation arm_Angle_Animation = new Arm_Angle_Animation();
		[System.Serializable]
		public class Arm_Angle_Animation
		{
			public Down down = new Down();
			[System.Serializable]
			public class Down
			{
				/// <summary>
				/// Linear(0, 0, 1, 0) is flat at 0, so there is no arm motion until a curve is
				/// tuned.
				/// </summary>
				public AnimationCurve anim = AnimationCurve.Linear(0f, 0f, 1f, 0f);
				public float start;
			}
			public Up up = new Up();
			[System.Serializable]
			public class Up
			{
				public AnimationCurve anim = AnimationCurve.Linear(0f, 0f, 1f, 0f);
			}
		}
		public Interact interact = new Interact();
		[System.Serializable]
		public class Interact
		{
			public _Break _break = new _Break();
			[System.Serializable]
			public class _Break
			{
				public Vector2 position_Near = new Vector2(16f, 8f);
				public Vector2 position_Offset = new Vector2(0f, 16f);
			}
			public Effect_ effect = new Effect_();
			[System.Serializable]
			public class Effect_
			{
				public Vector2 position = new Vector2(14f, 12f);
				public Vector2 radius = new Vector2(8f, 8f);
			}
		}
	}
	public _Sneeze _sneeze = new _Sneeze();
	[System.Serializable]
	public class _Sneeze
	{
		public _Time _time = new _Time();
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public Position position = new Position();
			[System.Serializable]
			public class Position
			{
				public Vector2 squat = new Vector2(6f, 12f);
				public Vector2 standard = new Vector2(6f, 18f);
			}
		}
	}
	public _Throw _throw = new _Throw();
	[System.Serializable]
	public class _Throw
	{
		public Action_ action = new Action_();
		[System.Serializable]
		public class Action_
		{
			public Time_ time = new Time_();
			[System.Serializable]
			public class Time_
			{
				public float _1 = 0.3f;
				public float _2 = 0.3f;
			}
		}
		public Charge charge = new Charge();
		[System.Serializable]
		public class Charge
		{
			public Sprite_ sprite = new Sprite_();
			[System.Serializable]
			public class Sprite_
			{
				public float time = 0.3f;
			}
			public float time = 0.3f;
		}
		public Speed speed = new Speed();
		[System.Serializable]
		public class Speed
		{
			public X x = new X();
			[System.Serializable]
			public class X
			{
				public float front_Offset_Rate = 0.5f;
				public float increase = 120f;
				public float standard = 120f;
				public float up_Offset_Rate = 0.5f;
			}
			public Y y = new Y();
			[System.Serializable]
			public class Y
			{
				public float increase = 120f;
				public float standard = 120f;
				public float up_Increase_Offset;
				public float up_Standard_Offset;
			}
		}
	}
	public _Umberlla _umberlla = new _Umberlla();
	[System.Serializable]
	public class _Umberlla
	{
		public Change change = new Change();
		[System.Serializable]
		public class Change
		{
			public _Time _time = new _Time();
			[System.Serializable]
			public class _Time
			{
				public float end = 0.3f;
			}
		}
		public Effect_ effect = new Effect_();
		[System.Serializable]
		public class Effect_
		{
			public float time = 0.3f;
		}
		public Shelter shelter = new Shelter();
		[System.Serializable]
		public class Shelter
		{
			/// <summary>
			/// Umberlla_Effect also adds this, as it stands, to the held item's world position to
			/// place the raindrops.
			/// </summary>
			public Vector2 position = new Vector2(12f, 0f);
			public float range = 32f;
		}
		public Together together = new Together();
		[System.Serializable]
		public class Together
		{
			public Join join = new Join();
			[System.Serializable]
			public class Join
			{
				public Vector2 position = new Vector2(10f, 0f);
				public float range = 32f;
			}
			public Kiss kiss = new Kiss();
			[System.Serializable]
			public class Kiss
			{
				public Effect_ effect = new Effect_();
				[System.Serializable]
				public class Effect_
				{
					public Vector2 position = new Vector2(6f, 20f);
				}
			}
		}
	}
	public _Watering _watering = new _Watering();
	[System.Serializable]
	public class _Watering
	{
		public Effect_ effect = new Effect_ { position = new Vector2(12f, 10f) };
		public Interact interact = new Interact();
		[System.Serializable]
		public class Interact
		{
			public Vector2 position_Near = new Vector2(16f, 8f);
			public Vector2 position_Offset = new Vector2(16f, 0f);
		}
		public float time = 0.3f;
	}
	public _Whistle _whistle = new _Whistle();
	[System.Serializable]
	public class _Whistle
	{
		public _Time _time = new _Time();
		[System.Serializable]
		public class _Time
		{
			public Action_ action = new Action_();
			[System.Serializable]
			public class Action_
			{
				public float action = 0.3f;
			}
			public float end = 0.3f;
			public float ready = 0.3f;
		}
	}

	//---The held item's frames
	public void Blow_Bubble_Handheld_Sprite(ref Player__Image Image, int Step)
	{
		// All three handheld frame helpers hand Step straight to sprite.handheld.Step. The
		// blow-bubble, sneeze and whistle item frames differ only in the Step their callers pass.
		sprite.handheld.Step(ref Image, Step);
	}
	public void Sneeze_Handheld_Sprite(ref Player__Image Image, int Step)
	{
		sprite.handheld.Step(ref Image, Step);
	}
	public void Whistle__Handheld__Sprite(ref Player__Image Image, int State, int Step)
	{
		sprite.handheld.Step(ref Image, Step);
	}
	/// <summary>
	/// While whistling the whistle trills (frames 1 and 2 in turn) and puffs a note to the side,
	/// or to the front when the character faces front.
	/// </summary>
	public void Whistle__Action__Run(ref Player__Image Image, ref int Step, ref float Timer, int State, Physics__Manager.Physics Phy)
	{
		// Runs only on a tick of the action.action interval, so one trill frame lasts that long.
		if (Term_Timer(ref Timer, _whistle._time.action.action, true))
		{
			// Toggles 1 to 2 and any other value to 1. A Step that starts at 0 therefore goes to 1
			// on the first tick and fires a note right away.
			Set(ref Step, Step == 1 ? 2 : 1);
			Whistle__Handheld__Sprite(ref Image, State, Step);
			// The note is puffed only on step 1, once every two ticks: with the 0.3 default, ticks
			// 0.3 apart give a note every 0.6.
			if (Step == 1)
			{
				// The face direction of the given state, not Phy, picks between the front and side
				// whistle effects.
				int _Effect = chr._states[State].face.direction == _Dressing._face.direction.front ? mag.effect._id.whistle.front : mag.effect._id.whistle.side;
				// Spawned where the whistle object is in the world, facing Phy.direction.
				mag.effect._Set(_Effect, sprite.Position_World(Image.handheld_Obj), Phy.direction);
			}
		}
	}

	/// <summary>
	/// Rock, paper, scissors standing: the ready frames of the body's idle style.
	/// </summary>
	public void Rock_Paper_Scissors__Ready_Sprite(ref Player__Image Image, int Step, int[] Dressing_Id, int Depth_Id)
	{
		// The body's idle style comes from the body dressing in Dressing_Id. Standard is the
		// fallback for any style other than pocket or kimono.
		int _Idle = _Dressing.bodys[Dressing_Id[_Dressing._type.body]].body.idle;
		int[] _Ready = _Image.state.rock_Paper_Scissors.standard.ready;
		if (_Idle == _Dressing._body.idle.pocket)
		{
			_Ready = _Image.state.rock_Paper_Scissors.pocket.ready;
		}
		else if (_Idle == _Dressing._body.idle.kimono)
		{
			_Ready = _Image.state.rock_Paper_Scissors.kimono.ready;
		}
		// The common routine draws the chosen ready frames at Step.
		chr.state.common.Rock_Paper_Scissors__Ready_Sprite(ref Image, _Ready, Step, Dressing_Id, Depth_Id);
	}

	//---Laser gun and light saber
	/// <summary>
	/// The colour of a laser gun's flash (an Effect__Type__Handheld._gun_Shoot.type).
	/// </summary>
	public int Gun_Shoot_Effect_Type(int[] Dressing_Id)
	{
		// Only the handheld slot of Dressing_Id is looked at.
		int _Id = Dressing_Id[_Dressing._type.handheld];
		_Dressing._Id.Handheld._Laser_Item _Gun = _Dressing._id.handheld.laser_Gun;
		Effect__Type__Handheld._Gun_Shoot.Type _Type = mag.effect._handheld._gun_Shoot.type;
		if (_Id == _Gun.yellow) return _Type.yellow;
		if (_Id == _Gun.green) return _Type.green;
		if (_Id == _Gun.blue) return _Type.blue;
		if (_Id == _Gun.purple) return _Type.purple;
		if (_Id == _Gun.pink) return _Type.pink;
		if (_Id == _Gun.white) return _Type.white;
		// Any id that matches none of the six colours gets the red flash, whether it is the red
		// gun or not a laser gun at all.
		return _Type.red;
	}
	/// <summary>
	/// The sparks of a slash take the light saber's colour (white for anything else).
	/// </summary>
	public Color Slash_Effect_Hit_Color(int Handheld_Id)
	{
		_Dressing._Id.Handheld._Laser_Item _Saber = _Dressing._id.handheld.light_Saber;
		// Each saber colour maps to a fixed tint with full alpha; a handheld that matches none of
		// them gets white.
		if (Handheld_Id == _Saber.red) return new Color(1f, 0.2f, 0.2f);
		if (Handheld_Id == _Saber.yellow) return new Color(1f, 0.9f, 0.2f);
		if (Handheld_Id == _Saber.green) return new Color(0.3f, 1f, 0.3f);
		if (Handheld_Id == _Saber.blue) return new Color(0.3f, 0.6f, 1f);
		if (Handheld_Id == _Saber.purple) return new Color(0.7f, 0.4f, 1f);
		if (Handheld_Id == _Saber.pink) return new Color(1f, 0.5f, 0.8f);
		return Color.white;
	}
	/// <summary>
	/// The sound of a slash that hits: a light saber hums on impact, anything else thumps.
	/// </summary>
	public int Slash_Sound_Hit(int Handheld_Id)
	{
		// Light sabers give the light_Saber_Hit sound; every other handheld gives heavy.
		if (mag.dressing.handheld.Term__Light_Saber(Handheld_Id))
		{
			return _Sound._id.se.light_Saber_Hit;
		}
		return _Sound._id.se.heavy;
	}
	public int Slash_Sound_Swing(int Handheld_Id)
	{
		return _Sound._id.se.swing;
	}

	//---Umbrella
	/// <summary>
	/// Opening or shutting an umbrella swaps its dressing for the same colour's other state.
	/// </summary>
	public int Umberlla_Change_Handheld_Id(int Handheld_Id)
	{
		// An id's distance from the first closed colour (close.red) is carried over to the open
		// block, so an id k places after close.red becomes the id k places after open.red; the
		// branch below does the reverse. This holds only while both blocks list the colours in the
		// same order with no gaps.
		if (mag.dressing.handheld.Term__Umberlla__Close(Handheld_Id))
		{
			return Handheld_Id - _Dressing._id.handheld.umberlla.close.red + _Dressing._id.handheld.umberlla.open.red;
		}
		if (mag.dressing.handheld.Term__Umberlla__Open(Handheld_Id))
		{
			return Handheld_Id - _Dressing._id.handheld.umberlla.open.red + _Dressing._id.handheld.umberlla.close.red;
		}
		// An id that is neither a closed nor an open umbrella comes back unchanged.
		return Handheld_Id;
	}
	/// <summary>
	/// Rain drips off an open umbrella.
	/// </summary>
	public void Umberlla_Effect(Player__Image Image)
	{
		// The shelter offset is added to the world position without mirroring and the effect is
		// given direction 0, so the drops land on the same side of the item whichever way the
		// character faces.
		mag.effect._Set(mag.effect._id.raindrop, sprite.Position_World(Image.handheld_Obj) + _umberlla.shelter.position, 0);
	}
}
