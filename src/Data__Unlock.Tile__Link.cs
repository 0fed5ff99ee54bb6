/*
 * Expands one tile id into the family of tile ids and handheld dressing ids that go with it, and
 * passes each family member to Tile or Dressing; every direct call made here ends with false as
 * its last argument. Tile__Link first places Id in one of fifteen slot types with
 * _Tile.Term_Slot_Type_All, using a fixed else-if chain. It then narrows the id with predicates
 * grouped under mag.tile_Sprite, or by exact comparison with _Tile.id constants, and either lists
 * the ids itself or hands off to a helper such as Tile__Link__Glass, Tile__Link__Curtain or a
 * parameterless Link__ method. At every level only the first test that returns true runs, so an id
 * that no test accepts produces no call. The method keeps no state of its own, and all of its
 * effects go through the methods it calls.
 */
using UnityEngine;

public partial class Data__Unlock : MyBehaviour {
	/// <summary>
	/// Takes one int tile id and returns nothing, so its whole effect is the sequence of calls it
	/// makes. The ids it passes are often not Id itself: they can be siblings in other sizes or
	/// facings, ids from a hide namespace, or combination ids such as a flower inside a cup. Id is
	/// never range-checked. Every comparison below is plain int equality with a _Tile.id constant,
	/// and every other test is delegated to a predicate, so whether an id is handled depends
	/// entirely on those predicates and constants.
	/// </summary>
	void Tile__Link (int Id) {
		// The slot-type tests form a single else-if chain, so the first slot type that
		// _Tile.Term_Slot_Type_All accepts decides the branch, and no later slot type is tried for
		// the same Id. Nature elements come first. Inside this branch only four fire colours are
		// handled. An element id that none of the four colour predicates accepts leaves the branch
		// without making any call.
		if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.nature.element)) {
			// A colour test selects a whole size set instead of the one size Id names. Suppose
			// Term__Fire__Color__Red accepts an Id naming the middle red fire. Then small, middle
			// and large red are all passed, so Id itself is one of the three calls and its two
			// siblings of other sizes are linked with it.
			if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Red (Id)) {
				// Calls go in the order small, middle, large, and every fire colour group below
				// keeps that order.
				Tile (_Tile.id.nature.element.fire.red.small, false);
				Tile (_Tile.id.nature.element.fire.red.middle, false);
				Tile (_Tile.id.nature.element.fire.red.large, false);
			}
			else if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Green (Id)) {
				Tile (_Tile.id.nature.element.fire.green.small, false);
				Tile (_Tile.id.nature.element.fire.green.middle, false);
				Tile (_Tile.id.nature.element.fire.green.large, false);
			}
			else if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Blue (Id)) {
				Tile (_Tile.id.nature.element.fire.blue.small, false);
				Tile (_Tile.id.nature.element.fire.blue.middle, false);
				Tile (_Tile.id.nature.element.fire.blue.large, false);
			}
			else if (mag.tile_Sprite._nature_Element.Term__Fire__Color__Purple (Id)) {
				Tile (_Tile.id.nature.element.fire.purple.small, false);
				Tile (_Tile.id.nature.element.fire.purple.middle, false);
				Tile (_Tile.id.nature.element.fire.purple.large, false);
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.nature._object)) {
			// The first five flower groups each accept two ids, the single and the double flower
			// of one colour, and treat the two the same way. The step_2 and step_1 groups further
			// down accept one id each. With five colours in each, the family compares against
			// twenty constants in all.
			if (mag.tile_Sprite._nature_Object.Term_Flower (Id)) {
				// Yellow single and yellow double are the only flower pair whose family is not
				// listed here. Both go to Tile__Link__Flower_Yellow, which takes no arguments, so
				// that helper alone decides which ids are linked for a yellow flower, whichever of
				// the two ids arrived.
				if (Id == _Tile.id.nature._object.flower.single.yellow || Id == _Tile.id.nature._object.flower._double.yellow) {
					Tile__Link__Flower_Yellow ();
				}
				else if (Id == _Tile.id.nature._object.flower.single.white || Id == _Tile.id.nature._object.flower._double.white) {
					Tile (_Tile.id.nature._object.flower.single.white, false);
					Tile (_Tile.id.nature._object.flower._double.white, false);
					// The feces combinations come from the hide namespace and always use the
					// single flower, one combination for brown_B and one for pink_B. No
					// combination of the double flower is passed in this group.
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.single.white, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.single.white, false);
					// The handheld dressing is always the single-flower id, so a double white Id
					// still links the single white dressing and no separate double dressing.
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.single.white, false);
				}
				else if (Id == _Tile.id.nature._object.flower.single.red || Id == _Tile.id.nature._object.flower._double.red) {
					Tile (_Tile.id.nature._object.flower.single.red, false);
					Tile (_Tile.id.nature._object.flower._double.red, false);
					// The brown_B and pink_B combinations are passed in the same order in every
					// colour group: brown_B first, then pink_B.
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.single.red, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.single.red, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.single.red, false);
				}
				else if (Id == _Tile.id.nature._object.flower.single.green || Id == _Tile.id.nature._object.flower._double.green) {
					Tile (_Tile.id.nature._object.flower.single.green, false);
					Tile (_Tile.id.nature._object.flower._double.green, false);
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.single.green, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.single.green, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.single.green, false);
				}
				else if (Id == _Tile.id.nature._object.flower.single.blue || Id == _Tile.id.nature._object.flower._double.blue) {
					Tile (_Tile.id.nature._object.flower.single.blue, false);
					Tile (_Tile.id.nature._object.flower._double.blue, false);
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.single.blue, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.single.blue, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.single.blue, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_2.yellow) {
					// Each step colour links only its own colour at its own stage. A step_2 yellow
					// Id reaches neither the step_1 yellow ids nor the full yellow flower ids.
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.yellow, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.yellow, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.yellow, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_2.white) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.white, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.white, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_2.red) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.red, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.red, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.red, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_2.green) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.green, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.green, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.green, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_2.blue) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.blue, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.blue, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_2.blue, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_1.yellow) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.yellow, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.yellow, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.yellow, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_1.white) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.white, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.white, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_1.red) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.red, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.red, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.red, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_1.green) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.green, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.green, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.green, false);
				}
				else if (Id == _Tile.id.nature._object.flower.step_1.blue) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.step_1.blue, false);
				}
			}
			else if (mag.tile_Sprite._nature_Object.Term_Rose (Id)) {
				if (Id == _Tile.id.nature._object.rose.red) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.rose.red, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.rose.red, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.rose.red, false);
				}
				else if (Id == _Tile.id.nature._object.rose.pink) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.rose.pink, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.rose.pink, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.rose.pink, false);
				}
				else if (Id == _Tile.id.nature._object.rose.yellow) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.rose.yellow, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.rose.yellow, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.rose.yellow, false);
				}
				else if (Id == _Tile.id.nature._object.rose.white) {
					Tile (_Tile.id.nature._object.hide.feces._brown_B.rose.white, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.rose.white, false);
				}
			}
			else if (mag.tile_Sprite._nature_Object.Term_Feces_Combine (Id)) {
				if (Id == _Tile.id.nature._object.feces._brown_B.flower.single.yellow) {
					// This runs in the opposite direction to the flower groups. Starting from a
					// feces combination, it passes the plain single and double yellow flowers
					// first, then the combination itself, then the pink_B combination from hide,
					// and last the single yellow dressing, five calls in all.
					Tile (_Tile.id.nature._object.flower.single.yellow, false);
					Tile (_Tile.id.nature._object.flower._double.yellow, false);
					// This call passes the exact constant Id was just compared with, from the
					// feces namespace rather than hide, so Id itself is one of the five calls.
					Tile (_Tile.id.nature._object.feces._brown_B.flower.single.yellow, false);
					Tile (_Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.flower.single.yellow, false);
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.village)) {
			// The family test and the colour test are separate steps. An id that Term_Campfire
			// accepts but no colour predicate accepts stops here with no call. It is not retried
			// as a torch, because the else-if chain has already committed to campfires.
			if (mag.tile_Sprite._village.Term_Campfire (Id)) {
				if (mag.tile_Sprite._village.Term_Campfire_Color_Red (Id)) {
					// As with the fire elements, a colour test selects all three sizes in the
					// order small, middle, large, so Id is linked together with its siblings of
					// the other two sizes.
					Tile (_Tile.id.village.campfire.red.small, false);
					Tile (_Tile.id.village.campfire.red.middle, false);
					Tile (_Tile.id.village.campfire.red.large, false);
				}
				else if (mag.tile_Sprite._village.Term_Campfire_Color_Green (Id)) {
					// Green campfires are reached only after the red test fails, and then pass the
					// three green sizes.
					Tile (_Tile.id.village.campfire.green.small, false);
					Tile (_Tile.id.village.campfire.green.middle, false);
					Tile (_Tile.id.village.campfire.green.large, false);
				}
				else if (mag.tile_Sprite._village.Term_Campfire_Color_Blue (Id)) {
					// Blue campfires pass the blue small, middle and large tiles. Like every
					// campfire group, they pass no dressing.
					Tile (_Tile.id.village.campfire.blue.small, false);
					Tile (_Tile.id.village.campfire.blue.middle, false);
					Tile (_Tile.id.village.campfire.blue.large, false);
				}
				else if (mag.tile_Sprite._village.Term_Campfire_Color_Purple (Id)) {
					// Purple is the last campfire colour. When all four campfire colour predicates
					// return false, the village branch ends with no call.
					Tile (_Tile.id.village.campfire.purple.small, false);
					Tile (_Tile.id.village.campfire.purple.middle, false);
					Tile (_Tile.id.village.campfire.purple.large, false);
				}
			}
			else if (mag.tile_Sprite._village.Term_Torch (Id)) {
				// Each torch colour makes four calls: the front and right tiles from the plain
				// village namespace, the left tile from the village hide namespace, and the
				// handheld torch of the same colour. Most left-facing ids in this method come from
				// a hide namespace. The rectangle cartons are the exception: their left tile is
				// plain and their right tile is hidden.
				if (mag.tile_Sprite._village.Term_Torch_Color_Red (Id)) {
					Tile (_Tile.id.village.torch.red.front, false);
					Tile (_Tile.id.village.torch.red.right, false);
					Tile (_Tile.id.village.hide.torch.red.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.torch.red, false);
				}
				else if (mag.tile_Sprite._village.Term_Torch_Color_Green (Id)) {
					// Green torches keep the order front, right, hidden left, then dressing, the
					// same order as red.
					Tile (_Tile.id.village.torch.green.front, false);
					Tile (_Tile.id.village.torch.green.right, false);
					Tile (_Tile.id.village.hide.torch.green.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.torch.green, false);
				}
				else if (mag.tile_Sprite._village.Term_Torch_Color_Blue (Id)) {
					// Blue torches follow the red pattern, with a blue handheld torch as the
					// dressing.
					Tile (_Tile.id.village.torch.blue.front, false);
					Tile (_Tile.id.village.torch.blue.right, false);
					Tile (_Tile.id.village.hide.torch.blue.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.torch.blue, false);
				}
				else if (mag.tile_Sprite._village.Term_Torch_Color_Purple (Id)) {
					// Purple is the last torch colour. A torch id that none of the four colour
					// predicates accepts makes no call.
					Tile (_Tile.id.village.torch.purple.front, false);
					Tile (_Tile.id.village.torch.purple.right, false);
					Tile (_Tile.id.village.hide.torch.purple.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.torch.purple, false);
				}
			}
			else if (mag.tile_Sprite._village.Term__Scarecrow (Id)) {
				Tile (_Tile.id.village.scarecrow.right, false);
				Tile (_Tile.id.village.hide.scarecrow.left, false);
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.window)) {
			// Nine glass colours are tested in a fixed order: white, red, orange_B, yellow,
			// green_A, blue_A, purple_B, pink_B, grey. Every call passes the plain id first and
			// the hidden id second, and a new colour must keep that argument order.
			if (mag.tile_Sprite._home_Window.Term__Glass__Color__White (Id)) {
				Tile__Link__Glass (_Tile.id.home.window.glass.white, _Tile.id.home.window.hide.glass.white);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Red (Id)) {
				// Red glass hands the red plain id and the red hide id to the helper. Nothing else
				// is passed for a red window.
				Tile__Link__Glass (_Tile.id.home.window.glass.red, _Tile.id.home.window.hide.glass.red);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Orange_B (Id)) {
				// For orange, purple and pink, only the B variant has a glass branch.
				Tile__Link__Glass (_Tile.id.home.window.glass.orange_B, _Tile.id.home.window.hide.glass.orange_B);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Yellow (Id)) {
				Tile__Link__Glass (_Tile.id.home.window.glass.yellow, _Tile.id.home.window.hide.glass.yellow);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Green_A (Id)) {
				// For green and blue, only the A variant has a glass branch.
				Tile__Link__Glass (_Tile.id.home.window.glass.green_A, _Tile.id.home.window.hide.glass.green_A);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Blue_A (Id)) {
				Tile__Link__Glass (_Tile.id.home.window.glass.blue_A, _Tile.id.home.window.hide.glass.blue_A);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Purple_B (Id)) {
				Tile__Link__Glass (_Tile.id.home.window.glass.purple_B, _Tile.id.home.window.hide.glass.purple_B);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Pink_B (Id)) {
				Tile__Link__Glass (_Tile.id.home.window.glass.pink_B, _Tile.id.home.window.hide.glass.pink_B);
			}
			else if (mag.tile_Sprite._home_Window.Term__Glass__Color__Grey (Id)) {
				// Grey is the last glass test. If none of the nine predicates returns true, the
				// window branch makes no call.
				Tile__Link__Glass (_Tile.id.home.window.glass.grey, _Tile.id.home.window.hide.glass.grey);
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.curtain)) {
			// Each step has its own branch. A red _3 curtain links only the red _3 pair through
			// Tile__Link__Curtain, not red _2 or red _4. The steps of one colour are not gathered
			// together the way the fire sizes are.
			if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Red_2 (Id)) {
				// As with glass, the helper gets the plain curtain id first and the matching hide
				// curtain id second.
				Tile__Link__Curtain (_Tile.id.home.curtain.red._2, _Tile.id.home.curtain.hide.red._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Red_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.red._3, _Tile.id.home.curtain.hide.red._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Red_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.red._4, _Tile.id.home.curtain.hide.red._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Orange_A_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.orange_A._2, _Tile.id.home.curtain.hide.orange_A._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Orange_A_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.orange_A._3, _Tile.id.home.curtain.hide.orange_A._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Orange_A_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.orange_A._4, _Tile.id.home.curtain.hide.orange_A._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Orange_B_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.orange_B._2, _Tile.id.home.curtain.hide.orange_B._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Orange_B_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.orange_B._3, _Tile.id.home.curtain.hide.orange_B._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Orange_B_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.orange_B._4, _Tile.id.home.curtain.hide.orange_B._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Yellow_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.yellow._2, _Tile.id.home.curtain.hide.yellow._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Yellow_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.yellow._3, _Tile.id.home.curtain.hide.yellow._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Yellow_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.yellow._4, _Tile.id.home.curtain.hide.yellow._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Green_A_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.green_A._2, _Tile.id.home.curtain.hide.green_A._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Green_A_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.green_A._3, _Tile.id.home.curtain.hide.green_A._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Green_A_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.green_A._4, _Tile.id.home.curtain.hide.green_A._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Green_B_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.green_B._2, _Tile.id.home.curtain.hide.green_B._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Green_B_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.green_B._3, _Tile.id.home.curtain.hide.green_B._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Green_B_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.green_B._4, _Tile.id.home.curtain.hide.green_B._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Greenblue_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.greenblue._2, _Tile.id.home.curtain.hide.greenblue._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Greenblue_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.greenblue._3, _Tile.id.home.curtain.hide.greenblue._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Greenblue_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.greenblue._4, _Tile.id.home.curtain.hide.greenblue._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Blue_A_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.blue_A._2, _Tile.id.home.curtain.hide.blue_A._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Blue_A_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.blue_A._3, _Tile.id.home.curtain.hide.blue_A._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Blue_A_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.blue_A._4, _Tile.id.home.curtain.hide.blue_A._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Blue_B_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.blue_B._2, _Tile.id.home.curtain.hide.blue_B._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Blue_B_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.blue_B._3, _Tile.id.home.curtain.hide.blue_B._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Blue_B_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.blue_B._4, _Tile.id.home.curtain.hide.blue_B._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Purple_A_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.purple_A._2, _Tile.id.home.curtain.hide.purple_A._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Purple_A_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.purple_A._3, _Tile.id.home.curtain.hide.purple_A._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Purple_A_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.purple_A._4, _Tile.id.home.curtain.hide.purple_A._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Purple_B_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.purple_B._2, _Tile.id.home.curtain.hide.purple_B._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Purple_B_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.purple_B._3, _Tile.id.home.curtain.hide.purple_B._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Purple_B_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.purple_B._4, _Tile.id.home.curtain.hide.purple_B._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Pink_A_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.pink_A._2, _Tile.id.home.curtain.hide.pink_A._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Pink_A_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.pink_A._3, _Tile.id.home.curtain.hide.pink_A._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Pink_A_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.pink_A._4, _Tile.id.home.curtain.hide.pink_A._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Pink_B_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.pink_B._2, _Tile.id.home.curtain.hide.pink_B._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Pink_B_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.pink_B._3, _Tile.id.home.curtain.hide.pink_B._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Pink_B_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.pink_B._4, _Tile.id.home.curtain.hide.pink_B._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Brown_A_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.brown_A._2, _Tile.id.home.curtain.hide.brown_A._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Brown_A_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.brown_A._3, _Tile.id.home.curtain.hide.brown_A._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Brown_A_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.brown_A._4, _Tile.id.home.curtain.hide.brown_A._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Brown_B_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.brown_B._2, _Tile.id.home.curtain.hide.brown_B._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Brown_B_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.brown_B._3, _Tile.id.home.curtain.hide.brown_B._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Brown_B_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.brown_B._4, _Tile.id.home.curtain.hide.brown_B._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_White (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.white, _Tile.id.home.curtain.hide.white);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Grey_2 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.grey._2, _Tile.id.home.curtain.hide.grey._2);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Grey_3 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.grey._3, _Tile.id.home.curtain.hide.grey._3);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Grey_4 (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.grey._4, _Tile.id.home.curtain.hide.grey._4);
			}
			else if (mag.tile_Sprite._home_Curtain.Term_Curtain_Color_Black (Id)) {
				Tile__Link__Curtain (_Tile.id.home.curtain.black, _Tile.id.home.curtain.hide.black);
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.furniture)) {
			// Style-one chairs come in four colours. The brown_B test comes before brown_B_Dark,
			// so if an id satisfied both predicates it would be linked as plain brown_B. The order
			// of these tests settles any overlap.
			if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_One (Id)) {
				if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_One_Color_Brown_B (Id)) {
					// Trace for a chair that Term_Chair_Standard_One_Color_Brown_B accepts: the
					// right tile is passed, then the left tile from the furniture hide namespace,
					// then the front tile, all under the chair.one.a.brown_B path.
					Tile (_Tile.id.home.furniture.chair.one.a.brown_B.right, false);
					Tile (_Tile.id.home.furniture.hide.chair.one.a.brown_B.left, false);
					Tile (_Tile.id.home.furniture.chair.one.a.brown_B.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_One_Color_Brown_A (Id)) {
					Tile (_Tile.id.home.furniture.chair.one.a.brown_A.right, false);
					Tile (_Tile.id.home.furniture.hide.chair.one.a.brown_A.left, false);
					Tile (_Tile.id.home.furniture.chair.one.a.brown_A.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_One_Color_Brown_B_Dark (Id)) {
					Tile (_Tile.id.home.furniture.chair.one.a.brown_B_Dark.right, false);
					Tile (_Tile.id.home.furniture.hide.chair.one.a.brown_B_Dark.left, false);
					Tile (_Tile.id.home.furniture.chair.one.a.brown_B_Dark.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_One_Color_Black (Id)) {
					Tile (_Tile.id.home.furniture.chair.one.a.black.right, false);
					Tile (_Tile.id.home.furniture.hide.chair.one.a.black.left, false);
					Tile (_Tile.id.home.furniture.chair.one.a.black.front, false);
				}
			}
			else if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_Two (Id)) {
				if (mag.tile_Sprite._home_Furniture.Term_Chair_Standard_Two_Color_White_Black (Id)) {
					Tile (_Tile.id.home.furniture.chair.two.b.white_Black.right, false);
					Tile (_Tile.id.home.furniture.hide.chair.two.b.white_Black.left, false);
					Tile (_Tile.id.home.furniture.chair.two.b.white_Black.front, false);
				}
			}
			else if (mag.tile_Sprite._home_Furniture.Term_Bed (Id)) {
				// A pink_B bed passes the right bed, the hidden left bed and the front bed, all on
				// the brown_B.pink_B path.
				if (mag.tile_Sprite._home_Furniture.Term_Bed_Color_Pink_B (Id)) {
					Tile (_Tile.id.home.furniture.bed.brown_B.pink_B.right, false);
					Tile (_Tile.id.home.furniture.hide.bed.brown_B.pink_B.left, false);
					Tile (_Tile.id.home.furniture.bed.brown_B.pink_B.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Bed_Color_Orange_B (Id)) {
					Tile (_Tile.id.home.furniture.bed.brown_B.orange_B.right, false);
					Tile (_Tile.id.home.furniture.hide.bed.brown_B.orange_B.left, false);
					Tile (_Tile.id.home.furniture.bed.brown_B.orange_B.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Bed_Color_Green_B (Id)) {
					Tile (_Tile.id.home.furniture.bed.brown_B.green_B.right, false);
					Tile (_Tile.id.home.furniture.hide.bed.brown_B.green_B.left, false);
					Tile (_Tile.id.home.furniture.bed.brown_B.green_B.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Bed_Color_Blue_B (Id)) {
					Tile (_Tile.id.home.furniture.bed.brown_B.blue_B.right, false);
					Tile (_Tile.id.home.furniture.hide.bed.brown_B.blue_B.left, false);
					Tile (_Tile.id.home.furniture.bed.brown_B.blue_B.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Bed_Color_Purple_B (Id)) {
					Tile (_Tile.id.home.furniture.bed.brown_B.purple_B.right, false);
					Tile (_Tile.id.home.furniture.hide.bed.brown_B.purple_B.left, false);
					Tile (_Tile.id.home.furniture.bed.brown_B.purple_B.front, false);
				}
				else if (mag.tile_Sprite._home_Furniture.Term_Bed_Color_White (Id)) {
					Tile (_Tile.id.home.furniture.bed.brown_B.white.right, false);
					Tile (_Tile.id.home.furniture.hide.bed.brown_B.white.left, false);
					Tile (_Tile.id.home.furniture.bed.brown_B.white.front, false);
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.kitchen)) {
			// Soft brooms come in three two-colour combinations. If none of the three predicates
			// accepts the id, the soft broom branch makes no call, and the coloured broom test is
			// not reached because the chain has already committed to soft brooms.
			if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft (Id)) {
				if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Brown_B_Red (Id)) {
					Link__Broom__Soft__Brown_B__Red ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Yellow_Brown_B (Id)) {
					Link__Broom__Soft__Yellow__Brown_B ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Yellow_Black (Id)) {
					Link__Broom__Soft__Yellow__Black ();
				}
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color (Id)) {
				if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Red (Id)) {
					Link__Broom__Color__Red ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Orange (Id)) {
					Link__Broom__Color__Orange ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Yellow (Id)) {
					Link__Broom__Color__Yellow ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Green (Id)) {
					Link__Broom__Color__Green ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Blue (Id)) {
					Link__Broom__Color__Blue ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Purple (Id)) {
					Link__Broom__Color__Purple ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Pink (Id)) {
					Link__Broom__Color__Pink ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Black (Id)) {
					Link__Broom__Color__Black ();
				}
				else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_White (Id)) {
					// White is the last coloured broom. A broom id accepted by none of the nine
					// predicates makes no call.
					Link__Broom__Color__White ();
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.entrance)) {
			if (mag.tile_Sprite._home_Entrance.Term_Umberlla (Id)) {
				// Each umbrella colour accepts exactly two ids, the closed right-facing and the
				// open right-facing umbrella, and both go to the same helper. An id that
				// Term_Umberlla accepts but that equals neither constant for any colour makes no
				// call.
				if (Id == _Tile.id.home.entrance.umberlla.close.right.red || Id == _Tile.id.home.entrance.umberlla.open.right.red) {
					Link__Umberlla__Red ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.orange_A || Id == _Tile.id.home.entrance.umberlla.open.right.orange_A) {
					Link__Umberlla__Orange_A ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.orange_B || Id == _Tile.id.home.entrance.umberlla.open.right.orange_B) {
					Link__Umberlla__Orange_B ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.yellow || Id == _Tile.id.home.entrance.umberlla.open.right.yellow) {
					Link__Umberlla__Yellow ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.green_A || Id == _Tile.id.home.entrance.umberlla.open.right.green_A) {
					Link__Umberlla__Green_A ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.green_B || Id == _Tile.id.home.entrance.umberlla.open.right.green_B) {
					Link__Umberlla__Green_B ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.greenblue || Id == _Tile.id.home.entrance.umberlla.open.right.greenblue) {
					Link__Umberlla__Greenblue ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.blue_A || Id == _Tile.id.home.entrance.umberlla.open.right.blue_A) {
					Link__Umberlla__Blue_A ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.blue_B || Id == _Tile.id.home.entrance.umberlla.open.right.blue_B) {
					Link__Umberlla__Blue_B ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.purple_B || Id == _Tile.id.home.entrance.umberlla.open.right.purple_B) {
					Link__Umberlla__Purple_B ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.pink_A || Id == _Tile.id.home.entrance.umberlla.open.right.pink_A) {
					Link__Umberlla__Pink_A ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.brown_A || Id == _Tile.id.home.entrance.umberlla.open.right.brown_A) {
					Link__Umberlla__Brown_A ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.brown_B || Id == _Tile.id.home.entrance.umberlla.open.right.brown_B) {
					Link__Umberlla__Brown_B ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.black || Id == _Tile.id.home.entrance.umberlla.open.right.black) {
					Link__Umberlla__Black ();
				}
				else if (Id == _Tile.id.home.entrance.umberlla.close.right.white || Id == _Tile.id.home.entrance.umberlla.open.right.white) {
					Link__Umberlla__White ();
				}
			}
			else if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Empty (Id)) {
				if (Id == _Tile.id.home.entrance.umberlla.rack.frame.black) {
					// In the black frame, the red combination comes from the plain entrance
					// namespace and the other fourteen come from hide. Every combination in the
					// other five racks comes from hide.
					Tile (_Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white, false);
				}
				else if (Id == _Tile.id.home.entrance.umberlla.rack.frame.grey) {
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.yellow, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.greenblue, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.purple_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.pink_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.black, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white, false);
				}
				else if (Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light) {
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.yellow, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.greenblue, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.purple_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.pink_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.black, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white, false);
				}
				else if (Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark) {
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.yellow, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.greenblue, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.purple_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.pink_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.black, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white, false);
				}
				else if (Id == _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black) {
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.yellow, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.greenblue, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.purple_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.pink_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.black, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white, false);
				}
				else if (Id == _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow) {
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.yellow, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.greenblue, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.purple_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.pink_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_A, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_B, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.black, false);
					Tile (_Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white, false);
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.garden)) {
			if (mag.tile_Sprite._home_Garden.Term_Mailbox (Id)) {
				// A mailbox is chosen by the colour of its top, and the link covers every body
				// colour. For a red top, the six calls are the right-facing brown_B, white and
				// black bodies with a red top, then the same three bodies facing left from the
				// hide namespace.
				if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Red (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.red, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.red, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.red, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.red, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.red, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.red, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Orange_A (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.orange_A, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.orange_A, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.orange_A, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.orange_A, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.orange_A, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.orange_A, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Green_B (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.green_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.green_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.green_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.green_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.green_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.green_B, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Blue_B (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.blue_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.blue_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.blue_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.blue_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.blue_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.blue_B, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Purple_B (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.purple_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.purple_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.purple_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.purple_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.purple_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.purple_B, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Pink_B (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.pink_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.pink_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.pink_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.pink_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.pink_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.pink_B, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Brown_B (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.brown_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.brown_B, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.brown_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.brown_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.brown_B, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.brown_B, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_White (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.white, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.white, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.white, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.white, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.white, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.white, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Mailbox_Top_Black (Id)) {
					Tile (_Tile.id.home.garden.mailbox.right.brown_B.black, false);
					Tile (_Tile.id.home.garden.mailbox.right.white.black, false);
					Tile (_Tile.id.home.garden.mailbox.right.black.black, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.brown_B.black, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.white.black, false);
					Tile (_Tile.id.home.garden.hide.mailbox.left.black.black, false);
				}
			}
			else if (mag.tile_Sprite._home_Garden.Term_Potting (Id)) {
				if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Orange_A (Id)) {
					// Only in the orange_A pot is one filling, the single yellow flower, taken
					// from the plain garden namespace. The other fourteen orange_A fillings, and
					// every filling of the other seven pots, come from hide.
					Tile (_Tile.id.home.garden.potting._orange_A.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Red (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._red.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._red.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Orange_B (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Green_A (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._green_A.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Blue_A (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Purple_B (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Pink_A (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.blue, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_White (Id)) {
					Tile (_Tile.id.home.garden.hide.potting._white.flower.single.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.single.white, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.single.red, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.single.green, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.single.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_2.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_2.white, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_2.red, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_2.green, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_2.blue, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_1.yellow, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_1.white, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_1.red, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_1.green, false);
					Tile (_Tile.id.home.garden.hide.potting._white.flower.step_1.blue, false);
				}
			}
			else if (mag.tile_Sprite._home_Garden.Term_Watering_Can (Id)) {
				// Each watering can colour makes three calls: the right can, the left can from
				// hide, and the handheld can of the same colour. Seven colours are tested.
				if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Red (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.red.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.red.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.red, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Orange_A (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.orange_A.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.orange_A.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.orange_A, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Yellow (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.yellow.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.yellow.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.yellow, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Green_A (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.green_A.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.green_A.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.green_A, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Blue_A (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.blue_A.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.blue_A.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.blue_A, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Purple_B (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.purple_B.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.purple_B.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.purple_B, false);
				}
				else if (mag.tile_Sprite._home_Garden.Term_Watering_Can_Pink_A (Id)) {
					Tile (_Tile.id.home.garden.watering_Can.pink_A.right, false);
					Tile (_Tile.id.home.garden.hide.watering_Can.pink_A.left, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.watering_Can.pink_A, false);
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.restaurant)) {
			if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Red (Id)) {
				Tile (_Tile.id.restaurant.beer_Case.red.empty, false);
				Tile (_Tile.id.restaurant.beer_Case.red.beer_Green, false);
				Tile (_Tile.id.restaurant.beer_Case.red.beer_Yellow, false);
			}
			else if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Orange_B (Id)) {
				Tile (_Tile.id.restaurant.beer_Case.orange_B.empty, false);
				Tile (_Tile.id.restaurant.beer_Case.orange_B.beer_Green, false);
				Tile (_Tile.id.restaurant.beer_Case.orange_B.beer_Yellow, false);
			}
			else if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Green_B (Id)) {
				Tile (_Tile.id.restaurant.beer_Case.green_B.empty, false);
				Tile (_Tile.id.restaurant.beer_Case.green_B.beer_Green, false);
				Tile (_Tile.id.restaurant.beer_Case.green_B.beer_Yellow, false);
			}
			else if (mag.tile_Sprite._restaurant.Term_Beer_Case_Color_Blue_B (Id)) {
				Tile (_Tile.id.restaurant.beer_Case.blue_B.empty, false);
				Tile (_Tile.id.restaurant.beer_Case.blue_B.beer_Green, false);
				Tile (_Tile.id.restaurant.beer_Case.blue_B.beer_Yellow, false);
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.drink)) {
			// Mug and tea cup each pass four tile ids, the hidden left and plain right cup and
			// then the hidden hot_Left and plain hot_Right cup, plus one handheld dressing.
			// Neither has a colour test, so any id the family predicate accepts gives the same
			// five calls.
			if (mag.tile_Sprite._drink.Term_Cup_Mug (Id)) {
				Tile (_Tile.id.drink.hide.cup.mug.white.left, false);
				Tile (_Tile.id.drink.cup.mug.white.right, false);
				Tile (_Tile.id.drink.hide.cup.mug.white.hot_Left, false);
				Tile (_Tile.id.drink.cup.mug.white.hot_Right, false);
				Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.mug.white, false);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Tea (Id)) {
				Tile (_Tile.id.drink.hide.cup.tea.white.left, false);
				Tile (_Tile.id.drink.cup.tea.white.right, false);
				Tile (_Tile.id.drink.hide.cup.tea.white.hot_Left, false);
				Tile (_Tile.id.drink.cup.tea.white.hot_Right, false);
				Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.tea.white, false);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Eastern (Id)) {
				Tile (_Tile.id.drink.cup.eastern.standard, false);
				Tile (_Tile.id.drink.cup.eastern.hot, false);
				Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.eastern, false);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long (Id)) {
				// Long glasses are matched by exact id, eight colours in all. For each, nineteen
				// fillings come from hide: the five flower colours at single, step_2 and step_1,
				// which makes fifteen, then the four rose colours. The glass's handheld dressing
				// follows, for twenty calls. The plain glass id is never passed to Tile.
				if (Id == _Tile.id.drink.cup.glass_Long.blue_A) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.blue, false);
					// Rose fillings always follow the fifteen flower fillings, in the order red,
					// pink, yellow, white, the same as the rose branches earlier.
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.blue_A.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.blue_A, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.white) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.white.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.white, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.brown_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.brown_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.brown_B, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.red) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.red.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.red, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.orange_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.orange_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.orange_B, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.yellow) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.yellow.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.yellow, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.green_A) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.green_A.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.green_A, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Long.purple_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Long.purple_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Long.purple_B, false);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Beer (Id)) {
				// The beer cup has one colour and no id comparison. It links forty tiles and one
				// dressing: the plain right cup, the hidden left cup, then the nineteen flower and
				// rose fillings of the right cup, then the same nineteen for the left cup.
				Tile (_Tile.id.drink.cup.beer.right, false);
				Tile (_Tile.id.drink.hide.cup.beer.left, false);
				// The right-side fillings come from the _right segment of the hide namespace. They
				// are a separate set of ids from the plain right cup passed just before.
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.single.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.single.white, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.single.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.single.green, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.single.blue, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_2.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_2.white, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_2.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_2.green, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_2.blue, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_1.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_1.white, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_1.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_1.green, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.flower.step_1.blue, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.rose.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.rose.pink, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.rose.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._right.rose.white, false);
				// The left-side block repeats the right-side list in the same order, flowers by
				// stage and then roses, so the two sides match entry for entry.
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.single.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.single.white, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.single.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.single.green, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.single.blue, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_2.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_2.white, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_2.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_2.green, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_2.blue, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_1.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_1.white, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_1.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_1.green, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.flower.step_1.blue, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.rose.red, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.rose.pink, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.rose.yellow, false);
				Tile (_Tile.id.drink.hide.cup.beer._left.rose.white, false);
				// The single beer dressing is passed only after all forty tiles.
				Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.beer, false);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine (Id)) {
				// Wine glasses have six colours, each matched by exact id. Each passes the
				// nineteen hidden flower and rose fillings and then its dressing, with the same
				// layout as the long glasses.
				if (Id == _Tile.id.drink.cup.glass_Wine.red_Dark) {
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.red_Dark, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Wine.red) {
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.red.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.red, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Wine.orange_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.orange_B, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Wine.yellow) {
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.yellow.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.yellow, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Wine.green_A) {
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.green_A.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.green_A, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Wine.purple_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Wine.purple_B, false);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice (Id)) {
				// Juice glasses have five colours, from red to purple_B. Each passes nineteen
				// hidden fillings and one dressing, the same layout as the other glasses.
				if (Id == _Tile.id.drink.cup.glass_Juice.red) {
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.red.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.red, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Juice.orange_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.orange_B, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Juice.yellow) {
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.yellow.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.yellow, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Juice.green_A) {
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.green_A.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.green_A, false);
				}
				else if (Id == _Tile.id.drink.cup.glass_Juice.purple_B) {
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.red, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.cup.glass_Juice.purple_B, false);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Milk (Id)) {
				// The rectangle cartons reverse the usual facing split. The left tile is plain and
				// the right tile comes from hide. Each carton makes three calls, the dressing
				// last.
				Tile (_Tile.id.drink.carton.rectangle.milk.left, false);
				Tile (_Tile.id.drink.hide.carton.rectangle.milk.right, false);
				Dressing (_Dressing._type.handheld, _Dressing._id.handheld.carton.rectangle.milk, false);
			}
			else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Lemon_Tea (Id)) {
				// The lemon tea carton has its own family predicate and the same three calls as
				// the milk carton.
				Tile (_Tile.id.drink.carton.rectangle.lemon_Tea.left, false);
				Tile (_Tile.id.drink.hide.carton.rectangle.lemon_Tea.right, false);
				Dressing (_Dressing._type.handheld, _Dressing._id.handheld.carton.rectangle.lemon_Tea, false);
			}
			else if (mag.tile_Sprite._drink.Term_Bottle (Id)) {
				// Bottles are wine bottles named by two or three colour segments. Five are matched
				// by exact id, and each passes the nineteen hidden flower and rose fillings and
				// then its handheld dressing.
				if (Id == _Tile.id.drink.bottle.wine.green_B_White) {
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.rose.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.rose.pink, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.rose.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.green_B_White.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.green_B_White, false);
				}
				else if (Id == _Tile.id.drink.bottle.wine.brown_B_Brown_A) {
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.pink, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.brown_B_Brown_A, false);
				}
				else if (Id == _Tile.id.drink.bottle.wine.red_Dark_Brown_B) {
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.pink, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B, false);
				}
				else if (Id == _Tile.id.drink.bottle.wine.yellow_Black) {
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.pink, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.yellow_Black, false);
				}
				else if (Id == _Tile.id.drink.bottle.wine.yellow_Black_White) {
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.white, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.green, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.blue, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.red, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.pink, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.yellow, false);
					Tile (_Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.white, false);
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle.wine.yellow_Black_White, false);
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.shop.toy)) {
			// Whistles go to twelve parameterless helpers, one per colour, and this method passes
			// them no ids.
			if (mag.tile_Sprite._shop_Toy.Term__Whistle (Id)) {
				// Grey is tested first and black last. The first predicate that accepts the id
				// picks the helper.
				if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Grey (Id)) {
					Link__Whistle__Grey ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Red (Id)) {
					Link__Whistle__Red ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_A (Id)) {
					Link__Whistle__Orange_A ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_B (Id)) {
					Link__Whistle__Orange_B ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Yellow (Id)) {
					Link__Whistle__Yellow ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_A (Id)) {
					Link__Whistle__Green_A ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_B (Id)) {
					Link__Whistle__Green_B ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_A (Id)) {
					Link__Whistle__Blue_A ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_B (Id)) {
					Link__Whistle__Blue_B ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Purple (Id)) {
					Link__Whistle__Purple ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Pink (Id)) {
					Link__Whistle__Pink ();
				}
				else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Black (Id)) {
					Link__Whistle__Black ();
				}
			}
			else if (mag.tile_Sprite._shop_Toy.Term_Bottle_Bubble (Id)) {
				// Bubble bottles, light sabers and laser guns link no tile. Each matched id passes
				// exactly one handheld dressing whose path mirrors the tile id: the yellow bubble
				// bottle tile, for example, leads to the yellow bubble bottle dressing.
				if (Id == _Tile.id.shop.toy.bottle_Bubble._color) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble._color, false);
				}
				else if (Id == _Tile.id.shop.toy.bottle_Bubble.yellow) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.yellow, false);
				}
				else if (Id == _Tile.id.shop.toy.bottle_Bubble.green) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.green, false);
				}
				else if (Id == _Tile.id.shop.toy.bottle_Bubble.blue) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.blue, false);
				}
				else if (Id == _Tile.id.shop.toy.bottle_Bubble.pink) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.pink, false);
				}
				else if (Id == _Tile.id.shop.toy.bottle_Bubble.white) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.bottle_Bubble.white, false);
				}
			}
			else if (mag.tile_Sprite._shop_Toy.Term_Light_Saber (Id)) {
				// Light sabers have seven colours, from red to white. Each calls Dressing once and
				// passes no tile.
				if (Id == _Tile.id.shop.toy.light_Saber.red) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.red, false);
				}
				else if (Id == _Tile.id.shop.toy.light_Saber.yellow) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.yellow, false);
				}
				else if (Id == _Tile.id.shop.toy.light_Saber.green) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.green, false);
				}
				else if (Id == _Tile.id.shop.toy.light_Saber.blue) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.blue, false);
				}
				else if (Id == _Tile.id.shop.toy.light_Saber.purple) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.purple, false);
				}
				else if (Id == _Tile.id.shop.toy.light_Saber.pink) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.pink, false);
				}
				else if (Id == _Tile.id.shop.toy.light_Saber.white) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.light_Saber.white, false);
				}
			}
			else if (mag.tile_Sprite._shop_Toy.Term_Laser_Gun (Id)) {
				// Laser guns use the same seven colours in the same order as light sabers, and
				// each calls Dressing once.
				if (Id == _Tile.id.shop.toy.laser_Gun.red) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.red, false);
				}
				else if (Id == _Tile.id.shop.toy.laser_Gun.yellow) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.yellow, false);
				}
				else if (Id == _Tile.id.shop.toy.laser_Gun.green) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.green, false);
				}
				else if (Id == _Tile.id.shop.toy.laser_Gun.blue) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.blue, false);
				}
				else if (Id == _Tile.id.shop.toy.laser_Gun.purple) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.purple, false);
				}
				else if (Id == _Tile.id.shop.toy.laser_Gun.pink) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.pink, false);
				}
				else if (Id == _Tile.id.shop.toy.laser_Gun.white) {
					Dressing (_Dressing._type.handheld, _Dressing._id.handheld.laser_Gun.white, false);
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.factory)) {
			// The factory has one family, the yellow bulb. Its four calls pass the bottom, top and
			// right tiles and then the left tile from hide, with no dressing.
			if (mag.tile_Sprite._factory.Term_Bulb_Yellow (Id)) {
				Tile (_Tile.id.factory.bulb.yellow.bottom, false);
				Tile (_Tile.id.factory.bulb.yellow.top, false);
				Tile (_Tile.id.factory.bulb.yellow.right, false);
				Tile (_Tile.id.factory.hide.bulb.yellow.left, false);
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.stage)) {
			// The triangle piano has no colour test. It passes the front and right black tiles and
			// the hidden left one.
			if (mag.tile_Sprite._stage.Term_Piano_Triangle (Id)) {
				Tile (_Tile.id.stage.piano.triangle.black.front, false);
				Tile (_Tile.id.stage.piano.triangle.black.right, false);
				Tile (_Tile.id.stage.hide.piano.triangle.black.left, false);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet (Id)) {
				// Trumpets go to seventeen parameterless helpers. Single-colour tests come before
				// two-colour ones. If an id were accepted by both Term_Trumpet__Red and
				// Term_Trumpet__Pink_A__Red, for example, it would reach Link__Trumpet__Red,
				// because the chain stops at the first true test.
				if (mag.tile_Sprite._stage.Term_Trumpet__Golden (Id)) {
					Link__Trumpet__Golden ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Silver (Id)) {
					Link__Trumpet__Silver ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Green_Light (Id)) {
					Link__Trumpet__Green_Light ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Blue_Light (Id)) {
					Link__Trumpet__Blue_Light ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Red (Id)) {
					Link__Trumpet__Red ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Orange_B (Id)) {
					Link__Trumpet__Orange_B ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Green_A (Id)) {
					Link__Trumpet__Green_A ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Blue_A (Id)) {
					Link__Trumpet__Blue_A ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Purple_B (Id)) {
					Link__Trumpet__Purple_B ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Pink_A (Id)) {
					Link__Trumpet__Pink_A ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Black (Id)) {
					Link__Trumpet__Black ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Yellow__White (Id)) {
					Link__Trumpet__Yellow__White ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Yellow__Orange_B (Id)) {
					Link__Trumpet__Yellow__Orange_B ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Yellow__Green_Light (Id)) {
					Link__Trumpet__Yellow__Green_Light ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Blue_Light__Blue_A (Id)) {
					Link__Trumpet__Blue_Light__Blue_A ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Pink_A__Red (Id)) {
					Link__Trumpet__Pink_A__Red ();
				}
				else if (mag.tile_Sprite._stage.Term_Trumpet__Black__Red (Id)) {
					Link__Trumpet__Black__Red ();
				}
			}
		}
		else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.japanese._object)) {
			// Japanese objects are temple blocks and carp flags. Each colour makes two calls, the
			// right tile and the hidden left tile, with no dressing.
			if (mag.tile_Sprite._japanese_Object.Term_Temple_Block (Id)) {
				// Temple blocks come in seven colours. Brown_B_Light is tested before brown_B and
				// brown_B_Dark, so if predicates ever overlapped, the lighter shade would win.
				if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Light (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.brown_B_Light.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.brown_B.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.brown_B.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Brown_B_Dark (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.brown_B_Dark.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Black (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.black.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.black.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Red (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.red.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.red.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Golden (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.golden.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.golden.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Temple_Block_Block_Pink (Id)) {
					Tile (_Tile.id.japanese._object.temple_Block.pink.right, false);
					Tile (_Tile.id.japanese._object.hide.temple_Block.pink.left, false);
				}
			}
			else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp (Id)) {
				// Carp flags come in eight carp colours, from black to pink_B. They use the
				// flag_Carp.carp path on the right and the hide flag_Carp.carp path on the left.
				if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Black (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.black.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.black.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Red (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.red.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.red.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Orange_B (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.orange_B.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Yellow (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.yellow.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Green_A (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.green_A.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Blue_A (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.blue_A.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Purple_B (Id)) {
					Tile (_Tile.id.japanese._object.flag_Carp.carp.purple_B.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left, false);
				}
				else if (mag.tile_Sprite._japanese_Object.Term_Flag_Carp_Carp_Pink_B (Id)) {
					// Pink_B is the last carp colour and the last test in the method. An id that
					// reaches this point without any match makes no call.
					Tile (_Tile.id.japanese._object.flag_Carp.carp.pink_B.right, false);
					Tile (_Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left, false);
				}
			}
		}
	}
}
