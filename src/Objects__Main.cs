/*
 * Holds one placed world object's shared state and sends each lifecycle call (init, effect,
 * remove, carry, pick-down, throw, ride, per-frame update) to the one kind component that matches
 * script_Id. It finds that component by testing the manager's Term_Script_Id_* checks in a fixed
 * order: first the object, animal or other group, then the kind within it. All motion and contact
 * data lives in the single phy record, which this class passes by ref to the physics manager in a
 * set per-frame order: Physics_Prev, then Physics_Check. Position persistence is throttled by
 * position_Save_Timer, which runs only while the object is displayed and is reset after each
 * write. Init or Init_Bullet must run first, because every other method reads script_Id, object_Id
 * and tile_Id from them.
 */
using System;
using UnityEngine;

public class Objects__Main : MyBehaviour {
	public Manager mag;
	/// <summary>
	/// The dispatch methods call only the kind component whose Term_Script_Id_* check matches
	/// script_Id, so the other references here are never read for that object.
	/// </summary>
	public Objects__Ball ball;
	public Objects__Square square;
	public Objects__Bicycle bicycle;
	public Objects__Motorcycle motorcycle;
	public Objects__Car car;
	public Objects__Hen hen;
	public Objects__Chickren chickren;
	public Objects__Duck duck;
	public Objects__Duckling duckling;
	public Objects__Sparrow sparrow;
	public Objects__Fish fish;
	public Objects__Turtle turtle;
	public Objects__Crab crab;
	public Objects__Bullet bullet;
	public GameObject root, pivot;
	/// <summary>
	/// _Sprite_Scale_Array indexes objs with the sprite count, so objs needs at least as many
	/// entries as sprites.
	/// </summary>
	public GameObject[] objs;
	public UISprite[] sprites;
	/// <summary>
	/// state is compared against the manager's _states ids and the bullet's own states ids;
	/// Term_Update treats any value above standard as needing an update.
	/// </summary>
	[NonSerialized] public int tile_Id, script_Id, object_Id, state;
	[NonSerialized] public bool is_Display;
	[NonSerialized] public string[] sprite_Names;
	[NonSerialized] public Vector2 position_Display;
	[NonSerialized] public int
	display_Offset = 10;
	/// <summary>
	/// Grows while the object is displayed, is zeroed after each position write, and is set to the
	/// full save time by Position_Save_Now so the next Position_Save may write at once.
	/// </summary>
	float position_Save_Timer;

	//---Struct
	public class _Parent {
		public int type;
		public string name;
		public int id;
		public Guest__Main guest;
	}
	public _Parent _parent = new _Parent();
	public class _Physics {
		public float friction, gravity, fall_limit, bounce_Min;
	}
	public _Physics _physics = new _Physics();
	/// <summary>
	/// Single physics record for position, speed, contacts and tile samples; every physics and
	/// speed helper below reads or writes it, mostly by ref through the manager.
	/// </summary>
	public Physics__Manager.Physics phy = new Physics__Manager.Physics();
	public class _Effect {
		/// <summary>
		/// Vertical shift added to the world position when the spawn or remove effect is placed in
		/// Effect_Self.
		/// </summary>
		public float position_Y_Offset;
	}
	public _Effect _effect = new _Effect();

