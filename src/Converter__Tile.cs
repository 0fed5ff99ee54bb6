/*
 * Maps a tile id to a replacement id based on the direction that mag.player.phy reports, and
 * returns the id unchanged when no rule applies. Change__Direction copies the input into a local
 * and picks the branch for right or left. It narrows the id by slot category through
 * _Tile.Term_Slot_Type_All, then compares it against the ids listed for that category. On a match,
 * the local is passed by reference to Set, Change__Direction__Curtain or Change__Direction__Color
 * with a paired id from a hide group, and the local is what the method returns. The method
 * dereferences mag.player.phy and mag.tile_Sprite._village, so both must be reachable when it is
 * called.
 */
using UnityEngine;
using static _Tile;

public partial class Converter__Tile : MyBehaviour
{
	/// <summary>
	/// Returns the id to use for Id under the player's current direction. Only right and left are
	/// tested, so for any other direction value neither branch runs and Id comes back as given.
	/// Within a branch, the category tests form one else-if chain, so only the first category that
	/// accepts the id is searched. An id that the category accepts but that matches none of its
	/// listed entries is returned unchanged, even if a later category lists it.
	/// </summary>
	public int Change__Direction(int Id)
	{
		// The helpers rewrite this working copy through ref, while Id keeps the original value. x
		// is returned at the end whether or not anything rewrote it.
		int x = Id;
		// 주인공 오른쪽
		if (mag.player.phy.direction == right)
		{
			// 커튼
			if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.curtain))
			{
				// Each curtain colour pair goes to Change__Direction__Curtain, and its bool result
				// ends the chain at the first pair it reports as handled. The empty braces exist
				// so that a true result skips every later pair. White and black are not passed to
				// the helper. For them only the close_Left id is compared and set to the hide
				// close_Right id, so any other white or black curtain id falls through unchanged.
				if (Change__Direction__Curtain(ref x, id.home.curtain.red, id.home.curtain.hide.red)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.orange_A, id.home.curtain.hide.orange_A)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.orange_B, id.home.curtain.hide.orange_B)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.yellow, id.home.curtain.hide.yellow)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.green_A, id.home.curtain.hide.green_A)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.green_B, id.home.curtain.hide.green_B)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.greenblue, id.home.curtain.hide.greenblue)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.blue_A, id.home.curtain.hide.blue_A)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.blue_B, id.home.curtain.hide.blue_B)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.purple_A, id.home.curtain.hide.purple_A)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.purple_B, id.home.curtain.hide.purple_B)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.pink_A, id.home.curtain.hide.pink_A)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.pink_B, id.home.curtain.hide.pink_B)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.brown_A, id.home.curtain.hide.brown_A)) { }
				else if (Change__Direction__Curtain(ref x, id.home.curtain.brown_B, id.home.curtain.hide.brown_B)) { }
				else if (x == id.home.curtain.white.close_Left) Set(ref x, id.home.curtain.hide.white.close_Right);
				else if (Change__Direction__Curtain(ref x, id.home.curtain.grey, id.home.curtain.hide.grey)) { }
				else if (x == id.home.curtain.black.close_Left) Set(ref x, id.home.curtain.hide.black.close_Right);
			}
			// 음료
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.drink))
			{
				// Only two carton ids are rewritten here, each from its left id to the hide right
				// id. Other drink ids in this branch, including the cups handled under the left
				// direction, are returned unchanged. Because the curtain test runs first, a drink
				// id reaches this block only if Term_Slot_Type_All rejected it for curtains.
				if (x == id.drink.carton.rectangle.milk.left) Set(ref x, id.drink.hide.carton.rectangle.milk.right);
				else if (x == id.drink.carton.rectangle.lemon_Tea.left) Set(ref x, id.drink.hide.carton.rectangle.lemon_Tea.right);
			}
			// 무대
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.stage))
			{
				// Unlike the curtain and carton rules above, these two piano entries are matched
				// on their right id and set to the hide left id, even though the player faces
				// right. A piano id other than these two black variants is left as it is. Stage
				// ids are also handled under the left direction, but only trumpets are listed
				// there.
				if (x == id.stage.piano.standard.black.right) Set(ref x, id.stage.hide.piano.standard.black.left);
				else if (x == id.stage.piano.triangle.black.right) Set(ref x, id.stage.hide.piano.triangle.black.left);
			}
		}
		// 주인공 왼쪽
		else if (mag.player.phy.direction == left)
		{
			// 마을
			if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.village))
			{
				// 횃불
				if (mag.tile_Sprite._village.Term_Torch(x))
				{
					// Village ids are split by two further checks on mag.tile_Sprite._village, and
					// an id that passes the village test but neither Term_Torch nor
					// Term__Scarecrow goes through untouched. Each of the six torch kinds maps its
					// right id to its hide left id. For example, with the player facing left and x
					// equal to id.village.torch.red.right, the third comparison matches and Set
					// receives id.village.hide.torch.red.left, which becomes the return value.
					if (x == id.village.torch.wood.right) Set(ref x, id.village.hide.torch.wood.left);
					else if (x == id.village.torch.yellow.right) Set(ref x, id.village.hide.torch.yellow.left);
					else if (x == id.village.torch.red.right) Set(ref x, id.village.hide.torch.red.left);
					else if (x == id.village.torch.green.right) Set(ref x, id.village.hide.torch.green.left);
					else if (x == id.village.torch.blue.right) Set(ref x, id.village.hide.torch.blue.left);
					else if (x == id.village.torch.purple.right) Set(ref x, id.village.hide.torch.purple.left);
				}
				// 허수아비
				else if (mag.tile_Sprite._village.Term__Scarecrow(x))
				{
					// Scarecrows have a single pair, so any other id accepted by Term__Scarecrow
					// is returned as given.
					if (x == id.village.scarecrow.right) Set(ref x, id.village.hide.scarecrow.left);
				}
			}
			// 창문
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.window))
			{
				// Windows reverse the usual pattern of this branch: the slope pieces are matched
				// on their Left ids and set to the hide Right ids. The same nine colours are
				// listed for the top piece and for the bottom piece. A window colour outside these
				// nine, or a window id that is not a slope piece, is not rewritten.
				if (x == id.home.window.glass.white.slope.top_Left) Set(ref x, id.home.window.hide.glass.white.slope.top_Right);
				else if (x == id.home.window.glass.red.slope.top_Left) Set(ref x, id.home.window.hide.glass.red.slope.top_Right);
				else if (x == id.home.window.glass.orange_B.slope.top_Left) Set(ref x, id.home.window.hide.glass.orange_B.slope.top_Right);
				else if (x == id.home.window.glass.yellow.slope.top_Left) Set(ref x, id.home.window.hide.glass.yellow.slope.top_Right);
				else if (x == id.home.window.glass.green_A.slope.top_Left) Set(ref x, id.home.window.hide.glass.green_A.slope.top_Right);
				else if (x == id.home.window.glass.blue_A.slope.top_Left) Set(ref x, id.home.window.hide.glass.blue_A.slope.top_Right);
				else if (x == id.home.window.glass.purple_B.slope.top_Left) Set(ref x, id.home.window.hide.glass.purple_B.slope.top_Right);
				else if (x == id.home.window.glass.pink_B.slope.top_Left) Set(ref x, id.home.window.hide.glass.pink_B.slope.top_Right);
				else if (x == id.home.window.glass.grey.slope.top_Left) Set(ref x, id.home.window.hide.glass.grey.slope.top_Right);
				else if (x == id.home.window.glass.white.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.white.slope.bottom_Right);
				else if (x == id.home.window.glass.red.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.red.slope.bottom_Right);
				else if (x == id.home.window.glass.orange_B.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.orange_B.slope.bottom_Right);
				else if (x == id.home.window.glass.yellow.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.yellow.slope.bottom_Right);
				else if (x == id.home.window.glass.green_A.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.green_A.slope.bottom_Right);
				else if (x == id.home.window.glass.blue_A.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.blue_A.slope.bottom_Right);
				else if (x == id.home.window.glass.purple_B.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.purple_B.slope.bottom_Right);
				else if (x == id.home.window.glass.pink_B.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.pink_B.slope.bottom_Right);
				else if (x == id.home.window.glass.grey.slope.bottom_Left) Set(ref x, id.home.window.hide.glass.grey.slope.bottom_Right);
			}
			// 가구
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.furniture))
			{
				// Furniture covers four chairs under one.a, one chair under two.b and six ids
				// under bed.brown_B that differ in a second colour key. Each right id becomes the
				// hide left id with the same path, so a bed id is found only by its exact pair of
				// colour keys.
				if (x == id.home.furniture.chair.one.a.brown_B.right) Set(ref x, id.home.furniture.hide.chair.one.a.brown_B.left);
				else if (x == id.home.furniture.chair.one.a.brown_A.right) Set(ref x, id.home.furniture.hide.chair.one.a.brown_A.left);
				else if (x == id.home.furniture.chair.one.a.brown_B_Dark.right) Set(ref x, id.home.furniture.hide.chair.one.a.brown_B_Dark.left);
				else if (x == id.home.furniture.chair.one.a.black.right) Set(ref x, id.home.furniture.hide.chair.one.a.black.left);
				else if (x == id.home.furniture.chair.two.b.white_Black.right) Set(ref x, id.home.furniture.hide.chair.two.b.white_Black.left);
				else if (x == id.home.furniture.bed.brown_B.pink_B.right) Set(ref x, id.home.furniture.hide.bed.brown_B.pink_B.left);
				else if (x == id.home.furniture.bed.brown_B.orange_B.right) Set(ref x, id.home.furniture.hide.bed.brown_B.orange_B.left);
				else if (x == id.home.furniture.bed.brown_B.green_B.right) Set(ref x, id.home.furniture.hide.bed.brown_B.green_B.left);
				else if (x == id.home.furniture.bed.brown_B.blue_B.right) Set(ref x, id.home.furniture.hide.bed.brown_B.blue_B.left);
				else if (x == id.home.furniture.bed.brown_B.purple_B.right) Set(ref x, id.home.furniture.hide.bed.brown_B.purple_B.left);
				else if (x == id.home.furniture.bed.brown_B.white.right) Set(ref x, id.home.furniture.hide.bed.brown_B.white.left);
			}
			// 집 오브젝트
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home._object))
			{
				// The home object category has one listed pair. The toilet category further down
				// lists its own roll_Paper pair, but because this test runs earlier, an id
				// accepted here is never compared against the toilet entries.
				if (x == id.home._object.roll_Paper.right) Set(ref x, id.home._object.hide.roll_Paper.left);
			}
			// 부엌
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.kitchen))
			{
				// Here the side name comes before the broom kind in the path (broom.right.hard,
				// broom.right.soft, broom.right._color), and the target keeps that shape with left
				// in the same place. Soft brooms take two colour keys, so
				// broom.right.soft.yellow.black maps only to hide.broom.left.soft.yellow.black and
				// never to the other yellow entry.
				if (x == id.home.kitchen.broom.right.hard.brown_B) Set(ref x, id.home.kitchen.hide.broom.left.hard.brown_B);
				else if (x == id.home.kitchen.broom.right.soft.brown_B.brown_B) Set(ref x, id.home.kitchen.hide.broom.left.soft.brown_B.brown_B);
				else if (x == id.home.kitchen.broom.right.soft.brown_B.red) Set(ref x, id.home.kitchen.hide.broom.left.soft.brown_B.red);
				else if (x == id.home.kitchen.broom.right.soft.yellow.brown_B) Set(ref x, id.home.kitchen.hide.broom.left.soft.yellow.brown_B);
				else if (x == id.home.kitchen.broom.right.soft.yellow.black) Set(ref x, id.home.kitchen.hide.broom.left.soft.yellow.black);
				else if (x == id.home.kitchen.broom.right._color.red) Set(ref x, id.home.kitchen.hide.broom.left._color.red);
				else if (x == id.home.kitchen.broom.right._color.orange) Set(ref x, id.home.kitchen.hide.broom.left._color.orange);
				else if (x == id.home.kitchen.broom.right._color.yellow) Set(ref x, id.home.kitchen.hide.broom.left._color.yellow);
				else if (x == id.home.kitchen.broom.right._color.green) Set(ref x, id.home.kitchen.hide.broom.left._color.green);
				else if (x == id.home.kitchen.broom.right._color.blue) Set(ref x, id.home.kitchen.hide.broom.left._color.blue);
				else if (x == id.home.kitchen.broom.right._color.purple) Set(ref x, id.home.kitchen.hide.broom.left._color.purple);
				else if (x == id.home.kitchen.broom.right._color.pink) Set(ref x, id.home.kitchen.hide.broom.left._color.pink);
				else if (x == id.home.kitchen.broom.right._color.black) Set(ref x, id.home.kitchen.hide.broom.left._color.black);
				else if (x == id.home.kitchen.broom.right._color.white) Set(ref x, id.home.kitchen.hide.broom.left._color.white);
			}
			// 화장실
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.toilet))
			{
				// Two closestool colours and one roll_Paper id are handled, and anything else the
				// toilet test accepts is returned as given.
				if (x == id.home.toilet.closestool.white.right) Set(ref x, id.home.toilet.hide.closestool.white.left);
				else if (x == id.home.toilet.closestool.yellow.right) Set(ref x, id.home.toilet.hide.closestool.yellow.left);
				else if (x == id.home.toilet.roll_Paper.right) Set(ref x, id.home.toilet.hide.roll_Paper.left);
			}
			// 우산 - 집 입구
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.entrance))
			{
				// Umbrellas are listed twice, once for the close state and once for the open
				// state, with the same fifteen colours in each. The state is kept, so a closed
				// umbrella id never becomes an open one. For example, x equal to
				// id.home.entrance.umberlla.open.right.brown_A fails all fifteen close
				// comparisons, matches in the open list, and is set to
				// id.home.entrance.hide.umberlla.open.left.brown_A.
				if (x == id.home.entrance.umberlla.close.right.red) Set(ref x, id.home.entrance.hide.umberlla.close.left.red);
				else if (x == id.home.entrance.umberlla.close.right.orange_A) Set(ref x, id.home.entrance.hide.umberlla.close.left.orange_A);
				else if (x == id.home.entrance.umberlla.close.right.orange_B) Set(ref x, id.home.entrance.hide.umberlla.close.left.orange_B);
				else if (x == id.home.entrance.umberlla.close.right.yellow) Set(ref x, id.home.entrance.hide.umberlla.close.left.yellow);
				else if (x == id.home.entrance.umberlla.close.right.green_A) Set(ref x, id.home.entrance.hide.umberlla.close.left.green_A);
				else if (x == id.home.entrance.umberlla.close.right.green_B) Set(ref x, id.home.entrance.hide.umberlla.close.left.green_B);
				else if (x == id.home.entrance.umberlla.close.right.greenblue) Set(ref x, id.home.entrance.hide.umberlla.close.left.greenblue);
				else if (x == id.home.entrance.umberlla.close.right.blue_A) Set(ref x, id.home.entrance.hide.umberlla.close.left.blue_A);
				else if (x == id.home.entrance.umberlla.close.right.blue_B) Set(ref x, id.home.entrance.hide.umberlla.close.left.blue_B);
				else if (x == id.home.entrance.umberlla.close.right.purple_B) Set(ref x, id.home.entrance.hide.umberlla.close.left.purple_B);
				else if (x == id.home.entrance.umberlla.close.right.pink_A) Set(ref x, id.home.entrance.hide.umberlla.close.left.pink_A);
				else if (x == id.home.entrance.umberlla.close.right.brown_A) Set(ref x, id.home.entrance.hide.umberlla.close.left.brown_A);
				else if (x == id.home.entrance.umberlla.close.right.brown_B) Set(ref x, id.home.entrance.hide.umberlla.close.left.brown_B);
				else if (x == id.home.entrance.umberlla.close.right.black) Set(ref x, id.home.entrance.hide.umberlla.close.left.black);
				else if (x == id.home.entrance.umberlla.close.right.white) Set(ref x, id.home.entrance.hide.umberlla.close.left.white);
				else if (x == id.home.entrance.umberlla.open.right.red) Set(ref x, id.home.entrance.hide.umberlla.open.left.red);
				else if (x == id.home.entrance.umberlla.open.right.orange_A) Set(ref x, id.home.entrance.hide.umberlla.open.left.orange_A);
				else if (x == id.home.entrance.umberlla.open.right.orange_B) Set(ref x, id.home.entrance.hide.umberlla.open.left.orange_B);
				else if (x == id.home.entrance.umberlla.open.right.yellow) Set(ref x, id.home.entrance.hide.umberlla.open.left.yellow);
				else if (x == id.home.entrance.umberlla.open.right.green_A) Set(ref x, id.home.entrance.hide.umberlla.open.left.green_A);
				else if (x == id.home.entrance.umberlla.open.right.green_B) Set(ref x, id.home.entrance.hide.umberlla.open.left.green_B);
				else if (x == id.home.entrance.umberlla.open.right.greenblue) Set(ref x, id.home.entrance.hide.umberlla.open.left.greenblue);
				else if (x == id.home.entrance.umberlla.open.right.blue_A) Set(ref x, id.home.entrance.hide.umberlla.open.left.blue_A);
				else if (x == id.home.entrance.umberlla.open.right.blue_B) Set(ref x, id.home.entrance.hide.umberlla.open.left.blue_B);
				else if (x == id.home.entrance.umberlla.open.right.purple_B) Set(ref x, id.home.entrance.hide.umberlla.open.left.purple_B);
				else if (x == id.home.entrance.umberlla.open.right.pink_A) Set(ref x, id.home.entrance.hide.umberlla.open.left.pink_A);
				else if (x == id.home.entrance.umberlla.open.right.brown_A) Set(ref x, id.home.entrance.hide.umberlla.open.left.brown_A);
				else if (x == id.home.entrance.umberlla.open.right.brown_B) Set(ref x, id.home.entrance.hide.umberlla.open.left.brown_B);
				else if (x == id.home.entrance.umberlla.open.right.black) Set(ref x, id.home.entrance.hide.umberlla.open.left.black);
				else if (x == id.home.entrance.umberlla.open.right.white) Set(ref x, id.home.entrance.hide.umberlla.open.left.white);
			}
			// 정원
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.home.garden))
			{
				// Mailboxes are keyed by a first colour (brown_B, white or black) and then nine
				// second colours, which gives twenty-seven pairs. Seven watering can colours
				// follow. In the mailbox paths the side name comes before both colours, while the
				// watering can paths put it last. Each target keeps the shape of its source path.
				if (x == id.home.garden.mailbox.right.brown_B.red) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.red);
				else if (x == id.home.garden.mailbox.right.brown_B.green_B) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.green_B);
				else if (x == id.home.garden.mailbox.right.brown_B.blue_B) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.blue_B);
				else if (x == id.home.garden.mailbox.right.brown_B.purple_B) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.purple_B);
				else if (x == id.home.garden.mailbox.right.brown_B.pink_B) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.pink_B);
				else if (x == id.home.garden.mailbox.right.brown_B.orange_A) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.orange_A);
				else if (x == id.home.garden.mailbox.right.brown_B.brown_B) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.brown_B);
				else if (x == id.home.garden.mailbox.right.brown_B.white) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.white);
				else if (x == id.home.garden.mailbox.right.brown_B.black) Set(ref x, id.home.garden.hide.mailbox.left.brown_B.black);
				else if (x == id.home.garden.mailbox.right.white.red) Set(ref x, id.home.garden.hide.mailbox.left.white.red);
				else if (x == id.home.garden.mailbox.right.white.green_B) Set(ref x, id.home.garden.hide.mailbox.left.white.green_B);
				else if (x == id.home.garden.mailbox.right.white.blue_B) Set(ref x, id.home.garden.hide.mailbox.left.white.blue_B);
				else if (x == id.home.garden.mailbox.right.white.purple_B) Set(ref x, id.home.garden.hide.mailbox.left.white.purple_B);
				else if (x == id.home.garden.mailbox.right.white.pink_B) Set(ref x, id.home.garden.hide.mailbox.left.white.pink_B);
				else if (x == id.home.garden.mailbox.right.white.orange_A) Set(ref x, id.home.garden.hide.mailbox.left.white.orange_A);
				else if (x == id.home.garden.mailbox.right.white.brown_B) Set(ref x, id.home.garden.hide.mailbox.left.white.brown_B);
				else if (x == id.home.garden.mailbox.right.white.white) Set(ref x, id.home.garden.hide.mailbox.left.white.white);
				else if (x == id.home.garden.mailbox.right.white.black) Set(ref x, id.home.garden.hide.mailbox.left.white.black);
				else if (x == id.home.garden.mailbox.right.black.red) Set(ref x, id.home.garden.hide.mailbox.left.black.red);
				else if (x == id.home.garden.mailbox.right.black.green_B) Set(ref x, id.home.garden.hide.mailbox.left.black.green_B);
				else if (x == id.home.garden.mailbox.right.black.blue_B) Set(ref x, id.home.garden.hide.mailbox.left.black.blue_B);
				else if (x == id.home.garden.mailbox.right.black.purple_B) Set(ref x, id.home.garden.hide.mailbox.left.black.purple_B);
				else if (x == id.home.garden.mailbox.right.black.pink_B) Set(ref x, id.home.garden.hide.mailbox.left.black.pink_B);
				else if (x == id.home.garden.mailbox.right.black.orange_A) Set(ref x, id.home.garden.hide.mailbox.left.black.orange_A);
				else if (x == id.home.garden.mailbox.right.black.brown_B) Set(ref x, id.home.garden.hide.mailbox.left.black.brown_B);
				else if (x == id.home.garden.mailbox.right.black.white) Set(ref x, id.home.garden.hide.mailbox.left.black.white);
				else if (x == id.home.garden.mailbox.right.black.black) Set(ref x, id.home.garden.hide.mailbox.left.black.black);
				else if (x == id.home.garden.watering_Can.red.right) Set(ref x, id.home.garden.hide.watering_Can.red.left);
				else if (x == id.home.garden.watering_Can.orange_A.right) Set(ref x, id.home.garden.hide.watering_Can.orange_A.left);
				else if (x == id.home.garden.watering_Can.yellow.right) Set(ref x, id.home.garden.hide.watering_Can.yellow.left);
				else if (x == id.home.garden.watering_Can.green_A.right) Set(ref x, id.home.garden.hide.watering_Can.green_A.left);
				else if (x == id.home.garden.watering_Can.blue_A.right) Set(ref x, id.home.garden.hide.watering_Can.blue_A.left);
				else if (x == id.home.garden.watering_Can.purple_B.right) Set(ref x, id.home.garden.hide.watering_Can.purple_B.left);
				else if (x == id.home.garden.watering_Can.pink_A.right) Set(ref x, id.home.garden.hide.watering_Can.pink_A.left);
			}
			// 거리
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.street))
			{
				// Only the railing is handled for street ids.
				if (x == id.street.railing.right) Set(ref x, id.street.hide.railing.left);
			}
			// 학교
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.school))
			{
				// Five school chair colours map from right to hide left, and any other school id
				// is returned unchanged.
				if (x == id.school.chair.brown_B.right) Set(ref x, id.school.hide.chair.brown_B.left);
				else if (x == id.school.chair.orange_B.right) Set(ref x, id.school.hide.chair.orange_B.left);
				else if (x == id.school.chair.green_A.right) Set(ref x, id.school.hide.chair.green_A.left);
				else if (x == id.school.chair.blue_A.right) Set(ref x, id.school.hide.chair.blue_A.left);
				else if (x == id.school.chair.pink_B.right) Set(ref x, id.school.hide.chair.pink_B.left);
			}
			// 길가 레스토랑
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.restaurant))
			{
				// The outdoor menu entries come in three brown shades, each with a standard and a
				// _color id, and are followed by nine sofa colours. Every entry maps its right id
				// to the hide left id with the same keys.
				if (x == id.restaurant.menu_Outdoor.brown_B_Light.standard.right) Set(ref x, id.restaurant.hide.menu_Outdoor.brown_B_Light.standard.left);
				else if (x == id.restaurant.menu_Outdoor.brown_B_Light._color.right) Set(ref x, id.restaurant.hide.menu_Outdoor.brown_B_Light._color.left);
				else if (x == id.restaurant.menu_Outdoor.brown_B_Middle.standard.right) Set(ref x, id.restaurant.hide.menu_Outdoor.brown_B_Middle.standard.left);
				else if (x == id.restaurant.menu_Outdoor.brown_B_Middle._color.right) Set(ref x, id.restaurant.hide.menu_Outdoor.brown_B_Middle._color.left);
				else if (x == id.restaurant.menu_Outdoor.brown_B_Dark.standard.right) Set(ref x, id.restaurant.hide.menu_Outdoor.brown_B_Dark.standard.left);
				else if (x == id.restaurant.menu_Outdoor.brown_B_Dark._color.right) Set(ref x, id.restaurant.hide.menu_Outdoor.brown_B_Dark._color.left);
				else if (x == id.restaurant.sofa.red.right) Set(ref x, id.restaurant.hide.sofa.red.left);
				else if (x == id.restaurant.sofa.orange_B.right) Set(ref x, id.restaurant.hide.sofa.orange_B.left);
				else if (x == id.restaurant.sofa.green_A.right) Set(ref x, id.restaurant.hide.sofa.green_A.left);
				else if (x == id.restaurant.sofa.green_B.right) Set(ref x, id.restaurant.hide.sofa.green_B.left);
				else if (x == id.restaurant.sofa.blue_B.right) Set(ref x, id.restaurant.hide.sofa.blue_B.left);
				else if (x == id.restaurant.sofa.purple_B.right) Set(ref x, id.restaurant.hide.sofa.purple_B.left);
				else if (x == id.restaurant.sofa.pink_B.right) Set(ref x, id.restaurant.hide.sofa.pink_B.left);
				else if (x == id.restaurant.sofa.brown_B.right) Set(ref x, id.restaurant.hide.sofa.brown_B.left);
				else if (x == id.restaurant.sofa.white.right) Set(ref x, id.restaurant.hide.sofa.white.left);
			}
			// 음료 - 레스토랑
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.drink))
			{
				// In this branch the drink category handles mugs, tea cups and a beer cup, matched
				// on right or hot_Right and set to left or hot_Left. The two cartons handled when
				// facing right are not listed here, so they pass through unchanged. Because
				// restaurant is tested first, an id accepted by both categories is compared only
				// against the restaurant list.
				if (x == id.drink.cup.mug.white.right) Set(ref x, id.drink.hide.cup.mug.white.left);
				else if (x == id.drink.cup.mug.white.hot_Right) Set(ref x, id.drink.hide.cup.mug.white.hot_Left);
				else if (x == id.drink.cup.tea.white.right) Set(ref x, id.drink.hide.cup.tea.white.left);
				else if (x == id.drink.cup.tea.white.hot_Right) Set(ref x, id.drink.hide.cup.tea.white.hot_Left);
				else if (x == id.drink.cup.beer.right) Set(ref x, id.drink.hide.cup.beer.left);
			}
			// 가게
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.shop.toy))
			{
				// 장난감
				if (x == id.shop.toy.whistle.right.grey) Set(ref x, id.shop.toy.hide.whistle.left.grey);
				else if (x == id.shop.toy.whistle.right.red) Set(ref x, id.shop.toy.hide.whistle.left.red);
				else if (x == id.shop.toy.whistle.right.orange_A) Set(ref x, id.shop.toy.hide.whistle.left.orange_A);
				else if (x == id.shop.toy.whistle.right.orange_B) Set(ref x, id.shop.toy.hide.whistle.left.orange_B);
				else if (x == id.shop.toy.whistle.right.yellow) Set(ref x, id.shop.toy.hide.whistle.left.yellow);
				else if (x == id.shop.toy.whistle.right.green_A) Set(ref x, id.shop.toy.hide.whistle.left.green_A);
				else if (x == id.shop.toy.whistle.right.green_B) Set(ref x, id.shop.toy.hide.whistle.left.green_B);
				else if (x == id.shop.toy.whistle.right.blue_A) Set(ref x, id.shop.toy.hide.whistle.left.blue_A);
				else if (x == id.shop.toy.whistle.right.blue_B) Set(ref x, id.shop.toy.hide.whistle.left.blue_B);
				else if (x == id.shop.toy.whistle.right.purple) Set(ref x, id.shop.toy.hide.whistle.left.purple);
				else if (x == id.shop.toy.whistle.right.pink) Set(ref x, id.shop.toy.hide.whistle.left.pink);
				else if (x == id.shop.toy.whistle.right.black) Set(ref x, id.shop.toy.hide.whistle.left.black);
			}
			// 사무실
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.office))
			{
				// Seven office chair colours follow the same right-to-hide-left pattern as the
				// twelve toy whistles above. In the whistle paths the side name comes before the
				// colour instead of after it.
				if (x == id.office.chair.grey.right) Set(ref x, id.office.hide.chair.grey.left);
				else if (x == id.office.chair.red.right) Set(ref x, id.office.hide.chair.red.left);
				else if (x == id.office.chair.orange_B.right) Set(ref x, id.office.hide.chair.orange_B.left);
				else if (x == id.office.chair.green_A.right) Set(ref x, id.office.hide.chair.green_A.left);
				else if (x == id.office.chair.blue_B.right) Set(ref x, id.office.hide.chair.blue_B.left);
				else if (x == id.office.chair.purple_B.right) Set(ref x, id.office.hide.chair.purple_B.left);
				else if (x == id.office.chair.pink_B.right) Set(ref x, id.office.hide.chair.pink_B.left);
			}
			// 발전소
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.factory))
			{
				// Only two bulb colours are listed, and any other factory id is left unchanged.
				if (x == id.factory.bulb.white.right) Set(ref x, id.factory.hide.bulb.white.left);
				else if (x == id.factory.bulb.yellow.right) Set(ref x, id.factory.hide.bulb.yellow.left);
			}
			// 무대
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.stage))
			{
				// Trumpets put the side name first, like the whistles. The seventeen entries
				// include single colours and combined keys joined by a double underscore, such as
				// yellow__White. Each combined key is matched and set as a whole.
				if (x == id.stage.trumpet.right.golden) Set(ref x, id.stage.hide.trumpet.left.golden);
				else if (x == id.stage.trumpet.right.silver) Set(ref x, id.stage.hide.trumpet.left.silver);
				else if (x == id.stage.trumpet.right.green_Light) Set(ref x, id.stage.hide.trumpet.left.green_Light);
				else if (x == id.stage.trumpet.right.blue_Light) Set(ref x, id.stage.hide.trumpet.left.blue_Light);
				else if (x == id.stage.trumpet.right.red) Set(ref x, id.stage.hide.trumpet.left.red);
				else if (x == id.stage.trumpet.right.orange_B) Set(ref x, id.stage.hide.trumpet.left.orange_B);
				else if (x == id.stage.trumpet.right.green_A) Set(ref x, id.stage.hide.trumpet.left.green_A);
				else if (x == id.stage.trumpet.right.blue_A) Set(ref x, id.stage.hide.trumpet.left.blue_A);
				else if (x == id.stage.trumpet.right.purple_B) Set(ref x, id.stage.hide.trumpet.left.purple_B);
				else if (x == id.stage.trumpet.right.pink_A) Set(ref x, id.stage.hide.trumpet.left.pink_A);
				else if (x == id.stage.trumpet.right.black) Set(ref x, id.stage.hide.trumpet.left.black);
				else if (x == id.stage.trumpet.right.yellow__White) Set(ref x, id.stage.hide.trumpet.left.yellow__White);
				else if (x == id.stage.trumpet.right.yellow__Orange_B) Set(ref x, id.stage.hide.trumpet.left.yellow__Orange_B);
				else if (x == id.stage.trumpet.right.yellow__Green_Light) Set(ref x, id.stage.hide.trumpet.left.yellow__Green_Light);
				else if (x == id.stage.trumpet.right.blue_Light__Blue_A) Set(ref x, id.stage.hide.trumpet.left.blue_Light__Blue_A);
				else if (x == id.stage.trumpet.right.pink_A__Red) Set(ref x, id.stage.hide.trumpet.left.pink_A__Red);
				else if (x == id.stage.trumpet.right.black__Red) Set(ref x, id.stage.hide.trumpet.left.black__Red);
			}
			// 일본 건물 정면
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.japanese.frame))
			{
				// Five dojo wall pieces and one castle piece are listed. The wall ids differ by
				// colour and by bottom, middle or top position, and each target keeps every key of
				// its source path.
				if (x == id.japanese.frame.dojo.wall.bottom.brown_B.right) Set(ref x, id.japanese.frame.hide.dojo.wall.bottom.brown_B.left);
				else if (x == id.japanese.frame.dojo.wall.brown_B.white.middle.right) Set(ref x, id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left);
				else if (x == id.japanese.frame.dojo.wall.brown_B.white.top.right) Set(ref x, id.japanese.frame.hide.dojo.wall.brown_B.white.top.left);
				else if (x == id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right) Set(ref x, id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left);
				else if (x == id.japanese.frame.dojo.wall.brown_B.brown_A.top.right) Set(ref x, id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left);
				else if (x == id.japanese.frame.castle_Golden_Carp.right) Set(ref x, id.japanese.frame.hide.castle_Golden_Carp.left);
			}
			// 일본 오브젝트
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.japanese._object))
			{
				// Seven temple block colours, one _color carp flag and eight carp colours are
				// listed, each mapped from right to the hide left id with the same keys.
				if (x == id.japanese._object.temple_Block.brown_B_Light.right) Set(ref x, id.japanese._object.hide.temple_Block.brown_B_Light.left);
				else if (x == id.japanese._object.temple_Block.brown_B.right) Set(ref x, id.japanese._object.hide.temple_Block.brown_B.left);
				else if (x == id.japanese._object.temple_Block.brown_B_Dark.right) Set(ref x, id.japanese._object.hide.temple_Block.brown_B_Dark.left);
				else if (x == id.japanese._object.temple_Block.black.right) Set(ref x, id.japanese._object.hide.temple_Block.black.left);
				else if (x == id.japanese._object.temple_Block.red.right) Set(ref x, id.japanese._object.hide.temple_Block.red.left);
				else if (x == id.japanese._object.temple_Block.golden.right) Set(ref x, id.japanese._object.hide.temple_Block.golden.left);
				else if (x == id.japanese._object.temple_Block.pink.right) Set(ref x, id.japanese._object.hide.temple_Block.pink.left);
				else if (x == id.japanese._object.flag_Carp._color.right) Set(ref x, id.japanese._object.hide.flag_Carp._color.left);
				else if (x == id.japanese._object.flag_Carp.carp.black.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.black.left);
				else if (x == id.japanese._object.flag_Carp.carp.red.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.red.left);
				else if (x == id.japanese._object.flag_Carp.carp.orange_B.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.orange_B.left);
				else if (x == id.japanese._object.flag_Carp.carp.yellow.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.yellow.left);
				else if (x == id.japanese._object.flag_Carp.carp.green_A.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.green_A.left);
				else if (x == id.japanese._object.flag_Carp.carp.blue_A.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.blue_A.left);
				else if (x == id.japanese._object.flag_Carp.carp.purple_B.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.purple_B.left);
				else if (x == id.japanese._object.flag_Carp.carp.pink_B.right) Set(ref x, id.japanese._object.hide.flag_Carp.carp.pink_B.left);
			}
			// 기타 타일
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type.other))
			{
				// 1. 이발소 봉
				if (x == id.other.barber_Roller.right) Set(ref x, id.other.hide.barber_Roller.left);
			}
			// 다각형
			else if (_Tile.Term_Slot_Type_All(x, _Tile.slot_Type._color.polygon))
			{
				// 삼각형
				Change__Direction__Color(ref x, id.color.polygon.triangle.a, id.color.polygon.hide.triangle.b);
				// Together with the call above, the six polygon calls are plain statements rather
				// than an else-if chain. All of them run for any polygon id, and each receives x
				// as the previous call left it through ref. No result from these calls is tested.
				// Each pair maps variant a to hide b, or variant c to hide d, so the order of the
				// calls decides what each one sees.
				Change__Direction__Color(ref x, id.color.polygon.triangle.c, id.color.polygon.hide.triangle.d);

				// Quarter-circle pieces use the same pairing as the triangles: a goes to hide b.
				Change__Direction__Color(ref x, id.color.polygon.circle_Quarter.a, id.color.polygon.hide.circle_Quarter.b);
				// This call runs after the a pair, so it sees x already rewritten if that call
				// changed it.
				Change__Direction__Color(ref x, id.color.polygon.circle_Quarter.c, id.color.polygon.hide.circle_Quarter.d);

				// Rounded corners use the same pairing. These last two calls run for every polygon
				// id, including ids already changed by the triangle or quarter-circle calls.
				Change__Direction__Color(ref x, id.color.polygon.rounded_Corner.a, id.color.polygon.hide.rounded_Corner.b);
				// This is the final rule in the method. After it, x holds whatever the polygon
				// calls left in it.
				Change__Direction__Color(ref x, id.color.polygon.rounded_Corner.c, id.color.polygon.hide.rounded_Corner.d);
			}
		}

		// The single exit returns the working copy. It is a rewritten id when a rule applied, and
		// otherwise the input Id: for example, an unlisted id, an id whose category matched no
		// entry, or a direction that is neither right nor left.
		return x;
	}
}
