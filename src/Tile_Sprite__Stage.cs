/*
 * Builds the layered sprites for stage instrument tiles (vibraphone, drum kit and a trumpet on a
 * stand) by passing names, name suffixes, colors and transforms to the shared sprite builder ts.
 * _Set is the entry point: it tests the tile id against the Term_ predicates in a fixed order and
 * calls the matching builder, or only refreshes a single sprite when none match. Each builder
 * follows the same order: reset ts with a layer count, set or extend the name of every layer by
 * index, call _Sprites_Refresh, then apply colors. The drum kit also reads the live state id and
 * step of its tile from mag.tile.tiles. The many Term_ methods are plain id comparisons, grouped
 * by instrument, facing and color.
 */
using UnityEngine;

/// <summary>
/// Keeps fixed sprite names and trumpet placement in nested per-instrument objects, and turns tile
/// ids into sprite setups through ts.
/// </summary>
public class Tile_Sprite__Stage : MyBehaviour {
	/// <summary>
	/// Source of tile state: Drum_Kit reads the state of the tile at [X, Y, Depth] from
	/// mag.tile.tiles, and Drum_Kit_Set compares that state against the ids in mag.tile._state.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Sprite builder driven by every builder method here. Each builder resets it first and then
	/// fills layers by index. Trumpet_Stand_Joint also reaches into ts.temp._objects to rotate and
	/// place one layer.
	/// </summary>
	public Tile_Sprite__Manager ts;

	#region Class
	/// <summary>
	/// Holds names only. The layer each name fills is fixed in Vibraphone: holder 0, keyboard 1,
	/// frame with str_Back 2, and frame with str_Front 3.
	/// </summary>
	public class _Vibraphone { //진동 실로폰
		public class Sprite_Name {
			public readonly string holder = "Tile_Vibraphone_Holder";
			public readonly string keyboard = "Tile_Vibraphone_Keyboard";
			public readonly string frame = "Tile_Vibraphone_Frame"; //뒤에 str_Back, str_Front 연결해줘야함
		}
		public Sprite_Name sprite_Name = new Sprite_Name();
	}
	public class _Drum_Kit { //세트 드럼
		/// <summary>
		/// One base name shared by all four drum kit layers. Drum_Kit_Set tells the layers apart
		/// only through the suffixes it appends.
		/// </summary>
		public readonly string sprite_Name = "Tile_Drum_Kit";
	}
	public class _Trumpet { //트럼펫
		/// <summary>
		/// Placement of the trumpet layer in Trumpet_Stand_Joint. The angle 270 goes to AngleSet
		/// and this offset goes to PosSet, both on layer 0.
		/// </summary>
		public class Trumpet {
			public readonly float angle = 270f;
			public readonly Vector2 position = new Vector2(12.5f, -8f);
		}
		/// <summary>
		/// Base names for the trumpet and for the three stand kinds. The trumpet name later gets a
		/// color suffix, and whichever stand name is chosen gets str_Joint.
		/// </summary>
		public class Sprite_Name {
			public readonly string trumpet = "Tile_Trumpet";
			public class Stand {
				public readonly string column = "Tile_Trumpet_Stand_Column";
				public readonly string ball_Yellow = "Tile_Trumpet_Stand_Ball_Yellow";
				public readonly string rocket = "Tile_Trumpet_Stand_Rocket";
			}
			public Stand stand = new Stand();
		}
		public Trumpet trumpet = new Trumpet();
		public Sprite_Name sprite_Name = new Sprite_Name();
	}
	#endregion
	#region Variable
	/// <summary>
	/// One instance of each, created with the component. Nothing in this class reassigns them.
	/// </summary>
	public _Vibraphone _vibraphone = new _Vibraphone();
	public _Drum_Kit _drum_Kit = new _Drum_Kit();
	public _Trumpet _trumpet = new _Trumpet();
	#endregion

