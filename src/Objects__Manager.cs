using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the free objects of the world (mag.objects): balls, squares, vehicles, animals and
/// bullets, one list per script id (an _Objects.id). Adds and removes them, tells the kinds apart
/// on the _Objects.id tables, hands the player's and guests' actions to the object they name, and
/// runs every object each frame.
/// </summary>
public class Objects__Manager : MyBehaviour
{
	public Manager mag;

	public GameObject root;
	public GameObject prefab;

	[System.Serializable]
	public class Script
	{
		public List<Objects__Main> objects = new List<Objects__Main>();
	}
	public Script[] scripts;

	/// <summary>
	/// Objects marked for removal this frame, taken out together after every object has run.
	/// </summary>
	[System.Serializable]
	public class Remove_
	{
		public int script_Id;
		public int object_Id;
	}
	public List<Remove_> removes_All = new List<Remove_>();

	public float position_Save_Time = 1f;

	public _States _states = new _States();
	[System.Serializable]
	public class _States
	{
		public Id id = new Id();
		[System.Serializable]
		public class Id
		{
			public int carry;
			public int ride;
			public int remove;
			/// <summary>
			/// The last shared state; each kind numbers its own states after it.
			/// </summary>
			public int standard;
		}
	}

	public _Parent_ _parent = new _Parent_();
	[System.Serializable]
	public class _Parent_
	{
		public Type type = new Type();
		[System.Serializable]
		public class Type
		{
			public int none;
			public int player;
			public int guest;
		}
	}

	public _Player _player = new _Player();
	[System.Serializable]
	public class _Player
	{
		public _Throw _throw = new _Throw();
		[System.Serializable]
		public class _Throw
		{
			public States states = new States();
			[System.Serializable]
			public class States
			{
				public int standard;
				public int front;
				public int up;
				public int down;
			}
		}
	}

	public _Position _position = new _Position();
	[System.Serializable]
	public class _Position
	{
		/// <summary>
		/// From a tile to the point an object stands on: the middle of the tile's bottom.
		/// </summary>
		public Vector2 init_Offset = new Vector2(0.5f, 0f);
	}

	/// <summary>
	/// Called once from Manager's start, before any object is added.
	/// </summary>
	public void Init()
	{
		int a = 0;
		Order(ref a, ref _states.id.carry);
		Order(ref a, ref _states.id.ride);
		Order(ref a, ref _states.id.remove);
		Set(ref _states.id.standard, a);

		a = -1;
		Order(ref a, ref _parent.type.none);
		Order(ref a, ref _parent.type.player);
		Order(ref a, ref _parent.type.guest);

		a = -1;
		Order(ref a, ref _player._throw.states.standard);
		Order(ref a, ref _player._throw.states.front);
		Order(ref a, ref _player._throw.states.up);
		Order(ref a, ref _player._throw.states.down);

		scripts = new Script[_Objects.id.number];
		for (int s = 0; s < scripts.Length; s++)
		{
			scripts[s] = new Script();
		}
	}

	public void _Update()
	{
		for (int s = 0; s < scripts.Length; s++)
		{
			for (int o = 0; o < scripts[s].objects.Count; o++)
			{
				if (scripts[s].objects[o] != null)
				{
					scripts[s].objects[o]._Update();
				}
			}
		}
		Remove_Update();
	}

	//---Add
	/// <summary>
	/// The new object takes the first free slot of its script, so the ids of the others stay.
	/// </summary>
	int Add_(int Script_Id)
	{
		GameObject _Obj = null;
		ObjInstantiate(ref _Obj, prefab, root, "Objects");
		Objects__Main _Main = _Obj.GetComponent<Objects__Main>();
		List<Objects__Main> _Objects_ = scripts[Script_Id].objects;
		for (int o = 0; o < _Objects_.Count; o++)
		{
			if (_Objects_[o] == null)
			{
				_Objects_[o] = _Main;
				return o;
			}
		}
		_Objects_.Add(_Main);
		return _Objects_.Count - 1;
	}
	public int Add(int Script_Id, Vector2 Position, int Direction, bool Is_Data_Add = true, bool Is_Effect = true)
	{
		int _Object_Id = Add_(Script_Id);
		scripts[Script_Id].objects[_Object_Id].Init(Script_Id, _Object_Id, Position, Direction, Is_Data_Add, Is_Effect);
		return _Object_Id;
	}
	public int Add_Bullet(int Script_Id, Vector2 Position, int Angle, int Speed, string Parent = "", int Bullet_Id = 0)
	{
		int _Object_Id = Add_(Script_Id);
		scripts[Script_Id].objects[_Object_Id].Init_Bullet(Script_Id, _Object_Id, Position, Angle, Speed, Parent, Bullet_Id);
		return _Object_Id;
	}

