/*
 * Gives values to a tree of serializable int fields: type ids, character state ids and pose
 * constants. Until Init runs, these fields hold nothing that the passes set. Init__Type numbers
 * the type fields and builds the types array. Init__Id then numbers every state id, and its Start
 * and End calls write each type's first and last id into that array, so Init__Type has to run
 * first. Init__Pose numbers each pose group with its own counter, so values repeat from group to
 * group. The nested classes hold no logic; they only group the fields these passes fill.
 */
using UnityEngine;

/// <summary>
/// The shared state ids of every character (player and guests), the id ranges that
/// Character__State__Term tests, and the pose constants that the state presets use. Init numbers
/// them all; the order of the Order calls decides the numbers, so that each type's ids are one
/// unbroken range.
/// </summary>
public class Character__State : MyBehaviour
{
	public Character__State__Term term;
	public Character__State__Standard standard;
	public Character__State__Special special;
	public Character__State__Common common;

	/// <summary>
	/// How many state ids there are; chr._states has this length.
	/// </summary>
	public int number;

	/// <summary>
	/// One inclusive range of state ids, stored at the index given by a _Type value. Nested types
	/// lie inside their parent's range: squat's 19..38 sits within _static's 0..38.
	/// </summary>
	[System.Serializable]
	public class Types
	{
		/// <summary>
		/// Written by Start as one past the counter at that call, which is the id the next Order
		/// call will give.
		/// </summary>
		public int start;
		/// <summary>
		/// Written by End as the counter at that call, the last id given. If no Order call ran
		/// between a type's Start and End, end is start - 1 and the range is empty.
		/// </summary>
		public int end;
	}
	/// <summary>
	/// Built by Init__Type with 19 entries, indexes 0..18. Start and End index it directly, so it
	/// has to exist before Init__Id runs.
	/// </summary>
	public Types[] types;

	/// <summary>
	/// Type ids from Init__Type in call order: standard 0, ground 1, _static 2, squat 3, dynamic 4,
	/// interact 5, air 6, action 7, hand 8, handheld 9, objects 10, special 11, tile 12, sit_Side
	/// 13, sit_Front 14, kneel 15, instrument 16, _special.objects 17, _special.handheld 18.
	/// </summary>
	public _Type _type = new _Type();
	[System.Serializable]
	public class _Type
	{
		/// <summary>
		/// Its types entry spans 0..166, which holds every standard subtype.
		/// </summary>
		public int standard;
		public _Standard _standard = new _Standard();
		[System.Serializable]
		public class _Standard
		{
			/// <summary>
			/// Its types entry spans 0..53, the union of _static and dynamic.
			/// </summary>
			public int ground;
			public _Ground _ground = new _Ground();
			[System.Serializable]
			public class _Ground
			{
				/// <summary>
				/// Its types entry spans 0..38. Its own ids are 0..18, and squat fills 19..38
				/// inside it, so a range test on _static also matches every squat id.
				/// </summary>
				public int _static;
				public __Static __static = new __Static();
				[System.Serializable]
				public class __Static
				{
					/// <summary>
					/// Its types entry spans 19..38.
					/// </summary>
					public int squat;
				}
				/// <summary>
				/// Its types entry spans 39..53: the run, dash, brake and slide ids.
				/// </summary>
				public int dynamic;
			}
			/// <summary>
			/// Its types entry spans 54..72: the stair and climb ids.
			/// </summary>
			public int interact;
			/// <summary>
			/// Its types entry spans 73..100.
			/// </summary>
			public int air;
			/// <summary>
			/// Its types entry spans 101..166. No ids of its own sit between hand, handheld and
			/// objects.
			/// </summary>
			public int action;
			public _Action _action = new _Action();
			[System.Serializable]
			public class _Action
			{
				/// <summary>
				/// Its types entry spans 101..116.
				/// </summary>
				public int hand;
				/// <summary>
				/// Its types entry spans 117..163.
				/// </summary>
				public int handheld;
				/// <summary>
				/// Its types entry spans 164..166.
				/// </summary>
				public int objects;
			}
		}
		/// <summary>
		/// Its types entry spans 167..385, from the first tile id to the last id given.
		/// </summary>
		public int special;
		public _Special _special = new _Special();
		[System.Serializable]
		public class _Special
		{
			/// <summary>
			/// Its types entry spans 167..335. Ids 167..206 belong to tile alone, and its four
			/// subtypes fill 207..335.
			/// </summary>
			public int tile;
			public _Tile_ _tile = new _Tile_();
			[System.Serializable]
			public class _Tile_
			{
				/// <summary>
				/// Its types entry spans 207..239. It is numbered before sit_Front even though it
				/// is declared after it.
				/// </summary>
				public int sit_Side;
				/// <summary>
				/// Its types entry spans 240..277.
				/// </summary>
				public int sit_Front;
				/// <summary>
				/// Its types entry spans 278..312.
				/// </summary>
				public int kneel;
				/// <summary>
				/// Its types entry spans 313..335.
				/// </summary>
				public int instrument;
			}
			/// <summary>
			/// Its types entry spans 336..381: bicycle, car and motorcycle.
			/// </summary>
			public int objects;
			/// <summary>
			/// Its types entry spans 382..385.
			/// </summary>
			public int handheld;
		}
	}

