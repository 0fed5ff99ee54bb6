/*
 * Gives tile ids their places in one running sequence, covering the japanese, candy_Land, fantasy,
 * digital, other, tourist_Train, special, block, color and text groups. _Order walks the id tree
 * in a fixed order and calls Order once for each leaf id, passing the same counter i by reference
 * each time. Repeated colour and cube families go through Order__Cube, Order__Cube_, Order__Color
 * and Order__Color_, and each of these also ends in Order calls on that i. Between the calls, Set
 * copies the current i into the start, slot, end and all fields of each group's _Tile.slot_Types
 * entry. The markers therefore depend on line order: moving, adding or removing any Order call
 * shifts every later marker.
 */
using UnityEngine;

/// <summary>
/// Declares no fields; all state it touches is the caller's counter, the leaf fields under _Tile.id
/// and the marker fields in _Tile.slot_Types. _Order is the only public entry. The four private
/// helpers exist only to expand repeated families into the same chain of Order calls. Whatever
/// Order and Set do with i and with the fields they receive by reference is the whole effect of a
/// call.
/// </summary>
public class Init__Db__Tile__Id__Other : MyBehaviour {

	//--------------------------------------------------------------------------------

	public void _Order (ref int i) {

		// japanese

		//	frame

		Order (ref i,			ref _Tile.id.japanese.frame.brick_Base.grey_Dark.plane);

		// The frame start marker is taken only after brick_Base grey_Dark plane has gone through
		// Order. It therefore holds i as Order left it after the first frame id, not the value the
		// caller passed in. Inserting a frame id above the plane call would move this marker.
		// Inserting one between this line and the slot marker would leave start unchanged and push
		// slot and everything after it along.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese.frame].start,		i);

		// Eighteen Order calls sit between the start marker and the slot marker: four brick_Base
		// slopes and stairs, two dojo bottom pieces, eight dojo wall pieces, three bamboo roof
		// pieces and the black standard tile plane. Traced from the top of the group, start is
		// written after one call and slot after nineteen.
		Order (ref i,			ref _Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.brick_Base.grey_Dark.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Right);

		// Only the standard and right variants of the dojo walls appear before end. Their left
		// counterparts are ordered later under hide, so those get positions after end but before
		// all. Adding a new wall piece here without a matching hide entry would break the
		// one-to-one pairing between the two blocks.
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.standard);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.bottom.brown_B.right);

		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.standard);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.white.middle.right);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.standard);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.white.top.right);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.standard);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.middle.right);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.standard);
		Order (ref i,			ref _Tile.id.japanese.frame.dojo.wall.brown_B.brown_A.top.right);

		Order (ref i,			ref _Tile.id.japanese.frame.roof.bamboo.brown_B.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right);

		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.black.plane);

		// Unlike most later groups, frame records its slot marker partway through the list instead
		// of next to start. This puts slot strictly between start and end. Every remaining roof
		// tile, steeple, castle, torii, jinja and candle id falls between slot and end.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese.frame].slot,		i);

		// The standard roof tiles run plane, slope_Left, slope_Right for each of six colours,
		// eighteen Order calls in all. Only the first of these, the black plane, sits before the
		// slot marker. The other seventeen follow it.
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.black.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.black.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.red.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.red.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.red.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.green_B.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.green_B.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.greenblue.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.greenblue.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.blue_B.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.blue_B.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.purple_B.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right);

		// Steeple pieces are ordered slope_Left, plane, slope_Right, while the standard roof tiles
		// above use plane, slope_Left, slope_Right. Because positions follow call order, the three
		// shapes are numbered differently within the two families. Code that assumes a fixed
		// offset between shapes would need to treat them separately.
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.standard.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.standard.slope_Right);

		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.black_Golden.slope_Right);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Left);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.plane);
		Order (ref i,			ref _Tile.id.japanese.frame.roof.tile.steeple.black.white_Golden.slope_Right);

		// Only the right-facing castle_Golden_Carp id is ordered before end. The left-facing one
		// is the last of the six frame hide calls, just before the all marker.
		Order (ref i,			ref _Tile.id.japanese.frame.castle_Golden_Carp.right);

		// The torii run holds two feet and then four pieces each in red and brown_A, ten Order
		// calls in total. Every piece is a separate field, so each gets its own call even where
		// the leaf names repeat across colours.
		Order (ref i,			ref _Tile.id.japanese.frame.torii.foot.black);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.foot.grey);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.red.column);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.red.beam);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.red.forehead);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.red.top.black);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.brown_A.column);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.brown_A.beam);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.brown_A.forehead);
		Order (ref i,			ref _Tile.id.japanese.frame.torii.brown_A.top.black);

		// The jinja run, including the two candles that close it, holds twenty-three Order calls.
		// It lies wholly between slot and end, so it counts toward the frame group's visible
		// range.
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.card.red);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.card.green);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.card.blue);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.card.purple);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.card.black);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.stone_Light.grey.orange);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.stone_Light.grey.blue);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.board.brown_B);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hurdle.brown_B);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hurdle.red);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Rope.standard);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Rope.paper.single);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Rope.paper._double);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Rope.hemp_Scatter);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.brown_B);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Rope.rope_Droop.red);
		// jinja has its own paper, hemp_Scatter and rope_Droop fields alongside the ones nested
		// under hemp_Rope. These are different fields reached through different paths. Each gets
		// its own Order call and its own place in the sequence, even though the leaf names match.
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.paper.single);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.paper._double);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.hemp_Scatter);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.rope_Droop.brown_B);
		Order (ref i,			ref _Tile.id.japanese.frame.jinja.rope_Droop.red);
		Order (ref i,			ref _Tile.id.japanese.frame.candle.red);
		Order (ref i,			ref _Tile.id.japanese.frame.candle.white);

		// end is written after candle white, the last visible frame id, and before the hide block.
		// Traced from start, there are seventy-four Order calls between start and end (eighteen
		// before slot and fifty-six after it). Any id added after this line but before all lands
		// in the hidden stretch.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese.frame].end,		i);

		// hide

		Order (ref i,			ref _Tile.id.japanese.frame.hide.dojo.wall.bottom.brown_B.left);
		// The hide block holds six Order calls, beginning with the bottom wall piece one line
		// above. The first five are the left-facing dojo wall pieces that pair with the
		// right-facing ones ordered before end, and the sixth is the left castle piece.
		Order (ref i,			ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.middle.left);
		Order (ref i,			ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.white.top.left);
		Order (ref i,			ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.middle.left);
		Order (ref i,			ref _Tile.id.japanese.frame.hide.dojo.wall.brown_B.brown_A.top.left);
		Order (ref i,			ref _Tile.id.japanese.frame.hide.castle_Golden_Carp.left);

		// all closes frame after its six hide calls, so here the gap from end to all is exactly
		// those six. Groups with no hide block write end and all one after the other with the same
		// i.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese.frame].all,		i);


		//	_Object

		Order (ref i,			ref _Tile.id.japanese._object.maneki_Neko.white);

		// Set receives i by value, so neither of these calls can move the counter. Writing slot
		// before start therefore gives both the same value, the i left by the white maneki_Neko
		// call. Swapping the two lines changes nothing.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese._object].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese._object].start,		i);

		// Seventy-three Order calls follow before the end marker. They are three more maneki_Neko,
		// four daruma, four zizou, twelve single and twelve stacked kneeling cushions, seven
		// temple blocks, four hanging words, eight taiko, nine lanterns and ten carp flag pieces.
		Order (ref i,			ref _Tile.id.japanese._object.maneki_Neko.yellow);
		Order (ref i,			ref _Tile.id.japanese._object.maneki_Neko.black);
		Order (ref i,			ref _Tile.id.japanese._object.maneki_Neko.tokonyann);

		Order (ref i,			ref _Tile.id.japanese._object.daruma.red);
		Order (ref i,			ref _Tile.id.japanese._object.daruma.white);
		Order (ref i,			ref _Tile.id.japanese._object.daruma.black);
		Order (ref i,			ref _Tile.id.japanese._object.daruma.pink);

		Order (ref i,			ref _Tile.id.japanese._object.zizou.small);
		Order (ref i,			ref _Tile.id.japanese._object.zizou.middle_Standard);
		Order (ref i,			ref _Tile.id.japanese._object.zizou.middle_Hat_Bamboo);
		Order (ref i,			ref _Tile.id.japanese._object.zizou.family);

		// The single and stack_Up cushion runs use the same twelve colours in the same order. Each
		// is still a separate field with its own Order call, so a stacked cushion sits exactly
		// twelve calls after the single cushion of the same colour.
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.red);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.orange_A);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.orange_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.green_A);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.green_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.greenblue);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.blue_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.purple_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.pink_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.brown_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.black);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.single.grey);

		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.red);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.orange_A);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.orange_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.green_A);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.green_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.greenblue);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.blue_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.purple_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.pink_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.brown_B);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.black);
		Order (ref i,			ref _Tile.id.japanese._object.cushion_Kneel.stack_Up.grey);

		// Only right-facing temple_Block ids are ordered here, seven colours in all. The seven
		// left-facing ones open the _object hide block in the same colour order, so each right id
		// and its left partner are the same distance apart in calls.
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.brown_B_Light.right);
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.brown_B.right);
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.brown_B_Dark.right);
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.black.right);
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.red.right);
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.golden.right);
		Order (ref i,			ref _Tile.id.japanese._object.temple_Block.pink.right);

		Order (ref i,			ref _Tile.id.japanese._object.hang_Word.heart);
		Order (ref i,			ref _Tile.id.japanese._object.hang_Word.skill);
		Order (ref i,			ref _Tile.id.japanese._object.hang_Word.body);
		Order (ref i,			ref _Tile.id.japanese._object.hang_Word.patience);

		// The standard and soul taiko each have four colour variants, but the two lists do not
		// share all their combinations. Each field is ordered on its own line, and the run holds
		// eight calls in total.
		Order (ref i,			ref _Tile.id.japanese._object.taiko.standard.red_Orange_Red);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.standard.red_White_Red);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.standard.brown_B_White_Brown_B);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.standard.black_White_Brown_B);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.soul.red_White_Red);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.soul.brown_B_White_Brown_B);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.soul.black_White_Brown_B);
		Order (ref i,			ref _Tile.id.japanese._object.taiko.soul.black_Red_Brown_B);

		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.red);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.white);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.ornage_A);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.ornage_B);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.green_A);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.blue_B);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.purple_B);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.standard.pink_B);
		Order (ref i,			ref _Tile.id.japanese._object.lantern.kaminarimon);

		// The carp flag run opens with the yellow pole, which has no hidden partner. It is
		// followed by the _color piece and eight carp colours, all right-facing. These nine are
		// mirrored later by nine left-facing hide calls in the same order.
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.pole.yellow);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp._color.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.black.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.red.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.orange_B.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.yellow.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.green_A.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.blue_A.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.purple_B.right);
		Order (ref i,			ref _Tile.id.japanese._object.flag_Carp.carp.pink_B.right);

		// end for _object is written seventy-three Order calls after start. The starting white
		// maneki_Neko is not counted, since both start and slot were recorded after its call.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese._object].end,		i);

		// hide

		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.brown_B_Light.left);
		// Together with the call above, the hide block orders sixteen ids. First come seven left
		// temple_Block variants matching the seven right ones before end. Then come nine left
		// flag_Carp pieces, the _color piece and eight carp colours.
		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.brown_B.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.brown_B_Dark.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.black.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.red.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.golden.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.temple_Block.pink.left);

		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp._color.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.black.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.red.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.orange_B.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.yellow.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.green_A.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.blue_A.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.purple_B.left);
		Order (ref i,			ref _Tile.id.japanese._object.hide.flag_Carp.carp.pink_B.left);

		// all for _object lands sixteen Order calls after end, which equals the size of the hide
		// block just above.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.japanese._object].all,		i);


		// candy_Land

		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.brown_B);

		// candy_Land records start after the brown_B ice cream and slot only after the pink_B one.
		// Start and slot therefore differ by exactly one Order call, unlike groups that write both
		// markers at once.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.candy_Land].start,		i);

		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.pink_B);

		// Thirty-four Order calls follow before end: eight more ice cream ids, four cream cakes,
		// thirteen bread cakes, eight birthday candles and the chocolate.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.candy_Land].slot,		i);

		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.green_A);
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.orange_B);
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.red);
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.blue_B);
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.purple_B);
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.grey);
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream.white);
		// ice_Cream_Cone is a direct field of candy_Land rather than a colour under ice_Cream. It
		// is still ordered in the same run, right after the last ice cream colour.
		Order (ref i,			ref _Tile.id.candy_Land.ice_Cream_Cone);

		Order (ref i,			ref _Tile.id.candy_Land.cake.cream.white);
		Order (ref i,			ref _Tile.id.candy_Land.cake.cream.brown_B);
		Order (ref i,			ref _Tile.id.candy_Land.cake.cream.pink_B);
		Order (ref i,			ref _Tile.id.candy_Land.cake.cream.green_A);

		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.orange_B);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.brown_B_2);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.brown_B_3);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.red);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.orange_A);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.green_A);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.green_B);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.greenblue);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.blue_A);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.blue_B);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.purple_A);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.purple_B);
		Order (ref i,			ref _Tile.id.candy_Land.cake.bread.pink_A);

		// The small and large birthday candles share the same four colours in the same order. A
		// large candle therefore comes four calls after the small candle of its colour.
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.small.pink_B);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.small.orange_B);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.small.blue_A);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.small.green_B);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.large.pink_B);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.large.orange_B);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.large.blue_A);
		Order (ref i,			ref _Tile.id.candy_Land.candle.birthday.large.green_B);

		Order (ref i,			ref _Tile.id.candy_Land.chocolate);

		// candy_Land has no hide block, so end and all get the same i from two back-to-back Set
		// calls.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.candy_Land].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.candy_Land].all,		i);


		// fantasy

		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.brown_B);

		// fantasy follows the candy_Land pattern. start is taken after the silver brown_B box and
		// slot after the silver red one, one Order call apart.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.fantasy].start,		i);

		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.red);

		Set (ref _Tile.slot_Types[_Tile.slot_Type.fantasy].slot,		i);

		// Eight more Order calls, six silver boxes and two golden ones, separate the slot marker
		// from end.
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.orange_B);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.green_B);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.blue_B);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.purple_B);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.pink_B);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.silver.black);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.golden.red);
		Order (ref i,			ref _Tile.id.fantasy.treasure_Box.golden.orange_B);

		// fantasy has no hidden ids, so end and all receive the same value.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.fantasy].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.fantasy].all,		i);


		// digital

		Order (ref i,			ref _Tile.id.digital.disc.white);

		// digital writes slot and start together after the white disc. Twenty-four Order calls
		// then follow before end: eight disc colours and sixteen flappy_Disk ids.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.digital].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.digital].start,		i);

		Order (ref i,			ref _Tile.id.digital.disc.yellow);
		Order (ref i,			ref _Tile.id.digital.disc.green);
		Order (ref i,			ref _Tile.id.digital.disc.blue);
		Order (ref i,			ref _Tile.id.digital.disc.red);
		Order (ref i,			ref _Tile.id.digital.disc.pink);
		Order (ref i,			ref _Tile.id.digital.disc.purple);
		Order (ref i,			ref _Tile.id.digital.disc.brown);
		Order (ref i,			ref _Tile.id.digital.disc.black);

		// The inch_35 disks use suffixed colour fields such as orange_B and green_B, while the
		// inch_525 disks use plain ones such as orange and green. They are separate fields either
		// way, eight calls per size.
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.black);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.red);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.orange_B);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.green_B);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.blue_B);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.purple_A);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.pink_A);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_35.brown_B);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.black);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.red);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.orange);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.green);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.blue);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.purple);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.pink);
		Order (ref i,			ref _Tile.id.digital.flappy_Disk.inch_525.brown);

		// digital has no hide block, so end and all share one value.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.digital].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.digital].all,		i);


		// other

		Order (ref i,			ref _Tile.id.other.sand_Clock.orange_B);

		// other records slot and start together after the orange_B sand clock.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.other].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.other].start,		i);

		Order (ref i,			ref _Tile.id.other.sand_Clock.green_A);
		Order (ref i,			ref _Tile.id.other.sand_Clock.blue_A);
		Order (ref i,			ref _Tile.id.other.sand_Clock.pink);

		// The life buoys, helms, anchor and crosses are ordered one field per line. Their
		// positions depend only on where these lines sit between the start and end markers.
		Order (ref i,			ref _Tile.id.other.life_Buoy._1);
		Order (ref i,			ref _Tile.id.other.life_Buoy._2);
		Order (ref i,			ref _Tile.id.other.helm.brown_B);
		Order (ref i,			ref _Tile.id.other.helm.black);
		Order (ref i,			ref _Tile.id.other.anchor.black);

		Order (ref i,			ref _Tile.id.other.cross.white);
		Order (ref i,			ref _Tile.id.other.cross.brown_B);

		// Only the right-facing barber_Roller is ordered before end, making eleven visible calls
		// after start. Its left-facing partner is the single hide call before all.
		Order (ref i,			ref _Tile.id.other.barber_Roller.right);

		// end for other comes eleven Order calls after start. The one hide call below then
		// separates it from all.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.other].end,		i);

		// hide
		
		Order (ref i,			ref _Tile.id.other.hide.barber_Roller.left);

		// all is one Order call past end, covering only the hidden left barber_Roller.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.other].all,		i);


		// tourist_Train

		Order (ref i,			ref _Tile.id.tourist_Train.station);

		// tourist_Train records slot and start after the station, and end and all two calls later,
		// after track and stop.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.tourist_Train].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.tourist_Train].start,		i);

		Order (ref i,			ref _Tile.id.tourist_Train.track);
		Order (ref i,			ref _Tile.id.tourist_Train.stop);

		Set (ref _Tile.slot_Types[_Tile.slot_Type.tourist_Train].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.tourist_Train].all,		i);


		// special

		Order (ref i,			ref _Tile.id.special.portal_Door.blue);

		// special holds just the two portal doors. slot and start are taken after the blue one,
		// and end and all one call later, after the green one.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.special].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.special].start,		i);

		Order (ref i,			ref _Tile.id.special.portal_Door.green);

		Set (ref _Tile.slot_Types[_Tile.slot_Type.special].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.special].all,		i);


		// block

		Order (ref i,			ref _Tile.id.block._block.solid.red);

		// block records slot and start after solid red. Traced from there, end follows 229 Order
		// calls later: fifteen more solid colours, fourteen platform colours and four cube sizes
		// of fifty calls each.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.block].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.block].start,		i);

		Order (ref i,			ref _Tile.id.block._block.solid.orange_A);
		Order (ref i,			ref _Tile.id.block._block.solid.orange_B);
		Order (ref i,			ref _Tile.id.block._block.solid.yellow);
		Order (ref i,			ref _Tile.id.block._block.solid.green_A);
		Order (ref i,			ref _Tile.id.block._block.solid.green_B);
		Order (ref i,			ref _Tile.id.block._block.solid.greenblue);
		Order (ref i,			ref _Tile.id.block._block.solid.blue_A);
		Order (ref i,			ref _Tile.id.block._block.solid.blue_B);
		Order (ref i,			ref _Tile.id.block._block.solid.purple_B);
		Order (ref i,			ref _Tile.id.block._block.solid.pink_B);
		Order (ref i,			ref _Tile.id.block._block.solid.brown_A);
		Order (ref i,			ref _Tile.id.block._block.solid.brown_B);
		Order (ref i,			ref _Tile.id.block._block.solid.black);
		Order (ref i,			ref _Tile.id.block._block.solid.grey);
		Order (ref i,			ref _Tile.id.block._block.solid.white);

		// The platform run has fourteen colours and the solid run has sixteen, and the two lists
		// are not the same set. Offsets between a solid id and the platform id of the same colour
		// are not uniform.
		Order (ref i,			ref _Tile.id.block._block.platform.red);
		Order (ref i,			ref _Tile.id.block._block.platform.orange_A);
		Order (ref i,			ref _Tile.id.block._block.platform.orange_B);
		Order (ref i,			ref _Tile.id.block._block.platform.yellow);
		Order (ref i,			ref _Tile.id.block._block.platform.green_A);
		Order (ref i,			ref _Tile.id.block._block.platform.green_B);
		Order (ref i,			ref _Tile.id.block._block.platform.blue_A);
		Order (ref i,			ref _Tile.id.block._block.platform.blue_B);
		Order (ref i,			ref _Tile.id.block._block.platform.purple_A);
		Order (ref i,			ref _Tile.id.block._block.platform.pink_B);
		Order (ref i,			ref _Tile.id.block._block.platform.brown_B);
		Order (ref i,			ref _Tile.id.block._block.platform.black);
		Order (ref i,			ref _Tile.id.block._block.platform.grey);
		Order (ref i,			ref _Tile.id.block._block.platform.white);

		// Each Order__Cube call expands to fifty Order calls on the same i, so the four sizes
		// together add two hundred. Size_1 through size_4 occupy consecutive runs in that order.
		Order__Cube (ref i,			ref _Tile.id.block.cube.size_1);
		Order__Cube (ref i,			ref _Tile.id.block.cube.size_2);
		Order__Cube (ref i,			ref _Tile.id.block.cube.size_3);
		Order__Cube (ref i,			ref _Tile.id.block.cube.size_4);

		// block has no hidden ids, so end and all get the same value.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.block].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.block].all,		i);



		// color

		Order (ref i,			ref _Tile.id.color.square.red._1);

		// The square start marker is taken after red._1 and the slot marker after red._3. The five
		// red shades are ordered one line at a time, and that is what lets the two markers fall
		// between them. Calling Order__Color_ for red would place all five shades before either
		// marker.
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.square].start,		i);
		
		Order (ref i,			ref _Tile.id.color.square.red._2);
		Order (ref i,			ref _Tile.id.color.square.red._3);

		// Eighty-one Order calls follow before end. They are red._4 and red._5, fourteen colours
		// of five shades each through Order__Color_, then white, three greys, black, skin and
		// three light colours.
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.square].slot,		i);
		
		Order (ref i,			ref _Tile.id.color.square.red._4);
		Order (ref i,			ref _Tile.id.color.square.red._5);
		// From here to the light colours, the square sequence repeats the body of Order__Color,
		// with red expanded inline. Both routes give the same eighty-four calls in the same colour
		// order. A colour added to Order__Color would need adding here as well to keep the two
		// matching.
		Order__Color_ (ref i,			ref _Tile.id.color.square.orange_A);
		Order__Color_ (ref i,			ref _Tile.id.color.square.orange_B);
		Order__Color_ (ref i,			ref _Tile.id.color.square.yellow);
		Order__Color_ (ref i,			ref _Tile.id.color.square.green_A);
		Order__Color_ (ref i,			ref _Tile.id.color.square.green_B);
		Order__Color_ (ref i,			ref _Tile.id.color.square.greenblue);
		Order__Color_ (ref i,			ref _Tile.id.color.square.blue_A);
		Order__Color_ (ref i,			ref _Tile.id.color.square.blue_B);
		Order__Color_ (ref i,			ref _Tile.id.color.square.purple_A);
		Order__Color_ (ref i,			ref _Tile.id.color.square.purple_B);
		Order__Color_ (ref i,			ref _Tile.id.color.square.pink_A);
		Order__Color_ (ref i,			ref _Tile.id.color.square.pink_B);
		Order__Color_ (ref i,			ref _Tile.id.color.square.brown_A);
		Order__Color_ (ref i,			ref _Tile.id.color.square.brown_B);
		// white and black get a single Order each, and grey starts at _2. These ids do not pass
		// through Order__Color_, which would always order _1 through _5.
		Order (ref i,			ref _Tile.id.color.square.white);
		Order (ref i,			ref _Tile.id.color.square.grey._2);
		Order (ref i,			ref _Tile.id.color.square.grey._3);
		Order (ref i,			ref _Tile.id.color.square.grey._4);
		Order (ref i,			ref _Tile.id.color.square.black);

		Order (ref i,			ref _Tile.id.color.square.skin);
		Order (ref i,			ref _Tile.id.color.square.light.green);
		Order (ref i,			ref _Tile.id.color.square.light.blue);
		Order (ref i,			ref _Tile.id.color.square.light.purple);

		// square has no hide block, so end and all are written with the same i.
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.square].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.square].all,		i);


		// triangle

		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.red._1);

		// polygon opens like square. start is recorded after triangle a red._1 and slot after
		// red._3, two Order calls apart.
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.polygon].start,		i);
		
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.red._2);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.red._3);

		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.polygon].slot,		i);
		
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.red._4);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.red._5);
		// As in the square group, triangle a repeats the Order__Color body inline so that the
		// polygon start and slot markers can sit among the red shades. This keeps all eighty-four
		// triangle a calls in the same colour order as every other polygon shape.
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.orange_A);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.orange_B);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.yellow);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.green_A);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.green_B);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.greenblue);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.blue_A);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.blue_B);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.purple_A);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.purple_B);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.pink_A);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.pink_B);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.brown_A);
		Order__Color_ (ref i,			ref _Tile.id.color.polygon.triangle.a.brown_B);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.white);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.grey._2);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.grey._3);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.grey._4);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.black);

		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.skin);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.light.green);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.light.blue);
		Order (ref i,			ref _Tile.id.color.polygon.triangle.a.light.purple);

		// Each Order__Color call adds eighty-four Order calls. Triangle c, circle, the two visible
		// circle_Quarter variants and the two visible rounded_Corner variants add 504 calls after
		// triangle a.
		Order__Color (ref i,			ref _Tile.id.color.polygon.triangle.c);

		// circle

		Order__Color (ref i,			ref _Tile.id.color.polygon.circle);

		// circle_Quarter

		Order__Color (ref i,			ref _Tile.id.color.polygon.circle_Quarter.a);
		// Only the a and c variants of circle_Quarter and rounded_Corner are ordered before end.
		// The b and d variants are ordered in the hide block.
		Order__Color (ref i,			ref _Tile.id.color.polygon.circle_Quarter.c);

		// rounded_Corner

		Order__Color (ref i,			ref _Tile.id.color.polygon.rounded_Corner.a);
		Order__Color (ref i,			ref _Tile.id.color.polygon.rounded_Corner.c);

		// end for polygon comes 587 Order calls after start. That is eighty-three for the rest of
		// triangle a plus 504 for the six Order__Color calls above.
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.polygon].end,		i);

		// hide

		// triangle

		Order__Color (ref i,			ref _Tile.id.color.polygon.hide.triangle.b);
		// The hide block runs Order__Color on the b and d variants of triangle, circle_Quarter and
		// rounded_Corner. These are six calls of eighty-four each, so 504 hidden ids lie between
		// end and all.
		Order__Color (ref i,			ref _Tile.id.color.polygon.hide.triangle.d);

		// circle_Quarter

		Order__Color (ref i,			ref _Tile.id.color.polygon.hide.circle_Quarter.b);
		Order__Color (ref i,			ref _Tile.id.color.polygon.hide.circle_Quarter.d);

		// rounded_Corner

		Order__Color (ref i,			ref _Tile.id.color.polygon.hide.rounded_Corner.b);
		Order__Color (ref i,			ref _Tile.id.color.polygon.hide.rounded_Corner.d);

		// all for polygon lands 504 Order calls after end, the same count as the visible
		// Order__Color block. This holds because the six hidden shapes mirror the six visible
		// ones.
		Set (ref _Tile.slot_Types[_Tile.slot_Type._color.polygon].all,		i);


		// text

		// number

		Order (ref i,			ref _Tile.id.text.number.black.arabic._1);

		// number records slot and start together after black arabic _1. Fifty-nine more Order
		// calls follow before end: three ten-digit scripts in black, then the same three in white.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.number].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.number].start,		i);

		Order (ref i,			ref _Tile.id.text.number.black.arabic._2);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._3);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._4);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._5);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._6);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._7);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._8);
		Order (ref i,			ref _Tile.id.text.number.black.arabic._9);
		// arabic _0 is ordered after _9, so zero takes the last of the ten arabic positions. The
		// roman and chinese runs instead go from _1 to _10.
		Order (ref i,			ref _Tile.id.text.number.black.arabic._0);

		Order (ref i,			ref _Tile.id.text.number.black.roman._1);
		Order (ref i,			ref _Tile.id.text.number.black.roman._2);
		Order (ref i,			ref _Tile.id.text.number.black.roman._3);
		Order (ref i,			ref _Tile.id.text.number.black.roman._4);
		Order (ref i,			ref _Tile.id.text.number.black.roman._5);
		Order (ref i,			ref _Tile.id.text.number.black.roman._6);
		Order (ref i,			ref _Tile.id.text.number.black.roman._7);
		Order (ref i,			ref _Tile.id.text.number.black.roman._8);
		Order (ref i,			ref _Tile.id.text.number.black.roman._9);
		Order (ref i,			ref _Tile.id.text.number.black.roman._10);

		Order (ref i,			ref _Tile.id.text.number.black.chinese._1);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._2);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._3);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._4);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._5);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._6);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._7);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._8);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._9);
		Order (ref i,			ref _Tile.id.text.number.black.chinese._10);

		// The white number runs repeat the black ones in the same script and digit order. Each
		// white id comes thirty calls after its black counterpart.
		Order (ref i,			ref _Tile.id.text.number.white.arabic._1);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._2);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._3);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._4);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._5);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._6);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._7);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._8);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._9);
		Order (ref i,			ref _Tile.id.text.number.white.arabic._0);

		Order (ref i,			ref _Tile.id.text.number.white.roman._1);
		Order (ref i,			ref _Tile.id.text.number.white.roman._2);
		Order (ref i,			ref _Tile.id.text.number.white.roman._3);
		Order (ref i,			ref _Tile.id.text.number.white.roman._4);
		Order (ref i,			ref _Tile.id.text.number.white.roman._5);
		Order (ref i,			ref _Tile.id.text.number.white.roman._6);
		Order (ref i,			ref _Tile.id.text.number.white.roman._7);
		Order (ref i,			ref _Tile.id.text.number.white.roman._8);
		Order (ref i,			ref _Tile.id.text.number.white.roman._9);
		Order (ref i,			ref _Tile.id.text.number.white.roman._10);

		Order (ref i,			ref _Tile.id.text.number.white.chinese._1);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._2);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._3);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._4);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._5);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._6);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._7);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._8);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._9);
		Order (ref i,			ref _Tile.id.text.number.white.chinese._10);

		// number has no hidden ids, so end and all share one value.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.number].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.number].all,		i);


		// english

		Order (ref i,			ref _Tile.id.text.english.black.capital.a);

		// english records slot and start after black capital a. 103 more Order calls follow before
		// end, covering twenty-six capitals and twenty-six small letters in each of black and
		// white.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.english].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.english].start,		i);

		Order (ref i,			ref _Tile.id.text.english.black.capital.b);
		Order (ref i,			ref _Tile.id.text.english.black.capital.c);
		Order (ref i,			ref _Tile.id.text.english.black.capital.d);
		Order (ref i,			ref _Tile.id.text.english.black.capital.e);
		Order (ref i,			ref _Tile.id.text.english.black.capital.f);
		Order (ref i,			ref _Tile.id.text.english.black.capital.g);
		Order (ref i,			ref _Tile.id.text.english.black.capital.h);
		Order (ref i,			ref _Tile.id.text.english.black.capital.i);
		Order (ref i,			ref _Tile.id.text.english.black.capital.j);
		Order (ref i,			ref _Tile.id.text.english.black.capital.k);
		Order (ref i,			ref _Tile.id.text.english.black.capital.l);
		Order (ref i,			ref _Tile.id.text.english.black.capital.m);
		Order (ref i,			ref _Tile.id.text.english.black.capital.n);
		Order (ref i,			ref _Tile.id.text.english.black.capital.o);
		Order (ref i,			ref _Tile.id.text.english.black.capital.p);
		Order (ref i,			ref _Tile.id.text.english.black.capital.q);
		Order (ref i,			ref _Tile.id.text.english.black.capital.r);
		Order (ref i,			ref _Tile.id.text.english.black.capital.s);
		Order (ref i,			ref _Tile.id.text.english.black.capital.t);
		Order (ref i,			ref _Tile.id.text.english.black.capital.u);
		Order (ref i,			ref _Tile.id.text.english.black.capital.v);
		Order (ref i,			ref _Tile.id.text.english.black.capital.w);
		Order (ref i,			ref _Tile.id.text.english.black.capital.x);
		Order (ref i,			ref _Tile.id.text.english.black.capital.y);
		Order (ref i,			ref _Tile.id.text.english.black.capital.z);

		Order (ref i,			ref _Tile.id.text.english.black.small.a);
		Order (ref i,			ref _Tile.id.text.english.black.small.b);
		Order (ref i,			ref _Tile.id.text.english.black.small.c);
		Order (ref i,			ref _Tile.id.text.english.black.small.d);
		Order (ref i,			ref _Tile.id.text.english.black.small.e);
		Order (ref i,			ref _Tile.id.text.english.black.small.f);
		Order (ref i,			ref _Tile.id.text.english.black.small.g);
		Order (ref i,			ref _Tile.id.text.english.black.small.h);
		Order (ref i,			ref _Tile.id.text.english.black.small.i);
		Order (ref i,			ref _Tile.id.text.english.black.small.j);
		Order (ref i,			ref _Tile.id.text.english.black.small.k);
		Order (ref i,			ref _Tile.id.text.english.black.small.l);
		Order (ref i,			ref _Tile.id.text.english.black.small.m);
		Order (ref i,			ref _Tile.id.text.english.black.small.n);
		Order (ref i,			ref _Tile.id.text.english.black.small.o);
		Order (ref i,			ref _Tile.id.text.english.black.small.p);
		Order (ref i,			ref _Tile.id.text.english.black.small.q);
		Order (ref i,			ref _Tile.id.text.english.black.small.r);
		Order (ref i,			ref _Tile.id.text.english.black.small.s);
		Order (ref i,			ref _Tile.id.text.english.black.small.t);
		Order (ref i,			ref _Tile.id.text.english.black.small.u);
		Order (ref i,			ref _Tile.id.text.english.black.small.v);
		Order (ref i,			ref _Tile.id.text.english.black.small.w);
		Order (ref i,			ref _Tile.id.text.english.black.small.x);
		Order (ref i,			ref _Tile.id.text.english.black.small.y);
		Order (ref i,			ref _Tile.id.text.english.black.small.z);


		// The white letters follow the black ones in the same capital-then-small order. A white
		// letter comes fifty-two calls after the black letter of the same case.
		Order (ref i,			ref _Tile.id.text.english.white.capital.a);
		Order (ref i,			ref _Tile.id.text.english.white.capital.b);
		Order (ref i,			ref _Tile.id.text.english.white.capital.c);
		Order (ref i,			ref _Tile.id.text.english.white.capital.d);
		Order (ref i,			ref _Tile.id.text.english.white.capital.e);
		Order (ref i,			ref _Tile.id.text.english.white.capital.f);
		Order (ref i,			ref _Tile.id.text.english.white.capital.g);
		Order (ref i,			ref _Tile.id.text.english.white.capital.h);
		Order (ref i,			ref _Tile.id.text.english.white.capital.i);
		Order (ref i,			ref _Tile.id.text.english.white.capital.j);
		Order (ref i,			ref _Tile.id.text.english.white.capital.k);
		Order (ref i,			ref _Tile.id.text.english.white.capital.l);
		Order (ref i,			ref _Tile.id.text.english.white.capital.m);
		Order (ref i,			ref _Tile.id.text.english.white.capital.n);
		Order (ref i,			ref _Tile.id.text.english.white.capital.o);
		Order (ref i,			ref _Tile.id.text.english.white.capital.p);
		Order (ref i,			ref _Tile.id.text.english.white.capital.q);
		Order (ref i,			ref _Tile.id.text.english.white.capital.r);
		Order (ref i,			ref _Tile.id.text.english.white.capital.s);
		Order (ref i,			ref _Tile.id.text.english.white.capital.t);
		Order (ref i,			ref _Tile.id.text.english.white.capital.u);
		Order (ref i,			ref _Tile.id.text.english.white.capital.v);
		Order (ref i,			ref _Tile.id.text.english.white.capital.w);
		Order (ref i,			ref _Tile.id.text.english.white.capital.x);
		Order (ref i,			ref _Tile.id.text.english.white.capital.y);
		Order (ref i,			ref _Tile.id.text.english.white.capital.z);

		Order (ref i,			ref _Tile.id.text.english.white.small.a);
		Order (ref i,			ref _Tile.id.text.english.white.small.b);
		Order (ref i,			ref _Tile.id.text.english.white.small.c);
		Order (ref i,			ref _Tile.id.text.english.white.small.d);
		Order (ref i,			ref _Tile.id.text.english.white.small.e);
		Order (ref i,			ref _Tile.id.text.english.white.small.f);
		Order (ref i,			ref _Tile.id.text.english.white.small.g);
		Order (ref i,			ref _Tile.id.text.english.white.small.h);
		Order (ref i,			ref _Tile.id.text.english.white.small.i);
		Order (ref i,			ref _Tile.id.text.english.white.small.j);
		Order (ref i,			ref _Tile.id.text.english.white.small.k);
		Order (ref i,			ref _Tile.id.text.english.white.small.l);
		Order (ref i,			ref _Tile.id.text.english.white.small.m);
		Order (ref i,			ref _Tile.id.text.english.white.small.n);
		Order (ref i,			ref _Tile.id.text.english.white.small.o);
		Order (ref i,			ref _Tile.id.text.english.white.small.p);
		Order (ref i,			ref _Tile.id.text.english.white.small.q);
		Order (ref i,			ref _Tile.id.text.english.white.small.r);
		Order (ref i,			ref _Tile.id.text.english.white.small.s);
		Order (ref i,			ref _Tile.id.text.english.white.small.t);
		Order (ref i,			ref _Tile.id.text.english.white.small.u);
		Order (ref i,			ref _Tile.id.text.english.white.small.v);
		Order (ref i,			ref _Tile.id.text.english.white.small.w);
		Order (ref i,			ref _Tile.id.text.english.white.small.x);
		Order (ref i,			ref _Tile.id.text.english.white.small.y);
		Order (ref i,			ref _Tile.id.text.english.white.small.z);

		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.english].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.english].all,		i);


		// japanese

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.a);

		// The japanese text group records slot and start after black hiragana a. Each of the four
		// runs holds seventy-three ids (black hiragana, black katakana, white hiragana, white
		// katakana). So end is 291 Order calls after start.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.japanese].slot,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.japanese].start,		i);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.i);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.u);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.e);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.o);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ka);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ki);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ku);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ke);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ko);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.sa);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.si);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.su);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.se);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.so);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ta);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.chi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.tsu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.te);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.to);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.na);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ni);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.nu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ne);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.no);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ha);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.hi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.hu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.he);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ho);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ma);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.mi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.mu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.me);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.mo);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ya);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.yu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.yo);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ra);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ri);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ru);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.re);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ro);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.wa);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.n);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ga);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.gi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.gu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ge);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.go);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.za);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.zi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.zu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ze);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.zo);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.da);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.di);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.du);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.de);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.do_);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.ba);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.bi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.bu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.be);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.bo);

		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.pa);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.pi);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.pu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.pe);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.po);

		// The three small-kana fields close the black hiragana run. Together with thirteen rows of
		// five, the three-kana ya row and the wa and n pair, they bring the run to seventy-three
		// ids.
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.lya);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.lyu);
		Order (ref i,			ref _Tile.id.text.japanese.black.hiragana.lyo);




		// The black katakana run uses the same seventy-three fields in the same order as hiragana.
		// Each katakana id comes exactly seventy-three calls after the hiragana of the same name.
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.a);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.i);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.u);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.e);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.o);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ka);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ki);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ku);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ke);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ko);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.sa);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.si);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.su);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.se);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.so);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ta);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.chi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.tsu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.te);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.to);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.na);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ni);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.nu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ne);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.no);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ha);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.hi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.hu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.he);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ho);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ma);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.mi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.mu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.me);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.mo);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ya);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.yu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.yo);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ra);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ri);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ru);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.re);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ro);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.wa);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.n);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ga);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.gi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.gu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ge);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.go);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.za);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.zi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.zu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ze);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.zo);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.da);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.di);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.du);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.de);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.do_);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.ba);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.bi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.bu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.be);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.bo);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.pa);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.pi);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.pu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.pe);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.po);

		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.lya);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.lyu);
		Order (ref i,			ref _Tile.id.text.japanese.black.katakana.lyo);




		// The white hiragana run repeats the black one, starting 146 calls after black hiragana a.
		// That offset is two full runs of seventy-three.
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.a);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.i);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.u);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.e);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.o);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ka);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ki);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ku);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ke);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ko);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.sa);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.si);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.su);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.se);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.so);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ta);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.chi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.tsu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.te);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.to);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.na);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ni);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.nu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ne);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.no);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ha);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.hi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.hu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.he);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ho);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ma);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.mi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.mu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.me);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.mo);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ya);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.yu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.yo);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ra);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ri);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ru);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.re);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ro);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.wa);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.n);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ga);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.gi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.gu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ge);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.go);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.za);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.zi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.zu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ze);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.zo);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.da);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.di);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.du);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.de);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.do_);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.ba);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.bi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.bu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.be);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.bo);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.pa);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.pi);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.pu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.pe);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.po);

		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.lya);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.lyu);
		Order (ref i,			ref _Tile.id.text.japanese.white.hiragana.lyo);




		// The white katakana run is the last of the four, so its ids sit 219 calls after the
		// matching black hiragana ids.
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.a);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.i);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.u);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.e);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.o);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ka);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ki);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ku);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ke);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ko);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.sa);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.si);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.su);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.se);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.so);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ta);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.chi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.tsu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.te);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.to);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.na);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ni);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.nu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ne);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.no);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ha);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.hi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.hu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.he);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ho);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ma);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.mi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.mu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.me);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.mo);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ya);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.yu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.yo);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ra);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ri);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ru);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.re);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ro);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.wa);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.n);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ga);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.gi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.gu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ge);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.go);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.za);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.zi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.zu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ze);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.zo);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.da);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.di);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.du);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.de);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.do_);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.ba);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.bi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.bu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.be);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.bo);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.pa);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.pi);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.pu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.pe);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.po);

		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.lya);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.lyu);
		Order (ref i,			ref _Tile.id.text.japanese.white.katakana.lyo);


		// japanese text has no hide block, so end and all are written back to back with the same
		// i.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.japanese].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text.japanese].all,		i);


		// _String


		Order (ref i,			ref _Tile.id.text._string.standard.black.size_1);

		// _string records start after black size_1 and slot after black size_3, two Order calls
		// apart, as in the colour groups.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text._string].start,		i);

		Order (ref i,			ref _Tile.id.text._string.standard.black.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.black.size_3);

		Set (ref _Tile.slot_Types[_Tile.slot_Type.text._string].slot,		i);

		// Sixty-one Order calls lie between slot and end. They are black size_4, four sizes for
		// each of thirteen more standard colours and four sizes for each of the two outline pairs.
		Order (ref i,			ref _Tile.id.text._string.standard.black.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.white.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.white.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.white.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.white.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.red.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.red.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.red.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.red.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.orange_A.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.orange_A.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.orange_A.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.orange_A.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.orange_B.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.orange_B.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.orange_B.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.orange_B.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.yellow.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.yellow.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.yellow.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.yellow.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.green_A.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.green_A.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.green_A.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.green_A.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.green_B.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.green_B.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.green_B.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.green_B.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.blue_A.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.blue_A.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.blue_A.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.blue_A.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.blue_B.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.blue_B.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.blue_B.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.blue_B.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.purple.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.purple.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.purple.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.purple.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.pink.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.pink.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.pink.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.pink.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.brown_A.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.brown_A.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.brown_A.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.brown_A.size_4);

		Order (ref i,			ref _Tile.id.text._string.standard.brown_B.size_1);
		Order (ref i,			ref _Tile.id.text._string.standard.brown_B.size_2);
		Order (ref i,			ref _Tile.id.text._string.standard.brown_B.size_3);
		Order (ref i,			ref _Tile.id.text._string.standard.brown_B.size_4);


		// The outline ids are nested two colours deep, white.black and black.white. Each pair is a
		// separate set of four size fields ordered after all the standard colours.
		Order (ref i,			ref _Tile.id.text._string.outline.white.black.size_1);
		Order (ref i,			ref _Tile.id.text._string.outline.white.black.size_2);
		Order (ref i,			ref _Tile.id.text._string.outline.white.black.size_3);
		Order (ref i,			ref _Tile.id.text._string.outline.white.black.size_4);

		Order (ref i,			ref _Tile.id.text._string.outline.black.white.size_1);
		Order (ref i,			ref _Tile.id.text._string.outline.black.white.size_2);
		Order (ref i,			ref _Tile.id.text._string.outline.black.white.size_3);
		Order (ref i,			ref _Tile.id.text._string.outline.black.white.size_4);

		// This is the last marker written. Whatever value Order has left in i here is what the
		// caller gets back through the ref parameter.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text._string].end,		i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.text._string].all,		i);
	}

	/// <summary>
	/// Expands one cube size into fifty Order calls: white alone, sixteen colours through
	/// Order__Cube_ at three calls each, then black alone. Called once per size, it gives each size
	/// the same layout. An id found at a given offset within size_1 therefore sits at the same
	/// offset within size_2 through size_4.
	/// </summary>
	void Order__Cube (ref int i, ref _Tile.Id.Block._Cube_Color Cube_Color) {

		// white and black are ordered as single ids rather than through Order__Cube_. They have no
		// _2 to _4 shades in this sequence.
		Order (ref i,			ref Cube_Color.white);
		Order__Cube_ (ref i,			ref Cube_Color.red);
		Order__Cube_ (ref i,			ref Cube_Color.orange_A);
		Order__Cube_ (ref i,			ref Cube_Color.orange_B);
		Order__Cube_ (ref i,			ref Cube_Color.yellow);
		Order__Cube_ (ref i,			ref Cube_Color.green_A);
		Order__Cube_ (ref i,			ref Cube_Color.green_B);
		Order__Cube_ (ref i,			ref Cube_Color.greenblue);
		Order__Cube_ (ref i,			ref Cube_Color.blue_A);
		Order__Cube_ (ref i,			ref Cube_Color.blue_B);
		Order__Cube_ (ref i,			ref Cube_Color.purple_A);
		Order__Cube_ (ref i,			ref Cube_Color.purple_B);
		Order__Cube_ (ref i,			ref Cube_Color.pink_A);
		Order__Cube_ (ref i,			ref Cube_Color.pink_B);
		Order__Cube_ (ref i,			ref Cube_Color.brown_A);
		Order__Cube_ (ref i,			ref Cube_Color.brown_B);
		// grey sits with the chromatic colours and gets three shades, unlike the single white and
		// black ids on either side.
		Order__Cube_ (ref i,			ref Cube_Color.grey);
		Order (ref i,			ref Cube_Color.black);
		}

	/// <summary>
	/// Orders only the _2, _3 and _4 fields of a cube colour, three calls per use. Any other field
	/// on the type is never reached through this helper.
	/// </summary>
	void Order__Cube_ (ref int i, ref _Tile.Id.Block._Cube Cube) {

		Order (ref i,			ref Cube._2);
		Order (ref i,			ref Cube._3);
		Order (ref i,			ref Cube._4);
		}

	/// <summary>
	/// Expands one shape's colour set into eighty-four Order calls on the same i. Fifteen chromatic
	/// colours go through Order__Color_ at five calls each, followed by nine single ids (white,
	/// three greys, black, skin, three light colours). It is used for twelve shapes, six before the
	/// polygon end marker and six in its hide block.
	/// </summary>
	void Order__Color (ref int i, ref _Tile.Id.m_Color.Color_ Color_) {

		Order__Color_ (ref i,			ref Color_.red);
		Order__Color_ (ref i,			ref Color_.orange_A);
		Order__Color_ (ref i,			ref Color_.orange_B);
		Order__Color_ (ref i,			ref Color_.yellow);
		Order__Color_ (ref i,			ref Color_.green_A);
		Order__Color_ (ref i,			ref Color_.green_B);
		Order__Color_ (ref i,			ref Color_.greenblue);
		Order__Color_ (ref i,			ref Color_.blue_A);
		Order__Color_ (ref i,			ref Color_.blue_B);
		Order__Color_ (ref i,			ref Color_.purple_A);
		Order__Color_ (ref i,			ref Color_.purple_B);
		Order__Color_ (ref i,			ref Color_.pink_A);
		Order__Color_ (ref i,			ref Color_.pink_B);
		Order__Color_ (ref i,			ref Color_.brown_A);
		Order__Color_ (ref i,			ref Color_.brown_B);
		// As in the inline square and triangle a runs, white and black are single ids and grey
		// starts at _2. This keeps every Order__Color expansion the same as those inline runs.
		Order (ref i,			ref Color_.white);
		Order (ref i,			ref Color_.grey._2);
		Order (ref i,			ref Color_.grey._3);
		Order (ref i,			ref Color_.grey._4);
		Order (ref i,			ref Color_.black);

		// skin and the three light colours close each expansion. Any colour added after them would
		// also need adding to the inline square and triangle a runs to keep all shapes aligned.
		Order (ref i,			ref Color_.skin);
		Order (ref i,			ref Color_.light.green);
		Order (ref i,			ref Color_.light.blue);
		Order (ref i,			ref Color_.light.purple);
		}

	/// <summary>
	/// Orders the five shade fields _1 through _5 of one colour, in that order. Every chromatic
	/// colour therefore takes five consecutive calls, whether it comes through Order__Color or
	/// directly from the square and triangle a runs.
	/// </summary>
	void Order__Color_ (ref int i, ref _Tile.Id.m_Color.Color__ Color_) {

		Order (ref i,			ref Color_._1);
		Order (ref i,			ref Color_._2);
		Order (ref i,			ref Color_._3);
		Order (ref i,			ref Color_._4);
		Order (ref i,			ref Color_._5);
		}

	//--------------------------------------------------------------------------------
	}
