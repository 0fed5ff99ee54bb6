/*
 * Builds treasure-box tile sprites. _Set sends any id in the silver or golden box range to
 * Treasure_Box and otherwise only refreshes sprite 0 at frame 0. Treasure_Box_Set resets three
 * slots, names slot 0 by metal, slot 1 as back and slot 2 as front with an optional color suffix,
 * then refreshes all slots with one step. After that it tints slot 0 white and tints slot 1 by
 * color. The step is toggle state + 1, or fixed at 1 through Treasure_Box_Slot.
 */
using UnityEngine;

public class Tile_Sprite__Fantasy : MyBehaviour
{
	public Manager mag;
	public Tile_Sprite__Manager ts;
	public _Treasure_Box _treasure_Box = new _Treasure_Box();

	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		if (Term_Treasure_Box(Id)) 			{ Treasure_Box(Tiles, Depth, X, Y, I, J, Id);	}
		else								{ ts._Sprite_Refresh(0);						}
	}

	public bool Term_Treasure_Box(int Id)
	{
		// A box is any id inside either the silver range or the golden range.
		if	(Term_Treasure_Box_Silver(Id) ||
			 Term_Treasure_Box_Golden(Id)) 	{ return true; }
		return false;
	}
	                       /// <summary>
	                       /// The red and orange_B checks accept both metals, so a silver or golden
	                       /// box of those colors gets the same front suffix and tint.
	                       /// </summary>
	                       bool Term_Treasure_Box_Red(int Id)
	{
		if (Id == _Tile.id.fantasy.treasure_Box.silver
						.red || 	 
			Id == _Tile.id.fantasy.treasure_Box.golden
						.red)			{ return true; }
		return false;
	}
	                       bool Term_Treasure_Box_Orange_B(int Id)
	{
		if (Id == _Tile.id.fantasy.treasure_Box.silver
						 .orange_B||
			Id == _Tile.id.fantasy.treasure_Box.golden
						 .orange_B)		{ return true; }
		return false;
	}
	                       bool Term_Treasure_Box_Silver(int Id)
	{
		// Silver ids span brown_B through black, as judged by Inside_Equal.
		if (Id.Inside_Equal(	_Tile.id.fantasy.treasure_Box.silver
									.brown_B, 

							_Tile.id.fantasy.treasure_Box.silver
									 .black))		{ return true; }
		return false;
	}
	                       bool Term_Treasure_Box_Golden(int Id)
	{
		// Golden ids span red through orange_B, as judged by Inside_Equal.
		if (Id.Inside_Equal(	_Tile.id.fantasy.treasure_Box.golden
									.red, 

							_Tile.id.fantasy.treasure_Box.golden
									 .orange_B))					{ return true; }
		return false;
	}
	                void Treasure_Box(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Toggle state 0 gives frame 1 and state 1 gives frame 2.
		Treasure_Box_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
	}

	public void Treasure_Box_Slot(int Id)
	{
		Treasure_Box_Set(Id, 1);
	}
               void Treasure_Box_Set(int Id, int Step)
	{
		// Slot 2 gets a color suffix only for red or orange_B boxes; every other color keeps the
		// plain front name.
		ts.Tile_Reset_Multi(Id, 3, _treasure_Box.sprite_Name, false);

		if (Term_Treasure_Box_Silver(Id)) 										{ ts._String_Add(str_Silver, 0); }
		else if (Term_Treasure_Box_Golden(Id)) 									{ ts._String_Add(str_Golden, 0); }
																				  ts._String_Add(str_Back,   1);
																				  ts._String_Add(str_Front,  2);
		if (Term_Treasure_Box_Red(Id)) 											{ ts._String_Add(str_Red, 2); 			}
		else if (Term_Treasure_Box_Orange_B(Id)) 								{ ts._String_Add(str_Orange 
																					   + str_B, 2); 			}
		// Unlike the 3.5-inch disk, all three layers here follow the same step.
		ts._Sprites_Refresh(Step);
		ts._Sprite_Color(_Palette.white, 0);

		// a is the slot index of the color-tinted layer. Golden ids other than red and orange_B
		// match no branch and leave that slot untinted here.
		int a = 1;
		// Each color passes two palette values. Red and orange_B pair their color with white,
		// while the other colors pair two shades of the same color.
		if (Id == _Tile.id.fantasy.treasure_Box.silver.brown_B) 					{ ts._Sprite_Color(_Palette._brown	.b._2_75, _Palette._brown	.b._1,  a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.red ||
				 Id == _Tile.id.fantasy.treasure_Box.golden.red) 					{ ts._Sprite_Color(_Palette._red	. 		_2_5,	_Palette.white, a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.orange_B ||
				 Id == _Tile.id.fantasy.treasure_Box.golden.orange_B) 				{ ts._Sprite_Color(_Palette._orange	.b._3,  _Palette.white, a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.green_B) 				{ ts._Sprite_Color(_Palette._green	.b._4,  _Palette._green	.b._2,  a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.blue_B) 				{ ts._Sprite_Color(_Palette._blue	.b._3,  _Palette._blue	.b._1,  a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.purple_B) 				{ ts._Sprite_Color(_Palette._purple	.b._2_5,_Palette._purple.b._1,  a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.pink_B) 				{ ts._Sprite_Color(_Palette._pink	.b._2_5,_Palette._pink	.b._1,  a); }
		else if (Id == _Tile.id.fantasy.treasure_Box.silver.black) 					{ ts._Sprite_Color(_Palette._grey	._85,	_Palette._grey	._55,	a); }
	}

	public class _Treasure_Box
	{
		public readonly string sprite_Name = "Tile_Treasure_Box"
		;
	}
}
