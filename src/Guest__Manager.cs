/*
 * Keeps the other players' characters as a list of prefab copies under root, each found by its
 * name with a linear search. The network handlers look a guest up by sender name and write its
 * position, speed, state, account, dressing, reactions, carried objects or vehicle; a name with no
 * guest is ignored. Add replaces any guest of the same name and gives each new guest the next
 * number from a counter. Removal ends a guest's effects and clears its objects before destroying
 * it. Hit_Shoot tests a shot's path against guests' colliders and stuns the first one hit.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the other players' characters in this world (mag.guest): adds and removes them, hands
/// each network message to the guest it names, and runs every guest each frame.
/// </summary>
public class Guest__Manager : MyBehaviour
{
	/// <summary>
	/// Used for the hide test in Hit_Shoot and the vehicle script id checks.
	/// </summary>
	public Manager mag;

	/// <summary>
	/// Parent of every guest object, so toggling it in Enable shows or hides them all together.
	/// </summary>
	public GameObject root;
	/// <summary>
	/// Must carry a Guest__Main, which Add fetches with GetComponent right after making the copy.
	/// </summary>
	public GameObject prefab;

	/// <summary>
	/// Indexes are list positions: a removal shifts later guests down, so an index from
	/// Term_Have_Guest holds only until the next removal.
	/// </summary>
	public List<Guest__Main> guests = new List<Guest__Main>();

	/// <summary>
	/// Counts up on each Add and is never reused, even after removals; the first guest gets 0.
	/// </summary>
	int id_Next;

	/// <summary>
	/// Called once from Manager's start, before the first _Update.
	/// </summary>
	public void Init()
	{
		guests.Clear();
		Zero(ref id_Next);
	}

	public void _Update()
	{
		for (int a = 0; a < guests.Count; a++)
		{
			guests[a]._Update();
		}
	}

	//---Find
	public bool Term_Have_Guest()
	{
		if (guests.Count > 0)
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Returns the first guest whose name equals Name exactly (case-sensitive) and puts its list
	/// index in Id; on a miss Id is left as it was.
	/// </summary>
	public bool Term_Have_Guest(ref int Id, string Name)
	{
		for (int a = 0; a < guests.Count; a++)
		{
			if (guests[a].name == Name)
			{
				Set(ref Id, a);
				return true;
			}
		}
		return false;
	}

	//---Add, Remove
	public void Add(string Name, float X, float Y, int Direction, int State, string Dressing)
	{
		int _Id = 0;
		// A repeated name fully removes the old guest first, so Add never leaves two guests with
		// one name; adding "A" twice keeps only the second, with a higher number.
		if (Term_Have_Guest(ref _Id, Name))
		{
			Remove(Name);
		}
		GameObject _Obj = null;
		ObjInstantiate(ref _Obj, prefab, root, Name);
		Guest__Main _Guest_ = _Obj.GetComponent<Guest__Main>();
		// The lookups compare against this name, so it must match the sender names the network
		// handlers receive.
		_Guest_.name = Name;
		guests.Add(_Guest_);
		// Receives the counter before it is incremented, so the guests are numbered 0, 1, 2 in
		// order of adding.
		_Guest_.Init(id_Next, new Vector2(X, Y), Direction, State, Dressing);
		id_Next++;
	}
	public void Remove(string Name)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name))
		{
			Remove_(_Id);
		}
	}
	void Remove_(int Id)
	{
		// Effects and objects are released while the guest still exists; RemoveAt comes last
		// because it shifts every later index down by one.
		guests[Id].effect.End();
		guests[Id].Objects_Clear();
		Destroy(guests[Id].gameObject);
		guests.RemoveAt(Id);
	}
	public void Clear()
	{
		// Walks backwards so that RemoveAt never moves a guest that has not yet been visited.
		for (int a = guests.Count - 1; a >= 0; a--)
		{
			Remove_(a);
		}
	}
	/// <summary>
	/// Shows or hides every guest (and their name tags) at once.
	/// </summary>
	public void Enable(bool Is_Enable)
	{
		Active(root, Is_Enable);
	}

	//---Network setters: each finds the guest by its network name
	public void Position_X_Set(string Sender, float X)
	{
		int _Id = 0;
		// Writes the world position directly.
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].phy.position.world.x = X;
	}
	public void Position_Y_Set(string Sender, float Y)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].phy.position.world.y = Y;
	}
	public void Speed_X_Set(string Sender, float X)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].phy.speed.x = X;
	}
	public void Speed_Y_Set(string Sender, float Y)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].phy.speed.y = Y;
	}
	public void Direction_Set(string Sender, int Direction)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].Direction(Direction);
	}
	public void Root_Position_Y_Set(string Sender, float Y)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].Root_Position_Y(Y);
	}
	public void Root_Angle_Set(string Sender, float Angle)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id].Root_Angle(Angle);
	}
	public void State_To(string Sender, int State)
	{
		int _Id = 0;
		// Hands the state number to the guest's state machine.
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.To(State);
	}
	public void Swing_Speed_Set(string Sender, float Speed)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) Set(ref guests[_Id].states._swing.speed, Speed);
	}

	//---Account
	/// <summary>
	/// Date_Register comes as the server writes a date and time (its numbers in order: year,
	/// month, day ...), Portrait as _Portrait writes it.
	/// </summary>
	public void Account__Common__Set(string Name, bool Is_Logined, string Boku_Id, string Date_Register, string Portrait, string Introduce)
	{
		int _Id = 0;
		// An unknown name leaves every account field untouched.
		if (!Term_Have_Guest(ref _Id, Name)) return;
		Set(ref guests[_Id].account.is_Logined, Is_Logined);
		Set(ref guests[_Id].account.boku_Id, Boku_Id);
		guests[_Id].account.date_Register = Date_Numbers(Date_Register);
		guests[_Id].account.portrait = _Portrait.String_To_Id(Portrait);
		Set(ref guests[_Id].account.introduce, Introduce);
	}
	/// <summary>
	/// Each run of digits becomes one element, so "7/8 9:10" gives {7, 8, 9, 10}. A null string, or
	/// one without digits, gives an empty array, and a run too large for int makes int.Parse throw.
	/// </summary>
	int[] Date_Numbers(string Date)
	{
		System.Text.RegularExpressions.MatchCollection _Numbers = System.Text.RegularExpressions.Regex.Matches(Date ?? string.Empty, "[0-9]+");
		int[] _Date = new int[_Numbers.Count];
		for (int a = 0; a < _Date.Length; a++)
		{
			_Date[a] = int.Parse(_Numbers[a].Value);
		}
		return _Date;
	}
	public void Account__User_Name__Set(string Name, string User_Name)
	{
		int _Id = 0;
		if (!Term_Have_Guest(ref _Id, Name)) return;
		// Without an account the name comes empty: the guest keeps its own (PLAYER).
		if (User_Name.Length > 0) Set(ref guests[_Id].account.user_Name, User_Name);
		// Runs even when the name came empty, so the name tag shows whichever name the guest
		// keeps.
		guests[_Id].Name_Refresh();
	}
	public void Account__Gender__Set(string Name, int Gender)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) Set(ref guests[_Id].account.gender, Gender);
	}
	public void Account__Birthday_Year__Set(string Name, int Year)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) Set(ref guests[_Id].account.birthday.year, Year);
	}
	public void Account__Birthday_Month__Set(string Name, int Month)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) Set(ref guests[_Id].account.birthday.month, Month);
	}
	public void Account__Birthday_Day__Set(string Name, int Day)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) Set(ref guests[_Id].account.birthday.day, Day);
	}

	//---Dressing
	public void Dressing_Set_Receive(string Name, int Type, int Id)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) Dressing_Set(_Id, Type, Id);
	}
	/// <summary>
	/// As the player's dressing change on closing the menu: the new id, then the sprites again.
	/// </summary>
	public void Dressing_Set(int Guest_Id, int Type, int Id)
	{
		// Guest_Id is a list index, not the number given in Init, and is used without a range
		// check.
		Guest__Main _Guest_ = guests[Guest_Id];
		// The id is stored first, so the sprite refreshes that follow read the new dressing; the
		// handheld sprite is rebuilt only when the handheld slot changed.
		Set(ref _Guest_.dressing_Id[Type], Id);
		_Guest_.sprite.Image_State_Refresh(_Guest_.state);
		_Guest_.sprite.Sprite_Name_Set(true);
		_Guest_.sprite.Refresh();
		_Guest_.sprite.Hat_Trilinear_Refresh();
		if (Type == _Dressing._type.handheld)
		{
			_Guest_.sprite.Handheld_Refresh();
		}
	}
	/// <summary>
	/// Runs over every guest, unlike the name-based setters.
	/// </summary>
	public void Handheld_Trilinear_Refresh()
	{
		for (int a = 0; a < guests.Count; a++)
		{
			guests[a].sprite.Handheld_Trilinear_Refresh();
		}
	}
	public void Name_Refresh()
	{
		for (int a = 0; a < guests.Count; a++)
		{
			guests[a].Name_Refresh();
		}
	}

	//---Reactions
	public void Shy(string Name)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) guests[_Id]._state.common.Shy();
	}
	public void Stun(string Name)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Name)) guests[_Id]._state.standard.ground._static.Stun();
	}

	/// <summary>
	/// A shot from Parent that crosses a guest's collider between Position_Prev and Position_Next
	/// stuns that guest; Position is moved to where it hit.
	/// </summary>
	public bool Hit_Shoot(ref Vector2 Position, string Parent, Vector2 Speed, Vector2 Position_Prev, Vector2 Position_Next)
	{
		for (int a = 0; a < guests.Count; a++)
		{
			Guest__Main _Guest_ = guests[a];
			// Skips the shooter's own guest and guests whose state counts as hidden.
			if (_Guest_.name == Parent || mag.character.state.term.special.Hide(_Guest_.state))
			{
				continue;
			}
			// Collider edges are offsets from the world position, giving the guest's box in world
			// space.
			Vector2 _World = _Guest_.phy.position.world;
			float _Left = _World.x + _Guest_.phy.collider.left;
			float _Right = _World.x + _Guest_.phy.collider.right;
			float _Bottom = _World.y + _Guest_.phy.collider.bottom;
			float _Top = _World.y + _Guest_.phy.collider.top;
			// Tests the box spanned by the two end points, not the segment itself. With Prev x 0
			// and Next x 10 against a collider from 4 to 6, max 10 >= 4 and min 0 <= 6, so the x
			// ranges overlap and the y ranges are checked the same way.
			if (System.Math.Max(Position_Prev.x, Position_Next.x) >= _Left && System.Math.Min(Position_Prev.x, Position_Next.x) <= _Right &&
				System.Math.Max(Position_Prev.y, Position_Next.y) >= _Bottom && System.Math.Min(Position_Prev.y, Position_Next.y) <= _Top)
			{
				// The hit point becomes the collider's pivot x and middle height, not the point
				// where the path crossed the edge.
				Set(ref Position, _World + new Vector2(_Guest_.phy.collider.pivot.x, _Guest_.phy.collider.middle));
				_Guest_._state.standard.ground._static.Stun();
				// Stops at the first guest hit in list order, so one shot stuns at most one guest.
				return true;
			}
		}
		return false;
	}

	//---Objects
	public void State_Pick_Up_Set(string Sender, int Script_Id, int Object_Id, int Pick_Id)
	{
		int _Id = 0;
		// Passes the sender's name on, so the object is attached to that guest.
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.standard.ground._static.Pick_Objects_Up_(Script_Id, Object_Id, Sender, Pick_Id);
	}
	public void State_Pick_Down_Set(string Sender, int Script_Id, int Parent_Id, Vector2 Position, int Direction)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.standard.ground._static.Pick_Objects_Down_(Script_Id, Sender, Parent_Id, Position, Direction);
	}
	public void State_Throw_Set(string Sender, int Script_Id, int Parent_Id, Vector2 Position, int Direction, int Speed_X, int Speed_Y, int Throw_State)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.standard.action.objects.Throw__Object(Script_Id, Sender, Parent_Id, Position, Direction, Speed_X, Speed_Y, Throw_State);
	}
	public void State_Ride(int Script_Id, int Object_Id, string Sender, int Parent_Id)
	{
		int _Id = 0;
		if (!Term_Have_Guest(ref _Id, Sender)) return;
		Guest__State__Special__Objects__Vehicle _Vehicle = guests[_Id]._state.special.objects.vehicle;
		// The script id is tested as bicycle, then car, then motorcycle; an id that is none of
		// these does nothing.
		if (mag.objects.Term_Script_Id_Bicycle(Script_Id)) _Vehicle.bicycle.Start_(Script_Id, Object_Id, Sender, Parent_Id);
		else if (mag.objects.Term_Script_Id_Car(Script_Id)) _Vehicle.car.Start_(Script_Id, Object_Id, Sender, Parent_Id);
		else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id)) _Vehicle.motorcycle.Start_(Script_Id, Object_Id, Sender, Parent_Id);
	}
	public void State_Ride_Out_Idle(int Script_Id, string Sender, int Parent_Id, Vector2 Position, int Direction)
	{
		int _Id = 0;
		if (!Term_Have_Guest(ref _Id, Sender)) return;
		Guest__State__Special__Objects__Vehicle _Vehicle = guests[_Id]._state.special.objects.vehicle;
		// Leaving a vehicle at rest puts the guest at Position facing Direction.
		if (mag.objects.Term_Script_Id_Bicycle(Script_Id)) _Vehicle.bicycle.End__Idle(Position, Direction);
		else if (mag.objects.Term_Script_Id_Car(Script_Id)) _Vehicle.car.End__Idle(Position, Direction);
		else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id)) _Vehicle.motorcycle.End__Idle(Position, Direction);
	}
	public void State_Ride_Out_Move(int Script_Id, string Sender, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y)
	{
		int _Id = 0;
		if (!Term_Have_Guest(ref _Id, Sender)) return;
		Guest__State__Special__Objects__Vehicle _Vehicle = guests[_Id]._state.special.objects.vehicle;
		// Leaving a moving vehicle also passes the speed the guest keeps on the way out.
		if (mag.objects.Term_Script_Id_Bicycle(Script_Id)) _Vehicle.bicycle.End__Moving(Position, Direction, Speed_X, Speed_Y);
		else if (mag.objects.Term_Script_Id_Car(Script_Id)) _Vehicle.car.End__Moving(Position, Direction, Speed_X, Speed_Y);
		else if (mag.objects.Term_Script_Id_Motorcycle(Script_Id)) _Vehicle.motorcycle.End__Moving(Position, Direction, Speed_X, Speed_Y);
	}

	//---Vehicle sounds
	public void Bicycle_Bell_Set(string Sender)
	{
		int _Id = 0;
		// Plays the sound through the guest's own vehicle state, found by sender name like the
		// other handlers.
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.special.objects.vehicle.bicycle.Sound__Bell();
	}
	public void Car_Horn_Play_Set(string Sender)
	{
		int _Id = 0;
		// Horns play until the matching stop message arrives.
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.special.objects.vehicle.car.Sound__Horn__Play();
	}
	public void Car_Horn_Stop_Set(string Sender)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.special.objects.vehicle.car.Sound__Horn__Stop();
	}
	public void Motorcycle_Horn_Play_Set(string Sender)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.special.objects.vehicle.motorcycle.Sound__Horn__Play();
	}
	public void Motorcycle_Horn_Stop_Set(string Sender)
	{
		int _Id = 0;
		if (Term_Have_Guest(ref _Id, Sender)) guests[_Id]._state.special.objects.vehicle.motorcycle.Sound__Horn__Stop();
	}
}
