/*
 * Builds sprites for vehicle tiles. Each Term_ predicate tests whether an id falls in one
 * vehicle's group, and the matching builder sets up layers through ts. It then tints them by the
 * exact colour id. Bicycle and motorcycle reset four layers and add suffixes before
 * _Sprites_Refresh, and the car uses Sprite_Multi. An id with no colour branch keeps the colours
 * applied before the branch.
 */
using UnityEngine;

public class Tile_Sprite__Vehicle : MyBehaviour
{
	/// <summary>
	/// Like the street builder, every sprite change goes through ts.
	/// </summary>
	public Manager mag;
	public Tile_Sprite__Manager ts;
	public _Bicycle _bicycle = new _Bicycle();
	public _Motorcycle _motorcycle = new _Motorcycle();
	public _Car _car = new _Car();

	public bool Term_Bicycle(int Id)
	{
		if (Inside_Equal(Id, _Tile.id.vehicle.bicycle.red, _Tile.id.vehicle.bicycle.black))
			return true;

		return false;
	}
	public void Bicycle(int Id)
	{
		// Builds four layers; only the golden bicycle adds a yellow suffix to layer 2.
		ts.Tile_Reset_Multi(Id, 4, _bicycle.sprite_Name, true);

		if (Id == _Tile.id.vehicle.bicycle.golden)
			ts._String_Add(str_Yellow, 2);

		// Refreshes after the suffix is added, so the golden variant picks up its yellow layer.
		ts._Sprites_Refresh();
		// Sets a white base first; the colour branch below then overrides it for every listed id.
		ts._Sprite_Color(_Palette.white);

		if (Id == _Tile.id.vehicle.bicycle.red)
			Bicycle_Color(_Palette.red, _Palette._grey._85, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.orange_B)
			Bicycle_Color(_Palette._orange.b._3, _Palette._grey._85, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.blue_B)
			Bicycle_Color(_Palette._blue.b._3, _Palette._grey._85, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.yellow)
			Bicycle_Color(_Palette._yellow._3, _Palette._grey._85, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.green_Light)
			Bicycle_Color(_Palette._green.light, _Palette._grey._85, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.blue_Light)
			Bicycle_Color(_Palette._blue.light, _Palette._grey._85, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.purple_B)
			Bicycle_Color(_Palette._purple.b._2, _Palette._purple.b._2_5, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.pink_A)
			Bicycle_Color(_Palette._pink.a._2, _Palette._pink.a._1, _Palette._purple.b._2);

		else if (Id == _Tile.id.vehicle.bicycle.white)
			Bicycle_Color(_Palette._grey._15, _Palette.white, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.golden)
			Bicycle_Color(_Palette.white, _Palette._orange.b._2, _Palette._grey._85);

		else if (Id == _Tile.id.vehicle.bicycle.black)
			Bicycle_Color(_Palette._grey._80, _Palette._grey._85, _Palette._grey._85);
	}


	/// <summary>
	/// Passes the second colour before the first to ts, so for the red bicycle ts receives grey 85,
	/// then red, then grey 85, with 1 as the last argument.
	/// </summary>
	private void Bicycle_Color(Color Color_1, Color Color_2, Color Color_3)
	{
		ts._Sprite_Color(Color_2, Color_1, Color_3, 1);
	}


	public bool Term_Motorcycle(int Id)
	{
		if (Inside_Equal(Id, _Tile.id.vehicle.motorcycle.red, _Tile.id.vehicle.motorcycle.black))
			return true;

		return false;
	}
	public void Motorcycle(int Id)
	{
		ts.Tile_Reset_Multi(Id, 4, _motorcycle.sprite_Name, true);

		// Layer 2 gets the standard suffix and layer 3 yellow for every motorcycle except black,
		// which gets black and red instead.
		int @string = 2;
		if (Id != _Tile.id.vehicle.motorcycle.black)
			ts._String_Add(str_Standard, @string);
		else
			ts._String_Add(str_Black, @string);

		Set(ref @string, 3);
		if (Id != _Tile.id.vehicle.motorcycle.black)
			ts._String_Add(str_Yellow, @string);
		else
			ts._String_Add(str_Red, @string);

		ts._Sprites_Refresh();

		if (Id == _Tile.id.vehicle.motorcycle.red)
			ts._Sprite_Color(_Palette._red._4, _Palette.red);

		else if (Id == _Tile.id.vehicle.motorcycle.orange_A)
			ts._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3);

		else if (Id == _Tile.id.vehicle.motorcycle.yellow)
			ts._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3);

		else if (Id == _Tile.id.vehicle.motorcycle.green_B)
			ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3);

		else if (Id == _Tile.id.vehicle.motorcycle.blue_B)
			ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._2_75);

		else if (Id == _Tile.id.vehicle.motorcycle.purple_B)
			ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2);

		else if (Id == _Tile.id.vehicle.motorcycle.pink_A)
			ts._Sprite_Color(_Palette._pink.a._3, _Palette._pink.a._2);

		else if (Id == _Tile.id.vehicle.motorcycle.white)
			ts._Sprite_Color(_Palette._grey._40, _Palette.white);

		else if (Id == _Tile.id.vehicle.motorcycle.black)
			ts._Sprite_Color(_Palette._grey._95, _Palette._grey._85);


		// Runs after the body colours, so layer 2 is always white.
		Set(ref @string, 2);
		ts._Sprite_Color_Array(_Palette.white, @string);
	}


	public bool Term_Car(int Id)
	{
		// The car group runs from red to pink_A, the bounds passed to Inside_Equal; only four of
		// its ids have a colour branch.
		if (Inside_Equal(Id, _Tile.id.vehicle.car.red, _Tile.id.vehicle.car.pink_A))
			return true;

		return false;
	}
	public void Car(int Id)
	{
		ts.Sprite_Multi(Id, 4, _car.sprite_Name);

		if (Id == _Tile.id.vehicle.car.red)
			ts._Sprite_Color(_Palette._red._4, _Palette._red._3, _Palette._red._2);

		else if (Id == _Tile.id.vehicle.car.blue_B)
			ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._3, _Palette._blue.b._2);

		else if (Id == _Tile.id.vehicle.car.green_B)
			ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, _Palette._green.b._2);

		else if (Id == _Tile.id.vehicle.car.pink_A)
			ts._Sprite_Color(_Palette._pink.a._3, _Palette._pink.a._2, _Palette._pink.a._1);

		// Layer 3 is always white, set after the body colours.
		ts._Sprite_Color(_Palette.white, 3);
	}


	public class _Bicycle
	{
		public readonly string sprite_Name = "Objects_Slot_Bicycle";
	}

	public class _Motorcycle
	{
		public readonly string sprite_Name = "Objects_Slot_Motorcycle";
	}

	public class _Car
	{
		public readonly string sprite_Name = "Objects_Slot_Car";
	}
}