	//---Remove
	public void Remove(int Script_Id, int Object_Id)
	{
		if (Term_Script_Object_Id(Script_Id, Object_Id))
		{
			scripts[Script_Id].objects[Object_Id].Remove();
			scripts[Script_Id].objects[Object_Id] = null;
		}
	}
	public void Remove_Update_Add(ref List<Remove_> Removes, int Script_Id, int Object_Id)
	{
		Remove_ _Remove = new Remove_();
		_Remove.script_Id = Script_Id;
		_Remove.object_Id = Object_Id;
		Removes.Add(_Remove);
	}
	void Remove_Update()
	{
		for (int a = 0; a < removes_All.Count; a++)
		{
			int s = removes_All[a].script_Id;
			int o = removes_All[a].object_Id;
			if (Term_Script_Object_Id(s, o))
			{
				Destroy(scripts[s].objects[o].gameObject);
				scripts[s].objects[o] = null;
			}
		}
		removes_All.Clear();
	}
	/// <summary>
	/// A free object off the screen waits there (no physics) while the world saves it; one whose
	/// kind is not saved (_Objects.objects[].data) is taken out.
	/// </summary>
	public void Display_Outside_Check_Remove(int Script_Id, int Object_Id)
	{
		if (Term_Script_Object_Id(Script_Id, Object_Id) && !_Objects.objects[Script_Id].data)
		{
			Remove(Script_Id, Object_Id);
		}
	}

	//---Actions of a character on an object
	public void Ride(int Script_Id, int Object_Id)
	{
		if (Term_Script_Object_Id(Script_Id, Object_Id)) scripts[Script_Id].objects[Object_Id].State_Ride();
	}
	public void Pick_Up(int Script_Id, int Object_Id, string Parent_Name, int Parent_Id)
	{
		if (Term_Script_Object_Id(Script_Id, Object_Id)) scripts[Script_Id].objects[Object_Id].State_Carry();
	}
	public void Pick_Down(int Script_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction)
	{
		int o = Object_Id_By_Script_Parent(Script_Id, Parent_Name, Parent_Id);
		if (o < 0) return;
		Objects__Main _Main = scripts[Script_Id].objects[o];
		Set(ref _Main.phy.position.world, Position);
		_Main.State_Pick_Down(Direction);
	}
	public void Throw(int Script_Id, string Parent_Name, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y, int Throw_State)
	{
		int o = Object_Id_By_Script_Parent(Script_Id, Parent_Name, Parent_Id);
		if (o < 0) return;
		Objects__Main _Main = scripts[Script_Id].objects[o];
		Set(ref _Main.phy.position.world, Position);
		Set(ref _Main.phy.speed.x, Speed_X);
		Set(ref _Main.phy.speed.y, Speed_Y);
		_Main.State_Throw(Direction, Throw_State);
	}
	public void Bounce(int Script_Id, string Prev_Parent, int Prev_Id, string New_Parent, int New_Id, Vector2 Position, int Angle, int Speed)
	{
		int o = Object_Id_By_Script_Parent(Script_Id, Prev_Parent, Prev_Id);
		if (o < 0) return;
		scripts[Script_Id].objects[o].State_Bounce(New_Parent, New_Id, Position, Angle, Speed);
	}

	//---Gacha balls
	/// <summary>
	/// How fast a gacha ball leaves its machine, sideways and up.
	/// </summary>
	public Vector2 gacha_Ball_Speed = new Vector2(40f, 120f);

