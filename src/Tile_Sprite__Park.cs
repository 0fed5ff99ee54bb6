/*
 * Picks sprite names, suffixes and palette colours for park tiles (benches, bins, lamps,
 * playground pieces, swings, columns and pinwheels) from a tile id. _Set is the entry point: it
 * tests the id against each family's Term_ predicate in a fixed order and calls the first family
 * that matches. Families that look at neighbours first prepare the flag state in ts.temp, then
 * record matching neighbours in ts.temp.is_Same, and finally let a *_Set method turn those flags
 * into suffixes, refresh sprites and apply colour. The public *_Slot methods run the same *_Set
 * step without reading the Tiles grid.
 */
using UnityEngine;

/// <summary>
/// Active, Value_Loop, Sets, Sprite_Refresh, PosAddY, ScaleSetY, AngleSet, off and the str_ suffix
/// constants are used unqualified below. They are not declared in this class, so they come from
/// MyBehaviour or one of its base classes.
/// </summary>
public class Tile_Sprite__Park : MyBehaviour
{
	//-------------------------------------------------

	public Manager mag;
	/// <summary>
	/// mag.tile supplies the world bounds, the wrap width, collider flags, Collider_Set and the
	/// tile grid used by the playground, swing and ladder code. The Tiles argument of _Set is
	/// indexed [X, Y, Depth], the same order as mag.tile.tiles.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// Each family keeps its base sprite names in a nested holder. The full name is the base plus
	/// suffixes appended later, for example Tile_Bench_Standard followed by str_A in Bench_Set. A
	/// rename here changes every name built from it.
	/// </summary>
	public _Bench _bench = new _Bench();
		public class _Bench
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
				public class Sprite_Name
				{
					public readonly string standard = "Tile_Bench_Standard";
					public readonly string plank = "Tile_Bench_Plank";
				}
		}

	public _Bin _bin = new _Bin();
		public class _Bin
		{
			/// <summary>
			/// The three bin sprites share this one name, passed to Sprite_Multi with a count of 3.
			/// </summary>
			public readonly string sprite_Name = "Tile_Park_Bin";
		}

	public _Lamp _lamp = new _Lamp();
		public class _Lamp
		{
			public readonly string sprite_Name = "Tile_Park_Lamp";
		}

	public _Playground _playground = new _Playground();
		public class _Playground
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
				public class Sprite_Name
				{
					/// <summary>
					/// Playground_Slope_Set chooses between slope and stair by id. Block, ladder,
					/// railing and frame each use their own name in their own *_Set method.
					/// </summary>
					public readonly string block = "Tile_Playground_Block";
					public readonly string slope = "Tile_Playground_Slope";
					public readonly string stair = "Tile_Playground_Stair";
					public readonly string ladder = "Tile_Playground_Ladder";
					public readonly string railing = "Tile_Playground_Railing";
					public readonly string frame = "Tile_Playground_Frame";
				}
		}

	public _Swing _swing = new _Swing();
		public class _Swing
		{
			public Sprite_Name sprite_Name = new Sprite_Name();
				public class Sprite_Name
				{
					/// <summary>
					/// Swing_Set writes rope into sprite slot 0 and sit into slot 1. Only the sit
					/// slot is coloured and shifted.
					/// </summary>
					public readonly string rope = "Tile_Swing_Rope";
					public readonly string sit = "Tile_Swing_Sit";
				}
		}

	public _Column _column = new _Column();
		public class _Column
		{
			/// <summary>
			/// Shared by vertical and horizontal columns. Column_Set applies it to three sprites.
			/// </summary>
			public readonly string sprite_Name = "Tile_Column";
		}

	public _Pinwheel _pinwheel = new _Pinwheel();
		public class _Pinwheel
		{
			/// <summary>
			/// Only the base name. Pinwheel appends a colour suffix such as str_Red.
			/// </summary>
			public readonly string sprite_Name = "Tile_Pinwheel";
		}

	//-------------------------------------------------

	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// determaine the playground, and set up its sprite names depending on its type and line up if coresponding tiles are next to it.
		if (Term_Bench(Id) == true)
			Bench(Tiles, Depth, X, Y, I, J, Id);

		else if (Term_Bin(Id) == true)
			Bin(Id);

		else if (Term_Lamp(Id) == true)
			Lamp(Tiles, Depth, X, Y, I, J, Id);

		// playgrounds.
		else if (Term_Playground_Block(Id) == true)
			Playground_Block(Id);
		else if (Term_Playground_Slope(Id) == true)
			Playground_Slope(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Playground_Ladder(Id) == true)
			Playground_Ladder(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Playground_Railing(Id) == true)
			Playground_Railing(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Playground_Frame(Id) == true)
			Playground_Frame(Tiles, Depth, X, Y, I, J, Id);

		else if (Term_Swing(Id) == true)
			Swing(Tiles, Depth, X, Y, I, J, Id);

		else if (Term_Column_Vertical(Id) == true)
			Column_Vertical(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Column_Horizontal(Id) == true)
			Column_Horizontal(Tiles, Depth, X, Y, I, J, Id);

		else if (Term_Pinwheel(Id) == true)
			Pinwheel(Tiles, Depth, X, Y, I, J, Id);

		else
		{
			// Ids that match no park family end up here. Only sprite slot 0 is refreshed, and this
			// class sets no name or colour for it.
			ts._Sprite_Refresh(0);
		}
	}

	//-------------------------------------------------

	// bench

	// standard.

	/*
	|___|_x_|___|
		|_C_|
	|_x_|_x_|_x_|

		|_o_|
	|_x_|_o_|_o_|

		|_o_|
	|_A_|_o_|_B_|
	*/

	public bool Term_Bench(int Id)
	{
		// The three standard variants are tested before the plank. Bench_Set uses the same order,
		// so a plank id reaches its branch only after all three standard tests fail.
		if
		(
			Term_Bench_Standard_A(Id) == true	||
			Term_Bench_Standard_B(Id) == true	||
			Term_Bench_Standard_C(Id) == true	||
			Term_Bench_Plank(Id) == true
		)
			return true;

		return false;
	}

	public bool Term_Bench_Standard_A(int Id)
	{
		// Inside_Equal is given the brown_B_Light and white ids of variant a as its bounds.
		// Bench_Set then colours brown_B_Light, brown_B_Dark and white of this variant by exact
		// id.
		if (Id.Inside_Equal(_Tile.id.park.bench.standard.a.brown_B_Light, _Tile.id.park.bench.standard.a.white) == true)
			return true;

		return false;
	}

	public bool Term_Bench_Standard_B(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.park.bench.standard.b.brown_B_Light, _Tile.id.park.bench.standard.b.white) == true)
			return true;

		return false;
	}

	public bool Term_Bench_Standard_C(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.park.bench.standard.c.brown_B_Light, _Tile.id.park.bench.standard.c.white) == true)
			return true;

		return false;
	}

	public bool Term_Bench_Plank(int Id)
	{
		// The plank bounds are the brown_B_Light__Black and white plank ids.
		if (Id.Inside_Equal(_Tile.id.park.bench.plank.brown_B_Light__Black, _Tile.id.park.bench.plank.white) == true)
			return true;

		return false;
	}

	// helpers

	private void Bench(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The container and slot calls run before the neighbour check. Column_Horizontal and
		// Playground_Railing use the same order.
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

		// Bench_Set runs last so the name and colour are applied after the horizontal neighbour
		// check.
		Bench_Set(Id);
	}

	/// <summary>
	/// Same preparation as Bench but without Check_Same_Horizontal. The sprite choice therefore
	/// depends only on Id and on the state left by the two preparation calls.
	/// </summary>
	public void Bench_Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		Bench_Set(Id);
	}

	/// <summary>
	/// The name comes from the variant: standard plus the A, B or C suffix, or plank, with a
	/// horizontal count of 2. The colour then comes from an exact id match. Example: brown_B_Dark
	/// of variant a passes Term_Bench_Standard_A, gets Tile_Bench_Standard plus str_A, and is
	/// coloured _brown.b._4 and _brown.b._3. Variants b and c pair a brown or white with _grey._85,
	/// with the two arguments in opposite positions.
	/// </summary>
	private void Bench_Set(int Id)
	{
		// determaine the bench's sprite names depending if corresponding tiles are next to it.
		if (Term_Bench_Standard_A(Id) == true)
			ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.standard + str_A);
		else if (Term_Bench_Standard_B(Id) == true)
			ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.standard + str_B);
		else if (Term_Bench_Standard_C(Id) == true)
			ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.standard + str_C);
		else if (Term_Bench_Plank(Id) == true)
			ts.Sprite_Multi_Horizontal(Id, 2, _bench.sprite_Name.plank);

		// colour
		if (Id == _Tile.id.park.bench.standard.a.brown_B_Light)
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
		else if (Id == _Tile.id.park.bench.standard.a.brown_B_Dark)
			ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._3);
		else if (Id == _Tile.id.park.bench.standard.a.white)
			ts._Sprite_Color(_Palette._grey._30, _Palette.white);

		else if (Id == _Tile.id.park.bench.standard.b.brown_B_Light)
			ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._2);
		else if (Id == _Tile.id.park.bench.standard.b.brown_B_Dark)
			ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._3);
		else if (Id == _Tile.id.park.bench.standard.b.white)
			ts._Sprite_Color(_Palette._grey._85, _Palette.white);

		else if (Id == _Tile.id.park.bench.standard.c.brown_B_Light)
			ts._Sprite_Color(_Palette._brown.b._2, _Palette._grey._85);
		else if (Id == _Tile.id.park.bench.standard.c.brown_B_Dark)
			ts._Sprite_Color(_Palette._brown.b._3, _Palette._grey._85);
		else if (Id == _Tile.id.park.bench.standard.c.white)
			ts._Sprite_Color(_Palette.white, _Palette._grey._85);

		else if (Id == _Tile.id.park.bench.plank.brown_B_Light__Black)
			ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._1);
		else if (Id == _Tile.id.park.bench.plank.brown_B_Dark__Black)
			ts._Sprite_Color(_Palette._grey._85, _Palette._brown.b._2);
		else if (Id == _Tile.id.park.bench.plank.white)
			ts._Sprite_Color(_Palette.white, _Palette.white);
	}

	/*
	____|____|____
		|_C_|		
	____|_____|_____
		|_o_|
	____|_o__|_o-___

		|_o_|
	____|_o_|_B_|
	 */

	// bin

	public bool Term_Bin(int Id)
	{
		// Bin ids are bounded by brown_B and pink_B.
		if (Id.Inside_Equal(_Tile.id.park.bin.brown_B, _Tile.id.park.bin.pink_B) == true)
			return true;

		return false;
	}

	/// <summary>
	/// Reads no neighbours, so _Set passes only Id. Three sprites share the base name, the body
	/// colour pair follows the exact id, and a final call applies _grey._80 with the argument 2.
	/// </summary>
	public void Bin(int Id)
	{
		ts.Sprite_Multi(Id, 3, _bin.sprite_Name);

		if (Id == _Tile.id.park.bin.brown_B)
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);

		else if (Id == _Tile.id.park.bin.brown_A)
			ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._2);

		else if (Id == _Tile.id.park.bin.orange_A)
			ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._2);

		else if (Id == _Tile.id.park.bin.orange_B)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);

		else if (Id == _Tile.id.park.bin.green_B)
			ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);

		else if (Id == _Tile.id.park.bin.blue_B)
			ts._Sprite_Color(_Palette._blue.b._2_25, _Palette._blue.b._1_5);

		else if (Id == _Tile.id.park.bin.purple_B)
			ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1);

		else if (Id == _Tile.id.park.bin.pink_B)
			ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1);

		// Runs for every bin id after the colour chain, whichever branch matched.
		ts._Sprite_Color(_Palette._grey._80, 2);
	}

	/*
	|_____|_x_|_____|
		|_O_|
	____|_x-|_x-|_____
 */

	// lamp

	public bool Term_Lamp(int Id)
	{
		// Lamp ids are bounded by black.white and black.blue. Each of the four Term_Lamp_ colour
		// tests below matches one exact id, and Lamp_Set uses them to pick the light colour.
		if (Id.Inside_Equal(_Tile.id.park.lamp.black.white, _Tile.id.park.lamp.black.blue) == true)
			return true;

		return false;
	}

	public bool Term_Lamp_White(int Id)
	{
		if (Id == _Tile.id.park.lamp.black.white)
			return true;

		return false;
	}

	public bool Term_Lamp_Yellow(int Id)
	{
		if (Id == _Tile.id.park.lamp.black.yellow)
			return true;

		return false;
	}

	public bool Term_Lamp_Green(int Id)
	{
		if (Id == _Tile.id.park.lamp.black.green)
			return true;

		return false;
	}

	public bool Term_Lamp_Blue(int Id)
	{
		if (Id == _Tile.id.park.lamp.black.blue)
			return true;

		return false;
	}

	/// <summary>
	/// Reads no neighbours. It passes Y to ts.effect.Term_Light_Tile_Effect and gives the result,
	/// together with the tile's effect field by ref, to Active. It then hands the tile's
	/// toggle.state to Lamp_Set as the step.
	/// </summary>
	public void Lamp(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// lamp effect set up.
		Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

		// toggle.state decides lit or unlit. When it equals off, both the body and the light group
		// get the darker palette.
		Lamp_Set(Id, Tiles[X, Y, Depth].toggle.state);
	}

	/// <summary>
	/// Step takes its default of 1, so the slot form takes whichever branch a step of 1 selects,
	/// with no toggle state to read.
	/// </summary>
	public void Lamp_Slot(int Id)
	{
		Lamp_Set(Id);
	}

	/// <summary>
	/// Colouring happens in two passes: a call without a group for the body, then Group_Id 1 for
	/// the light. Example: a yellow lamp with Step equal to off gets _grey._85, then _yellow._5 and
	/// _yellow._4 on group 1. With any other Step it gets _grey._80, then yellow and
	/// _orange.b._2_5.
	/// </summary>
	private void Lamp_Set(int Id, int Step = 1)
	{
		ts.Sprite_Multi(Id, 3, _lamp.sprite_Name);

		if (Step == off)
			ts._Sprite_Color(_Palette._grey._85);
		else
			ts._Sprite_Color(_Palette._grey._80);


		// Set lamp's light colour.
		int Group_Id = 1;

		// Step is compared with off a second time here, so the body and the light always come from
		// the same branch.
		if (Step == off)
		{
			if (Term_Lamp_White(Id) == true)
				ts._Sprite_Color(_Palette._grey._30, _Palette._grey._50, Group_Id);
			else if (Term_Lamp_Yellow(Id) == true)
				ts._Sprite_Color(_Palette._yellow._5, _Palette._yellow._4, Group_Id);
			else if (Term_Lamp_Green(Id) == true)
				ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, Group_Id);
			else if (Term_Lamp_Blue(Id) == true)
				ts._Sprite_Color(_Palette._blue.a._4_5, _Palette._blue.a._3_5, Group_Id);
		}
		else
		{
			if (Term_Lamp_White(Id) == true)
				ts._Sprite_Color(_Palette.white, _Palette._grey._30, Group_Id);
			else if (Term_Lamp_Yellow(Id) == true)
				ts._Sprite_Color(_Palette.yellow, _Palette._orange.b._2_5, Group_Id);
			else if (Term_Lamp_Green(Id) == true)
				ts._Sprite_Color(_Palette._green.light, _Palette._green.b._2_5, Group_Id);
			else if (Term_Lamp_Blue(Id) == true)
				ts._Sprite_Color(_Palette._blue.light, _Palette._blue.a._2_5, Group_Id);
		}
	}

	/*
	______|____x__|______
	_______|_______|_______
	______|_______|______

	______|____x__|______
	______|___O___|______
	______|_______|______
	 */

	// playgrounds

	// color

	private void Playground_Color(int Id)
	{
		// Every playground piece of one colour (block, slopes, stairs, ladder, railing, frame)
		// maps to one palette pair, so pieces of that colour match. An id found in none of the
		// four lists gets no colour call.
		if (Term_Playground_Color_Orange_B(Id) == true)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._1_75);
		else if (Term_Playground_Color_Green_A(Id) == true)
			ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._1_75);
		else if (Term_Playground_Color_Blue_A(Id) == true)
			ts._Sprite_Color(_Palette._blue.a._2_5, _Palette._blue.a._1);
		else if (Term_Playground_Color_Pink_A(Id) == true)
			ts._Sprite_Color(_Palette._pink.a._1_75, _Palette._pink.a._0_75);
	}

	/// <summary>
	/// Every orange_B playground id is listed explicitly. A new playground piece must be added to
	/// each of the four colour lists as well as to its own Term_ test.
	/// </summary>
	private bool Term_Playground_Color_Orange_B(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.block ||

			Id == _Tile.id.park.playground.orange_B.slope.left ||
			Id == _Tile.id.park.playground.orange_B.slope.right ||

			Id == _Tile.id.park.playground.orange_B.stair.left ||
			Id == _Tile.id.park.playground.orange_B.stair.right ||

			Id == _Tile.id.park.playground.orange_B.ladder ||
			Id == _Tile.id.park.playground.orange_B.railing ||
			Id == _Tile.id.park.playground.orange_B.frame
		)
			return true;

		return false;
	}

	private bool Term_Playground_Color_Green_A(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.green_A.block ||

			Id == _Tile.id.park.playground.green_A.slope.left ||
			Id == _Tile.id.park.playground.green_A.slope.right ||

			Id == _Tile.id.park.playground.green_A.stair.left ||
			Id == _Tile.id.park.playground.green_A.stair.right ||

			Id == _Tile.id.park.playground.green_A.ladder ||
			Id == _Tile.id.park.playground.green_A.railing ||
			Id == _Tile.id.park.playground.green_A.frame
		)
			return true;

		return false;
	}

	private bool Term_Playground_Color_Blue_A(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.blue_A.block ||

			Id == _Tile.id.park.playground.blue_A.slope.left ||
			Id == _Tile.id.park.playground.blue_A.slope.right ||

			Id == _Tile.id.park.playground.blue_A.stair.left ||
			Id == _Tile.id.park.playground.blue_A.stair.right ||

			Id == _Tile.id.park.playground.blue_A.ladder ||
			Id == _Tile.id.park.playground.blue_A.railing ||
			Id == _Tile.id.park.playground.blue_A.frame
		)
			return true;

		return false;
	}

	private bool Term_Playground_Color_Pink_A(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.pink_A.block ||

			Id == _Tile.id.park.playground.pink_A.slope.left ||
			Id == _Tile.id.park.playground.pink_A.slope.right ||

			Id == _Tile.id.park.playground.pink_A.stair.left ||
			Id == _Tile.id.park.playground.pink_A.stair.right ||

			Id == _Tile.id.park.playground.pink_A.ladder ||
			Id == _Tile.id.park.playground.pink_A.railing ||
			Id == _Tile.id.park.playground.pink_A.frame
		)
			return true;

		return false;
	}

	// block

	public bool Term_Playground_Block(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.block ||
			Id == _Tile.id.park.playground.green_A.block ||
			Id == _Tile.id.park.playground.blue_A.block ||
			Id == _Tile.id.park.playground.pink_A.block
		)
			return true;

		return false;
	}

	/// <summary>
	/// Reads no neighbours. The two sprites take the block name and the colour of the id's palette.
	/// </summary>
	public void Playground_Block(int Id)
	{
		// set sprite name.
		ts.Sprite_Multi(Id, 2, _playground.sprite_Name.block);

		// set playground color.
		Playground_Color(Id);
	}

	// slope/stair

	public bool Term_Playground_Slope(int Id)
	{
		// Stair ids are accepted too, so _Set routes stairs through Playground_Slope.
		// Playground_Slope_Set separates them again by sprite name.
		if
		(
			Term_Playground_Slope_Left(Id) == true	||
			Term_Playground_Slope_Right(Id) == true ||

			Term_Playground_Stair_Left(Id) == true ||
			Term_Playground_Stair_Right(Id) == true
		)
			return true;

		return false;
	}

	private bool Term_Playground_Slope_Left(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.slope.left ||
			Id == _Tile.id.park.playground.green_A.slope.left ||
			Id == _Tile.id.park.playground.blue_A.slope.left ||
			Id == _Tile.id.park.playground.pink_A.slope.left
		)
			return true;

		return false;
	}

	private bool Term_Playground_Slope_Right(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.slope.right ||
			Id == _Tile.id.park.playground.green_A.slope.right ||
			Id == _Tile.id.park.playground.blue_A.slope.right ||
			Id == _Tile.id.park.playground.pink_A.slope.right
		)
			return true;

		return false;
	}

	private bool Term_Playground_Stair_Left(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.stair.left ||
			Id == _Tile.id.park.playground.green_A.stair.left ||
			Id == _Tile.id.park.playground.blue_A.stair.left ||
			Id == _Tile.id.park.playground.pink_A.stair.left
		)
			return true;

		return false;
	}

	private bool Term_Playground_Stair_Right(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.stair.right ||
			Id == _Tile.id.park.playground.green_A.stair.right ||
			Id == _Tile.id.park.playground.blue_A.stair.right ||
			Id == _Tile.id.park.playground.pink_A.stair.right
		)
			return true;

		return false;
	}

	/// <summary>
	/// Only one neighbour is tested: the tile in row Y - 1, shifted one column toward the slope's
	/// side. Example: a left slope at X = 0 gives X_Loop = -1, which Value_Loop receives together
	/// with the world width. When Y - 1 lies outside the world, this method leaves is_Same[0]
	/// untouched.
	/// </summary>
	private void Playground_Slope(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// reset joint trackers.
		ts.Same_Container(1);
		// Setting joint to 0 makes is_Same[0] the only flag this family uses. Playground_Slope_Set
		// reads the same index.
		ts.temp.joint = 0;

		// slope line tiles up determaine if tiles are of same type and if they are generate sprite joints to capure the whole shpae of them.

		// is same above
		int X_Loop = 0;
		int Y_Up = Y - 1;

		// we check if the tile is next to one with a lower y position.
		if (mag.tile.Inside_World_Y(Y_Up) == true)
		{
			// depending if this is a left slope/stair it checks the horizontal left or right.
			if (Term_Playground_Slope_Left(Id) == true || Term_Playground_Stair_Left(Id) == true)
				X_Loop = X - 1;
			else
				X_Loop = X + 1;

			// we loop the position if outside the world limits.
			Value_Loop(ref X_Loop, mag.tile.world_Size.width);

			// we check if the id at that position is the same.
			if (Tiles[X_Loop, Y_Up, Depth].id == Id)
				ts.temp.is_Same[ts.temp.joint] = true;
		}

		// setup sprites.
		Playground_Slope_Set(Id);
	}

	/// <summary>
	/// Same reset as Playground_Slope but without the diagonal check, so the flag keeps its
	/// prepared value.
	/// </summary>
	public void Playground_Slope_Slot(int Id)
	{
		// reset joint trackers.
		ts.Same_Container(1);
		ts.temp.joint = 0;

		// setup sprites.
		Playground_Slope_Set(Id);
	}

	/// <summary>
	/// Tile_Reset_Multi(Id) runs before the names are written into ts.temp.sprite_Names, and
	/// Sprite_Multi_Depth(2) follows. The second test is the complement of the first, so exactly
	/// one of str_Single or str_Joint is always appended.
	/// </summary>
	private void Playground_Slope_Set(int Id)
	{
		// set sprite names.
		ts.Tile_Reset_Multi(Id);

		// Slope ids and stair ids share all of this method's logic; only the base name differs.
		if (Term_Playground_Slope_Left(Id) == true || Term_Playground_Slope_Right(Id) == true)
			Sets(ref ts.temp.sprite_Names, _playground.sprite_Name.slope);
		else
			Sets(ref ts.temp.sprite_Names, _playground.sprite_Name.stair);

		ts.Sprite_Multi_Depth(2);

		// slope variations depending if there is no joint.

		// no joint
		if (ts.temp.is_Same[ts.temp.joint] == false)
			ts._String_Add_Array(str_Single);

		// join
		else if (ts.temp.is_Same[ts.temp.joint] == true)
			ts._String_Add_Array(str_Joint);

		// refresh sprite
		ts._Sprites_Refresh();

		// set playground color.
		Playground_Color(Id);
	}

	/*
	_|_x_|_
	_|_x_|_
	_|_x_|_

	_|_x_|_
	_|_x_|_
	_|_O_|
	*/

	// ladder

	public bool Term_Playground_Ladder(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.ladder ||
			Id == _Tile.id.park.playground.green_A.ladder ||
			Id == _Tile.id.park.playground.blue_A.ladder ||
			Id == _Tile.id.park.playground.pink_A.ladder
		)
			return true;

		return false;
	}

	/// <summary>
	/// The neighbour flags come from Check_Same_Vertical. Index 2 is then used as an extra joint
	/// flag, set only from the colliders at Y - 1: a top border or a platform there counts, and the
	/// tile id at that position is not read.
	/// </summary>
	private void Playground_Ladder(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// reset same container.
		ts.Same_Container(4);

		// same vertical.
		ts.Same_Slot_Vertical();

		// assert joint.
		ts.temp.joint = 2;

		// check same above and below.
		ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

		// joint condition

		// we only need to check up as down is already handled by above.
		int Y_Up = Y - 1;

		// Colliders are indexed [x, y] and then by collider kind. The joint is considered only
		// when Y - 1 is inside the world.
		if (mag.tile.Inside_World_Y(Y_Up) == true)
		{
			// condition

			// important: we dont take the tile stored empty depht because that could be using playground frame.

			// top or platform collider exsits.
			if (mag.tile.colliders[X, Y_Up][mag.tile._collider.border.top] == true || mag.tile.colliders[X, Y_Up][mag.tile._collider.platform] == true)
				ts.temp.is_Same[ts.temp.joint] = true;
		}

		// setup sprites
		Playground_Ladder_Set(Id);
	}

	/// <summary>
	/// Forces the joint flag true without reading the world. If the top and bottom flags are false,
	/// Playground_Ladder_Set appends str_Single and then str_Joint.
	/// </summary>
	public void Playground_Ladder_Slot(int Id)
	{
		// reset same container.
		ts.Same_Container(4);

		// same vertical.
		ts.Same_Slot_Vertical();

		// assert joint.
		ts.temp.joint = 2;

		ts.temp.is_Same[ts.temp.joint] = true;

		// setup sprites
		Playground_Ladder_Set(Id);
	}

	/// <summary>
	/// The four branches cover every combination of the top and bottom flags. The joint flag
	/// matters in only two of them: neither flag set, and top set with bottom clear. Example: top
	/// true, bottom false and joint true give str_Bottom then str_Joint. Top false with bottom true
	/// ignores the joint and adds only str_Top.
	/// </summary>
	private void Playground_Ladder_Set(int Id)
	{
		// set sprite names.
		ts.Tile_Reset_Multi(Id, 2, _playground.sprite_Name.ladder, true);

		// ladder variations depending if there is no bottom/top joint.

		// no bottom and no top.
		if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false)
		{
			ts._String_Add_Array(str_Single);

			// wall joint
			if (ts.temp.is_Same[ts.temp.joint] == true)
				ts._String_Add_Array(str_Joint);
		}
		// bottom and top.
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true)
			ts._String_Add_Array(str_Middle);
		// top.
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true)
			ts._String_Add_Array(str_Top);
		// bottom.
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false)
		{
			ts._String_Add_Array(str_Bottom);

			// wall joint
			if (ts.temp.is_Same[ts.temp.joint] == true)
				ts._String_Add_Array(str_Joint);
		}

		// refresh sprite
		ts._Sprites_Refresh();

		// set playground color.
		Playground_Color(Id);
	}

	/*
	___|_______|___
	___x-x|x-x___
	___|_______|___
	 */

	// railing

	public bool Term_Playground_Railing(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.railing ||
			Id == _Tile.id.park.playground.green_A.railing ||
			Id == _Tile.id.park.playground.blue_A.railing ||
			Id == _Tile.id.park.playground.pink_A.railing
		)
			return true;

		return false;
	}

	/// <summary>
	/// Each railing is checked against the frame of its own colour, so a railing joins frames of
	/// that colour only. Ids outside the four colours skip the check and keep their prepared flags.
	/// </summary>
	private void Playground_Railing(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		if (Id == _Tile.id.park.playground.orange_B.railing)
			Playground_Railing_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.orange_B.frame);
		else if (Id == _Tile.id.park.playground.green_A.railing)
			Playground_Railing_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.green_A.frame);
		else if (Id == _Tile.id.park.playground.blue_A.railing)
				Playground_Railing_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.blue_A.frame);
		else if (Id == _Tile.id.park.playground.pink_A.railing)
			Playground_Railing_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.pink_A.frame);

		Playground_Railing_Set(Id);
	}

	/// <summary>
	/// Check_Same_Left_Loop and Check_Same_Right_Loop run before ts.temp.loop.x_Left._1 and
	/// x_Right._1 are read, and those values serve as the neighbour X index. Only row Y is tested.
	/// A match on a side sets that side's flag; a non-match leaves it as prepared.
	/// </summary>
	private void Playground_Railing_Check(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, int Id_Frame)
	{
		// check same left
		ts.Check_Same_Left_Loop(X);

		int Id_A = Tiles[ts.temp.loop.x_Left._1, Y, Depth].id;

		if (Id_A == Id || Id_A == Id_Frame)
			ts.temp.is_Same[ts.temp.x_Left] = true;

		// check same right
		ts.Check_Same_Right_Loop(X);

		Id_A = Tiles[ts.temp.loop.x_Right._1, Y, Depth].id;

		if (Id_A == Id || Id_A == Id_Frame)
			ts.temp.is_Same[ts.temp.x_Right] = true;
	}

	public void Playground_Railing_Slot(int Id)
	{
		ts.Same_Container(2);
		ts.Same_Slot_Horizontal();

		Playground_Railing_Set(Id);
	}

	private void Playground_Railing_Set(int Id)
	{
		// Uses the horizontal flags with a count of 2, the same call shape as the bench.
		ts.Sprite_Multi_Horizontal(Id, 2, _playground.sprite_Name.railing);

		// set playground color.
		Playground_Color(Id);
	}

	/*
	_|_x_|_
	x-x|x-x
	_|_x_|_

	_|_x_|_
	x-x|x-x
	_|_O_|
	*/

	// frame

	public bool Term_Playground_Frame(int Id)
	{
		if
		(
			Id == _Tile.id.park.playground.orange_B.frame ||
			Id == _Tile.id.park.playground.green_A.frame ||
			Id == _Tile.id.park.playground.blue_A.frame ||
			Id == _Tile.id.park.playground.pink_A.frame
		)
			return true;

		return false;
	}

	/// <summary>
	/// Order matters here. Base indices 4 and 5 are assigned before Playground_Frame_Check writes
	/// is_Same[base_Top] and is_Same[base_Bottom]. The collider is chosen after the check, because
	/// it reads the resulting flags.
	/// </summary>
	private void Playground_Frame(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// reset same container.
		ts.Same_Container(6);

		// same omni.
		ts.Same_Slot_Omni();

		// assert base joints.
		ts.temp.base_Top = 4;
		ts.temp.base_Bottom = 5;

		// check same above.
		if (Id == _Tile.id.park.playground.orange_B.frame)
			Playground_Frame_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.orange_B.railing);
		else if (Id == _Tile.id.park.playground.green_A.frame)
			Playground_Frame_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.green_A.railing);
		else if (Id == _Tile.id.park.playground.blue_A.frame)
			Playground_Frame_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.blue_A.railing);
		else if (Id == _Tile.id.park.playground.pink_A.frame)
			Playground_Frame_Check(Tiles, Depth, X, Y, Id, _Tile.id.park.playground.pink_A.railing);

		// based on if there a stair, or plank is above.
		if (Term_Playground_Frame_Collider_Empty() == true)
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
		else
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);

		// set sprites
		Playground_Frame_Set(Id);
	}

	/// <summary>
	/// True only when the frame is joined upward and neither sideways. Example: a frame with a
	/// match at Y + 1 and nothing to either side gets _Tile.collider.empty. A same-colour railing
	/// on its left sets x_Left, and the frame gets platform instead.
	/// </summary>
	private bool Term_Playground_Frame_Collider_Empty()
	{
		if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
			return true;

		return false;
	}

	/// <summary>
	/// Up is Y + 1 and down is Y - 1 here. Each side first tests for the same frame id and then
	/// falls back to a collider: a bottom border above, a top border or platform below, a right
	/// border on the left neighbour, a left border on the right neighbour. Only the vertical
	/// fallbacks also set a base flag, which Playground_Frame_Set uses to choose str_Base over
	/// str_Joint.
	/// </summary>
	private void Playground_Frame_Check(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, int Id_Railing)
	{
		// frame folows the rules of a block, for joints and sprite variation,

		// y top

		int Y_Up = Y + 1;

		if (mag.tile.Inside_World_Y(Y_Up) == true)
		{
			if (Tiles[X, Y_Up, Depth].id == Id)
				ts.temp.is_Same[ts.temp.y_Top] = true;

			// stair/block joint.
			else if (mag.tile.colliders[X, Y_Up][mag.tile._collider.border.bottom] == true)
			{
				// Both flags are set: the side counts as joined, and base_Top records that the
				// join came from a collider rather than from another frame.
				ts.temp.is_Same[ts.temp.y_Top] = true;
				ts.temp.is_Same[ts.temp.base_Top] = true;
			}
		}

		// y bottom

		int Y_Down = Y - 1;

		if (mag.tile.Inside_World_Y(Y_Down) == true)
		{
			if (Tiles[X, Y_Down, Depth].id == Id)
				ts.temp.is_Same[ts.temp.y_Bottom] = true;

			// wall/block/platform joint.
			else if (mag.tile.colliders[X, Y_Down][mag.tile._collider.border.top] == true || mag.tile.colliders[X, Y_Down][mag.tile._collider.platform] == true)
			{
				// The same pairing applies downward: a collider join sets base_Bottom, which later
				// selects str_Base.
				ts.temp.is_Same[ts.temp.y_Bottom] = true;
				ts.temp.is_Same[ts.temp.base_Bottom] = true;
			}
		}

		// x left

		ts.Check_Same_Left_Loop(X);

		// A same-colour railing to the side counts like another frame, mirroring
		// Playground_Railing_Check. The right side below repeats this with border.left.
		int Id_Name = Tiles[ts.temp.loop.x_Left._1, Y, Depth].id;

		// railing joint.
		if (Id_Name == Id || Id_Name == Id_Railing)
			ts.temp.is_Same[ts.temp.x_Left] = true;
		// wall joint.
		else if (mag.tile.colliders[ts.temp.loop.x_Left._1, Y][mag.tile._collider.border.right] == true)
			ts.temp.is_Same[ts.temp.x_Left] = true;

		// x right

		ts.Check_Same_Right_Loop(X);

		Id_Name = Tiles[ts.temp.loop.x_Right._1, Y, Depth].id;

		// railing joint.
		if (Id_Name == Id || Id_Name == Id_Railing)
			ts.temp.is_Same[ts.temp.x_Right] = true;
		// wall joint.
		else if (mag.tile.colliders[ts.temp.loop.x_Right._1, Y][mag.tile._collider.border.left] == true)
			ts.temp.is_Same[ts.temp.x_Right] = true;
	}

	/// <summary>
	/// Forces bottom, base_Bottom, left and right true and leaves top as prepared. If top is false,
	/// Playground_Frame_Set takes the bottom-left-right branch and appends str_Bottom, str_Base,
	/// then str_Left + str_Right.
	/// </summary>
	public void Playground_Frame_Slot(int Id)
	{
		// reset same container.
		ts.Same_Container(6);

		// same omni.
		ts.Same_Slot_Omni();

		// assert base joints.
		ts.temp.base_Top = 4;
		ts.temp.base_Bottom = 5;

		// we makt added sprites appear as same.
		ts.temp.is_Same[ts.temp.y_Bottom] = true;
		ts.temp.is_Same[ts.temp.base_Bottom] = true;
		ts.temp.is_Same[ts.temp.x_Left] = true;
		ts.temp.is_Same[ts.temp.x_Right] = true;

		// set sprites
		Playground_Frame_Set(Id);
	}

	/// <summary>
	/// The chain gives each of the sixteen combinations of the four flags its own branch. Base
	/// flags are read only after a vertical suffix: base_Top after str_Top, base_Bottom after
	/// str_Bottom. Suffixes are appended in the order shown, so top with right gives str_Top +
	/// str_Right and no base marker.
	/// </summary>
	private void Playground_Frame_Set(int Id)
	{
		// set sprite name.
		ts.Tile_Reset_Multi(Id, 2, _playground.sprite_Name.frame, true);

		// frame addaption depending if there is an y_top/y_bottom joint.

		// no y_top, y_bottom, x_Left or x_Right
		if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
			ts._String_Add_Array(str_Single);

		// y_top, and y_bottom, x_Left, x_Right
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
		{
			// A frame joined on all four sides consults only base_Bottom for its marker.
			ts._String_Add_Array(str_Middle);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);
		}

		// no y_Bottom, and no x_Left, x_Right

		// y top
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
		{
			ts._String_Add_Array(str_Top);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Top] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);
		}

		// y bottom
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
		{
			ts._String_Add_Array(str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);
		}

		// x left
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == false)
			ts._String_Add_Array(str_Left);
		// x right
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == true)
			ts._String_Add_Array(str_Right);

		// y top/bottom

		// y top, y bottom
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
		{
			// Top and bottom are appended separately here, each followed by its own marker from
			// base_Top and base_Bottom.
			ts._String_Add_Array(str_Top);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Top] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);

			ts._String_Add_Array(str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);
		}

		// y_Top, x left
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == false)
			ts._String_Add_Array(str_Top + str_Left);
		// y_Top, x_Right
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == true)
			ts._String_Add_Array(str_Top + str_Right);

		// y_Bottom, x_Left
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == false)
		{
			ts._String_Add_Array(str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);

			// str_Left comes after the marker, so the suffix order is bottom, marker, left.
			ts._String_Add_Array(str_Left);
		}

		// y_Bottom, x_Right

		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == true)
		{
			ts._String_Add_Array(str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);

			ts._String_Add_Array(str_Right);
		}

		// x_Left, x_Right
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
			ts._String_Add_Array(str_Left + str_Right);

		// y_Top, y_Bottom, x_Left
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == false)
		{
			// Here top and bottom go into one append, and only base_Bottom picks the marker that
			// follows.
			ts._String_Add_Array(str_Top + str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);

			ts._String_Add_Array(str_Left);
		}
		// y_Top, y_Bottom, x_Right
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == true)
		{
			ts._String_Add_Array(str_Top + str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);

			ts._String_Add_Array(str_Right);
		}
		// y_Top, x_Left, x_Right
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
			ts._String_Add_Array(str_Top + str_Left + str_Right);

		// y_Bottom, x_Left, x_Right
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
		{
			ts._String_Add_Array(str_Bottom);

			// base joint
			if (ts.temp.is_Same[ts.temp.base_Bottom] == false)
				ts._String_Add_Array(str_Joint);
			// base
			else
				ts._String_Add_Array(str_Base);

			ts._String_Add_Array(str_Left + str_Right);
		}

		// refresh sprite.
		ts._Sprites_Refresh();

		// set playground color.
		Playground_Color(Id);
	}

	//-------------------------------------------------

	// swing

	public bool Term_Swing(int Id)
	{
		// Swing ids are bounded by orange_B and black. Any id in that range counts as a swing
		// below.
		if (Id.Inside_Equal(_Tile.id.park.swing.orange_B, _Tile.id.park.swing.black) == true)
			return true;

		return false;
	}

	/// <summary>
	/// Only the tile at Y - 1 is tested, and any swing id counts there, not only the same colour.
	/// The result also sets interacts[_Tile.interact.swing]: a tile with a swing below gets false,
	/// and the lowest swing tile gets true. The step comes from mag.tile.tiles at the same
	/// position.
	/// </summary>
	private void Swing(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// reset same container.
		ts.Same_Container(2);

		// same vertical.
		ts.Same_Slot_Vertical();

		// check same below.
		int Y_Down = Y - 1;

		if (mag.tile.Inside_World_Y(Y_Down) == true && Term_Swing(Tiles[X, Y_Down, Depth].id) == true)
			ts.temp.is_Same[ts.temp.y_Bottom] = true;

		// colider
		if (ts.temp.is_Same[ts.temp.y_Bottom] == true)
			Tiles[X, Y, Depth].interacts[_Tile.interact.swing] = false;
		else
			Tiles[X, Y, Depth].interacts[_Tile.interact.swing] = true;

		// setup sprites
		Swing_Set(Id, mag.tile.tiles[X, Y, Depth].state.step);
	}

	/// <summary>
	/// Passes Step 1 without the check below. If the bottom flag stays clear, the rope gets Level
	/// 2, the seat gets str_Middle and a 1f Y shift.
	/// </summary>
	public void Swing_Slot(int Id)
	{
		// reset same container.
		ts.Same_Container(2);

		// same vertical.
		ts.Same_Slot_Vertical();

		// setup sprites
		Swing_Set(Id, 1);
	}

	/// <summary>
	/// Slot 0 is the rope and slot 1 the seat. A tile with a swing below draws only the rope with
	/// str_Top. The lowest tile draws the rope with str_Bottom and takes the rope level, seat
	/// suffix and seat Y shift from Step.
	/// </summary>
	private void Swing_Set(int Id, int Step)
	{
		// reset values and sprite names.
		ts.Tile_Reset_Multi(Id);

		// set sprite names.
		ts._Set_Sprite_Name(_swing.sprite_Name.rope, 0);
		ts._Set_Sprite_Name(_swing.sprite_Name.sit, 1);

		// sprites depending if there is no joint.

		// joint
		if (ts.temp.is_Same[ts.temp.y_Bottom] == true)
		{
			// With a swing below, only the rope slot is refreshed. The seat gets no suffix,
			// refresh or colour in this branch.
			ts._String_Add(str_Top, 0);

			// refresh sprite.
			ts._Sprite_Refresh(0);
		}
		// no joint
		else
		{
			ts._String_Add(str_Bottom, 0);

			// joint depth.

			// rope
			int Level = 0;

			// Steps 0 to 9 give levels 1,2,3,4,5,5,4,3,2,1, and steps 10 to 17 give
			// 2,3,4,5,5,4,3,2. Any other Step leaves Level at 0.
			if (Step == 0 || Step == 9)
				Level = 1;
			else if (Step == 1 || Step == 8 || Step == 10 || Step == 17)
				Level = 2;
			else if (Step == 2 || Step == 7 || Step == 11 || Step == 16)
				Level = 3;
			else if (Step == 3 || Step == 6 || Step == 12 || Step == 15)
				Level = 4;
			else if (Step == 4 || Step == 5 || Step == 13 || Step == 14)
				Level = 5;

			// The rope is refreshed with Level, while the seat refresh below uses 0.
			Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], Level);
			
			// sit
			if (Step == 0 || Step == 1 || Step == 8 || Step == 9 || Step == 10 || Step == 17)
				ts._String_Add(str_Middle, 1);
			// back 1
			else if (Step == 2 || Step == 3 || Step == 6 || Step == 7)
				ts._String_Add(str_Back + "_1", 1);
			// back 2
			else if (Step == 4 || Step == 5)
				ts._String_Add(str_Back + "_2", 1);
			// front 1
			else if (Step == 11 || Step == 12 || Step == 15 || Step == 16)
				ts._String_Add(str_Front + "_1", 1);
			// front 2
			else if (Step == 13 || Step == 14)
				ts._String_Add(str_Front + "_2", 1);

			// Steps 2 to 7 use back suffixes and 11 to 16 front ones. Steps 0, 1, 8, 9, 10 and 17
			// use str_Middle. The Y shift that follows equals Level - 1, so steps 0 and 9 get
			// none. Example: Step 13 gives Level 5, str_Front + "_2" and a 4f shift.
			Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], 0);

			// we change the y pos depending on if its at full back or front.
			// note: the values depend on the scale Y, thats why they are in powers of 4.

			// moves up
			if (Step == 1 || Step == 8 || Step == 10 || Step == 17)
				PosAddY(ts.temp._objects[1], 1f);
			// moves down
			else if (Step == 2 || Step == 7 || Step == 11 || Step == 16)
				PosAddY(ts.temp._objects[1], 2f);
			else if (Step == 3 || Step == 6 || Step == 12 || Step == 15)
				PosAddY(ts.temp._objects[1], 3f);
			// full
			else if (Step == 4 || Step == 5 || Step == 13 || Step == 14)
				PosAddY(ts.temp._objects[1], 4f);

			// Only group 1, the seat, is coloured, and only for the lowest swing tile.
			if (Id == _Tile.id.park.swing.orange_B)
				ts._Sprite_Color(_Palette._orange.b._3, 1);
			else if (Id == _Tile.id.park.swing.green_A)
				ts._Sprite_Color(_Palette._green.a._3, 1);
			else if (Id == _Tile.id.park.swing.blue_A)
				ts._Sprite_Color(_Palette._blue.a._2_5, 1);
			else if (Id == _Tile.id.park.swing.pink)
				ts._Sprite_Color(_Palette._pink.a._1_75, 1);
			else if (Id == _Tile.id.park.swing.brown_B_Light)
				ts._Sprite_Color(_Palette._brown.b._1, 1);
			else if (Id == _Tile.id.park.swing.brown_B)
				ts._Sprite_Color(_Palette._brown.b._2, 1);
			else if (Id == _Tile.id.park.swing.brown_B_Dark)
				ts._Sprite_Color(_Palette._brown.b._3, 1);
			else if (Id == _Tile.id.park.swing.white)
				ts._Sprite_Color(_Palette.white, 1);
			else if (Id == _Tile.id.park.swing.red)
				ts._Sprite_Color(_Palette.red, 1);
			else if (Id == _Tile.id.park.swing.black)
				ts._Sprite_Color(_Palette._grey._85, 1);
		}
	}

	//-------------------------------------------------

	/*
	_____|_x_|_____
	x_____|_x_|_____

	_____|_x_|_____
	x_____|_O_|_____
	*/

	// column

	private void Column_Set(int Id)
	{
		// set sprite names.
		ts.Tile_Reset_Multi(Id, 3, _column.sprite_Name);
		// The three sprites share the column name. Both the vertical and horizontal *_Set methods
		// call this first.
		ts.Sprite_Multi_Depth(3);
	}

	/// <summary>
	/// Vertical and horizontal ids of the same colour share one palette triple.
	/// </summary>
	private void Column_Color(int Id)
	{
		if (Id == _Tile.id.park.column.vertical.white || Id == _Tile.id.park.column.horizontal.white)
			ts._Sprite_Color(_Palette._grey._45, _Palette._grey._20, _Palette.white);
		else if (Id == _Tile.id.park.column.vertical.grey || Id == _Tile.id.park.column.horizontal.grey)
			ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40, _Palette._grey._20);
		else if (Id == _Tile.id.park.column.vertical.yellow || Id == _Tile.id.park.column.horizontal.yellow)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, _Palette._yellow._3);
		else if (Id == _Tile.id.park.column.vertical.orange_A || Id == _Tile.id.park.column.horizontal.orange_A)
			ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2, _Palette._orange.b._1_5);
		else if (Id == _Tile.id.park.column.vertical.pink_B || Id == _Tile.id.park.column.horizontal.pink_B)
			ts._Sprite_Color(_Palette._pink.b._2_5, _Palette._pink.b._2, _Palette._pink.b._1);
		else if (Id == _Tile.id.park.column.vertical.black || Id == _Tile.id.park.column.horizontal.black)
			ts._Sprite_Color(_Palette._grey._90, _Palette._grey._80, _Palette._grey._70);
	}

	// vertical

	public bool Term_Column_Vertical(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.park.column.vertical.white, _Tile.id.park.column.vertical.black) == true)
			return true;

		return false;
	}

	/// <summary>
	/// Follows the reset, slot, check, set order used by the bench, with vertical neighbours.
	/// </summary>
	private void Column_Vertical(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// reset same container.
		ts.Same_Container(2);

		// same vertical.
		ts.Same_Slot_Vertical();

		// check same above and below.
		ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

		// setup sprites
		Column_Vertical_Set(Id);
	}

	public void Column_Vertical_Slot(int Id)
	{
		// reset same container.
		ts.Same_Container(2);

		// same vertical.
		ts.Same_Slot_Vertical();

		// setup sprites
		Column_Vertical_Set(Id);
	}

	/// <summary>
	/// Only three suffixes are used: a lone column gets str_Single, a middle piece str_Middle, and
	/// both ends str_Top. The end with the top flag set and bottom clear reuses that name and flips
	/// the Y scale of objects 0 to 2 with scale_Y.Opposite(), matching the count of 3 in
	/// Column_Set.
	/// </summary>
	private void Column_Vertical_Set(int Id)
	{
		// setup sprites
		Column_Set(Id);
		
		// column variations depending if there is no above/below joint.

		// no above and no bellow
		if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false)
			ts._String_Add_Array(str_Single);
		// above and bellow
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true)
			ts._String_Add_Array(str_Middle);
		// above
		else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true)
			ts._String_Add_Array(str_Top);
		// bellow
		else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false)
		{
			ts._String_Add_Array(str_Top);

			// flip sprite upside down
			ScaleSetY(ts.temp._objects[0], ts.temp.scale_Y.Opposite());
			ScaleSetY(ts.temp._objects[1], ts.temp.scale_Y.Opposite());
			ScaleSetY(ts.temp._objects[2], ts.temp.scale_Y.Opposite());
		}

		// refresh sprite.
		ts._Sprites_Refresh();

		// set column color.
		Column_Color(Id);
	}

	/*
	_|_|_
	x_x_x
	*/

	// horizontal

	public bool Term_Column_Horizontal(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.park.column.horizontal.white, _Tile.id.park.column.horizontal.black) == true)
			return true;

		return false;
	}

	private void Column_Horizontal(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// reset same container.
		ts.Same_Container(2);

		// same horizontal.
		ts.Same_Slot_Horizontal();

		// check same left and right.
		ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

		// setup sprites
		Column_Horizontal_Set(Id);
	}

	public void Column_Horizontal_Slot(int Id)
	{
		// reset same container.
		ts.Same_Container(2);

		// same horizontal.
		ts.Same_Slot_Horizontal();

		// setup sprites
		Column_Horizontal_Set(Id);
	}

	/// <summary>
	/// Reuses the vertical suffixes. Both ends use str_Top, and the end with only a left neighbour
	/// flips the Y scale the same way as the vertical case.
	/// </summary>
	private void Column_Horizontal_Set(int Id)
	{
		// setup sprites
		Column_Set(Id);
		
		// column variations depending if there is no left/right joint.

		// no left and no right
		if (ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
			ts._String_Add_Array(str_Single);
		// left and right
		else if (ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
			ts._String_Add_Array(str_Middle);
		// right
		else if (ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == true)
			ts._String_Add_Array(str_Top);
		// left
		else if (ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == false)
		{
			ts._String_Add_Array(str_Top);

			// flip sprite upside down
			ScaleSetY(ts.temp._objects[0], ts.temp.scale_Y.Opposite());
			ScaleSetY(ts.temp._objects[1], ts.temp.scale_Y.Opposite());
			ScaleSetY(ts.temp._objects[2], ts.temp.scale_Y.Opposite());
		}

		// refresh sprite.
		ts._Sprites_Refresh();

		// set column color.
		Column_Color(Id);
	}

	//-------------------------------------------------

	// pinwheel

	public bool Term_Pinwheel(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.park.pinwheel.color, _Tile.id.park.pinwheel.pink) == true)
			return true;

		return false;
	}

	/// <summary>
	/// Writes sprite slot 0's name directly, without a container reset, then appends a colour
	/// suffix chosen by exact id. When toggle.state is not 1, the sprite refreshes at step 1 and no
	/// angle is set.
	/// </summary>
	private void Pinwheel(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// set sprite names.
		ts.temp.sprite_Names[0] = _pinwheel.sprite_Name;

		if (Id == _Tile.id.park.pinwheel.color)
			ts._String_Add(str_Color);
		else if (Id == _Tile.id.park.pinwheel.red)
			ts._String_Add(str_Red);
		else if (Id == _Tile.id.park.pinwheel.orange)
			ts._String_Add(str_Orange);
		else if (Id == _Tile.id.park.pinwheel.green)
			ts._String_Add(str_Green);
		else if (Id == _Tile.id.park.pinwheel.blue)
			ts._String_Add(str_Blue);
		else if (Id == _Tile.id.park.pinwheel.purple)
			ts._String_Add(str_Purple);
		else if (Id == _Tile.id.park.pinwheel.pink)
			ts._String_Add(str_Pink);
		
		// pinwheels turn when triggered.
		ts.temp.step = 1;
		
		// we check if the tile is oscillating and determain what step it is meant to be in.
		if (Tiles[X, Y, Depth].toggle.state == 1)
		{
			// The shared pinwheel animation step is folded into the range 1 to 3. Example:
			// animation step 7 gives 7 % 3 = 1, so step 1. Step 6 gives 0, which becomes 3.
			ts.temp.remain = ts.animation.types[ts.animation._id.pinwheel].step % 3;

			if (ts.temp.remain == 0)
				ts.temp.remain = 3;

			ts.temp.step = ts.temp.remain;

			// rotate
			ts.temp.angle = (ts.animation.types[ts.animation._id.pinwheel].step - 1) / 3 * 90.Opposite();
			// The angle above divides as integers before multiplying. Step 7 gives (7 - 1) / 3 = 2
			// and step 6 gives 5 / 3 = 1, each times 90.Opposite(). The angle therefore changes
			// once every three animation steps while the sprite step cycles 1, 2, 3.
			AngleSet(ts.temp._objects[0], ts.temp.angle);
		}

		// Uses 1 when the tile is not toggled, or the folded animation step otherwise.
		ts._Sprite_Refresh(ts.temp.step);
	}
}
