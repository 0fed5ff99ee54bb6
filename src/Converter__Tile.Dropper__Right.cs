/*
 * Takes a tile id by reference and, for a fixed set of ids, passes Set a paired replacement id;
 * every other id is left alone. The id is first classified by slot type through
 * _Tile.Term_Slot_Type_All. The groups are tested one after another in an else-if chain, so only
 * the first group the id falls into is searched. In most pairs, an id under the hide branch of
 * _Tile.id ending in left is swapped for the id outside hide ending in right; the window group
 * instead maps hidden right-hand slopes to visible left-hand slopes. Village and stage narrow
 * further with predicates from mag.tile_Sprite, and the color polygon group delegates six pairs to
 * Change__Dropper__Color in a fixed order.
 */
using UnityEngine;

public partial class Converter__Tile : MyBehaviour {
	/// <summary>
	/// Id is passed by ref so that Set and Change__Dropper__Color receive the caller's own variable
	/// rather than a copy of its value. The method returns nothing of its own. An id that matches
	/// no pair in its group, or no group at all, reaches neither call, so the caller's value is not
	/// touched by this method.
	/// </summary>
	private void Change__Dropper__Right(
		ref int Id
	) {
		// Village
		if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.village)) {
			// Term_Torch gates the six torch comparisons. If it rejects an id, none of these
			// comparisons run, even when the id equals one of the hide torch ids, and control
			// moves on to the scarecrow test. This predicate and the list below must agree on
			// which ids are torches.
			if (mag.tile_Sprite._village.Term_Torch(Id)) {
				// Each color is matched by equality against its hide left id and replaced by the
				// right id of the same color outside hide. For example, hide torch red left is
				// sent to Set with torch red right. Only one branch of this chain can fire, so the
				// order of the colors does not change the result.
				if (Id == _Tile.id.village.hide.torch.wood.left) {
					// Set receives the caller's Id by reference together with the target. After
					// this call the else-if chains end and the method returns, so nothing later in
					// this method reads Id again.
					Set(ref Id, _Tile.id.village.torch.wood.right);
				} else if (Id == _Tile.id.village.hide.torch.yellow.left) {
					Set(ref Id, _Tile.id.village.torch.yellow.right);
				} else if (Id == _Tile.id.village.hide.torch.red.left) {
					Set(ref Id, _Tile.id.village.torch.red.right);
				} else if (Id == _Tile.id.village.hide.torch.green.left) {
					Set(ref Id, _Tile.id.village.torch.green.right);
				} else if (Id == _Tile.id.village.hide.torch.blue.left) {
					Set(ref Id, _Tile.id.village.torch.blue.right);
				} else if (Id == _Tile.id.village.hide.torch.purple.left) {
					Set(ref Id, _Tile.id.village.torch.purple.right);
				}
			}
			else if (mag.tile_Sprite._village.Term__Scarecrow(Id)) {
				if (Id == _Tile.id.village.hide.scarecrow.left) {
					Set(ref Id, _Tile.id.village.scarecrow.right);
				}
			}
		}



		// Home_Window
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.window)) {
			// Example: hide glass red slope top_Right is swapped for glass red slope top_Left.
			// Only the hide segment and the side change; the color and the top or bottom row are
			// carried over.
			if (Id == _Tile.id.home.window.hide.glass.white.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.white.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.red.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.red.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.orange_B.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.orange_B.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.yellow.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.yellow.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.green_A.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.green_A.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.blue_A.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.blue_A.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.purple_B.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.purple_B.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.pink_B.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.pink_B.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.grey.slope.top_Right) {
				Set(ref Id, _Tile.id.home.window.glass.grey.slope.top_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.white.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.white.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.red.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.red.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.orange_B.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.yellow.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.green_A.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.blue_A.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.purple_B.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.pink_B.slope.bottom_Left);
			} else if (Id == _Tile.id.home.window.hide.glass.grey.slope.bottom_Right) {
				Set(ref Id, _Tile.id.home.window.glass.grey.slope.bottom_Left);
			}
		}



		// Home_Furniture
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.furniture)) {
			// Example: hide chair one a brown_A left becomes chair one a brown_A right. The
			// one/two and a/b segments are copied as they stand, so a chair under one.a never maps
			// to one under two.b.
			if (Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B.left) {
				Set(ref Id, _Tile.id.home.furniture.chair.one.a.brown_B.right);
			} else if (Id == _Tile.id.home.furniture.hide.chair.one.a.brown_A.left) {
				Set(ref Id, _Tile.id.home.furniture.chair.one.a.brown_A.right);
			} else if (Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B_Dark.left) {
				Set(ref Id, _Tile.id.home.furniture.chair.one.a.brown_B_Dark.right);
			} else if (Id == _Tile.id.home.furniture.hide.chair.one.a.black.left) {
				Set(ref Id, _Tile.id.home.furniture.chair.one.a.black.right);
			} else if (Id == _Tile.id.home.furniture.hide.chair.two.b.white_Black.left) {
				Set(ref Id, _Tile.id.home.furniture.chair.two.b.white_Black.right);
			}
			else if (Id == _Tile.id.home.furniture.hide.bed.brown_B.pink_B.left) {
				Set(ref Id, _Tile.id.home.furniture.bed.brown_B.pink_B.right);
			} else if (Id == _Tile.id.home.furniture.hide.bed.brown_B.orange_B.left) {
				Set(ref Id, _Tile.id.home.furniture.bed.brown_B.orange_B.right);
			} else if (Id == _Tile.id.home.furniture.hide.bed.brown_B.green_B.left) {
				Set(ref Id, _Tile.id.home.furniture.bed.brown_B.green_B.right);
			} else if (Id == _Tile.id.home.furniture.hide.bed.brown_B.blue_B.left) {
				Set(ref Id, _Tile.id.home.furniture.bed.brown_B.blue_B.right);
			} else if (Id == _Tile.id.home.furniture.hide.bed.brown_B.purple_B.left) {
				Set(ref Id, _Tile.id.home.furniture.bed.brown_B.purple_B.right);
			} else if (Id == _Tile.id.home.furniture.hide.bed.brown_B.white.left) {
				Set(ref Id, _Tile.id.home.furniture.bed.brown_B.white.right);
			}
		}
		
		
		
		// Home_Object
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home._object)) {
			if (Id == _Tile.id.home._object.hide.roll_Paper.left) {
				Set(ref Id, _Tile.id.home._object.roll_Paper.right);
			}
		}



		// Home_Kitchen
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.kitchen)) {
			// Example: hide broom left hard brown_B becomes broom right hard brown_B. The hard,
			// soft or _color segment and every color after it are copied unchanged.
			if (Id == _Tile.id.home.kitchen.hide.broom.left.hard.brown_B) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right.hard.brown_B);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right.soft.brown_B.red);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right.soft.yellow.black);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.red) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.red);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.orange) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.orange);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.yellow) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.yellow);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.green) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.green);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.blue) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.blue);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.purple) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.purple);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.pink) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.pink);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.black) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.black);
			} else if (Id == _Tile.id.home.kitchen.hide.broom.left._color.white) {
				Set(ref Id, _Tile.id.home.kitchen.broom.right._color.white);
			}
		}



		// Home_Toilet
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.toilet)) {
			if (Id == _Tile.id.home.toilet.hide.closestool.white.left) {
				Set(ref Id, _Tile.id.home.toilet.closestool.white.right);
			} else if (Id == _Tile.id.home.toilet.hide.closestool.yellow.left) {
				Set(ref Id, _Tile.id.home.toilet.closestool.yellow.right);
			} else if (Id == _Tile.id.home.toilet.hide.roll_Paper.left) {
				Set(ref Id, _Tile.id.home.toilet.roll_Paper.right);
			}
		}



		// Home_Entrance
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.entrance)) {
			// Example: hide umberlla close left red becomes umberlla close right red. Only hide
			// and the side segment differ between the compared id and the target.
			if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.red) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.red);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.orange_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.orange_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.orange_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.orange_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.yellow) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.yellow);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.green_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.green_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.green_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.green_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.greenblue) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.greenblue);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.blue_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.blue_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.blue_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.blue_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.purple_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.purple_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.pink_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.pink_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.brown_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.brown_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.brown_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.brown_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.black) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.black);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.close.left.white) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.close.right.white);
			}
			else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.red) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.red);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.orange_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.orange_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.orange_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.orange_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.yellow) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.yellow);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.green_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.green_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.green_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.green_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.greenblue) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.greenblue);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.blue_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.blue_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.blue_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.blue_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.purple_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.purple_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.pink_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.pink_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.brown_A) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.brown_A);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.brown_B) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.brown_B);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.black) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.black);
			} else if (Id == _Tile.id.home.entrance.hide.umberlla.open.left.white) {
				Set(ref Id, _Tile.id.home.entrance.umberlla.open.right.white);
			}
		}



		// Home_Garden
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.garden)) {
			// Example: hide mailbox left brown_B red becomes mailbox right brown_B red. Both color
			// segments are kept in order, so brown_B red and red brown_B would be different ids.
			if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.red) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.red);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.green_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.green_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.blue_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.blue_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.purple_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.purple_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.pink_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.pink_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.orange_A) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.orange_A);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.brown_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.brown_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.white) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.white);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.black) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.brown_B.black);
			}
			else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.red) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.red);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.green_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.green_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.blue_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.blue_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.purple_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.purple_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.pink_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.pink_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.orange_A) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.orange_A);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.brown_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.brown_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.white) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.white);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.white.black) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.white.black);
			}
			else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.red) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.red);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.green_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.green_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.blue_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.blue_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.purple_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.purple_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.pink_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.pink_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.orange_A) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.orange_A);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.brown_B) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.brown_B);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.white) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.white);
			} else if (Id == _Tile.id.home.garden.hide.mailbox.left.black.black) {
				Set(ref Id, _Tile.id.home.garden.mailbox.right.black.black);
			}
			else if (Id == _Tile.id.home.garden.hide.watering_Can.red.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.red.right);
			} else if (Id == _Tile.id.home.garden.hide.watering_Can.orange_A.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.orange_A.right);
			} else if (Id == _Tile.id.home.garden.hide.watering_Can.yellow.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.yellow.right);
			} else if (Id == _Tile.id.home.garden.hide.watering_Can.green_A.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.green_A.right);
			} else if (Id == _Tile.id.home.garden.hide.watering_Can.blue_A.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.blue_A.right);
			} else if (Id == _Tile.id.home.garden.hide.watering_Can.purple_B.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.purple_B.right);
			} else if (Id == _Tile.id.home.garden.hide.watering_Can.pink_A.left) {
				Set(ref Id, _Tile.id.home.garden.watering_Can.pink_A.right);
			}
		}



		// Street
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.street)) {
			if (Id == _Tile.id.street.hide.railing.left) {
				Set(ref Id, _Tile.id.street.railing.right);
			}
		}



		// School
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.school)) {
			if (Id == _Tile.id.school.hide.chair.brown_B.left) {
				Set(ref Id, _Tile.id.school.chair.brown_B.right);
			} else if (Id == _Tile.id.school.hide.chair.orange_B.left) {
				Set(ref Id, _Tile.id.school.chair.orange_B.right);
			} else if (Id == _Tile.id.school.hide.chair.green_A.left) {
				Set(ref Id, _Tile.id.school.chair.green_A.right);
			} else if (Id == _Tile.id.school.hide.chair.blue_A.left) {
				Set(ref Id, _Tile.id.school.chair.blue_A.right);
			} else if (Id == _Tile.id.school.hide.chair.pink_B.left) {
				Set(ref Id, _Tile.id.school.chair.pink_B.right);
			}
		}



		// Restaurant
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.restaurant)) {
			if (Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left) {
				Set(ref Id, _Tile.id.restaurant.menu_Outdoor.brown_B_Light.standard.right);
			} else if (Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left) {
				Set(ref Id, _Tile.id.restaurant.menu_Outdoor.brown_B_Light._color.right);
			} else if (Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left) {
				Set(ref Id, _Tile.id.restaurant.menu_Outdoor.brown_B_Middle.standard.right);
			} else if (Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left) {
				Set(ref Id, _Tile.id.restaurant.menu_Outdoor.brown_B_Middle._color.right);
			} else if (Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left) {
				Set(ref Id, _Tile.id.restaurant.menu_Outdoor.brown_B_Dark.standard.right);
			} else if (Id == _Tile.id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left) {
				Set(ref Id, _Tile.id.restaurant.menu_Outdoor.brown_B_Dark._color.right);
			}
			else if (Id == _Tile.id.restaurant.hide.sofa.red.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.red.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.orange_B.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.orange_B.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.green_A.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.green_A.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.green_B.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.green_B.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.blue_B.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.blue_B.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.purple_B.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.purple_B.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.pink_B.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.pink_B.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.brown_B.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.brown_B.right);
			} else if (Id == _Tile.id.restaurant.hide.sofa.white.left) {
				Set(ref Id, _Tile.id.restaurant.sofa.white.right);
			}
		}



		// Drink
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.drink)) {
			if (Id == _Tile.id.drink.hide.cup.mug.white.left) {
				Set(ref Id, _Tile.id.drink.cup.mug.white.right);
			} else if (Id == _Tile.id.drink.hide.cup.mug.white.hot_Left) {
				Set(ref Id, _Tile.id.drink.cup.mug.white.hot_Right);
			} else if (Id == _Tile.id.drink.hide.cup.tea.white.left) {
				Set(ref Id, _Tile.id.drink.cup.tea.white.right);
			} else if (Id == _Tile.id.drink.hide.cup.tea.white.hot_Left) {
				Set(ref Id, _Tile.id.drink.cup.tea.white.hot_Right);
			} else if (Id == _Tile.id.drink.hide.cup.beer.left) {
				Set(ref Id, _Tile.id.drink.cup.beer.right);
			}
		}



		// Shop
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.shop.toy)) {
			if (Id == _Tile.id.shop.toy.hide.whistle.left.grey) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.grey);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.red) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.red);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.orange_A) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.orange_A);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.orange_B) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.orange_B);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.yellow) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.yellow);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.green_A) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.green_A);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.green_B) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.green_B);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.blue_A) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.blue_A);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.blue_B) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.blue_B);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.purple) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.purple);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.pink) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.pink);
			} else if (Id == _Tile.id.shop.toy.hide.whistle.left.black) {
				Set(ref Id, _Tile.id.shop.toy.whistle.right.black);
			}
		}



		// Office
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.office)) {
			if (Id == _Tile.id.office.hide.chair.grey.left) {
				Set(ref Id, _Tile.id.office.chair.grey.right);
			} else if (Id == _Tile.id.office.hide.chair.red.left) {
				Set(ref Id, _Tile.id.office.chair.red.right);
			} else if (Id == _Tile.id.office.hide.chair.orange_B.left) {
				Set(ref Id, _Tile.id.office.chair.orange_B.right);
			} else if (Id == _Tile.id.office.hide.chair.green_A.left) {
				Set(ref Id, _Tile.id.office.chair.green_A.right);
			} else if (Id == _Tile.id.office.hide.chair.blue_B.left) {
				Set(ref Id, _Tile.id.office.chair.blue_B.right);
			} else if (Id == _Tile.id.office.hide.chair.purple_B.left) {
				Set(ref Id, _Tile.id.office.chair.purple_B.right);
			} else if (Id == _Tile.id.office.hide.chair.pink_B.left) {
				Set(ref Id, _Tile.id.office.chair.pink_B.right);
			}
		}



		// Factory
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.factory)) {
			if (Id == _Tile.id.factory.hide.bulb.white.left) {
				Set(ref Id, _Tile.id.factory.bulb.white.right);
			} else if (Id == _Tile.id.factory.hide.bulb.yellow.left) {
				Set(ref Id, _Tile.id.factory.bulb.yellow.right);
			}
		}



		// Stage
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.stage)) {
			// The piano block holds two shapes, standard and triangle, both black. The shape
			// segment is kept in the right id.
			if (mag.tile_Sprite._stage.Term_Piano(Id)) {
				if (Id == _Tile.id.stage.hide.piano.standard.black.left) {
					Set(ref Id, _Tile.id.stage.piano.standard.black.right);
				} else if (Id == _Tile.id.stage.hide.piano.triangle.black.left) {
					Set(ref Id, _Tile.id.stage.piano.triangle.black.right);
				}
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet(Id)) {
				if (Id == _Tile.id.stage.hide.trumpet.left.golden) {
					Set(ref Id, _Tile.id.stage.trumpet.right.golden);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.silver) {
					Set(ref Id, _Tile.id.stage.trumpet.right.silver);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.green_Light) {
					Set(ref Id, _Tile.id.stage.trumpet.right.green_Light);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.blue_Light) {
					Set(ref Id, _Tile.id.stage.trumpet.right.blue_Light);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.red) {
					Set(ref Id, _Tile.id.stage.trumpet.right.red);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.orange_B) {
					Set(ref Id, _Tile.id.stage.trumpet.right.orange_B);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.green_A) {
					Set(ref Id, _Tile.id.stage.trumpet.right.green_A);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.blue_A) {
					Set(ref Id, _Tile.id.stage.trumpet.right.blue_A);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.purple_B) {
					Set(ref Id, _Tile.id.stage.trumpet.right.purple_B);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.pink_A) {
					Set(ref Id, _Tile.id.stage.trumpet.right.pink_A);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.black) {
					Set(ref Id, _Tile.id.stage.trumpet.right.black);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.yellow__White) {
					Set(ref Id, _Tile.id.stage.trumpet.right.yellow__White);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.yellow__Orange_B) {
					Set(ref Id, _Tile.id.stage.trumpet.right.yellow__Orange_B);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.yellow__Green_Light) {
					Set(ref Id, _Tile.id.stage.trumpet.right.yellow__Green_Light);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A) {
					Set(ref Id, _Tile.id.stage.trumpet.right.blue_Light__Blue_A);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.pink_A__Red) {
					Set(ref Id, _Tile.id.stage.trumpet.right.pink_A__Red);
				} else if (Id == _Tile.id.stage.hide.trumpet.left.black__Red) {
					Set(ref Id, _Tile.id.stage.trumpet.right.black__Red);
				}
			}
		}



		// Japanese_Frame
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.japanese.frame)) {
			if (Id == _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left) {
				Set(ref Id, _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);
			} else if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left) {
				Set(ref Id, _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right);
			} else if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left) {
				Set(ref Id, _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right);
			} else if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left) {
				Set(ref Id, _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right);
			} else if (Id == _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left) {
				Set(ref Id, _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right);
			}
			else if (Id == _Tile.id.japanese.frame.hide.castle_Golden_Carp.left) {
				Set(ref Id, _Tile.id.japanese.frame.castle_Golden_Carp.right);
			}
		}



		// Japanese_Object
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.japanese._object)) {
			if (Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.brown_B_Light.right);
			} else if (Id == _Tile.id.japanese._object.hide.temple_Block.brown_B.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.brown_B.right);
			} else if (Id == _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.brown_B_Dark.right);
			} else if (Id == _Tile.id.japanese._object.hide.temple_Block.black.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.black.right);
			} else if (Id == _Tile.id.japanese._object.hide.temple_Block.red.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.red.right);
			} else if (Id == _Tile.id.japanese._object.hide.temple_Block.golden.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.golden.right);
			} else if (Id == _Tile.id.japanese._object.hide.temple_Block.pink.left) {
				Set(ref Id, _Tile.id.japanese._object.temple_Block.pink.right);
			}
			else if (Id == _Tile.id.japanese._object.hide.flag_Carp._color.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp._color.right);
			}
			else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.black.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.black.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.red.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.red.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.orange_B.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.yellow.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.green_A.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.blue_A.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.purple_B.right);
			} else if (Id == _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left) {
				Set(ref Id, _Tile.id.japanese._object.flag_Carp.carp.pink_B.right);
			}
		}



		// Other
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.other)) {
			if (Id == _Tile.id.other.hide.barber_Roller.left) {
				Set(ref Id, _Tile.id.other.barber_Roller.right);
			}
		}
		
		
		
		// Color_Polygon
		else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type._color.polygon)) {
			// The triangle pairs come first: hide b with a, then hide d with c. The circle_Quarter
			// and rounded_Corner calls that follow use the same b-to-a and d-to-c pattern.
			Change__Dropper__Color(ref Id, _Tile.id.color.polygon.hide.triangle.b, _Tile.id.color.polygon.triangle.a);
			Change__Dropper__Color(ref Id, _Tile.id.color.polygon.hide.triangle.d, _Tile.id.color.polygon.triangle.c);
			Change__Dropper__Color(ref Id, _Tile.id.color.polygon.hide.circle_Quarter.b, _Tile.id.color.polygon.circle_Quarter.a);
			Change__Dropper__Color(ref Id, _Tile.id.color.polygon.hide.circle_Quarter.d, _Tile.id.color.polygon.circle_Quarter.c);
			Change__Dropper__Color(ref Id, _Tile.id.color.polygon.hide.rounded_Corner.b, _Tile.id.color.polygon.rounded_Corner.a);
			Change__Dropper__Color(ref Id, _Tile.id.color.polygon.hide.rounded_Corner.d, _Tile.id.color.polygon.rounded_Corner.c);
		}
	}
}
