using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The effects of the world (mag.effect): a pool of effect objects (as UI_Effect pools its own,
/// each an Effect__Prefab), the effect ids, and the setters that the effect types
/// (Effect__Type__Movement, Handheld, Instrument, Tile, Action, Background, Other) use to make
/// them up. _Set takes a free slot, the type sets it up by the id, and each frame the type moves
/// it (or it plays its frames and ends) and the manager draws it.
/// </summary>
public class Effect__Manager : MyBehaviour
{
	public Manager mag;

	public GameObject root;
	public GameObject prefab;

	public Effect__Type__Movement _movement;
	public Effect__Type__Handheld _handheld;
	public Effect__Type__Instrument _instrument;
	public Effect__Type__Tile _tile;
	public Effect__Type__Action _action;
	public Effect__Type__Background _background;
	public Effect__Type__Other _other;

	public List<Effect> effects = new List<Effect>();

	/// <summary>
	/// One pooled effect with its state for this run; every field is set again on reuse.
	/// </summary>
	public class Effect
	{
		public GameObject root;
		public Effect__Prefab cls;
		public GameObject obj;
		public UISprite sprite;
		public bool active;

		public int effect_Id;
		public int type;
		public int direction;
		/// <summary>
		/// The off-screen margin (in tiles) the effect's type gives it.
		/// </summary>
		public int offset;
		public Vector2 position;
		public Vector2 size;

		public int step;
		public int step_Second;
		public float timer;
		public float time;
		public AnimationCurve anim;

		public Speed speed = new Speed();
		public class Speed
		{
			public float x;
			public float y;
			public Accelerate accelerate = new Accelerate();
			public class Accelerate
			{
				public float x;
				public float y;
			}
		}
		public Move move = new Move();
		public class Move
		{
			public float angle;
			public float speed;
		}

		public string sprite_Name = string.Empty;
		public __Sprite _sprite = new __Sprite();
		public class __Sprite
		{
			public int step;
			public int step_Max;
			public float timer;
			public float time;
			public float alpha = 1f;
			public float alpha_Speed;
			public float angle;
			public float rotate;
			public Color color = Color.white;
			public int width;
			public int height;
		}
	}

	public _Id _id = new _Id();
	public class _Id
	{
		public int brake_Smoke, move_Smoke, lava, debris, sharp, raindrop, heart, eat, clink, clapping, rock_Paper_Scissors, watering, gun_Shoot, musical_Note, drum_Kit, temple_Block, taiko;
		public Background background = new Background();
		public class Background
		{
			public int rain, snow, leaf, sakura, glow;
		}
		public Speed_Line speed_Line = new Speed_Line();
		public class Speed_Line
		{
			public int horizontal, vertical;
		}
		public Liquid liquid = new Liquid();
		public class Liquid
		{
			public int splash_Small, splash_Middle, bubble, ripple;
		}
		public Press_Down press_Down = new Press_Down();
		public class Press_Down
		{
			public int hit, smoke;
		}
		public Fart fart = new Fart();
		public class Fart
		{
			public int standard, charge;
		}
		public Sneeze sneeze = new Sneeze();
		public class Sneeze
		{
			public int side, front;
		}
		public Whistle whistle = new Whistle();
		public class Whistle
		{
			public int side, front;
		}
		public Broom broom = new Broom();
		public class Broom
		{
			public int sweep, star;
		}
		public Hit hit = new Hit();
		public class Hit
		{
			public int spark;
		}
		public Tile tile = new Tile();
		public class Tile
		{
			public int add, remove, explode;
		}
		public Bubble bubble = new Bubble();
		public class Bubble
		{
			public Size size_1 = new Size(), size_2 = new Size(), size_3 = new Size();
			public class Size
			{
				public int yellow, green, blue, pink, white;
			}
		}
	}

	public _Common _common = new _Common();
	public class _Common
	{
		/// <summary>
		/// The off-screen margin (in tiles) of most effects.
		/// </summary>
		public int offset = 1;
	}

	public _Init _init = new _Init();
	public class _Init
	{
		/// <summary>
		/// This many objects are made at the start and never taken away.
		/// </summary>
		public readonly int effect_Number = 20;
	}

	/// <summary>
	/// Scratch lists the effect types fill and read within one call.
	/// </summary>
	public Temp temp = new Temp();
	public class Temp
	{
		public List<Rect> rects = new List<Rect>();
	}

	/// <summary>
	/// Highest index that may be active, or -1.
	/// </summary>
	int active_Id_Max = -1;

	/// <summary>
	/// Called once from Manager's start; the ids come first because the types compare with them.
	/// </summary>
	public void Init()
	{
		Init__Id();
		_movement.Init();
		_handheld.Init();
		_instrument.Init();
		_tile.Init();
		_background.Init();
		Set(ref active_Id_Max, -1);
		for (int i = 0; i < _init.effect_Number; i++)
		{
			Add();
		}
	}

	void Init__Id()
	{
		int Id = -1;
		Order(ref Id, ref _id.speed_Line.horizontal);
		Order(ref Id, ref _id.speed_Line.vertical);
		Order(ref Id, ref _id.liquid.splash_Small);
		Order(ref Id, ref _id.liquid.splash_Middle);
		Order(ref Id, ref _id.liquid.bubble);
		Order(ref Id, ref _id.liquid.ripple);
		Order(ref Id, ref _id.lava);
		Order(ref Id, ref _id.move_Smoke);
		Order(ref Id, ref _id.brake_Smoke);
		Order(ref Id, ref _id.press_Down.hit);
		Order(ref Id, ref _id.press_Down.smoke);
		Order(ref Id, ref _id.fart.standard);
		Order(ref Id, ref _id.fart.charge);
		Order(ref Id, ref _id.eat);
		Order(ref Id, ref _id.clink);
		Order(ref Id, ref _id.heart);
		Order(ref Id, ref _id.clapping);
		Order(ref Id, ref _id.rock_Paper_Scissors);
		Order(ref Id, ref _id.sneeze.side);
		Order(ref Id, ref _id.sneeze.front);
		Order(ref Id, ref _id.broom.sweep);
		Order(ref Id, ref _id.broom.star);
		Order(ref Id, ref _id.watering);
		Order(ref Id, ref _id.whistle.side);
		Order(ref Id, ref _id.whistle.front);
		Order(ref Id, ref _id.hit.spark);
		Order(ref Id, ref _id.gun_Shoot);
		Order(ref Id, ref _id.bubble.size_1.yellow);
		Order(ref Id, ref _id.bubble.size_1.green);
		Order(ref Id, ref _id.bubble.size_1.blue);
		Order(ref Id, ref _id.bubble.size_1.pink);
		Order(ref Id, ref _id.bubble.size_1.white);
		Order(ref Id, ref _id.bubble.size_2.yellow);
		Order(ref Id, ref _id.bubble.size_2.green);
		Order(ref Id, ref _id.bubble.size_2.blue);
		Order(ref Id, ref _id.bubble.size_2.pink);
		Order(ref Id, ref _id.bubble.size_2.white);
		Order(ref Id, ref _id.bubble.size_3.yellow);
		Order(ref Id, ref _id.bubble.size_3.green);
		Order(ref Id, ref _id.bubble.size_3.blue);
		Order(ref Id, ref _id.bubble.size_3.pink);
		Order(ref Id, ref _id.bubble.size_3.white);
		Order(ref Id, ref _id.musical_Note);
		Order(ref Id, ref _id.drum_Kit);
		Order(ref Id, ref _id.temple_Block);
		Order(ref Id, ref _id.taiko);
		Order(ref Id, ref _id.tile.add);
		Order(ref Id, ref _id.tile.remove);
		Order(ref Id, ref _id.debris);
		Order(ref Id, ref _id.tile.explode);
		Order(ref Id, ref _id.sharp);
		Order(ref Id, ref _id.raindrop);
		Order(ref Id, ref _id.background.rain);
		Order(ref Id, ref _id.background.snow);
		Order(ref Id, ref _id.background.leaf);
		Order(ref Id, ref _id.background.sakura);
		Order(ref Id, ref _id.background.glow);
	}

	//---Pool
	void Add()
	{
		effects.Add(new Effect());
		int a = effects.Count - 1;
		ObjInstantiate(ref effects[a].root, prefab, root, "Effect");
		effects[a].cls = effects[a].root.GetComponent<Effect__Prefab>();
		effects[a].obj = effects[a].cls._object;
		effects[a].sprite = effects[a].cls.sprite;
		False(ref effects[a].active);
		Active(effects[a].root, false);
	}
	void Remove(int Id)
	{
		if (effects.Count > Id)
		{
			Object.Destroy(effects[Id].root);
			effects.RemoveAt(Id);
		}
	}
	/// <summary>
	/// The lowest free slot up to active_Id_Max, else one past it (made when it does not exist).
	/// </summary>
	int List_Id_New()
	{
		for (int i = 0; i <= active_Id_Max; i++)
		{
			if (i < effects.Count && !effects[i].active)
			{
				return i;
			}
		}
		active_Id_Max++;
		if (active_Id_Max >= effects.Count)
		{
			Add();
		}
		return active_Id_Max;
	}

	//---Start an effect
	public void _Set(int Effect_Id, Vector2 Position, int Direction = 0)
	{
		Set__Type(Effect_Id, Position, 0, Direction);
	}
	/// <summary>
	/// As _Set, and List_Id keeps the slot, for an effect its maker follows and ends (watering).
	/// </summary>
	public void _Set(ref int List_Id, int Effect_Id, Vector2 Position, int Direction = 0)
	{
		Set(ref List_Id, Set__Type_(Effect_Id, Position, 0, Direction, Color.white));
	}
	/// <summary>
	/// Type is the kind inside the effect (a liquid, a speed line's cause, a colour ...).
	/// </summary>
	public void Set__Type(int Effect_Id, Vector2 Position, int Type, int Direction = 0)
	{
		Set__Type_(Effect_Id, Position, Type, Direction, Color.white);
	}
	public void Set__Color(int Effect_Id, Vector2 Position, float R, float G, float B)
	{
		Set__Type_(Effect_Id, Position, 0, 0, new Color(R, G, B));
	}
	public void Set__Type__Color(int Effect_Id, Vector2 Position, int Type, float R, float G, float B, int Direction = 0)
	{
		Set__Type_(Effect_Id, Position, Type, Direction, new Color(R, G, B));
	}
	/// <summary>
	/// An effect another player made (it is not sent on again).
	/// </summary>
	public void Receive__Set(int Effect_Id, Vector2 Position, int Direction, int Type)
	{
		Set__Type(Effect_Id, Position, Type, Direction);
	}
	public void Receive__Set(int Effect_Id, Vector2 Position, Color _Color, int Number)
	{
		for (int a = 0; a < Number; a++)
		{
			Set__Color(Effect_Id, Position, _Color.r, _Color.g, _Color.b);
		}
	}
	/// <summary>
	/// The effect at Effect_Position from the character (mirrored to its facing).
	/// </summary>
	public void Position_Offset(int Effect_Id, Physics__Manager.Physics Phy, Vector2 Effect_Position)
	{
		_Set(Effect_Id, mag.physics.Position_Offset(Phy, Effect_Position, 1, 1), Phy.direction);
	}

	int Set__Type_(int Effect_Id, Vector2 Position, int Type, int Direction, Color _Color)
	{
		int Id = List_Id_New();
		Effect e = effects[Id];
		Active(e.root, true);
		PosSet(e.root, Position);
		ScaleOne(e.root);
		PosZero(e.obj);
		ScaleOne(e.obj);
		AngleZero(e.obj);
		True(ref e.active);
		Set(ref e.effect_Id, Effect_Id);
		Set(ref e.type, Type);
		Set(ref e.direction, Direction == 0 ? right : Direction);
		Set(ref e.position, Position);
		Set(ref e.offset, _common.offset);
		Zero(ref e.step);
		Zero(ref e.step_Second);
		Zero(ref e.timer);
		Zero(ref e.time);
		Zero(ref e.speed.x);
		Zero(ref e.speed.y);
		Zero(ref e.speed.accelerate.x);
		Zero(ref e.speed.accelerate.y);
		Zero(ref e.move.angle);
		Zero(ref e.move.speed);
		Set(ref e.sprite_Name, string.Empty);
		Zero(ref e._sprite.step);
		Zero(ref e._sprite.step_Max);
		Zero(ref e._sprite.timer);
		Zero(ref e._sprite.time);
		One(ref e._sprite.alpha);
		Zero(ref e._sprite.alpha_Speed);
		Zero(ref e._sprite.angle);
		Zero(ref e._sprite.rotate);
		e._sprite.color = _Color;
		Set__Id(Id);
		Refresh(Id);
		return Id;
	}

	/// <summary>
	/// Lets the effect's type set it up.
	/// </summary>
	void Set__Id(int Id)
	{
		int a = effects[Id].effect_Id;
		if (a == _id.speed_Line.horizontal) _movement.Speed_Line__Horizontal(Id);
		else if (a == _id.speed_Line.vertical) _movement.Speed_Line__Vertical(Id);
		else if (a == _id.liquid.splash_Small) _movement.Liquid__Splash__Small(Id);
		else if (a == _id.liquid.splash_Middle) _movement.Liquid__Splash__Middle(Id);
		else if (a == _id.liquid.bubble) _movement.Liquid__Bubble(Id);
		else if (a == _id.liquid.ripple) _movement.Liquid__Ripple(Id);
		else if (a == _id.lava) _movement.Lava(Id);
		else if (a == _id.move_Smoke) _movement.Move_Smoke(Id);
		else if (a == _id.brake_Smoke) _movement.Brake_Smoke(Id);
		else if (a == _id.press_Down.hit) _movement.Press_Down__Hit(Id);
		else if (a == _id.press_Down.smoke) _movement.Press_Down__Smoke(Id);
		else if (a == _id.fart.standard) _movement.Fart__Standard(Id);
		else if (a == _id.fart.charge) _movement.Fart__Charge(Id);
		else if (a == _id.eat) _action.Eat(Id);
		else if (a == _id.clink) _action.Clink(Id);
		else if (a == _id.heart) _action.Heart(Id);
		else if (a == _id.clapping) _action.Clapping(Id);
		else if (a == _id.rock_Paper_Scissors) _action.Rock_Paper_Scissors(Id);
		else if (a == _id.sneeze.side) _handheld.Sneeze__Side(Id);
		else if (a == _id.sneeze.front) _handheld.Sneeze__Front(Id);
		else if (a == _id.broom.sweep) _handheld.Broom__Sweep(Id);
		else if (a == _id.broom.star) _handheld.Broom__Star(Id);
		else if (a == _id.watering) _handheld.Watering(Id);
		else if (a == _id.whistle.side) _handheld.Whistle__Side(Id);
		else if (a == _id.whistle.front) _handheld.Whistle__Front(Id);
		else if (a == _id.hit.spark) _handheld.Hit_Spark(Id);
		else if (a == _id.gun_Shoot) _handheld.Gun_Shoot(Id);
		else if (_handheld.Term_Bubble(a)) _handheld.Bubble(Id);
		else if (a == _id.musical_Note) _instrument.Musical_Note(Id);
		else if (a == _id.drum_Kit) _instrument.Drum_Kit(Id);
		else if (a == _id.temple_Block) _instrument.Temple_Block(Id);
		else if (a == _id.taiko) _instrument.Taiko(Id);
		else if (_tile.Term__Tile(a)) _tile.Tile_Set(Id);
		else if (a == _id.debris) _tile.Debris(Id);
		else if (a == _id.tile.explode) _tile.Explode(Id);
		else if (a == _id.sharp) _other.Sharp(Id);
		else if (a == _id.raindrop) _other.Raindrop(Id);
		else if (a == _id.background.rain) _background.Rain(Id);
		else if (a == _id.background.snow) _background.Snow(Id);
		else if (a == _id.background.leaf) _background.Leaf(Id);
		else if (a == _id.background.sakura) _background.Sakura(Id);
		else if (a == _id.background.glow) _background.Glow(Id);
	}

	//---Each frame
	public void _Update()
	{
		_tile.Debris__Tile__Update();
		for (int i = 0; i <= active_Id_Max && i < effects.Count; i++)
		{
			if (effects[i].active)
			{
				Update__Effect(i);
				if (effects[i].active)
				{
					Refresh(i);
				}
			}
		}
		Update__Recover();
	}

	void Update__Effect(int Id)
	{
		int a = effects[Id].effect_Id;
		if (a == _id.speed_Line.horizontal) _movement.Speed_Line__Horizontal__Update(Id);
		else if (a == _id.speed_Line.vertical) _movement.Speed_Line__Vertical__Update(Id);
		else if (a == _id.liquid.bubble) _movement.Liquid__Bubble__Update(Id);
		else if (a == _id.lava) _movement.Lava__Update(Id);
		else if (a == _id.move_Smoke) _movement.Move_Smoke__Update(Id);
		else if (a == _id.brake_Smoke) _movement.Brake_Smoke__Update(Id);
		else if (a == _id.press_Down.smoke) _movement.Press_Down__Smoke__Update(Id);
		else if (a == _id.fart.standard || a == _id.fart.charge) _movement.Fart__Update(Id);
		else if (a == _id.heart) _action.Heart__Update(Id);
		else if (a == _id.broom.sweep) _handheld.Broom__Sweep__Update(Id);
		else if (a == _id.broom.star) _handheld.Broom__Star__Update(Id);
		else if (a == _id.watering) _handheld.Watering__Update(Id);
		else if (a == _id.hit.spark) _handheld.Hit_Spark__Update(Id);
		else if (_handheld.Term_Bubble(a)) _handheld.Bubble__Update(Id);
		else if (a == _id.musical_Note) _instrument.Musical_Note__Update(Id);
		else if (a == _id.debris) _tile.Debris__Update(Id);
		else if (a == _id.sharp) _other.Sharp__Update(Id);
		else if (a == _id.background.rain) _background.Rain__Update(Id);
		else if (a == _id.background.snow) _background.Snow__Update(Id);
		else if (a == _id.background.leaf) _background.Leaf__Update(Id);
		else if (a == _id.background.sakura) _background.Sakura__Update(Id);
		else if (a == _id.background.glow) _background.Glow__Update(Id);
		else Update__Standard(Id);
	}

	/// <summary>
	/// An effect whose type has no update: with a time it shows (looping its frames) for that
	/// time; without one it plays its frames once; then it ends.
	/// </summary>
	void Update__Standard(int Id)
	{
		Effect e = effects[Id];
		if (e.time > 0f)
		{
			if (e._sprite.step_Max > 0)
			{
				Term_Timer_Step_Loop(ref e._sprite.step, 0, e._sprite.step_Max, ref e._sprite.timer, e._sprite.time, true);
			}
			if (Term_Timer(ref e.timer, e.time))
			{
				End(Id);
			}
			return;
		}
		if (Term_Timer_Step(ref e._sprite.step, ref e._sprite.timer, e._sprite.time, true))
		{
			if (e._sprite.step > e._sprite.step_Max)
			{
				End(Id);
			}
		}
	}

	/// <summary>
	/// Draws the effect as its state says: place, frame, angle, colour and alpha. A type that
	/// names its sprite itself (the musical note picks a frame) leaves sprite_Name empty.
	/// </summary>
	void Refresh(int Id)
	{
		Effect e = effects[Id];
		PosSet(e.root, e.position);
		AngleSet(e.obj, e._sprite.angle);
		if (e.sprite_Name != string.Empty) Sprite_Refresh(ref e.sprite, e.sprite_Name, e._sprite.step);
		Sprite_Color(ref e.sprite, e._sprite.color, e._sprite.alpha);
	}

	/// <summary>
	/// Takes away one surplus object a frame, when it lies past the active range.
	/// </summary>
	void Update__Recover()
	{
		if (effects.Count <= _init.effect_Number)
		{
			return;
		}
		int Last_Id = List_Id(effects.Count);
		if (Last_Id > active_Id_Max)
		{
			Remove(Last_Id);
		}
	}

	public void End(int Id)
	{
		False(ref effects[Id].active);
		Active(effects[Id].root, false);
		if (Id < active_Id_Max)
		{
			return;
		}
		for (int num = Id; num >= 0; num--)
		{
			if (effects[num].active)
			{
				Set(ref active_Id_Max, num);
				return;
			}
		}
		Set(ref active_Id_Max, -1);
	}

	/// <summary>
	/// Whether slot Id still runs an effect Effect_Id.
	/// </summary>
	public bool Term__Active(int Id, int Effect_Id)
	{
		if (Id >= 0 && Id < effects.Count && effects[Id].active && effects[Id].effect_Id == Effect_Id)
		{
			return true;
		}
		return false;
	}

	//---Setters the effect types use
	public void Set__Offset(int Id, int Offset)
	{
		Set(ref effects[Id].offset, Offset);
	}
	public void Set__Offset__Standard(int Id)
	{
		Set(ref effects[Id].offset, display_Offset_Standard);
	}
	/// <summary>
	/// The common off-screen margin, and the sprite on its root.
	/// </summary>
	public void Set__Offset__Position(int Id)
	{
		Set(ref effects[Id].offset, _common.offset);
		PosZero(effects[Id].obj);
	}
	public void Set__Position__Standard(int Id)
	{
		PosZero(effects[Id].obj);
	}
	/// <summary>
	/// The sprite faces the effect's direction.
	/// </summary>
	public void Set__Direction(int Id)
	{
		ScaleSetX(effects[Id].obj, effects[Id].direction);
	}
	public void Set__Sprite_Name(int Id, string Sprite_Name)
	{
		Set(ref effects[Id].sprite_Name, Sprite_Name);
		Sprite_Refresh(ref effects[Id].sprite, Sprite_Name, effects[Id]._sprite.step);
	}
	public void Set__Sprite_Size(int Id, Vector2 Size)
	{
		Set(ref effects[Id].size, Size);
		Sprite_Size(ref effects[Id].sprite, Size);
	}
	public void Set__Sprite_Size(int Id, int Size)
	{
		Set__Sprite_Size(Id, new Vector2(Size, Size));
	}
	public void Set__Sprite_Depth(int Id, int Depth)
	{
		Sprite_Depth(ref effects[Id].sprite, Depth);
	}
	/// <summary>
	/// A single still frame.
	/// </summary>
	public void Set__Sprite_Step__Zero(int Id)
	{
		Zero(ref effects[Id]._sprite.step);
		Zero(ref effects[Id]._sprite.step_Max);
	}
	public void Set__Sprite_Alpha(int Id, float Alpha)
	{
		Set(ref effects[Id]._sprite.alpha, Alpha);
		Sprite_Alpha(ref effects[Id].sprite, Alpha);
	}
	public void Set__Sprite_Alpha_Speed(int Id, float Alpha_Speed)
	{
		Set(ref effects[Id]._sprite.alpha_Speed, Alpha_Speed);
	}
	public void Set__Sprite_Angle(int Id, float Angle)
	{
		Set(ref effects[Id]._sprite.angle, Angle);
		AngleSet(effects[Id].obj, Angle);
	}
	public void Set__Time(int Id, float Time_)
	{
		Set(ref effects[Id].time, Time_);
	}
	public void Set__Step(int Id, int Step)
	{
		Set(ref effects[Id].step, Step);
	}
	public void Set__Move_Angle(int Id, float Angle)
	{
		Set(ref effects[Id].move.angle, Angle);
	}
	public void Set__Move_Speed(int Id, float Speed)
	{
		Set(ref effects[Id].move.speed, Speed);
	}
	public void Set__Speed_X(int Id, float Speed)
	{
		Set(ref effects[Id].speed.x, Speed);
	}
	public void Set__Speed_Y(int Id, float Speed)
	{
		Set(ref effects[Id].speed.y, Speed);
	}
	public void Set__Speed_Accelerate_X(int Id, float Accelerate)
	{
		Set(ref effects[Id].speed.accelerate.x, Accelerate);
	}

	//---A character or shot reaching effects: bubbles pop
	bool Term__Bubble__Point(int Id, Vector2 Position)
	{
		Effect e = effects[Id];
		if (!e.active || !_handheld.Term_Bubble(e.effect_Id) || e.step == _handheld._bubble.step.pop)
		{
			return false;
		}
		float _Half = MyExtension.Half(e.size.x);
		if (Mathf.Abs(Position.x - e.position.x) <= _Half && Mathf.Abs(Position.y - e.position.y) <= _Half)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// A touch or press at Position pops the bubble there; true when one popped.
	/// </summary>
	public bool Term__Interact__Point(Vector2 Position)
	{
		for (int i = 0; i <= active_Id_Max && i < effects.Count; i++)
		{
			if (Term__Bubble__Point(i, Position))
			{
				_handheld.Bubble__Pop(i);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// A slash pops every bubble its rect (half extents Radius around Position) touches.
	/// </summary>
	public void Interact__Rect(Vector2 Position, Vector2 Radius)
	{
		for (int i = 0; i <= active_Id_Max && i < effects.Count; i++)
		{
			Effect e = effects[i];
			if (e.active && _handheld.Term_Bubble(e.effect_Id) && e.step != _handheld._bubble.step.pop && Rect_Contact_Rect(Position, Radius, e.position, MyExtension.Half(e.size.x)))
			{
				_handheld.Bubble__Pop(i);
			}
		}
	}
	/// <summary>
	/// A broom sweeping at Position pops the bubbles it touches.
	/// </summary>
	public void Interact__Broom_Sweep(Vector2 Position)
	{
		float _Half = MyExtension.Half((float)_Tile.pixel_Size);
		Interact__Rect(Position, new Vector2(_Half, _Half));
	}
	/// <summary>
	/// A shot going from Position_Prev to Position_Next pops the bubbles on its way.
	/// </summary>
	public void Interact__Across(Vector2 Position, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next)
	{
		for (int i = 0; i <= active_Id_Max && i < effects.Count; i++)
		{
			Effect e = effects[i];
			if (!e.active || !_handheld.Term_Bubble(e.effect_Id) || e.step == _handheld._bubble.step.pop)
			{
				continue;
			}
			float _Half = MyExtension.Half(e.size.x);
			if (System.Math.Max(Position_Prev.x, Position_Next.x) >= e.position.x - _Half && System.Math.Min(Position_Prev.x, Position_Next.x) <= e.position.x + _Half &&
				System.Math.Max(Position_Prev.y, Position_Next.y) >= e.position.y - _Half && System.Math.Min(Position_Prev.y, Position_Next.y) <= e.position.y + _Half)
			{
				_handheld.Bubble__Pop(i);
			}
		}
	}
}
