/*
 * Runs a fixed list of nature and village tile id fields through Order, one after another,
 * together with a shared counter i. Each id field goes to Order by reference, so Order can write
 * to it. Between the Order calls, Set copies the counter's current value into the slot, start, end
 * and all fields of four _Tile.slot_Types entries, picked by _Tile.slot_Type.nature.element,
 * nature._object, nature.animal and village. The groups run in a fixed sequence, and each group's
 * markers are read before the next group's first Order. Because of this, the position of every
 * line decides what both the later ids and the later markers receive.
 */
using UnityEngine;

/// <summary>
/// Keeps no fields of its own. Everything it writes goes through _Tile or through the counter
/// passed into _Order, so calling _Order again with the same starting counter repeats exactly the
/// same sequence of calls.
/// </summary>
public class Init__Db__Tile__Id__Nature : MyBehaviour {
	/// <summary>
	/// The counter comes in by reference and goes on by reference to every Order call, so Order can
	/// advance it and the caller sees the final value. Set gets it by value and cannot change it.
	/// Inserting, removing or moving any Order line changes what every later Order and Set
	/// receives, including those in the following groups.
	/// </summary>
	public void _Order (ref int i) {
		// Set runs right after the first element Order, so slot and start capture the counter as
		// that call leaves it, not the value i had on entry. Both markers get the same value here.
		Order (ref i, ref _Tile.id.nature.element.land.plane.grass.light); Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.element].slot, i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.element].start, i);
		// Five more plane ids follow, so all six plane entries sit together before the slope
		// block.
		Order (ref i, ref _Tile.id.nature.element.land.plane.grass.dark);
		Order (ref i, ref _Tile.id.nature.element.land.plane.stone);
		Order (ref i, ref _Tile.id.nature.element.land.plane.desert);
		Order (ref i, ref _Tile.id.nature.element.land.plane.snow);
		Order (ref i, ref _Tile.id.nature.element.land.plane.volcano);
		// Slopes come four per ground type: stair_Left, stair_Right, slope_Left and slope_Right.
		// Grass has a light and a dark set and stone, desert, snow and volcano have one each,
		// which gives six sets and 24 Order calls.
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.light.stair_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.light.stair_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.light.slope_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.light.slope_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.dark.stair_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.dark.stair_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.dark.slope_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.grass.dark.slope_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.stone.stair_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.stone.stair_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.stone.slope_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.stone.slope_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.desert.stair_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.desert.stair_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.desert.slope_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.desert.slope_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.snow.stair_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.snow.stair_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.snow.slope_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.snow.slope_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.volcano.stair_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.volcano.stair_Right);
		Order (ref i, ref _Tile.id.nature.element.land.slope.volcano.slope_Left);
		Order (ref i, ref _Tile.id.nature.element.land.slope.volcano.slope_Right);
		// Eleven tree colours, with green_B listed before green_A. The grass block below repeats
		// the same eleven colours in the same sequence but makes its own Order calls, so editing
		// one list leaves the other's positions alone.
		Order (ref i, ref _Tile.id.nature.element.tree.green_B);
		Order (ref i, ref _Tile.id.nature.element.tree.green_A);
		Order (ref i, ref _Tile.id.nature.element.tree.greenblue);
		Order (ref i, ref _Tile.id.nature.element.tree.red);
		Order (ref i, ref _Tile.id.nature.element.tree.orange_A);
		Order (ref i, ref _Tile.id.nature.element.tree.orange_B);
		Order (ref i, ref _Tile.id.nature.element.tree.blue_B);
		Order (ref i, ref _Tile.id.nature.element.tree.purple_B);
		Order (ref i, ref _Tile.id.nature.element.tree.pink_B);
		Order (ref i, ref _Tile.id.nature.element.tree.white);
		Order (ref i, ref _Tile.id.nature.element.tree.black);
		// Wood type a has single and _double pieces, each with three platform and two solid
		// variants, for 10 calls. Type b adds two more, for 12 wood calls in all.
		Order (ref i, ref _Tile.id.nature.element.wood.a.single.brown_B.platform);
		Order (ref i, ref _Tile.id.nature.element.wood.a.single.brown_A.platform);
		Order (ref i, ref _Tile.id.nature.element.wood.a.single.grey.platform);
		Order (ref i, ref _Tile.id.nature.element.wood.a.single.brown_B.solid);
		Order (ref i, ref _Tile.id.nature.element.wood.a.single.brown_A.solid);
		Order (ref i, ref _Tile.id.nature.element.wood.a._double.brown_B.platform);
		Order (ref i, ref _Tile.id.nature.element.wood.a._double.brown_A.platform);
		Order (ref i, ref _Tile.id.nature.element.wood.a._double.grey.platform);
		Order (ref i, ref _Tile.id.nature.element.wood.a._double.brown_B.solid);
		Order (ref i, ref _Tile.id.nature.element.wood.a._double.brown_A.solid);
		Order (ref i, ref _Tile.id.nature.element.wood.b.brown_B);
		Order (ref i, ref _Tile.id.nature.element.wood.b.brown_A);
		Order (ref i, ref _Tile.id.nature.element.grass.green_B);
		Order (ref i, ref _Tile.id.nature.element.grass.green_A);
		Order (ref i, ref _Tile.id.nature.element.grass.greenblue);
		Order (ref i, ref _Tile.id.nature.element.grass.red);
		Order (ref i, ref _Tile.id.nature.element.grass.orange_A);
		Order (ref i, ref _Tile.id.nature.element.grass.orange_B);
		Order (ref i, ref _Tile.id.nature.element.grass.blue_B);
		Order (ref i, ref _Tile.id.nature.element.grass.purple_B);
		Order (ref i, ref _Tile.id.nature.element.grass.pink_B);
		Order (ref i, ref _Tile.id.nature.element.grass.white);
		Order (ref i, ref _Tile.id.nature.element.grass.black);
		// Two water colours, lava and cloud add four single Order calls before the fire block.
		Order (ref i, ref _Tile.id.nature.element.water.blue_A);
		Order (ref i, ref _Tile.id.nature.element.water.greenblue);
		Order (ref i, ref _Tile.id.nature.element.lava);
		Order (ref i, ref _Tile.id.nature.element.cloud);
		// Fire covers five colours times three sizes, 15 Order calls, and ends the element group.
		// The group totals 83 Order calls including the first.
		Order (ref i, ref _Tile.id.nature.element.fire.orange.small);
		Order (ref i, ref _Tile.id.nature.element.fire.orange.middle);
		Order (ref i, ref _Tile.id.nature.element.fire.orange.large);
		Order (ref i, ref _Tile.id.nature.element.fire.red.small);
		Order (ref i, ref _Tile.id.nature.element.fire.red.middle);
		Order (ref i, ref _Tile.id.nature.element.fire.red.large);
		Order (ref i, ref _Tile.id.nature.element.fire.green.small);
		Order (ref i, ref _Tile.id.nature.element.fire.green.middle);
		Order (ref i, ref _Tile.id.nature.element.fire.green.large);
		Order (ref i, ref _Tile.id.nature.element.fire.blue.small);
		Order (ref i, ref _Tile.id.nature.element.fire.blue.middle);
		Order (ref i, ref _Tile.id.nature.element.fire.blue.large);
		Order (ref i, ref _Tile.id.nature.element.fire.purple.small);
		Order (ref i, ref _Tile.id.nature.element.fire.purple.middle);
		Order (ref i, ref _Tile.id.nature.element.fire.purple.large);
		// end and all are both read after the last element Order with nothing in between, so the
		// two markers hold the same value for this group. 82 Order calls lie between the start
		// snapshot and this one.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.element].end, i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.element].all, i);
		// The object group opens with the same pattern: the first Order is followed at once by the
		// slot and start snapshots, which share one value. The counter arrives here after all 83
		// element calls.
		Order (ref i, ref _Tile.id.nature._object.flower.single.yellow); Set (ref _Tile.slot_Types[_Tile.slot_Type.nature._object].slot, i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature._object].start, i);
		// Flowers come in four forms (single, step_2, step_1 and _double), five colours each. With
		// the first call that makes 20 flower entries, and four rose colours follow.
		Order (ref i, ref _Tile.id.nature._object.flower.single.white);
		Order (ref i, ref _Tile.id.nature._object.flower.single.red);
		Order (ref i, ref _Tile.id.nature._object.flower.single.green);
		Order (ref i, ref _Tile.id.nature._object.flower.single.blue);
		Order (ref i, ref _Tile.id.nature._object.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.nature._object.flower.step_2.white);
		Order (ref i, ref _Tile.id.nature._object.flower.step_2.red);
		Order (ref i, ref _Tile.id.nature._object.flower.step_2.green);
		Order (ref i, ref _Tile.id.nature._object.flower.step_2.blue);
		Order (ref i, ref _Tile.id.nature._object.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.nature._object.flower.step_1.white);
		Order (ref i, ref _Tile.id.nature._object.flower.step_1.red);
		Order (ref i, ref _Tile.id.nature._object.flower.step_1.green);
		Order (ref i, ref _Tile.id.nature._object.flower.step_1.blue);
		Order (ref i, ref _Tile.id.nature._object.flower._double.yellow);
		Order (ref i, ref _Tile.id.nature._object.flower._double.white);
		Order (ref i, ref _Tile.id.nature._object.flower._double.red);
		Order (ref i, ref _Tile.id.nature._object.flower._double.green);
		Order (ref i, ref _Tile.id.nature._object.flower._double.blue);
		Order (ref i, ref _Tile.id.nature._object.rose.red);
		Order (ref i, ref _Tile.id.nature._object.rose.pink);
		Order (ref i, ref _Tile.id.nature._object.rose.yellow);
		Order (ref i, ref _Tile.id.nature._object.rose.white);
		// Visible feces entries are brown_B, then brown_B carrying a single yellow flower, then
		// pink_B and green_A. The brown_B single-yellow combination is ordered here among the
		// visible entries, which is why the brown_B hide set further down starts at white.
		Order (ref i, ref _Tile.id.nature._object.feces.brown_B);
		Order (ref i, ref _Tile.id.nature._object.feces._brown_B.flower.single.yellow);
		Order (ref i, ref _Tile.id.nature._object.feces.pink_B);
		Order (ref i, ref _Tile.id.nature._object.feces.green_A);
		// Mushrooms take three entries per colour (small, middle and _double). There are two
		// normal browns, three light colours and ten fleck colours, so 15 colours give 45 Order
		// calls.
		Order (ref i, ref _Tile.id.nature._object.mushroom.normal.brown_B.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.normal.brown_B.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.normal.brown_B._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.normal.brown_A.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.normal.brown_A.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.normal.brown_A._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.yellow.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.yellow.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.yellow._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.green.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.green.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.green._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.blue.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.blue.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.light.blue._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.red.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.red.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.red._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.orange.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.orange.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.orange._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.yellow.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.yellow.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.yellow._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.green.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.green.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.green._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.greenblue.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.greenblue.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.greenblue._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.blue.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.blue.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.blue._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.purple.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.purple.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.purple._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.pink.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.pink.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.pink._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.white.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.white.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.white._double);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.black.small);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.black.middle);
		Order (ref i, ref _Tile.id.nature._object.mushroom.fleck.black._double);
		// Seven fruit colours, then vine, then sea entries: one seagrass and 14 coral colours,
		// which end the visible object list.
		Order (ref i, ref _Tile.id.nature._object.fruit.red);
		Order (ref i, ref _Tile.id.nature._object.fruit.orange_B);
		Order (ref i, ref _Tile.id.nature._object.fruit.green_A);
		Order (ref i, ref _Tile.id.nature._object.fruit.blue_B);
		Order (ref i, ref _Tile.id.nature._object.fruit.purple_B);
		Order (ref i, ref _Tile.id.nature._object.fruit.pink);
		Order (ref i, ref _Tile.id.nature._object.fruit.brown_B);
		Order (ref i, ref _Tile.id.nature._object.vine);
		Order (ref i, ref _Tile.id.nature._object.sea.seagrass.green);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.pink);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.red);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.orange);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.green_A);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.purple);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.brown_A);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.brown_B);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.black);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.white);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.yellow);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.green_B);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.greenblue);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.blue_A);
		Order (ref i, ref _Tile.id.nature._object.sea.coral.blue_B);
		// end is read after the last visible object and before the hide block, unlike the element
		// and animal groups. So end and all can differ here by whatever the 56 hide Order calls do
		// to the counter. 95 Order calls lie between the start snapshot and this one.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature._object].end, i);
		// Hide entries are ordered after end, so they still take places in the counter sequence
		// but fall outside the start-to-end span. Only the span closed by all includes them.
		// brown_B has 18 variants (its single yellow is already among the visible entries), and
		// pink_B and green_A have 19 each, 56 in all.
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.single.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.single.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.single.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.single.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.rose.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.rose.pink);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.rose.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._brown_B.rose.white);
		// The pink_B hide set is complete: five single, five step_2 and five step_1 flowers plus
		// four roses, 19 calls.
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.single.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.single.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.single.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.single.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.rose.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.rose.pink);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.rose.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._pink_B.rose.white);
		// The green_A hide set matches pink_B with 19 calls and holds the last object entries
		// before all is taken.
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.single.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.single.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.single.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.single.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.single.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_2.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_2.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_2.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_2.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_1.white);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_1.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_1.green);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.flower.step_1.blue);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.rose.red);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.rose.pink);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.rose.yellow);
		Order (ref i, ref _Tile.id.nature._object.hide.feces._green_A.rose.white);
		// all closes the object group after the hide entries. Any id that must count as an object
		// while staying outside start-to-end has to be ordered between the end snapshot and this
		// line.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature._object].all, i);
		// Animal group opens with Order followed by the slot and start snapshots, which share one
		// counter value as in the two nature groups above.
		Order (ref i, ref _Tile.id.nature.animal.hen.white); Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.animal].slot, i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.animal].start, i);
		Order (ref i, ref _Tile.id.nature.animal.hen.brown);
		Order (ref i, ref _Tile.id.nature.animal.chickren);
		Order (ref i, ref _Tile.id.nature.animal.duck.white);
		Order (ref i, ref _Tile.id.nature.animal.duck.mallard);
		Order (ref i, ref _Tile.id.nature.animal.duckling);
		// Sparrows come in 11 colours. Small and middle fish follow with 14 colours each, in the
		// same colour sequence for both sizes.
		Order (ref i, ref _Tile.id.nature.animal.sparrow.brown);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.red);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.orange_A);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.orange_B);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.green);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.greenblue);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.blue);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.purple);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.pink);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.grey);
		Order (ref i, ref _Tile.id.nature.animal.sparrow.black);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.red);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.orange);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.yellow);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.green_A);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.green_B);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.greenblue);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.blue_A);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.blue_B);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.purple);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.pink);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.brown_B);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.white);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.grey);
		Order (ref i, ref _Tile.id.nature.animal.fish.small.black);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.red);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.orange);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.yellow);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.green_A);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.green_B);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.greenblue);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.blue_A);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.blue_B);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.purple);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.pink);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.brown_B);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.white);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.grey);
		Order (ref i, ref _Tile.id.nature.animal.fish.middle.black);
		// Turtle entries: three under green_A, three under brown_A, seven under skin and one under
		// grey, 14 calls.
		Order (ref i, ref _Tile.id.nature.animal.turtle.green_A.brown_B__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.green_A.brown_A__Brown_A);
		Order (ref i, ref _Tile.id.nature.animal.turtle.green_A.green_B__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.brown_A.brown_B__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.brown_A.brown_A__Brown_A);
		Order (ref i, ref _Tile.id.nature.animal.turtle.brown_A.green_B__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.green_B__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.red__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.orange__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.yellow__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.blue__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.purple__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.skin.pink__Brown_B);
		Order (ref i, ref _Tile.id.nature.animal.turtle.grey.grey__Grey);
		// Fourteen crab colours, starting with orange_A ahead of red, close the animal list.
		Order (ref i, ref _Tile.id.nature.animal.crab.orange_A);
		Order (ref i, ref _Tile.id.nature.animal.crab.red);
		Order (ref i, ref _Tile.id.nature.animal.crab.orange_B);
		Order (ref i, ref _Tile.id.nature.animal.crab.yellow);
		Order (ref i, ref _Tile.id.nature.animal.crab.green_A);
		Order (ref i, ref _Tile.id.nature.animal.crab.green_B);
		Order (ref i, ref _Tile.id.nature.animal.crab.greenblue);
		Order (ref i, ref _Tile.id.nature.animal.crab.blue);
		Order (ref i, ref _Tile.id.nature.animal.crab.purple);
		Order (ref i, ref _Tile.id.nature.animal.crab.pink);
		Order (ref i, ref _Tile.id.nature.animal.crab.brown_A);
		Order (ref i, ref _Tile.id.nature.animal.crab.brown_B);
		Order (ref i, ref _Tile.id.nature.animal.crab.white);
		Order (ref i, ref _Tile.id.nature.animal.crab.black);
		// The animal group has no hide entries, so end and all are read back to back and hold the
		// same value. 72 Order calls separate them from the start snapshot.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.animal].end, i);
		Set (ref _Tile.slot_Types[_Tile.slot_Type.nature.animal].all, i);
		// Village markers are read in a different sequence from the other groups. start is taken
		// after the first Order and slot only after the second, so the two can hold different
		// values here, while in the three nature groups they come from the same counter value.
		Order (ref i, ref _Tile.id.village.brick.standard.brown_B.platform.light); Set (ref _Tile.slot_Types[_Tile.slot_Type.village].start, i);
		Order (ref i, ref _Tile.id.village.brick.standard.brown_B.platform.dark); Set (ref _Tile.slot_Types[_Tile.slot_Type.village].slot, i);
		// Bricks: two standard colours, each with light and dark platform plus solid, then six
		// castle variants. That makes 12 brick calls, counting the two that carry the start and
		// slot snapshots.
		Order (ref i, ref _Tile.id.village.brick.standard.brown_B.solid);
		Order (ref i, ref _Tile.id.village.brick.standard.grey.platform.light);
		Order (ref i, ref _Tile.id.village.brick.standard.grey.platform.dark);
		Order (ref i, ref _Tile.id.village.brick.standard.grey.solid);
		Order (ref i, ref _Tile.id.village.brick.castle.brown_B_2);
		Order (ref i, ref _Tile.id.village.brick.castle.brown_B_3);
		Order (ref i, ref _Tile.id.village.brick.castle.brown_B_4);
		Order (ref i, ref _Tile.id.village.brick.castle.grey_30);
		Order (ref i, ref _Tile.id.village.brick.castle.grey_50);
		Order (ref i, ref _Tile.id.village.brick.castle.grey_70);
		// Fence has two colours with platform and solid, and straw_Block has four colour pairs, so
		// four calls each.
		Order (ref i, ref _Tile.id.village.fence.brown_B.platform);
		Order (ref i, ref _Tile.id.village.fence.brown_B.solid);
		Order (ref i, ref _Tile.id.village.fence.grey.platform);
		Order (ref i, ref _Tile.id.village.fence.grey.solid);
		Order (ref i, ref _Tile.id.village.straw_Block.brown_B.brown_B);
		Order (ref i, ref _Tile.id.village.straw_Block.brown_B.yellow);
		Order (ref i, ref _Tile.id.village.straw_Block.red.brown_B);
		Order (ref i, ref _Tile.id.village.straw_Block.red.yellow);
		// Campfire starts with a wood entry, then five colours in three sizes, 16 calls.
		Order (ref i, ref _Tile.id.village.campfire.wood);
		Order (ref i, ref _Tile.id.village.campfire.yellow.small);
		Order (ref i, ref _Tile.id.village.campfire.yellow.middle);
		Order (ref i, ref _Tile.id.village.campfire.yellow.large);
		Order (ref i, ref _Tile.id.village.campfire.red.small);
		Order (ref i, ref _Tile.id.village.campfire.red.middle);
		Order (ref i, ref _Tile.id.village.campfire.red.large);
		Order (ref i, ref _Tile.id.village.campfire.green.small);
		Order (ref i, ref _Tile.id.village.campfire.green.middle);
		Order (ref i, ref _Tile.id.village.campfire.green.large);
		Order (ref i, ref _Tile.id.village.campfire.blue.small);
		Order (ref i, ref _Tile.id.village.campfire.blue.middle);
		Order (ref i, ref _Tile.id.village.campfire.blue.large);
		Order (ref i, ref _Tile.id.village.campfire.purple.small);
		Order (ref i, ref _Tile.id.village.campfire.purple.middle);
		Order (ref i, ref _Tile.id.village.campfire.purple.large);
		// Visible torches face front or right, two per entry across six materials and colours, 12
		// calls. The matching left-facing torches are kept for the hide block.
		Order (ref i, ref _Tile.id.village.torch.wood.front);
		Order (ref i, ref _Tile.id.village.torch.wood.right);
		Order (ref i, ref _Tile.id.village.torch.yellow.front);
		Order (ref i, ref _Tile.id.village.torch.yellow.right);
		Order (ref i, ref _Tile.id.village.torch.red.front);
		Order (ref i, ref _Tile.id.village.torch.red.right);
		Order (ref i, ref _Tile.id.village.torch.green.front);
		Order (ref i, ref _Tile.id.village.torch.green.right);
		Order (ref i, ref _Tile.id.village.torch.blue.front);
		Order (ref i, ref _Tile.id.village.torch.blue.right);
		Order (ref i, ref _Tile.id.village.torch.purple.front);
		Order (ref i, ref _Tile.id.village.torch.purple.right);
		// scarecrow.right is the last visible village entry, and its left-facing counterpart sits
		// in the hide block.
		Order (ref i, ref _Tile.id.village.scarecrow.right);
		// end comes before the seven hide entries, so, as with objects, the village end and all
		// markers are separated by hide Order calls. 48 Order calls fall after the start snapshot
		// and 47 after the slot snapshot.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.village].end, i);
		// The hide block holds a left-facing torch for each of the six torch entries above, then
		// the left scarecrow, 7 calls.
		Order (ref i, ref _Tile.id.village.hide.torch.wood.left);
		Order (ref i, ref _Tile.id.village.hide.torch.yellow.left);
		Order (ref i, ref _Tile.id.village.hide.torch.red.left);
		Order (ref i, ref _Tile.id.village.hide.torch.green.left);
		Order (ref i, ref _Tile.id.village.hide.torch.blue.left);
		Order (ref i, ref _Tile.id.village.hide.torch.purple.left);
		Order (ref i, ref _Tile.id.village.hide.scarecrow.left);
		// Last write of the method. Village all, not end, closes the span that includes the
		// left-facing hide entries, and after this the counter stays with the caller at its final
		// value.
		Set (ref _Tile.slot_Types[_Tile.slot_Type.village].all, i);
	}
}
