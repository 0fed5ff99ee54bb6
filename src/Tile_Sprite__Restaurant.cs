/*
 * Picks and tints the sprites for restaurant tiles (outdoor menu boards, tables, sofas and beer
 * cases) from a tile id. _Set tests the id against each family's Term_ predicate in a fixed order
 * and hands it to that family's builder. Each builder calls ts.Tile_Reset_Multi to fill
 * ts.temp.sprite_Names, appends suffixes to those names, refreshes the sprites and then colors
 * each layer. Tables and front-facing sofas first record horizontal neighbour sameness through ts,
 * while their _Slot variants skip the grid check. An id that matches no family gets
 * ts._Sprite_Refresh(0).
 */
using UnityEngine;

public class Tile_Sprite__Restaurant : MyBehaviour {
	public Manager mag;
	/// <summary>
	/// All sprite state goes through ts: its temp.sprite_Names array is rebuilt on each builder
	/// call, and is_Same, x_Left and x_Right are read from it.
	/// </summary>
	public Tile_Sprite__Manager ts;

	/// <summary>
	/// Each nested class holds only a base sprite name; the layer, side and color suffixes are
	/// appended to it later.
	/// </summary>
	public _Menu_Outdoor _menu_Outdoor = new _Menu_Outdoor ();
	public class _Menu_Outdoor {
		public readonly string sprite_Name = "Tile_Menu_Outdoor";
	}

	public _Table _table = new _Table ();
	public class _Table {
		public readonly string sprite_Name = "Tile_Restaurant_Table";
	}

	public _Sofa _sofa = new _Sofa ();
	public class _Sofa {
		public readonly string sprite_Name = "Tile_Restaurant_Sofa";
	}

	public _Beer_Case _beer_Case = new _Beer_Case ();
	public class _Beer_Case {
		public readonly string sprite_Name = "Tile_Beer_Case";
	}