	/// <summary>
	/// A gacha ball (another player's, or the player's own) starts at Position_World rolling at
	/// Speed_X; it is not saved.
	/// </summary>
	public int Add_Gacha_Ball(int Script_Id, Vector2 Position_World, int Speed_X)
	{
		int _Direction = Speed_X < 0 ? left : right;
		int _Object_Id = Add(Script_Id, mag.converter.Position__World__To__Tile_World(Position_World), _Direction, false, false);
		Objects__Main _Main = scripts[Script_Id].objects[_Object_Id];
		Set(ref _Main.phy.position.world, Position_World);
		Set(ref _Main.phy.speed.x, Speed_X);
		_Main.Speed_Y_Heading(gacha_Ball_Speed.y);
		return _Object_Id;
	}
	/// <summary>
	/// The player works a gacha machine at Position_Tile: a ball of a random colour comes out of
	/// its top towards the player's facing, and the other players see it too.
	/// </summary>
	public void Add_Gacha_Ball_Player(Vector2 Position_Tile, int Direction)
	{
		int _Script_Id = Random.Range(_Objects.id._object.gacha_Ball.red, _Objects.id._object.gacha_Ball.black + 1);
		Vector2 _Position = MyExtension.TPS(Position_Tile) + new Vector2(MyExtension.Half(_Tile.pixel_Size), _Tile.pixel_Size);
		int _Speed_X = (int)(gacha_Ball_Speed.x * Direction);
		Add_Gacha_Ball(_Script_Id, _Position, _Speed_X);
		mag.multi.passage.Objects_Add_Gacha_Ball(_Script_Id, _Position, _Speed_X);
	}

	//---Vehicle lights (another player's switch)
	public void Bicycle_Light_Step(int Script_Id, string Parent_Name, int Parent_Id, int Step)
	{
		int o = Object_Id_By_Script_Parent(Script_Id, Parent_Name, Parent_Id);
		if (o >= 0) scripts[Script_Id].objects[o].bicycle.Light_Set(Step);
	}
	public void Motorcycle_Light_Step(int Script_Id, string Parent_Name, int Parent_Id, int Step)
	{
		int o = Object_Id_By_Script_Parent(Script_Id, Parent_Name, Parent_Id);
		if (o >= 0) scripts[Script_Id].objects[o].motorcycle.Light_Set(Step);
	}

	//---Display
	/// <summary>
	/// Whether the object is on the screen; then it is shown, and (unless a character holds it)
	/// drawn where the screen sees it across the world's wrap.
	/// </summary>
	public bool Term__Display(Physics__Manager.Physics Phy, ref Vector2 Position_Display, int Display_Offset, GameObject Root, GameObject Pivot, bool Is_Parent)
	{
		if (mag.camera.Term__Display(Phy.position.world, ref Position_Display, Display_Offset))
		{
			Active(Pivot, true);
			if (!Is_Parent)
			{
				PosSet(Root, Position_Display);
			}
			return true;
		}
		Active(Pivot, false);
		return false;
	}

