/*
 * Sets up two sprite layers for several drink-cup tiles: tea cups and eastern cups that hold a
 * flower or rose, and hot eastern cups. It also sorts tile ids into eastern-cup and long-glass
 * groups. Each *_Set method first calls ts.Tile_Reset_Multi with a count of 2, then fills layer 0
 * with the flower, rose or hot sprite and layer 1 with the cup, working through the shared ts.temp
 * arrays. The entry points that take a Tiles array read the current step from ts.animation and
 * pass it on. The *_Slot variants instead fix the step at 1 and the position at 0, 0. The Term_*
 * predicates are plain id tests, and the Set methods use them to choose sprite names and name
 * suffixes.
 */
using UnityEngine;

public partial class Tile_Sprite__Drink : MyBehaviour {
	/// <summary>
	/// Slot form: fixed step 1 and position 0, 0, so a single flower's value comes from
	/// Flower_Step(0, 0, 1) and not from any tile position.
	/// </summary>
	public void Cup_Tea_Combine_Slot (int Id) {
		Cup_Tea_Combine_Set (Id, 1, 0, 0);
	}

	/// <summary>
	/// Layer 0 gets a base name from ts._combine (flower or rose) plus a suffix chosen by the Term
	/// checks, and layer 1 gets the tea cup sprite, which may be mirrored. The defaults Step 1, X
	/// 0, Y 0 give the same result as the slot call.
	/// </summary>
	public void Cup_Tea_Combine_Set (int Id, int Step = 1, int X = 0, int Y = 0) {
		// The 2 passed here matches the two ts.temp indices, 0 and 1, that the rest of this method
		// writes to.
		ts.Tile_Reset_Multi (Id, 2,"",false);

		// index selects the ts.temp layer being filled: 0 for the flower or rose, then switched to
		// 1 for the cup.
		int index = 0;

		// Flower ids are tested before rose ids. If Id is in neither group, this method sets no
		// name or suffix for layer 0, yet layer 0 is still offset and refreshed below.
		if (Term_Cup_Tea_Combine_Flower (Id)) {
			ts._Set_Sprite_Name (ts._combine._flower.sprite_Name);

			// The first matching check wins. Single flowers get str_Single plus a color, and step
			// flowers get str_Step, then "_2" or "_1", then a color. For example, a step-1 red
			// flower appends str_Step + "_1" + str_Red after the flower base name.
			if (Term_Cup_Tea_Combine_Flower_Single_Yellow (Id)) {
				ts._String_Add (str_Single + str_Yellow);
			} else if (Term_Cup_Tea_Combine_Flower_Single_White (Id)) {
				ts._String_Add (str_Single + str_White);
			} else if (Term_Cup_Tea_Combine_Flower_Single_Red (Id)) {
				ts._String_Add (str_Single + str_Red);
			} else if (Term_Cup_Tea_Combine_Flower_Single_Green (Id)) {
				ts._String_Add (str_Single + str_Green);
			} else if (Term_Cup_Tea_Combine_Flower_Single_Blue (Id)) {
				ts._String_Add (str_Single + str_Blue);
			} else if (Term_Cup_Tea_Combine_Flower_Step_2_Yellow (Id)) {
				ts._String_Add (str_Step + "_2" + str_Yellow);
			} else if (Term_Cup_Tea_Combine_Flower_Step_2_White (Id)) {
				ts._String_Add (str_Step + "_2" + str_White);
			} else if (Term_Cup_Tea_Combine_Flower_Step_2_Red (Id)) {
				ts._String_Add (str_Step + "_2" + str_Red);
			} else if (Term_Cup_Tea_Combine_Flower_Step_2_Green (Id)) {
				ts._String_Add (str_Step + "_2" + str_Green);
			} else if (Term_Cup_Tea_Combine_Flower_Step_2_Blue (Id)) {
				ts._String_Add (str_Step + "_2" + str_Blue);
			} else if (Term_Cup_Tea_Combine_Flower_Step_1_Yellow (Id)) {
				ts._String_Add (str_Step + "_1" + str_Yellow);
			} else if (Term_Cup_Tea_Combine_Flower_Step_1_White (Id)) {
				ts._String_Add (str_Step + "_1" + str_White);
			} else if (Term_Cup_Tea_Combine_Flower_Step_1_Red (Id)) {
				ts._String_Add (str_Step + "_1" + str_Red);
			} else if (Term_Cup_Tea_Combine_Flower_Step_1_Green (Id)) {
				ts._String_Add (str_Step + "_1" + str_Green);
			} else if (Term_Cup_Tea_Combine_Flower_Step_1_Blue (Id)) {
				ts._String_Add (str_Step + "_1" + str_Blue);
			}

		} else if (Term_Cup_Tea_Combine_Rose (Id)) {
			// Rose suffixes carry only the color, with no single or step part.
			ts._Set_Sprite_Name (ts._combine._rose.sprite_Name);

			if (Term_Cup_Tea_Combine_Rose_Red (Id)) {
				ts._String_Add (str_Red);
			} else if (Term_Cup_Tea_Combine_Rose_Pink (Id)) {
				ts._String_Add (str_Pink);
			} else if (Term_Cup_Tea_Combine_Rose_Yellow (Id)) {
				ts._String_Add (str_Yellow);
			} else if (Term_Cup_Tea_Combine_Rose_White (Id)) {
				ts._String_Add (str_White);
			}
		}

		// Raises layer 0 by the offset stored in _cup_Tea_Combine, before that layer's sprite is
		// refreshed.
		PosAddY (ts.temp._objects [index], _cup_Tea_Combine.position_Y);

		// Only single flowers follow the animation: Flower_Step turns X, Y and Step into the value
		// that Sprite_Refresh receives last. Step-1 and step-2 flowers and all roses always get 0
		// there.
		if (Term_Cup_Tea_Combine_Flower_Single (Id)) {
			int desire_Id;
			desire_Id = ts._nature_Object.Flower_Step (X, Y, Step);
			Sprite_Refresh (ref ts.temp.sprites [index], ts.temp.sprite_Names [index], desire_Id);
		} else {
			Sprite_Refresh (ref ts.temp.sprites [index], ts.temp.sprite_Names [index], 0);
		}

		// From here on index is 1, so the naming, scaling, refresh and color calls below all act
		// on the cup layer.
		Set (ref index, 1);

		// The name is set before the refresh two lines below, because Sprite_Refresh reads it back
		// from ts.temp.sprite_Names.
		ts._Set_Sprite_Name (_cup.sprite_Name.tea,index);

		// Right-facing ids get the right X scale and left-facing ids the left one. An id that
		// matches neither is not rescaled here.
		if (Term_Cup_Tea_Combine_Right (Id)) {
			ScaleSetX (ts.temp._objects[index], right);
		} else if (Term_Cup_Tea_Combine_Left (Id)) {
			ScaleSetX (ts.temp._objects[index], left);
		}

		Sprite_Refresh (ref ts.temp.sprites [index], ts.temp.sprite_Names [index], 0);
		// Only the cup layer is tinted with _Palette.white; this method gives layer 0 no color.
		ts._Sprite_Color (_Palette.white, index);

	}

