/*
 * Chooses and colours the layered sprites for kitchen furniture tiles and their slot previews,
 * working entirely through the shared Tile_Sprite__Manager held in ts. _Set is the entry point: it
 * tests the tile id against each furniture family's Term_ predicate in a fixed order and hands off
 * to that family's builder, or refreshes frame 0 when nothing matches. Builders first reset or
 * name the layers in ts.temp, then append suffixes, refresh the sprites, and finally apply palette
 * colours, so a later colour call on a layer overrides an earlier one. Cooker and bottom-cupboard
 * builders also read neighbouring columns of the tile grid and raise flags in ts.temp.is_Same
 * before drawing.
 */
using UnityEngine;

public class Tile_Sprite__Home__Kitchen : MyBehaviour
{
	/// <summary>
	/// mag supplies the world width that the bottom-cupboard builders use to bring their X - 2 and
	/// X + 2 column lookups back into range.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Every builder here writes its layer names, sprites, colours and neighbour flags into
	/// ts.temp, so one tile's build has to finish before the next begins.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// Holders of the base sprite-name strings that the builders start from.
	/// </summary>
	public _Cooker _cooker = new _Cooker();
	public _Cupboard _cupboard = new _Cupboard();
	public _Refrigerator _refrigerator = new _Refrigerator();
	public _Microwave_Oven _microwave_Oven = new _Microwave_Oven();
	public _Broom _broom = new _Broom();
	public _Bin _bin = new _Bin();



	/// <summary>
	/// The order of these tests decides which builder runs. Hard brooms are not matched, because
	/// only Term_Broom_Sprite (soft or colour) is tested, so they fall through to the frame-0
	/// refresh along with any id outside the kitchen families.
	/// </summary>
	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if (Term_Cooker(Id)) { Cooker(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term_Cupboard_Bottom_Single(Id)) { Cupboard_Bottom_Single(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term_Cupboard_Bottom_Double(Id)) { Cupboard_Bottom_Double(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term_Refrigerator(Id)) { Refrigerator(Id); }
		else if (Term_Microwave_Oven(Id)) { Microwave_Oven(Tiles, Depth, X, Y, I, J, Id); }
		else if (Term_Broom_Sprite(Id)) { Broom(Id); }
		else if (Term_Bin(Id)) { Bin(Id); }
		else if (Term_Cupboard_Top(Id)) { Cupboard_Top(Id); }
		else { ts._Sprite_Refresh(0); }
	}



	/// <summary>
	/// Treats every id that Inside_Equal places between the kettle and pan ids as a cooker;
	/// Cooker_Set tells kettle, pot, wok and pan apart within that span.
	/// </summary>
	public bool Term_Cooker(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cooker.kettle, _Tile.id.home.kitchen.cooker.pan))
		{ return true; }
		return false;
	}
	/// <summary>
	/// Marks the left and right neighbours as joined when they are cookers too, then picks the fire
	/// animation step from this tile's toggle state and hands the drawing to Cooker_Set.
	/// </summary>
	void Cooker(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);

		{
			ts.Same_Slot_Horizontal();

			{
				// Check_Same_Horizontal_Loop(X) supplies ts.temp.loop.x_Left._1 and x_Right._1,
				// the neighbouring column indices read by the two checks below.
				ts.Check_Same_Horizontal_Loop(X);

				// A neighbour counts as joined only when its own id is in the cooker span; the
				// flags are only raised here, never lowered.
				if (Tiles[ts.temp.loop.x_Left._1, Y, Depth].id.Inside_Equal
					(_Tile.id.home.kitchen.cooker.kettle, _Tile.id.home.kitchen.cooker.pan))
				{ Active(ref ts.temp.is_Same[ts.temp.x_Left], true); }

				if (Tiles[ts.temp.loop.x_Right._1, Y, Depth].id.Inside_Equal
					(_Tile.id.home.kitchen.cooker.kettle, _Tile.id.home.kitchen.cooker.pan))
				{ Active(ref ts.temp.is_Same[ts.temp.x_Right], true); }
			}
		}

