/*
 * Picks and configures the sprite for a street-furniture tile: _Set tests the tile id against each
 * Term_ predicate in a fixed order and hands it to the first builder that matches. The builders
 * work through ts. Connecting pieces (pole and railings) first reset ts's comparison slots. They
 * then mark matching neighbours in ts.temp.is_Same, set the sprite name, append a suffix and
 * refresh. Multi-layer objects (lights, booths, hydrants, bins) build several sprite layers and
 * tint them by the exact colour id. Every builder sets the sprite name and any suffixes before its
 * refresh call.
 */
using UnityEngine;

public class Tile_Sprite__Street : MyBehaviour
{
	/// <summary>
	/// Gives world access here: a bounds check on Y and writing a tile's collider.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Shared sprite builder; every method writes its temp slots, name strings or colours, so calls
	/// for one tile must finish before the next tile starts.
	/// </summary>
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// Each of these holders only carries the fixed sprite name for one object kind.
	/// </summary>
	public _Traffic_Lights _traffic_Lights = new _Traffic_Lights();
	public _Traffic_Pole _traffic_Pole = new _Traffic_Pole();
	public _Railing _railing = new _Railing();
	public _Light _light = new _Light();
	public _Telephone_Booth _telephone_Booth = new _Telephone_Booth();
	public _Hydrant _hydrant = new _Hydrant();
	public _Bin _bin = new _Bin();

	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// The checks run in this order and the first true predicate wins; an id matched by none
		// still gets a plain refresh with no frame argument.
		if (Term_Traffic_Lights(Id))
			Traffic_Lights(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Traffic_Pole(Id))
			Traffic_Pole(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Railing_Standard(Id))
			Railing_Standard(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Railing_Left(Id))
			Railing_Left(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Railing_Right(Id))
			Railing_Right(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Light(Id))
			Light(Tiles, Depth, X, Y, I, J, Id);
		else if (Term_Telephone_Booth(Id))
			Telephone_Booth(Id);
		else if (Term_Hydrant(Id))
			Hydrant(Id);
		else if (Term_Bin(Id))
			Bin(Id);

