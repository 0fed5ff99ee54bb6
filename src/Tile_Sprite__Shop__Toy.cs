/*
 * Draws shop toy tiles by id. Predicates test whether an id falls in the whistle, bottle bubble,
 * light saber, laser gun or gacha ball id blocks. Drawing methods build the matching layered
 * sprite through the shared sprite manager ts and tint each layer from _Palette. _Set is the entry
 * point; it only checks the whistle block and sends any other id to a plain sprite refresh.
 * Whistle and Gacha_Ball set up the layers first, then colour layer 0 with a fixed base colour and
 * layer 1 with a tint chosen by exact id match.
 */
using UnityEngine;

public class Tile_Sprite__Shop__Toy : MyBehaviour
{
	public Manager mag;

	/// <summary>
	/// Sprite manager through which every sprite setup, string and colour call in this class is
	/// made.
	/// </summary>
	public Tile_Sprite__Manager ts;

	public _Whistle _whistle = new _Whistle();

	public _Gacha_Ball _gacha_Ball = new _Gacha_Ball();

	/// <summary>
	/// Holds the sprite name passed to Sprite_Multi in Whistle; the field is readonly, so it cannot
	/// be reassigned after construction.
	/// </summary>
	public class _Whistle
	{
		public readonly string sprite_Name = "Tile_Whistle";
	}

	/// <summary>
	/// Holds the sprite name passed to Tile_Reset_Multi in Gacha_Ball; the field is readonly like
	/// the whistle one.
	/// </summary>
	public class _Gacha_Ball
	{
		public readonly string sprite_Name = "Objects_Slot_Gacha_Ball";
	}

	public void _Set( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id )
	{
		if ( Term__Whistle( Id ) ) Whistle( Id );
		else ts._Sprite_Refresh( 0 );
	}

	/// <summary>
	/// True when Id lies in either the right-facing or the left-facing whistle block.
	/// </summary>
	public bool Term__Whistle( int Id )
	{
		if ( Term__Whistle__Direction__Right( Id ) || Term__Whistle__Direction__Left( Id ) ) return true;
		return false;
	}
	/// <summary>
	/// The grey and black ids serve as the two ends of the right-facing block, so a colour variant
	/// is recognised as a whistle only if its id sits between them.
	/// </summary>
	public bool Term__Whistle__Direction__Right( int Id )
	{
		if ( Id.Inside_Equal( _Tile.id.shop.toy.whistle.right.grey, _Tile.id.shop.toy.whistle.right.black ) ) return true;
		return false;
	}
	/// <summary>
	/// Left-facing counterpart, read from _Tile.id.shop.toy.hide.whistle.left rather than from a
	/// whistle.left path.
	/// </summary>
	public bool Term__Whistle__Direction__Left( int Id )
	{
		if ( Id.Inside_Equal( _Tile.id.shop.toy.hide.whistle.left.grey, _Tile.id.shop.toy.hide.whistle.left.black ) ) return true;
		return false;
	}