	#region Method
	#region Sprite
	//Set
	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		//Sprite
		if(Term_Vibraphone(Id)) {
			// The tests run in this order, so vibraphone wins if an id passes more than one.
			// Vibraphone needs only the id.
			Vibraphone(Id);
		}
		else if(Term_Drum_Kit(Id)) {
			// Only the drum kit needs the position, because its front layer depends on the live
			// state of the tile at X, Y, Depth.
			Drum_Kit(Tiles, Depth, X, Y, I, J, Id);
		}
		else if(Term_Trumpet_Stand_Joint(Id)) {
			// A trumpet mounted on a stand, built as two layers.
			Trumpet_Stand_Joint(Id);
		}
		else {
			// Any other id gets only a single-sprite refresh from ts. No names or colors are set
			// here.
			ts._Sprite_Refresh();
		}
	}
	//Piano
	public bool Term_Piano(int Id) {
		// True for the one front id, or for any id that Inside_Equal places between the
		// right-facing standard and triangle black ids, or between the hidden left-facing pair.
		if(Id == _Tile.id.stage.piano.standard_Black_Front || Id.Inside_Equal(_Tile.id.stage.piano.standard.black.right, _Tile.id.stage.piano.triangle.black.right) || Id.Inside_Equal(_Tile.id.stage.hide.piano.standard.black.left, _Tile.id.stage.hide.piano.triangle.black.left)) {
			return true;
		}
		return false;
	}
	public bool Term_Piano_Triangle(int Id) {
		// Exact matches only, one triangle id per facing: front, right and hidden left.
		if(Id == _Tile.id.stage.piano.triangle.black.front || Id == _Tile.id.stage.piano.triangle.black.right || Id == _Tile.id.stage.hide.piano.triangle.black.left) {
			return true;
		}
		return false;
	}
	//Vibraphone
	public bool Term_Vibraphone(int Id) {
		// Range test from brown_B to pink_A. Vibraphone colors by exact id, so white and black
		// must fall inside this range to be reached. An id inside the range that matches none of
		// its branches still gets its names, but no base or frame color.
		if(Id.Inside_Equal(_Tile.id.stage.vibraphone.brown_B, _Tile.id.stage.vibraphone.pink_A)) {
			return true;
		}
		return false;
	}
	public void Vibraphone(int Id) {
		// Four layers, matching the indexes 0 to 3 set just below. Keep the count and the indexes
		// in step.
		ts.Tile_Reset_Multi(Id, 4);
		////First Sprite
		//Set
		ts._Set_Sprite_Name(_vibraphone.sprite_Name.holder, 0);
		ts._Set_Sprite_Name(_vibraphone.sprite_Name.keyboard, 1);
		ts._Set_Sprite_Name(_vibraphone.sprite_Name.frame + str_Back, 2);
		ts._Set_Sprite_Name(_vibraphone.sprite_Name.frame + str_Front, 3);
		// All four names must be set before this refresh. The coloring below runs only after it.
		ts._Sprites_Refresh();

		////Color
		//First Layer
		//Base
		if(Id == _Tile.id.stage.vibraphone.brown_B || Id == _Tile.id.stage.vibraphone.green_A || Id == _Tile.id.stage.vibraphone.blue_A || Id == _Tile.id.stage.vibraphone.pink_A) {
			// Layer 0 base. brown_B and the three colored A variants share one brown, while white
			// and black each get their own.
			ts._Sprite_Color(_Palette._brown.b._3);
		}
		else if(Id == _Tile.id.stage.vibraphone.white) {
			ts._Sprite_Color(_Palette._brown.b._1);
		}
		else if(Id == _Tile.id.stage.vibraphone.black) {
			ts._Sprite_Color(_Palette._grey._90);
		}
		//Etc
		ts._Sprite_Color(_Palette.white, 1);//keyboard는 하양
		//Second Layer
		int multi_Index = 2;
		//Base
		if(Id == _Tile.id.stage.vibraphone.brown_B) {
			// The frame back at index 2 takes a pair of colors per id. The frame front at index 3
			// gets no color call anywhere in this method.
			ts._Sprite_Color(_Palette._brown.b._1_25, _Palette.skin, multi_Index);
		}
		else if(Id == _Tile.id.stage.vibraphone.white) {
			ts._Sprite_Color(_Palette._grey._40, _Palette.white, multi_Index);
		}
		else if(Id == _Tile.id.stage.vibraphone.black) {
			ts._Sprite_Color(_Palette._grey._95, _Palette._grey._80, multi_Index);
		}
		else if(Id == _Tile.id.stage.vibraphone.green_A) {
			ts._Sprite_Color(_Palette._green.a._3_5, _Palette._green.a._2, multi_Index);
		}
		else if(Id == _Tile.id.stage.vibraphone.blue_A) {
			ts._Sprite_Color(_Palette._blue.a._2_75, _Palette._blue.a._1, multi_Index);
		}
		else if(Id == _Tile.id.stage.vibraphone.pink_A) {
			ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._1, multi_Index);
		}
	}
	//Drum_Kit
	public bool Term_Drum_Kit(int Id) {
		// Range from red to forest. Drum_Kit_Set then picks suffixes by exact id, so an id in this
		// range that matches none of its lists gets a shorter name.
		if(Id.Inside_Equal(_Tile.id.stage.drum_Kit.red, _Tile.id.stage.drum_Kit.forest)) {
			return true;
		}
		return false;
	}
	public bool Term_Drum_Kit_Back_Standard(int Id) {
		// Nine kits use the standard style. Drum_Kit_Set applies this same test to layer 0 (back)
		// and layer 3 (seat), so both layers always get the same style.
		if(Id == _Tile.id.stage.drum_Kit.red || Id == _Tile.id.stage.drum_Kit.orange_A || Id == _Tile.id.stage.drum_Kit.yellow || Id == _Tile.id.stage.drum_Kit.green_B || Id == _Tile.id.stage.drum_Kit.blue_B || Id == _Tile.id.stage.drum_Kit.purple_B || Id == _Tile.id.stage.drum_Kit.pink_A || Id == _Tile.id.stage.drum_Kit.black || Id == _Tile.id.stage.drum_Kit.color) {
			return true;
		}
		return false;
	}
	public bool Term_Drum_Kit_Back_Forest(int Id) {
		// Forest alone gets str_Forest on its back and seat layers.
		if(Id == _Tile.id.stage.drum_Kit.forest) {
			return true;
		}
		return false;
	}
	private void Drum_Kit(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Reads the state id and step of the tile stored at [X, Y, Depth] in mag.tile.tiles. The
		// index order is X, Y, Depth.
		Drum_Kit_Set(Id, mag.tile.tiles[X, Y, Depth].state.id, mag.tile.tiles[X, Y, Depth].state.step);
	}
	public void Drum_Kit_Slot(int Id) {
		// Builds without tile state. State_Id and Step both default to 0, so the front layer is
		// chosen as if the state id were 0 and the step were even.
		Drum_Kit_Set(Id);
	}
	private void Drum_Kit_Set(int Id, int State_Id = 0, int Step = 0) {
		// Four layers that all start from the same base name. Only the suffixes below make them
		// differ.
		ts.Tile_Reset_Multi(Id, 4, _drum_Kit.sprite_Name);
		//String
		ts._String_Add(str_Back, 0);
		ts._String_Add(str_Middle, 1);
		ts._String_Add(str_Front, 2);
		ts._String_Add(str_Sit, 3);
		//Back
		if(Term_Drum_Kit_Back_Standard(Id)) {
			ts._String_Add(str_Standard, 0);
		}
		else if(Term_Drum_Kit_Back_Forest(Id)) {
			ts._String_Add(str_Forest, 0);
		}
		//Middle
		if(Id == _Tile.id.stage.drum_Kit.red) {
			// The middle layer gets the kit color, written as a color word plus a letter variant,
			// such as orange A or green B. Forest has no branch here, so its middle layer gets no
			// color suffix.
			ts._String_Add(str_Red, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.orange_A) {
			ts._String_Add(str_Orange + str_A, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.yellow) {
			ts._String_Add(str_Yellow, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.green_B) {
			ts._String_Add(str_Green + str_B, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.blue_B) {
			ts._String_Add(str_Blue + str_B, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.purple_B) {
			ts._String_Add(str_Purple + str_B, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.pink_A) {
			ts._String_Add(str_Pink + str_A, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.black) {
			ts._String_Add(str_Black, 1);
		}
		else if(Id == _Tile.id.stage.drum_Kit.color) {
			ts._String_Add(str_Color, 1);
		}
		//Front
		//Step
		int step = Step % 2;
		// step is Step % 2: Step 4 gives 0 and Step 7 gives 1. A negative odd Step gives -1, which
		// also takes the non-zero branches. A state id that matches no branch leaves layer 2
		// without a suffix.
		if(State_Id == mag.tile._state.id._null) {
			ts._String_Add(str_Static, 2);
		}
		else if(State_Id == mag.tile._state.id.drum_Kit.hi_Hats) {
			if(step == 0) {
				// Hi-hats alternate between two frames: _3_1 on even steps and _3_2 on odd steps.
				ts._String_Add("_3_1", 2);
			}
			else {
				ts._String_Add("_3_2", 2);
			}
		}
		else if(State_Id == mag.tile._state.id.drum_Kit.crash) {
			if(step == 0) {
				// Crash and ride show their strike frame only on even steps and fall back to
				// str_Static on odd steps.
				ts._String_Add("_1", 2);
			}
			else {
				ts._String_Add(str_Static, 2);
			}
		}
		else if(State_Id == mag.tile._state.id.drum_Kit.snare) {
			// Snare and floor each have a single front frame, whatever the step.
			ts._String_Add("_4", 2);
		}
		else if(State_Id == mag.tile._state.id.drum_Kit.floor) {
			ts._String_Add("_5", 2);
		}
		else if(State_Id == mag.tile._state.id.drum_Kit.ride) {
			if(step == 0) {
				ts._String_Add("_2", 2);
			}
			else {
				ts._String_Add(str_Static, 2);
			}
		}
		//Sit
		if(Term_Drum_Kit_Back_Standard(Id)) {
			// The seat uses the same tests as the back, so a kit's back and seat styles always
			// match.
			ts._String_Add(str_Standard, 3);
		}
		else if(Term_Drum_Kit_Back_Forest(Id)) {
			ts._String_Add(str_Forest, 3);
		}

		////Sprite
		ts._Sprites_Refresh();

		////Color
		//4th Layer
		ts._Sprite_Color_Array(_Palette.white, 1);
	}
	#endregion
	#region Trumpet
	//Color
	public bool Term_Trumpet_Color__Golden(int Id) {
		// Each public color test combines a standalone trumpet id with the stand-joint ids of the
		// same color. The joint color tests are private, so these are how code outside this class
		// asks about joint colors.
		if(Term_Trumpet__Golden(Id) || Term_Trumpet_Stand_Joint_Trumpet__Golden(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Silver(int Id) {
		if(Term_Trumpet__Silver(Id) || Term_Trumpet_Stand_Joint_Trumpet__Silver(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Green_Light(int Id) {
		if(Term_Trumpet__Green_Light(Id) || Term_Trumpet_Stand_Joint_Trumpet__Green_Light(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Blue_Light(int Id) {
		if(Term_Trumpet__Blue_Light(Id) || Term_Trumpet_Stand_Joint_Trumpet__Blue_Light(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Red(int Id) {
		if(Term_Trumpet__Red(Id) || Term_Trumpet_Stand_Joint_Trumpet__Red(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Orange_B(int Id) {
		if(Term_Trumpet__Orange_B(Id) || Term_Trumpet_Stand_Joint_Trumpet__Orange_B(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Green_A(int Id) {
		if(Term_Trumpet__Green_A(Id) || Term_Trumpet_Stand_Joint_Trumpet__Green_A(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Blue_A(int Id) {
		if(Term_Trumpet__Blue_A(Id) || Term_Trumpet_Stand_Joint_Trumpet__Blue_A(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Purple_B(int Id) {
		if(Term_Trumpet__Purple_B(Id) || Term_Trumpet_Stand_Joint_Trumpet__Purple_B(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Pink_A(int Id) {
		if(Term_Trumpet__Pink_A(Id) || Term_Trumpet_Stand_Joint_Trumpet__Pink_A(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Black(int Id) {
		if(Term_Trumpet__Black(Id) || Term_Trumpet_Stand_Joint_Trumpet__Black(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Yellow__White(int Id) {
		if(Term_Trumpet__Yellow__White(Id) || Term_Trumpet_Stand_Joint_Trumpet__Yellow__White(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Yellow__Orange_B(int Id) {
		if(Term_Trumpet__Yellow__Orange_B(Id) || Term_Trumpet_Stand_Joint_Trumpet__Yellow__Orange_B(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Yellow__Green_Light(int Id) {
		if(Term_Trumpet__Yellow__Green_Light(Id) || Term_Trumpet_Stand_Joint_Trumpet__Yellow__Green_Light(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Blue_Light__Blue_A(int Id) {
		if(Term_Trumpet__Blue_Light__Blue_A(Id) || Term_Trumpet_Stand_Joint_Trumpet__Blue_Light__Blue_A(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Pink_A__Red(int Id) {
		if(Term_Trumpet__Pink_A__Red(Id) || Term_Trumpet_Stand_Joint_Trumpet__Pink_A__Red(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Color__Black__Red(int Id) {
		if(Term_Trumpet__Black__Red(Id) || Term_Trumpet_Stand_Joint_Trumpet__Black__Red(Id)) {
			return true;
		}
		return false;
	}

	//Trumpet
	public bool Term_Trumpet(int Id) {
		// Covers right-facing and hidden left-facing trumpets with two ranges, golden to
		// black__Red. The per-color tests below check the same two facings by exact id.
		if(Id.Inside_Equal(_Tile.id.stage.trumpet.right.golden, _Tile.id.stage.trumpet.right.black__Red) || Id.Inside_Equal(_Tile.id.stage.hide.trumpet.left.golden, _Tile.id.stage.hide.trumpet.left.black__Red)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Golden(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.golden || Id == _Tile.id.stage.hide.trumpet.left.golden) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Silver(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.silver || Id == _Tile.id.stage.hide.trumpet.left.silver) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Green_Light(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.green_Light || Id == _Tile.id.stage.hide.trumpet.left.green_Light) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Blue_Light(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.blue_Light || Id == _Tile.id.stage.hide.trumpet.left.blue_Light) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Red(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.red || Id == _Tile.id.stage.hide.trumpet.left.red) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Orange_B(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.orange_B || Id == _Tile.id.stage.hide.trumpet.left.orange_B) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Green_A(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.green_A || Id == _Tile.id.stage.hide.trumpet.left.green_A) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Blue_A(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.blue_A || Id == _Tile.id.stage.hide.trumpet.left.blue_A) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Purple_B(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.purple_B || Id == _Tile.id.stage.hide.trumpet.left.purple_B) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Pink_A(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.pink_A || Id == _Tile.id.stage.hide.trumpet.left.pink_A) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Black(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.black || Id == _Tile.id.stage.hide.trumpet.left.black) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Yellow__White(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.yellow__White || Id == _Tile.id.stage.hide.trumpet.left.yellow__White) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Yellow__Orange_B(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.yellow__Orange_B || Id == _Tile.id.stage.hide.trumpet.left.yellow__Orange_B) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Yellow__Green_Light(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.yellow__Green_Light || Id == _Tile.id.stage.hide.trumpet.left.yellow__Green_Light) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Blue_Light__Blue_A(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.blue_Light__Blue_A || Id == _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Pink_A__Red(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.pink_A__Red || Id == _Tile.id.stage.hide.trumpet.left.pink_A__Red) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet__Black__Red(int Id) {
		if(Id == _Tile.id.stage.trumpet.right.black__Red || Id == _Tile.id.stage.hide.trumpet.left.black__Red) {
			return true;
		}
		return false;
	}

	//Stand
	public bool Term_Trumpet_Stand(int Id) {
		// Exact ids from trumpet.stand, kept apart from the _column, _ball_Yellow and _rocket
		// groups that the joint tests use.
		if(Id == _Tile.id.stage.trumpet.stand.column || Id == _Tile.id.stage.trumpet.stand.ball_Yellow || Id == _Tile.id.stage.trumpet.stand.rocket) {
			return true;
		}
		return false;
	}

	//Stand Joint
	public bool Term_Trumpet_Stand_Joint(int Id) {
		// A joint is any of the three stand kinds. Trumpet_Stand_Joint picks the stand sprite by
		// running these same three tests in the same order.
		if(Term_Trumpet_Stand_Joint_Column(Id) || Term_Trumpet_Stand_Joint_Ball_Yellow(Id) || Term_Trumpet_Stand_Joint_Rocket(Id)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Stand_Joint_Column(int Id) {
		// The golden column joint is one id outside the hide group. The other column colors come
		// from a hide range that starts at silver. The ball and rocket ranges start at golden.
		if(Id == _Tile.id.stage.trumpet.stand._column.trumpet.golden || Id.Inside_Equal(_Tile.id.stage.hide.trumpet.stand._column.trumpet.silver, _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Stand_Joint_Ball_Yellow(int Id) {
		if(Id.Inside_Equal(_Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red)) {
			return true;
		}
		return false;
	}
	public bool Term_Trumpet_Stand_Joint_Rocket(int Id) {
		if(Id.Inside_Equal(_Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red)) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Golden(int Id) {
		// Each per-color joint test checks one color across column, ball and rocket.
		// Trumpet_Stand_Joint uses these tests to pick the trumpet color suffix.
		if(Id == _Tile.id.stage.trumpet.stand._column.trumpet.golden || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Silver(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.silver || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.silver || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.silver) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Green_Light(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_Light || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_Light) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Blue_Light(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Red(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.red || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.red || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.red) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Orange_B(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.orange_B || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.orange_B) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Green_A(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_A || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_A) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Blue_A(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_A || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_A) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Purple_B(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.purple_B || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.purple_B) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Pink_A(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Black(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.black || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Yellow__White(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__White || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__White) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Yellow__Orange_B(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Orange_B || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Orange_B) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Yellow__Green_Light(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Green_Light || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Green_Light) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Blue_Light__Blue_A(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light__Blue_A || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light__Blue_A) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Pink_A__Red(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A__Red || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A__Red) {
			return true;
		}
		return false;
	}
	private bool Term_Trumpet_Stand_Joint_Trumpet__Black__Red(int Id) {
		if(Id == _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red || Id == _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red || Id == _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red) {
			return true;
		}
		return false;
	}
	public void Trumpet_Stand_Joint(int Id) {
		// Two layers: the trumpet at index 0, and the stand at whatever index Set leaves in
		// sprite_Index. The angle and position go onto ts.temp._objects[0] before the refresh, and
		// the final white color also targets index 0.
		ts.Tile_Reset_Multi(Id, 2);
		////First Sprite
		int sprite_Index = 0;
		//Set Sprites
		ts._Set_Sprite_Name(_trumpet.sprite_Name.trumpet, sprite_Index);
		//Set Strings
		if(Term_Trumpet_Stand_Joint_Trumpet__Golden(Id)) {
			// The first matching color wins. Combined colors append their parts in order; for
			// example, yellow over orange B becomes str_Yellow + str_Orange + str_B. An id that
			// matches no color keeps the bare trumpet name.
			ts._String_Add(str_Golden, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Silver(Id)) {
			ts._String_Add(str_Silver, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Green_Light(Id)) {
			ts._String_Add(str_Green + str_Light, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Blue_Light(Id)) {
			ts._String_Add(str_Blue + str_Light, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Red(Id)) {
			ts._String_Add(str_Red, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Orange_B(Id)) {
			ts._String_Add(str_Orange + str_B, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Green_A(Id)) {
			ts._String_Add(str_Green + str_A, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Blue_A(Id)) {
			ts._String_Add(str_Blue + str_A, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Purple_B(Id)) {
			ts._String_Add(str_Purple + str_B, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Pink_A(Id)) {
			ts._String_Add(str_Pink + str_A, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Black(Id)) {
			ts._String_Add(str_Black, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Yellow__White(Id)) {
			ts._String_Add(str_Yellow + str_White, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Yellow__Orange_B(Id)) {
			ts._String_Add(str_Yellow + str_Orange + str_B, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Yellow__Green_Light(Id)) {
			ts._String_Add(str_Yellow + str_Green + str_Light, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Blue_Light__Blue_A(Id)) {
			ts._String_Add(str_Blue + str_Light + str_Blue + str_A, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Pink_A__Red(Id)) {
			ts._String_Add(str_Pink + str_A + str_Red, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Trumpet__Black__Red(Id)) {
			ts._String_Add(str_Black + str_Red, sprite_Index);
		}
		//Angle
		AngleSet(ts.temp._objects[sprite_Index], _trumpet.trumpet.angle);
		//Position
		PosSet(ts.temp._objects[sprite_Index], _trumpet.trumpet.position);
		////Second Sprite
		Set(ref sprite_Index, 1);
		//Set Sprites
		if(Term_Trumpet_Stand_Joint_Column(Id)) {
			// Picks the stand sprite by kind, using the same test order as
			// Term_Trumpet_Stand_Joint. Whichever kind is chosen then has str_Joint appended.
			ts._Set_Sprite_Name(_trumpet.sprite_Name.stand.column, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Ball_Yellow(Id)) {
			ts._Set_Sprite_Name(_trumpet.sprite_Name.stand.ball_Yellow, sprite_Index);
		}
		else if(Term_Trumpet_Stand_Joint_Rocket(Id)) {
			ts._Set_Sprite_Name(_trumpet.sprite_Name.stand.rocket, sprite_Index);
		}
		//Set Strings
		ts._String_Add(str_Joint, sprite_Index);

		////Sprite
		ts._Sprites_Refresh();

		////Color
		//4th Layer
		ts._Sprite_Color_Array(_Palette.white, 0);
	}
	#endregion
	#endregion
}