	/// <summary>
	/// One int per character state. Init__Id gives each leaf field a distinct id, 0..385 in all. Id
	/// order comes only from the call order in Init__Id, not from how the fields are nested or
	/// declared here.
	/// </summary>
	public _Id _id = new _Id();
	[System.Serializable]
	public class _Id
	{
		/// <summary>
		/// Its three ids, 164..166, make up the whole _standard._action.objects range.
		/// </summary>
		public _Throw _throw = new _Throw();
		[System.Serializable]
		public class _Throw
		{
			public Action_ action = new Action_();
			[System.Serializable]
			public class Action_
			{
				public int standard;
				public int up;
			}
			public int charge;
		}
		/// <summary>
		/// Ids 101..103, the start of the hand range. This is a different class from _throw.Action_
		/// despite the same name, and it adds carry.
		/// </summary>
		public Action_ action = new Action_();
		[System.Serializable]
		public class Action_
		{
			public int carry;
			public int standard;
			public int up;
		}
		/// <summary>
		/// Ten ids, 336..345, side first and then standard; they open the special objects range.
		/// </summary>
		public Bicycle bicycle = new Bicycle();
		[System.Serializable]
		public class Bicycle
		{
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int brake;
				public int idle;
				public int jump;
				public int lean;
				public int normal;
			}
			public Standard_ standard = new Standard_();
			[System.Serializable]
			public class Standard_
			{
				public int brake;
				public int idle;
				public int jump;
				public int lean;
				public int normal;
			}
		}
		/// <summary>
		/// Ids 148..150 here. Kneel and both sit poses declare no Blow_Bubble of their own, so
		/// their blow_Bubble fields take this three-field class too.
		/// </summary>
		public Blow_Bubble blow_Bubble = new Blow_Bubble();
		[System.Serializable]
		public class Blow_Bubble
		{
			public int action;
			public int end;
			public int ready;
		}
		/// <summary>
		/// Four ids, 49..52, in the dynamic range. Here gun_Shoot is a single id, not a Gun_Shoot
		/// pair.
		/// </summary>
		public Brake brake = new Brake();
		[System.Serializable]
		public class Brake
		{
			public int carry;
			public int gun_Shoot;
			public int slash;
			public int standard;
		}
		/// <summary>
		/// Five ids, 96..100, the last of the air range.
		/// </summary>
		public Broom_Fly broom_Fly = new Broom_Fly();
		[System.Serializable]
		public class Broom_Fly
		{
			public _Float _float = new _Float();
			[System.Serializable]
			public class _Float
			{
				public int side;
				public int standard;
			}
			public Move move = new Move();
			[System.Serializable]
			public class Move
			{
				public int side;
				public int standard;
			}
			public int start;
		}
		/// <summary>
		/// Ids 133..135 in the handheld range.
		/// </summary>
		public Broom_Sweep broom_Sweep = new Broom_Sweep();
		[System.Serializable]
		public class Broom_Sweep
		{
			public int action;
			public int combo;
			public int idle;
		}
		/// <summary>
		/// Twenty ids, 346..365: side's twelve, then standard's eight.
		/// </summary>
		public Car car = new Car();
		[System.Serializable]
		public class Car
		{
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int brake;
				public Idle idle = new Idle();
				[System.Serializable]
				public class Idle
				{
					public int air;
					public int ground;
				}
				public Jump jump = new Jump();
				[System.Serializable]
				public class Jump
				{
					public Backward backward = new Backward();
					[System.Serializable]
					public class Backward
					{
						public int normal;
						public int turbo;
					}
					public Forward forward = new Forward();
					[System.Serializable]
					public class Forward
					{
						public int normal;
						public int turbo;
					}
					public int idle;
				}
				public Operate operate = new Operate();
				[System.Serializable]
				public class Operate
				{
					/// <summary>
					/// Operate reuses Jump.Backward and Jump.Forward only as field types. These are
					/// new instances, so side.operate.backward.normal gets 354 while
					/// side.jump.backward.normal gets 349.
					/// </summary>
					public Jump.Backward backward = new Jump.Backward();
					public Jump.Forward forward = new Jump.Forward();
				}
			}
			public Standard_ standard = new Standard_();
			[System.Serializable]
			public class Standard_
			{
				public int brake;
				/// <summary>
				/// Side.Idle is reused as a type, but standard.idle.air and side.idle.air still get
				/// separate ids, 359 and 347.
				/// </summary>
				public Side.Idle idle = new Side.Idle();
				public Jump jump = new Jump();
				[System.Serializable]
				public class Jump
				{
					public int idle;
					public int normal;
					public int turbo;
				}
				public Operate operate = new Operate();
				[System.Serializable]
				public class Operate
				{
					public int normal;
					public int turbo;
				}
			}
		}
		/// <summary>
		/// Ids 110..111. The same class types the clapping fields of kneel and both sit poses, each
		/// with its own ids.
		/// </summary>
		public Clapping clapping = new Clapping();
		[System.Serializable]
		public class Clapping
		{
			public int action;
			public int end;
		}
		/// <summary>
		/// Thirteen ids, 60..72, in the interact range. Climb declares no Gun_Shoot, so gun_Shoot
		/// takes the outer class, while Blow_Bubble, Move and Slash are Climb's own.
		/// </summary>
		public Climb climb = new Climb();
		[System.Serializable]
		public class Climb
		{
			public int action;
			public Blow_Bubble blow_Bubble = new Blow_Bubble();
			[System.Serializable]
			public class Blow_Bubble
			{
				public Idle idle = new Idle();
				[System.Serializable]
				public class Idle
				{
					public int action;
					public int end;
				}
				public Move move = new Move();
				[System.Serializable]
				public class Move
				{
					public int action;
					public int end;
				}
				public int ready;
			}
			public Gun_Shoot gun_Shoot = new Gun_Shoot();
			public int idle;
			public Move move = new Move();
			[System.Serializable]
			public class Move
			{
				public int fast;
				public int standard;
			}
			public Slash slash = new Slash();
			[System.Serializable]
			public class Slash
			{
				public int action;
				public int end;
			}
		}
		/// <summary>
		/// Ids 44..48 in the dynamic range. gun_Shoot takes the outer two-field class.
		/// </summary>
		public Dash dash = new Dash();
		[System.Serializable]
		public class Dash
		{
			public int carry;
			public Gun_Shoot gun_Shoot = new Gun_Shoot();
			public int slash;
			public int standard;
		}
		/// <summary>
		/// Front and Side are separate classes with the same fields. Together they give 20 ids,
		/// 180..199, in the tile range.
		/// </summary>
		public Defecate defecate = new Defecate();
		[System.Serializable]
		public class Defecate
		{
			public Front front = new Front();
			[System.Serializable]
			public class Front
			{
				public int action;
				public int end;
				public int piss;
				public int shy;
				public int sit;
				public Tissue tissue = new Tissue();
				[System.Serializable]
				public class Tissue
				{
					public int brush;
					public int down;
					public int drop;
					public int get;
					public int up;
				}
			}
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int action;
				public int end;
				public int piss;
				public int shy;
				public int sit;
				public Tissue tissue = new Tissue();
				[System.Serializable]
				public class Tissue
				{
					public int brush;
					public int down;
					public int drop;
					public int get;
					public int up;
				}
			}
		}
		/// <summary>
		/// Id 18, the last id of _static before squat opens.
		/// </summary>
		public int down;
		/// <summary>
		/// Five ids, 120..124, in handheld. Kneel and sit use their own smaller Drink classes.
		/// </summary>
		public Drink drink = new Drink();
		[System.Serializable]
		public class Drink
		{
			public Clink clink = new Clink();
			[System.Serializable]
			public class Clink
			{
				public Action_ action = new Action_();
				[System.Serializable]
				public class Action_
				{
					public int combo;
					public int standard;
				}
				public int ready;
			}
			public Standard_ standard = new Standard_();
			[System.Serializable]
			public class Standard_
			{
				public int action;
				public int ready;
			}
		}
		/// <summary>
		/// Six ids, 322..327, in the instrument range.
		/// </summary>
		public Drum_Kit drum_Kit = new Drum_Kit();
		[System.Serializable]
		public class Drum_Kit
		{
			public int crash;
			public int floor;
			public int hi_Hats;
			public int idle;
			public int ride;
			public int snare;
		}
		/// <summary>
		/// Ids 104..105. The same class types kneel.eat and sit.side.eat, each with its own ids.
		/// </summary>
		public Eat eat = new Eat();
		[System.Serializable]
		public class Eat
		{
			public int action;
			public int ready;
		}
		/// <summary>
		/// Seven ids, 83..89, in the air range.
		/// </summary>
		public Fly fly = new Fly();
		[System.Serializable]
		public class Fly
		{
			public int carry;
			public Gun_Shoot gun_Shoot = new Gun_Shoot();
			public Slash slash = new Slash();
			[System.Serializable]
			public class Slash
			{
				public int action;
				public int end;
			}
			public int standard;
			public int throw_Charge;
		}
		/// <summary>
		/// Ids 117..118, the first of the handheld range.
		/// </summary>
		public Give give = new Give();
		[System.Serializable]
		public class Give
		{
			public int action;
			public int ready;
		}
		/// <summary>
		/// The end and shoot pair used by every gun_Shoot object field. This instance is 162..163,
		/// the last ids of handheld.
		/// </summary>
		public Gun_Shoot gun_Shoot = new Gun_Shoot();
		[System.Serializable]
		public class Gun_Shoot
		{
			public int end;
			public int shoot;
		}
		/// <summary>
		/// Ids 201..204 in the tile range.
		/// </summary>
		public Hide_ hide = new Hide_();
		[System.Serializable]
		public class Hide_
		{
			public int climb;
			public int hidden;
			public int move;
			public int ready;
		}
		/// <summary>
		/// idle.standard is id 0, the first id Init__Id gives and the start of standard, ground and
		/// _static alike.
		/// </summary>
		public Idle idle = new Idle();
		[System.Serializable]
		public class Idle
		{
			public int carry;
			public int carry_Shy;
			public int shy;
			public int standard;
		}
		/// <summary>
		/// Ten ids, 73..82, the first of the air range.
		/// </summary>
		public Jump jump = new Jump();
		[System.Serializable]
		public class Jump
		{
			public int action;
			public Blow_Bubble blow_Bubble = new Blow_Bubble();
			[System.Serializable]
			public class Blow_Bubble
			{
				public int action;
				public int end;
			}
			public int carry;
			public Gun_Shoot gun_Shoot = new Gun_Shoot();
			public Slash slash = new Slash();
			[System.Serializable]
			public class Slash
			{
				public int action;
				public int end;
			}
			public int standard;
			public int throw_Charge;
		}
		/// <summary>
		/// Ids 106..109 in the hand range.
		/// </summary>
		public Kiss kiss = new Kiss();
		[System.Serializable]
		public class Kiss
		{
			public int action;
			public int combo;
			public int end;
			public int ready;
		}
		/// <summary>
		/// Kneel's ids plus the two kowtow ids make the kneel range 278..312. Its nested Drink,
		/// Slash, Sneeze and Whistle classes also type fields of Sit.Front and Sit.Side.
		/// </summary>
		public Kneel kneel = new Kneel();
		[System.Serializable]
		public class Kneel
		{
			public int action;
			public Blow_Bubble blow_Bubble = new Blow_Bubble();
			public Clapping clapping = new Clapping();
			public Drink drink = new Drink();
			[System.Serializable]
			public class Drink
			{
				public Clink clink = new Clink();
				[System.Serializable]
				public class Clink
				{
					public int action;
					public int ready;
				}
				public Standard_ standard = new Standard_();
				[System.Serializable]
				public class Standard_
				{
					public int action;
					public int ready;
				}
			}
			public Eat eat = new Eat();
			public Gun_Shoot gun_Shoot = new Gun_Shoot();
			public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors();
			public int shy;
			public Slash slash = new Slash();
			[System.Serializable]
			public class Slash
			{
				public int action;
				public int end;
				public int ready;
			}
			public int sleep;
			public int smell_Flower;
			/// <summary>
			/// This End has three fields where the outer Sneeze.End has six, so kneel and sit.side
			/// sneezes take five ids and the others take eight.
			/// </summary>
			public Sneeze sneeze = new Sneeze();
			[System.Serializable]
			public class Sneeze
			{
				public int action;
				public End end = new End();
				[System.Serializable]
				public class End
				{
					public int down;
					public int standard;
					public int up;
				}
				public int ready;
			}
			public int standard;
			public Whistle whistle = new Whistle();
			[System.Serializable]
			public class Whistle
			{
				public int action;
				public int end;
			}
		}
		/// <summary>
		/// Ids 311..312, numbered inside the kneel range rather than in a range of their own.
		/// </summary>
		public Kowtow kowtow = new Kowtow();
		[System.Serializable]
		public class Kowtow
		{
			public int action;
			public int standard;
		}
		/// <summary>
		/// Ids 13..17 in the _static range.
		/// </summary>
		public Look_Up look_Up = new Look_Up();
		[System.Serializable]
		public class Look_Up
		{
			public int carry;
			public int carry_Shy;
			public int shy;
			public int standard;
			public int throw_Charge;
		}
		/// <summary>
		/// Sixteen ids, 366..381. Standard_ reuses Side's Idle, Jump and Operate classes, but its
		/// instances get their own ids after side's eight.
		/// </summary>
		public Motorcycle motorcycle = new Motorcycle();
		[System.Serializable]
		public class Motorcycle
		{
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int brake;
				public Idle idle = new Idle();
				[System.Serializable]
				public class Idle
				{
					public int air;
					public int ground;
				}
				public Jump jump = new Jump();
				[System.Serializable]
				public class Jump
				{
					public int idle;
					public int normal;
					public int turbo;
				}
				public Operate operate = new Operate();
				[System.Serializable]
				public class Operate
				{
					public int normal;
					public int turbo;
				}
			}
			public Standard_ standard = new Standard_();
			[System.Serializable]
			public class Standard_
			{
				public int brake;
				public Side.Idle idle = new Side.Idle();
				public Side.Jump jump = new Side.Jump();
				public Side.Operate operate = new Side.Operate();
			}
		}
		/// <summary>
		/// Ids 313..318, the first of the instrument range.
		/// </summary>
		public Piano piano = new Piano();
		[System.Serializable]
		public class Piano
		{
			public Front front = new Front();
			[System.Serializable]
			public class Front
			{
				public int _1;
				public int _2;
				public int idle;
			}
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int _1;
				public int _2;
				public int idle;
			}
		}
		/// <summary>
		/// Ids 8..12 in the _static range.
		/// </summary>
		public Pick pick = new Pick();
		[System.Serializable]
		public class Pick
		{
			public Handheld handheld = new Handheld();
			[System.Serializable]
			public class Handheld
			{
				public int change;
				public int down;
				public int up;
			}
			public Objects objects = new Objects();
			[System.Serializable]
			public class Objects
			{
				public int down;
				public int up;
			}
		}
		/// <summary>
		/// Ids 90..93 in the air range.
		/// </summary>
		public Press_Down press_Down = new Press_Down();
		[System.Serializable]
		public class Press_Down
		{
			public int down;
			public int end;
			public int ready;
			public int spring;
		}
		/// <summary>
		/// Five ids, with ready split into _static and animation. This instance is 112..116. The
		/// class also types the squat, kneel and both sit poses' fields.
		/// </summary>
		public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors();
		[System.Serializable]
		public class Rock_Paper_Scissors
		{
			public int paper;
			public Ready ready = new Ready();
			[System.Serializable]
			public class Ready
			{
				public int _static;
				public int animation;
			}
			public int rock;
			public int scissors;
		}
		/// <summary>
		/// Ids 39..43, the first of the dynamic range.
		/// </summary>
		public Run run = new Run();
		[System.Serializable]
		public class Run
		{
			public Blow_Bubble blow_Bubble = new Blow_Bubble();
			[System.Serializable]
			public class Blow_Bubble
			{
				public int action;
				public int end;
			}
			public int carry;
			public int standard;
			public int throw_Charge;
		}
		/// <summary>
		/// Front and Side are distinct subtypes: sit_Side is 207..239 and sit_Front is 240..277,
		/// with side numbered first.
		/// </summary>
		public Sit sit = new Sit();
		[System.Serializable]
		public class Sit
		{
			public Front front = new Front();
			[System.Serializable]
			public class Front
			{
				public int action;
				public Blow_Bubble blow_Bubble = new Blow_Bubble();
				public Clapping clapping = new Clapping();
				public Drink drink = new Drink();
				[System.Serializable]
				public class Drink
				{
					public Kneel.Drink.Clink clink = new Kneel.Drink.Clink();
					public Standard_ standard = new Standard_();
					[System.Serializable]
					public class Standard_
					{
						public int action;
						public Ready ready = new Ready();
						[System.Serializable]
						public class Ready
						{
							public int front;
							public int side;
						}
					}
				}
				public Gun_Shoot gun_Shoot = new Gun_Shoot();
				public int jump;
				public Kiss kiss = new Kiss();
				[System.Serializable]
				public class Kiss
				{
					public int action;
					public int combo;
					public int end;
				}
				public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors();
				public int shy;
				public Kneel.Slash slash = new Kneel.Slash();
				public int smell_Flower;
				public Sneeze sneeze = new Sneeze();
				public int standard;
				public Kneel.Whistle whistle = new Kneel.Whistle();
			}
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int action;
				public Blow_Bubble blow_Bubble = new Blow_Bubble();
				public Clapping clapping = new Clapping();
				public Kneel.Drink drink = new Kneel.Drink();
				public Eat eat = new Eat();
				public Gun_Shoot gun_Shoot = new Gun_Shoot();
				public int jump;
				public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors();
				public int shy;
				public Kneel.Slash slash = new Kneel.Slash();
				public int smell_Flower;
				public Kneel.Sneeze sneeze = new Kneel.Sneeze();
				public int standard;
				public Kneel.Whistle whistle = new Kneel.Whistle();
			}
		}
		/// <summary>
		/// Eight ids, 154..161. Up reuses Down.Action_ for its forward and standard ids.
		/// </summary>
		public Slash slash = new Slash();
		[System.Serializable]
		public class Slash
		{
			public Down down = new Down();
			[System.Serializable]
			public class Down
			{
				public Action_ action = new Action_();
				[System.Serializable]
				public class Action_
				{
					public int forward;
					public int standard;
				}
				public int end;
				public int ready;
			}
			public Up up = new Up();
			[System.Serializable]
			public class Up
			{
				public Down.Action_ action = new Down.Action_();
				public int end;
				public int ready;
			}
		}
		/// <summary>
		/// Thirteen ids, 167..179, the first of tile. Front declares no Side, so its side field is
		/// the outer Sleep.Side class.
		/// </summary>
		public Sleep sleep = new Sleep();
		[System.Serializable]
		public class Sleep
		{
			public Front front = new Front();
			[System.Serializable]
			public class Front
			{
				public _Front _front = new _Front();
				[System.Serializable]
				public class _Front
				{
					public int action;
					public int shy;
					public int standard;
				}
				public Kiss kiss = new Kiss();
				[System.Serializable]
				public class Kiss
				{
					public int action;
					public int combo;
					public int end;
				}
				public int roll;
				public Side side = new Side();
			}
			public Side side = new Side();
			[System.Serializable]
			public class Side
			{
				public int action;
				public int shy;
				public int standard;
			}
		}
		/// <summary>
		/// Id 53, the last of dynamic and of ground.
		/// </summary>
		public int slide;
		public int smell_Flower;
		/// <summary>
		/// Eight ids: action, six end directions, then ready. Here they are 125..132. squat.sneeze
		/// and sit.front.sneeze use this class as well.
		/// </summary>
		public Sneeze sneeze = new Sneeze();
		[System.Serializable]
		public class Sneeze
		{
			public int action;
			public End end = new End();
			[System.Serializable]
			public class End
			{
				public int down;
				public int left;
				public int middle;
				public int right;
				public int standard;
				public int up;
			}
			public int ready;
		}
		/// <summary>
		/// Its twenty ids, 19..38, make up the whole squat range.
		/// </summary>
		public Squat squat = new Squat();
		[System.Serializable]
		public class Squat
		{
			public int action;
			public Fart fart = new Fart();
			[System.Serializable]
			public class Fart
			{
				public int action;
				public int ready;
			}
			public Kneel_Give kneel_Give = new Kneel_Give();
			[System.Serializable]
			public class Kneel_Give
			{
				public int action;
				public int ready;
			}
			public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors();
			public int shy;
			public Sneeze sneeze = new Sneeze();
			public int standard;
		}
		/// <summary>
		/// Ids 54..59, the first of the interact range.
		/// </summary>
		public Stair stair = new Stair();
		[System.Serializable]
		public class Stair
		{
			public Down down = new Down();
			[System.Serializable]
			public class Down
			{
				public int idle;
				public int run;
				public int walk;
			}
			public Up up = new Up();
			[System.Serializable]
			public class Up
			{
				public int idle;
				public int run;
				public int walk;
			}
		}
		/// <summary>
		/// Ids 4..7 in the _static range.
		/// </summary>
		public Stun stun = new Stun();
		[System.Serializable]
		public class Stun
		{
			public Carry carry = new Carry();
			[System.Serializable]
			public class Carry
			{
				public int _1;
				public int _2;
			}
			public Standard_ standard = new Standard_();
			[System.Serializable]
			public class Standard_
			{
				public int _1;
				public int _2;
			}
		}
		/// <summary>
		/// Id 200 in the tile range.
		/// </summary>
		public int swing;
		/// <summary>
		/// Five ids, 328..332, in the instrument range.
		/// </summary>
		public Taiko taiko = new Taiko();
		[System.Serializable]
		public class Taiko
		{
			public Dong dong = new Dong();
			[System.Serializable]
			public class Dong
			{
				public int _1;
				public int _2;
			}
			public int idle;
			public Ka ka = new Ka();
			[System.Serializable]
			public class Ka
			{
				public int _1;
				public int _2;
			}
		}
		/// <summary>
		/// Ids 333..335, the last of the instrument range and of tile.
		/// </summary>
		public Temple_Block temple_Block = new Temple_Block();
		[System.Serializable]
		public class Temple_Block
		{
			public Hit hit = new Hit();
			[System.Serializable]
			public class Hit
			{
				public int _1;
				public int _2;
			}
			public int idle;
		}
		/// <summary>
		/// Ids 205..206, the last of tile's own ids before sit_Side opens.
		/// </summary>
		public Tourist_Train tourist_Train = new Tourist_Train();
		[System.Serializable]
		public class Tourist_Train
		{
			public int action;
			public int standard;
		}
		/// <summary>
		/// Ids 382..385, the whole special handheld range and the last ids given.
		/// </summary>
		public Trumpet trumpet = new Trumpet();
		[System.Serializable]
		public class Trumpet
		{
			public Blow blow = new Blow();
			[System.Serializable]
			public class Blow
			{
				public int _1;
				public int _2;
				public int end;
			}
			public int idle;
		}
		/// <summary>
		/// Id 94 in the air range.
		/// </summary>
		public int tumble;
		/// <summary>
		/// Eleven ids, 136..146, in the handheld range.
		/// </summary>
		public Umberlla umberlla = new Umberlla();
		[System.Serializable]
		public class Umberlla
		{
			public Close close = new Close();
			[System.Serializable]
			public class Close
			{
				public int open;
				public int up;
			}
			public Open open = new Open();
			[System.Serializable]
			public class Open
			{
				public int close;
				public int shelter;
				public int up;
			}
			public Together together = new Together();
			[System.Serializable]
			public class Together
			{
				public int down;
				public int down_Shy;
				public Kiss kiss = new Kiss();
				[System.Serializable]
				public class Kiss
				{
					public int action;
					public int end;
				}
				public int standard;
				public int standard_Shy;
			}
		}
		/// <summary>
		/// Id 95 in the air range.
		/// </summary>
		public int umberlla_Float;
		/// <summary>
		/// Ids 319..321 in the instrument range.
		/// </summary>
		public Vibraphone vibraphone = new Vibraphone();
		[System.Serializable]
		public class Vibraphone
		{
			public int idle;
			public int left;
			public int right;
		}
		/// <summary>
		/// Id 147 in the handheld range.
		/// </summary>
		public int watering;
		/// <summary>
		/// Ids 151..153 in the handheld range.
		/// </summary>
		public Whistle whistle = new Whistle();
		[System.Serializable]
		public class Whistle
		{
			public int action;
			public int end;
			public int ready;
		}
	}

	/// <summary>
	/// Init__Pose gives these 0..8, with standard at 0.
	/// </summary>
	public _Head _head = new _Head();
	[System.Serializable]
	public class _Head
	{
		public int back;
		public int back_Up;
		public int front;
		public int front_Down;
		public int side;
		public int standard;
		public int standard_Down;
		public int standard_Plump;
		public int standard_Up;
	}
	/// <summary>
	/// The pose fields get 1..8, with standard at 1. _back._depth is counted apart as 0 and 1, so a
	/// depth value can equal a pose value.
	/// </summary>
	public _Hair _hair = new _Hair();
	[System.Serializable]
	public class _Hair
	{
		public _Back _back = new _Back();
		[System.Serializable]
		public class _Back
		{
			public _Depth _depth = new _Depth();
			[System.Serializable]
			public class _Depth
			{
				public int front;
				public int middle;
			}
		}
		public int back;
		public int back_Up;
		public int front;
		public int front_Down;
		public int side;
		public int standard;
		public int standard_Slide;
		public int standard_Up;
	}
	/// <summary>
	/// These get 1..9, with standard at 1.
	/// </summary>
	public _Hat _hat = new _Hat();
	[System.Serializable]
	public class _Hat
	{
		public int back;
		public int back_Up;
		public int front;
		public int front_Down;
		public int side;
		public int standard;
		public int standard_Down;
		public int standard_Slide;
		public int standard_Up;
	}
	/// <summary>
	/// These get 1..4, from eat at 1 to open_3 at 4. No field here gets 0.
	/// </summary>
	public _Mouth _mouth = new _Mouth();
	[System.Serializable]
	public class _Mouth
	{
		public int eat;
		public int full;
		public int open_2;
		public int open_3;
	}
	/// <summary>
	/// standard is 0 and shy is 1. The values come from call order, not declaration order.
	/// </summary>
	public _Face_Plus _face_Plus = new _Face_Plus();
	[System.Serializable]
	public class _Face_Plus
	{
		public int shy;
		public int standard;
	}
	/// <summary>
	/// depth and pivot each count from 0 on their own: depth 0..5 and pivot 0..2.
	/// </summary>
	public _Handheld _handheld = new _Handheld();
	[System.Serializable]
	public class _Handheld
	{
		public Depth depth = new Depth();
		[System.Serializable]
		public class Depth
		{
			public int back;
			public int front;
			public int middle_Back;
			public int middle_Front;
			public int middle_Middle;
			public int tile;
		}
		public Pivot pivot = new Pivot();
		[System.Serializable]
		public class Pivot
		{
			public int arm_Left;
			public int arm_Right;
			public int body;
		}
	}

	/// <summary>
	/// Init__Id indexes types, which only Init__Type creates, so this order is required. Each pass
	/// starts a fresh counter, and Init__Type builds a new types array each time.
	/// </summary>
	public void Init()
	{
		Init__Type();
		Init__Id();
		Init__Pose();
	}

	/// <summary>
	/// Numbers the 19 type fields 0..18 in call order, then makes one fresh range per type id. A
	/// new type needs an Order call here, or Start and End would have no slot for it.
	/// </summary>
	void Init__Type()
	{
		// Starting at -1 makes the first Order call yield 0, which the t + 1 array length depends
		// on.
		int t = -1;
		Order(ref t, ref _type.standard);
		Order(ref t, ref _type._standard.ground);
		Order(ref t, ref _type._standard._ground._static);
		Order(ref t, ref _type._standard._ground.__static.squat);
		Order(ref t, ref _type._standard._ground.dynamic);
		Order(ref t, ref _type._standard.interact);
		Order(ref t, ref _type._standard.air);
		Order(ref t, ref _type._standard.action);
		Order(ref t, ref _type._standard._action.hand);
		Order(ref t, ref _type._standard._action.handheld);
		Order(ref t, ref _type._standard._action.objects);
		Order(ref t, ref _type.special);
		Order(ref t, ref _type._special.tile);
		Order(ref t, ref _type._special._tile.sit_Side);
		Order(ref t, ref _type._special._tile.sit_Front);
		Order(ref t, ref _type._special._tile.kneel);
		Order(ref t, ref _type._special._tile.instrument);
		Order(ref t, ref _type._special.objects);
		Order(ref t, ref _type._special.handheld);
		// t is now the largest type id, 18, so t + 1 is the count of 19.
		types = new Types[t + 1];
		// Every slot is filled because new Types[n] holds nulls, and Start or End writing through
		// a null slot would throw.
		for (int a = 0; a < types.Length; a++)
		{
			types[a] = new Types();
		}
	}

	/// <summary>
	/// Records the id the next Order call will give as the type's first id. For example, with a at
	/// 53 after slide, interact's Start writes 54.
	/// </summary>
	void Start(int Order_, int Type)
	{
		Set(ref types[Type].start, Order_ + 1);
	}
	/// <summary>
	/// Records the last id given as the type's last id. Back-to-back End calls, as at the close of
	/// squat and _static, both record 38.
	/// </summary>
	void End(int Order_, int Type)
	{
		Set(ref types[Type].end, Order_);
	}

	/// <summary>
	/// Do not reorder: every type's ids sit between its Start and End, and the nested types
	/// inside their parent's range.
	/// </summary>
	void Init__Id()
	{
		// Starts at -1 so idle.standard gets 0. Each Order call raises a by one, so ids are dense,
		// and nothing checks that every Start meets a matching End.
		int a = -1;
		// standard opens before any id and closes after objects at 166, giving 0..166. ground and
		// _static open at the same point.
		Start(a, _type.standard);
			Start(a, _type._standard.ground);
				Start(a, _type._standard._ground._static);
					Order(ref a, ref _id.idle.standard);
					Order(ref a, ref _id.idle.carry);
					Order(ref a, ref _id.idle.carry_Shy);
					Order(ref a, ref _id.idle.shy);
					Order(ref a, ref _id.stun.carry._1);
					Order(ref a, ref _id.stun.carry._2);
					Order(ref a, ref _id.stun.standard._1);
					Order(ref a, ref _id.stun.standard._2);
					Order(ref a, ref _id.pick.handheld.change);
					Order(ref a, ref _id.pick.handheld.down);
					Order(ref a, ref _id.pick.handheld.up);
					Order(ref a, ref _id.pick.objects.down);
					Order(ref a, ref _id.pick.objects.up);
					Order(ref a, ref _id.look_Up.carry);
					Order(ref a, ref _id.look_Up.carry_Shy);
					Order(ref a, ref _id.look_Up.shy);
					Order(ref a, ref _id.look_Up.standard);
					Order(ref a, ref _id.look_Up.throw_Charge);
					Order(ref a, ref _id.down);
					// squat opens at 19, after down took 18. It closes at 38 just before _static
					// does, so squat's ids are the tail of _static.
					Start(a, _type._standard._ground.__static.squat);
						Order(ref a, ref _id.squat.action);
						Order(ref a, ref _id.squat.fart.action);
						Order(ref a, ref _id.squat.fart.ready);
						Order(ref a, ref _id.squat.kneel_Give.action);
						Order(ref a, ref _id.squat.kneel_Give.ready);
						Order(ref a, ref _id.squat.rock_Paper_Scissors.paper);
						Order(ref a, ref _id.squat.rock_Paper_Scissors.ready._static);
						Order(ref a, ref _id.squat.rock_Paper_Scissors.ready.animation);
						Order(ref a, ref _id.squat.rock_Paper_Scissors.rock);
						Order(ref a, ref _id.squat.rock_Paper_Scissors.scissors);
						Order(ref a, ref _id.squat.shy);
						Order(ref a, ref _id.squat.sneeze.action);
						Order(ref a, ref _id.squat.sneeze.end.down);
						Order(ref a, ref _id.squat.sneeze.end.left);
						Order(ref a, ref _id.squat.sneeze.end.middle);
						Order(ref a, ref _id.squat.sneeze.end.right);
						Order(ref a, ref _id.squat.sneeze.end.standard);
						Order(ref a, ref _id.squat.sneeze.end.up);
						Order(ref a, ref _id.squat.sneeze.ready);
						Order(ref a, ref _id.squat.standard);
					End(a, _type._standard._ground.__static.squat);
				End(a, _type._standard._ground._static);
				// Opens at 39, right after ground's static ids.
				Start(a, _type._standard._ground.dynamic);
					Order(ref a, ref _id.run.blow_Bubble.action);
					Order(ref a, ref _id.run.blow_Bubble.end);
					Order(ref a, ref _id.run.carry);
					Order(ref a, ref _id.run.standard);
					Order(ref a, ref _id.run.throw_Charge);
					Order(ref a, ref _id.dash.carry);
					Order(ref a, ref _id.dash.gun_Shoot.end);
					Order(ref a, ref _id.dash.gun_Shoot.shoot);
					Order(ref a, ref _id.dash.slash);
					Order(ref a, ref _id.dash.standard);
					Order(ref a, ref _id.brake.carry);
					Order(ref a, ref _id.brake.gun_Shoot);
					Order(ref a, ref _id.brake.slash);
					Order(ref a, ref _id.brake.standard);
					Order(ref a, ref _id.slide);
				End(a, _type._standard._ground.dynamic);
			End(a, _type._standard.ground);
			// Opens at 54, after ground has closed at 53.
			Start(a, _type._standard.interact);
				Order(ref a, ref _id.stair.down.idle);
				Order(ref a, ref _id.stair.down.run);
				Order(ref a, ref _id.stair.down.walk);
				Order(ref a, ref _id.stair.up.idle);
				Order(ref a, ref _id.stair.up.run);
				Order(ref a, ref _id.stair.up.walk);
				Order(ref a, ref _id.climb.action);
				Order(ref a, ref _id.climb.blow_Bubble.idle.action);
				Order(ref a, ref _id.climb.blow_Bubble.idle.end);
				Order(ref a, ref _id.climb.blow_Bubble.move.action);
				Order(ref a, ref _id.climb.blow_Bubble.move.end);
				Order(ref a, ref _id.climb.blow_Bubble.ready);
				Order(ref a, ref _id.climb.gun_Shoot.end);
				Order(ref a, ref _id.climb.gun_Shoot.shoot);
				Order(ref a, ref _id.climb.idle);
				Order(ref a, ref _id.climb.move.fast);
				Order(ref a, ref _id.climb.move.standard);
				Order(ref a, ref _id.climb.slash.action);
				Order(ref a, ref _id.climb.slash.end);
			End(a, _type._standard.interact);
			// Opens at 73.
			Start(a, _type._standard.air);
				Order(ref a, ref _id.jump.action);
				Order(ref a, ref _id.jump.blow_Bubble.action);
				Order(ref a, ref _id.jump.blow_Bubble.end);
				Order(ref a, ref _id.jump.carry);
				Order(ref a, ref _id.jump.gun_Shoot.end);
				Order(ref a, ref _id.jump.gun_Shoot.shoot);
				Order(ref a, ref _id.jump.slash.action);
				Order(ref a, ref _id.jump.slash.end);
				Order(ref a, ref _id.jump.standard);
				Order(ref a, ref _id.jump.throw_Charge);
				Order(ref a, ref _id.fly.carry);
				Order(ref a, ref _id.fly.gun_Shoot.end);
				Order(ref a, ref _id.fly.gun_Shoot.shoot);
				Order(ref a, ref _id.fly.slash.action);
				Order(ref a, ref _id.fly.slash.end);
				Order(ref a, ref _id.fly.standard);
				Order(ref a, ref _id.fly.throw_Charge);
				Order(ref a, ref _id.press_Down.down);
				Order(ref a, ref _id.press_Down.end);
				Order(ref a, ref _id.press_Down.ready);
				Order(ref a, ref _id.press_Down.spring);
				Order(ref a, ref _id.tumble);
				Order(ref a, ref _id.umberlla_Float);
				Order(ref a, ref _id.broom_Fly._float.side);
				Order(ref a, ref _id.broom_Fly._float.standard);
				Order(ref a, ref _id.broom_Fly.move.side);
				Order(ref a, ref _id.broom_Fly.move.standard);
				Order(ref a, ref _id.broom_Fly.start);
			End(a, _type._standard.air);
			// action and hand both open at 101.
			Start(a, _type._standard.action);
				Start(a, _type._standard._action.hand);
					Order(ref a, ref _id.action.carry);
					Order(ref a, ref _id.action.standard);
					Order(ref a, ref _id.action.up);
					Order(ref a, ref _id.eat.action);
					Order(ref a, ref _id.eat.ready);
					Order(ref a, ref _id.kiss.action);
					Order(ref a, ref _id.kiss.combo);
					Order(ref a, ref _id.kiss.end);
					Order(ref a, ref _id.kiss.ready);
					Order(ref a, ref _id.clapping.action);
					Order(ref a, ref _id.clapping.end);
					Order(ref a, ref _id.rock_Paper_Scissors.paper);
					Order(ref a, ref _id.rock_Paper_Scissors.ready._static);
					Order(ref a, ref _id.rock_Paper_Scissors.ready.animation);
					Order(ref a, ref _id.rock_Paper_Scissors.rock);
					Order(ref a, ref _id.rock_Paper_Scissors.scissors);
				End(a, _type._standard._action.hand);
				// Opens at 117.
				Start(a, _type._standard._action.handheld);
					Order(ref a, ref _id.give.action);
					Order(ref a, ref _id.give.ready);
					Order(ref a, ref _id.smell_Flower);
					Order(ref a, ref _id.drink.clink.action.combo);
					Order(ref a, ref _id.drink.clink.action.standard);
					Order(ref a, ref _id.drink.clink.ready);
					Order(ref a, ref _id.drink.standard.action);
					Order(ref a, ref _id.drink.standard.ready);
					Order(ref a, ref _id.sneeze.action);
					Order(ref a, ref _id.sneeze.end.down);
					Order(ref a, ref _id.sneeze.end.left);
					Order(ref a, ref _id.sneeze.end.middle);
					Order(ref a, ref _id.sneeze.end.right);
					Order(ref a, ref _id.sneeze.end.standard);
					Order(ref a, ref _id.sneeze.end.up);
					Order(ref a, ref _id.sneeze.ready);
					Order(ref a, ref _id.broom_Sweep.action);
					Order(ref a, ref _id.broom_Sweep.combo);
					Order(ref a, ref _id.broom_Sweep.idle);
					Order(ref a, ref _id.umberlla.close.open);
					Order(ref a, ref _id.umberlla.close.up);
					Order(ref a, ref _id.umberlla.open.close);
					Order(ref a, ref _id.umberlla.open.shelter);
					Order(ref a, ref _id.umberlla.open.up);
					Order(ref a, ref _id.umberlla.together.down);
					Order(ref a, ref _id.umberlla.together.down_Shy);
					Order(ref a, ref _id.umberlla.together.kiss.action);
					Order(ref a, ref _id.umberlla.together.kiss.end);
					Order(ref a, ref _id.umberlla.together.standard);
					Order(ref a, ref _id.umberlla.together.standard_Shy);
					Order(ref a, ref _id.watering);
					Order(ref a, ref _id.blow_Bubble.action);
					Order(ref a, ref _id.blow_Bubble.end);
					Order(ref a, ref _id.blow_Bubble.ready);
					Order(ref a, ref _id.whistle.action);
					Order(ref a, ref _id.whistle.end);
					Order(ref a, ref _id.whistle.ready);
					Order(ref a, ref _id.slash.down.action.forward);
					Order(ref a, ref _id.slash.down.action.standard);
					Order(ref a, ref _id.slash.down.end);
					Order(ref a, ref _id.slash.down.ready);
					Order(ref a, ref _id.slash.up.action.forward);
					Order(ref a, ref _id.slash.up.action.standard);
					Order(ref a, ref _id.slash.up.end);
					Order(ref a, ref _id.slash.up.ready);
					Order(ref a, ref _id.gun_Shoot.end);
					Order(ref a, ref _id.gun_Shoot.shoot);
				End(a, _type._standard._action.handheld);
				// Opens at 164 and closes at 166, and action and standard close at that same
				// value.
				Start(a, _type._standard._action.objects);
					Order(ref a, ref _id._throw.action.standard);
					Order(ref a, ref _id._throw.action.up);
					Order(ref a, ref _id._throw.charge);
				End(a, _type._standard._action.objects);
			End(a, _type._standard.action);
		End(a, _type.standard);
		// special and tile both open at 167.
		Start(a, _type.special);
			Start(a, _type._special.tile);
				Order(ref a, ref _id.sleep.front._front.action);
				Order(ref a, ref _id.sleep.front._front.shy);
				Order(ref a, ref _id.sleep.front._front.standard);
				Order(ref a, ref _id.sleep.front.kiss.action);
				Order(ref a, ref _id.sleep.front.kiss.combo);
				Order(ref a, ref _id.sleep.front.kiss.end);
				Order(ref a, ref _id.sleep.front.roll);
				Order(ref a, ref _id.sleep.front.side.action);
				Order(ref a, ref _id.sleep.front.side.shy);
				Order(ref a, ref _id.sleep.front.side.standard);
				Order(ref a, ref _id.sleep.side.action);
				Order(ref a, ref _id.sleep.side.shy);
				Order(ref a, ref _id.sleep.side.standard);
				Order(ref a, ref _id.defecate.front.action);
				Order(ref a, ref _id.defecate.front.end);
				Order(ref a, ref _id.defecate.front.piss);
				Order(ref a, ref _id.defecate.front.shy);
				Order(ref a, ref _id.defecate.front.sit);
				Order(ref a, ref _id.defecate.front.tissue.brush);
				Order(ref a, ref _id.defecate.front.tissue.down);
				Order(ref a, ref _id.defecate.front.tissue.drop);
				Order(ref a, ref _id.defecate.front.tissue.get);
				Order(ref a, ref _id.defecate.front.tissue.up);
				Order(ref a, ref _id.defecate.side.action);
				Order(ref a, ref _id.defecate.side.end);
				Order(ref a, ref _id.defecate.side.piss);
				Order(ref a, ref _id.defecate.side.shy);
				Order(ref a, ref _id.defecate.side.sit);
				Order(ref a, ref _id.defecate.side.tissue.brush);
				Order(ref a, ref _id.defecate.side.tissue.down);
				Order(ref a, ref _id.defecate.side.tissue.drop);
				Order(ref a, ref _id.defecate.side.tissue.get);
				Order(ref a, ref _id.defecate.side.tissue.up);
				Order(ref a, ref _id.swing);
				Order(ref a, ref _id.hide.climb);
				Order(ref a, ref _id.hide.hidden);
				Order(ref a, ref _id.hide.move);
				Order(ref a, ref _id.hide.ready);
				Order(ref a, ref _id.tourist_Train.action);
				Order(ref a, ref _id.tourist_Train.standard);
				// Opens at 207, after tile's own ids 167..206. Tile's range stays open over all
				// four subtypes.
				Start(a, _type._special._tile.sit_Side);
					Order(ref a, ref _id.sit.side.action);
					Order(ref a, ref _id.sit.side.blow_Bubble.action);
					Order(ref a, ref _id.sit.side.blow_Bubble.end);
					Order(ref a, ref _id.sit.side.blow_Bubble.ready);
					Order(ref a, ref _id.sit.side.clapping.action);
					Order(ref a, ref _id.sit.side.clapping.end);
					Order(ref a, ref _id.sit.side.drink.clink.action);
					Order(ref a, ref _id.sit.side.drink.clink.ready);
					Order(ref a, ref _id.sit.side.drink.standard.action);
					Order(ref a, ref _id.sit.side.drink.standard.ready);
					Order(ref a, ref _id.sit.side.eat.action);
					Order(ref a, ref _id.sit.side.eat.ready);
					Order(ref a, ref _id.sit.side.gun_Shoot.end);
					Order(ref a, ref _id.sit.side.gun_Shoot.shoot);
					Order(ref a, ref _id.sit.side.jump);
					Order(ref a, ref _id.sit.side.rock_Paper_Scissors.paper);
					Order(ref a, ref _id.sit.side.rock_Paper_Scissors.ready._static);
					Order(ref a, ref _id.sit.side.rock_Paper_Scissors.ready.animation);
					Order(ref a, ref _id.sit.side.rock_Paper_Scissors.rock);
					Order(ref a, ref _id.sit.side.rock_Paper_Scissors.scissors);
					Order(ref a, ref _id.sit.side.shy);
					Order(ref a, ref _id.sit.side.slash.action);
					Order(ref a, ref _id.sit.side.slash.end);
					Order(ref a, ref _id.sit.side.slash.ready);
					Order(ref a, ref _id.sit.side.smell_Flower);
					Order(ref a, ref _id.sit.side.sneeze.action);
					Order(ref a, ref _id.sit.side.sneeze.end.down);
					Order(ref a, ref _id.sit.side.sneeze.end.standard);
					Order(ref a, ref _id.sit.side.sneeze.end.up);
					Order(ref a, ref _id.sit.side.sneeze.ready);
					Order(ref a, ref _id.sit.side.standard);
					Order(ref a, ref _id.sit.side.whistle.action);
					Order(ref a, ref _id.sit.side.whistle.end);
				End(a, _type._special._tile.sit_Side);
				// Opens at 240.
				Start(a, _type._special._tile.sit_Front);
					Order(ref a, ref _id.sit.front.action);
					Order(ref a, ref _id.sit.front.blow_Bubble.action);
					Order(ref a, ref _id.sit.front.blow_Bubble.end);
					Order(ref a, ref _id.sit.front.blow_Bubble.ready);
					Order(ref a, ref _id.sit.front.clapping.action);
					Order(ref a, ref _id.sit.front.clapping.end);
					Order(ref a, ref _id.sit.front.drink.clink.action);
					Order(ref a, ref _id.sit.front.drink.clink.ready);
					Order(ref a, ref _id.sit.front.drink.standard.action);
					Order(ref a, ref _id.sit.front.drink.standard.ready.front);
					Order(ref a, ref _id.sit.front.drink.standard.ready.side);
					Order(ref a, ref _id.sit.front.gun_Shoot.end);
					Order(ref a, ref _id.sit.front.gun_Shoot.shoot);
					Order(ref a, ref _id.sit.front.jump);
					Order(ref a, ref _id.sit.front.kiss.action);
					Order(ref a, ref _id.sit.front.kiss.combo);
					Order(ref a, ref _id.sit.front.kiss.end);
					Order(ref a, ref _id.sit.front.rock_Paper_Scissors.paper);
					Order(ref a, ref _id.sit.front.rock_Paper_Scissors.ready._static);
					Order(ref a, ref _id.sit.front.rock_Paper_Scissors.ready.animation);
					Order(ref a, ref _id.sit.front.rock_Paper_Scissors.rock);
					Order(ref a, ref _id.sit.front.rock_Paper_Scissors.scissors);
					Order(ref a, ref _id.sit.front.shy);
					Order(ref a, ref _id.sit.front.slash.action);
					Order(ref a, ref _id.sit.front.slash.end);
					Order(ref a, ref _id.sit.front.slash.ready);
					Order(ref a, ref _id.sit.front.smell_Flower);
					Order(ref a, ref _id.sit.front.sneeze.action);
					Order(ref a, ref _id.sit.front.sneeze.end.down);
					Order(ref a, ref _id.sit.front.sneeze.end.left);
					Order(ref a, ref _id.sit.front.sneeze.end.middle);
					Order(ref a, ref _id.sit.front.sneeze.end.right);
					Order(ref a, ref _id.sit.front.sneeze.end.standard);
					Order(ref a, ref _id.sit.front.sneeze.end.up);
					Order(ref a, ref _id.sit.front.sneeze.ready);
					Order(ref a, ref _id.sit.front.standard);
					Order(ref a, ref _id.sit.front.whistle.action);
					Order(ref a, ref _id.sit.front.whistle.end);
				End(a, _type._special._tile.sit_Front);
				// Opens at 278. The kowtow ids below fall inside this range.
				Start(a, _type._special._tile.kneel);
					Order(ref a, ref _id.kneel.action);
					Order(ref a, ref _id.kneel.blow_Bubble.action);
					Order(ref a, ref _id.kneel.blow_Bubble.end);
					Order(ref a, ref _id.kneel.blow_Bubble.ready);
					Order(ref a, ref _id.kneel.clapping.action);
					Order(ref a, ref _id.kneel.clapping.end);
					Order(ref a, ref _id.kneel.drink.clink.action);
					Order(ref a, ref _id.kneel.drink.clink.ready);
					Order(ref a, ref _id.kneel.drink.standard.action);
					Order(ref a, ref _id.kneel.drink.standard.ready);
					Order(ref a, ref _id.kneel.eat.action);
					Order(ref a, ref _id.kneel.eat.ready);
					Order(ref a, ref _id.kneel.gun_Shoot.end);
					Order(ref a, ref _id.kneel.gun_Shoot.shoot);
					Order(ref a, ref _id.kneel.rock_Paper_Scissors.paper);
					Order(ref a, ref _id.kneel.rock_Paper_Scissors.ready._static);
					Order(ref a, ref _id.kneel.rock_Paper_Scissors.ready.animation);
					Order(ref a, ref _id.kneel.rock_Paper_Scissors.rock);
					Order(ref a, ref _id.kneel.rock_Paper_Scissors.scissors);
					Order(ref a, ref _id.kneel.shy);
					Order(ref a, ref _id.kneel.slash.action);
					Order(ref a, ref _id.kneel.slash.end);
					Order(ref a, ref _id.kneel.slash.ready);
					Order(ref a, ref _id.kneel.sleep);
					Order(ref a, ref _id.kneel.smell_Flower);
					Order(ref a, ref _id.kneel.sneeze.action);
					Order(ref a, ref _id.kneel.sneeze.end.down);
					Order(ref a, ref _id.kneel.sneeze.end.standard);
					Order(ref a, ref _id.kneel.sneeze.end.up);
					Order(ref a, ref _id.kneel.sneeze.ready);
					Order(ref a, ref _id.kneel.standard);
					Order(ref a, ref _id.kneel.whistle.action);
					Order(ref a, ref _id.kneel.whistle.end);
					Order(ref a, ref _id.kowtow.action);
					Order(ref a, ref _id.kowtow.standard);
				End(a, _type._special._tile.kneel);
				// Opens at 313.
				Start(a, _type._special._tile.instrument);
					Order(ref a, ref _id.piano.front._1);
					Order(ref a, ref _id.piano.front._2);
					Order(ref a, ref _id.piano.front.idle);
					Order(ref a, ref _id.piano.side._1);
					Order(ref a, ref _id.piano.side._2);
					Order(ref a, ref _id.piano.side.idle);
					Order(ref a, ref _id.vibraphone.idle);
					Order(ref a, ref _id.vibraphone.left);
					Order(ref a, ref _id.vibraphone.right);
					Order(ref a, ref _id.drum_Kit.crash);
					Order(ref a, ref _id.drum_Kit.floor);
					Order(ref a, ref _id.drum_Kit.hi_Hats);
					Order(ref a, ref _id.drum_Kit.idle);
					Order(ref a, ref _id.drum_Kit.ride);
					Order(ref a, ref _id.drum_Kit.snare);
					Order(ref a, ref _id.taiko.dong._1);
					Order(ref a, ref _id.taiko.dong._2);
					Order(ref a, ref _id.taiko.idle);
					Order(ref a, ref _id.taiko.ka._1);
					Order(ref a, ref _id.taiko.ka._2);
					Order(ref a, ref _id.temple_Block.hit._1);
					Order(ref a, ref _id.temple_Block.hit._2);
					Order(ref a, ref _id.temple_Block.idle);
				End(a, _type._special._tile.instrument);
			End(a, _type._special.tile);
			// Opens at 336, after tile closes at 335.
			Start(a, _type._special.objects);
				Order(ref a, ref _id.bicycle.side.brake);
				Order(ref a, ref _id.bicycle.side.idle);
				Order(ref a, ref _id.bicycle.side.jump);
				Order(ref a, ref _id.bicycle.side.lean);
				Order(ref a, ref _id.bicycle.side.normal);
				Order(ref a, ref _id.bicycle.standard.brake);
				Order(ref a, ref _id.bicycle.standard.idle);
				Order(ref a, ref _id.bicycle.standard.jump);
				Order(ref a, ref _id.bicycle.standard.lean);
				Order(ref a, ref _id.bicycle.standard.normal);
				Order(ref a, ref _id.car.side.brake);
				Order(ref a, ref _id.car.side.idle.air);
				Order(ref a, ref _id.car.side.idle.ground);
				Order(ref a, ref _id.car.side.jump.backward.normal);
				Order(ref a, ref _id.car.side.jump.backward.turbo);
				Order(ref a, ref _id.car.side.jump.forward.normal);
				Order(ref a, ref _id.car.side.jump.forward.turbo);
				Order(ref a, ref _id.car.side.jump.idle);
				Order(ref a, ref _id.car.side.operate.backward.normal);
				Order(ref a, ref _id.car.side.operate.backward.turbo);
				Order(ref a, ref _id.car.side.operate.forward.normal);
				Order(ref a, ref _id.car.side.operate.forward.turbo);
				Order(ref a, ref _id.car.standard.brake);
				Order(ref a, ref _id.car.standard.idle.air);
				Order(ref a, ref _id.car.standard.idle.ground);
				Order(ref a, ref _id.car.standard.jump.idle);
				Order(ref a, ref _id.car.standard.jump.normal);
				Order(ref a, ref _id.car.standard.jump.turbo);
				Order(ref a, ref _id.car.standard.operate.normal);
				Order(ref a, ref _id.car.standard.operate.turbo);
				Order(ref a, ref _id.motorcycle.side.brake);
				Order(ref a, ref _id.motorcycle.side.idle.air);
				Order(ref a, ref _id.motorcycle.side.idle.ground);
				Order(ref a, ref _id.motorcycle.side.jump.idle);
				Order(ref a, ref _id.motorcycle.side.jump.normal);
				Order(ref a, ref _id.motorcycle.side.jump.turbo);
				Order(ref a, ref _id.motorcycle.side.operate.normal);
				Order(ref a, ref _id.motorcycle.side.operate.turbo);
				Order(ref a, ref _id.motorcycle.standard.brake);
				Order(ref a, ref _id.motorcycle.standard.idle.air);
				Order(ref a, ref _id.motorcycle.standard.idle.ground);
				Order(ref a, ref _id.motorcycle.standard.jump.idle);
				Order(ref a, ref _id.motorcycle.standard.jump.normal);
				Order(ref a, ref _id.motorcycle.standard.jump.turbo);
				Order(ref a, ref _id.motorcycle.standard.operate.normal);
				Order(ref a, ref _id.motorcycle.standard.operate.turbo);
			End(a, _type._special.objects);
			// Opens at 382.
			Start(a, _type._special.handheld);
				Order(ref a, ref _id.trumpet.blow._1);
				Order(ref a, ref _id.trumpet.blow._2);
				Order(ref a, ref _id.trumpet.blow.end);
				Order(ref a, ref _id.trumpet.idle);
			End(a, _type._special.handheld);
		End(a, _type.special);
		// After trumpet.idle, a is 385. One more Order call gives number 386, the count of ids
		// 0..385. This call has to stay last for number to match that count.
		Order(ref a, ref number);
	}

	/// <summary>
	/// Head and hair and hat 0 is left for "none" (a preset that gives no value); the standard pose
	/// comes first.
	/// </summary>
	void Init__Pose()
	{
		int a;
		// Each pose group resets its counter: -1 makes the first field 0, and 0 makes it 1. Head
		// runs standard 0, back 1, on to standard_Up 8.
		a = -1;
		Order(ref a, ref _head.standard);
		Order(ref a, ref _head.back);
		Order(ref a, ref _head.back_Up);
		Order(ref a, ref _head.front);
		Order(ref a, ref _head.front_Down);
		Order(ref a, ref _head.side);
		Order(ref a, ref _head.standard_Down);
		Order(ref a, ref _head.standard_Plump);
		Order(ref a, ref _head.standard_Up);
		// Hair restarts at 0, so hair.standard is 1 and standard_Up is 8. No hair pose gets 0,
		// while head.standard, counted from -1, does.
		a = 0;
		Order(ref a, ref _hair.standard);
		Order(ref a, ref _hair.back);
		Order(ref a, ref _hair.back_Up);
		Order(ref a, ref _hair.front);
		Order(ref a, ref _hair.front_Down);
		Order(ref a, ref _hair.side);
		Order(ref a, ref _hair.standard_Slide);
		Order(ref a, ref _hair.standard_Up);
		// Counted on its own from -1: front is 0 and middle is 1.
		a = -1;
		Order(ref a, ref _hair._back._depth.front);
		Order(ref a, ref _hair._back._depth.middle);
		// Hat runs standard 1 through standard_Up 9, so no hat pose gets 0.
		a = 0;
		Order(ref a, ref _hat.standard);
		Order(ref a, ref _hat.back);
		Order(ref a, ref _hat.back_Up);
		Order(ref a, ref _hat.front);
		Order(ref a, ref _hat.front_Down);
		Order(ref a, ref _hat.side);
		Order(ref a, ref _hat.standard_Down);
		Order(ref a, ref _hat.standard_Slide);
		Order(ref a, ref _hat.standard_Up);
		// Mouth runs eat 1, full 2, open_2 3, open_3 4.
		a = 0;
		Order(ref a, ref _mouth.eat);
		Order(ref a, ref _mouth.full);
		Order(ref a, ref _mouth.open_2);
		Order(ref a, ref _mouth.open_3);
		// standard is numbered 0 before shy's 1, even though shy is declared first.
		a = -1;
		Order(ref a, ref _face_Plus.standard);
		Order(ref a, ref _face_Plus.shy);
		// Depth runs back 0, front 1, middle_Back 2, middle_Front 3, middle_Middle 4, tile 5.
		a = -1;
		Order(ref a, ref _handheld.depth.back);
		Order(ref a, ref _handheld.depth.front);
		Order(ref a, ref _handheld.depth.middle_Back);
		Order(ref a, ref _handheld.depth.middle_Front);
		Order(ref a, ref _handheld.depth.middle_Middle);
		Order(ref a, ref _handheld.depth.tile);
		// Pivot restarts: arm_Left 0, arm_Right 1, body 2. These overlap the depth values.
		a = -1;
		Order(ref a, ref _handheld.pivot.arm_Left);
		Order(ref a, ref _handheld.pivot.arm_Right);
		Order(ref a, ref _handheld.pivot.body);
	}
}