		else
			ts._Sprite_Refresh();
	}


	public bool Term_Traffic_Lights(int Id)
	{
		if (Id == _Tile.id.street.traffic_Lights) return true;
		return false;
	}
	private void Traffic_Lights(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts._Set_Sprite_Name(_traffic_Lights.sprite_Name);

		// The toggle state of this tile decides between a fixed frame and the shared animation.
		int toggle_State = Tiles[X, Y, Depth].toggle.state;

		// States 0 to 3 show fixed frame state + 1, so state 2 shows frame 3; state 4 or higher
		// follows the current step of the shared traffic-light animation, so all such tiles show
		// the same frame.
		if (toggle_State < 4)
			ts._Sprite_Refresh(toggle_State + 1);
		else
			ts._Sprite_Refresh(ts.animation.types[ts.animation._id.traffic_Lights].step);
	}


	public bool Term_Traffic_Pole(int Id)
	{
		if (Id == _Tile.id.street.traffic_Pole) return true;
		return false;
	}
	private void Traffic_Pole(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Resets the comparison slots before new flags are written, so flags from the previous
		// tile do not carry over.
		ts.Same_Container();

		// Index 0 of is_Same records "same pole above" and index 1 records "traffic lights above".
		Set(ref ts.temp.y_Top, 0);
		Set(ref ts.temp.joint, 1);

		// Only the tile directly above matters; neighbours to the sides are never checked.
		int y_Top = Y + 1;
		// Guards the array read on the top row; if Y + 1 is outside the world, no flag is set
		// here.
		if (mag.tile.Inside_World_Y(y_Top))
		{
			int id = Tiles[X, y_Top, Depth].id;

			// A pole above takes the first branch, so a traffic light is only tested when the tile
			// above is not a pole.
			if (Id == id)
				True(ref ts.temp.is_Same[ts.temp.y_Top]);

			else if (Term_Traffic_Lights(id))
				True(ref ts.temp.is_Same[ts.temp.joint]);
		}

		// Only a pole with nothing connected on top is a platform; a pole under another pole or
		// under traffic lights gets an empty collider.
		if (ts.temp.is_Same[ts.temp.y_Top] || ts.temp.is_Same[ts.temp.joint])
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
		else
			mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);

		ts._Set_Sprite_Name(_traffic_Pole.sprite_Name);

		// Only a joint with traffic lights picks the top variant; a pole under another pole still
		// gets the bottom variant.
		if (!ts.temp.is_Same[ts.temp.joint])
			ts._String_Add(str_Bottom);

		else
			ts._String_Add(str_Top);

		ts._Sprite_Refresh();
	}


	public bool Term_Railing_Standard(int Id)
	{
		if (Id == _Tile.id.street.railing.standard) return true;
		return false;
	}
	private void Railing_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container();
		ts.Same_Slot_Horizontal();

		// Fills ts.temp.loop with the neighbour columns that are read just below.
		ts.Check_Same_Horizontal_Loop(X);

		// The left side joins a standard piece or a hidden left end; a right end on the left does
		// not count.
		int id = Tiles[ts.temp.loop.x_Left._1, Y, Depth].id;
		if (id == _Tile.id.street.railing.standard || id == _Tile.id.street.hide.railing.left)
			True(ref ts.temp.is_Same[ts.temp.x_Left]);

		// The right side joins a standard piece or a right end, the mirror of the left-side rule.
		id = Tiles[ts.temp.loop.x_Right._1, Y, Depth].id;
		if (id == _Tile.id.street.railing.standard || id == _Tile.id.street.railing.right)
			True(ref ts.temp.is_Same[ts.temp.x_Right]);

		ts._Set_Sprite_Name(_railing.sprite_Name);

		// Called only after both side flags are set, so the horizontal suffix comes from this
		// tile's neighbours.
		ts.name.Direction_Horizontal();
		ts._Sprite_Refresh();
	}


	public bool Term_Railing_Left(int Id)
	{
		if (Id == _Tile.id.street.hide.railing.left) return true;
		return false;
	}
	private void Railing_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container();
		ts.Same_Slot_Horizontal();

		ts.Check_Same_Left(Tiles, Depth, X, Y, I, J, Id);

		ts._Set_Sprite_Name(_railing.sprite_Name);

		// With no joined piece on its left this shows the left end cap; otherwise the plain middle
		// piece.
		if (!ts.temp.is_Same[ts.temp.x_Left]) ts._String_Add(str_Left);
		else ts._String_Add(str_Middle);

		ts._Sprite_Refresh();
	}


	public bool Term_Railing_Right(int Id)
	{
		if (Id == _Tile.id.street.railing.right) return true;
		return false;
	}
	private void Railing_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		ts.Same_Container();
		ts.Same_Slot_Horizontal();

		ts.Check_Same_Right(Tiles, Depth, X, Y, I, J, Id);

		ts._Set_Sprite_Name(_railing.sprite_Name);

		// With no joined piece on its right this shows the right end cap; otherwise the middle
		// piece.
		if (!ts.temp.is_Same[ts.temp.x_Right]) ts._String_Add(str_Right);
		else ts._String_Add(str_Middle);

		ts._Sprite_Refresh();
	}


	public bool Term_Light(int Id)
	{
		// Any id in the yellow group or the white group counts as a light.
		if (Term_Light_Yellow(Id) || Term_Light_White(Id))
			return true;

		return false;
	}
	public bool Term_Light_Yellow(int Id)
	{
		// The group runs from the black variant to the white variant, the bounds passed to
		// Inside_Equal.
		if (Inside_Equal(Id, _Tile.id.street.light.yellow.black, _Tile.id.street.light.yellow.white))
			return true;

		return false;
	}
	public bool Term_Light_White(int Id)
	{
		if (Inside_Equal(Id, _Tile.id.street.light.white.black, _Tile.id.street.light.white.white))
			return true;

		return false;
	}
	public void Light(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
	{
		// Whether the tile effect is on depends only on the row Y, through ts.effect.
		Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));
		// The tile's toggle state becomes Step, so it decides the on or off colours of the lamp
		// layer.
		Light_Set(Id, Tiles[X, Y, Depth].toggle.state);
	}
	public void Light_Slot(int Id)
	{
		// Slot previews always use step 1.
		Light_Set(Id, 1);
	}
	private void Light_Set(int Id, int Step = 1)
	{
		// Builds four layers: 0 is the standard back, 1 the standard front, 2 the light back and 3
		// the light front.
		ts.Tile_Reset_Multi(Id, 4, _light.sprite_Name);

		ts._String_Add(str_Standard + str_Back, 0);
		ts._String_Add(str_Standard + str_Front, 1);
		ts._String_Add(str_Light + str_Back, 2);
		ts._String_Add(str_Light + str_Front, 3);
		ts._Sprites_Refresh();


		// Body colours depend only on the colour variant, which the yellow and white groups share;
		// an id matching no branch keeps the colours it already had.
		if (Id == _Tile.id.street.light.yellow.black || Id == _Tile.id.street.light.white.black)
			ts._Sprite_Color(_Palette._grey._90, _Palette._grey._75);

		else if (Id == _Tile.id.street.light.yellow.orange_A || Id == _Tile.id.street.light.white.orange_A)
			ts._Sprite_Color(_Palette._orange.a._3_25, _Palette._orange.a._2);

		else if (Id == _Tile.id.street.light.yellow.orange_B || Id == _Tile.id.street.light.white.orange_B)
			ts._Sprite_Color(_Palette._orange.b._3_25, _Palette._orange.b._2);

		else if (Id == _Tile.id.street.light.yellow.green_B || Id == _Tile.id.street.light.white.green_B)
			ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25);

		else if (Id == _Tile.id.street.light.yellow.blue_B || Id == _Tile.id.street.light.white.blue_B)
			ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._1_75);

		else if (Id == _Tile.id.street.light.yellow.purple_B || Id == _Tile.id.street.light.white.purple_B)
			ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._1_75);

		else if (Id == _Tile.id.street.light.yellow.pink_B || Id == _Tile.id.street.light.white.pink_B)
			ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75);

		else if (Id == _Tile.id.street.light.yellow.white || Id == _Tile.id.street.light.white.white)
			ts._Sprite_Color(_Palette._grey._30, _Palette.white);


		// Only layer 2 is recoloured for the lamp, after the body colours, so it overrides them on
		// that layer.
		int array = 2;
		if (Term_Light_White(Id))
		{
			// A step equal to off gives greys; any other step, such as the default 1, gives the
			// lit white and grey.
			if (Step == off)
				ts._Sprite_Color(_Palette._grey._40, _Palette._grey._60, array);
			else
				ts._Sprite_Color(_Palette.white, _Palette._grey._30, array);
		}
		else if (Term_Light_Yellow(Id))
		{
			// A step equal to off gives dark yellows; any other step gives the lit yellow with
			// orange.
			if (Step == off)
				ts._Sprite_Color(_Palette._yellow._4, _Palette._yellow._5, array);
			else
				ts._Sprite_Color(_Palette.yellow, _Palette._orange.b._2_5, array);
		}
	}


	public bool Term_Telephone_Booth(int Id)
	{
		if (Inside_Equal(Id, _Tile.id.street.telephone_Booth.red, _Tile.id.street.telephone_Booth.white))
			return true;

		return false;
	}
	public void Telephone_Booth(int Id)
	{
		// Builds three layers, then tints them by the exact booth colour.
		ts.Sprite_Multi(Id, 3, _telephone_Booth.sprite_Name);

		if (Id == _Tile.id.street.telephone_Booth.red)
			ts._Sprite_Color(_Palette._red._2_75, _Palette._red._1_75);

		else if (Id == _Tile.id.street.telephone_Booth.orange_A)
			ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._1_75);

		else if (Id == _Tile.id.street.telephone_Booth.orange_B)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);

		else if (Id == _Tile.id.street.telephone_Booth.green_A)
			ts._Sprite_Color(_Palette._green.a._3_5, _Palette._green.a._2_5);

		else if (Id == _Tile.id.street.telephone_Booth.blue_B)
			ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_5);

		else if (Id == _Tile.id.street.telephone_Booth.purple_B)
			ts._Sprite_Color(_Palette._purple.b._2_25, _Palette._purple.b._1_5);

		else if (Id == _Tile.id.street.telephone_Booth.pink_B)
			ts._Sprite_Color(_Palette._pink.b._1_5, _Palette._pink.b._0_75);

		else if (Id == _Tile.id.street.telephone_Booth.brown_B)
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);

		else if (Id == _Tile.id.street.telephone_Booth.brown_A)
			ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._2);

		else if (Id == _Tile.id.street.telephone_Booth.black)
			ts._Sprite_Color(_Palette._grey._75, _Palette._grey._60);

		else if (Id == _Tile.id.street.telephone_Booth.white)
			ts._Sprite_Color(_Palette._grey._15, _Palette.white);

		// Runs after every colour branch, so layer 2 is always white whatever the booth colour.
		ts._Sprite_Color(_Palette.white, 2);
	}


	public bool Term_Hydrant(int Id)
	{
		if (Inside_Equal(Id, _Tile.id.street.hydrant.red, _Tile.id.street.hydrant.black))
			return true;

		return false;
	}
	public void Hydrant(int Id)
	{
		// Builds two layers; unlike the booth and the bin, no layer is overridden afterwards.
		ts.Sprite_Multi(Id, 2, _hydrant.sprite_Name);

		if (Id == _Tile.id.street.hydrant.red)
			ts._Sprite_Color(_Palette._red._2_5, _Palette._orange.a._3);

		else if (Id == _Tile.id.street.hydrant.orange_B)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);

		else if (Id == _Tile.id.street.hydrant.orange_A)
			ts._Sprite_Color(_Palette._orange.a._2_75, _Palette._orange.a._2);

		else if (Id == _Tile.id.street.hydrant.green_B)
			ts._Sprite_Color(_Palette._green.b._2_75, _Palette._green.b._2);

		else if (Id == _Tile.id.street.hydrant.blue_B)
			ts._Sprite_Color(_Palette._blue.b._2, _Palette._blue.b._1);

		else if (Id == _Tile.id.street.hydrant.purple_B)
			ts._Sprite_Color(_Palette._purple.b._2, _Palette._purple.b._1);

		else if (Id == _Tile.id.street.hydrant.pink_B)
			ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1);

		else if (Id == _Tile.id.street.hydrant.brown_B)
			ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1);

		else if (Id == _Tile.id.street.hydrant.grey)
			ts._Sprite_Color(_Palette._grey._50, _Palette._grey._30);

		else if (Id == _Tile.id.street.hydrant.black)
			ts._Sprite_Color(_Palette._grey._80, _Palette._grey._60);
	}


	public bool Term_Bin(int Id)
	{
		if (Inside_Equal(Id, _Tile.id.street.bin.orange_A, _Tile.id.street.bin.white))
			return true;

		return false;
	}
	public void Bin(int Id)
	{
		// Builds three layers; the colour branch below tints them by the bin's colour id.
		ts.Sprite_Multi(Id, 3, _bin.sprite_Name);

		if (Id == _Tile.id.street.bin.orange_A)
			ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.a._2);

		else if (Id == _Tile.id.street.bin.orange_B)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);

		else if (Id == _Tile.id.street.bin.red)
			ts._Sprite_Color(_Palette._red._2_5, _Palette._red._1_75);

		else if (Id == _Tile.id.street.bin.green_B)
			ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25);

		else if (Id == _Tile.id.street.bin.blue_B)
			ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75);

		else if (Id == _Tile.id.street.bin.pink_B)
			ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1);

		else if (Id == _Tile.id.street.bin.brown_B)
			ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);

		else if (Id == _Tile.id.street.bin.black)
			ts._Sprite_Color(_Palette._grey._75, _Palette._grey._65);

		else if (Id == _Tile.id.street.bin.white)
			ts._Sprite_Color(_Palette._grey._20, _Palette.white);

		// Layer 2 is always set to grey 80, after the colour branch.
		ts._Sprite_Color(_Palette._grey._80, 2);
	}


	/// <summary>
	/// Each holder only stores a readonly sprite name that its builder passes to ts.
	/// </summary>
	public class _Traffic_Lights
	{
		public readonly string sprite_Name = "Tile_Traffic_Lights";
	}

	public class _Traffic_Pole
	{
		public readonly string sprite_Name = "Tile_Traffic_Pole";
	}

	public class _Railing
	{
		public readonly string sprite_Name = "Tile_Street_Railing";
	}

	public class _Light
	{
		public readonly string sprite_Name = "Tile_Street_Light";
	}

	public class _Telephone_Booth
	{
		public readonly string sprite_Name = "Tile_Telephone_Booth";
	}

	public class _Hydrant
	{
		public readonly string sprite_Name = "Tile_Hydrant";
	}

	public class _Bin
	{
		public readonly string sprite_Name = "Tile_Street_Bin";
	}
}