		// An off cooker (toggle state 0) shows fire frame 0; any other state takes the current
		// step of the gear animation type, so every lit cooker drawn in the same pass uses the
		// same step value.
		if (Tiles[X, Y, Depth].toggle.state == 0)
		{ Set(ref ts.temp.step, 0); }
		else
		{ Set(ref ts.temp.step, ts.animation.types[ts.animation._id.gear].step); }

		Cooker_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.temp.step);
	}
	/// <summary>
	/// Draws a cooker with no grid or neighbour lookups, fixed at toggle state 1 and animation step
	/// 1, which gives the light-blue button and the blue fire sprite.
	/// </summary>
	public void Cooker_Slot(int Id)
	{
		ts.Same_Container(2);

		{
			ts.Same_Slot_Horizontal();
		}

		Cooker_Set(Id, 1, 1);
	}
	/// <summary>
	/// Builds four layers: 0 stove, 1 button, 2 fire, 3 the utensil named by Id. The reset uses an
	/// empty base name, and each layer's name is then set outright by the _Set_Sprite_Name calls
	/// that follow.
	/// </summary>
	void Cooker_Set(int Id, int Toggle_State, int Animation_Step)
	{
		ts.Tile_Reset_Multi(Id, 4, string.Empty);

		ts._Set_Sprite_Name(_cooker.sprite_Name.stove, 0);
		ts._Set_Sprite_Name(_cooker.sprite_Name.button, 1);
		ts._Set_Sprite_Name(_cooker.sprite_Name.fire, 2);

		// Kettle, pot, wok and pan each pick their own utensil sprite; layer 3 is refreshed at
		// frame 0 and tinted white.
		if (Id == _Tile.id.home.kitchen.cooker.kettle)
		{ ts._Set_Sprite_Name(_cooker.sprite_Name.kettle, 3); }
		else if (Id == _Tile.id.home.kitchen.cooker.pot)
		{ ts._Set_Sprite_Name(_cooker.sprite_Name.pot, 3); }
		else if (Id == _Tile.id.home.kitchen.cooker.wok)
		{ ts._Set_Sprite_Name(_cooker.sprite_Name.wok, 3); }
		else if (Id == _Tile.id.home.kitchen.cooker.pan)
		{ ts._Set_Sprite_Name(_cooker.sprite_Name.pan, 3); }
		Sprite_Refresh(ref ts.temp.sprites[3], ts.temp.sprite_Names[3], 0);
		ts._Sprite_Color(_Palette.white, 3);

		// Only the stove name gets the horizontal-direction suffix from ts.name before its
		// refresh.
		ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[0]);
		Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
		ts._Sprite_Color(_Palette.white, 0);

		// Button colour by toggle state: 0 red, 1 light blue, 2 orange; Cooker_Slot passes 1 and
		// so gets light blue.
		if (Toggle_State == 0)
		{ Set(ref ts.temp._color, _Palette._red._3); }
		else if (Toggle_State == 1)
		{ Set(ref ts.temp._color, _Palette._blue.light); }
		else if (Toggle_State == 2)
		{ Set(ref ts.temp._color, _Palette._orange.b._3); }
		Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], 0);
		ts._Sprite_Color(ts.temp._color, 1);

		// The fire name gains str_Blue for state 1 or str_Yellow for state 2 and stays bare for
		// state 0, then is refreshed at the step the caller chose, for example step 0 for an off
		// cooker.
		if (Toggle_State == 1)
		{ ts.temp.sprite_Names[2] += str_Blue; }
		else if (Toggle_State == 2)
		{ ts.temp.sprite_Names[2] += str_Yellow; }
		Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Animation_Step);
		ts._Sprite_Color(_Palette.white, 2);
	}



	/// <summary>
	/// Maps a cupboard's colour family to a pair of palette colours, shared by kitchen bottom,
	/// kitchen top and toilet cupboards of either width; an id in no family makes no colour call at
	/// all.
	/// </summary>
	public void Cupboard_Color(int Id)
	{
		if (Term_Cupboard_Color_White(Id))
		{ ts._Sprite_Color(_Palette.white, _Palette._grey._30); }
		else if (Term_Cupboard_Color_Red(Id))
		{ ts._Sprite_Color(_Palette._red._2_5, _Palette._red._3_5); }
		else if (Term_Cupboard_Color_Green_A(Id))
		{ ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._4); }
		else if (Term_Cupboard_Color_Greenblue(Id))
		{ ts._Sprite_Color(_Palette._greenblue._2, _Palette._greenblue._3_5); }
		else if (Term_Cupboard_Color_Blue_A(Id))
		{ ts._Sprite_Color(_Palette._blue.a._3, _Palette._blue.a._4); }
		else if (Term_Cupboard_Color_Purple_B(Id))
		{ ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._2_25); }
		else if (Term_Cupboard_Color_Pink_A(Id))
		{ ts._Sprite_Color(_Palette._pink.a._1, _Palette._pink.a._2); }
		else if (Term_Cupboard_Color_Brown_A(Id))
		{ ts._Sprite_Color(_Palette._brown.a._1, _Palette._brown.a._2); }
		else if (Term_Cupboard_Color_Brown_B(Id))
		{ ts._Sprite_Color(_Palette._brown.b._1_5, _Palette._brown.b._2_5); }
	}
	/// <summary>
	/// Each colour predicate accepts the Inside_Equal span from single to _double in each of the
	/// three cupboard groups, so both widths of one colour map to the same pair.
	/// </summary>
	bool Term_Cupboard_Color_White(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.white.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.white.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.white.single,
			_Tile.id.home.kitchen.cupboard_Top.white._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.white.single,
			_Tile.id.home.toilet.cupboard.white._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Red(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.red.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.red.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.red.single,
			_Tile.id.home.kitchen.cupboard_Top.red._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.red.single,
			_Tile.id.home.toilet.cupboard.red._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Green_A(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.green_A.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.green_A.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.green_A.single,
			_Tile.id.home.kitchen.cupboard_Top.green_A._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.green_A.single,
			_Tile.id.home.toilet.cupboard.green_A._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Greenblue(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.greenblue.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.greenblue.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.greenblue.single,
			_Tile.id.home.kitchen.cupboard_Top.greenblue._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.greenblue.single,
			_Tile.id.home.toilet.cupboard.greenblue._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Blue_A(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.blue_A.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.blue_A.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.blue_A.single,
			_Tile.id.home.kitchen.cupboard_Top.blue_A._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.blue_A.single,
			_Tile.id.home.toilet.cupboard.blue_A._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Purple_B(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.purple_B.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.purple_B.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.purple_B.single,
			_Tile.id.home.kitchen.cupboard_Top.purple_B._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.purple_B.single,
			_Tile.id.home.toilet.cupboard.purple_B._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Pink_A(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.pink_A.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.pink_A.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.pink_A.single,
			_Tile.id.home.kitchen.cupboard_Top.pink_A._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.pink_A.single,
			_Tile.id.home.toilet.cupboard.pink_A._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Brown_A(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.brown_A.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.brown_A.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.brown_A.single,
			_Tile.id.home.kitchen.cupboard_Top.brown_A._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.brown_A.single,
			_Tile.id.home.toilet.cupboard.brown_A._double))
		{ return true; }

		return false;
	}
	bool Term_Cupboard_Color_Brown_B(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Bottom.brown_B.black.single,
			_Tile.id.home.kitchen.cupboard_Bottom.brown_B.black._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.kitchen.cupboard_Top.brown_B.single,
			_Tile.id.home.kitchen.cupboard_Top.brown_B._double))
		{ return true; }

		else if (Id.Inside_Equal
			(_Tile.id.home.toilet.cupboard.brown_B.single,
			_Tile.id.home.toilet.cupboard.brown_B._double))
		{ return true; }

		return false;
	}



	/// <summary>
	/// True for the nine single-width bottom cupboards, one per colour; the neighbour checks also
	/// use it to recognise adjacent cupboards.
	/// </summary>
	public bool Term_Cupboard_Bottom_Single(int Id)
	{
		if (Id == _Tile.id.home.kitchen.cupboard_Bottom.white.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.red.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.green_A.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.greenblue.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.blue_A.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.purple_B.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.pink_A.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.brown_A.black.single
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.brown_B.black.single
			)
		{ return true; }
		return false;
	}
	/// <summary>
	/// Joins to the left when the adjacent column holds a single cupboard or column X - 2 holds a
	/// double one, and to the right when the adjacent column holds either width; only the
	/// ts.temp.is_Same flags change before drawing.
	/// </summary>
	void Cupboard_Bottom_Single(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);

		ts.Same_Slot_Horizontal();

		// Check_Same_Left_Loop(X) supplies ts.temp.loop.x_Left._1, the adjacent column read next.
		ts.Check_Same_Left_Loop(X);
		int x = ts.temp.loop.x_Left._1;
		int id = Tiles[x, Y, Depth].id;
		if (Term_Cupboard_Bottom_Single(id))
		{ Active(ref ts.temp.is_Same[ts.temp.x_Left], true); }
		// X - 2 goes through Value_Loop with the world width before it indexes Tiles; without it,
		// X = 0 would index column -2.
		Set(ref ts.temp.loop.x_Left._2, X - 2); Value_Loop(ref ts.temp.loop.x_Left._2, mag.tile.world_Size.width);
		Set(ref x, ts.temp.loop.x_Left._2); Set(ref id, Tiles[x, Y, Depth].id);
		if (Term_Cupboard_Bottom_Double(id))
		{ Active(ref ts.temp.is_Same[ts.temp.x_Left], true); }

		// For a single cupboard the right-hand neighbour is the adjacent column from
		// Check_Same_Right_Loop, whatever that neighbour's width.
		ts.Check_Same_Right_Loop(X);
		Set(ref x, ts.temp.loop.x_Right._1); Set(ref id, Tiles[x, Y, Depth].id);
		if (Term_Cupboard_Bottom_Single(id)
			|| Term_Cupboard_Bottom_Double(id))
		{ Active(ref ts.temp.is_Same[ts.temp.x_Right], true); }

		Cupboard_Bottom_Single_Set(Id);
	}
	/// <summary>
	/// Draws with only the container and slot setup and no neighbour lookups, then runs the shared
	/// single-width build.
	/// </summary>
	public void Cupboard_Bottom_Single_Slot(int Id)
	{
		ts.Same_Container(2);

		ts.Same_Slot_Horizontal();

		Cupboard_Bottom_Single_Set(Id);
	}
	/// <summary>
	/// Three layers, all starting from the single bottom-cupboard name: 0 bottom back, 1 bottom
	/// front, 2 top, with only the top taking a horizontal-direction suffix. The grey call on layer
	/// 2 comes after Cupboard_Color, so layer 2 always ends grey whatever the family colours did.
	/// </summary>
	void Cupboard_Bottom_Single_Set(int Id)
	{
		ts.Tile_Reset_Multi(Id, 3, _cupboard.sprite_Name.bottom + str_Single, false);

		ts._String_Add(str_Bottom + str_Back, 0);
		ts._String_Add(str_Bottom + str_Front, 1);
		ts._String_Add(str_Top, 2);
		ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[2]);

		ts._Sprites_Refresh();

		Cupboard_Color(Id);
		ts._Sprite_Color(_Palette._grey._85, 2);
	}
	/// <summary>
	/// True for the nine double-width bottom cupboards, one per colour.
	/// </summary>
	public bool Term_Cupboard_Bottom_Double(int Id)
	{
		if (Id == _Tile.id.home.kitchen.cupboard_Bottom.white.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.red.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.green_A.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.greenblue.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.blue_A.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.purple_B.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.pink_A.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.brown_A.black._double
			|| Id == _Tile.id.home.kitchen.cupboard_Bottom.brown_B.black._double
			)
		{ return true; }
		return false;
	}
	/// <summary>
	/// Same left-hand rules as the single builder, but the right-hand neighbour is read at X + 2
	/// instead of the adjacent column; for X = 10, column 12 is passed through Value_Loop and then
	/// read.
	/// </summary>
	void Cupboard_Bottom_Double(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container(2);

		ts.Same_Slot_Horizontal();

		ts.Check_Same_Left_Loop(X);
		int x = ts.temp.loop.x_Left._1;
		int id = Tiles[x, Y, Depth].id;
		if (Term_Cupboard_Bottom_Single(id))
		{ Active(ref ts.temp.is_Same[ts.temp.x_Left], true); }
		Set(ref ts.temp.loop.x_Left._2, X - 2); Value_Loop(ref ts.temp.loop.x_Left._2, mag.tile.world_Size.width);
		Set(ref x, ts.temp.loop.x_Left._2); Set(ref id, Tiles[x, Y, Depth].id);
		if (Term_Cupboard_Bottom_Double(id))
		{ Active(ref ts.temp.is_Same[ts.temp.x_Left], true); }

		// X + 2 can pass the right edge, for example X = width - 1 gives width + 1, so it goes
		// through Value_Loop like X - 2.
		Set(ref ts.temp.loop.x_Right._2, X + 2); Value_Loop(ref ts.temp.loop.x_Right._2, mag.tile.world_Size.width);
		Set(ref x, ts.temp.loop.x_Right._2); Set(ref id, Tiles[x, Y, Depth].id);
		if (Term_Cupboard_Bottom_Single(id)
			|| Term_Cupboard_Bottom_Double(id))
		{ Active(ref ts.temp.is_Same[ts.temp.x_Right], true); }

		Cupboard_Bottom_Double_Set(Id);
	}
	/// <summary>
	/// Slot version: container and slot setup only, no neighbour lookups, then the shared
	/// double-width build.
	/// </summary>
	public void Cupboard_Bottom_Double_Slot(int Id)
	{
		ts.Same_Container(2);

		ts.Same_Slot_Horizontal();

		Cupboard_Bottom_Double_Set(Id);
	}
	/// <summary>
	/// Same layer layout and colouring order as the single build, starting from the double
	/// bottom-cupboard name.
	/// </summary>
	void Cupboard_Bottom_Double_Set(int Id)
	{
		ts.Tile_Reset_Multi(Id, 3, _cupboard.sprite_Name.bottom + str_Double, false);

		ts._String_Add(str_Bottom + str_Back, 0);
		ts._String_Add(str_Bottom + str_Front, 1);
		ts._String_Add(str_Top, 2);
		ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[2]);

		ts._Sprites_Refresh();

		Cupboard_Color(Id);
		ts._Sprite_Color(_Palette._grey._85, 2);
	}



	/// <summary>
	/// Top cupboards of either width count here; unlike bottom cupboards they are drawn with no
	/// neighbour lookups.
	/// </summary>
	public bool Term_Cupboard_Top(int Id)
	{
		if (Term_Cupboard_Top_Single(Id) || Term_Cupboard_Top_Double(Id))
		{ return true; }
		return false;
	}
	bool Term_Cupboard_Top_Single(int Id)
	{
		if (Id == _Tile.id.home.kitchen.cupboard_Top.white.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.red.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.green_A.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.greenblue.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.blue_A.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.purple_B.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.pink_A.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.brown_A.single
			|| Id == _Tile.id.home.kitchen.cupboard_Top.brown_B.single
			)
		{ return true; }
		return false;
	}
	bool Term_Cupboard_Top_Double(int Id)
	{
		if (Id == _Tile.id.home.kitchen.cupboard_Top.white._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.red._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.green_A._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.greenblue._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.blue_A._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.purple_B._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.pink_A._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.brown_A._double
			|| Id == _Tile.id.home.kitchen.cupboard_Top.brown_B._double
			)
		{ return true; }
		return false;
	}
	/// <summary>
	/// Two layers from the single or double top name at frame 0, then the family colours, with no
	/// grey override afterwards.
	/// </summary>
	public void Cupboard_Top(int Id)
	{
		if (Term_Cupboard_Top_Single(Id))
		{ ts.Sprite_Multi(Id, 2, _cupboard.sprite_Name.top + str_Single, 0); }
		else if (Term_Cupboard_Top_Double(Id))
		{ ts.Sprite_Multi(Id, 2, _cupboard.sprite_Name.top + str_Double, 0); }

		Cupboard_Color(Id);
	}



	/// <summary>
	/// Any id that Inside_Equal places between the white and blue_B refrigerator ids counts;
	/// Refrigerator colours six of them by exact match.
	/// </summary>
	public bool Term_Refrigerator(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.refrigerator.white,
			_Tile.id.home.kitchen.refrigerator.blue_B))
		{ return true; }
		return false;
	}
	/// <summary>
	/// Three layers: 0 bottom, 1 top back, 2 top front. The bottom is tinted dark grey, and the
	/// colour pair for Id is passed s = 1, the index of the top back layer.
	/// </summary>
	public void Refrigerator(int Id)
	{
		ts.Tile_Reset_Multi(Id, 3, _refrigerator.sprite_Name, false);

		ts._String_Add(str_Bottom, 0);
		ts._String_Add(str_Top + str_Back, 1);
		ts._String_Add(str_Top + str_Front, 2);

		ts._Sprites_Refresh();

		ts._Sprite_Color(_Palette._grey._85, 0);

		int s = 1;
		if (Id == _Tile.id.home.kitchen.refrigerator.white)
		{ ts._Sprite_Color(_Palette._grey._15, _Palette.white, s); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.grey)
		{ ts._Sprite_Color(_Palette._grey._50, _Palette._grey._35, s); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.black)
		{ ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75, s); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.red)
		{ ts._Sprite_Color(_Palette._red._2_5, _Palette._red._2, s); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.greenblue)
		{ ts._Sprite_Color(_Palette._greenblue._2_5, _Palette._greenblue._1_5, s); }
		else if (Id == _Tile.id.home.kitchen.refrigerator.blue_B)
		{ ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75, s); }
	}



	/// <summary>
	/// Any id that Inside_Equal places between the white and red microwave ids counts as a
	/// microwave.
	/// </summary>
	public bool Term_Microwave_Oven(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.microwave_Oven.white,
			_Tile.id.home.kitchen.microwave_Oven.red))
		{ return true; }
		return false;
	}
	/// <summary>
	/// Uses a single sprite named from the base plus a colour suffix, without calling
	/// Tile_Reset_Multi first. The frame is the toggle state plus one, so state 0 shows frame 1 and
	/// state 1 shows frame 2.
	/// </summary>
	void Microwave_Oven(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts._Set_Sprite_Name(_microwave_Oven.sprite_Name, 0);

		if (Id == _Tile.id.home.kitchen.microwave_Oven.white)
		{ ts._String_Add(str_White, 0); }
		else if (Id == _Tile.id.home.kitchen.microwave_Oven.red)
		{ ts._String_Add(str_Red, 0); }
		
		ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
	}



	/// <summary>
	/// Covers every broom, hard ones included; _Set tests Term_Broom_Sprite instead, so hard brooms
	/// never reach Broom.
	/// </summary>
	public bool Term_Broom(int Id)
	{
		if (Term_Broom_Hard(Id) || Term_Broom_Sprite(Id))
		{ return true; }
		return false;
	}
	/// <summary>
	/// Soft and colour brooms, the two kinds Broom can name and colour.
	/// </summary>
	public bool Term_Broom_Sprite(int Id)
	{
		if (Term_Broom_Soft(Id) || Term_Broom_Color(Id))
		{ return true; }
		return false;
	}
	/// <summary>
	/// Each broom predicate matches a pair of ids: the right-facing broom and its counterpart under
	/// hide.broom.left.
	/// </summary>
	public bool Term_Broom_Hard(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right.hard.brown_B
			|| Id == _Tile.id.home.kitchen.hide.broom.left.hard.brown_B)
		{ return true; }
		return false;
	}
	/// <summary>
	/// True for any of the four soft-broom colour combinations.
	/// </summary>
	public bool Term_Broom_Soft(int Id)
	{
		if (Term_Broom_Soft_Brown_B_Brown_B(Id)
			|| Term_Broom_Soft_Brown_B_Red(Id)
			|| Term_Broom_Soft_Yellow_Brown_B(Id)
			|| Term_Broom_Soft_Yellow_Black(Id))
		{ return true; }
		return false;
	}
	public bool Term_Broom_Soft_Brown_B_Brown_B(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B
			|| Id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Soft_Brown_B_Red(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right.soft.brown_B.red
			|| Id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Soft_Yellow_Brown_B(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B
			|| Id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Soft_Yellow_Black(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right.soft.yellow.black
			|| Id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black)
		{ return true; }
		return false;
	}
	/// <summary>
	/// True for any of the nine single-colour brooms.
	/// </summary>
	public bool Term_Broom_Color(int Id)
	{
		if (Term_Broom_Color_Red(Id)
			|| Term_Broom_Color_Orange(Id)
			|| Term_Broom_Color_Yellow(Id)
			|| Term_Broom_Color_Green(Id)
			|| Term_Broom_Color_Blue(Id)
			|| Term_Broom_Color_Purple(Id)
			|| Term_Broom_Color_Pink(Id)
			|| Term_Broom_Color_Black(Id)
			|| Term_Broom_Color_White(Id))
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Red(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.red
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.red)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Orange(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.orange
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.orange)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Yellow(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.yellow
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.yellow)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Green(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.green
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.green)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Blue(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.blue
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.blue)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Purple(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.purple
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.purple)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Pink(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.pink
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.pink)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_Black(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.black
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.black)
		{ return true; }
		return false;
	}
	public bool Term_Broom_Color_White(int Id)
	{
		if (Id == _Tile.id.home.kitchen.broom.right._color.white
			|| Id == _Tile.id.home.kitchen.hide.broom.left._color.white)
		{ return true; }
		return false;
	}
	/// <summary>
	/// Picks the soft or colour base name for three layers and refreshes them. Soft brooms then get
	/// three colours in one call, while colour brooms get a pair passed s = 1 and layer 0 set to
	/// _grey._95.
	/// </summary>
	public void Broom(int Id)
	{
		if (Term_Broom_Soft(Id))
		{ ts.Tile_Reset_Multi(Id, 3, _broom.sprite_Name.soft, true); }
		else if (Term_Broom_Color(Id))
		{ ts.Tile_Reset_Multi(Id, 3, _broom.sprite_Name._color, true); }

		ts._Sprites_Refresh();

		// The soft/colour test is repeated because naming and colouring are separate passes over
		// the same layers, with the refresh between them.
		if (Term_Broom_Soft(Id))
		{
			if (Term_Broom_Soft_Brown_B_Brown_B(Id))
			{ ts._Sprite_Color(_Palette._brown.b._2, _Palette._orange.b._2, _Palette._brown.b._2); }
			else if (Term_Broom_Soft_Brown_B_Red(Id))
			{ ts._Sprite_Color(_Palette._brown.b._2, _Palette._orange.b._2, _Palette._red._2_5); }
			else if (Term_Broom_Soft_Yellow_Brown_B(Id))
			{ ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, _Palette._brown.b._1); }
			else if (Term_Broom_Soft_Yellow_Black(Id))
			{ ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, _Palette._grey._85); }
		}
		else if (Term_Broom_Color(Id))
		{
			int s = 1;
			if (Term_Broom_Color_Red(Id))
			{ ts._Sprite_Color(_Palette.red, _Palette._red._1_5, s); }
			
			else if (Term_Broom_Color_Orange(Id))
			{ ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.b._2_5, s); }
			else if (Term_Broom_Color_Yellow(Id))
			{ ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, s); }
			
			else if (Term_Broom_Color_Green(Id))
			{ ts._Sprite_Color(_Palette._green.b._3, _Palette._green.light, s); }
			else if (Term_Broom_Color_Blue(Id))
			{ ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.light, s); }
			else if (Term_Broom_Color_Purple(Id))
			{ ts._Sprite_Color(_Palette._purple.b._2_75, _Palette._purple.light, s); }
			else if (Term_Broom_Color_Pink(Id))
			{ ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._0_75, s); }
			
			else if (Term_Broom_Color_Black(Id))
			{ ts._Sprite_Color(_Palette._grey._85, _Palette._brown.a._2_75, s); }
			else if (Term_Broom_Color_White(Id))
			{ ts._Sprite_Color(_Palette._grey._30, _Palette.white, s); }

			// Runs after whichever pair matched, so layer 0 ends grey for every colour broom.
			ts._Sprite_Color(_Palette._grey._95, 0);
		}
	}



	/// <summary>
	/// Any id that Inside_Equal places between the grey and brown_B bin ids counts as a bin.
	/// </summary>
	public bool Term_Bin(int Id)
	{
		if (Id.Inside_Equal
			(_Tile.id.home.kitchen.bin.grey,
			_Tile.id.home.kitchen.bin.brown_B))
		{ return true; }
		return false;
	}
	/// <summary>
	/// Three layers named outright: 0 back, 1 front, 2 bag. The colour pair follows Id among nine
	/// exact ids, and layer 2 is set grey last, so the bag always ends grey.
	/// </summary>
	public void Bin(int Id)
	{
		ts.Tile_Reset_Multi(Id, 3, string.Empty);

		ts._Set_Sprite_Name(_bin.sprite_Name.standard + str_Back, 0);
		ts._Set_Sprite_Name(_bin.sprite_Name.standard + str_Front, 1);
		ts._Set_Sprite_Name(_bin.sprite_Name.bag, 2);

		ts._Sprites_Refresh();

		if (Id == _Tile.id.home.kitchen.bin.grey)
		{ ts._Sprite_Color(_Palette._grey._70, _Palette._grey._60); }
		else if (Id == _Tile.id.home.kitchen.bin.red)
		{ ts._Sprite_Color(_Palette._red._2_5, _Palette._red._2); }
		else if (Id == _Tile.id.home.kitchen.bin.orange_A)
		{ ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2_25); }
		else if (Id == _Tile.id.home.kitchen.bin.orange_B)
		{ ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2_25); }
		else if (Id == _Tile.id.home.kitchen.bin.green_A)
		{ ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2); }
		else if (Id == _Tile.id.home.kitchen.bin.green_B)
		{ ts._Sprite_Color(_Palette._green.b._3_5, _Palette._green.b._3); }
		else if (Id == _Tile.id.home.kitchen.bin.blue_B)
		{ ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._2); }
		else if (Id == _Tile.id.home.kitchen.bin.pink_B)
		{ ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1); }
		else if (Id == _Tile.id.home.kitchen.bin.brown_B)
		{ ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._2); }
		ts._Sprite_Color(_Palette._grey._85, 2);
	}



	/// <summary>
	/// Cooker sprite names, one per fixed layer and one per utensil, which Cooker_Set uses as
	/// complete layer names.
	/// </summary>
	public class _Cooker
	{
		public Sprite_Name sprite_Name = new Sprite_Name();

		public class Sprite_Name
		{
			public readonly string stove = "Tile_Cooker_Stove";
			public readonly string button = "Tile_Cooker_Button";
			public readonly string fire = "Tile_Cooker_Fire";
			public readonly string kettle = "Tile_Cooker_Kettle";
			public readonly string pot = "Tile_Cooker_Pot";
			public readonly string wok = "Tile_Cooker_Wok";
			public readonly string pan = "Tile_Cooker_Pan";
		}
	}
	/// <summary>
	/// Base names that the cupboard builders extend with str_Single or str_Double and per-layer
	/// suffixes.
	/// </summary>
	public class _Cupboard
	{
		public Sprite_Name sprite_Name = new Sprite_Name();

		public class Sprite_Name
		{
			public readonly string bottom = "Tile_Cupboard_Bottom", top = "Tile_Cupboard_Top";
		}
	}
	/// <summary>
	/// Base name that Refrigerator extends with its per-layer suffixes.
	/// </summary>
	public class _Refrigerator
	{
		public readonly string sprite_Name = "Tile_Refrigerator";
	}
	/// <summary>
	/// Base name that Microwave_Oven extends with a colour suffix.
	/// </summary>
	public class _Microwave_Oven
	{
		public readonly string sprite_Name = "Tile_Microwave_Oven";
	}
	/// <summary>
	/// Base names for soft and colour brooms, chosen in Broom.
	/// </summary>
	public class _Broom
	{
		public Sprite_Name sprite_Name = new Sprite_Name();

		public class Sprite_Name
		{
			public readonly string soft = "Tile_Broom_Soft", _color = "Tile_Broom_Color";
		}
	}
	/// <summary>
	/// The standard name takes str_Back or str_Front for the two body layers; the bag name is used
	/// as it stands.
	/// </summary>
	public class _Bin
	{
		public Sprite_Name sprite_Name = new Sprite_Name();

		public class Sprite_Name
		{
			public readonly string standard = "Tile_Kitchen_Bin", bag = "Tile_Kitchen_Bin_Bag";
		}
	}
}