	/// <summary>
	/// The first matching predicate wins, so the order of these tests decides which builder handles
	/// an id. The grid, depth and position arguments are passed on only to Table and Sofa_Front,
	/// which need neighbours. Any other id, including an empty beer case, reaches the single-sprite
	/// refresh at the end.
	/// </summary>
	public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		if(Term_Menu_Outdoor (Id)){
			Menu_Outdoor (Id);
		}else if(Term_Table (Id)){
			Table (Tiles, Depth, X, Y, I, J, Id);
		}else if(Term_Sofa_Side (Id)){
			Sofa_Side (Id);
		}else if(Term_Sofa_Front (Id)){
			Sofa_Front (Tiles, Depth, X, Y, I, J, Id);
		}else if(Term_Beer_Case_Beer (Id)){
			Beer_Case_Beer (Id);
		}else{
			ts._Sprite_Refresh (0);
		}
	}

	/// <summary>
	/// True for twelve ids: three brown shades, each with a standard and a _color variant, and each
	/// of those with a left id from the hide group and a right id from the normal group.
	/// </summary>
	public bool Term_Menu_Outdoor(int Id){		
		if(Term_Menu_Outdoor_Standard (Id) || Term_Menu_Outdoor_Color (Id)){
			return true;
		}
		return false;
	}

	bool Term_Menu_Outdoor_Standard(int Id){		
		if(Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left 		|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left 	|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left 		|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right
		){
			return true;
		}
		return false;
	}

	bool Term_Menu_Outdoor_Color(int Id){		
		if(Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left 		|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left 	|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left		|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right
		){
			return true;
		}
		return false;
	}
	/// <summary>
	/// These three shade tests split the same twelve ids into groups of four, one per shade. They
	/// are used only to pick the layer 0 tint.
	/// </summary>
	bool Term_Menu_Outdoor_Color_Brown_B_Light(int Id){		
		if(Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left
			|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left
		){
			return true;
		}
		return false;
	}
	bool Term_Menu_Outdoor_Color_Brown_B_Middle(int Id){		
		if(Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left
			|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left
		){
			return true;
		}
		return false;
	}
	bool Term_Menu_Outdoor_Color_Brown_B_Dark(int Id){		
		if(Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left
			|| Id == _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right
			|| Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left
		){
			return true;
		}
		return false;
	}



	/// <summary>
	/// Builds two layers. Layer 1 gets str_Standard or str_Color, and standard is tested first. An
	/// id that matches neither keeps its base name, since this public method accepts any id. Every
	/// id that passes Term_Menu_Outdoor belongs to exactly one shade group, so a menu reached
	/// through _Set always gets a layer 0 tint.
	/// </summary>
	public void Menu_Outdoor(int Id){
		ts.Tile_Reset_Multi (Id, 2, _menu_Outdoor.sprite_Name, false);
		ts.Sprite_Multi_Depth (2);

		if(Term_Menu_Outdoor_Standard (Id)){
			String_Add (ref ts.temp.sprite_Names [1], str_Standard);
		} else if(Term_Menu_Outdoor_Color (Id)){
			String_Add (ref ts.temp.sprite_Names [1], str_Color);
		}			
		// Sprites are refreshed before coloring; the tints are then set per layer index.
		ts._Sprites_Refresh (0);
		if(Term_Menu_Outdoor_Color_Brown_B_Light (Id)){
			ts._Sprite_Color (_Palette._brown.b._2, 0);
		}else if(Term_Menu_Outdoor_Color_Brown_B_Middle(Id)){
			ts._Sprite_Color (_Palette._brown.b._3, 0);
		}else if(Term_Menu_Outdoor_Color_Brown_B_Dark(Id)){
			ts._Sprite_Color (_Palette._brown.b._4, 0);
		}
		// Layer 1 is always white, whatever the shade.
		ts._Sprite_Color (_Palette.white, 1);
	}



	/// <summary>
	/// A range test between the red and white table ids. An id inside the range that is not one of
	/// the nine ids named in Table_Set still becomes a table, but gets only the grey layer 0 tint.
	/// </summary>
	public bool Term_Table(int Id){
		if (MyExtension.Inside_Equal (Id, _Tile.id.restaurant.table.red, _Tile.id.restaurant.table.white)) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The neighbour state must be set before Table_Set runs, because Table_Set reads
	/// ts.temp.is_Same. Same_Container and Same_Slot_Horizontal come first, then
	/// Check_Same_Horizontal compares this cell with its neighbours in Tiles.
	/// </summary>
	void Table(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		Table_Set (Id);
	}

	/// <summary>
	/// Same as Table but with no grid check. is_Same holds whatever the two setup calls leave in
	/// it, so this suits a slot with no neighbouring tiles.
	/// </summary>
	public void Table_Slot(int Id){
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		Table_Set (Id);
	}

	/// <summary>
	/// Builds three layers: bottom, top back and top front.
	/// </summary>
	void Table_Set(int Id){
		ts.Tile_Reset_Multi (Id, 3, _table.sprite_Name, false);

		// The bottom suffix is added when either horizontal neighbour differs. For example, left
		// same and right different adds it, while a table with matching tiles on both sides keeps
		// the plain bottom name.
		if(!ts.temp.is_Same[ts.temp.x_Left] || !ts.temp.is_Same[ts.temp.x_Right]){
			String_Add (ref ts.temp.sprite_Names[0], str_Bottom);
		}
		String_Add (ref ts.temp.sprite_Names[1], str_Top + str_Back);
		String_Add (ref ts.temp.sprite_Names[2], str_Top + str_Front);
		// Only the two top names go through Direction_Horizontal; the bottom name does not.
		ts.name.Direction_Horizontal (ref ts.temp.sprite_Names[1]);
		ts.name.Direction_Horizontal (ref ts.temp.sprite_Names[2]);

		ts._Sprites_Refresh (0);

		// Layer 0 is always grey. a is the layer index given to the two-color overload for the
		// table top. A white table pairs grey 20 with white.
		ts._Sprite_Color (_Palette._grey._80, 0);
		int a = 1;
		if(Id == _Tile.id.restaurant.table.red){
			ts._Sprite_Color (_Palette._red._2_5, _Palette._red._1_75, a);
		}else if(Id == _Tile.id.restaurant.table.orange_B){
			ts._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._2, a);
		}else if(Id == _Tile.id.restaurant.table.green_A){
			ts._Sprite_Color (_Palette._green.a._3, _Palette._green.a._2, a);
		}else if(Id == _Tile.id.restaurant.table.green_B){
			ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._2, a);
		}else if(Id == _Tile.id.restaurant.table.blue_B){
			ts._Sprite_Color (_Palette._blue.b._2, _Palette._blue.b._1, a);
		}else if(Id == _Tile.id.restaurant.table.purple_B){
			ts._Sprite_Color (_Palette._purple.b._2, _Palette._purple.b._1, a);
		}else if(Id == _Tile.id.restaurant.table.pink_B){
			ts._Sprite_Color (_Palette._pink.b._1_75, _Palette._pink.b._0_75, a);
		}else if(Id == _Tile.id.restaurant.table.brown_B){
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, a);
		}else if(Id == _Tile.id.restaurant.table.white){
			ts._Sprite_Color (_Palette._grey._20, _Palette.white, a);
		}	
	}





	/// <summary>
	/// Same pattern as the table colors, with grey 85 on layer 0. Each Term_Sofa_Color_ test
	/// matches the right id, the hidden left id and the front id of one color, so side and front
	/// sofas share one palette.
	/// </summary>
	void Sofa_Color(int Id){
		ts._Sprite_Color (_Palette._grey._85, 0);
		int a = 1;
		if(Term_Sofa_Color_Red(Id)){
			ts._Sprite_Color (_Palette._red._2_5, _Palette._red._2, a);
		}else if(Term_Sofa_Color_Orange_B(Id)){
			ts._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._2, a);
		}else if(Term_Sofa_Color_Green_A(Id)){
			ts._Sprite_Color (_Palette._green.a._3, _Palette._green.a._2, a);
		}else if(Term_Sofa_Color_Green_B(Id)){
			ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._2, a);
		}else if(Term_Sofa_Color_Blue_B(Id)){
			ts._Sprite_Color (_Palette._blue.b._2_5, _Palette._blue.b._1_5, a);
		} else if(Term_Sofa_Color_Purple_B(Id)){
			ts._Sprite_Color (_Palette._purple.b._1_75, _Palette._purple.b._0_75, a);
		} else if(Term_Sofa_Color_Pink_B(Id)){
			ts._Sprite_Color (_Palette._pink.b._1_75, _Palette._pink.b._0_75, a);
		} else if(Term_Sofa_Color_Brown_B(Id)){
			ts._Sprite_Color (_Palette._brown.b._2_75, _Palette._brown.b._1_75, a);
		}else if(Term_Sofa_Color_White(Id)){
			ts._Sprite_Color (_Palette._grey._15, _Palette.white, a);
		}
	}

	public bool Term_Sofa_Color_Red(int Id){
		if(Id == _Tile.id.restaurant.sofa.red.right
			|| Id == _Tile.id.restaurant.hide.sofa.red.left		
			|| Id == _Tile.id.restaurant.sofa.red.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Orange_B(int Id){
		if(Id == _Tile.id.restaurant.sofa.orange_B.right
			|| Id == _Tile.id.restaurant.hide.sofa.orange_B.left		
			|| Id == _Tile.id.restaurant.sofa.orange_B.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Green_A(int Id){
		if(Id == _Tile.id.restaurant.sofa.green_A.right
			|| Id == _Tile.id.restaurant.hide.sofa.green_A.left		
			|| Id == _Tile.id.restaurant.sofa.green_A.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Green_B(int Id){
		if(Id == _Tile.id.restaurant.sofa.green_B.right
			|| Id == _Tile.id.restaurant.hide.sofa.green_B.left		
			|| Id == _Tile.id.restaurant.sofa.green_B.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Blue_B(int Id){
		if(Id == _Tile.id.restaurant.sofa.blue_B.right
			|| Id == _Tile.id.restaurant.hide.sofa.blue_B.left		
			|| Id == _Tile.id.restaurant.sofa.blue_B.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Purple_B(int Id){
		if(Id == _Tile.id.restaurant.sofa.purple_B.right
			|| Id == _Tile.id.restaurant.hide.sofa.purple_B.left		
			|| Id == _Tile.id.restaurant.sofa.purple_B.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Pink_B(int Id){
		if(Id == _Tile.id.restaurant.sofa.pink_B.right
			|| Id == _Tile.id.restaurant.hide.sofa.pink_B.left		
			|| Id == _Tile.id.restaurant.sofa.pink_B.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_Brown_B(int Id){
		if(Id == _Tile.id.restaurant.sofa.brown_B.right
			|| Id == _Tile.id.restaurant.hide.sofa.brown_B.left		
			|| Id == _Tile.id.restaurant.sofa.brown_B.front 
		){
			return true;
		}
		return false;
	}
	public bool Term_Sofa_Color_White(int Id){
		if(Id == _Tile.id.restaurant.sofa.white.right
			|| Id == _Tile.id.restaurant.hide.sofa.white.left		
			|| Id == _Tile.id.restaurant.sofa.white.front 
		){
			return true;
		}
		return false;
	}



	/// <summary>
	/// Right ids come from the normal sofa group and left ids from the hide group.
	/// </summary>
	public bool Term_Sofa_Side(int Id){
		if(Term_Sofa_Right (Id) || Term_Sofa_Left (Id)){
			return true;
		}
		return false;
	}

	bool Term_Sofa_Right(int Id){
		if(Id == _Tile.id.restaurant.sofa.red.right
		|| Id == _Tile.id.restaurant.sofa.orange_B.right
		|| Id == _Tile.id.restaurant.sofa.green_A.right
		|| Id == _Tile.id.restaurant.sofa.green_B.right
		|| Id == _Tile.id.restaurant.sofa.blue_B.right
		|| Id == _Tile.id.restaurant.sofa.purple_B.right
		|| Id == _Tile.id.restaurant.sofa.pink_B.right
		|| Id == _Tile.id.restaurant.sofa.brown_B.right
		|| Id == _Tile.id.restaurant.sofa.white.right
		){
			return true;
		}	
		return false;
	}

	bool Term_Sofa_Left(int Id){
		if(Id == _Tile.id.restaurant.hide.sofa.red.left
			|| Id == _Tile.id.restaurant.hide.sofa.orange_B.left
			|| Id == _Tile.id.restaurant.hide.sofa.green_A.left
			|| Id == _Tile.id.restaurant.hide.sofa.green_B.left
			|| Id == _Tile.id.restaurant.hide.sofa.blue_B.left
			|| Id == _Tile.id.restaurant.hide.sofa.purple_B.left
			|| Id == _Tile.id.restaurant.hide.sofa.pink_B.left
			|| Id == _Tile.id.restaurant.hide.sofa.brown_B.left
			|| Id == _Tile.id.restaurant.hide.sofa.white.left
		){
			return true;
		}	
		return false;
	}

	/// <summary>
	/// Side sofas skip the neighbour check that tables and front sofas do. The side suffix
	/// (str_Right or str_Left) goes onto every name through _String_Add_Array before the per-layer
	/// suffixes are added.
	/// </summary>
	public void Sofa_Side(int Id){
		ts.Tile_Reset_Multi (Id, 3, _sofa.sprite_Name, false);
		if(Term_Sofa_Right (Id)){
			ts._String_Add_Array (str_Right);
		} else if(Term_Sofa_Left (Id)){
			ts._String_Add_Array (str_Left);
		}
		// Unlike a table, the bottom suffix is added every time.
		String_Add (ref ts.temp.sprite_Names[0], str_Bottom);
		String_Add (ref ts.temp.sprite_Names[1], str_Top + str_Back);
		String_Add (ref ts.temp.sprite_Names[2], str_Top + str_Front);
		ts._Sprites_Refresh (0);
		Sofa_Color (Id);
	}
				
	/// <summary>
	/// Matches the nine front ids, one per sofa color.
	/// </summary>
	public bool Term_Sofa_Front(int Id){		
		if(Id == _Tile.id.restaurant.sofa.red.front
			|| Id == _Tile.id.restaurant.sofa.orange_B.front
			|| Id == _Tile.id.restaurant.sofa.green_A.front
			|| Id == _Tile.id.restaurant.sofa.green_B.front
			|| Id == _Tile.id.restaurant.sofa.blue_B.front
			|| Id == _Tile.id.restaurant.sofa.purple_B.front
			|| Id == _Tile.id.restaurant.sofa.pink_B.front
			|| Id == _Tile.id.restaurant.sofa.brown_B.front
			|| Id == _Tile.id.restaurant.sofa.white.front
		){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same setup order as Table: the neighbour state is recorded before Sofa_Front_Set builds the
	/// names.
	/// </summary>
	void Sofa_Front(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id){
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		Sofa_Front_Set (Id);
	}

	public void Sofa_Front_Slot(int Id){
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		Sofa_Front_Set (Id);
	}

	/// <summary>
	/// The base name gets str_Front, so front pieces use their own sprite set. All three names go
	/// through Direction_Horizontal_Array, while the table adjusts only its two top names.
	/// </summary>
	void Sofa_Front_Set(int Id){
		ts.Tile_Reset_Multi (Id, 3, _sofa.sprite_Name + str_Front, false);
		String_Add (ref ts.temp.sprite_Names[0], str_Bottom);
		String_Add (ref ts.temp.sprite_Names[1], str_Top + str_Back);
		String_Add (ref ts.temp.sprite_Names[2], str_Top + str_Front);
		ts.name.Direction_Horizontal_Array ();
		ts._Sprites_Refresh (0);
		Sofa_Color (Id);
	}



	/// <summary>
	/// Only the green and yellow beer ids count here. Empty-case ids match neither list, so _Set
	/// sends them to the fallback refresh.
	/// </summary>
	public bool Term_Beer_Case_Beer(int Id){
		if(Term_Beer_Case_Beer_Green (Id) || Term_Beer_Case_Beer_Yellow (Id)){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Each case color is a range from its empty id to its beer_Yellow id. That color's beer_Green
	/// id must lie inside the range, or a green-beer case gets no color suffix on layer 1.
	/// </summary>
	public bool Term_Beer_Case_Color_Red(int Id){
		if(MyExtension.Inside_Equal (Id, _Tile.id.restaurant.beer_Case.red.empty, _Tile.id.restaurant.beer_Case.red.beer_Yellow)){
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Color_Orange_B(int Id){
		if(MyExtension.Inside_Equal (Id, _Tile.id.restaurant.beer_Case.orange_B.empty, _Tile.id.restaurant.beer_Case.orange_B.beer_Yellow)){
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Color_Green_B(int Id){
		if(MyExtension.Inside_Equal (Id, _Tile.id.restaurant.beer_Case.green_B.empty, _Tile.id.restaurant.beer_Case.green_B.beer_Yellow)){
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Color_Blue_B(int Id){
		if(MyExtension.Inside_Equal (Id, _Tile.id.restaurant.beer_Case.blue_B.empty, _Tile.id.restaurant.beer_Case.blue_B.beer_Yellow)){
			return true;
		}
		return false;
	}
	public bool Term_Beer_Case_Beer_Green(int Id){
		if(Id == _Tile.id.restaurant.beer_Case.red.beer_Green
			|| Id == _Tile.id.restaurant.beer_Case.orange_B.beer_Green
			|| Id == _Tile.id.restaurant.beer_Case.green_B.beer_Green
			|| Id == _Tile.id.restaurant.beer_Case.blue_B.beer_Green
		){
			return true;
		}
		return false;
	}

	public bool Term_Beer_Case_Beer_Yellow(int Id){
		if(Id == _Tile.id.restaurant.beer_Case.red.beer_Yellow
			|| Id == _Tile.id.restaurant.beer_Case.orange_B.beer_Yellow
			|| Id == _Tile.id.restaurant.beer_Case.green_B.beer_Yellow
			|| Id == _Tile.id.restaurant.beer_Case.blue_B.beer_Yellow
		){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Two layers. The beer color goes through _String_Add with no index, and the case color goes
	/// on layer 1. For example, an orange_B yellow-beer case adds str_Yellow, then str_Orange +
	/// str_B on layer 1. Only layer 1 is tinted here (white); layer 0 gets no color call.
	/// </summary>
	public void Beer_Case_Beer(int Id){
		ts.Tile_Reset_Multi (Id, 2, _beer_Case.sprite_Name, true);
		if(Term_Beer_Case_Beer_Green (Id)){
			ts._String_Add (str_Green);
		}else if (Term_Beer_Case_Beer_Yellow (Id)){
			ts._String_Add (str_Yellow);
		}
		if(Term_Beer_Case_Color_Red (Id)){
			ts._String_Add (str_Red, 1);
		}else if (Term_Beer_Case_Color_Orange_B (Id)){
			ts._String_Add (str_Orange + str_B, 1);
		}else if (Term_Beer_Case_Color_Green_B (Id)){
			ts._String_Add (str_Green + str_B, 1);
		}else if (Term_Beer_Case_Color_Blue_B (Id)){
			ts._String_Add (str_Blue + str_B, 1);
		}
		ts._Sprites_Refresh (0);
		ts._Sprite_Color (_Palette.white, 1);
	}

}