	//---What stands at a point
	bool Term_Point(Objects__Main Main, Vector2 Position)
	{
		Vector2 _World = Main.phy.position.world;
		if (Position.x >= _World.x + Main.phy.collider.left && Position.x <= _World.x + Main.phy.collider.right &&
			Position.y >= _World.y + Main.phy.collider.bottom && Position.y <= _World.y + Main.phy.collider.top)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// The free object at Position (none: false).
	/// </summary>
	bool Term_Point_Object(Vector2 Position, ref int Script_Id, ref int Object_Id)
	{
		for (int s = 0; s < scripts.Length; s++)
		{
			for (int o = 0; o < scripts[s].objects.Count; o++)
			{
				Objects__Main _Main = scripts[s].objects[o];
				if (_Main != null && !Term_State_Parent(s, o) && _Main.state != _states.id.remove && Term_Point(_Main, Position))
				{
					Set(ref Script_Id, s);
					Set(ref Object_Id, o);
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// A press (the action key or a touch) on an animal startles it: it hops away from the press.
	/// </summary>
	public bool Term_Action(Vector2 Position, bool Is_Player)
	{
		int s = 0, o = 0;
		if (Term_Point_Object(Position, ref s, ref o) && _Objects.objects[s].interact.action)
		{
			Objects__Main _Main = scripts[s].objects[o];
			_Main.Direction_Set(Position.x > _Main.phy.position.world.x ? left : right);
			_Main.Speed_Y_Heading(gacha_Ball_Speed.y);
			return true;
		}
		return false;
	}
	/// <summary>
	/// The eraser takes away the object at Position_World (those the eraser may take).
	/// </summary>
	public void Check_Clear(Vector2 Position_World)
	{
		int s = 0, o = 0;
		if (Term_Point_Object(Position_World, ref s, ref o) && _Objects.objects[s].eraser)
		{
			Remove(s, o);
		}
	}
	/// <summary>
	/// The dropper picks the tile of the object at Position_World.
	/// </summary>
	public bool Check_Dropper(ref int Tile_Id, Vector2 Position_World)
	{
		int s = 0, o = 0;
		if (Term_Point_Object(Position_World, ref s, ref o))
		{
			Set(ref Tile_Id, scripts[s].objects[o].tile_Id);
			return true;
		}
		return false;
	}

	//---Hits
	/// <summary>
	/// A shot (script Script_Id, object Object_Id) going from Position_Prev to Position_Next hits
	/// the first other object that shots hit: Position moves to it, and the object breaks, or two
	/// shots cancel out.
	/// </summary>
	public bool Hit_Shoot(ref Vector2 Position, int Script_Id, int Object_Id, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next)
	{
		for (int s = 0; s < scripts.Length; s++)
		{
			if (!_Objects.objects[s].state.shoot.hit)
			{
				continue;
			}
			for (int o = 0; o < scripts[s].objects.Count; o++)
			{
				Objects__Main _Main = scripts[s].objects[o];
				if (_Main == null || (s == Script_Id && o == Object_Id) || _Main.state == _states.id.remove)
				{
					continue;
				}
				Vector2 _World = _Main.phy.position.world;
				if (System.Math.Max(Position_Prev.x, Position_Next.x) >= _World.x + _Main.phy.collider.left && System.Math.Min(Position_Prev.x, Position_Next.x) <= _World.x + _Main.phy.collider.right &&
					System.Math.Max(Position_Prev.y, Position_Next.y) >= _World.y + _Main.phy.collider.bottom && System.Math.Min(Position_Prev.y, Position_Next.y) <= _World.y + _Main.phy.collider.top)
				{
					Set(ref Position, _World + new Vector2(_Main.phy.collider.pivot.x, _Main.phy.collider.middle));
					if (_Objects.objects[s].state.shoot.counteract)
					{
						_Main.State_Counteract();
					}
					else if (_Objects.objects[s].state.shoot.destory)
					{
						Remove(s, o);
					}
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// A slash (a rect of half extents Radius around Position) reaches the objects it touches:
	/// each sparks in Effect_Color, and breaks, or (a shot coming at the player) is struck back.
	/// </summary>
	public bool Hit_Slash(Vector2 Position, Vector2 Radius, Color Effect_Color)
	{
		bool _Hit = false;
		for (int s = 0; s < scripts.Length; s++)
		{
			if (!_Objects.objects[s].state.slash.hit)
			{
				continue;
			}
			for (int o = 0; o < scripts[s].objects.Count; o++)
			{
				Objects__Main _Main = scripts[s].objects[o];
				if (_Main == null || Term_State_Parent(s, o) || _Main.state == _states.id.remove)
				{
					continue;
				}
				Vector2 _Center = _Main.phy.position.world + new Vector2(_Main.phy.collider.pivot.x, _Main.phy.collider.middle);
				if (!Rect_Contact_Rect(Position, Radius, _Center, MyExtension.Half(_Main.phy.collider.size)))
				{
					continue;
				}
				True(ref _Hit);
				mag.effect._handheld.Hit_Spark_(_Main.phy.position.world, Effect_Color);
				int _Direction = _Main.phy.position.world.x < Position.x ? left : right;
				if (_Main.Term_State_Bounce(_Direction))
				{
					// The struck-back shot becomes one of the player's own shots.
					_Main.State_Bounce_Send(mag.player.Network_Name(), mag.player.states._gun_Shoot.id, _Direction);
					mag.player.states._gun_Shoot.id++;
				}
				else if (_Objects.objects[s].state.slash.destory)
				{
					Remove(s, o);
				}
			}
		}
		return _Hit;
	}

	//---Terms on objects
	public bool Term_Script_Object_Id(int Script_Id, int Object_Id)
	{
		if (Script_Id >= 0 && Script_Id < scripts.Length && Object_Id >= 0 && Object_Id < scripts[Script_Id].objects.Count && scripts[Script_Id].objects[Object_Id] != null)
		{
			return true;
		}
		return false;
	}
	public bool Term_Script_Parent(int Script_Id, string Parent_Name, int Parent_Id)
	{
		if (Object_Id_By_Script_Parent(Script_Id, Parent_Name, Parent_Id) >= 0)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// The object of this script that Parent_Name's Parent_Id holds, or -1.
	/// </summary>
	public int Object_Id_By_Script_Parent(int Script_Id, string Parent_Name, int Parent_Id)
	{
		if (Script_Id < 0 || Script_Id >= scripts.Length) return -1;
		for (int o = 0; o < scripts[Script_Id].objects.Count; o++)
		{
			Objects__Main _Main = scripts[Script_Id].objects[o];
			if (_Main != null && _Main._parent.name == Parent_Name && _Main._parent.id == Parent_Id)
			{
				return o;
			}
		}
		return -1;
	}
	/// <summary>
	/// Carried or ridden: the object follows its parent instead of its own physics.
	/// </summary>
	public bool Term_State_Parent(int Script_Id, int Object_Id)
	{
		if (Term_Script_Object_Id(Script_Id, Object_Id))
		{
			int _State = scripts[Script_Id].objects[Object_Id].state;
			if (_State == _states.id.carry || _State == _states.id.ride)
			{
				return true;
			}
		}
		return false;
	}

	//---Terms on script ids (the _Objects.id tables)
	bool Inside(int Script_Id, int Start, int End)
	{
		return Script_Id.Inside_Equal(Start, End);
	}
	public bool Term_Script_Id_Object(int Script_Id) { return Inside(Script_Id, _Objects.id._object.ball.red, _Objects.id._object.car.pink_A); }
	public bool Term_Script_Id_Animal(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.chickren, _Objects.id.animal.crab.black); }
	public bool Term_Script_Id_Other(int Script_Id) { return Inside(Script_Id, _Objects.id.other.laser.red, _Objects.id.other.laser.white); }
	public bool Term_Script_Id_Ball_Ball(int Script_Id) { return Inside(Script_Id, _Objects.id._object.ball.red, _Objects.id._object.ball.white); }
	public bool Term_Script_Id_Soccer(int Script_Id) { return Script_Id == _Objects.id._object.soccer; }
	public bool Term_Script_Id_Basketball(int Script_Id) { return Script_Id == _Objects.id._object.basketball; }
	public bool Term_Script_Id_Gacha_Ball(int Script_Id) { return Inside(Script_Id, _Objects.id._object.gacha_Ball.red, _Objects.id._object.gacha_Ball.black); }
	/// <summary>
	/// Every round ball: the coloured balls, the soccer ball, the basketball and the gacha balls.
	/// </summary>
	public bool Term_Script_Id_Ball(int Script_Id) { return Inside(Script_Id, _Objects.id._object.ball.red, _Objects.id._object.gacha_Ball.black); }
	public bool Term_Script_Id_Square(int Script_Id) { return Inside(Script_Id, _Objects.id._object.square.red, _Objects.id._object.square.white); }
	public bool Term_Script_Id_Bicycle(int Script_Id) { return Inside(Script_Id, _Objects.id._object.bicycle.red, _Objects.id._object.bicycle.black); }
	public bool Term_Script_Id_Motorcycle(int Script_Id) { return Inside(Script_Id, _Objects.id._object.motorcycle.red, _Objects.id._object.motorcycle.black); }
	public bool Term_Script_Id_Car(int Script_Id) { return Inside(Script_Id, _Objects.id._object.car.red, _Objects.id._object.car.pink_A); }
	public bool Term_Script_Id_Chickren(int Script_Id) { return Script_Id == _Objects.id.animal.chickren; }
	public bool Term_Script_Id_Duckling(int Script_Id) { return Script_Id == _Objects.id.animal.duckling; }
	public bool Term_Script_Id_Hen(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.hen.white, _Objects.id.animal.hen.brown); }
	public bool Term_Script_Id_Duck(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.duck.white, _Objects.id.animal.duck.mallard); }
	public bool Term_Script_Id_Sparrow(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.sparrow.brown, _Objects.id.animal.sparrow.black); }
	public bool Term_Script_Id_Fish_Small(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.fish.small.red, _Objects.id.animal.fish.small.black); }
	public bool Term_Script_Id_Fish_Middle(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.fish.middle.red, _Objects.id.animal.fish.middle.black); }
	public bool Term_Script_Id_Fish(int Script_Id) { return Term_Script_Id_Fish_Small(Script_Id) || Term_Script_Id_Fish_Middle(Script_Id); }
	public bool Term_Script_Id_Turtle(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.turtle.green_A.brown_B__Brown_B, _Objects.id.animal.turtle.grey.grey__Grey); }
	public bool Term_Script_Id_Crab(int Script_Id) { return Inside(Script_Id, _Objects.id.animal.crab.orange_A, _Objects.id.animal.crab.black); }
	public bool Term_Script_Id_Laser(int Script_Id) { return Inside(Script_Id, _Objects.id.other.laser.red, _Objects.id.other.laser.white); }
	/// <summary>
	/// The shots: today the lasers.
	/// </summary>
	public bool Term_Script_Id_Bullet(int Script_Id) { return Term_Script_Id_Laser(Script_Id); }
}