	/// <summary>
	/// Converts the script id to the tile id used in save records and sizes sprite_Names before the
	/// kind's Init runs. The tile position goes through Vector_Loop with the world width in tiles.
	/// The world position is TPS of tile plus the spawn offset, and it goes through Vector_Loop
	/// with the same width after TPS, so both coordinates use the same span in their own units.
	/// Is_Effect false takes the start-position offset path and skips the spawn effect and sound.
	/// Is_Data_Add false skips writing the save record.
	/// </summary>
	public void Init(int Script_Id, int Object_Id, Vector2 Position, int Direction, bool Is_Data_Add = true, bool Is_Effect = true) {
		mag.converter.Script_Id__To__Tile_Id(Script_Id, ref tile_Id);
		Set(ref script_Id, Script_Id);
		Set(ref object_Id, Object_Id);
		sprite_Names = new string[sprites.Length];
		Init_(script_Id, Direction);
		Set(ref phy.position.tile, Position);
		Vector_Loop(ref phy.position.tile, mag.tile.world_Size.width);
		phy.position.world = MyExtension.TPS((phy.position.tile + mag.objects._position.init_Offset));
		Vector_Loop(ref phy.position.world, MyExtension.TPS(mag.tile.world_Size.width));
		if (!Is_Effect) {
			mag.physics.State_Start_Position_Offset(ref phy, 1);
		}
		if (Is_Data_Add) {
			mag.data.write.Objects__Save(Object_Id, tile_Id, phy.position.tile, phy.direction);
		}
		if (Is_Effect) {
			Init_Effect(script_Id);
		}
	}
	/// <summary>
	/// Two-level dispatch: group check first, then kind. An id that matches no listed kind gets no
	/// kind initialisation, and the Other group is not handled here.
	/// </summary>
	void Init_(int Script_Id, int Direction) {
		if (mag.objects.Term_Script_Id_Object(Script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(Script_Id)) {
				ball.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Square(Script_Id)) {
				square.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Bicycle(Script_Id)) {
				bicycle.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id)) {
				motorcycle.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Car(Script_Id)) {
				car.Init(Direction);
			}
		} else if (mag.objects.Term_Script_Id_Animal(Script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(Script_Id)) {
				hen.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Chickren(Script_Id)) {
				chickren.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Duck(Script_Id)) {
				duck.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Duckling(Script_Id)) {
				duckling.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Sparrow(Script_Id)) {
				sparrow.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Fish(Script_Id)) {
				fish.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Turtle(Script_Id)) {
				turtle.Init(Direction);
			} else if (mag.objects.Term_Script_Id_Crab(Script_Id)) {
				crab.Init(Direction);
			}
		}
	}
	/// <summary>
	/// Hen and duck run their own spawn effect; every other listed kind gets the shared effect and
	/// add sound.
	/// </summary>
	void Init_Effect(int Script_Id) {
		if (mag.objects.Term_Script_Id_Object(Script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Square(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Bicycle(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Car(Script_Id)) {
				Init_Effect_Common();
			}
		} else if (mag.objects.Term_Script_Id_Animal(Script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(Script_Id)) {
				hen.Init_Effect();
			} else if (mag.objects.Term_Script_Id_Chickren(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Duck(Script_Id)) {
				duck.Init_Effect();
			} else if (mag.objects.Term_Script_Id_Duckling(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Sparrow(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Fish(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Turtle(Script_Id)) {
				Init_Effect_Common();
			} else if (mag.objects.Term_Script_Id_Crab(Script_Id)) {
				Init_Effect_Common();
			}
		}
	}
	void Init_Effect_Common() {
		Effect_Self();
		Sound_Play(_Sound._id.se.tile_Add);
	}
	/// <summary>
	/// Unlike Init, this skips the tile-id conversion and the save write, and it takes a world
	/// position directly. The tile position is derived from the world position after that position
	/// is looped.
	/// </summary>
	public void Init_Bullet(int Script_Id, int Object_Id, Vector2 Position, int Angle, int Speed, string Parent = "", int Bullet_Id = 0) {
		Set(ref script_Id, Script_Id);
		Set(ref object_Id, Object_Id);
		sprite_Names = new string[sprites.Length];
		Init_Bullet_Objects(script_Id, Angle, Speed, Parent, Bullet_Id);
		phy.position.world = Position;
		Vector_Loop(ref phy.position.world, MyExtension.TPS(mag.tile.world_Size.width));
		phy.position.tile = mag.converter.Position__World__To__Tile_World(phy.position.world);
	}
	/// <summary>
	/// Only laser script ids initialise the bullet component; any other id leaves it untouched.
	/// </summary>
	void Init_Bullet_Objects(int Script_Id, int Angle, int Speed, string Parent = "", int Bullet_Id = 0) {
		if (mag.objects.Term_Script_Id_Laser(Script_Id)) {
			bullet.Init(Script_Id, Angle, Speed, Parent, Bullet_Id);
		}
	}
	//---Remove
	public void Remove() {
		Remove_Objects(script_Id);
		Destroy(gameObject);
		if (_Objects.objects[script_Id].data) {
			mag.data.write.Objects__Remove(object_Id, tile_Id);
		}
	}
	/// <summary>
	/// Object and animal kinds enter the remove state with an effect and sound. The Other group is
	/// only queued on removes_All, with no effect or sound.
	/// </summary>
	void Remove_Objects(int Script_Id) {
		//---Object
		if (mag.objects.Term_Script_Id_Object(Script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Square(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Bicycle(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Car(Script_Id)) {
				Remove_Common();
			}
		}
		//---Animal
		else if (mag.objects.Term_Script_Id_Animal(Script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Chickren(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Duck(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Duckling(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Sparrow(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Fish(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Turtle(Script_Id)) {
				Remove_Common();
			} else if (mag.objects.Term_Script_Id_Crab(Script_Id)) {
				Remove_Common();
			}
		}
		//---Other
		else if (mag.objects.Term_Script_Id_Other(Script_Id)) {
			Remove_Temp();
		}
	}
	void Remove_Common() {
		Set(ref state, mag.objects._states.id.remove);
		Effect_Self();
		Sound_Play(_Sound._id.se.tile_Remove);
	}
	void Remove_Temp() {
		Set(ref state, mag.objects._states.id.remove);
		mag.objects.Remove_Update_Add(ref mag.objects.removes_All, script_Id, object_Id);
	}
	//---State
	public void State_Carry() {
		Active(pivot, true);
		Set(ref phy.direction, right);
		Direction_Set(phy.direction);
		Set(ref state, mag.objects._states.id.carry);
		if (mag.objects.Term_Script_Id_Object(script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(script_Id)) {
				ball.State_Carry();
			} else if (mag.objects.Term_Script_Id_Square(script_Id)) {
				square.State_Carry();
			} else if (mag.objects.Term_Script_Id_Bicycle(script_Id)) {
				bicycle.State_Carry();
			} else if (mag.objects.Term_Script_Id_Motorcycle(script_Id)) {
				motorcycle.State_Carry();
			} else if (mag.objects.Term_Script_Id_Car(script_Id)) {
				car.State_Carry();
			}
		} else if (mag.objects.Term_Script_Id_Animal(script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(script_Id)) {
				hen.State_Carry();
			} else if (mag.objects.Term_Script_Id_Chickren(script_Id)) {
				chickren.State_Carry();
			} else if (mag.objects.Term_Script_Id_Duck(script_Id)) {
				duck.State_Carry();
			} else if (mag.objects.Term_Script_Id_Duckling(script_Id)) {
				duckling.State_Carry();
			} else if (mag.objects.Term_Script_Id_Sparrow(script_Id)) {
				sparrow.State_Carry();
			} else if (mag.objects.Term_Script_Id_Fish(script_Id)) {
				fish.State_Carry();
			} else if (mag.objects.Term_Script_Id_Turtle(script_Id)) {
				turtle.State_Carry();
			} else if (mag.objects.Term_Script_Id_Crab(script_Id)) {
				crab.State_Carry();
			}
		}
		Position_Save_Now();
	}
	/// <summary>
	/// Clears the parent with id 0 (Parent_Clear uses -1), stops all speed and applies the bottom
	/// position offset before the kind hook. state itself is not changed in this method.
	/// </summary>
	public void State_Pick_Down(int Direction) {		
		Set(ref _parent.name, string.Empty);
		Zero(ref _parent.id);
		Set(ref phy.direction, Direction);
		Direction_Set(phy.direction);
		Speed_Zero();
		Speed_Add_Zero();
		mag.physics.Position_Bottom_Offset(ref phy);
		if (mag.objects.Term_Script_Id_Object(script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(script_Id)) {
				ball.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Square(script_Id)) {
				square.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Bicycle(script_Id)) {
				bicycle.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Motorcycle(script_Id)) {
				motorcycle.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Car(script_Id)) {
				car.State_Pick_Down();
			}
		} else if (mag.objects.Term_Script_Id_Animal(script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(script_Id)) {
				hen.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Chickren(script_Id)) {
				chickren.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Duck(script_Id)) {
				duck.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Duckling(script_Id)) {
				duckling.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Sparrow(script_Id)) {
				sparrow.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Fish(script_Id)) {
				fish.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Turtle(script_Id)) {
				turtle.State_Pick_Down();
			} else if (mag.objects.Term_Script_Id_Crab(script_Id)) {
				crab.State_Pick_Down();
			}
		}
		Position_Save_Now();
	}
	/// <summary>
	/// Speed is left as it is, unlike pick-down. The State argument reaches only the turtle's
	/// throw.
	/// </summary>
	public void State_Throw(int Direction, int State) {
		Set(ref _parent.name, string.Empty);
		Zero(ref _parent.id);
		Set(ref phy.direction, Direction);
		Direction_Set(phy.direction);
		if (mag.objects.Term_Script_Id_Object(script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(script_Id)) {
				ball.State_Throw();
			} else if (mag.objects.Term_Script_Id_Square(script_Id)) {
				square.State_Throw();
			} else if (mag.objects.Term_Script_Id_Bicycle(script_Id)) {
				bicycle.State_Throw();
			} else if (mag.objects.Term_Script_Id_Motorcycle(script_Id)) {
				motorcycle.State_Throw();
			} else if (mag.objects.Term_Script_Id_Car(script_Id)) {
				car.State_Throw();
			}
		} else if (mag.objects.Term_Script_Id_Animal(script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(script_Id)) {
				hen.State_Throw();
			} else if (mag.objects.Term_Script_Id_Chickren(script_Id)) {
				chickren.State_Throw();
			} else if (mag.objects.Term_Script_Id_Duck(script_Id)) {
				duck.State_Throw();
			} else if (mag.objects.Term_Script_Id_Duckling(script_Id)) {
				duckling.State_Throw();
			} else if (mag.objects.Term_Script_Id_Sparrow(script_Id)) {
				sparrow.State_Throw();
			} else if (mag.objects.Term_Script_Id_Fish(script_Id)) {
				fish.State_Throw();
			} else if (mag.objects.Term_Script_Id_Turtle(script_Id)) {
				turtle.State_Throw(State);
			} else if (mag.objects.Term_Script_Id_Crab(script_Id)) {
				crab.State_Throw();
			}
		}
		Position_Save_Now();
	}
	/// <summary>
	/// Ride sets the state for any kind, but only a bicycle gets a kind hook.
	/// </summary>
	public void State_Ride() {
		Active(pivot, true);
		Set(ref phy.direction, right);
		Direction_Set(phy.direction);
		Set(ref state, mag.objects._states.id.ride);
		if (mag.objects.Term_Script_Id_Object(script_Id)) {
			if (mag.objects.Term_Script_Id_Bicycle(script_Id)) {
				bicycle.State_Ride();
			}
		}
		Position_Save_Now();
	}
	//---Bullet
	public bool Term_State_Bounce(int Direction) {
		if (_Objects.objects[script_Id].state.slash.bounce) {
			if (mag.objects.Term_Script_Id_Bullet(script_Id)) {
				if (state == bullet.states.id.standard || state == bullet.states.id.disappear) {
					if (Direction == right) {
						if (phy.speed.add.x < 0) {
							return true;
						}
					} else if (Direction == left) {
						if (phy.speed.add.x > 0) {
							return true;
						}
					}
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Forwards to the bullet only; for other kinds the call does nothing.
	/// </summary>
	public void State_Bounce_Send(string Parent, int Id, int Direction) {
		if (mag.objects.Term_Script_Id_Bullet(script_Id)) {
			bullet.State_Bounce_Send(Parent, Id, Direction);
		}
	}
	public void State_Bounce(string Parent, int Id, Vector2 Position, int Angle, int Speed) {
		if (mag.objects.Term_Script_Id_Bullet(script_Id)) {
			bullet.State_Bounce(Parent, Id, Position, Angle, Speed);
		}
	}
	public void State_Counteract() {
		if (mag.objects.Term_Script_Id_Bullet(script_Id)) {
			bullet.State_Counteract();
		}
	}
	/// <summary>
	/// Only bullets can report the remove countdown state; every other kind returns false.
	/// </summary>
	public bool Term_State_Remove_Countdown() {
		if (mag.objects.Term_Script_Id_Bullet(script_Id)) {
			if (state == bullet.states.id.remove_Countdown) {
				return true;
			}
		}
		return false;
	}
	//---Update
	public void _Update() {
		if (mag.objects.Term_Script_Id_Object(script_Id)) {
			if (mag.objects.Term_Script_Id_Ball(script_Id)) {
				ball._Update();
			} else if (mag.objects.Term_Script_Id_Square(script_Id)) {
				square._Update();
			} else if (mag.objects.Term_Script_Id_Bicycle(script_Id)) {
				bicycle._Update();
			} else if (mag.objects.Term_Script_Id_Motorcycle(script_Id)) {
				motorcycle._Update();
			} else if (mag.objects.Term_Script_Id_Car(script_Id)) {
				car._Update();
			}
		} else if (mag.objects.Term_Script_Id_Animal(script_Id)) {
			if (mag.objects.Term_Script_Id_Hen(script_Id)) {
				hen._Update();
			} else if (mag.objects.Term_Script_Id_Chickren(script_Id)) {
				chickren._Update();
			} else if (mag.objects.Term_Script_Id_Duck(script_Id)) {
				duck._Update();
			} else if (mag.objects.Term_Script_Id_Duckling(script_Id)) {
				duckling._Update();
			} else if (mag.objects.Term_Script_Id_Sparrow(script_Id)) {
				sparrow._Update();
			} else if (mag.objects.Term_Script_Id_Fish(script_Id)) {
				fish._Update();
			} else if (mag.objects.Term_Script_Id_Turtle(script_Id)) {
				turtle._Update();
			} else if (mag.objects.Term_Script_Id_Crab(script_Id)) {
				crab._Update();
			}
		} else if (mag.objects.Term_Script_Id_Other(script_Id)) {
			if (mag.objects.Term_Script_Id_Bullet(script_Id)) {
				bullet._Update();
			}
		}
	}
	//---Position
	public void Position_Save(bool Is_Parent = false) {
		if (Term_Position_Save(Is_Parent)) {
			int _Position_Tile_X = Mathf.FloorToInt(phy.position.world.x / _Tile.pixel_Size);
			int _Position_Tile_Y = Mathf.FloorToInt(phy.position.world.y / _Tile.pixel_Size);
			Value_Loop(ref _Position_Tile_X, mag.tile.world_Size.width);
			if (mag.tile.Inside_World_Y(_Position_Tile_Y)) {
				Vector2 _Position_Tile = new Vector2(_Position_Tile_X, _Position_Tile_Y);
				if (phy.position.tile != _Position_Tile) {
					phy.position.tile = _Position_Tile;
					mag.data.write.Objects__Save(object_Id, tile_Id, phy.position.tile, phy.direction);
					Zero(ref position_Save_Timer);
				}
			}
		}
	}
	/// <summary>
	/// A parent-driven call skips the timer; otherwise the timer must have reached the manager's
	/// save interval.
	/// </summary>
	bool Term_Position_Save(bool Is_Parent = false) {
		if (Is_Parent) {
			return true;
		} else {
			if (position_Save_Timer >= mag.objects.position_Save_Time) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Does not write anything itself; it only lets the next Position_Save skip the wait.
	/// </summary>
	public void Position_Save_Now() {
		Set(ref position_Save_Timer, mag.objects.position_Save_Time);
	}
	//---Add_Remove
	public void Display_Outside_Check_Remove() {
		mag.objects.Display_Outside_Check_Remove(script_Id, object_Id);
	}
	//---Parent
	public void Parent_Transform() {
		Set(ref phy.position.world, Parent_Position());
		Set(ref phy.direction, Parent_Direction());
		Position_Save(true);
	}
	/// <summary>
	/// A guest parent that is null, by Unity's object check, leaves the object's own position
	/// unchanged; Parent_Direction does the same for direction.
	/// </summary>
	Vector2 Parent_Position() {
		Vector2 _Position = phy.position.world;
		if (_parent.type == mag.objects._parent.type.player) {
			Set(ref _Position, mag.player.phy.position.world);
		} else {
			if (_parent.guest) {
				Set(ref _Position, _parent.guest.phy.position.world);
			}
		}
		return _Position;
	}
	int Parent_Direction() {
		int _Direction = phy.direction;
		if (_parent.type == mag.objects._parent.type.player) {
			Set(ref _Direction, mag.player.phy.direction);
		} else {
			if (_parent.guest) {
				Set(ref _Direction, _parent.guest.phy.direction);
			}
		}
		return _Direction;
	}
	//---Term
	public bool Term_Update() {
		if (state > mag.objects._states.id.standard) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The timer advances only while displayed and only for kinds that persist data. It stops
	/// growing once it reaches the save time, so it ends at most one frame's delta past it.
	/// </summary>
	public bool Term_Is_Display(bool Is_Parent = false) {
		if (mag.objects.Term__Display(phy, ref position_Display, display_Offset, root, pivot, Is_Parent)) {
			if (_Objects.objects[script_Id].data) {
				if (position_Save_Timer < mag.objects.position_Save_Time) {
					position_Save_Timer += Time.deltaTime;
				}
			}
			return true;
		}
		return false;
	}
	public bool Term_Carry() {
		return state == mag.objects._states.id.carry;
	}
	/// <summary>
	/// The object counts as carried by this client when the parent name equals either the Photon
	/// player name or the local network id.
	/// </summary>
	public bool Term_Parent_Self() {
		if (_parent.name == PhotonNetwork.playerName) {
			return true;
		} else {
			if (_parent.name == Global.multiplayer.beside.network_Id.self) {
				return true;
			}
		}
		return false;
	}
	//---Clear
	public void Parent_Clear() {
		Set(ref _parent.name, string.Empty);
		Set(ref _parent.id, -1);
	}
	//---Sprite
	public void _Sprite_Depth_Array(int[] Depth) {
		Sprite_Depths(ref sprites, Depth, 0, 0);
	}
	/// <summary>
	/// The color overloads color consecutive sprites from Start, so Start plus the color count must
	/// fit within sprites.
	/// </summary>
	public void _Sprite_Color(Color Color_1, int Start = 0) {
		Sprite_Color(ref sprites[Start], Color_1);
	}
	public void _Sprite_Color(Color Color_1, Color Color_2, int Start = 0) {
		Sprite_Color(ref sprites[Start], Color_1);
		Sprite_Color(ref sprites[Start + 1], Color_2);
	}
	public void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3, int Start = 0) {
		Sprite_Color(ref sprites[Start], Color_1);
		Sprite_Color(ref sprites[Start + 1], Color_2);
		Sprite_Color(ref sprites[Start + 2], Color_3);
	}
	public void _Sprite_Color(Color Color_1, Color Color_2, Color Color_3, Color Color_4, int Start = 0) {
		Sprite_Color(ref sprites[Start], Color_1);
		Sprite_Color(ref sprites[Start + 1], Color_2);
		Sprite_Color(ref sprites[Start + 2], Color_3);
		Sprite_Color(ref sprites[Start + 3], Color_4);
	}
	public void _Sprite_Color_Array(Color Color_, int Start = 0, int End = 0) {
		Sprite_Color_Array(ref sprites, Color_, Start, End);
	}
	public void _Sprite_Size_Array(int Size) {
		for (int _Sprite_Id = 0; _Sprite_Id < sprites.Length; _Sprite_Id++) {
			sprites[_Sprite_Id].width = Size;
			sprites[_Sprite_Id].height = Size;
		}
	}
	/// <summary>
	/// The casts truncate, so a size of 10.9 becomes 10 pixels.
	/// </summary>
	public void _Sprite_Size_Array(Vector2 Size) {
		for (int _Sprite_Id = 0; _Sprite_Id < sprites.Length; _Sprite_Id++) {
			sprites[_Sprite_Id].width = (int)Size.x;
			sprites[_Sprite_Id].height = (int)Size.y;
		}
	}
	public void _Sprite_Width_Array(int Size) {
		for (int _Sprite_Id = 0; _Sprite_Id < sprites.Length; _Sprite_Id++) {
			sprites[_Sprite_Id].width = Size;
		}
	}
	public void _Sprite_Height_Array(int Size) {
		for (int _Sprite_Id = 0; _Sprite_Id < sprites.Length; _Sprite_Id++) {
			sprites[_Sprite_Id].height = Size;
		}
	}
	public void _Sprite_Scale_Array(Vector2 Scale) {
		for (int _Sprite_Id = 0; _Sprite_Id < sprites.Length; _Sprite_Id++) {
			ScaleSet(objs[_Sprite_Id], Scale);
		}
	}
	//---Direction
	public void Direction_Init(int Direction) {
		if (Direction == right || Direction == left) {
			Direction_Set(Direction);
		} else {
			Direction_Random();
		}
	}
	/// <summary>
	/// The direction value itself is passed as the pivot's x scale, so the stored direction and the
	/// visual stay in step.
	/// </summary>
	public void Direction_Set(int Direction) {
		Set(ref phy.direction, Direction);
		ScaleSetX(pivot, phy.direction);
	}
	/// <summary>
	/// Any direction that is not right, including an unset one, becomes right.
	/// </summary>
	public void Direction_Change() {
		if (phy.direction == right) {
			Set(ref phy.direction, left);
		} else {
			Set(ref phy.direction, right);
		}
		ScaleSetX(pivot, phy.direction);
	}
	/// <summary>
	/// The integer Random.Range excludes its upper bound, so _Random is 0 or 1 with equal chance.
	/// </summary>
	public void Direction_Random() {
		int _Random = UnityEngine.Random.Range(0, 2);
		if (_Random == 0) {
			Set(ref phy.direction, right);
		} else {
			Set(ref phy.direction, left);
		}
		ScaleSetX(pivot, phy.direction);
	}
	//---Liquid
	public void Position_Water_In() {
		float _Position_Y = MyExtension.TPS(phy.tiles[mag.physics._timeing._new][mag.physics.tile.bottom.lower].list[0].y + 1);
		PosSetY(ref phy.position.world, _Position_Y);
	}
	/// <summary>
	/// Same as Position_Water_In, but uses the tile sampled at the previous position.
	/// </summary>
	public void Position_Water_Out() {
		float _Position_Y = MyExtension.TPS(phy.tiles[mag.physics._timeing.prev][mag.physics.tile.bottom.lower].list[0].y + 1);
		PosSetY(ref phy.position.world, _Position_Y);
	}
	//---Swim
	public void Position_Swim_Wall() {
		PosSetX(ref phy.position.world, phy.position.world.x - 0.1f * phy.direction);
	}
	//---Speed
	public void Speed_Zero() {
		Speed_Zero_X();
		Speed_Zero_Y();
	}
	public void Speed_Zero_X() {
		Zero(ref phy.speed.x);
	}
	public void Speed_Zero_Y() {
		Zero(ref phy.speed.y);
	}
	public void Speed_Add_Zero() {
		Zero(ref phy.speed.add.x);
		Zero(ref phy.speed.add.y);
	}
	/// <summary>
	/// Adds the TiMe-scaled speed to the accumulated offset on each call. An axis with zero speed
	/// is skipped.
	/// </summary>
	public void Speed_Add_Timer() {
		if (phy.speed.x != 0) {
			phy.speed.add.x += MyExtension.TiMe(phy.speed.x);
		}
		if (phy.speed.y != 0) {
			phy.speed.add.y += MyExtension.TiMe(phy.speed.y);
		}
	}
	/// <summary>
	/// For right, the target is a random value between Speed times Min_Ratio and Speed; for
	/// example, Speed 2 and ratio 0.5 give 1 to 2. Left uses the Opposite of the same bounds. Any
	/// other direction leaves Target unchanged.
	/// </summary>
	public void Speed_X_Swim_Set(ref float Target, float Speed, float Min_Ratio) {
		if (phy.direction == left) {
			Target = UnityEngine.Random.Range(MyExtension.Opposite(Speed), MyExtension.Opposite(Speed) * Min_Ratio);
		} else if (phy.direction == right) {
			Target = UnityEngine.Random.Range(Speed * Min_Ratio, Speed);
		}
	}
	/// <summary>
	/// Only outside liquid: if the object is rising into a ceiling without touching the ground, its
	/// vertical speed is replaced with Speed.
	/// </summary>
	public void Speed_Y_Heading(float Speed) {
		if (!mag.physics.Term_Contact_Liquid(phy)) {
			if (phy.contact.top && !phy.contact.bottom && phy.speed.y > 0) {
				Set(ref phy.speed.y, Speed);
			}
		}
	}
	/// <summary>
	/// Stops downward speed on landing, except on a downward conveyor sampled at the previous
	/// position, so the conveyor can keep moving the object.
	/// </summary>
	public void Speed_Y_Grounding() {
		if (phy.contact.bottom && !phy.interact.conveyor.contacts[mag.physics._timeing.prev].down && phy.speed.y < 0) {
			Speed_Zero_Y();
		}
	}
	/// <summary>
	/// While fully inside liquid and touching neither top nor bottom, the target is random within
	/// the Opposite of Speed to Speed. The second test overrides that choice. At the ceiling or
	/// liquid surface, vertical speed is zeroed and the target is drawn between the Opposite of
	/// Speed times Offset and 0. At the floor, or with no liquid below, it is drawn between 0 and
	/// Speed times Offset.
	/// </summary>
	public void Speed_Y_Dive_Set(ref float Target, float Speed, float Offset = 1) {
		if (!phy.contact.top) {
			if (!phy.contact.bottom) {
				if (phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].top) {
					if (phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].bottom) {
						Set(ref Target, UnityEngine.Random.Range(MyExtension.Opposite(Speed), Speed));
					}
				}
			}
		}
		if (phy.contact.top || !phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].top) {
			Zero(ref phy.speed.y);
			Set(ref Target, UnityEngine.Random.Range(MyExtension.Opposite(Speed) * Offset, 0f));
		} else if (phy.contact.bottom || !phy.interact.liquid[mag.physics._interact.liquid.type.all].contacts[mag.physics._timeing._new].bottom) {
			Zero(ref phy.speed.y);		
			Set(ref Target, UnityEngine.Random.Range(0f, Speed * Offset));
		}
	}
	//---Other
	public void Speed_Accelerate(ref float Speed, float Target, float Accelerate) {
		if (Speed != Target) {
			float _Speed = Speed + MyExtension.TiMe(Accelerate);
			if (Accelerate > 0) {
				Check_Limit_Bigger(ref _Speed, Target);
			} else if (Accelerate < 0) {
				Check_Limit_Smaller(ref _Speed, Target);
			}
			Set(ref Speed, _Speed);
		}
	}
	//---Physis
	public void Physics_Prev() {
		mag.physics.Clear_Prev(ref phy);
		mag.physics.Margin_Tiles_Get(ref phy, mag.physics._timeing.prev, phy.position.world);
		mag.physics.Conveyor_Prev(ref phy);
	}
	/// <summary>
	/// Physics is needed while any added speed remains, a conveyor run ends, or a refresh was
	/// requested.
	/// </summary>
	public bool Term_Physics() {
		if (phy.speed.add.x != 0 || phy.speed.add.y != 0 ||
		phy.interact.conveyor.is_End || phy.is_Refresh) {
			return true;
		}
		return false;
	}
	public void Physics_Prev_Liquid() {
		mag.physics.Liquid(ref phy, mag.physics._timeing.prev);
		mag.physics.Liquid_Contact(ref phy);
	}
	public void Physics_Liquid_Speed_Offset() {
		mag.physics.Liquid_Speed_Offset(ref phy);
	}
	public void Physics_Speed_Limit() {
		mag.physics.Speed_Limit(ref phy);
	}
	public void Physics_Slope() {
		mag.physics.Slope(ref phy, true);
	}
	/// <summary>
	/// During slope movement, border resolution is skipped and only the new position and liquid are
	/// computed. The bottom border is skipped on a downward conveyor so the conveyor border code
	/// handles it. The final position is committed from world_End and the refresh flag is cleared,
	/// so Physics_Refresh_Now forces exactly one more pass.
	/// </summary>
	public void Physics_Check() {
		if (!phy.slope.movement) {
			mag.physics.Clear_Check(ref phy);
			mag.physics.Position_Check(ref phy);
			mag.physics.Margin_Tiles_Get(ref phy, mag.physics._timeing.check, phy.position.world_Check);
			mag.physics.Border_Left(ref phy);
			mag.physics.Border_Right(ref phy);
			mag.physics.Border_Top(ref phy);
			if (!phy.interact.conveyor.contacts[mag.physics._timeing.prev].down) {
				mag.physics.Border_Bottom(ref phy);
			}
			mag.physics.Conveyor_Check(ref phy);
			mag.physics.Border_Conveyor(ref phy);
			mag.physics.Border_Conveyor_Offset(ref phy);
		}
		mag.physics.Position_New(ref phy);
		mag.physics.Margin_Tiles_Get(ref phy, mag.physics._timeing._new, phy.position.world_New);
		mag.physics.Liquid(ref phy, mag.physics._timeing._new);
		Set(ref phy.position.world, phy.position.world_End);
		False(ref phy.is_Refresh);
	}
	public void Physics_Friction() {
		mag.physics.Friction_Run(ref phy, _physics.friction);
	}
	public void Physics_Gravity() {
		mag.physics.Gravity_Run(ref phy, _physics.gravity, _physics.fall_limit);
	}
	public void Physics_Refresh_Now() {
		True(ref phy.is_Refresh);
	}
	/// <summary>
	/// True while touching either water or lava.
	/// </summary>
	public bool Term_Contact_Interact_Liquid() {
		if (phy.contact.interacts[_Tile.interact.liquid.water] || phy.contact.interacts[_Tile.interact.liquid.lava]) {
			return true;
		}
		return false;
	}
	public bool Term_New_Middle_Under_Water() {
		return mag.physics.Term_Middle_Under_Water(phy, mag.physics._timeing._new);
	}
	//---Timer
	public void Timer_Set(ref float Timer, ref float Time, float Set_) {
		Zero(ref Timer);
		Set(ref Time, Set_);
	}
	public void Timer_Random(ref float Timer, ref float Time, float Min, float Max, float Timer_Set = 0) {
		Set(ref Timer, Timer_Set);
		Set(ref Time, UnityEngine.Random.Range(Min, Max));
	}
	//---Common
	//---Across
	public void Objects_Liquid_Across() {
		int _Type = 0;
		if (mag.physics.Term_Liquid_In(phy, ref _Type)) {
			Effect_Liquid_In(_Type);
		}
		_Type = 0;
		if (mag.physics.Term_Liquid_Out(phy, ref _Type)) {
			Effect_Liquid_Out(_Type);
			Zero(ref phy.speed.y);
		}
	}
	//---Effect
	public void Effect_Self() {
		if (mag.camera.Term__Display(phy.position.world, display_Offset_Standard)) {
			float _Position_X = phy.position.world.x;
			float _Position_Y = phy.position.world.y + _effect.position_Y_Offset;
			Vector2 _Position = new Vector2(_Position_X, _Position_Y);
			mag.effect._Set(mag.effect._id.tile.add, _Position, 0);
		}
	}
	//---Liquid
	public bool Term_Effect_Liquid_In() {
		int _Type = 0;
		if (mag.physics.Term_Liquid_In(phy, ref _Type)) {
			Effect_Liquid_In(_Type);
			return true;
		}
		return false;
	}
	/// <summary>
	/// The surface height is the top edge, tile y plus one in pixels, of the lower tile at the new
	/// position. A splash fires only when the previous y was above it, so only a downward crossing
	/// is shown.
	/// </summary>
	public void Effect_Liquid_In(int Liquid_Type) {
		int _Tile_Y = MyExtension.TPS(phy.tiles[mag.physics._timeing._new][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
		if (phy.position.world_Prev.y > _Tile_Y) {
			Effect_Liquid_Across(_Tile_Y, Liquid_Type);
		}
	}
	public bool Term_Effect_Liquid_Out() {
		int _Type = 0;
		if (mag.physics.Term_Liquid_Out(phy, ref _Type)) {
			Effect_Liquid_Out(_Type);
			return true;
		}
		return false;
	}
	/// <summary>
	/// Mirrors entry using the tile at the previous position: a splash only when the previous y was
	/// below the surface.
	/// </summary>
	public void Effect_Liquid_Out(int Liquid_Type) {
		int _Tile_Y = MyExtension.TPS(phy.tiles[mag.physics._timeing.prev][mag.physics.tile.middle.bottom.lower].list[0].y + 1);
		if (phy.position.world_Prev.y < _Tile_Y) {
			Effect_Liquid_Across(_Tile_Y, Liquid_Type);
		}
	}
	/// <summary>
	/// The splash is placed at the current x on the surface line and only when on camera. Water and
	/// lava each play their own sound; any other liquid type gets the splash without sound.
	/// </summary>
	void Effect_Liquid_Across(int Y, int Liquid_Type) {
		Vector2 _Position = new Vector2(phy.position.world.x, Y);
		if (mag.camera.Term__Display(_Position, display_Offset_Standard)) {
			mag.effect.Set__Type(mag.effect._id.liquid.splash_Middle, _Position, Liquid_Type, 0);
			if (Liquid_Type == mag.physics._interact.liquid.type.water) {
				mag.sound.Water__Out();
			} else if (Liquid_Type == mag.physics._interact.liquid.type.lava) {
				mag.sound.Lava__In();
			}
		}
	}
	//---Sound
	public void Sound_Play(int Id) {
		mag.sound.Play(Id, phy.position.world, display_Offset_Standard);
	}
}
