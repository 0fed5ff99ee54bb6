/*
 * Sorts tile ids into footstep sound groups, one yes-or-no test per surface. Each test matches an
 * id either exactly against listed ids or against a span between two bounding ids through
 * MyExtension.Inside_Equal. The leaf test hands off to the tree and straw-block checks in ts, and
 * the linoleum test relies on _Tile's slot-type check. The sand test accepts no id at all. The
 * groups are checked independently, so an id is not kept out of one group by matching another.
 */
using UnityEngine;
//------------------------
/*- what this class does

    1. this class separate series of tile key function from Tile_Sprite__Manager
    2. and make easy for coder
*/
//------------------------
public class Tile_Sprite__Term : MyBehaviour
{
////------------------------------------------------------------
	
	public Manager   mag;
	/// <summary>
	/// Sprite manager whose _nature_Element and _village parts answer the leaf-sound test.
	/// </summary>
	public Tile_Sprite__Manager   ts;
	
////------------------------------------------------------------
/////------------------------------
public bool Term__Footstep__Sound__Grass (int Id)
{
	// Light and dark grass, plain stone, and the grass and stone slope spans from stair_Left to
	// slope_Right all count as grass.
	if (Id == _Tile.id.nature.element.land.plane.grass.light
	||  Id == _Tile.id.nature.element.land.plane.grass.dark
	||  Id == _Tile.id.nature.element.land.plane.stone
	||  MyExtension.Inside_Equal(Id, _Tile.id.nature.element.land.slope.grass.light.stair_Left, _Tile.id.nature.element.land.slope.grass.light.slope_Right)
	||  MyExtension.Inside_Equal(Id, _Tile.id.nature.element.land.slope.grass.dark.stair_Left, _Tile.id.nature.element.land.slope.grass.dark.slope_Right)
	||  MyExtension.Inside_Equal(Id, _Tile.id.nature.element.land.slope.stone.stair_Left, _Tile.id.nature.element.land.slope.stone.slope_Right)) {
		return true;
	}
	return false;
}
public bool Term__Footstep__Sound__Leaf (int Id)
{
	// Any tree tile or straw block gives the leaf sound. The id lists live in those two checks,
	// not here.
	if (ts._nature_Element.Term__Tree(Id)
	||  ts._village.Term__Straw_Block(Id)) {
		return true;
	}
	return false;
}
public bool Term__Footstep__Sound__Stone (int Id)
{
	// Stone covers volcano ground and slopes, the brick span from brown_B light platform to grey
	// solid, park columns, and the Japanese brick base, tiled roofs and torii feet.
	if (Id == _Tile.id.nature.element.land.plane.volcano
	||  MyExtension.Inside_Equal(Id, _Tile.id.nature.element.land.slope.volcano.stair_Left, _Tile.id.nature.element.land.slope.volcano.slope_Right)
	||  MyExtension.Inside_Equal(Id, _Tile.id.village.brick.standard.brown_B.platform.light, _Tile.id.village.brick.standard.grey.solid)
	||  MyExtension.Inside_Equal(Id, _Tile.id.park.column.vertical.white, _Tile.id.park.column.horizontal.black)
	||  MyExtension.Inside_Equal (Id, _Tile.id.japanese.frame.brick_Base.grey_Dark.plane, _Tile.id.japanese.frame.brick_Base.grey_Dark.stair_Right)
	||  MyExtension.Inside_Equal (Id, _Tile.id.japanese.frame.roof.tile.standard.black.plane, _Tile.id.japanese.frame.roof.tile.standard.purple_B.slope_Right)
	||  MyExtension.Inside_Equal (Id, _Tile.id.japanese.frame.torii.foot.black, _Tile.id.japanese.frame.torii.foot.grey)) {
		return true;
	}
	return false;
}
public bool Term__Footstep__Sound__Beach (int Id)
{
	// Desert ground and its slope span give the beach sound.
	if (Id == _Tile.id.nature.element.land.plane.desert
	||  MyExtension.Inside_Equal(Id, _Tile.id.nature.element.land.slope.desert.stair_Left, _Tile.id.nature.element.land.slope.desert.slope_Right)) {
		return true;
	}
	return false;
}
public bool Term__Footstep__Sound__Sand (int Id)
{
	// Returns false for every id, so no tile produces the sand footstep through this test.
	return false;
}
public bool Term__Footstep__Sound__Snow (int Id)
{
	// Plain snow and its slope span from stair_Left to slope_Right.
	if (Id == _Tile.id.nature.element.land.plane.snow
	||  MyExtension.Inside_Equal(Id, _Tile.id.nature.element.land.slope.snow.stair_Left, _Tile.id.nature.element.land.slope.snow.slope_Right)) {
		return true;
	}
	return false;
}
public bool Term__Footstep__Sound__Plank (int Id)
{
	// The brown_B home platform span from left stair to bridge, and the brown_B bamboo roof span.
	if (MyExtension.Inside_Equal(Id, _Tile.id.home.other.platform.brown_B.stair.left, _Tile.id.home.other.platform.brown_B.bridge)
	 || MyExtension.Inside_Equal(Id, _Tile.id.japanese.frame.roof.bamboo.brown_B.plane, _Tile.id.japanese.frame.roof.bamboo.brown_B.slope_Right)) {
		return true;	 
	}
	return false;
}
public bool Term__Footstep__Sound__Iron (int Id)
{
	// Iron covers the grey fence span, gates, street railings including the hidden left railing,
	// the four grey ladders, grey cases, gasoline drums and the factory vent.
	if (MyExtension.Inside_Equal(Id, _Tile.id.village.fence.grey.platform, _Tile.id.village.fence.grey.solid) 
	||  Id == _Tile.id.home.door.gate
	||  Id == _Tile.id.home.door.small.gate
	||  MyExtension.Inside_Equal(Id, _Tile.id.street.railing.standard, _Tile.id.street.railing.right)
	||  Id == _Tile.id.street.hide.railing.left
	||  Id == _Tile.id.workshop.ladder.a.grey
	||  Id == _Tile.id.workshop.ladder.b.grey
	||  Id == _Tile.id.workshop.ladder.c.grey
	||  Id == _Tile.id.workshop.ladder.broken.grey
	||  MyExtension.Inside_Equal(Id, _Tile.id.workshop._case.grey.vertical, _Tile.id.workshop._case.grey.horizontal)
	||  MyExtension.Inside_Equal(Id, _Tile.id.workshop.gasoline_Drum.red, _Tile.id.workshop.gasoline_Drum.white)
	||  Id == _Tile.id.factory.vent) {
		return true;	 
	}
	return false;
}
public bool Term__Footstep__Sound__Linoleum (int Id)
{
	// Linoleum matches every id that _Tile.Term_Slot_Type_All places in the home frame slot type,
	// with no per-id list.
	if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.frame)) {
		return true;
	}
	return false;
}
public bool Term__Footstep__Sound__Pave (int Id)
{
	// Pave covers furniture spans and individual front-facing chairs and beds in homes, kitchen
	// and toilet cupboards, grey platforms, park benches, bins and playground blocks, and school
	// and restaurant tables. Only the listed front variants of chairs and beds match.
	if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.table.standard.one.a.brown_B, _Tile.id.home.furniture.table.circle.wood.size_2.brown_B_Dark)
	||  Id == _Tile.id.home.furniture.chair.one.a.brown_B.front
	||  Id == _Tile.id.home.furniture.chair.one.a.brown_A.front
	||  Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.front
	||  Id == _Tile.id.home.furniture.chair.one.a.black.front
	||  Id == _Tile.id.home.furniture.chair.two.b.white_Black.front
	||  Id == _Tile.id.home.furniture.bed.brown_B.pink_B.front
	||  Id == _Tile.id.home.furniture.bed.brown_B.orange_B.front
	||  Id == _Tile.id.home.furniture.bed.brown_B.green_B.front
	||  Id == _Tile.id.home.furniture.bed.brown_B.blue_B.front
	||  Id == _Tile.id.home.furniture.bed.brown_B.purple_B.front
	||  Id == _Tile.id.home.furniture.bed.brown_B.white.front
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.furniture.cabinet.brown_B.small_Two_Tier, _Tile.id.home.furniture.cabinet.pink_B.small_Two_Tier) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.furniture.bookcase.size_1_1.brown_B, _Tile.id.home.furniture.bookcase.size_1_1.pink_B) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.furniture.bookcase.size_1_2.brown_B, _Tile.id.home.furniture.bookcase.size_1_2.pink_B) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.furniture.armoire.dressing.brown_B, _Tile.id.home.furniture.armoire.dressing.pink_B) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.furniture.armoire.hide.brown_B, _Tile.id.home.furniture.armoire.hide.pink_B) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.kitchen.cupboard_Bottom.white.black.single, _Tile.id.home.kitchen.cupboard_Bottom.brown_B.black._double) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.kitchen.cupboard_Top.white.single, _Tile.id.home.kitchen.cupboard_Top.brown_B._double) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.toilet.cupboard.white.single, _Tile.id.home.toilet.cupboard.brown_B._double)
	||  MyExtension.Inside_Equal (Id, _Tile.id.home.other.platform.grey.stair.left, _Tile.id.home.other.platform.grey.bridge)
	||  MyExtension.Inside_Equal (Id, _Tile.id.park.bench.standard.a.brown_B_Light, _Tile.id.park.bench.standard.c.white)
	||  MyExtension.Inside_Equal (Id, _Tile.id.park.bin.brown_B, _Tile.id.park.bin.pink_B)
	||  MyExtension.Inside_Equal (Id, _Tile.id.park.playground.orange_B.block, _Tile.id.park.playground.pink_A.frame) 
	||  MyExtension.Inside_Equal (Id, _Tile.id.school.table.brown_B.a, _Tile.id.school.table.pink_B.b)
	||  Id == _Tile.id.school.chair.brown_B.front
	||  Id == _Tile.id.school.chair.orange_B.front
	||  Id == _Tile.id.school.chair.green_A.front
	||  Id == _Tile.id.school.chair.blue_A.front
	||  Id == _Tile.id.school.chair.pink_B.front
	||  MyExtension.Inside_Equal (Id, _Tile.id.restaurant.table.red, _Tile.id.restaurant.table.white)) {
		return true;
	}
	return false;
}


    
////------------------------------------------------------------
}
