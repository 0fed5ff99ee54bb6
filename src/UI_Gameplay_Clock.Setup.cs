using UnityEngine;

/// <summary>
/// The clock panel's set-up for the tile it was opened from (the other half of UI_Gameplay_Clock).
/// </summary>
public partial class UI_Gameplay_Clock
{
	/// <summary>
	/// Shows the face of the tile's shape (objs[type]: square for square clocks, circle for the
	/// others), colours its board and border as the tile draws them, and sets the hands to now.
	/// </summary>
	private void Setup(int Tile_id)
	{
		Tile_Sprite__Home__Object home_Object = mag.tile_Sprite._home_Object;

		if (home_Object.Term_Clock_Standard_Square(Tile_id))
			Set(ref type, _type.square);
		else
			Set(ref type, _type.circle);

		for (int i = 0; i < cls.objs.Length; i++)
			Active(cls.objs[i], i == type);

		// Board
		Color board = _Palette.white;
		if (home_Object.Term_Clock_Standard_Board_Yellow(Tile_id))
			board = _Palette._yellow._3;
		Sprite_Color(ref cls.board_Sprites[type, _sprite.board], board);

		// Border: the colours the tile's own sprite takes; a tile matching none keeps the prefab's.
		Color border = default(Color);
		bool is_Border = true;
		if (home_Object.Term_Clock_Standard_Border_Red(Tile_id)) border = _Palette.red;
		else if (home_Object.Term_Clock_Standard_Border_Orange_A(Tile_id)) border = _Palette._orange.a._3;
		else if (home_Object.Term_Clock_Standard_Border_Orange_B(Tile_id)) border = _Palette._orange.b._3;
		else if (home_Object.Term_Clock_Standard_Border_Green_A(Tile_id)) border = _Palette._green.a._3;
		else if (home_Object.Term_Clock_Standard_Border_Green_B(Tile_id)) border = _Palette._green.b._3;
		else if (home_Object.Term_Clock_Standard_Border_Blue(Tile_id)) border = _Palette._blue.b._3;
		else if (home_Object.Term_Clock_Standard_Border_Purple(Tile_id)) border = _Palette._purple.b._2;
		else if (home_Object.Term_Clock_Standard_Border_Pink(Tile_id)) border = _Palette._pink.b._2;
		else if (home_Object.Term_Clock_Standard_Border_Brown_B(Tile_id)) border = _Palette._brown.b._2;
		else if (home_Object.Term_Clock_Standard_Border_Grey(Tile_id)) border = _Palette._grey._50;
		else if (home_Object.Term_Clock_Standard_Border_Black(Tile_id)) border = _Palette._grey._95;
		else if (home_Object.Term_Clock_Standard_Border_White(Tile_id)) border = _Palette.white;
		else is_Border = false;

		if (is_Border)
		{
			Sprite_Color(ref cls.board_Sprites[type, _sprite.border.back], border);
			Sprite_Color(ref cls.board_Sprites[type, _sprite.border.middle], border);
			Sprite_Color(ref cls.board_Sprites[type, _sprite.border.front], border);
		}

		// Hands
		Zero(ref timer);
		Time_Get();
		Refresh_Time();
	}
}
