/*
 * Chooses the sprites, suffixes, colours and tilt for entrance tiles: shoe racks, standing
 * umbrellas and umbrella racks holding an umbrella. _Set tests the tile Id against ranges in a
 * fixed order and sends it to one handler; an Id that matches none only gets ts._Sprite_Refresh.
 * Each handler first resets or creates sprites through ts, then writes names, refreshes, and
 * colours last, so all of them share the ts.temp sprites and objects. Shoe racks pick their
 * suffixes from the is_Same_2 grid held in ts.temp. Umbrella colouring compares against the
 * _umberlla.id values, and those only get their values when Init runs.
 */
using UnityEngine;

public class Tile_Sprite__Home__Entrance : MyBehaviour {
	public Manager mag;
	public Tile_Sprite__Manager ts;
	/// <summary>
	/// Holds the two base sprite names a shoe rack tile uses: frame goes on sprite 0 and shoes on
	/// sprite 1 in Shoe_Rack_Set, which then appends row and position suffixes to both.
	/// </summary>
	public class _Shoe_Rack{
		public Sprite_Name sprite_Name=new Sprite_Name();
		public class Sprite_Name{
			public readonly string frame="Tile_Shoe_Rack_Frame";
			public readonly string shoes="Tile_Shoe_Rack_Shoes";
		}
	}public _Shoe_Rack _shoe_Rack=new _Shoe_Rack();
	/// <summary>
	/// Groups the umbrella colour keys, base sprite names and the closed-umbrella tilt that the
	/// umbrella handlers below read.
	/// </summary>
	public class _Umberlla{
		public Id id=new Id();
		/// <summary>
		/// Colour keys, not tile ids: every field stays 0 until Init_Umberlla assigns it through
		/// Order. Umberlla_Color picks one of these keys, and Umberlla_Color_ compares the Id it is
		/// given against them.
		/// </summary>
		public class Id{
			public int red;
			public int orange_A,orange_B;
			public int yellow;
			public int green_A,green_B,greenblue;
			public int blue_A,blue_B;
			public int purple_B;
			public int pink_A;
			public int brown_A,brown_B;
			public int black,white;
		}
		public Sprite_Name sprite_Name=new Sprite_Name();
		public class Sprite_Name{
			/// <summary>
			/// Closed umbrellas use this name unchanged. Open ones append str_Right or str_Left,
			/// and the combined rack appends back/middle/front suffixes.
			/// </summary>
			public readonly string close="Tile_Umberlla_Close";
			public readonly string open="Tile_Umberlla_Open";
			public readonly string combine="Tile_Umberlla_Combine";
			public Rack rack=new Rack();
			/// <summary>
			/// Base names for sprite index 3 of a combined rack tile. Umberlla_Rack_Combine adds
			/// the frame or bucket colour suffix to them.
			/// </summary>
			public class Rack{
				public readonly string frame="Tile_Umberlla_Rack_Frame";
				public readonly string bucket="Tile_Umberlla_Rack_Bucket";
			}
		}
		public readonly int combine_Position_Y=3;
		public Close close=new Close();
		public class Close{
			/// <summary>
			/// Right-facing closed umbrellas are tilted by this value on every object. Left-facing
			/// ones are mirrored and get Opposite of it, so editing this value changes both sides
			/// together.
			/// </summary>
			public readonly float angle=-15;
		}
	}public _Umberlla _umberlla=new _Umberlla();
	/// <summary>
	/// Dispatches one tile by its Id. Only the shoe rack branch needs Tiles and the position
	/// arguments, because it is the only one that inspects the surrounding cells. The umbrella
	/// handlers use just the Id.
	/// </summary>
	public void _Set(Tile__Manager.Tiles[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id){
		#region ShoeRack
		// Shoe racks are tested first and return at once, so an Id in the shoe rack range never
		// reaches the umbrella tests.
		if(Term_Shoe_Rack(Id)){
			Shoe_Rack(Tiles,Depth,X,Y,I,J,Id);
			return;
		}
		#endregion ShoeRack
		#region Umberlla
		// Closed, open and combined umbrella tests run in this order, and the first match wins. A
		// combined rack Id must therefore lie outside both the close and the open ranges to be
		// drawn as a rack.
		if(Term_Umberlla_Close(Id)){Umberlla_Close(Id);return;}
		if(Term_Umberlla_Open(Id)){Umberlla_Open(Id);return;}
		if(Term_Umberlla_Rack_Combine(Id)){Umberlla_Rack_Combine(Id);return;}
		#endregion Umberlla
		// Reached only when no branch above matched. The Id gets no entrance-specific sprite
		// names, only the ts refresh.
		ts._Sprite_Refresh();
	}
	/// <summary>
	/// Must be called before any umbrella is coloured. Until then every _umberlla.id field is 0,
	/// and Umberlla_Color_ would match the red branch for every colour.
	/// </summary>
	public void Init(){
		#region Umberlla
		Init_Umberlla();
		#endregion Umberlla
	}

	/// <summary>
	/// Range test between brown_B_1 and pink. Any new shoe rack colour Id has to fall between these
	/// two bounds, or _Set will skip the shoe rack handler for it.
	/// </summary>
	public bool Term_Shoe_Rack(int Id){if(Inside_Equal(Id,_Tile.id.home.entrance.shoe_Rack.brown_B_1,_Tile.id.home.entrance.shoe_Rack.pink)){return true;}return false;}
	/// <summary>
	/// Fills ts.temp from the real map through ts.Check_Same_Ninebox before Shoe_Rack_Set reads
	/// is_Same_2. Without that call, the suffixes would come from whatever grid an earlier tile
	/// left behind.
	/// </summary>
	void Shoe_Rack(Tile__Manager.Tiles[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id){
		ts.Same_Container_Ninebox();
		ts.Same_Slot_Ninebox();
		ts.Check_Same_Ninebox(Tiles,Depth,X,Y,I,J,Id);
		Shoe_Rack_Set(Id);
	}
	/// <summary>
	/// Runs the same two ts setup calls as Shoe_Rack but skips ts.Check_Same_Ninebox. Shoe_Rack_Set
	/// therefore reads whatever is_Same_2 values ts.temp holds after those two calls, with no Tiles
	/// lookup.
	/// </summary>
	public void Shoe_Rack_Slot(int Id){
		ts.Same_Container_Ninebox();
		ts.Same_Slot_Ninebox();
		Shoe_Rack_Set(Id);
	}
	/// <summary>
	/// Builds a two-sprite shoe rack: frame at index 0 and shoes at index 1. It appends a row
	/// suffix first and a position suffix second, so a name reads base + Bottom/Top +
	/// Single/Middle/Left/Right. It then refreshes and colours the sprites.
	/// </summary>
	void Shoe_Rack_Set(int Id){
		ts.Tile_Reset_Multi(Id,2);
		ts._Set_Sprite_Name(_shoe_Rack.sprite_Name.frame);
		ts._Set_Sprite_Name(_shoe_Rack.sprite_Name.shoes,1);
		// Term_Shoe_Rack_Bottom decides the row. Every tile gets exactly one of str_Bottom or
		// str_Top, because the else covers all other cases.
		if(Term_Shoe_Rack_Bottom()){ts._String_Add_Array(str_Bottom);}else{ts._String_Add_Array(str_Top);}
		// The four branches cover every combination of the left and right middle cells, so exactly
		// one suffix is added. For example, left not same and right same gives str_Left, meaning
		// this tile is the left end of a row. Left same and right not same gives str_Right.
		if(     !ts.temp.is_Same_2
			[ts.temp.x_Left,ts.temp.y_Middle]
		&&!ts.temp.is_Same_2
			[ts.temp.x_Right,ts.temp.y_Middle]
		){ts._String_Add_Array(str_Single);
		}else
		if(      ts.temp.is_Same_2
			[ts.temp.x_Left,ts.temp.y_Middle]
		&& ts.temp.is_Same_2
			[ts.temp.x_Right,ts.temp.y_Middle]
		){ts._String_Add_Array(str_Middle);
		}else
		if(     !ts.temp.is_Same_2
			[ts.temp.x_Left,ts.temp.y_Middle]
		&& ts.temp.is_Same_2
			[ts.temp.x_Right,ts.temp.y_Middle]
		){ts._String_Add_Array(str_Left);
		}else
		if(      ts.temp.is_Same_2
			[ts.temp.x_Left,ts.temp.y_Middle]
		&&!ts.temp.is_Same_2
			[ts.temp.x_Right,ts.temp.y_Middle]
		){ts._String_Add_Array(str_Right);
		}
		// Refresh runs after both suffixes are added, so the sprites load the full names before
		// _Sprite_Color tints them.
		ts._Sprites_Refresh();
		// Each listed Id gets a pair of colours through ts._Sprite_Color. An Id inside the shoe
		// rack range but not listed here skips colouring and keeps whatever colour the sprites
		// already had.
		if(Id==_Tile.id.home.entrance.shoe_Rack.brown_B_1){
			ts._Sprite_Color(_Palette._brown.b._1,_Palette.white);
		}else
		if(Id==_Tile.id.home.entrance.shoe_Rack.brown_B_2){
			ts._Sprite_Color(_Palette._brown.b._2,_Palette.white);
		}else
		if(Id==_Tile.id.home.entrance.shoe_Rack.brown_B_3){
			ts._Sprite_Color(_Palette._brown.b._3,_Palette._grey._15);
		}else
		if(Id==_Tile.id.home.entrance.shoe_Rack.brown_B_4){
			ts._Sprite_Color(_Palette._brown.b._4,_Palette._grey._15);
		}else
		if(Id==_Tile.id.home.entrance.shoe_Rack.black){
			ts._Sprite_Color(_Palette._grey._85,_Palette._grey._15);
		}else
		if(Id==_Tile.id.home.entrance.shoe_Rack.white){
			ts._Sprite_Color(_Palette._grey._5,_Palette.white);
		}else
		if(Id==_Tile.id.home.entrance.shoe_Rack.pink){
			ts._Sprite_Color(_Palette._pink.a._1,_Palette.white);
		}
	}
	/// <summary>
	/// Returns true only when the top-middle cell is the same. In that case the side flags then
	/// decide: no side neighbours gives true at once, and each same side also needs its top corner.
	/// Example: left and right middle both same, top-middle same, top-left same, but top-right not
	/// same gives false, so the tile gets str_Top.
	/// </summary>
	bool Term_Shoe_Rack_Bottom(){
		if(ts.temp.is_Same_2[ts.temp.x_Middle,ts.temp.y_Top]){
			// These four cases split on the left and right middle cells exactly as in
			// Shoe_Rack_Set, so each layout has its own rule for the top corners.
			if(     !ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Middle]
				&&!ts.temp.is_Same_2[ts.temp.x_Right,ts.temp.y_Middle]
				){return true;
			}else
				if(      ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Middle]
				&& ts.temp.is_Same_2[ts.temp.x_Right,ts.temp.y_Middle]
				){if(ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Top]
					&&ts.temp.is_Same_2[ts.temp.x_Right,ts.temp.y_Top]
					){return true;
				}
			}else
				if(     !ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Middle]
				&& ts.temp.is_Same_2[ts.temp.x_Right,ts.temp.y_Middle]
				){if(ts.temp.is_Same_2[ts.temp.x_Right,ts.temp.y_Top]
					){return true;
				}
			}else
				if(      ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Middle]
				&&!ts.temp.is_Same_2[ts.temp.x_Right,ts.temp.y_Middle]
				){if(ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Top]
				){return true;}
			}
		}
		// Also reached when the top-middle cell is not the same, or when a required top corner is
		// missing.
		return false;
	}

	#region Umberlla
	/// <summary>
	/// Hands each colour key to Order together with one shared counter, in a fixed sequence. The
	/// values the keys receive therefore depend on this call order and on the counter's starting
	/// value.
	/// </summary>
	void Init_Umberlla(){
		// Starting value of the shared counter. Order receives it by reference for every key, so
		// any change it makes carries over from one key to the next.
		int order_Z=-1;
		Order(ref order_Z,ref _umberlla.id.red);
		Order(ref order_Z,ref _umberlla.id.orange_A);
		Order(ref order_Z,ref _umberlla.id.orange_B);
		Order(ref order_Z,ref _umberlla.id.yellow);
		Order(ref order_Z,ref _umberlla.id.green_A);
		Order(ref order_Z,ref _umberlla.id.green_B);
		Order(ref order_Z,ref _umberlla.id.greenblue);
		Order(ref order_Z,ref _umberlla.id.blue_A);
		Order(ref order_Z,ref _umberlla.id.blue_B);
		Order(ref order_Z,ref _umberlla.id.purple_B);
		Order(ref order_Z,ref _umberlla.id.pink_A);
		Order(ref order_Z,ref _umberlla.id.brown_A);
		Order(ref order_Z,ref _umberlla.id.brown_B);
		Order(ref order_Z,ref _umberlla.id.black);
		Order(ref order_Z,ref _umberlla.id.white);
	}

	/// <summary>
	/// Covers only free-standing closed and open umbrellas. Umbrellas inside a rack are tested by
	/// Term_Umberlla_Rack_Combine instead.
	/// </summary>
	public bool Term_Umberlla(int Id){if(Term_Umberlla_Close(Id)||Term_Umberlla_Open(Id)){return true;}return false;}
	/// <summary>
	/// Maps a tile Id to one colour key and colours three consecutive sprites: Start as back,
	/// Start+1 as middle, Start+2 as front. The caller must have at least Start+3 sprites in
	/// ts.temp.sprites. If no colour test matches the Id, no sprite is touched.
	/// </summary>
	void Umberlla_Color(int Id,int Start=0){
		if(Umberlla_Color_Red(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.red);}else
		if(Umberlla_Color_Orange_A(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.orange_A);}else
		if(Umberlla_Color_Orange_B(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.orange_B);}else
		if(Umberlla_Color_Yellow(Id)){
			Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.yellow);
		}else
		if(Umberlla_Color_Green_A(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.green_A);}else
		if(Umberlla_Color_Green_B(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.green_B);}else
		if(Umberlla_Color_Greenblue(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.greenblue);}else
		if(Umberlla_Color_Blue_A(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.blue_A);}else
		if(Umberlla_Color_Blue_B(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.blue_B);}else
		if(Umberlla_Color_Purple_B(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.purple_B);}else
		if(Umberlla_Color_Pink_A(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.pink_A);}else
		if(Umberlla_Color_Brown_A(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.brown_A);}else
		if(Umberlla_Color_Brown_B(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.brown_B);}else
		if(Umberlla_Color_Black(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.black);}else
		if(Umberlla_Color_White(Id)){Umberlla_Color_(ref ts.temp.sprites[Start],ref ts.temp.sprites[Start+1],ref ts.temp.sprites[Start+2],_umberlla.id.white);
		}
	}
	/// <summary>
	/// Takes the three sprites by reference and tints them for one colour key. Id here is a key
	/// from _umberlla.id, not a tile id.
	/// </summary>
	public void Umberlla_Color_(ref UISprite Sprite_Back,ref UISprite Sprite_Middle,ref UISprite Sprite_Front,int Id){
			// The back sprite gets _grey._95 before any key check, so it is tinted even when Id
			// matches no key.
			Sprite_Color(ref Sprite_Back,_Palette._grey._95);
			if(Id==_umberlla.id.red){
				Sprite_Color(ref Sprite_Middle,_Palette.red);
				Sprite_Color(ref Sprite_Front,_Palette._red._2);
			}else
			if(Id==_umberlla.id.orange_A){
				Sprite_Color(ref Sprite_Middle,_Palette._orange.a._3);
				Sprite_Color(ref Sprite_Front,_Palette._orange.a._2);
			}else
			if(Id==_umberlla.id.orange_B){
				Sprite_Color(ref Sprite_Middle,_Palette._orange.b._3);
				Sprite_Color(ref Sprite_Front,_Palette._orange.b._2);
			}else
			if(Id==_umberlla.id.yellow){
				// Yellow differs from the other colours: its front uses the _0_5 shade, while the
				// others use _1 or _2.
				Sprite_Color(ref Sprite_Middle,_Palette._yellow._3);
				Sprite_Color(ref Sprite_Front,_Palette._yellow._0_5);
			}else
			if(Id==_umberlla.id.green_A){
				Sprite_Color(ref Sprite_Middle,_Palette._green.a._3);
				Sprite_Color(ref Sprite_Front,_Palette._green.a._2);
			}else
			if(Id==_umberlla.id.green_B){
				Sprite_Color(ref Sprite_Middle,_Palette._green.b._3);
				Sprite_Color(ref Sprite_Front,_Palette._green.b._2);
			}else
			if(Id==_umberlla.id.greenblue){
				Sprite_Color(ref Sprite_Middle,_Palette._greenblue._2);
				Sprite_Color(ref Sprite_Front,_Palette._greenblue._1);
			}else
			if(Id==_umberlla.id.blue_A){
				Sprite_Color(ref Sprite_Middle,_Palette._blue.a._2);
				Sprite_Color(ref Sprite_Front,_Palette._blue.a._1);
			}else
			if(Id==_umberlla.id.blue_B){
				Sprite_Color(ref Sprite_Middle,_Palette._blue.b._2);
				Sprite_Color(ref Sprite_Front,_Palette._blue.b._1);
			}else
			if(Id==_umberlla.id.purple_B){
				Sprite_Color(ref Sprite_Middle,_Palette._purple.b._2);
				Sprite_Color(ref Sprite_Front,_Palette._purple.b._1);
			}else
			if(Id==_umberlla.id.pink_A){
				Sprite_Color(ref Sprite_Middle,_Palette._pink.a._2);
				Sprite_Color(ref Sprite_Front,_Palette._pink.a._1);
			}else
			if(Id==_umberlla.id.brown_A){
				Sprite_Color(ref Sprite_Middle,_Palette._brown.a._2);
				Sprite_Color(ref Sprite_Front,_Palette._brown.a._1);
			}else
			if(Id==_umberlla.id.brown_B){
				Sprite_Color(ref Sprite_Middle,_Palette._brown.b._3);
				Sprite_Color(ref Sprite_Front,_Palette._brown.b._2);
			}else
			if(Id==_umberlla.id.black){
				Sprite_Color(ref Sprite_Middle,_Palette._grey._85);
				Sprite_Color(ref Sprite_Front,_Palette._grey._75);
			}else
			if(Id==_umberlla.id.white){
				Sprite_Color(ref Sprite_Middle,_Palette._grey._30);
				Sprite_Color(ref Sprite_Front,_Palette.white);
		}
	}
	/// <summary>
	/// True for the red variant of each of the ten umbrella forms: closed right/left, open
	/// right/left, four rack frames and two buckets. Here the black-frame entry is read from the
	/// non-hide path, while in every other colour test that entry sits under hide.
	/// </summary>
	public bool Umberlla_Color_Red(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.red
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.red
		||Id==_Tile.id.home.entrance.umberlla.open.right.red
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.red
		||Id==_Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red
		){return true;}return false;
	}
	/// <summary>
	/// Same ten-form pattern as the red test, one method per colour. Adding a new umbrella form
	/// means adding its Id to every one of these methods, or that form stays uncoloured.
	/// </summary>
	public bool Umberlla_Color_Orange_A(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.orange_A
		||Id==_Tile.id.home.entrance.umberlla.open.right.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_A
		){return true;}return false;
	}
	public bool Umberlla_Color_Orange_B(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.orange_B
		||Id==_Tile.id.home.entrance.umberlla.open.right.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_B
		){return true;}return false;
	}
	public bool Umberlla_Color_Yellow(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.yellow
		||Id==_Tile.id.home.entrance.umberlla.open.right.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.yellow
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.yellow
		){return true;}return false;
	}
	public bool Umberlla_Color_Green_A(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.green_A
		||Id==_Tile.id.home.entrance.umberlla.open.right.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_A
		){return true;}return false;
	}
	public bool Umberlla_Color_Green_B(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.green_B
		||Id==_Tile.id.home.entrance.umberlla.open.right.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_B
		){return true;}return false;
	}
	public bool Umberlla_Color_Greenblue(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.greenblue
		||Id==_Tile.id.home.entrance.umberlla.open.right.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.greenblue
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.greenblue
		){return true;}return false;
	}
	public bool Umberlla_Color_Blue_A(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.blue_A
		||Id==_Tile.id.home.entrance.umberlla.open.right.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_A
		){return true;}return false;
	}
	public bool Umberlla_Color_Blue_B(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.blue_B
		||Id==_Tile.id.home.entrance.umberlla.open.right.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_B
		){return true;}return false;
	}
	public bool Umberlla_Color_Purple_B(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.purple_B
		||Id==_Tile.id.home.entrance.umberlla.open.right.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.purple_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.purple_B
		){return true;}return false;
	}
	public bool Umberlla_Color_Pink_A(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.pink_A
		||Id==_Tile.id.home.entrance.umberlla.open.right.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.pink_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.pink_A
		){return true;}return false;
	}
	public bool Umberlla_Color_Brown_A(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.brown_A
		||Id==_Tile.id.home.entrance.umberlla.open.right.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_A
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_A
		){return true;}return false;
	}
	public bool Umberlla_Color_Brown_B(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.brown_B
		||Id==_Tile.id.home.entrance.umberlla.open.right.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_B
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_B
		){return true;}return false;
	}
	public bool Umberlla_Color_Black(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.black
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.black
		||Id==_Tile.id.home.entrance.umberlla.open.right.black
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.black
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.black
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.black
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.black
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.black
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.black
		){return true;}return false;
	}
	/// <summary>
	/// The last colour tested in Umberlla_Color. An Id that also matched an earlier test never
	/// reaches this one.
	/// </summary>
	public bool Umberlla_Color_White(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.close.right.white
		||Id==_Tile.id.home.entrance.hide.umberlla.close.left.white
		||Id==_Tile.id.home.entrance.umberlla.open.right.white
		||Id==_Tile.id.home.entrance.hide.umberlla.open.left.white
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white
		||Id==_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white
		){return true;}return false;
	}

	/// <summary>
	/// Each side is a range from its red Id to its white Id. All closed colours of one side must
	/// therefore sit between those two bounds.
	/// </summary>
	public bool Term_Umberlla_Close(int Id){if(Term_Umberlla_Close_Right(Id)||Term_Umberlla_Close_Left(Id)){return true;}return false;}
	bool Term_Umberlla_Close_Right(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.umberlla.close.right.red,_Tile.id.home.entrance.umberlla.close.right.white)){return true;}return false;
	}
	bool Term_Umberlla_Close_Left(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.close.left.red,_Tile.id.home.entrance.hide.umberlla.close.left.white)){return true;}return false;
	}
	/// <summary>
	/// Creates three objects named with the closed sprite. Both directions tilt every object in
	/// ts.temp._objects, but only the left variant also mirrors object 0 with an X scale of -1.
	/// Colour is applied last, on sprites 0 to 2.
	/// </summary>
	public void Umberlla_Close(int Id){
		ts.Sprite_Multi(Id,3,_umberlla.sprite_Name.close);
		if(Term_Umberlla_Close_Right(Id)){
			AngleSet_Array(ts.temp._objects,_umberlla.close.angle);
		}else if(Term_Umberlla_Close_Left(Id)){
			ScaleSetX(ts.temp._objects[0],-1);
			AngleSet_Array(ts.temp._objects,Opposite(_umberlla.close.angle));
		}
		Umberlla_Color(Id);
	}
	/// <summary>
	/// Like the closed test: right and left each form a red-to-white range, and either match is
	/// enough.
	/// </summary>
	public bool Term_Umberlla_Open(int Id){if(Term_Umberlla_Open_Right(Id)||Term_Umberlla_Open_Left(Id)){return true;}return false;}
	bool Term_Umberlla_Open_Right(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.umberlla.open.right.red,_Tile.id.home.entrance.umberlla.open.right.white)){return true;}return false;
	}
	bool Term_Umberlla_Open_Left(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.open.left.red,_Tile.id.home.entrance.hide.umberlla.open.left.white)){return true;}return false;
	}
	/// <summary>
	/// The direction changes only the sprite name: open plus str_Right or str_Left. Closed
	/// umbrellas instead keep one name and rotate or mirror the objects.
	/// </summary>
	public void Umberlla_Open(int Id){
		// Stays empty if neither open range matches. _Set only calls this method after
		// Term_Umberlla_Open has passed.
		string str_Sprite_Name=string.Empty;
		if(Term_Umberlla_Open_Right(Id)){
			Set(ref str_Sprite_Name,_umberlla.sprite_Name.open+str_Right);
		}else if(Term_Umberlla_Open_Left(Id)){
			Set(ref str_Sprite_Name,_umberlla.sprite_Name.open+str_Left);
		}
		// Creates three sprites, matching the three that Umberlla_Color tints starting at index 0.
		ts.Sprite_Multi(Id,3,str_Sprite_Name);
		Umberlla_Color(Id);
	}
	/// <summary>
	/// True for the six plain rack Ids, four frames and two buckets, that hold no umbrella. These
	/// are exact matches, not ranges.
	/// </summary>
	public bool Term_Umberlla_Rack_Empty(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.rack.frame.black
		|| Id==_Tile.id.home.entrance.umberlla.rack.frame.grey
		|| Id==_Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light
		|| Id==_Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark
		|| Id==_Tile.id.home.entrance.umberlla.rack.bucket.grey_Black
		|| Id==_Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow
		){return true;}return false;
	}
	/// <summary>
	/// True for any rack holding an umbrella: four frame colours or two bucket colours, each with
	/// its own range.
	/// </summary>
	public bool Term_Umberlla_Rack_Combine(int Id){
		if(Term_Umberlla_Rack_Combine_Frame(Id)||Term_Umberlla_Rack_Combine_Bucket(Id)){return true;}return false;
	}
	bool Term_Umberlla_Rack_Combine_Frame(int Id){
		if(Term_Umberlla_Rack_Combine_Frame_Black(Id)||Term_Umberlla_Rack_Combine_Frame_Grey(Id)||Term_Umberlla_Rack_Combine_Frame_Brown_B_Light(Id)||Term_Umberlla_Rack_Combine_Frame_Brown_B_Dark(Id)){return true;}return false;
	}
	/// <summary>
	/// Combines an exact match on the non-hide red Id with a range starting at the hide orange_A
	/// Id. The red Id is not part of the range covering the other colours.
	/// </summary>
	public bool Term_Umberlla_Rack_Combine_Frame_Black(int Id){
		if(Id==_Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red
		|| Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A,_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white)){return true;}return false;
	}
	public bool Term_Umberlla_Rack_Combine_Frame_Grey(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red,_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white)){return true;}return false;
	}
	public bool Term_Umberlla_Rack_Combine_Frame_Brown_B_Light(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red,_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white)){return true;}return false;
	}
	public bool Term_Umberlla_Rack_Combine_Frame_Brown_B_Dark(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red,_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white)){return true;}return false;
	}
	bool Term_Umberlla_Rack_Combine_Bucket(int Id){
		if(Term_Umberlla_Rack_Combine_Bucket_Grey_Black(Id)||Term_Umberlla_Rack_Combine_Bucket_Black_Yellow(Id)){return true;}return false;
	}
	public bool Term_Umberlla_Rack_Combine_Bucket_Grey_Black(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red,_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white)){return true;}return false;
	}
	public bool Term_Umberlla_Rack_Combine_Bucket_Black_Yellow(int Id){
		if(Inside_Equal(Id,_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red,_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white)){return true;}return false;
	}

	/// <summary>
	/// Builds a four-sprite tile. Indices 0 to 2 are the umbrella (combine + back/middle/front) and
	/// index 3 is the rack. Names are set, then sprites refreshed, then the umbrella coloured by
	/// key, then the rack tinted white.
	/// </summary>
	public void Umberlla_Rack_Combine(int Id){
		// Resets four sprites, one more than the free-standing umbrellas use, to make room for the
		// rack at index 3.
		ts.Tile_Reset_Multi(Id,4);
		for(int i=0;i<3;i++){
			ts._Set_Sprite_Name(_umberlla.sprite_Name.combine,i);
		}
		ts._String_Add(str_Back,0);
		ts._String_Add(str_Middle,1);
		ts._String_Add(str_Front,2);
		// Index of the rack sprite, directly after the three umbrella sprites at 0 to 2.
		int Rack_Size=3;
		if(Term_Umberlla_Rack_Combine_Frame(Id)){
			ts._Set_Sprite_Name(_umberlla.sprite_Name.rack.frame,Rack_Size);
			if(Term_Umberlla_Rack_Combine_Frame_Black(Id)){
				ts._String_Add(str_Black,Rack_Size);
			}else
			if(Term_Umberlla_Rack_Combine_Frame_Grey(Id)){
				ts._String_Add(str_Grey,Rack_Size);
			}else
			if(Term_Umberlla_Rack_Combine_Frame_Brown_B_Light(Id)){
				// Suffixes are concatenated in the order colour, letter, shade: str_Brown, then
				// str_B, then str_Light. The sprite name is rack.frame followed by that combined
				// suffix.
				ts._String_Add(str_Brown+str_B+str_Light,Rack_Size);
			}else
			if(Term_Umberlla_Rack_Combine_Frame_Brown_B_Dark(Id)){
				ts._String_Add(str_Brown+str_B+str_Dark,Rack_Size);
		    }
		}else
		if(Term_Umberlla_Rack_Combine_Bucket(Id)){
			ts._Set_Sprite_Name(_umberlla.sprite_Name.rack.bucket,Rack_Size);
			if(Term_Umberlla_Rack_Combine_Bucket_Grey_Black(Id)){
				ts._String_Add(str_Grey+str_Black,Rack_Size);
			}else
			if(Term_Umberlla_Rack_Combine_Bucket_Black_Yellow(Id)){
				ts._String_Add(str_Black+str_Yellow,Rack_Size);
		    }
		}
		// Refresh must come after every name is set, so the colours below apply to the loaded
		// sprites.
		ts._Sprites_Refresh();
		Umberlla_Color(Id);
		// Tints the rack sprite at index 3 white. The umbrella colours applied just before only
		// touch indices 0 to 2.
		ts._Sprite_Color(_Palette.white,Rack_Size);
	}
	#endregion Umberlla
}