	/// <summary>
	/// True for the standard and hot eastern cup ids only. The combined eastern ids under
	/// _Tile.id.drink.hide are tested by Term_Cup_Eastern_Combine instead.
	/// </summary>
	public bool Term_Cup_Eastern (int Id) {
		if (Id == _Tile.id.drink.cup.eastern.standard ||
			Id == _Tile.id.drink.cup.eastern.hot)
		{return true;}
		return false;
	}

	/// <summary>
	/// Narrower than Term_Cup_Eastern: the standard eastern id returns false here.
	/// </summary>
	public bool Term_Cup_Eastern_Hot (int Id) {
		if (Id == _Tile.id.drink.cup.eastern.hot)
		{return true;}
		return false;
	}

	/// <summary>
	/// Takes the step from the cup_Hot animation but folds step 4 back to 2, so step 3 stays 3
	/// while step 4 becomes 2. It stores the result in the shared ts.temp.step before drawing.
	/// </summary>
	void Cup_Eastern_Hot (Tile__Manager.Tiles[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id) {

		if (ts.animation.types[ts.animation._id.cup_Hot].step == 4) {
			Set (ref ts.temp.step, 2);
		} else {
			Set (ref ts.temp.step, ts.animation.types[ts.animation._id.cup_Hot].step);
		}

		// ts.temp.step is written just above, so this call receives the folded value and not the
		// raw animation step.
		Cup_Eastern_Hot_Set (Id, ts.temp.step);
	}

	/// <summary>
	/// Slot form: the hot layer is drawn with a fixed step of 1 and no animation lookup.
	/// </summary>
	public void Cup_Eastern_Hot_Slot (int Id) {
		Cup_Eastern_Hot_Set (Id, 1);
	}

	/// <summary>
	/// Layer 0 holds the hot sprite and layer 1 the eastern cup sprite. Both names are set before
	/// either layer is refreshed, since Sprite_Refresh reads ts.temp.sprite_Names.
	/// </summary>
	void Cup_Eastern_Hot_Set (int Id,int Step) {
		ts.Tile_Reset_Multi (Id, 2,"",false);

		ts._Set_Sprite_Name (_cup.sprite_Name.hot,0);
		ts._Set_Sprite_Name (_cup.sprite_Name.eastern,1);
	
		// The hot layer is moved up by a fixed 4, set to 0.5 alpha and refreshed with Step. The
		// cup layer is refreshed with 0 and tinted white.
		PosAddY(ts.temp._objects[0],4f);
		Sprite_Alpha (ref ts.temp.sprites [0],0.5f);
		Sprite_Refresh (ref ts.temp.sprites [0],ts.temp.sprite_Names [0],Step);
		Sprite_Refresh (ref ts.temp.sprites [1],ts.temp.sprite_Names [1],0);
		ts._Sprite_Color (_Palette.white, 1);
	}

	/// <summary>
	/// True if Id is one of the 15 combined flower ids or the 4 combined rose ids for the eastern
	/// cup, 19 ids in all.
	/// </summary>
	public bool Term_Cup_Eastern_Combine (int Id) {
		if (Term_Cup_Eastern_Combine_Flower (Id) ||
			Term_Cup_Eastern_Combine_Rose (Id) 
		) {return true;}
		return false;
	}

	/// <summary>
	/// Groups the single, step-2 and step-1 flower ids, five colors each, so 15 ids pass this test.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Flower (int Id) {
		if (Term_Cup_Eastern_Combine_Flower_Single (Id) ||
			Term_Cup_Eastern_Combine_Flower_Step_2 (Id) ||
			Term_Cup_Eastern_Combine_Flower_Step_1 (Id)
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Matches the five eastern single-flower ids. These are the only flower kind whose layer 0
	/// follows Flower_Step in Cup_Eastern_Combine_Set.
	/// </summary>
	public bool Term_Cup_Eastern_Combine_Flower_Single (int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.eastern.flower.single.white||
			Id == _Tile.id.drink.hide.cup.eastern.flower.single.red||
			Id == _Tile.id.drink.hide.cup.eastern.flower.single.green||
			Id == _Tile.id.drink.hide.cup.eastern.flower.single.blue
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Five step-2 flower ids, one per color.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Flower_Step_2 (int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.blue
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Five step-1 flower ids, one per color.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Flower_Step_1 (int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.blue
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Four rose colors: red, pink, yellow and white. There is no green or blue rose id, unlike the
	/// flower groups.
	/// </summary>
	bool Term_Cup_Eastern_Combine_Rose (int Id) {
		if (Id == _Tile.id.drink.hide.cup.eastern.rose.red||
			Id == _Tile.id.drink.hide.cup.eastern.rose.pink||
			Id == _Tile.id.drink.hide.cup.eastern.rose.yellow||
			Id == _Tile.id.drink.hide.cup.eastern.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Passes the flower animation's current step and the tile's X and Y to the Set method, so
	/// Flower_Step receives this tile's position.
	/// </summary>
	void Cup_Eastern_Combine (Tile__Manager.Tiles[,,] Tiles,int Depth,int X,int Y,int I,int J,int Id) {
		Cup_Eastern_Combine_Set (Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
	}

	/// <summary>
	/// Slot form with step 1 and position 0, 0, the same values as the Set method's defaults.
	/// </summary>
	public void Cup_Eastern_Combine_Slot (int Id) {
		Cup_Eastern_Combine_Set (Id, 1, 0, 0);
	}

	/// <summary>
	/// Same layering as Cup_Tea_Combine_Set, but with the eastern cup sprite, the
	/// _cup_Eastern_Combine offset and no left or right mirroring. The suffix here is chosen by
	/// comparing Id directly against each id.
	/// </summary>
	public void Cup_Eastern_Combine_Set (int Id, int Step = 1, int X = 0, int Y = 0) {
		ts.Tile_Reset_Multi (Id, 2,"",false);

		int index = 0;

		// Each of the 15 ids accepted by Term_Cup_Eastern_Combine_Flower appears exactly once in
		// the chain below, so this branch always appends exactly one suffix. The rose branch does
		// the same for its four ids.
		if (Term_Cup_Eastern_Combine_Flower (Id)) {
			ts._Set_Sprite_Name (ts._combine._flower.sprite_Name);

			if (Id == _Tile.id.drink.hide.cup.eastern.flower.single.yellow) {
				ts._String_Add (str_Single + str_Yellow);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.single.white) {
				ts._String_Add (str_Single + str_White);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.single.red) {
				ts._String_Add (str_Single + str_Red);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.single.green) {
				ts._String_Add (str_Single + str_Green);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.single.blue) {
				ts._String_Add (str_Single + str_Blue);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.yellow) {
				ts._String_Add (str_Step + "_2" + str_Yellow);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.white) {
				ts._String_Add (str_Step + "_2" + str_White);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.red) {
				ts._String_Add (str_Step + "_2" + str_Red);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.green) {
				ts._String_Add (str_Step + "_2" + str_Green);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_2.blue) {
				ts._String_Add (str_Step + "_2" + str_Blue);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.yellow) {
				ts._String_Add (str_Step + "_1" + str_Yellow);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.white) {
				ts._String_Add (str_Step + "_1" + str_White);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.red) {
				ts._String_Add (str_Step + "_1" + str_Red);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.green) {
				ts._String_Add (str_Step + "_1" + str_Green);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.flower.step_1.blue) {
				ts._String_Add (str_Step + "_1" + str_Blue);
			}

		} else if (Term_Cup_Eastern_Combine_Rose (Id)) {
			// Rose tiles use the shared rose base name from ts._combine, and the suffix adds only
			// the color.
			ts._Set_Sprite_Name (ts._combine._rose.sprite_Name);

			if (Id == _Tile.id.drink.hide.cup.eastern.rose.red) {
				ts._String_Add (str_Red);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.rose.pink) {
				ts._String_Add (str_Pink);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.rose.yellow) {
				ts._String_Add (str_Yellow);
			} else if (Id == _Tile.id.drink.hide.cup.eastern.rose.white) {
				ts._String_Add (str_White);
			}
		}

		// The vertical offset for layer 0 comes from _cup_Eastern_Combine, not from the tea cup's
		// settings.
		PosAddY (ts.temp._objects [index], _cup_Eastern_Combine.position_Y);

		// As in the tea version, only single flowers pass a Flower_Step result to the refresh.
		// Every other combined id uses 0.
		if (Term_Cup_Eastern_Combine_Flower_Single (Id)) {
			int desire_Id;
			desire_Id = ts._nature_Object.Flower_Step (X, Y, Step);
			Sprite_Refresh (ref ts.temp.sprites [index], ts.temp.sprite_Names [index], desire_Id);
		} else {
			Sprite_Refresh (ref ts.temp.sprites [index], ts.temp.sprite_Names [index], 0);
		}

		Set (ref index, 1);

		// Layer 1 gets the eastern cup sprite, refreshed with 0 and tinted white, with no scale
		// change.
		ts._Set_Sprite_Name (_cup.sprite_Name.eastern,index);

		Sprite_Refresh (ref ts.temp.sprites [index], ts.temp.sprite_Names [index], 0);
		ts._Sprite_Color (_Palette.white, index);
	}

	/// <summary>
	/// Passes blue_A and purple_B as the bounds to MyExtension.Inside_Equal instead of listing each
	/// glass color. The result therefore depends on how the ids between those two bounds are laid
	/// out.
	/// </summary>
	public bool Term_Cup_Glass_Long (int Id) {
		if (MyExtension.Inside_Equal (Id, _Tile.id.drink.cup.glass_Long.blue_A, _Tile.id.drink.cup.glass_Long.purple_B)
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// True for any combined id of the eight long-glass colors. Each color check lists 19 ids (15
	/// flower, 4 rose), 152 ids in all.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine (int Id) {
		if (Term_Cup_Glass_Long_Combine_Blue_A (Id) ||
			Term_Cup_Glass_Long_Combine_White (Id) ||
			Term_Cup_Glass_Long_Combine_Brown_B (Id) ||
			Term_Cup_Glass_Long_Combine_Red (Id) ||
			Term_Cup_Glass_Long_Combine_Orange_B (Id) ||
			Term_Cup_Glass_Long_Combine_Yellow (Id) ||
			Term_Cup_Glass_Long_Combine_Green_A (Id) ||
			Term_Cup_Glass_Long_Combine_Purple_B (Id)

		) {return true;}
		return false;
	}

	/// <summary>
	/// Lists every combined id for the blue_A glass: single, step-2 and step-1 flowers in five
	/// colors, then four roses. The seven color checks below use the same 19-id layout, so a new
	/// flower or rose color is recognized only where it is added to each of them.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Blue_A (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// White glass group, with the same 19 ids in the same order as blue_A.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_White (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.white.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Brown_B glass group, with the same 19-id layout.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Brown_B (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Red glass group. Its inner red entries are the flower and rose colors, not the glass color.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Red (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.red.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Orange_B glass group, with the same 19-id layout.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Orange_B (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.white
		
		) {return true;}
		return false;
	}

	/// <summary>
	/// Yellow glass group, with the same 19-id layout.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Yellow (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.yellow.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Green_A glass group, with the same 19-id layout.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Green_A (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.green_A.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Purple_B glass group, the last of the eight colors that Term_Cup_Glass_Long_Combine checks.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Purple_B (int Id) {
		if (Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.blue||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.white||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.green||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.blue||
			
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.red||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.pink||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.yellow||
			Id == _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.white
		)
		{return true;}
		return false;
	}

	/// <summary>
	/// Groups long-glass flower ids by kind through the single, step-2 and step-1 helpers. Rose ids
	/// are not included, so a rose combine returns false here even though
	/// Term_Cup_Glass_Long_Combine accepts it.
	/// </summary>
	bool Term_Cup_Glass_Long_Combine_Flower (int Id) {
		if (Term_Cup_Glass_Long_Combine_Flower_Single (Id) ||
			Term_Cup_Glass_Long_Combine_Flower_Step_2 (Id) ||
			Term_Cup_Glass_Long_Combine_Flower_Step_1 (Id)
		) {return true;}
		return false;
	}

	/// <summary>
	/// True if any of the five per-color single-flower checks matches Id. The result is built from
	/// those helpers and not from the per-glass lists above.
	/// </summary>
	public bool Term_Cup_Glass_Long_Combine_Flower_Single (int Id) {
		if (Term_Cup_Glass_Long_Combine_Flower_Single_Yellow (Id) ||
			Term_Cup_Glass_Long_Combine_Flower_Single_White (Id) ||
			Term_Cup_Glass_Long_Combine_Flower_Single_Red (Id) ||
			Term_Cup_Glass_Long_Combine_Flower_Single_Green (Id) ||
			Term_Cup_Glass_Long_Combine_Flower_Single_Blue (Id)
		)
		{return true;}
		return false;
	}

}
