/*
 * Builds the layered sprite for a wine bottle paired with a flower or rose. The first temp slot
 * gets the flower or rose, raised by the bottle offset, and the next slot gets the bottle, tinted
 * white. Id predicates pick a colour suffix that is appended to each base sprite name.
 * Bottle_Combine and Bottle_Combine_Slot both call Bottle_Combine_Set and differ only in animation
 * step and position. Nested classes hold fixed sprite names and vertical offsets.
 */
using UnityEngine;

public partial class Tile_Sprite__Drink : MyBehaviour {

	/// <summary>
	/// True only for the five red rose ids, one for each bottle colour. The pink, yellow and white
	/// predicates below check the same five bottles.
	/// </summary>
	public bool Term_Bottle_Combine_Rose_Red(int Id) {
		if (
			Id==_Tile.id.drink.hide.bottle.wine.green_B_White.rose.red ||
			Id==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.red ||
			Id==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.red ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.red ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.red
		) {return true;}
		return false;
	}
	public bool Term_Bottle_Combine_Rose_Pink(int Id) {
		if (
			Id==_Tile.id.drink.hide.bottle.wine.green_B_White.rose.pink ||
			Id==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.pink ||
			Id==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.pink ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.pink ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.pink
		) {return true;}
		return false;
	}
	public bool Term_Bottle_Combine_Rose_Yellow(int Id) {
		if (
			Id==_Tile.id.drink.hide.bottle.wine.green_B_White.rose.yellow ||
			Id==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.yellow ||
			Id==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.yellow ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.yellow ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.yellow
		) {return true;}
		return false;
	}
	public bool Term_Bottle_Combine_Rose_White(int Id) {
		if (
			Id==_Tile.id.drink.hide.bottle.wine.green_B_White.rose.white ||
			Id==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.white ||
			Id==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.white ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.white ||
			Id==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.white
		) {return true;}
		return false;
	}
	private void Bottle_Combine(Tile__Manager.Tiles[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id) {
		Bottle_Combine_Set (Id, ts.animation.types [ts.animation._id.flower].step, X, Y); 
	}
	public void Bottle_Combine_Slot(int Id) {
		// With no grid position, slot views use step 1 at (0,0).
		Bottle_Combine_Set (Id, 1, 0, 0); 
	}
	public void Bottle_Combine_Set(int Id,int Step=1,int X=0,int Y=0) {
		// Runs before either slot is written, because the steps below only set names and suffixes
		// on temp slots.
		ts.Tile_Reset_Multi (Id,2,"",false);
		// o indexes the temp slot being filled: first the flower or rose, then the bottle after
		// Set moves it on.
		int o = 0;

		// Sprite / String
		if (Term_Bottle_Combine_Flower (Id)) {
			ts._Set_Sprite_Name (ts._combine._flower.sprite_Name, 0);	
			if (Term_Bottle_Combine_Flower_Single_Yellow (Id)) {ts._String_Add (str_Single+str_Yellow,0);}
			else if (Term_Bottle_Combine_Flower_Single_White (Id)) {ts._String_Add (str_Single+str_White,0);}
			else if (Term_Bottle_Combine_Flower_Single_Red (Id)) {ts._String_Add (str_Single+str_Red,0);}
			else if (Term_Bottle_Combine_Flower_Single_Green (Id)) {ts._String_Add (str_Single+str_Green,0);}
			else if (Term_Bottle_Combine_Flower_Single_Blue (Id)) {ts._String_Add (str_Single+str_Blue,0);}	
			else if (Term_Bottle_Combine_Flower_Step_2_Yellow (Id)) {ts._String_Add (str_Step+"_2"+str_Yellow,0);}
			else if (Term_Bottle_Combine_Flower_Step_2_White (Id)) {ts._String_Add (str_Step+"_2"+str_White,0);}
			else if (Term_Bottle_Combine_Flower_Step_2_Red (Id)) {ts._String_Add (str_Step+"_2"+str_Red,0);}
			else if (Term_Bottle_Combine_Flower_Step_2_Green (Id)) {ts._String_Add (str_Step+"_2"+str_Green,0);}
			else if (Term_Bottle_Combine_Flower_Step_2_Blue (Id)) {ts._String_Add (str_Step+"_2"+str_Blue,0);}	
			else if (Term_Bottle_Combine_Flower_Step_1_Yellow (Id)) {ts._String_Add (str_Step+"_1"+str_Yellow,0);}
			else if (Term_Bottle_Combine_Flower_Step_1_White (Id)) {ts._String_Add (str_Step+"_1"+str_White,0);}
			else if (Term_Bottle_Combine_Flower_Step_1_Red (Id)) {ts._String_Add (str_Step+"_1"+str_Red,0);}
			else if (Term_Bottle_Combine_Flower_Step_1_Green (Id)) {ts._String_Add (str_Step+"_1"+str_Green,0);}
			else if (Term_Bottle_Combine_Flower_Step_1_Blue (Id)) {ts._String_Add (str_Step+"_1"+str_Blue,0);}	
		} else if (Term_Bottle_Combine_Rose (Id)) {
			// Rose suffixes are only the colour, such as str_Pink, with no step part.
			ts._Set_Sprite_Name (ts._combine._rose.sprite_Name, 0);	
			if (Term_Bottle_Combine_Rose_Red (Id)) {ts._String_Add (str_Red,0);}
			else if (Term_Bottle_Combine_Rose_Pink (Id)) {ts._String_Add (str_Pink,0);}
			else if (Term_Bottle_Combine_Rose_Yellow (Id)) {ts._String_Add (str_Yellow,0);}
			else if (Term_Bottle_Combine_Rose_White (Id)) {ts._String_Add (str_White,0);}	 
		}

		// Lifts the flower or rose object by _bottle_Combine.position_Y, which is 8, whichever
		// sprite was chosen.
		PosAddY (ts.temp._objects[o], _bottle_Combine.position_Y);
		// Only single flowers pick an animation frame, from Flower_Step with X, Y and Step. Step
		// flowers and roses always use frame 0.
		if (Term_Bottle_Combine_Flower_Single (Id)) {
			int stepObj = ts._nature_Object.Flower_Step (X, Y, Step);
			Sprite_Refresh(ref ts.temp.sprites[o], ts.temp.sprite_Names[o],stepObj);
		} else {
			Sprite_Refresh(ref ts.temp.sprites[o], ts.temp.sprite_Names[o], 0);
		}
		Set (ref o, 1);

		// The bottle suffix spells out its colours. For example, Brown_B_Brown_A appends str_Brown
		// + str_B + str_Brown + str_A.
		ts._Set_Sprite_Name (_bottle.sprite_Name, o);
		if (Term_Bottle_Combine_Green_B_White (Id)) {
			ts._String_Add (str_Green+str_B+str_White, o);
		} else if (Term_Bottle_Combine_Brown_B_Brown_A (Id)) {
			ts._String_Add (str_Brown+str_B+str_Brown+str_A, o);
		} else if (Term_Bottle_Combine_Red_Dark_Brown_B (Id)) {
			ts._String_Add (str_Red+str_Dark+str_Brown+str_B, o);
		} else if (Term_Bottle_Combine_Yellow_Black (Id)) {
			ts._String_Add (str_Yellow+str_Black, o);
		} else if (Term_Bottle_Combine_Yellow_Black_White (Id)) {
			ts._String_Add (str_Yellow+str_Black+str_White, o);
		}
		Sprite_Refresh(ref ts.temp.sprites[o], ts.temp.sprite_Names[o], 0);
		// Only the bottle slot gets the white palette colour. The flower or rose keeps whatever
		// colour the reset left.
		ts._Sprite_Color (_Palette.white, o);
	}





	/// <summary>
	/// Base sprite names for each cup type, fixed at construction.
	/// </summary>
	public class _Cup {
		public Sprite_Name sprite_Name = new Sprite_Name();
		public class Sprite_Name {
			public readonly string mug = "Tile_Cup_Mug";
			public readonly string tea = "Tile_Cup_Tea";
			public readonly string eastern = "Tile_Cup_Eastern";
			public readonly string hot = "Tile_Cup_Hot";
			public readonly string glass_Long = "Tile_Cup_Glass_Long";
			public readonly string beer = "Tile_Cup_Beer";
			public readonly string glass_Wine = "Tile_Cup_Glass_Wine";
			public readonly string glass_Juice = "Tile_Cup_Glass_Juice";
		}
	}
	/// <summary>
	/// Vertical offsets for items combined with each cup, in the same way _Bottle_Combine's offset
	/// lifts the flower above.
	/// </summary>
	public class _Cup_Mug_Combine {
		public readonly int position_Y = 3;
	}
	public class _Cup_Tea_Combine {
		public readonly int position_Y = 2;
	}
	public class _Cup_Eastern_Combine {
		public readonly int position_Y = 2;
	}
	public class _Cup_Glass_Long_Combine {
		public readonly int position_Y = 3;
	}
	public class _Cup_Beer_Combine {
		public readonly int position_Y = 4;
	}
	public class _Cup_Glass_Wine_Combine {
		public readonly int position_Y = 3;
	}
	public class _Cup_Glass_Juice_Combine {
		public readonly int position_Y = 3;
	}
	public class _Bottle {
		/// <summary>
		/// Base name that Bottle_Combine_Set gives the bottle slot before adding the colour suffix.
		/// </summary>
		public readonly string sprite_Name = "Tile_Bottle_Wine";
	}
	public class _Bottle_Combine {
		/// <summary>
		/// The lift applied to the flower or rose object in Bottle_Combine_Set.
		/// </summary>
		public readonly int position_Y = 8;
	}
}
