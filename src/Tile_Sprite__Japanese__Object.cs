/*
 * Picks sprites, colours, frames and platform colliders for Japanese decoration tiles
 * (Maneki_Neko, Cushion_Kneel, Lantern, Taiko and Flag_Carp) from a tile id. _Set is the entry
 * point. It tests the id against a chain of Term_ predicates and passes the grid, depth, position
 * and id to the first builder that matches. Each builder fills the shared ts.temp layers, adds
 * name suffixes and chooses a frame from a shared animation step. Pole, _color and carp pieces
 * also read the cells beside or above them, passing columns through Value_Loop with the world
 * width, so their sprite depends on their neighbours. The public _Slot variants draw the same
 * sprites without a grid, using a fixed default state.
 */
using UnityEngine;

[System.Serializable]
public class Tile_Sprite__Japanese__Object : MyBehaviour {
	/// <summary>
	/// Only its tile member is used: Collider_Set places colliders and world_Size.width is the
	/// bound given to Value_Loop for neighbour columns.
	/// </summary>
	public Manager mag;
	public Tile_Sprite__Manager ts;
	public _Maneki_Neko _maneki_Neko = new _Maneki_Neko ();
	public _Cushion_Kneel _cushion_Kneel = new _Cushion_Kneel ();
	public _Lantern _lantern = new _Lantern ();
	public _Taiko _taiko = new _Taiko ();
	public _Flag_Carp _flag_Carp = new _Flag_Carp ();

