/*
 * Converts the id of an item held in the hand into the id of the tile that is placed when the item
 * is put down. Handheld_Id is first sorted into a family by the category tests on
 * mag.dressing.handheld, such as Term__Flower or Term__Broom. Inside that family, a chain of
 * equality checks finds the exact colour or variant. A match then goes one of two ways. Items with
 * a single placed form hand one tile id to Set. Items with two facings hand a pair of tile ids and
 * Direction to Pick_Down__Handheld_To_Tile__Direction. Tile_Id is passed by reference all the way
 * down, so the chosen tile reaches the caller through that argument and nothing is returned.
 */
using UnityEngine;

public partial class Converter__Dressing : MyBehaviour {
/// <summary>
/// Tile_Id is both input and output: this method never reads it, and only passes it on by reference
/// to Set or the directional helper. If no branch matches, neither is called, and the caller's
/// value is left as it came in. Direction is used only by the directional branches; the flat Set
/// branches ignore it. The outer families form one else-if chain, so the first category test that
/// accepts Handheld_Id decides the family, and no later family is tried.
/// </summary>
public void Pick_Down__Handheld_To_Tile (ref int Tile_Id , int Handheld_Id , int Direction) {
  // Once a category test here returns true, only that family's inner list is searched. An id that
  // passes Term__Flower but equals none of the fifteen flower constants below leaves Tile_Id
  // unchanged. It does not fall through to the rose, torch or later checks. A new flower id
  // therefore needs both a Term__Flower acceptance and its own branch in this list.
  if (mag.dressing.handheld.Term__Flower(Handheld_Id)) {
    // Flowers come in three groups (single, step_2 and step_1) of the same five colours. Each
    // handheld constant maps to the tile constant with the same group and colour path under
    // _Tile.id.nature._object.flower. For example, a held step_2 red flower goes to Set with
    // _Tile.id.nature._object.flower.step_2.red.
    if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.single.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.single.red);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.single.green);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.single.blue);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.single.white);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
      // This is the step_2 group. It has the same colour order as the single group above, and each
      // entry maps one handheld id to one nature-object tile through Set, with no facing.
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_2.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_2.red);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_2.green);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_2.blue);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_2.white);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
      // This is the step_1 group, the last of the three flower groups. An id that reaches here and
      // matches none of these five colours ends the flower branch with no call made.
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_1.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_1.red);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_1.green);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_1.blue);
    }
    else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
      Set(ref Tile_Id , _Tile.id.nature._object.flower.step_1.white);
    }
  }
  else if (mag.dressing.handheld.Term__Rose(Handheld_Id)) {
    // Roses map one-to-one onto _Tile.id.nature._object.rose tiles with the same colour name. Like
    // the flowers, a rose is placed as a single tile and Direction plays no part.
    if (Handheld_Id == _Dressing._id.handheld.rose.red) {
      Set(ref Tile_Id , _Tile.id.nature._object.rose.red);
    }
    else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
      Set(ref Tile_Id , _Tile.id.nature._object.rose.pink);
    }
    else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
      Set(ref Tile_Id , _Tile.id.nature._object.rose.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
      Set(ref Tile_Id , _Tile.id.nature._object.rose.white);
    }
  }
  else if (mag.dressing.handheld.Term__Torch(Handheld_Id)) {
    // Every torch colour is placed as the front tile of its colour under _Tile.id.village.torch,
    // so a torch put down always uses that front form, whatever Direction holds. Adding a torch
    // colour means adding both the handheld constant and its matching front tile here.
    if (Handheld_Id == _Dressing._id.handheld.torch.yellow) {
      Set(ref Tile_Id , _Tile.id.village.torch.yellow.front);
    }
    else if (Handheld_Id == _Dressing._id.handheld.torch.red) {
      Set(ref Tile_Id , _Tile.id.village.torch.red.front);
    }
    else if (Handheld_Id == _Dressing._id.handheld.torch.green) {
      Set(ref Tile_Id , _Tile.id.village.torch.green.front);
    }
    else if (Handheld_Id == _Dressing._id.handheld.torch.blue) {
      Set(ref Tile_Id , _Tile.id.village.torch.blue.front);
    }
    else if (Handheld_Id == _Dressing._id.handheld.torch.purple) {
      Set(ref Tile_Id , _Tile.id.village.torch.purple.front);
    }
  }
  else if (mag.dressing.handheld.Term__Drink(Handheld_Id)) {
    // The drink family mixes three kinds of branch: direct id checks, nested sub-family tests and
    // directional placement. The white mug and white tea cup send a left/right pair of tile ids
    // and Direction to the directional helper, which picks the placed tile. In these two pairs the
    // left id comes from the drink.hide tree and the right one from the drink.cup tree.
    if (Handheld_Id == _Dressing._id.handheld.cup.mug.white) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.drink.hide.cup.mug.white.left , _Tile.id.drink.cup.mug.white.right      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.cup.tea.white) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.drink.hide.cup.tea.white.left , _Tile.id.drink.cup.tea.white.right      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.cup.eastern) {
      // The eastern cup has one placed form, the standard tile, so it goes straight to Set even
      // though it sits among directional cups.
      Set(ref Tile_Id , _Tile.id.drink.cup.eastern.standard);
    }
    else if (mag.dressing.handheld.Term__Cup_Glass__Long(Handheld_Id)) {
      // Long glasses are chosen by a nested test, Term__Cup_Glass__Long, that is part of the drink
      // chain. When it accepts an id, only these eight colours are compared. An accepted id with
      // no match ends here and is never compared with the beer, wine-glass, juice-glass, carton or
      // bottle checks that come later in the chain.
      if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.blue_A) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.blue_A);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.white) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.white);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.brown_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.brown_B);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.red) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.red);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.orange_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.orange_B);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.yellow) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.yellow);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.green_A) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.green_A);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Long.purple_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Long.purple_B);
      }
    }
    else if (Handheld_Id == _Dressing._id.handheld.cup.beer) {
      // The beer cup is checked only after the long-glass test has failed. Like the mug and tea
      // cup, it is directional, and its pair is again a drink.hide left id followed by a drink.cup
      // right id.
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.drink.hide.cup.beer.left , _Tile.id.drink.cup.beer.right      );
    }
    else if (mag.dressing.handheld.Term__Cup_Glass__Wine(Handheld_Id)) {
      // Wine glasses are a nested sub-family like the long glasses. Each of the six colours maps
      // through Set to the glass_Wine tile of the same name, so a wine glass has no facing.
      if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.red_Dark) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Wine.red_Dark);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.red) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Wine.red);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.orange_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Wine.orange_B);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.yellow) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Wine.yellow);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.green_A) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Wine.green_A);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Wine.purple_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Wine.purple_B);
      }
    }
    else if (mag.dressing.handheld.Term__Cup_Glass__Juice(Handheld_Id)) {
      // Juice glasses are the third nested glass test. The five colours map one-to-one onto
      // glass_Juice tiles through Set, and an accepted id with no colour match leaves Tile_Id
      // unchanged.
      if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.red) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Juice.red);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.orange_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Juice.orange_B);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.yellow) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Juice.yellow);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.green_A) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Juice.green_A);
      }
      else if (Handheld_Id == _Dressing._id.handheld.cup.glass_Juice.purple_B) {
        Set(ref Tile_Id , _Tile.id.drink.cup.glass_Juice.purple_B);
      }
    }
    else if (Handheld_Id == _Dressing._id.handheld.carton.rectangle.milk) {
      // The rectangle cartons are directional, but their pair is built the other way round from
      // the cups above. The first argument is the plain carton left tile and the second is the
      // drink.hide right tile. Keep the order used at each call site when adding a carton, because
      // the helper receives the two ids only by position.
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.drink.carton.rectangle.milk.left , _Tile.id.drink.hide.carton.rectangle.milk.right      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.carton.rectangle.lemon_Tea) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.drink.carton.rectangle.lemon_Tea.left , _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.green_B_White) {
      // Wine bottles are the last entries in the drink chain, and each is placed as a single tile
      // through Set. A drink id that passes Term__Drink but matches none of the checks from the
      // mug down to here produces no call.
      Set(ref Tile_Id , _Tile.id.drink.bottle.wine.green_B_White);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.brown_B_Brown_A) {
      Set(ref Tile_Id , _Tile.id.drink.bottle.wine.brown_B_Brown_A);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B) {
      Set(ref Tile_Id , _Tile.id.drink.bottle.wine.red_Dark_Brown_B);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.yellow_Black) {
      Set(ref Tile_Id , _Tile.id.drink.bottle.wine.yellow_Black);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle.wine.yellow_Black_White) {
      Set(ref Tile_Id , _Tile.id.drink.bottle.wine.yellow_Black_White);
    }
  }
  else if (mag.dressing.handheld.Term__Broom(Handheld_Id)) {
    // Every broom is directional. The first id of each pair is a kitchen broom "right" tile, and
    // the second is the matching "hide" broom "left" tile. Brooms fall into hard, soft and _color
    // groups. The soft group is keyed by two colour names, and each handheld path maps to the tile
    // path with the same names, such as soft.yellow.black to broom.right.soft.yellow.black.
    if (Handheld_Id == _Dressing._id.handheld.broom.hard.brown_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right.hard.brown_B , _Tile.id.home.kitchen.hide.broom.left.hard.brown_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom.soft.brown_B.brown_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B , _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom.soft.brown_B.red) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right.soft.brown_B.red , _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom.soft.yellow.brown_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B , _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom.soft.yellow.black) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right.soft.yellow.black , _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.red) {
      // The _color brooms repeat the same right/hide-left pairing for nine single colour names,
      // from red to white. A new colour needs both constants, or the pair cannot be formed here.
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.red , _Tile.id.home.kitchen.hide.broom.left._color.red      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.orange) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.orange , _Tile.id.home.kitchen.hide.broom.left._color.orange      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.yellow) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.yellow , _Tile.id.home.kitchen.hide.broom.left._color.yellow      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.green) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.green , _Tile.id.home.kitchen.hide.broom.left._color.green      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.blue) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.blue , _Tile.id.home.kitchen.hide.broom.left._color.blue      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.purple) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.purple , _Tile.id.home.kitchen.hide.broom.left._color.purple      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.pink) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.pink , _Tile.id.home.kitchen.hide.broom.left._color.pink      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.black) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.black , _Tile.id.home.kitchen.hide.broom.left._color.black      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.broom._color.white) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.kitchen.broom.right._color.white , _Tile.id.home.kitchen.hide.broom.left._color.white      );
    }
  }
  else if (mag.dressing.handheld.Term__Umberlla(Handheld_Id)) {
    if (mag.dressing.handheld.Term__Umberlla__Close(Handheld_Id)) {
      // Umbrellas split on a nested closed/open test, and the closed test runs first. An id
      // accepted by Term__Umberlla that passes neither Term__Umberlla__Close nor
      // Term__Umberlla__Open makes no call. Each closed colour pairs a home.entrance closed
      // "right" tile with its entrance "hide" closed "left" tile, which the directional helper
      // chooses between.
      if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.red , _Tile.id.home.entrance.hide.umberlla.close.left.red      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.orange_A , _Tile.id.home.entrance.hide.umberlla.close.left.orange_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.orange_B , _Tile.id.home.entrance.hide.umberlla.close.left.orange_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.yellow , _Tile.id.home.entrance.hide.umberlla.close.left.yellow      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.green_A , _Tile.id.home.entrance.hide.umberlla.close.left.green_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.green_B , _Tile.id.home.entrance.hide.umberlla.close.left.green_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.greenblue , _Tile.id.home.entrance.hide.umberlla.close.left.greenblue      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.blue_A , _Tile.id.home.entrance.hide.umberlla.close.left.blue_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.blue_B , _Tile.id.home.entrance.hide.umberlla.close.left.blue_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.purple_B , _Tile.id.home.entrance.hide.umberlla.close.left.purple_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.pink_A , _Tile.id.home.entrance.hide.umberlla.close.left.pink_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.brown_A , _Tile.id.home.entrance.hide.umberlla.close.left.brown_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.brown_B , _Tile.id.home.entrance.hide.umberlla.close.left.brown_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.black , _Tile.id.home.entrance.hide.umberlla.close.left.black      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.close.right.white , _Tile.id.home.entrance.hide.umberlla.close.left.white      );
      }
    }
    else if (mag.dressing.handheld.Term__Umberlla__Open(Handheld_Id)) {
      // Open umbrellas use the same fifteen colour names as the closed list. The only difference
      // is the "open" segment in both tile paths, so a colour added to one list will usually need
      // a twin in the other.
      if (Handheld_Id == _Dressing._id.handheld.umberlla.open.red) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.red , _Tile.id.home.entrance.hide.umberlla.open.left.red      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.orange_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.orange_A , _Tile.id.home.entrance.hide.umberlla.open.left.orange_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.orange_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.orange_B , _Tile.id.home.entrance.hide.umberlla.open.left.orange_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.yellow) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.yellow , _Tile.id.home.entrance.hide.umberlla.open.left.yellow      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.green_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.green_A , _Tile.id.home.entrance.hide.umberlla.open.left.green_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.green_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.green_B , _Tile.id.home.entrance.hide.umberlla.open.left.green_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.greenblue) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.greenblue , _Tile.id.home.entrance.hide.umberlla.open.left.greenblue      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.blue_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.blue_A , _Tile.id.home.entrance.hide.umberlla.open.left.blue_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.blue_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.blue_B , _Tile.id.home.entrance.hide.umberlla.open.left.blue_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.purple_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.purple_B , _Tile.id.home.entrance.hide.umberlla.open.left.purple_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.pink_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.pink_A , _Tile.id.home.entrance.hide.umberlla.open.left.pink_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.brown_A) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.brown_A , _Tile.id.home.entrance.hide.umberlla.open.left.brown_A      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.brown_B) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.brown_B , _Tile.id.home.entrance.hide.umberlla.open.left.brown_B      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.black) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.black , _Tile.id.home.entrance.hide.umberlla.open.left.black      );
      }
      else if (Handheld_Id == _Dressing._id.handheld.umberlla.open.white) {
        Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.entrance.umberlla.open.right.white , _Tile.id.home.entrance.hide.umberlla.open.left.white      );
      }
    }
  }
  else if (mag.dressing.handheld.Term__Watering_Can(Handheld_Id)) {
    // Watering cans are directional, and the colour sits before the side in the tile path. The
    // pair is the garden watering_Can colour right tile followed by the garden hide watering_Can
    // colour left tile, for example red.right and red.left.
    if (Handheld_Id == _Dressing._id.handheld.watering_Can.red) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.red.right , _Tile.id.home.garden.hide.watering_Can.red.left      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.watering_Can.orange_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.orange_A.right , _Tile.id.home.garden.hide.watering_Can.orange_A.left      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.watering_Can.yellow) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.yellow.right , _Tile.id.home.garden.hide.watering_Can.yellow.left      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.watering_Can.green_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.green_A.right , _Tile.id.home.garden.hide.watering_Can.green_A.left      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.watering_Can.blue_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.blue_A.right , _Tile.id.home.garden.hide.watering_Can.blue_A.left      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.watering_Can.purple_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.purple_B.right , _Tile.id.home.garden.hide.watering_Can.purple_B.left      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.watering_Can.pink_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.home.garden.watering_Can.pink_A.right , _Tile.id.home.garden.hide.watering_Can.pink_A.left      );
    }
  }
  else if (mag.dressing.handheld.Term__Whistle(Handheld_Id)) {
    // Whistles are toy-shop tiles placed by direction. Each colour pairs shop.toy.whistle.right
    // with shop.toy.hide.whistle.left of the same colour, and there are twelve colours, from grey
    // to black.
    if (Handheld_Id == _Dressing._id.handheld.whistle.grey) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.grey , _Tile.id.shop.toy.hide.whistle.left.grey      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.red) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.red , _Tile.id.shop.toy.hide.whistle.left.red      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.orange_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.orange_A , _Tile.id.shop.toy.hide.whistle.left.orange_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.orange_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.orange_B , _Tile.id.shop.toy.hide.whistle.left.orange_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.yellow) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.yellow , _Tile.id.shop.toy.hide.whistle.left.yellow      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.green_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.green_A , _Tile.id.shop.toy.hide.whistle.left.green_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.green_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.green_B , _Tile.id.shop.toy.hide.whistle.left.green_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.blue_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.blue_A , _Tile.id.shop.toy.hide.whistle.left.blue_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.blue_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.blue_B , _Tile.id.shop.toy.hide.whistle.left.blue_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.purple) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.purple , _Tile.id.shop.toy.hide.whistle.left.purple      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.pink) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.pink , _Tile.id.shop.toy.hide.whistle.left.pink      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.whistle.black) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.shop.toy.whistle.right.black , _Tile.id.shop.toy.hide.whistle.left.black      );
    }
  }
  else if (mag.dressing.handheld.Term__Bottle_Bubble(Handheld_Id)) {
    // Bubble bottles have a single placed form. The _color handheld id maps to the _color tile in
    // the same way as the named colours, so it is just another entry in the table and gets no
    // special handling.
    if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble._color) {
      Set(ref Tile_Id , _Tile.id.shop.toy.bottle_Bubble._color);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.yellow) {
      Set(ref Tile_Id , _Tile.id.shop.toy.bottle_Bubble.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.green) {
      Set(ref Tile_Id , _Tile.id.shop.toy.bottle_Bubble.green);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.blue) {
      Set(ref Tile_Id , _Tile.id.shop.toy.bottle_Bubble.blue);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.pink) {
      Set(ref Tile_Id , _Tile.id.shop.toy.bottle_Bubble.pink);
    }
    else if (Handheld_Id == _Dressing._id.handheld.bottle_Bubble.white) {
      Set(ref Tile_Id , _Tile.id.shop.toy.bottle_Bubble.white);
    }
  }
  else if (mag.dressing.handheld.Term__Trumpet(Handheld_Id)) {
    // Trumpets are stage tiles placed by direction. Each of the seventeen variants pairs
    // stage.trumpet.right with stage.hide.trumpet.left under the same variant name.
    if (Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.golden , _Tile.id.stage.hide.trumpet.left.golden      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.silver , _Tile.id.stage.hide.trumpet.left.silver      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.green_Light , _Tile.id.stage.hide.trumpet.left.green_Light      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.blue_Light , _Tile.id.stage.hide.trumpet.left.blue_Light      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.red , _Tile.id.stage.hide.trumpet.left.red      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.orange_B , _Tile.id.stage.hide.trumpet.left.orange_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.green_A , _Tile.id.stage.hide.trumpet.left.green_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.blue_A , _Tile.id.stage.hide.trumpet.left.blue_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.purple_B , _Tile.id.stage.hide.trumpet.left.purple_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.pink_A , _Tile.id.stage.hide.trumpet.left.pink_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.black , _Tile.id.stage.hide.trumpet.left.black      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
      // These remaining trumpet variants carry two colour names joined by a double underscore,
      // such as yellow__White. The tile constants use exactly the same joined name, so the
      // handheld and tile paths must be kept matching letter for letter.
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.yellow__White , _Tile.id.stage.hide.trumpet.left.yellow__White      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.yellow__Orange_B , _Tile.id.stage.hide.trumpet.left.yellow__Orange_B      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.yellow__Green_Light , _Tile.id.stage.hide.trumpet.left.yellow__Green_Light      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.blue_Light__Blue_A , _Tile.id.stage.hide.trumpet.left.blue_Light__Blue_A      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.pink_A__Red , _Tile.id.stage.hide.trumpet.left.pink_A__Red      );
    }
    else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
      Pick_Down__Handheld_To_Tile__Direction(ref Tile_Id , Direction , _Tile.id.stage.trumpet.right.black__Red , _Tile.id.stage.hide.trumpet.left.black__Red      );
    }
  }
  else if (mag.dressing.handheld.Term__Light_Saber(Handheld_Id)) {
    // Light sabers are toy-shop tiles with one placed form. Each of the seven colours goes through
    // Set to the light_Saber tile of the same colour, and Direction is ignored.
    if (Handheld_Id == _Dressing._id.handheld.light_Saber.red) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.red);
    }
    else if (Handheld_Id == _Dressing._id.handheld.light_Saber.yellow) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.light_Saber.green) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.green);
    }
    else if (Handheld_Id == _Dressing._id.handheld.light_Saber.blue) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.blue);
    }
    else if (Handheld_Id == _Dressing._id.handheld.light_Saber.purple) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.purple);
    }
    else if (Handheld_Id == _Dressing._id.handheld.light_Saber.pink) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.pink);
    }
    else if (Handheld_Id == _Dressing._id.handheld.light_Saber.white) {
      Set(ref Tile_Id , _Tile.id.shop.toy.light_Saber.white);
    }
  }
  else if (mag.dressing.handheld.Term__Laser_Gun(Handheld_Id)) {
    // Laser guns are the final family in the outer chain and are mapped like the light sabers, one
    // colour to one tile through Set. An id that fails every category test, this one included,
    // reaches the end of the method without any call, so Tile_Id keeps the value the caller passed
    // in.
    if (Handheld_Id == _Dressing._id.handheld.laser_Gun.red) {
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.red);
    }
    else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.yellow) {
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.yellow);
    }
    else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.green) {
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.green);
    }
    else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.blue) {
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.blue);
    }
    else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.purple) {
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.purple);
    }
    else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.pink) {
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.pink);
    }
    else if (Handheld_Id == _Dressing._id.handheld.laser_Gun.white) {
      // This white laser gun is the last comparison in the method. After it there is no default
      // branch that assigns a fallback tile.
      Set(ref Tile_Id , _Tile.id.shop.toy.laser_Gun.white);
    }
  }
}
}
