/*
 * Turns one handheld dressing Id into the fixed set of related tile ids and passes each to Tile
 * with false. Dressing__Link first requires Type to be the handheld type. It then asks a chain of
 * group predicates, mostly on mag.dressing.handheld, which group the Id belongs to, and finally
 * compares the Id with each named color or variant in that group. Small groups call Tile inline,
 * while umbrellas, brooms, whistles and trumpets hand off to per-variant Link__ helpers. The
 * umbrella helpers shown call Tile for four tiles and then Dressing for both the closed and the
 * open form of their color. The only shared state is the mag reference, which must be set before
 * any handheld Id arrives.
 */
using UnityEngine;

public partial class Data__Unlock : MyBehaviour
{
    /// <summary>
    /// Supplies the group predicates used below: mag.dressing.handheld for every group test except
    /// the three glass families, which go through mag.tile_Sprite._drink. It is read only when Type
    /// is the handheld type. If it is left unassigned, the first handheld call throws a
    /// NullReferenceException, while calls with other types return without touching it.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// Returns nothing; its whole effect is the sequence of Tile, Dressing and Link__ calls it
    /// makes. Selection has two levels: a predicate picks the group, then equality against the
    /// group's named ids picks the variant. Both levels are else-if chains, so at most one group
    /// and one variant run per call. An Id that a predicate accepts but no branch names produces no
    /// calls. Example: if Term__Flower and Term__Rose reject torch.red and Term__Torch accepts it,
    /// the torch chain matches red and exactly three Tile calls follow.
    /// </summary>
    void Dressing__Link(int Type, int Id)
    {
        // Any Type other than handheld falls through with no effect because there is no else
        // branch, so another dressing type would need its own block here.
        if (Type == _Dressing._type.handheld) {
            // Groups are tried in the order written. If two predicates ever accepted the same Id,
            // only the earlier group would be checked, so place a new group with that in mind.
            if (mag.dressing.handheld.Term__Flower(Id)) {
                // Each single-bloom color maps to a plain tile, a _double tile and two
                // feces-variant tiles. The step_2 and step_1 families further down have no _double
                // entry and make three calls per color.
                if (Id == _Dressing._id.handheld.flower.single.yellow) {
                    Tile(_Tile.id.nature._object.flower.single.yellow, false);
                    Tile(_Tile.id.nature._object.flower._double.yellow, false);
                    Tile(_Tile.id.nature._object.feces._brown_B.flower.single.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow, false);
                    // Only yellow reaches a garden potting tile, which gives this branch five Tile
                    // calls against four for the other single colors.
                    Tile(_Tile.id.home.garden.potting._orange_A.flower.single.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.flower.single.white) {
                    Tile(_Tile.id.nature._object.flower.single.white, false);
                    Tile(_Tile.id.nature._object.flower._double.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.single.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.single.white, false);
                }
                else if (Id == _Dressing._id.handheld.flower.single.red) {
                    Tile(_Tile.id.nature._object.flower.single.red, false);
                    Tile(_Tile.id.nature._object.flower._double.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.single.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.single.red, false);
                }
                else if (Id == _Dressing._id.handheld.flower.single.green) {
                    Tile(_Tile.id.nature._object.flower.single.green, false);
                    Tile(_Tile.id.nature._object.flower._double.green, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.single.green, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.single.green, false);
                }
                else if (Id == _Dressing._id.handheld.flower.single.blue) {
                    Tile(_Tile.id.nature._object.flower.single.blue, false);
                    Tile(_Tile.id.nature._object.flower._double.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.single.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.single.blue, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_2.yellow) {
                    Tile(_Tile.id.nature._object.flower.step_2.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_2.white) {
                    Tile(_Tile.id.nature._object.flower.step_2.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.white, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_2.red) {
                    Tile(_Tile.id.nature._object.flower.step_2.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.red, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_2.green) {
                    Tile(_Tile.id.nature._object.flower.step_2.green, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.green, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.green, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_2.blue) {
                    Tile(_Tile.id.nature._object.flower.step_2.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.blue, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_1.yellow) {
                    Tile(_Tile.id.nature._object.flower.step_1.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_1.red) {
                    Tile(_Tile.id.nature._object.flower.step_1.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.red, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_1.green) {
                    Tile(_Tile.id.nature._object.flower.step_1.green, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.green, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.green, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_1.blue) {
                    Tile(_Tile.id.nature._object.flower.step_1.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue, false);
                }
                else if (Id == _Dressing._id.handheld.flower.step_1.white) {
                    Tile(_Tile.id.nature._object.flower.step_1.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.white, false);
                }
            }
            else if (mag.dressing.handheld.Term__Rose(Id)) {
                if (Id == _Dressing._id.handheld.rose.red) {
                    Tile(_Tile.id.nature._object.rose.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.rose.red, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.rose.red, false);
                }
                else if (Id == _Dressing._id.handheld.rose.pink) {
                    Tile(_Tile.id.nature._object.rose.pink, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.rose.pink, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.rose.pink, false);
                }
                else if (Id == _Dressing._id.handheld.rose.yellow) {
                    Tile(_Tile.id.nature._object.rose.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.rose.yellow, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.rose.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.rose.white) {
                    Tile(_Tile.id.nature._object.rose.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._brown_B.rose.white, false);
                    Tile(_Tile.id.nature._object.hide.feces._pink_B.rose.white, false);
                }
            }
            else if (mag.dressing.handheld.Term__Torch(Id)) {
                // Front and right come from the torch node and left comes from the village.hide
                // node, so each of the five colors makes exactly three calls.
                if (Id == _Dressing._id.handheld.torch.yellow) {
                    Tile(_Tile.id.village.torch.yellow.front, false);
                    Tile(_Tile.id.village.torch.yellow.right, false);
                    // The left facing is the one taken from the hide subtree. A new torch color
                    // needs all three entries, or one facing is left out for it.
                    Tile(_Tile.id.village.hide.torch.yellow.left, false);
                }
                else if (Id == _Dressing._id.handheld.torch.red) {
                    Tile(_Tile.id.village.torch.red.front, false);
                    Tile(_Tile.id.village.torch.red.right, false);
                    Tile(_Tile.id.village.hide.torch.red.left, false);
                }
                else if (Id == _Dressing._id.handheld.torch.green) {
                    Tile(_Tile.id.village.torch.green.front, false);
                    Tile(_Tile.id.village.torch.green.right, false);
                    Tile(_Tile.id.village.hide.torch.green.left, false);
                }
                else if (Id == _Dressing._id.handheld.torch.blue) {
                    Tile(_Tile.id.village.torch.blue.front, false);
                    Tile(_Tile.id.village.torch.blue.right, false);
                    Tile(_Tile.id.village.hide.torch.blue.left, false);
                }
                else if (Id == _Dressing._id.handheld.torch.purple) {
                    Tile(_Tile.id.village.torch.purple.front, false);
                    Tile(_Tile.id.village.torch.purple.right, false);
                    Tile(_Tile.id.village.hide.torch.purple.left, false);
                }
            }
            else if (mag.dressing.handheld.Term__Drink(Id)) {
                // Mugs and tea cups give four tiles each. Left comes from the hide node and right
                // from the visible node, once for the standard cup and once for its hot_ form.
                if (Id == _Dressing._id.handheld.cup.mug.white) {
                    Tile(_Tile.id.drink.hide.cup.mug.white.left, false);
                    Tile(_Tile.id.drink.cup.mug.white.right, false);
                    Tile(_Tile.id.drink.hide.cup.mug.white.hot_Left, false);
                    Tile(_Tile.id.drink.cup.mug.white.hot_Right, false);
                }
                else if (Id == _Dressing._id.handheld.cup.tea.white) {
                    Tile(_Tile.id.drink.hide.cup.tea.white.left, false);
                    Tile(_Tile.id.drink.cup.tea.white.right, false);
                    Tile(_Tile.id.drink.hide.cup.tea.white.hot_Left, false);
                    Tile(_Tile.id.drink.cup.tea.white.hot_Right, false);
                }
                else if (Id == _Dressing._id.handheld.cup.eastern) {
                    Tile(_Tile.id.drink.cup.eastern.standard, false);
                    Tile(_Tile.id.drink.cup.eastern.hot, false);
                }
                else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long(Id)) {
                    if (Id == _Dressing._id.handheld.cup.glass_Long.blue_A) {
                        Tile(_Tile.id.drink.cup.glass_Long.blue_A, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.white) {
                        Tile(_Tile.id.drink.cup.glass_Long.white, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.brown_B) {
                        Tile(_Tile.id.drink.cup.glass_Long.brown_B, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.red) {
                        Tile(_Tile.id.drink.cup.glass_Long.red, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.orange_B) {
                        Tile(_Tile.id.drink.cup.glass_Long.orange_B, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.yellow) {
                        Tile(_Tile.id.drink.cup.glass_Long.yellow, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.green_A) {
                        Tile(_Tile.id.drink.cup.glass_Long.green_A, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Long.purple_B) {
                        Tile(_Tile.id.drink.cup.glass_Long.purple_B, false);
                    }
                }
                else if (Id == _Dressing._id.handheld.cup.beer) {
                    Tile(_Tile.id.drink.hide.cup.beer.left, false);
                    Tile(_Tile.id.drink.cup.beer.right, false);
                }
                else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine(Id)) {
                    if (Id == _Dressing._id.handheld.cup.glass_Wine.red_Dark) {
                        Tile(_Tile.id.drink.cup.glass_Wine.red_Dark, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.red) {
                        Tile(_Tile.id.drink.cup.glass_Wine.red, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.orange_B) {
                        Tile(_Tile.id.drink.cup.glass_Wine.orange_B, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.yellow) {
                        Tile(_Tile.id.drink.cup.glass_Wine.yellow, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.green_A) {
                        Tile(_Tile.id.drink.cup.glass_Wine.green_A, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Wine.purple_B) {
                        Tile(_Tile.id.drink.cup.glass_Wine.purple_B, false);
                    }
                }
                else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice(Id)) {
                    if (Id == _Dressing._id.handheld.cup.glass_Juice.red) {
                        Tile(_Tile.id.drink.cup.glass_Juice.red, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.orange_B) {
                        Tile(_Tile.id.drink.cup.glass_Juice.orange_B, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.yellow) {
                        Tile(_Tile.id.drink.cup.glass_Juice.yellow, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.green_A) {
                        Tile(_Tile.id.drink.cup.glass_Juice.green_A, false);
                    }
                    else if (Id == _Dressing._id.handheld.cup.glass_Juice.purple_B) {
                        Tile(_Tile.id.drink.cup.glass_Juice.purple_B, false);
                    }
                }
                else if (Id == _Dressing._id.handheld.carton.rectangle.milk) {
                    Tile(_Tile.id.drink.carton.rectangle.milk.left, false);
                    Tile(_Tile.id.drink.hide.carton.rectangle.milk.right, false);
                }
                else if (Id == _Dressing._id.handheld.carton.rectangle.lemon_Tea) {
                    Tile(_Tile.id.drink.carton.rectangle.lemon_Tea.left, false);
                    Tile(_Tile.id.drink.hide.carton.rectangle.lemon_Tea.right, false);
                }
                else if (Id == _Dressing._id.handheld.bottle.wine.green_B_White) {
                    Tile(_Tile.id.drink.bottle.wine.green_B_White, false);
                }
                else if (Id == _Dressing._id.handheld.bottle.wine.brown_B_Brown_A) {
                    Tile(_Tile.id.drink.bottle.wine.brown_B_Brown_A, false);
                }
                else if (Id == _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B) {
                    Tile(_Tile.id.drink.bottle.wine.red_Dark_Brown_B, false);
                }
                else if (Id == _Dressing._id.handheld.bottle.wine.yellow_Black) {
                    Tile(_Tile.id.drink.bottle.wine.yellow_Black, false);
                }
                else if (Id == _Dressing._id.handheld.bottle.wine.yellow_Black_White) {
                    Tile(_Tile.id.drink.bottle.wine.yellow_Black_White, false);
                }
            }
            else if (mag.dressing.handheld.Term__Umberlla(Id)) {
                if (Id == _Dressing._id.handheld.umberlla.close.red ||
                    Id == _Dressing._id.handheld.umberlla.open.red) {
                    // Besides the tiles, the helper passes both the closed and the open id to
                    // Dressing, so one input covers the whole color pair.
                    Link__Umberlla__Red();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.orange_A ||
                         Id == _Dressing._id.handheld.umberlla.open.orange_A) {
                    Link__Umberlla__Orange_A();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.orange_B ||
                         Id == _Dressing._id.handheld.umberlla.open.orange_B) {
                    Link__Umberlla__Orange_B();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.yellow ||
                         Id == _Dressing._id.handheld.umberlla.open.yellow) {
                    Link__Umberlla__Yellow();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.green_A ||
                         Id == _Dressing._id.handheld.umberlla.open.green_A) {
                    Link__Umberlla__Green_A();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.green_B ||
                         Id == _Dressing._id.handheld.umberlla.open.green_B) {
                    Link__Umberlla__Green_B();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.greenblue ||
                         Id == _Dressing._id.handheld.umberlla.open.greenblue) {
                    Link__Umberlla__Greenblue();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.blue_A ||
                         Id == _Dressing._id.handheld.umberlla.open.blue_A) {
                    Link__Umberlla__Blue_A();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.blue_B ||
                         Id == _Dressing._id.handheld.umberlla.open.blue_B) {
                    Link__Umberlla__Blue_B();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.purple_B ||
                         Id == _Dressing._id.handheld.umberlla.open.purple_B) {
                    Link__Umberlla__Purple_B();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.pink_A ||
                         Id == _Dressing._id.handheld.umberlla.open.pink_A) {
                    Link__Umberlla__Pink_A();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.brown_A ||
                         Id == _Dressing._id.handheld.umberlla.open.brown_A) {
                    Link__Umberlla__Brown_A();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.brown_B ||
                         Id == _Dressing._id.handheld.umberlla.open.brown_B) {
                    Link__Umberlla__Brown_B();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.black ||
                         Id == _Dressing._id.handheld.umberlla.open.black) {
                    Link__Umberlla__Black();
                }
                else if (Id == _Dressing._id.handheld.umberlla.close.white ||
                         Id == _Dressing._id.handheld.umberlla.open.white) {
                    Link__Umberlla__White();
                }
            }
            else if (mag.dressing.handheld.Term__Broom(Id)) {
                // Soft brooms are named by two colors and _color brooms by one. Both kinds share
                // this chain and are told apart only by their id.
                if (Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
                    Link__Broom__Soft__Brown_B__Red();
                }
                else if (Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
                    Link__Broom__Soft__Yellow__Brown_B();
                }
                else if (Id == _Dressing._id.handheld.broom.soft.yellow.black) {
                    Link__Broom__Soft__Yellow__Black();
                }
                else if (Id == _Dressing._id.handheld.broom._color.red) {
                    Link__Broom__Color__Red();
                }
                else if (Id == _Dressing._id.handheld.broom._color.orange) {
                    Link__Broom__Color__Orange();
                }
                else if (Id == _Dressing._id.handheld.broom._color.yellow) {
                    Link__Broom__Color__Yellow();
                }
                else if (Id == _Dressing._id.handheld.broom._color.green) {
                    Link__Broom__Color__Green();
                }
                else if (Id == _Dressing._id.handheld.broom._color.blue) {
                    Link__Broom__Color__Blue();
                }
                else if (Id == _Dressing._id.handheld.broom._color.purple) {
                    Link__Broom__Color__Purple();
                }
                else if (Id == _Dressing._id.handheld.broom._color.pink) {
                    Link__Broom__Color__Pink();
                }
                else if (Id == _Dressing._id.handheld.broom._color.black) {
                    Link__Broom__Color__Black();
                }
                else if (Id == _Dressing._id.handheld.broom._color.white) {
                    Link__Broom__Color__White();
                }
            }
            else if (mag.dressing.handheld.Term__Watering_Can(Id)) {
                // This is the same hidden-left, visible-right pairing used by mugs and beer,
                // across seven colors.
                if (Id == _Dressing._id.handheld.watering_Can.red) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.red.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.red.right, false);
                }
                else if (Id == _Dressing._id.handheld.watering_Can.orange_A) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.orange_A.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.orange_A.right, false);
                }
                else if (Id == _Dressing._id.handheld.watering_Can.yellow) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.yellow.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.yellow.right, false);
                }
                else if (Id == _Dressing._id.handheld.watering_Can.green_A) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.green_A.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.green_A.right, false);
                }
                else if (Id == _Dressing._id.handheld.watering_Can.blue_A) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.blue_A.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.blue_A.right, false);
                }
                else if (Id == _Dressing._id.handheld.watering_Can.purple_B) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.purple_B.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.purple_B.right, false);
                }
                else if (Id == _Dressing._id.handheld.watering_Can.pink_A) {
                    Tile(_Tile.id.home.garden.hide.watering_Can.pink_A.left, false);
                    Tile(_Tile.id.home.garden.watering_Can.pink_A.right, false);
                }
            }
            else if (mag.dressing.handheld.Term__Bottle_Bubble(Id)) {
                if (Id == _Dressing._id.handheld.bottle_Bubble._color) {
                    Tile(_Tile.id.shop.toy.bottle_Bubble._color, false);
                }
                else if (Id == _Dressing._id.handheld.bottle_Bubble.yellow) {
                    Tile(_Tile.id.shop.toy.bottle_Bubble.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.bottle_Bubble.green) {
                    Tile(_Tile.id.shop.toy.bottle_Bubble.green, false);
                }
                else if (Id == _Dressing._id.handheld.bottle_Bubble.blue) {
                    Tile(_Tile.id.shop.toy.bottle_Bubble.blue, false);
                }
                else if (Id == _Dressing._id.handheld.bottle_Bubble.pink) {
                    Tile(_Tile.id.shop.toy.bottle_Bubble.pink, false);
                }
                else if (Id == _Dressing._id.handheld.bottle_Bubble.white) {
                    Tile(_Tile.id.shop.toy.bottle_Bubble.white, false);
                }
            }
            else if (mag.dressing.handheld.Term__Whistle(Id)) {
                if (Id == _Dressing._id.handheld.whistle.grey) {
                    Link__Whistle__Grey();
                }
                else if (Id == _Dressing._id.handheld.whistle.red) {
                    Link__Whistle__Red();
                }
                else if (Id == _Dressing._id.handheld.whistle.orange_A) {
                    Link__Whistle__Orange_A();
                }
                else if (Id == _Dressing._id.handheld.whistle.orange_B) {
                    Link__Whistle__Orange_B();
                }
                else if (Id == _Dressing._id.handheld.whistle.yellow) {
                    Link__Whistle__Yellow();
                }
                else if (Id == _Dressing._id.handheld.whistle.green_A) {
                    Link__Whistle__Green_A();
                }
                else if (Id == _Dressing._id.handheld.whistle.green_B) {
                    Link__Whistle__Green_B();
                }
                else if (Id == _Dressing._id.handheld.whistle.blue_A) {
                    Link__Whistle__Blue_A();
                }
                else if (Id == _Dressing._id.handheld.whistle.blue_B) {
                    Link__Whistle__Blue_B();
                }
                else if (Id == _Dressing._id.handheld.whistle.purple) {
                    Link__Whistle__Purple();
                }
                else if (Id == _Dressing._id.handheld.whistle.pink) {
                    Link__Whistle__Pink();
                }
                else if (Id == _Dressing._id.handheld.whistle.black) {
                    Link__Whistle__Black();
                }
            }
            else if (mag.dressing.handheld.Term__Trumpet(Id)) {
                if (Id == _Dressing._id.handheld.trumpet.golden) {
                    Link__Trumpet__Golden();
                }
                else if (Id == _Dressing._id.handheld.trumpet.silver) {
                    Link__Trumpet__Silver();
                }
                else if (Id == _Dressing._id.handheld.trumpet.green_Light) {
                    Link__Trumpet__Green_Light();
                }
                else if (Id == _Dressing._id.handheld.trumpet.blue_Light) {
                    Link__Trumpet__Blue_Light();
                }
                else if (Id == _Dressing._id.handheld.trumpet.red) {
                    Link__Trumpet__Red();
                }
                else if (Id == _Dressing._id.handheld.trumpet.orange_B) {
                    Link__Trumpet__Orange_B();
                }
                else if (Id == _Dressing._id.handheld.trumpet.green_A) {
                    Link__Trumpet__Green_A();
                }
                else if (Id == _Dressing._id.handheld.trumpet.blue_A) {
                    Link__Trumpet__Blue_A();
                }
                else if (Id == _Dressing._id.handheld.trumpet.purple_B) {
                    Link__Trumpet__Purple_B();
                }
                else if (Id == _Dressing._id.handheld.trumpet.pink_A) {
                    Link__Trumpet__Pink_A();
                }
                else if (Id == _Dressing._id.handheld.trumpet.black) {
                    Link__Trumpet__Black();
                }
                else if (Id == _Dressing._id.handheld.trumpet.yellow__White) {
                    Link__Trumpet__Yellow__White();
                }
                else if (Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
                    Link__Trumpet__Yellow__Orange_B();
                }
                else if (Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
                    Link__Trumpet__Yellow__Green_Light();
                }
                else if (Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
                    Link__Trumpet__Blue_Light__Blue_A();
                }
                else if (Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
                    Link__Trumpet__Pink_A__Red();
                }
                else if (Id == _Dressing._id.handheld.trumpet.black__Red) {
                    Link__Trumpet__Black__Red();
                }
            }
            else if (mag.dressing.handheld.Term__Light_Saber(Id)) {
                if (Id == _Dressing._id.handheld.light_Saber.red) {
                    Tile(_Tile.id.shop.toy.light_Saber.red, false);
                }
                else if (Id == _Dressing._id.handheld.light_Saber.yellow) {
                    Tile(_Tile.id.shop.toy.light_Saber.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.light_Saber.green) {
                    Tile(_Tile.id.shop.toy.light_Saber.green, false);
                }
                else if (Id == _Dressing._id.handheld.light_Saber.blue) {
                    Tile(_Tile.id.shop.toy.light_Saber.blue, false);
                }
                else if (Id == _Dressing._id.handheld.light_Saber.purple) {
                    Tile(_Tile.id.shop.toy.light_Saber.purple, false);
                }
                else if (Id == _Dressing._id.handheld.light_Saber.pink) {
                    Tile(_Tile.id.shop.toy.light_Saber.pink, false);
                }
                else if (Id == _Dressing._id.handheld.light_Saber.white) {
                    Tile(_Tile.id.shop.toy.light_Saber.white, false);
                }
            }
            else if (mag.dressing.handheld.Term__Laser_Gun(Id)) {
                if (Id == _Dressing._id.handheld.laser_Gun.red) {
                    Tile(_Tile.id.shop.toy.laser_Gun.red, false);
                }
                else if (Id == _Dressing._id.handheld.laser_Gun.yellow) {
                    Tile(_Tile.id.shop.toy.laser_Gun.yellow, false);
                }
                else if (Id == _Dressing._id.handheld.laser_Gun.green) {
                    Tile(_Tile.id.shop.toy.laser_Gun.green, false);
                }
                else if (Id == _Dressing._id.handheld.laser_Gun.blue) {
                    Tile(_Tile.id.shop.toy.laser_Gun.blue, false);
                }
                else if (Id == _Dressing._id.handheld.laser_Gun.purple) {
                    Tile(_Tile.id.shop.toy.laser_Gun.purple, false);
                }
                else if (Id == _Dressing._id.handheld.laser_Gun.pink) {
                    Tile(_Tile.id.shop.toy.laser_Gun.pink, false);
                }
                else if (Id == _Dressing._id.handheld.laser_Gun.white) {
                    Tile(_Tile.id.shop.toy.laser_Gun.white, false);
                }
            }
        }
    }

    /// <summary>
    /// This red helper is reached from either the closed or the open red id. It makes four entrance
    /// tiles, closed and open, each with a visible right tile and a left tile from the hide node,
    /// then passes both dressing ids for the color.
    /// </summary>
    void Link__Umberlla__Red()
    {
        // Right tiles come straight from umberlla and left tiles from entrance.hide, for both the
        // closed and the open state.
        Tile(_Tile.id.home.entrance.umberlla.close.right.red, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.red, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.red, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.red, false);
        // Both forms go to Dressing with the handheld type and false, the same second argument
        // used for every Tile call here.
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.red, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.red, false);
    }

    /// <summary>
    /// This orange_A helper uses the same four-tile, two-dressing pattern as the red one, and both
    /// orange_A umbrella ids reach it.
    /// </summary>
    void Link__Umberlla__Orange_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.orange_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.orange_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.orange_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.orange_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.orange_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.orange_A, false);
    }

    /// <summary>
    /// This orange_B helper uses the same pattern. A new tile for one umbrella state has to be
    /// added here, or that color's pair is left out of it.
    /// </summary>
    void Link__Umberlla__Orange_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.orange_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.orange_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.orange_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.orange_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.orange_B, false);
    }

    /// <summary>
    /// This yellow helper makes the same four entrance tiles, then passes the closed and the open
    /// yellow ids to Dressing.
    /// </summary>
    void Link__Umberlla__Yellow()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.yellow, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.yellow, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.yellow, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.yellow, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.yellow, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.yellow, false);
    }

    /// <summary>
    /// This green_A helper uses the same pattern. It is kept apart from green_B because each color
    /// has its own tile and dressing ids.
    /// </summary>
    void Link__Umberlla__Green_A()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.green_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.green_A, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.green_A, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.green_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.green_A, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.green_A, false);
    }

    /// <summary>
    /// This green_B helper makes four tiles, then two Dressing calls with false, for closed and
    /// then open.
    /// </summary>
    void Link__Umberlla__Green_B()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.green_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.green_B, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.green_B, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.green_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.green_B, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.green_B, false);
    }
    
    /// <summary>
    /// This greenblue helper uses the same pattern as the others, with every tile and dressing id
    /// naming greenblue.
    /// </summary>
    void Link__Umberlla__Greenblue()
    {
        Tile(_Tile.id.home.entrance.umberlla.close.right.greenblue, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.close.left.greenblue, false);
        Tile(_Tile.id.home.entrance.umberlla.open.right.greenblue, false);
        Tile(_Tile.id.home.entrance.hide.umberlla.open.left.greenblue, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.close.greenblue, false);
        Dressing(_Dressing._type.handheld, _Dressing._id.handheld.umberlla.open.greenblue, false);
    }
}