	/// <summary>
	/// Each colour predicate matches the same colour in both facings, so left and right whistles
	/// share one tint.
	/// </summary>
	public bool Term__Whistle__Color__Grey( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.grey || Id == _Tile.id.shop.toy.hide.whistle.left.grey ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Red( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.red || Id == _Tile.id.shop.toy.hide.whistle.left.red ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Orange_A( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.orange_A || Id == _Tile.id.shop.toy.hide.whistle.left.orange_A ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Orange_B( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.orange_B || Id == _Tile.id.shop.toy.hide.whistle.left.orange_B ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Yellow( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.yellow || Id == _Tile.id.shop.toy.hide.whistle.left.yellow ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Green_A( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.green_A || Id == _Tile.id.shop.toy.hide.whistle.left.green_A ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Green_B( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.green_B || Id == _Tile.id.shop.toy.hide.whistle.left.green_B ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Blue_A( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.blue_A || Id == _Tile.id.shop.toy.hide.whistle.left.blue_A ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Blue_B( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.blue_B || Id == _Tile.id.shop.toy.hide.whistle.left.blue_B ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Purple( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.purple || Id == _Tile.id.shop.toy.hide.whistle.left.purple ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Pink( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.pink || Id == _Tile.id.shop.toy.hide.whistle.left.pink ) return true;
		return false;
	}
	public bool Term__Whistle__Color__Black( int Id )
	{
		if ( Id == _Tile.id.shop.toy.whistle.right.black || Id == _Tile.id.shop.toy.hide.whistle.left.black ) return true;
		return false;
	}
	/// <summary>
	/// Sets up a two-layer whistle sprite from Id. It gives layer 0 a fixed grey _15 body and picks
	/// the tint for layer 1 by exact id.
	/// </summary>
	public void Whistle( int Id )
	{
		ts.Sprite_Multi( Id, 2, _whistle.sprite_Name, 0 );
		ts._Sprite_Color( _Palette._grey._15, 0 );

		// a is the tinted layer index. Each check below is an exact id match, so an id inside the
		// whistle block that matches none of them leaves layer 1 without a colour call here.
		int a = 1;
		if ( Term__Whistle__Color__Grey( Id ) )
			ts._Sprite_Color( _Palette._grey._30, a );
		else if ( Term__Whistle__Color__Red( Id ) )
			ts._Sprite_Color( _Palette._red._2_5, a );
		else if ( Term__Whistle__Color__Orange_A( Id ) )
			ts._Sprite_Color( _Palette._orange.a._2_5, a );
		else if ( Term__Whistle__Color__Orange_B( Id ) )
			ts._Sprite_Color( _Palette._orange.b._2, a );
		else if ( Term__Whistle__Color__Yellow( Id ) )
			ts._Sprite_Color( _Palette._yellow._3, a );
		else if ( Term__Whistle__Color__Green_A( Id ) )
			ts._Sprite_Color( _Palette._green.a._3, a );
		else if ( Term__Whistle__Color__Green_B( Id ) )
			ts._Sprite_Color( _Palette._green.b._3, a );
		else if ( Term__Whistle__Color__Blue_A( Id ) )
			ts._Sprite_Color( _Palette._blue.a._1_5, a );
		else if ( Term__Whistle__Color__Blue_B( Id ) )
			ts._Sprite_Color( _Palette._blue.b._2, a );
		else if ( Term__Whistle__Color__Purple( Id ) )
			ts._Sprite_Color( _Palette._purple.b._1_5, a );
		else if ( Term__Whistle__Color__Pink( Id ) )
			ts._Sprite_Color( _Palette._pink.a._1, a );
		else if ( Term__Whistle__Color__Black( Id ) )
			ts._Sprite_Color( _Palette._grey._70, a );
	}



	/// <summary>
	/// Range test bounded by the _color and white bubble ids, in the same Inside_Equal form as the
	/// whistle tests.
	/// </summary>
	public bool Term_Bottle_Bubble( int Id )
	{
		if ( Id.Inside_Equal( _Tile.id.shop.toy.bottle_Bubble._color, _Tile.id.shop.toy.bottle_Bubble.white ) ) return true;
		return false;
	}


	/// <summary>
	/// Range test bounded by the red and white light saber ids.
	/// </summary>
	public bool Term_Light_Saber( int Id )
	{
		if ( Id.Inside_Equal( _Tile.id.shop.toy.light_Saber.red, _Tile.id.shop.toy.light_Saber.white ) ) return true;
		return false;
	}


	/// <summary>
	/// Range test bounded by the red and white laser gun ids.
	/// </summary>
	public bool Term_Laser_Gun( int Id )
	{
		if ( Id.Inside_Equal( _Tile.id.shop.toy.laser_Gun.red, _Tile.id.shop.toy.laser_Gun.white ) ) return true;
		return false;
	}



	/// <summary>
	/// Range test bounded by the red and black gacha ball ids; Gacha_Ball colours by exact match
	/// within this block.
	/// </summary>
	public bool Term_Gacha_Ball( int Id )
	{
		if ( Id.Inside_Equal( _Tile.id.shop.toy.gacha.ball.red, _Tile.id.shop.toy.gacha.ball.black ) ) return true;
		return false;
	}
	/// <summary>
	/// Builds a three-layer gacha ball sprite. It labels layer 0 with str_White and layers 1 and 2
	/// with str_Color plus the back and front suffixes, then refreshes and colours the layers.
	/// </summary>
	public void Gacha_Ball( int Id )
	{
		ts.Tile_Reset_Multi( Id, 3, _gacha_Ball.sprite_Name );
		ts._String_Add( str_White, 0 ); ts._String_Add( str_Color + str_Back, 1 ); ts._String_Add( str_Color + str_Front, 2 );
		ts._Sprites_Refresh( 0 );

		ts._Sprite_Color( _Palette.white, 0 );

		// Layer 1 gets the two-colour overload, mostly steps _4 and _3 of one hue. Yellow borrows
		// orange.b._3 as its first colour, and purple, pink, grey and black use other steps. An id
		// in the block that matches no branch leaves layer 1 uncoloured here.
		int a = 1;
		if ( Id == _Tile.id.shop.toy.gacha.ball.red )
			ts._Sprite_Color( _Palette._red._4, _Palette._red._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.orange_A )
			ts._Sprite_Color( _Palette._orange.a._4, _Palette._orange.a._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.orange_B )
			ts._Sprite_Color( _Palette._orange.b._4, _Palette._orange.b._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.yellow )
			ts._Sprite_Color( _Palette._orange.b._3, _Palette._yellow._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.green_A )
			ts._Sprite_Color( _Palette._green.a._4, _Palette._green.a._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.green_B )
			ts._Sprite_Color( _Palette._green.b._4, _Palette._green.b._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.greenblue )
			ts._Sprite_Color( _Palette._greenblue._4, _Palette._greenblue._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.blue_A )
			ts._Sprite_Color( _Palette._blue.a._4, _Palette._blue.a._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.blue_B )
			ts._Sprite_Color( _Palette._blue.b._4, _Palette._blue.b._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.purple )
			ts._Sprite_Color( _Palette._purple.b._3, _Palette._purple.b._2_25, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.pink )
			ts._Sprite_Color( _Palette._pink.b._2_75, _Palette._pink.b._2, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.brown_B )
			ts._Sprite_Color( _Palette._brown.b._4, _Palette._brown.b._3, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.grey )
			ts._Sprite_Color( _Palette._grey._65, _Palette._grey._55, a );
		else if ( Id == _Tile.id.shop.toy.gacha.ball.black )
			ts._Sprite_Color( _Palette._grey._90, _Palette._grey._85, a );
	}
}
