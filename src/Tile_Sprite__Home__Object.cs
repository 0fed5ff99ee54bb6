/*
 * Renders home-object tiles into the shared sprite manager ts: switches, clocks, calendars, tissue
 * boxes, bed lamps, fans and air conditioners. _Set runs the tile id through a chain of Term_
 * predicates in a fixed order and hands the grid cell to the first renderer that matches. Most
 * renderers build names in ts.temp.sprite_Names, refresh ts.temp.sprites, then colour, move, scale
 * or rotate ts.temp._objects. That temp data is scratch state, and every call overwrites it. The
 * _Slot methods run the same builders with fixed inputs instead of a grid cell or the game clock.
 * The nested holder classes supply the name prefixes and layout numbers the builders combine.
 */
using UnityEngine;

public class Tile_Sprite__Home__Object : MyBehaviour {
	 
	//--------
	//
	public Manager        mag;
	/// <summary>
	/// Sprite manager every renderer writes into. Its temp arrays sprite_Names, sprites and
	/// _objects are indexed by sub-sprite number 0 to 3 and are reused by each call, so a renderer
	/// must not rely on what the previous tile left there.
	/// </summary>
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// Named integers used in place of literals. Because they are const, they can also serve as
	/// default parameter values, such as Step = _1_int in Button_Switch_Set and Clock_Old_Set.
	/// </summary>
	const int _0_int = 0, _1_int = 1, _2_int = 2, _3_int = 3, _4_int = 4, _5_int = 5, _6_int = 6, _7_int = 7, _8_int = 8, _9_int = 9, _11_int = 11, _12_int = 12, _31_int = 31;
	/// <summary>
	/// _60_float and _12_float turn game time into fractions of a turn, _360_float turns those
	/// fractions into degrees, and _1_5_float and _6_float are the old-clock hand offsets used by
	/// _Clock.Hand_Position.
	/// </summary>
	const float _0_float = 0f, _1_float = 1f, _1_5_float = 1.5f, _6_float = 6f, _12_float = 12f, _60_float = 60f, _360_float = 360f;
	//
	//--------
	public _Button_Switch                 _button_Switch                 = new _Button_Switch();
	//
	public _Clock                         _clock                         = new _Clock();
	//
	public _Calendar_Day                  _calendar_Day                  = new _Calendar_Day();
	/// <summary>
	/// The calendar holders only carry sprite names and the digit layout. They keep no state
	/// between calls, unlike _clock, whose minute and hour are written before each clock build.
	/// </summary>
	public _Calendar_Month                _calendar_Month                = new _Calendar_Month();
	public _Tissue_Box                    _tissue_Box                    = new _Tissue_Box();
	//
	public _Bed_Lamp                      _bed_Lamp                      = new _Bed_Lamp();
	/// <summary>
	/// The fan holder maps each colour variant to its own body sprite name, while all variants
	/// share one blade name.
	/// </summary>
	public _Fan_Stand_Dynamic_Small       _fan_Stand_Dynamic_Small       = new _Fan_Stand_Dynamic_Small();
	/// <summary>
	/// The air-conditioner holder gives one base name for each of the three ids. The state suffix
	/// or frame is decided in the renderer.
	/// </summary>
	public _Air_Condition                 _air_Condition                 = new _Air_Condition();
	//
	//--------
	//
	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//--------
		//
		if(Term_Button_Switch(Id) == true) {
			Button_Switch(Tiles, Depth, X, Y, I, J, Id);
		}
		//
		else
		if(Term_Clock_Standard(Id) == true) {
			Clock_Standard(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		if(Term_Clock_Old(Id) == true) {
			Clock_Old(Tiles, Depth, X, Y, I, J, Id);
		}
		//
		else
		if(Term_Calendar_Day(Id) == true) {
			// Calendars and tissue boxes depend on the id alone, so they take no grid cell.
			Calendar_Day(Id);
		}
		else
		if(Term_Calendar_Month(Id) == true) {
			Calendar_Month(Id);
		}
		else
		if(Term_Tissue_Box(Id) == true) {
			Tissue_Box(Id);
		}
		//
		else
		if(Term_Bed_Lamp(Id) == true) {
			Bed_Lamp(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		if(Term_Fan_Stand_Dynamic_Small(Id) == true) {
			Fan_Stand_Dynamic_Small(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		if(Term_Air_Condition_Single(Id) == true) {
			Air_Condition_Single(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		if(Term_Air_Condition_Split(Id) == true) {
			Air_Condition_Split(Tiles, Depth, X, Y, I, J, Id);
		}
		else
		if(Term_Air_Condition_Outside(Id) == true) {
			Air_Condition_Outside(Tiles, Depth, X, Y, I, J, Id);
		}
		//
		//--------
		//
		else {
			// An id claimed by none of the tests above falls back to a plain _Sprite_Refresh(0) on
			// ts.
			ts._Sprite_Refresh(_0_int);
		}
	}
	//
	//--------
	//
	// Object
	public bool Term_Button_Switch(int Id) {
		// A single id identifies the switch. There is no colour range here.
		if(Id == _Tile.id.home._object.button_Switch) {
			return true;
		}
		return false;
	}
	//
	//
	private void Button_Switch(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// The toggle state plus one becomes the step. State 0 gives step 1 and the unflipped look;
		// state 1 gives step 2 and a flipped second sprite.
		Button_Switch_Set(Id, Tiles[X, Y, Depth].toggle.state + _1_int);
	}
	//
	public void Button_Switch_Slot(int Id) {
		// The preview uses the default step 1, so it always shows the unflipped switch.
		Button_Switch_Set(Id);
	}
	//
	private void Button_Switch_Set(int Id, int Step = _1_int) {
		// Builds two sprites from the single switch name through Sprite_Multi, then tints sprite 1
		// white after any flip.
		ts.Sprite_Multi(Id, _2_int, _button_Switch.sprite_Name, _0_int);
		//
		if(Step != _1_int) {
			// Any step other than 1 mirrors object 1 vertically by multiplying its Y scale by -1,
			// so the same image shows the other switch position.
			MyBehaviour.ScaleMultiplyY(ts.temp._objects[_1_int], -1f);
		}
		ts._Sprite_Color(_Palette.white, _1_int);
	}
	//
	// Clock
	public bool Term_Clock_Standard(int Id) {
		// Covers every standard clock, of size 1 or size 2. Which shape, board and border apply is
		// decided later by the finer tests.
		if(Term_Clock_Standard_Size_1(Id) == true
		|| Term_Clock_Standard_Size_2(Id) == true) {
			return true;
		}
		return false;
	}
	private bool Term_Clock_Standard_Size_1(int Id) {
		// Inside_Equal treats the ids from size_1 circle white-red through size_1 transparent
		// white as one block. Every size-1 variant must therefore lie between these two ids, or it
		// falls through to the later tests in _Set.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_1.circle.white.red,
		                   _Tile.id.home._object.clock.standard.size_1.transparent.white)) {
			return true;
		}
		return false;
	}
	private bool Term_Clock_Standard_Size_2(int Id) {
		// This is the same block test for size 2, bounded by size_2 circle white-red and size_2
		// transparent white.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_2.circle.white.red,
		                   _Tile.id.home._object.clock.standard.size_2.transparent.white)) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Circle(int Id) {
		// Size-1 circles span white-red to yellow-red, which includes the yellow board. Size-2
		// circles span white-red to white-black.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_1.circle.white.red,
		                   _Tile.id.home._object.clock.standard.size_1.circle.yellow.red)
		|| Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_2.circle.white.red,
		                   _Tile.id.home._object.clock.standard.size_2.circle.white.black)) {
			return true;
		}
		return false;
	}
	//
	public bool Term_Clock_Standard_Square(int Id) {
		// Only size 1 has square ids. A size-2 id never takes the square suffix.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_1.square.white.red,
		                   _Tile.id.home._object.clock.standard.size_1.square.white.black)) {
			return true;
		}
		return false;
	}
	private bool Term_Clock_Standard_Transparent(int Id) {
		// Only the size-2 transparent block is tested here. It selects the Transparent word for
		// the border name instead of a shape word.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_2.transparent.black,
		                   _Tile.id.home._object.clock.standard.size_2.transparent.white)) {
			return true;
		}
		return false;
	}
	//
	public bool Term_Clock_Standard_Board_White(int Id) {
		// These three blocks get a white board on sprite 0. The yellow-board id is excluded
		// because the size_1 white range ends at white-black.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_1.circle.white.red,
		                   _Tile.id.home._object.clock.standard.size_1.circle.white.black)
		|| Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_1.square.white.red,
		                   _Tile.id.home._object.clock.standard.size_1.square.white.black)
		|| Id.Inside_Equal(_Tile.id.home._object.clock.standard.size_2.circle.white.red,
		                   _Tile.id.home._object.clock.standard.size_2.circle.white.black)) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Board_Yellow(int Id) {
		// The only standard clock with a yellow board.
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.yellow.red) {
			return true;
		}

		return false;
	}
	//
	public bool Term_Clock_Standard_Border_Red(int Id) {
		// Red borders include the yellow-board clock, which is why this test lists exact ids
		// rather than a range.
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.red
		|| Id == _Tile.id.home._object.clock.standard.size_1.circle.yellow.red
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.red
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.red) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Orange_A(int Id) {
		// Each border test from here on matches the same colour across size-1 circle, size-1
		// square and size-2 circle. The builder checks them in sequence to pick sprite 1's tint.
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.orange_A
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.orange_A
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.orange_A) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Orange_B(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.orange_B
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.orange_B
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.orange_B) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Green_A(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.green_A
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.green_A
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.green_A) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Green_B(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.green_B
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.green_B
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.green_B) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Blue(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.blue
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.blue
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.blue) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Purple(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.purple
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.purple
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.purple) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Pink(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.pink
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.pink
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.pink) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Brown_B(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.brown_B
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.brown_B
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.brown_B) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Grey(int Id) {
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.grey
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.grey
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.grey) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Standard_Border_Black(int Id) {
		// The size-2 transparent black id also lands here, giving it the near-black border tint.
		if(Id == _Tile.id.home._object.clock.standard.size_1.circle.white.black
		|| Id == _Tile.id.home._object.clock.standard.size_1.square.white.black
		|| Id == _Tile.id.home._object.clock.standard.size_2.circle.white.black
		|| Id == _Tile.id.home._object.clock.standard.size_2.transparent.black) {
			return true;
		}

		return false;
	}
	public bool Term_Clock_Standard_Border_White(int Id) {
		// The only id with a white border is the size-2 transparent white clock.
		if(Id == _Tile.id.home._object.clock.standard.size_2.transparent.white) {
			return true;
		}

		return false;
	}
	//
	private bool Term_Clock_Standard_Hand_White(int Id) {
		// Both transparent-white clocks get white hands. Every other standard clock falls through
		// to the near-black hand colour in the builder.
		if(Id == _Tile.id.home._object.clock.standard.size_1.transparent.white
		|| Id == _Tile.id.home._object.clock.standard.size_2.transparent.white) {
			return true;
		}
		return false;
	}
	//
	private void Clock_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Converts game time to fractions of a turn. Minutes are divided by 60, and hours are
		// folded to 12 and then divided by 12. For example, 15:30 gives minute 0.5 and hour 15 %
		// 12 / 12 = 0.25.
		_clock.minute = mag.ui.gameplay._clock.minute / _60_float;
		_clock.hour   = mag.ui.gameplay._clock.hour   % _12_float / _12_float;
		//
		Clock_Standard_Set(Id);
	}
	//
	public void Clock_Standard_Slot(int Id) {
		// The preview fixes the hands at minute 0 and hour 0.25. The minute hand's angle is
		// therefore 0 and the hour hand is rotated by -90 degrees.
		_clock.minute = _0_float;
		_clock.hour   = 0.25f;
		//
		Clock_Standard_Set(Id);
	}
	//
	private void Clock_Standard_Set(int Id) {
		// The size suffix is stored in name 0 and read back at once as part of the base name
		// passed to Tile_Reset_Multi for four sprites. These two steps must stay in this order.
		if(Term_Clock_Standard_Size_1(Id) == true) {
			ts._Set_Sprite_Name(str_1x, _0_int);
		}
		else
		if(Term_Clock_Standard_Size_2(Id) == true) {
			ts._Set_Sprite_Name(str_2x, _0_int);
		}

		// Four sprites: 0 is the board, 1 the border, 2 the minute hand and 3 the hour hand. The
		// last argument false is passed through to Tile_Reset_Multi unchanged.
		ts.Tile_Reset_Multi(Id, _4_int, _clock.sprite_Name.standard + ts.temp.sprite_Names[_0_int], false);

		ts._String_Add(_clock.sprite_Name.hand_Minute, _2_int);
		ts._String_Add(_clock.sprite_Name.hand_Clock,  _3_int);

		//
		if(Term_Clock_Standard_Circle(Id) == true) {
			// Circle and square clocks add their shape word through String_Add_Array, while
			// transparent clocks add Transparent to name 1 only.
			String_Add_Array(ref ts.temp.sprite_Names, str_Circle, _0_int, _1_int);
		}
		else
		if(Term_Clock_Standard_Square(Id) == true) {
			String_Add_Array(ref ts.temp.sprite_Names, str_Square, _0_int, _1_int);
		}
		else
		if(Term_Clock_Standard_Transparent(Id) == true) {
			ts._String_Add(str_Transparent, _1_int);
		}
		// The Board and Border words are appended last, so names 0 and 1 end with them whatever
		// shape word came before.
		ts._String_Add(str_Board,  _0_int);
		ts._String_Add(str_Border, _1_int);
		// Sprites are reloaded only once every name part is in place. Colouring, placing and
		// rotating below act on the refreshed sprites.
		ts._Sprites_Refresh(_0_int);

		//
		if(Term_Clock_Standard_Board_White(Id) == true) {
			ts.temp._color = _Palette.white;
		}
		else
		if(Term_Clock_Standard_Board_Yellow(Id) == true) {
			ts.temp._color = _Palette._yellow._3;
		}
		ts._Sprite_Color(ts.temp._color, _0_int);

		//
		if(Term_Clock_Standard_Border_Red(Id) == true) {
			ts.temp._color = _Palette.red;
		}
		else
		if(Term_Clock_Standard_Border_Orange_A(Id) == true) {
			ts.temp._color = _Palette._orange.a._3;
		}
		else
		if(Term_Clock_Standard_Border_Orange_B(Id) == true) {
			ts.temp._color = _Palette._orange.b._3;
		}
		else
		if(Term_Clock_Standard_Border_Green_A(Id) == true) {
			ts.temp._color = _Palette._green.a._3;
		}
		else
		if(Term_Clock_Standard_Border_Green_B(Id) == true) {
			ts.temp._color = _Palette._green.b._3;
		}
		else
		if(Term_Clock_Standard_Border_Blue(Id) == true) {
			ts.temp._color = _Palette._blue.b._3;
		}
		else
		if(Term_Clock_Standard_Border_Purple(Id) == true) {
			ts.temp._color = _Palette._purple.b._2;
		}
		else
		if(Term_Clock_Standard_Border_Pink(Id) == true) {
			ts.temp._color = _Palette._pink.b._2;
		}
		else
		if(Term_Clock_Standard_Border_Brown_B(Id) == true) {
			ts.temp._color = _Palette._brown.b._2;
		}
		else
		if(Term_Clock_Standard_Border_Grey(Id) == true) {
			ts.temp._color = _Palette._grey._50;
		}
		else
		if(Term_Clock_Standard_Border_Black(Id) == true) {
			ts.temp._color = _Palette._grey._95;
		}
		else
		if(Term_Clock_Standard_Border_White(Id) == true) {
			ts.temp._color = _Palette.white;
		}
		ts._Sprite_Color(ts.temp._color, _1_int);

		//
		if(Term_Clock_Standard_Hand_White(Id) == true) {
			ts.temp._color = _Palette.white;
		}
		else {
			ts.temp._color = _Palette._grey._95;
		}
		ts._Sprite_Color_Array(ts.temp._color, _2_int, _0_int);

		//
		for(int i = 1; i <= 3; i ++) {
			PosSet(ts.temp._objects[i],
			       TPS(_Tile.tiles[Id].sprite.position.x),
			       TPS(_Tile.tiles[Id].sprite.position.y));
			
			//
			if(i == 1) {
				AngleSet(ts.temp._objects[i], _Tile.tiles[Id].sprite.angle);
			}

			//
			Set(ref ts.temp.scale_X, _1_float + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.width);
			Set(ref ts.temp.scale_Y, _1_float + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.height);

			ScaleSetXY(ts.temp._objects[i],
			           ts.temp.scale_X * _Tile.tiles[Id].sprite.scale.x,
			           ts.temp.scale_Y * _Tile.tiles[Id].sprite.scale.y);
		}

		//
		AngleSet(ts.temp._objects[_2_int], _360_float.Opposite() *               _clock.minute);
		AngleSet(ts.temp._objects[_3_int], _360_float.Opposite() * (_clock.hour + _clock.minute / _12_float));
	}
	//
	public bool Term_Clock_Old(int Id) {
		// Covers both old-clock forms. Hang and upright ids form separate blocks, each holding
		// three brown shades.
		if(Term_Clock_Old_Hang(Id) == true
		|| Term_Clock_Old_Upright(Id) == true) {
			return true;
		}
		return false;
	}
	private bool Term_Clock_Old_Hang(int Id) {
		// Hang ids span brown_B_Light to brown_A_Dark. The builder below then picks the shade by
		// comparing exact ids.
		if(Id.Inside_Equal(_Tile.id.home._object.clock.old.hang.brown_B_Light,
		                   _Tile.id.home._object.clock.old.hang.brown_A_Dark)) {
			return true;
		}
		return false;
	}
	private bool Term_Clock_Old_Upright(int Id) {
		if(Id.Inside_Equal(_Tile.id.home._object.clock.old.upright.brown_B_Light,
		                   _Tile.id.home._object.clock.old.upright.brown_A_Dark)) {
			return true;
		}
		return false;
	}
	//
	public bool Term_Clock_Old_Color_Brown_B_Light(int Id) {
		// These shade tests match the hang and upright versions of one colour. Clock_Old_Set does
		// not call them and compares ids directly instead.
		if(Id == _Tile.id.home._object.clock.old.hang.     brown_B_Light
		|| Id == _Tile.id.home._object.clock.old.upright.brown_B_Light) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Old_Color_Brown_B_Dark(int Id) {
		if(Id == _Tile.id.home._object.clock.old.hang.     brown_B_Dark
		|| Id == _Tile.id.home._object.clock.old.upright.brown_B_Dark) {
			return true;
		}
		return false;
	}
	public bool Term_Clock_Old_Color_Brown_A_Dark(int Id) {
		if(Id == _Tile.id.home._object.clock.old.hang.     brown_A_Dark
		|| Id == _Tile.id.home._object.clock.old.upright.brown_A_Dark) {
			return true;
		}
		return false;
	}
	//
	private void Clock_Old(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Uses the same time conversion as the standard clock. The pendulum follows the shared
		// clock_Pendulum animation step only while the toggle state is 1; in any other state it
		// rests at step 1.
		_clock.minute = mag.ui.gameplay._clock.minute / _60_float;
		_clock.hour   = mag.ui.gameplay._clock.hour   % _12_float / _12_float;

		//
		int step = _1_int;
		// Other toggle states keep the step at 1, which shows pendulum frame _1.
		if(Tiles[X, Y, Depth].toggle.state == 1) {
			Set(ref step, ts.animation.types[ts.animation._id.clock_Pendulum].step);
		}
		Clock_Old_Set(Id, step);
	}
	public void Clock_Old_Slot(int Id) {
		// The preview shows minute 0, hour 0.25 and the default pendulum step 1, so it never
		// swings.
		_clock.minute = _0_float;
		_clock.hour   = 0.25f;
		//
		Clock_Old_Set(Id);
	}
	//
	private void Clock_Old_Set(int Id, int Step = _1_int) {
		if(Term_Clock_Old_Hang(Id) == true) {
			// Hang clock: four names built from the hang prefix plus Standard for the body,
			// Pendulum, and the two hand suffixes. The shade is added with String_Add_Array,
			// whereas the upright branch adds it to name 0 only.
			ts.Tile_Reset_Multi(Id, _4_int, _clock.sprite_Name.old.hang, false);
			String_Add(ref ts.temp.sprite_Names[_0_int], str_Standard);
			String_Add(ref ts.temp.sprite_Names[_1_int], str_Pendulum);
			String_Add(ref ts.temp.sprite_Names[_2_int], _clock.sprite_Name.hand_Minute);
			String_Add(ref ts.temp.sprite_Names[_3_int], _clock.sprite_Name.hand_Clock);
			
			//
			if(Id == _Tile.id.home._object.clock.old.hang.brown_B_Light) {
				String_Add_Array(ref ts.temp.sprite_Names, str_Brown + str_B + str_Light, _0_int, _1_int);
			}
			else
			if(Id == _Tile.id.home._object.clock.old.hang.brown_B_Dark) {
				String_Add_Array(ref ts.temp.sprite_Names, str_Brown + str_B + str_Dark, _0_int, _1_int);
			}
			else
			if(Id == _Tile.id.home._object.clock.old.hang.brown_A_Dark) {
				String_Add_Array(ref ts.temp.sprite_Names, str_Brown + str_A + str_Dark, _0_int, _1_int);
			}

			//
			if(Step == _1_int || Step == _4_int) {
				String_Add(ref ts.temp.sprite_Names[_1_int], "_1");
			}
			else
			if(Step.Inside_Equal(_2_int, _3_int)) {
				String_Add(ref ts.temp.sprite_Names[_1_int], "_2");
			}
			else
			if(Step.Inside_Equal(_5_int, _6_int)) {
				String_Add(ref ts.temp.sprite_Names[_1_int], "_3");
			}
			ts._Sprites_Refresh(_0_int);
			// Both hands get a width and height of half the tile pixel size, cast to int, and this
			// happens after the refresh. For example, a pixel size of 16 would give 8.
			int size = (int)_Tile.pixel_Size.Half();
			ts.temp.sprites[_2_int].width = size;
			ts.temp.sprites[_2_int].height = size;
			ts.temp.sprites[_3_int].width = size;
			ts.temp.sprites[_3_int].height = size;

			//
			PosAdd_Array(ts.temp._objects, _clock.hand_Position.old.hang, _2_int);
			AngleSet(ts.temp._objects[_2_int], _360_float.Opposite() *               _clock.minute);
			AngleSet(ts.temp._objects[_3_int], _360_float.Opposite() * (_clock.hour + _clock.minute / _12_float));
			
			//
			ts._Sprite_Color_Array(_Palette.white,    _0_int, _1_int);
			ts._Sprite_Color_Array(_Palette._grey._95, _2_int, _0_int);
		}
		else
		if(Term_Clock_Old_Upright(Id) == true) {
			// Upright clock: the same four names as the hang branch, but built from the upright
			// prefix.
			ts.Tile_Reset_Multi(Id, _4_int, _clock.sprite_Name.old.upright, false);
			String_Add(ref ts.temp.sprite_Names[_0_int], str_Standard);
			String_Add(ref ts.temp.sprite_Names[_1_int], str_Pendulum);
			String_Add(ref ts.temp.sprite_Names[_2_int], _clock.sprite_Name.hand_Minute);
			String_Add(ref ts.temp.sprite_Names[_3_int], _clock.sprite_Name.hand_Clock);

			//
			if(Id == _Tile.id.home._object.clock.old.upright.brown_B_Light) {
				// Upright adds the shade only to the body name, so the pendulum name has no shade
				// word.
				String_Add(ref ts.temp.sprite_Names[_0_int], str_Brown + str_B + str_Light);
			}
			else
			if(Id == _Tile.id.home._object.clock.old.upright.brown_B_Dark) {
				String_Add(ref ts.temp.sprite_Names[_0_int], str_Brown + str_B + str_Dark);
			}
			else
			if(Id == _Tile.id.home._object.clock.old.upright.brown_A_Dark) {
				String_Add(ref ts.temp.sprite_Names[_0_int], str_Brown + str_A + str_Dark);
			}

			//
			if(Step == _1_int || Step == _4_int) {
				String_Add(ref ts.temp.sprite_Names[_1_int], "_1");
			}
			else
			if(Step.Inside_Equal(_2_int, _3_int)) {
				String_Add(ref ts.temp.sprite_Names[_1_int], "_2");
			}
			else
			if(Step.Inside_Equal(_5_int, _6_int)) {
				String_Add(ref ts.temp.sprite_Names[_1_int], "_3");
			}
			ts._Sprites_Refresh(_0_int);

			//
			for(int i = 2; i <= 3; i ++) {
				PosSet(ts.temp._objects[i],
				       TPS(_Tile.tiles[Id].sprite.position.x),
				       TPS(_Tile.tiles[Id].sprite.position.y));

				//
				Set(ref ts.temp.scale_X, _1_float + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.width);
				Set(ref ts.temp.scale_Y, _1_float + ts.sprite.scale_Offset / _Tile.tiles[Id].sprite.size.height);

				ScaleSetXY(ts.temp._objects[i],
				           ts.temp.scale_X * _Tile.tiles[Id].sprite.scale.x,
				           ts.temp.scale_Y * _Tile.tiles[Id].sprite.scale.y);
			}

			//
			int size = (int)_Tile.pixel_Size.Half();
			ts.temp.sprites[_2_int].width = size;
			ts.temp.sprites[_2_int].height = size;
			ts.temp.sprites[_3_int].width = size;
			ts.temp.sprites[_3_int].height = size;

			//
			PosAdd_Array(ts.temp._objects, _clock.hand_Position.old.upright, _2_int);
			AngleSet(ts.temp._objects[_2_int], _360_float.Opposite() *               _clock.minute);
			AngleSet(ts.temp._objects[_3_int], _360_float.Opposite() * (_clock.hour + _clock.minute / _12_float));

			//
			ts._Sprite_Color_Array(_Palette.white,     _0_int, _1_int);
			ts._Sprite_Color_Array(_Palette._grey._95, _2_int, _0_int);
		}
	}
	//
	public bool Term_Calendar_Day(int Id) {
		// Day calendars form one block from chinese_Red to black_Red. chinese_Blue is tested by
		// exact id inside the builder.
		if(Id.Inside_Equal(_Tile.id.home._object.calendar.day.chinese_Red,
		                   _Tile.id.home._object.calendar.day.black_Red)) {
			return true;
		}

		return false;
	}
	public void Calendar_Day(int Id) {
		// Three sprites with empty base names. Name 0 becomes the page for the variant, and names
		// 1 and 2 start as the number sprite name for the left and right digits.
		ts.Tile_Reset_Multi(Id, _3_int, string.Empty, false);

		if(Id == _Tile.id.home._object.calendar.day.chinese_Red) {
			ts._Set_Sprite_Name(_calendar_Day.sprite_Name.chinese_Red, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.day.chinese_Blue) {
			ts._Set_Sprite_Name(_calendar_Day.sprite_Name.chinese_Blue, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.day.black_Red) {
			ts._Set_Sprite_Name(_calendar_Day.sprite_Name.black_Red, _0_int);
		}

		Set(ref ts.temp.sprite_Names[_1_int], _calendar_Day.sprite_Name.number);
		Set(ref ts.temp.sprite_Names[_2_int], _calendar_Day.sprite_Name.number);

		//
		int temp_Day = Global.calendar.day;
		if     (temp_Day < _1_int)  { Set(ref temp_Day, _1_int); }
		else if(temp_Day > _31_int) { Set(ref temp_Day, _31_int); }

		string str_Day = temp_Day.ToString();
		// A two-digit day is split with two calls that fill str_00 and then str_01 from str_Day,
		// which is passed by ref. Each digit is appended after an underline, and the pair is
		// placed at x -2 and +2, both moved by y -0.5.
		if(str_Day.Length >= _2_int) {
			string str_00 = string.Empty;
			string str_01 = string.Empty;

			Term_String_Get_Length(ref str_00, ref str_Day, _1_int);
			Term_String_Get_Length(ref str_01, ref str_Day, _1_int);

			String_Add(ref ts.temp.sprite_Names[_1_int], str_Underline + str_00);
			String_Add(ref ts.temp.sprite_Names[_2_int], str_Underline + str_01);

			PosAdd(ts.temp._objects[_1_int], _calendar_Day.number.position.x.Opposite(), _calendar_Day.number.position.y);
			PosAdd(ts.temp._objects[_2_int], _calendar_Day.number.position.x,            _calendar_Day.number.position.y);
		}
		else {
			string str = string.Empty;
			Term_String_Get_Length(ref str, ref str_Day, _1_int);

			String_Add(ref ts.temp.sprite_Names[_2_int], str_Underline + str);

			PosAddY(ts.temp._objects[_2_int], _calendar_Day.number.position.y);
		}

		// Digit sprites are set to 3 × 5 after the refresh, from _calendar_Day.number.sprite.
		ts._Sprites_Refresh(_0_int);

		ts.temp.sprites[_1_int].width  = _calendar_Day.number.sprite.width;
		ts.temp.sprites[_1_int].height = _calendar_Day.number.sprite.height;
		ts.temp.sprites[_2_int].width  = _calendar_Day.number.sprite.width;
		ts.temp.sprites[_2_int].height = _calendar_Day.number.sprite.height;

		//
		ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._4, _1_int);
		//
		if(Id == _Tile.id.home._object.calendar.day.chinese_Red) {
			ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._4, _1_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.day.chinese_Blue) {
			ts._Sprite_Color(_Palette._grey._95, _Palette._grey._95, _1_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.day.black_Red) {
			ts._Sprite_Color(_Palette.white, _Palette.white, _1_int);
		}
	}
	//
	public bool Term_Calendar_Month(int Id) {
		// Month calendars form one block from blue_B to pink.
		if(Id.Inside_Equal(_Tile.id.home._object.calendar.month.blue_B,
		                   _Tile.id.home._object.calendar.month.pink)) {
			return true;
		}

		return false;
	}
	public void Calendar_Month(int Id) {
		// Two sprites from the month name. Sprite 0 is tinted per variant and sprite 1 is always
		// white.
		ts.Sprite_Multi(Id, _2_int, _calendar_Month.sprite_Name, _0_int);

		if(Id == _Tile.id.home._object.calendar.month.blue_B) {
			ts._Sprite_Color(_Palette._blue.b._3, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.month.red) {
			ts._Sprite_Color(_Palette._red._3, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.month.green_B) {
			ts._Sprite_Color(_Palette._green.b._3_5, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.calendar.month.pink) {
			ts._Sprite_Color(_Palette._pink.b._2, _0_int);
		}
		//
		ts._Sprite_Color(_Palette.white, _1_int);
	}
	//
	public bool Term_Roll_Paper(int Id) {
		// Matches the right roll paper id and the left one stored under hide. _Set does not test
		// this, so neither id is drawn by this class.
		if(Id == _Tile.id.home._object.roll_Paper.right
		|| Id == _Tile.id.home._object.hide.roll_Paper.left) {
			return true;
		}

		return false;
	}
	//
	public bool Term_Tissue_Box(int Id) {
		// Tissue boxes form one block from red to white. The builder tints each id by exact
		// comparison.
		if(Id.Inside_Equal(_Tile.id.home._object.tissue_Box.red,
		                   _Tile.id.home._object.tissue_Box.  white)) {
			return true;
		}

		return false;
	}
	public void Tissue_Box(int Id) {
		// Three sprites. Sprite 0 is always white, and a pair of palette shades per colour is
		// applied from index 1 (held in a).
		ts.Sprite_Multi(Id, _3_int, _tissue_Box.sprite_Name, _0_int);

		ts._Sprite_Color(_Palette.white, _0_int);

		int a = _1_int;
		if(Id == _Tile.id.home._object.tissue_Box.red) {
			ts._Sprite_Color(_Palette._red._1_75, _Palette._red._0_75, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.orange_B) {
			ts._Sprite_Color(_Palette._orange.b._2_25, _Palette._orange.b._1, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.green_A) {
			ts._Sprite_Color(_Palette._green.a._2_5, _Palette._green.a._1, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.blue_A) {
			ts._Sprite_Color(_Palette._blue.a._1_75, _Palette._blue.a._0_75, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.purple_B) {
			ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_5, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.pink_A) {
			ts._Sprite_Color(_Palette._pink.a._1_5, _Palette._pink.a._0_5, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.brown_B) {
			ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._0_75, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.black) {
			ts._Sprite_Color(_Palette._grey._85, _Palette._grey._65, a);
		}
		else
		if(Id == _Tile.id.home._object.tissue_Box.white) {
			// The white box is the only one whose second shade is plain white, with grey 15 before
			// it.
			ts._Sprite_Color(_Palette._grey._15, _Palette.white, a);
		}
	}
	//
	// Bed_Lamp
	public bool Term_Bed_Lamp(int Id) {
		// A lamp is either a white-top or a yellow-top block, and each block spans its bottom
		// colours from brown_B to white.
		if(Term_Bed_Lamp_Top_White (Id) == true
		|| Term_Bed_Lamp_Top_Yellow(Id) == true) {
			return true;
		}
		return false;
	}
	public bool Term_Bed_Lamp_Top_White(int Id) {
		if(Id.Inside_Equal(_Tile.id.home._object.bed_Lamp.white.brown_B,
		                   _Tile.id.home._object.bed_Lamp.white.white)) {
			return true;
		}
		return false;
	}
	public bool Term_Bed_Lamp_Top_Yellow(int Id) {
		if(Id.Inside_Equal(_Tile.id.home._object.bed_Lamp.yellow.brown_B,
		                   _Tile.id.home._object.bed_Lamp.yellow.white)) {
			return true;
		}
		return false;
	}
	//
	private bool Term_Bed_Lamp_Bottom_Brown_B(int Id) {
		// The bottom tests compare exact ids across both top blocks, so one bottom colour matches
		// a white-top lamp or a yellow-top lamp.
		if(Id == _Tile.id.home._object.bed_Lamp.white.brown_B
		|| Id == _Tile.id.home._object.bed_Lamp.yellow.brown_B) {
			return true;
		}
		return false;
	}
	private bool Term_Bed_Lamp_Bottom_Black(int Id) {
		if(Id == _Tile.id.home._object.bed_Lamp.white.black
		|| Id == _Tile.id.home._object.bed_Lamp.yellow.black) {
			return true;
		}
		return false;
	}
	private bool Term_Bed_Lamp_Bottom_White(int Id) {
		if(Id == _Tile.id.home._object.bed_Lamp.white.white
		|| Id == _Tile.id.home._object.bed_Lamp.yellow.white) {
			return true;
		}
		return false;
	}
	//
	public void Bed_Lamp(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Sets the cell's effect through Active, from ts.effect.Term_Light_Tile_Effect for row Y.
		// The lamp is then drawn with the toggle state as the step.
		Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

		Bed_Lamp_Set(Id, Tiles[X, Y, Depth].toggle.state);
	}
	//
	public void Bed_Lamp_Slot(int Id) {
		// The preview uses the default step 1, not the cell's toggle state.
		Bed_Lamp_Set(Id);
	}
	//
	public void Bed_Lamp_Set(int Id, int Step = _1_int) {
		// Sprite 0 is the back of the base, 1 the front of the base and 2 the top. Their suffixes
		// are joined directly with += before the colour word.
		ts.Tile_Reset_Multi(Id, _3_int, _bed_Lamp.sprite_Name, false);
		//
		ts.temp.sprite_Names[_0_int] += str_Bottom + str_Back;
		ts.temp.sprite_Names[_1_int] += str_Bottom + str_Front;
		ts.temp.sprite_Names[_2_int] += str_Top;
		//
		if(Step == off) {
			String_Add(ref ts.temp.sprite_Names[_2_int], str_White);
		}
		else
		if(Term_Bed_Lamp_Top_White(Id) == true) {
			String_Add(ref ts.temp.sprite_Names[_2_int], str_White);
		}
		else
		if(Term_Bed_Lamp_Top_Yellow(Id) == true) {
			String_Add(ref ts.temp.sprite_Names[_2_int], str_Yellow);
		}
		ts._Sprites_Refresh(_0_int);

		//
		if(Term_Bed_Lamp_Bottom_Brown_B(Id) == true) {
			if(Step == off) {
				ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3, _0_int);
			}
			else {
				ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._2, _0_int);
			}
		}
		else
		if(Term_Bed_Lamp_Bottom_Black(Id) == true) {
			if(Step == off) {
				ts._Sprite_Color(_Palette._grey._95, _Palette._grey._80, _0_int);
			}
			else {
				ts._Sprite_Color(_Palette._grey._85, _Palette._grey._70, _0_int);
			}
		}
		else
		if(Term_Bed_Lamp_Bottom_White(Id) == true) {
			if(Step == off) {
				ts._Sprite_Color(_Palette._grey._40, _Palette._grey._15, _0_int);
			}
			else {
				ts._Sprite_Color(_Palette._grey._30, _Palette.white, _0_int);
			}
		}
		//
		int a = _2_int;
		if(Step == off) {
			if(Term_Bed_Lamp_Top_White(Id) == true) {
				ts._Sprite_Color(_Palette._grey._30, a);
			}
			else
			if(Term_Bed_Lamp_Top_Yellow(Id) == true) {
				ts._Sprite_Color(_Palette._yellow._3_5, a);
			}
		}
		else {
			ts._Sprite_Color(_Palette.white, a);
		}
	}
	//
	// Fan
	public bool Term_Fan_Stand_Dynamic_Small(int Id) {
		// Fans form one block from grey to flower. Colours are then picked by exact id.
		if(Id.Inside_Equal(_Tile.id.home._object.fan.stand_Dynamic_Small.grey,
		                   _Tile.id.home._object.fan.stand_Dynamic_Small.flower)) {
			return true;
		}
		
		return false;
	}
	//
	private void Fan_Stand_Dynamic_Small(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Reads the toggle state and the shared turn and blade animation steps once, then passes
		// them as plain values to the builder.
		int toggle_State          = Tiles[X, Y, Depth].toggle.state;
		int animation_Step_Turn   = ts.animation.types[ts.animation._id.fan.turn ].step;
		int animation_Step_Blade  = ts.animation.types[ts.animation._id.fan.blade].step;
		Fan_Stand_Dynamic_Small_Set(Id, toggle_State, animation_Step_Turn, animation_Step_Blade);
	}
	//
	public void Fan_Stand_Dynamic_Small_Slot(int Id) {
		// The preview shows toggle state 0 with both animation steps at 1.
		Fan_Stand_Dynamic_Small_Set(Id, _0_int, _1_int, _1_int);
	}
	//
	private void Fan_Stand_Dynamic_Small_Set(int Id, int Toggle_State = _0_int, int Animation_Step_Turn = _1_int, int Animation_Step_Blade = _1_int) {
		// Two sprites. Sprite 0 is the blade, from the shared blade name, and sprite 1 is the
		// body, whose name is picked by colour below.
		ts.Tile_Reset_Multi(Id, _2_int, string.Empty, false);
		ts._Set_Sprite_Name(_fan_Stand_Dynamic_Small.sprite_Name.blade, _0_int);
		
		//
		int a = _1_int;
		//
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.grey) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.grey);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.black) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.black);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.orange_B) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.orange_B);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.green_A) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.green_A);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.blue_A) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.blue_A);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.purple_B) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.purple_B);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.pink_B) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.pink_B);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.flower) {
			Set(ref ts.temp.sprite_Names[a], _fan_Stand_Dynamic_Small.sprite_Name.flower);
		}
		
		//
		if(Toggle_State == _0_int) {
			String_Add(ref ts.temp.sprite_Names[_0_int], "_1");
			ts._Sprites_Refresh(_1_int);
		}
		else
		if(Toggle_State == _1_int) {
			String_Add(ref ts.temp.sprite_Names[_0_int], "_1");

			Sprite_Refresh(ref ts.temp.sprites[_0_int], ts.temp.sprite_Names[_0_int], Animation_Step_Blade);
			Sprite_Refresh(ref ts.temp.sprites[_1_int], ts.temp.sprite_Names[_1_int], _1_int);
		}
		else
		if(Toggle_State == _2_int) {
			// State 2 turns the head. Turn steps 1 to 12 choose blade image _1, _2 or _3 and body
			// frame b = 1,2,3,3,3,2,1,4,5,5,5,4, and steps 8 to 12 mirror the blade in X. Step 10,
			// for example, gives _3 mirrored with body frame 5. A turn step outside 1 to 12 leaves
			// b at 0 and adds no suffix.
			int b = _0_int;

			if(Animation_Step_Turn == _1_int || Animation_Step_Turn == _7_int) {
				String_Add(ref ts.temp.sprite_Names[_0_int], "_1");
				Set(ref b, _1_int);
			}
			else
			if(Animation_Step_Turn == _2_int || Animation_Step_Turn == _6_int) {
				String_Add(ref ts.temp.sprite_Names[_0_int], "_2");
				Set(ref b, _2_int);
			}
			else
			if(Animation_Step_Turn.Inside_Equal(_3_int, _5_int)) {
				String_Add(ref ts.temp.sprite_Names[_0_int], "_3");
				Set(ref b, _3_int);
			}
			else
			if(Animation_Step_Turn == _8_int || Animation_Step_Turn == _12_int) {
				String_Add(ref ts.temp.sprite_Names[_0_int], "_2");
				ScaleMultiplyX(ts.temp._objects[_0_int], -1f);
				Set(ref b, _4_int);
			}
			else
			if(Animation_Step_Turn.Inside_Equal(_9_int, _11_int)) {
				String_Add(ref ts.temp.sprite_Names[_0_int], "_3");
				ScaleMultiplyX(ts.temp._objects[_0_int], -1f);
				Set(ref b, _5_int);
			}

			Sprite_Refresh(ref ts.temp.sprites[_0_int], ts.temp.sprite_Names[_0_int], Animation_Step_Blade);
			Sprite_Refresh(ref ts.temp.sprites[_1_int], ts.temp.sprite_Names[_1_int], b);
		}
		
		//
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.grey) {
			ts._Sprite_Color(_Palette._grey._50, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.black) {
			ts._Sprite_Color(_Palette._grey._70, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.orange_B) {
			ts._Sprite_Color(_Palette._orange.b._3, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.green_A) {
			ts._Sprite_Color(_Palette._green.a._3, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.blue_A) {
			ts._Sprite_Color(_Palette._blue.a._3, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.purple_B) {
			ts._Sprite_Color(_Palette._purple.b._2, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.pink_B) {
			ts._Sprite_Color(_Palette._pink.b._2, _0_int);
		}
		else
		if(Id == _Tile.id.home._object.fan.stand_Dynamic_Small.flower) {
			ts._Sprite_Color(_Palette._green.b._3, _0_int);
		}
		
		//
		int c = _1_int;
		ts._Sprite_Color(_Palette.white, c);
	}
	//
	// Air_Condition
	public bool Term_Air_Condition(int Id) {
		// All air-conditioner ids from single to outside, including split. _Set uses only the
		// three exact tests below.
		if(Id.Inside_Equal(_Tile.id.home._object.air_Condition.single,
		                   _Tile.id.home._object.air_Condition.outside)) {
			return true;
		}
		return false;
	}
	public bool Term_Air_Condition_Single(int Id) {
		if(Id == _Tile.id.home._object.air_Condition.single) {
			return true;
		}
		return false;
	}
	public bool Term_Air_Condition_Split(int Id) {
		if(Id == _Tile.id.home._object.air_Condition.split) {
			return true;
		}
		return false;
	}
	public bool Term_Air_Condition_Outside(int Id) {
		if(Id == _Tile.id.home._object.air_Condition.outside) {
			return true;
		}
		return false;
	}
	//
	private void Air_Condition_Single(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//
		ts._Set_Sprite_Name(_air_Condition.sprite_Name.single, _0_int);
		// The frame is the toggle state plus one. For example, state 0 shows frame 1 and state 1
		// shows frame 2.
		ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + _1_int);
	}
	private void Air_Condition_Split(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//
		ts._Set_Sprite_Name(_air_Condition.sprite_Name.split, _0_int);
		// This uses the same state-to-frame rule as the single unit.
		ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + _1_int);
	}
	private void Air_Condition_Outside(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//
		ts._Set_Sprite_Name(_air_Condition.sprite_Name.outside, _0_int);
		//
		if(Tiles[X, Y, Depth].toggle.state == _0_int) {
			ts._String_Add(str_Static, _0_int);
			ts._Sprite_Refresh(_0_int);
		}
		else {
			ts._Sprite_Refresh(ts.animation.types[ts.animation._id.gear].step);
		}
	}
	//
	//--------
	//
	public class _Button_Switch {
		//
		//--------
		public readonly string sprite_Name = "Tile_Home_Button_Switch";
	}
	//
	public class _Clock {
		//
		//--------
		public float   minute;
		/// <summary>
		/// With minute, this holds a fraction of a turn written by the clock renderers or slots
		/// just before Clock_Standard_Set or Clock_Old_Set runs. The Set methods read the fractions
		/// only from these fields, so they must be set first.
		/// </summary>
		public float   hour;
		public Sprite_Name    sprite_Name    = new Sprite_Name();
		public Hand_Position  hand_Position  = new Hand_Position();
		public _Clock() {
		}
		public class Sprite_Name {
			//
			//--------
			public readonly string         hand_Minute     = "_Hand_Minute";
			/// <summary>
			/// The hand suffixes are appended to a clock's base name. standard is joined with the
			/// size suffix before Tile_Reset_Multi.
			/// </summary>
			public readonly string         hand_Clock      = "_Hand_Clock";
			public readonly string         standard        = "Tile_Clock";
			public Old                     old             = new Old();
			public Sprite_Name() {
			}
			public class Old {
				//
				//--------
				public readonly string         hang            = "Tile_Clock_Old_Hang";
				public readonly string         upright         = "Tile_Clock_Old_Upright";
			}
		}
		/// <summary>
		/// Offsets added to the old-clock hands after placement: (0, 1.5) for hang and (0, 6) for
		/// upright.
		/// </summary>
		public class Hand_Position {
			//
			//--------
			public Old                     old             = new Old();
			public Hand_Position() {
			}
			public class Old {
				//
				//--------
				public readonly Vector2        hang            = new Vector2(_0_float, _1_5_float);
				public readonly Vector2        upright         = new Vector2(_0_float, _6_float);
			}
		}
	}
	//
	public class _Calendar_Day {
		//
		//--------
		public Sprite_Name             sprite_Name     = new Sprite_Name();
		/// <summary>
		/// Digit layout. position.x is used as -x for the left digit and +x for the right, and y
		/// lowers both. sprite holds the width and height applied after the refresh.
		/// </summary>
		public Number                  number          = new Number();
		public _Calendar_Day() {
		}
		public class Sprite_Name {
			//
			//--------
			public readonly string         number          = "Tile_Calendar_Day_Number";
			public readonly string         chinese_Red     = "Tile_Calendar_Day_Chinese_Red";
			public readonly string         chinese_Blue    = "Tile_Calendar_Day_Chinese_Blue";
			public readonly string         black_Red       = "Tile_Calendar_Day_Black_Red";
		}
		public class Number {
			//
			//--------
			public Position                position        = new Position();
			public Sprite                  sprite          = new Sprite();
			public class Position {
				//
				//--------
				public readonly float          x               = 2f;
				public readonly float          y               = -0.5f;
			}
			public class Sprite {
				//
				//--------
				public readonly int            width           = _3_int;
				public readonly int            height          = _5_int;
			}
		}
	}
	public class _Calendar_Month {
		//
		//--------
		public readonly string         sprite_Name     = "Tile_Calendar_Month";
	}
	//
	public class _Tissue_Box {
		//
		//--------
		public readonly string         sprite_Name     = "Tile_Tissue_Box";
	}
	//
	public class _Bed_Lamp {
		//
		//--------
		public readonly string         sprite_Name     = "Tile_Bed_Lamp";
	}
	//
	public class _Fan_Stand_Dynamic_Small {
		//
		//--------
		public Sprite_Name             sprite_Name     = new Sprite_Name();
		/// <summary>
		/// One body name per fan colour id, plus the blade name used for every colour.
		/// </summary>
		public class Sprite_Name {
			//
			//--------
			public readonly string         blade           = "Tile_Fan_Stand_Dynamic_Small_Blade";
			public readonly string         grey            = "Tile_Fan_Stand_Dynamic_Small_Grey";
			public readonly string         black           = "Tile_Fan_Stand_Dynamic_Small_Black";
			public readonly string         orange_B        = "Tile_Fan_Stand_Dynamic_Small_Orange_B";
			public readonly string         green_A         = "Tile_Fan_Stand_Dynamic_Small_Green_A";
			public readonly string         blue_A          = "Tile_Fan_Stand_Dynamic_Small_Blue_A";
			public readonly string         purple_B        = "Tile_Fan_Stand_Dynamic_Small_Purple_B";
			public readonly string         pink_B          = "Tile_Fan_Stand_Dynamic_Small_Pink_B";
			public readonly string         flower          = "Tile_Fan_Stand_Dynamic_Small_Flower";
		}
	}
	//
	public class _Air_Condition {
		//
		//--------
		public Sprite_Name             sprite_Name     = new Sprite_Name();
		/// <summary>
		/// Base names for the three air-conditioner ids.
		/// </summary>
		public class Sprite_Name {
			//
			//--------
			public readonly string         single          = "Tile_Air_Condition_Single_White";
			public readonly string         split           = "Tile_Air_Condition_Split_White";
			public readonly string         outside         = "Tile_Air_Condition_Outside_White";
		}
	}
	//
	//--------
	//
}