	public void _Set (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		if (Term_Maneki_Neko_Standard (Id)) {
			Maneki_Neko_Standard (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Maneki_Neko_Tokonyann (Id)) {
			Maneki_Neko_Tokonyann (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Cushion_Kneel_Single (Id)) {
			Cushion_Kneel_Single (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Cushion_Kneel_Stack_Up (Id)) {
			// Stack-up cushions and Taiko take only the id, so their look does not depend on
			// position, toggle or neighbours.
			Cushion_Kneel_Stack_Up (Id);
		} else if (Term_Taiko (Id)) {
			Taiko (Id);
		} else if (Term_Lantern_Standard (Id)) {
			Lantern_Standard (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Lantern_Kaminarimon (Id)) {
			Lantern_Kaminarimon (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Flag_Carp_Pole (Id)) {
			Flag_Carp_Pole (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Flag_Carp_Color (Id)) {
			Flag_Carp_Color (Tiles, Depth, X, Y, I, J, Id);
		} else if (Term_Flag_Carp_Carp (Id)) {
			Flag_Carp_Carp (Tiles, Depth, X, Y, I, J, Id);
		} else {
			// Reached for any id the chain does not claim. This includes temple block ids, which
			// have predicates below but no branch here.
			ts._Sprite_Refresh (0);
		}
	}

	public bool Term_Maneki_Neko_Standard (int Id) {
		// Range test between the white and black ids, so every id inside those bounds is claimed,
		// not only the three colours named in the builder.
		if (Id.Inside_Equal (_Tile.id.japanese._object.maneki_Neko.white, _Tile.id.japanese._object.maneki_Neko.black)) {
			return true;
		} else {
			return false;
		}
	}
	private void Maneki_Neko_Standard (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// When toggled off, the tile is refreshed with 0 and gets no name, colour suffix or
		// animation.
		if (Tiles [X, Y, Depth].toggle.state == off) {
			ts._Sprite_Refresh (0);
		} else {
			ts._Set_Sprite_Name (_maneki_Neko.sprite_Name, 0);
			// An id inside the range that is none of these three keeps the base name with no
			// colour suffix.
			if (Id == _Tile.id.japanese._object.maneki_Neko.white) {
				ts._String_Add (str_White, 0);
			} else if (Id == _Tile.id.japanese._object.maneki_Neko.yellow) {
				ts._String_Add (str_Yellow, 0);
			} else if (Id == _Tile.id.japanese._object.maneki_Neko.black) {
				ts._String_Add (str_Black, 0);
			}

			// The step is first copied into the shared ts.temp.step, and the mapping below reads
			// that copy.
			Set (ref ts.temp.step, ts.animation.types [ts.animation._id.maneki_Neko].step);
			// Maps the six-step maneki_Neko cycle to frames: steps 1 and 5 give 1, 2 and 4 give 2,
			// 3 gives 3, and 6 gives 4, so the cycle plays 1, 2, 3, 2, 1, 4. Any other step keeps
			// the default 1. Example: step 4 gives frame 2.
			int _Sprite_Number = 1;
			if (ts.temp.step == 1 || ts.temp.step == 5) {
				Set (ref _Sprite_Number, 1);
			} else if (ts.temp.step == 2 || ts.temp.step == 4) {
				Set (ref _Sprite_Number, 2);
			} else if (ts.temp.step == 3) {
				Set (ref _Sprite_Number, 3);
			} else if (ts.temp.step == 6) {
				Set (ref _Sprite_Number, 4);
			}
			Sprite_Refresh (ref ts.temp.sprites[0], ts.temp.sprite_Names[0], _Sprite_Number);
		}
	}

	private bool Term_Maneki_Neko_Tokonyann (int Id) {
		if (Id == _Tile.id.japanese._object.maneki_Neko.tokonyann) {
			return true;
		} else {
			return false;
		}
	}
	private void Maneki_Neko_Tokonyann (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Sets colliders instead of choosing an animated sprite. It marks row Y at columns X and
		// X+2, but not X+1. It then marks every column of the tile's width on row Y-1. Example:
		// width 3 at X=10 marks (10,Y), (12,Y) and columns 10 to 12 on row Y-1. Columns go through
		// Value_Loop with the world width.
		int _X = 0;

		mag.tile.Collider_Set (X, Y, Depth, _Tile.collider.platform);
		Set (ref _X, X + 2); Value_Loop (ref _X, mag.tile.world_Size.width);
		mag.tile.Collider_Set (_X, Y, Depth, _Tile.collider.platform);

		int __Y = Y - 1;
		for (int i = 0; i < _Tile.tiles [Id].size.width; i++) {
			Set (ref _X, X + i); Value_Loop (ref _X, mag.tile.world_Size.width);
			mag.tile.Collider_Set (_X, __Y, Depth, _Tile.collider.platform);
		}

		// The sprite is refreshed with 0 only after all colliders are set.
		ts._Sprite_Refresh (0);
	}

	/// <summary>
	/// Each colour predicate below accepts both the single and the stack-up id of one colour, so
	/// this one table serves both cushion kinds. Every branch passes two palette colours and index
	/// 0. An id that matches no colour causes no _Sprite_Color call.
	/// </summary>
	private void Cushion_Kneel_Color (int Id) {
		if (Term_Cushion_Kneel_Red (Id)) {
			ts._Sprite_Color (_Palette._red._3, _Palette._red._4, 0);
		} else if (Term_Cushion_Kneel_Orange_A (Id)) {
			ts._Sprite_Color (_Palette._orange.a._3, _Palette._orange.a._3_75, 0);
		} else if (Term_Cushion_Kneel_Orange_B (Id)) {
			ts._Sprite_Color (_Palette._orange.b._3, _Palette._orange.b._3_75, 0);
		} else if (Term_Cushion_Kneel_Green_A (Id)) {
			ts._Sprite_Color (_Palette._green.a._3, _Palette._green.a._3_75, 0);
		} else if (Term_Cushion_Kneel_Green_B (Id)) {
			ts._Sprite_Color (_Palette._green.b._3, _Palette._green.b._3_75, 0);
		} else if (Term_Cushion_Kneel_Greenblue (Id)) {
			ts._Sprite_Color (_Palette._greenblue._2_75, _Palette._greenblue._3_75, 0);
		} else if (Term_Cushion_Kneel_Blue_B (Id)) {
			ts._Sprite_Color (_Palette._blue.b._2_75, _Palette._blue.b._3_5, 0);
		} else if (Term_Cushion_Kneel_Purple_B (Id)) {
			ts._Sprite_Color (_Palette._purple.b._2_5, _Palette._purple.b._3_25, 0);
		} else if (Term_Cushion_Kneel_Pink_B (Id)) {
			ts._Sprite_Color (_Palette._pink.b._1_75, _Palette._pink.b._2_5, 0);
		} else if (Term_Cushion_Kneel_Brown_B (Id)) {
			ts._Sprite_Color (_Palette._brown.b._3, _Palette._brown.b._4, 0);
		} else if (Term_Cushion_Kneel_Black (Id)) {
			ts._Sprite_Color (_Palette._grey._75, _Palette._grey._85, 0);
		} else if (Term_Cushion_Kneel_Grey (Id)) {
			ts._Sprite_Color (_Palette._grey._50, _Palette._grey._65, 0);
		}
	}
	/// <summary>
	/// Pairs the single and stack-up red ids. Every colour predicate down to Grey follows the same
	/// two-id pattern.
	/// </summary>
	public bool Term_Cushion_Kneel_Red (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.red || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.red) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Orange_A (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.orange_A || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.orange_A) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Orange_B (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.orange_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.orange_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Green_A (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.green_A || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.green_A) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Green_B (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.green_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.green_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Greenblue (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.greenblue || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.greenblue) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Blue_B (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.blue_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.blue_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Purple_B (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.purple_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.purple_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Pink_B (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.pink_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.pink_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Brown_B (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.brown_B || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.brown_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Black (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.black || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.black) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Cushion_Kneel_Grey (int Id) {
		if (Id == _Tile.id.japanese._object.cushion_Kneel.single.grey || Id == _Tile.id.japanese._object.cushion_Kneel.stack_Up.grey) {
			return true;
		} else {
			return false;
		}
	}

	public bool Term_Cushion_Kneel_Single (int Id) {
		// Range test from single.red to single.grey, so it relies on all single cushion ids lying
		// between those two bounds.
		if (Id.Inside_Equal(_Tile.id.japanese._object.cushion_Kneel.single.red, _Tile.id.japanese._object.cushion_Kneel.single.grey)) {
			return true;
		} else {
			return false;
		}
	}
	private void Cushion_Kneel_Single (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// The frame for layer 1 is the toggle state plus one. Example: state 0 gives frame 1, and
		// state 1 gives frame 2.
		Cushion_Kneel_Single_Set (Id, Tiles [X, Y, Depth].toggle.state + 1);
	}
	/// <summary>
	/// Grid-free variant. It uses frame 1, which matches a tile whose toggle state is 0.
	/// </summary>
	public void Cushion_Kneel_Single_Slot (int Id) {
		Cushion_Kneel_Single_Set (Id, 1);
	}
	/// <summary>
	/// Resets to two layers on the single cushion sprite name. Layer 0 always shows frame 0 and
	/// layer 1 shows Step. Colour is applied last, after both refreshes.
	/// </summary>
	private void Cushion_Kneel_Single_Set (int Id, int Step) {
		ts.Tile_Reset_Multi (Id, 2, _cushion_Kneel.sprite_Name.single);
		ts.Sprite_Multi_Depth (2);

		Sprite_Refresh (ref ts.temp.sprites[0], ts.temp.sprite_Names [0], 0);
		Sprite_Refresh (ref ts.temp.sprites[1], ts.temp.sprite_Names [1], Step);

		Cushion_Kneel_Color (Id);
	}

	public bool Term_Cushion_Kneel_Stack_Up (int Id) {
		// Same pattern as the single range, bounded by stack_Up.red and stack_Up.grey.
		if (Id.Inside_Equal (_Tile.id.japanese._object.cushion_Kneel.stack_Up.red, _Tile.id.japanese._object.cushion_Kneel.stack_Up.grey)) {
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Two layers with the stack-up name and 0, then the same colour table the single cushions use.
	/// </summary>
	public void Cushion_Kneel_Stack_Up (int Id) {
		ts.Sprite_Multi (Id, 2, _cushion_Kneel.sprite_Name.stack_Up, 0);
		Cushion_Kneel_Color (Id);
	}

	public bool Term_Lantern_Standard (int Id) {
		// The bounds are the first and last ids that Lantern_Standard_Color tests.
		if (Id.Inside_Equal (_Tile.id.japanese._object.lantern.standard.red, _Tile.id.japanese._object.lantern.standard.pink_B)) {
			return true;
		} else {
			return false;
		}
	}
	private void Lantern_Standard (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// The tile's effect flag is set from the light-effect check on row Y. Then Same_Container
		// and Same_Slot_Vertical run before Check_Same_Vertical, the same setup order the Slot
		// variant uses.
		Active (ref Tiles [X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect (Y));

		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();
		ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);

		// Passes the live toggle state and the lantern animation step. When the toggle is off, the
		// step is ignored.
		Lantern_Standard_Set (Id, Tiles [X, Y, Depth].toggle.state, ts.animation.types [ts.animation._id.lantern].step);
	}
	/// <summary>
	/// Runs the same setup calls but skips the neighbour check. It fixes toggle state 0 and step 1,
	/// so it always draws the off colours.
	/// </summary>
	public void Lantern_Standard_Slot (int Id) {
		ts.Same_Container (2);
		ts.Same_Slot_Vertical ();

		Lantern_Standard_Set (Id, 0, 1);
	}
	private void Lantern_Standard_Set (int Id, int Toggle_State = 0, int Animation_Step = 1) {
		// Three layers on the lantern name: layer 0 gets Back, layer 1 Standard+Back and layer 2
		// Standard+Front. Then Direction_Vertical_Array runs and all layers are refreshed with 0.
		// Colour comes after the refresh.
		ts.Tile_Reset_Multi (Id, 3, _lantern.sprite_Name);
		ts._String_Add (str_Back, 0);
		ts._String_Add (str_Standard + str_Back, 1);
		ts._String_Add (str_Standard + str_Front, 2);
		ts.name.Direction_Vertical_Array ();

		ts._Sprites_Refresh (0);

		if (Toggle_State == off) {
			Lantern_Standard_Color (Id, 1); // 1 -> off, Off state.
		} else {
			Lantern_Standard_Color (Id, Animation_Step);
		}
	}
	private void Lantern_Standard_Color (int Id, int Step = 1) {
		// Has two colour tables. Step 1, which also serves the off state, puts grey _80 on layer
		// 0. Every other step uses grey _75 and a second set of palette pairs. Each id's pair is
		// passed with index 1. Example: red at step 2 takes _red._2_75 and _red._1_5. An id not
		// listed gets only the layer 0 grey.
		if (Step == 1) {
			ts._Sprite_Color (_Palette._grey._80, 0);
			int Switch_At_Index = 1;
			if (Id == _Tile.id.japanese._object.lantern.standard.red) {
				ts._Sprite_Color (_Palette.red, _Palette._red._1_75, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.white) {
				ts._Sprite_Color (_Palette._grey._10, _Palette.white, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_A) {
				ts._Sprite_Color (_Palette._orange.a._2_75, _Palette._orange.a._1_75, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_B) {
				ts._Sprite_Color (_Palette._orange.b._2_75, _Palette._orange.b._1_75, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.green_A) {
				ts._Sprite_Color (_Palette._green.a._3_25, _Palette._green.a._2_25, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.blue_B) {
				ts._Sprite_Color (_Palette._blue.b._2, _Palette._blue.b._1_25, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.purple_B) {
				ts._Sprite_Color (_Palette._purple.b._2, _Palette._purple.b._1, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.pink_B) {
				ts._Sprite_Color (_Palette._pink.b._1_75, _Palette._pink.b._0_75, Switch_At_Index);
			}
		} else {
			ts._Sprite_Color (_Palette._grey._75, 0);
			int Switch_At_Index = 1;
			if (Id == _Tile.id.japanese._object.lantern.standard.red) {
				ts._Sprite_Color (_Palette._red._2_75, _Palette._red._1_5, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.white) {
				ts._Sprite_Color (_Palette._grey._5, _Palette.white, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_A) {
				ts._Sprite_Color (_Palette._orange.a._2_5, _Palette._orange.a._1_5, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.ornage_B) {
				ts._Sprite_Color (_Palette._orange.b._2_5, _Palette._orange.b._1_5, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.green_A) {
				ts._Sprite_Color (_Palette._green.a._3, _Palette._green.a._2, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.blue_B) {
				ts._Sprite_Color (_Palette._blue.b._1_75, _Palette._blue.b._1, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.purple_B) {
				ts._Sprite_Color (_Palette._purple.b._1_75, _Palette._purple.b._0_75, Switch_At_Index);
			} else if (Id == _Tile.id.japanese._object.lantern.standard.pink_B) {
				ts._Sprite_Color (_Palette._pink.b._1_5, _Palette._pink.b._0_5, Switch_At_Index);
			}
		}
	}

	private bool Term_Lantern_Kaminarimon (int Id) {
		if (Id == _Tile.id.japanese._object.lantern.kaminarimon) {
			return true;
		} else {
			return false;
		}
	}
	private void Lantern_Kaminarimon (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Marks colliders on row Y at columns X+1 and X+2, each passed through Value_Loop with the
		// world width. Column X is not set here. The sprite name comes from the tile table entry
		// for this id.
		int _X = X + 1; Value_Loop (ref _X, mag.tile.world_Size.width);
		mag.tile.Collider_Set (_X, Y, Depth, _Tile.collider.platform);

		_X = X + 2; Value_Loop (ref _X, mag.tile.world_Size.width);
		mag.tile.Collider_Set (_X, Y, Depth, _Tile.collider.platform);

		ts._Sprite_Refresh (_Tile.tiles[Id].sprite_Name, 0);
	}

	public bool Term_Temple_Block (int Id) {
		// Temple block ids come in a right group and a left group under hide, and this test
		// accepts either group.
		if (Term_Temple_Block_Right (Id) || Term_Temple_Block_Left (Id)) {
			return true;
		} else {
			return false;
		}
	}
	private bool Term_Temple_Block_Right (int Id) {
		// Range test from brown_B_Light.right to pink.right. The left test uses the matching
		// bounds under hide.
		if (Id.Inside_Equal(_Tile.id.japanese._object.temple_Block.brown_B_Light.right, _Tile.id.japanese._object.temple_Block.pink.right)) {
			return true;
		} else {
			return false;
		}
	}
	private bool Term_Temple_Block_Left (int Id) {
		if (Id.Inside_Equal(_Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left, _Tile.id.japanese._object.hide.temple_Block.pink.left)) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Bell_Orange_B (int Id) {
		// The bell and base predicates split the listed colours, counting both facings.
		// brown_B_Light, brown_B, brown_B_Dark, black and red take an Orange_B bell, golden takes
		// Yellow and pink takes Pink. For bases, the three browns and black take Red, red takes
		// Black, golden takes Red_Light and pink takes Pink. Example: red.right is true only for
		// Bell_Orange_B and Base_Black.
		if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Light.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left ||
			Id == _Tile.id.japanese._object.temple_Block.brown_B.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left ||
			Id == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left ||
			Id == _Tile.id.japanese._object.temple_Block.black.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.black.left ||
			Id == _Tile.id.japanese._object.temple_Block.red.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.red.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Bell_Yellow (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.golden.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.golden.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Bell_Pink (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.pink.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.pink.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Brown_B_Light (int Id) {
		// Each Block_ predicate matches exactly one colour's right id and left id.
		if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Light.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Brown_B (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.brown_B.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Brown_B_Dark (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Black (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.black.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.black.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Red (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.red.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.red.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Golden (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.golden.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.golden.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Block_Pink (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.pink.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.pink.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Base_Red (int Id) {
		// Same id set as Bell_Orange_B minus red, which gets a Black base instead.
		if (Id == _Tile.id.japanese._object.temple_Block.brown_B_Light.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left ||
			Id == _Tile.id.japanese._object.temple_Block.brown_B.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left ||
			Id == _Tile.id.japanese._object.temple_Block.brown_B_Dark.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left ||
			Id == _Tile.id.japanese._object.temple_Block.black.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.black.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Base_Black (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.red.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.red.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Base_Red_Light (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.golden.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.golden.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Temple_Block_Base_Pink (int Id) {
		if (Id == _Tile.id.japanese._object.temple_Block.pink.right ||
			Id == _Tile.id.japanese._object.hide.temple_Block.pink.left) {
			return true;
		} else {
			return false;
		}
	}

	public bool Term_Taiko (int Id) {
		// Range test from standard.red_Orange_Red to soul.black_Red_Brown_B, covering both the
		// standard and the soul drums.
		if (Id.Inside_Equal (_Tile.id.japanese._object.taiko.standard.red_Orange_Red, _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B)) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Side_Red (int Id) {
		// Side predicates choose the layer 0 suffix and surface predicates choose the layer 1
		// suffix. soul.black_Red_Brown_B matches Side_Soul but no surface predicate.
		if (Id == _Tile.id.japanese._object.taiko.standard.red_Orange_Red ||
			Id == _Tile.id.japanese._object.taiko.standard.red_White_Red ||
			Id == _Tile.id.japanese._object.taiko.soul.red_White_Red) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Side_Brown_B (int Id) {
		if (Id == _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B ||
			Id == _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Side_Black (int Id) {
		if (Id == _Tile.id.japanese._object.taiko.standard.black_White_Brown_B ||
			Id == _Tile.id.japanese._object.taiko.soul.black_White_Brown_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Side_Soul (int Id) {
		if (Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Surface_Orange (int Id) {
		if (Id == _Tile.id.japanese._object.taiko.standard.red_Orange_Red) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Surface_White (int Id) {
		if (Id == _Tile.id.japanese._object.taiko.standard.red_White_Red ||
			Id == _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B ||
			Id == _Tile.id.japanese._object.taiko.standard.black_White_Brown_B) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Taiko_Surface_Soul (int Id) {
		if (Id == _Tile.id.japanese._object.taiko.soul.red_White_Red ||
			Id == _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B ||
			Id == _Tile.id.japanese._object.taiko.soul.black_White_Brown_B) {
			return true;
		} else {
			return false;
		}
	}
	public void Taiko (int Id) {
		// Four layers named by index: 0 drum back, 1 drum front, 2 frame, 3 stand. Layer 0 takes a
		// side colour, layer 1 a surface colour, layer 2 Red or Brown+B, and layer 3 no suffix.
		// Example: standard.red_White_Red gives Red, White, Red. soul.black_Red_Brown_B gives
		// Soul, no surface suffix, then Brown+B.
		ts.Tile_Reset_Multi (Id, 4);
		ts._Set_Sprite_Name (_taiko.sprite_Name.drum.back, 0);
		ts._Set_Sprite_Name (_taiko.sprite_Name.drum.front, 1);
		ts._Set_Sprite_Name (_taiko.sprite_Name.frame, 2);
		ts._Set_Sprite_Name (_taiko.sprite_Name.stand, 3);

		if (Term_Taiko_Side_Red (Id)) {
			ts._String_Add (str_Red, 0);
		} else if (Term_Taiko_Side_Brown_B (Id)) {
			ts._String_Add (str_Brown + str_B, 0);
		} else if (Term_Taiko_Side_Black (Id)) {
			ts._String_Add (str_Black, 0);
		} else if (Term_Taiko_Side_Soul (Id)) {
			ts._String_Add (str_Soul, 0);
		}

		if (Term_Taiko_Surface_Orange (Id)) {
			ts._String_Add (str_Orange + str_B, 1);
		} else if (Term_Taiko_Surface_White (Id)) {
			ts._String_Add (str_White, 1);
		} else if (Term_Taiko_Surface_Soul (Id)) {
			ts._String_Add (str_Soul, 1);
		}

		if (Id == _Tile.id.japanese._object.taiko.standard.red_Orange_Red ||
			Id == _Tile.id.japanese._object.taiko.standard.red_White_Red ||
			Id == _Tile.id.japanese._object.taiko.soul.red_White_Red) {
			ts._String_Add (str_Red, 2);
		} else if (Id == _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B ||
				Id == _Tile.id.japanese._object.taiko.standard.black_White_Brown_B ||
				Id == _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B ||
				Id == _Tile.id.japanese._object.taiko.soul.black_White_Brown_B ||
				Id == _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B) {
			ts._String_Add (str_Brown + str_B, 2);
		}

		// All layers are refreshed with 0 before _Sprite_Color_Array is called with white, 1 and
		// 0.
		ts._Sprites_Refresh (0);
		ts._Sprite_Color_Array (_Palette.white, 1, 0);
	}

	public bool Term_Flag_Carp (int Id) {
		// True for any flag carp piece: the pole, or a _color or carp piece facing either way.
		if (Term_Flag_Carp_Pole (Id) || Term_Flag_Carp_Color (Id) || Term_Flag_Carp_Carp (Id)) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Pole (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.pole.yellow) {
			return true;
		} else {
			return false;
		}
	}
	private void Flag_Carp_Pole (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Uses four comparison slots and checks the vertical neighbours first, then the columns
		// directly right and left. A side counts as attached only for a Right-kind _color or carp
		// on the right, or a Left-kind one on the left. This code only ever sets those flags true.
		ts.Same_Container (4);
		ts.Same_Slot_Omni ();
		ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);
		ts.Check_Same_Right_Loop (X);
		// Reads the column index that Check_Same_Right_Loop just stored in
		// ts.temp.loop.x_Right._1, so that call must come first. The left side below works the
		// same way.
		int Id_Temp = Tiles [ts.temp.loop.x_Right._1, Y, Depth].id;
		if (Term_Flag_Carp_Color_Right (Id_Temp) || Term_Flag_Carp_Carp_Right (Id_Temp)) {
			True (ref ts.temp.is_Same[ts.temp.x_Right]);
		}
		ts.Check_Same_Left_Loop (X);
		Id_Temp = Tiles [ts.temp.loop.x_Left._1, Y, Depth].id; 
		if (Term_Flag_Carp_Color_Left (Id_Temp) || Term_Flag_Carp_Carp_Left (Id_Temp)) {
			True (ref ts.temp.is_Same[ts.temp.x_Left]);
		}

		// Index of the layer holding the pole: 0 when there is no line, 1 when a line occupies
		// layer 0.
		int Sprite_Number = 0;
		// With no attached side there is one layer, the pole name plus Yellow. With an attached
		// side, the line is layer 0 and the pole is layer 1.
		if (!Term_Flag_Carp_Pole_Line ()) {
			ts.Tile_Reset_Multi (Id, 1, _flag_Carp.sprite_Name.pole.pole);
			ts._String_Add (str_Yellow, 0);
		} else {
			ts.Tile_Reset_Multi (Id, 2);
			ts._Set_Sprite_Name (_flag_Carp.sprite_Name.pole.line, 0);
			ts._Set_Sprite_Name (_flag_Carp.sprite_Name.pole.pole, 1);
			Set (ref Sprite_Number, 1);
			ts._String_Add (str_Yellow, Sprite_Number);

			// Both sides give a Double line and right only gives a Single line. Both use frame 1
			// for steps 1-2 and frame 2 otherwise. Left only mirrors layer 0 on X and reverses
			// that phase, giving frame 2 for steps 1-2 and frame 1 otherwise.
			if (ts.temp.is_Same[ts.temp.x_Right] && ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Double, 0);
				Flag_Carp_Pole_Sprite_Line_Single ();
			} else if (ts.temp.is_Same[ts.temp.x_Right] && !ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Single, 0);
				Flag_Carp_Pole_Sprite_Line_Single ();
			} else if (!ts.temp.is_Same[ts.temp.x_Right] && ts.temp.is_Same[ts.temp.x_Left]) {
				ScaleSetX (ts.temp._objects[0], -1);
				ts._String_Add (str_Single, 0);
				int _Sprite_Number = 1;
				if (ts.animation.types [ts.animation._id.cup_Hot].step.Inside_Equal(1, 2)) {
					Set (ref _Sprite_Number, 2);
				} else {
					Set (ref _Sprite_Number, 1);
				}
				Sprite_Refresh (ref ts.temp.sprites [0], ts.temp.sprite_Names[0], _Sprite_Number);
			}

			// White is applied only to the pole layer, not to the line.
			ts._Sprite_Color (_Palette.white, Sprite_Number);
		}

		// With a matching tile above, the pole layer gets Bottom at frame 0. Otherwise it gets
		// Top. Without a line it adds Static at frame 0. With a line the frame is (step % 2) + 1,
		// so steps 1, 2, 3, 4 give 2, 1, 2, 1.
		if (ts.temp.is_Same[ts.temp.y_Top]) {
			ts._String_Add (str_Bottom, Sprite_Number);
			Sprite_Refresh (ref ts.temp.sprites [Sprite_Number], ts.temp.sprite_Names[Sprite_Number], 0);
		} else {
			ts._String_Add (str_Top, Sprite_Number);

			if (!Term_Flag_Carp_Pole_Line ()) {
				ts._String_Add (str_Static, Sprite_Number);
				Sprite_Refresh (ref ts.temp.sprites [Sprite_Number], ts.temp.sprite_Names[Sprite_Number], 0);
			} else {
				int _Sprite_Number = (ts.animation.types [ts.animation._id.cup_Hot].step % 2) + 1;
				Sprite_Refresh (ref ts.temp.sprites [Sprite_Number], ts.temp.sprite_Names [Sprite_Number], _Sprite_Number);
			}
		}
	}
	private bool Term_Flag_Carp_Pole_Line () {
		// True when at least one side is attached. The pole builder uses this both to choose one
		// or two layers and to choose the Top frame.
		if (!ts.temp.is_Same[ts.temp.x_Right] && !ts.temp.is_Same[ts.temp.x_Left]) {
			return false;
		} else {
			return true;
		}
	}
	private void Flag_Carp_Pole_Sprite_Line_Single () {
		// Frame 1 for steps 1-2 of the cup_Hot animation step, frame 2 otherwise.
		int _Sprite_Number = 1;
		if (ts.animation.types [ts.animation._id.cup_Hot].step.Inside_Equal(1, 2)) {
			Set (ref _Sprite_Number, 1);
		} else {
			Set (ref _Sprite_Number, 2);
		}
		Sprite_Refresh (ref ts.temp.sprites [0], ts.temp.sprite_Names [0], _Sprite_Number);
	}


	public bool Term_Flag_Carp_Color (int Id) {
		if (Term_Flag_Carp_Color_Right (Id) || Term_Flag_Carp_Color_Left (Id)) {
			return true;
		} else {
			return false;
		}
	}
	private bool Term_Flag_Carp_Color_Right (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp._color.right) {
			return true;
		} else {
			return false;
		}
	}
	private bool Term_Flag_Carp_Color_Left (int Id) {
		// Left pieces take their id from the hide group. The right piece is the plain _color id.
		if (Id == _Tile.id.japanese._object.hide.flag_Carp._color.left) {
			return true;
		} else {
			return false;
		}
	}
	private void Flag_Carp_Color (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Two horizontal slots, and the neighbour flags choose the segment suffix. For the right
		// piece, right only gives Start and left only gives End. The left piece is mirrored on X
		// and swaps those two. Right frames use the step directly. Left frames are offset: steps
		// 1, 2, 3, 4 give 3, 4, 1, 2, and any other step gives 1.
		ts.Same_Container (2);
		ts.Same_Slot_Horizontal ();
		ts.Check_Same_Horizontal (Tiles, Depth, X, Y, I, J, Id);
		ts.Tile_Reset_Multi (Id, 1, _flag_Carp.sprite_Name._color);
		if (Term_Flag_Carp_Color_Right (Id)) {
			if (!ts.temp.is_Same[ts.temp.x_Right] && !ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Single, 0);
			} else if (ts.temp.is_Same[ts.temp.x_Right] && ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Middle, 0);
			} else if (ts.temp.is_Same[ts.temp.x_Right] && !ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Start, 0);
			} else if (!ts.temp.is_Same[ts.temp.x_Right] && ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_End, 0);
			}

			ts._Sprite_Refresh (ts.animation.types [ts.animation._id.cup_Hot].step);
		} else if (Term_Flag_Carp_Color_Left (Id)) {
			ScaleSetX (ts.temp._objects[0], -1);

			if (!ts.temp.is_Same[ts.temp.x_Right] && !ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Single, 0);
			} else if (ts.temp.is_Same[ts.temp.x_Right] && ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Middle, 0);
			} else if (ts.temp.is_Same[ts.temp.x_Right] && !ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_End, 0);
			} else if (!ts.temp.is_Same[ts.temp.x_Right] && ts.temp.is_Same[ts.temp.x_Left]) {
				ts._String_Add (str_Start, 0);
			}

			int _Sprite_Number = 1;
			if (ts.animation.types [ts.animation._id.cup_Hot].step == 1) {
				Set (ref _Sprite_Number, 3);
			} else if (ts.animation.types [ts.animation._id.cup_Hot].step == 2) {
				Set (ref _Sprite_Number, 4);
			} else if (ts.animation.types [ts.animation._id.cup_Hot].step == 3) {
				Set (ref _Sprite_Number, 1);
			} else if (ts.animation.types [ts.animation._id.cup_Hot].step == 4) {
				Set (ref _Sprite_Number, 2);
			}
			ts._Sprite_Refresh (_Sprite_Number);
		}
	}

	public bool Term_Flag_Carp_Carp (int Id) {
		if (Term_Flag_Carp_Carp_Right (Id) || Term_Flag_Carp_Carp_Left (Id)) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Right (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.black.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.red.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.orange_B.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.yellow.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.blue_A.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.green_A.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.purple_B.right ||
			Id == _Tile.id.japanese._object.flag_Carp.carp.pink_B.right) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Left (int Id) {
		if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.black.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.red.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Black (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.black.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.black.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Red (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.red.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.red.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Orange_B (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.orange_B.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Yellow (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.yellow.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Blue_A (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.blue_A.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Green_A (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.green_A.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Purple_B (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.purple_B.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left) {
			return true;
		} else {
			return false;
		}
	}
	public bool Term_Flag_Carp_Carp_Pink_B (int Id) {
		if (Id == _Tile.id.japanese._object.flag_Carp.carp.pink_B.right ||
			Id == _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left) {
			return true;
		} else {
			return false;
		}
	}
	private void Flag_Carp_Carp (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
		// Four local slots: 0 and 1 for one and two columns right, 2 and 3 for one and two columns
		// left. Only carp of the same kind as this tile count, so a Left carp next to a Right carp
		// is not treated as a neighbour. The two-away columns are computed here into ts.temp.loop
		// through Value_Loop with the world width.
		ts.Same_Container (4);
		int x_Right_1 = 0, x_Right_2 = 1, x_Left_1 = 2, x_Left_2 = 3;

		if (Term_Flag_Carp_Carp_Right (Id)) {
			ts.Check_Same_Right_Loop (X);
			if (Term_Flag_Carp_Carp_Right (Tiles [ts.temp.loop.x_Right._1, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Right_1]);
			}
			Set (ref ts.temp.loop.x_Right._2, X + 2); Value_Loop (ref ts.temp.loop.x_Right._2, mag.tile.world_Size.width);
			if (Term_Flag_Carp_Carp_Right (Tiles [ts.temp.loop.x_Right._2, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Right_2]);
			}

			ts.Check_Same_Left_Loop (X);
			if (Term_Flag_Carp_Carp_Right (Tiles [ts.temp.loop.x_Left._1, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Left_1]);
			}
			Set (ref ts.temp.loop.x_Left._2, X - 2); Value_Loop (ref ts.temp.loop.x_Left._2, mag.tile.world_Size.width);
			if (Term_Flag_Carp_Carp_Right (Tiles [ts.temp.loop.x_Left._2, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Left_2]);
			}
		} else if (Term_Flag_Carp_Carp_Left (Id)) {
			ts.Check_Same_Right_Loop (X);
			if (Term_Flag_Carp_Carp_Left (Tiles [ts.temp.loop.x_Right._1, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Right_1]);
			}
			Set (ref ts.temp.loop.x_Right._2, X + 2); Value_Loop (ref ts.temp.loop.x_Right._2, mag.tile.world_Size.width);
			if (Term_Flag_Carp_Carp_Left (Tiles [ts.temp.loop.x_Right._2, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Right_2]);
			}

			ts.Check_Same_Left_Loop (X);
			if (Term_Flag_Carp_Carp_Left (Tiles [ts.temp.loop.x_Left._1, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Left_1]);
			}
			Set (ref ts.temp.loop.x_Left._2, X - 2); Value_Loop (ref ts.temp.loop.x_Left._2, mag.tile.world_Size.width);
			if (Term_Flag_Carp_Carp_Left (Tiles [ts.temp.loop.x_Left._2, Y, Depth].id)) {
				True (ref ts.temp.is_Same [x_Left_2]);
			}
		}

		// One layer on the carp name. The colour suffix is added before the shape suffix.
		ts.Tile_Reset_Multi (Id, 1, _flag_Carp.sprite_Name.carp);
		if (Term_Flag_Carp_Carp_Black (Id)) {
			ts._String_Add (str_Black, 0);
		} else if (Term_Flag_Carp_Carp_Red (Id)) {
			ts._String_Add (str_Red, 0);
		} else if (Term_Flag_Carp_Carp_Orange_B (Id)) {
			ts._String_Add (str_Orange + str_B, 0);
		} else if (Term_Flag_Carp_Carp_Yellow (Id)) {
			ts._String_Add (str_Yellow, 0);
		} else if (Term_Flag_Carp_Carp_Green_A (Id)) {
			ts._String_Add (str_Green + str_A, 0);
		} else if (Term_Flag_Carp_Carp_Blue_A (Id)) {
			ts._String_Add (str_Blue + str_A, 0);
		} else if (Term_Flag_Carp_Carp_Purple_B (Id)) {
			ts._String_Add (str_Purple + str_B, 0);
		} else if (Term_Flag_Carp_Carp_Pink_B (Id)) {
			ts._String_Add (str_Pink + str_B, 0);
		}

		// Right carp: no carp on the left makes a Head (Single alone, Joint with one to the
		// right). Carp on both sides make a Body, with Start if the column two to the left is not
		// a carp, else Middle. Carp only on the left makes the Tail. Example: right carp at 4, 5,
		// 6, 7 give Head+Joint, Body+Start, Body+Middle, Tail.
		if (Term_Flag_Carp_Carp_Right (Id)) {
			if (!ts.temp.is_Same [x_Left_1] && !ts.temp.is_Same [x_Right_1]) {
				ts._String_Add (str_Head + str_Single, 0);
				Flag_Carp_Carp_Right_Head ();
			} else if (!ts.temp.is_Same [x_Left_1] && ts.temp.is_Same [x_Right_1]) {
				ts._String_Add (str_Head + str_Joint, 0);
				Flag_Carp_Carp_Right_Head ();
			} else if (ts.temp.is_Same [x_Left_1] && ts.temp.is_Same [x_Right_1]) {
				ts._String_Add (str_Body, 0);
				if (!ts.temp.is_Same [x_Left_2]) {
					ts._String_Add (str_Start, 0);
				} else {
					ts._String_Add (str_Middle, 0);
				}
				// Body and tail frames use the step directly.
				ts._Sprite_Refresh (ts.animation.types [ts.animation._id.cup_Hot].step);
			} else if (ts.temp.is_Same [x_Left_1] && !ts.temp.is_Same [x_Right_1]) {
				ts._String_Add (str_Tail, 0);
				ts._Sprite_Refresh (ts.animation.types [ts.animation._id.cup_Hot].step);
			}
		} else if (Term_Flag_Carp_Carp_Left (Id)) {
			// Left carp mirror layer 0 on X and swap sides. The head is the piece with no carp to
			// its right, and Start or Middle depends on the column two to the right.
			ScaleSetX (ts.temp._objects[0], -1);

			if (!ts.temp.is_Same [x_Right_1] && !ts.temp.is_Same [x_Left_1]) {
				ts._String_Add (str_Head + str_Single, 0);
				Flag_Carp_Carp_Left_Head ();
			} else if (!ts.temp.is_Same [x_Right_1] && ts.temp.is_Same [x_Left_1]) {
				ts._String_Add (str_Head + str_Joint, 0);
				Flag_Carp_Carp_Left_Head ();
			} else if (ts.temp.is_Same [x_Right_1] && ts.temp.is_Same [x_Left_1]) {
				ts._String_Add (str_Body, 0);
				if (!ts.temp.is_Same [x_Right_2]) {
					ts._String_Add (str_Start, 0);
				} else {
					ts._String_Add (str_Middle, 0);
				}
				Flag_Carp_Carp_Left_Body ();
			} else if (ts.temp.is_Same [x_Right_1] && !ts.temp.is_Same [x_Left_1]) {
				ts._String_Add (str_Tail, 0);
				Flag_Carp_Carp_Left_Body ();
			}
		}
	}
	/// <summary>
	/// Frame 1 for steps 1-2, frame 2 otherwise.
	/// </summary>
	private void Flag_Carp_Carp_Right_Head () {
		int _Sprite_Number = 1;
		if (ts.animation.types [ts.animation._id.cup_Hot].step.Inside_Equal(1, 2)) {
			Set (ref _Sprite_Number, 1);
		} else {
			Set (ref _Sprite_Number, 2);
		}
		ts._Sprite_Refresh (_Sprite_Number);
	}
	/// <summary>
	/// Opposite phase to the right head: frame 1 for steps 3-4, frame 2 otherwise.
	/// </summary>
	private void Flag_Carp_Carp_Left_Head () {
		int _Sprite_Number = 1;
		if (ts.animation.types [ts.animation._id.cup_Hot].step.Inside_Equal(3, 4)) {
			Set (ref _Sprite_Number, 1);
		} else {
			Set (ref _Sprite_Number, 2);
		}
		ts._Sprite_Refresh (_Sprite_Number);
	}
	/// <summary>
	/// Steps 1, 2, 3, 4 give frames 3, 4, 1, 2, matching the left _color piece. Any other step
	/// leaves frame 1.
	/// </summary>
	private void Flag_Carp_Carp_Left_Body () {
		int _Sprite_Number = 1;
		if (ts.animation.types [ts.animation._id.cup_Hot].step == 1) {
			Set (ref _Sprite_Number, 3);
		} else if (ts.animation.types [ts.animation._id.cup_Hot].step == 2) {
			Set (ref _Sprite_Number, 4);
		} else if (ts.animation.types [ts.animation._id.cup_Hot].step == 3) {
			Set (ref _Sprite_Number, 1);
		} else if (ts.animation.types [ts.animation._id.cup_Hot].step == 4) {
			Set (ref _Sprite_Number, 2);
		}
		ts._Sprite_Refresh (_Sprite_Number);
	}

	[System.Serializable]
	public class _Maneki_Neko {
		/// <summary>
		/// Unity does not serialize readonly fields, so this name always comes from the
		/// initializer, never from saved or inspector data.
		/// </summary>
		public readonly string sprite_Name = "Tile_Maneki_Neko";
	}

	[System.Serializable]
	public class _Cushion_Kneel {
		public Sprite_Name sprite_Name = new Sprite_Name ();
		[System.Serializable]
		public class Sprite_Name {
			public readonly string single = "Tile_Cushion_Kneel_Single";
			public readonly string stack_Up = "Tile_Cushion_Kneel_Stack_Up";
		}
	}

	[System.Serializable]
	public class _Lantern {
		public readonly string sprite_Name = "Tile_Japanese_Lantern";
	}

	[System.Serializable]
	public class _Taiko {
		public Sprite_Name sprite_Name = new Sprite_Name ();
		[System.Serializable]
		public class Sprite_Name {
			/// <summary>
			/// Back and front names, used for Taiko layers 0 and 1.
			/// </summary>
			public Drum drum = new Drum ();
				[System.Serializable]
				public class Drum {
					public readonly string back = "Tile_Taiko_Drum_Back";
					public readonly string front = "Tile_Taiko_Drum_Front";
				}
			public readonly string frame = "Tile_Taiko_Frame";
			public readonly string stand = "Tile_Taiko_Stand";
		}
	}
		
	[System.Serializable]
	public class _Flag_Carp {
		public Sprite_Name sprite_Name = new Sprite_Name ();
		[System.Serializable]
		public class Sprite_Name {
			public Pole pole = new Pole ();
				[System.Serializable]
				public class Pole {
					/// <summary>
					/// pole names the upright layer, and line names the extra layer the pole gets
					/// once a side is attached.
					/// </summary>
					public readonly string pole = "Tile_Flag_Carp_Pole_Pole";
					public readonly string line = "Tile_Flag_Carp_Pole_Line";
				}
			public readonly string _color = "Tile_Flag_Carp_Color";
			public readonly string carp = "Tile_Flag_Carp_Carp";
		}
	}
}
