/*
 * Maps integer tile ids to layered sprites for drink tiles: a beer cup combined with a flower or a
 * rose, and a wine glass of six colours combined with a flower or a rose. The Term_ predicates are
 * plain equality or range tests on ids from the _Tile.id table, and larger predicates are ORs of
 * smaller ones. Cup_Beer_Combine_Set uses these predicates to choose what to draw. It resets the
 * tile to two layers, builds the flower or rose sprite name on layer 0, and builds the beer cup on
 * layer 1, mirrored left or right. Both Cup_Beer_Combine and Cup_Beer_Combine_Slot reach the same
 * drawing code and differ only in the step and coordinates they pass.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using Random = UnityEngine.Random;

public partial class Tile_Sprite__Drink : MyBehaviour {
    /// <summary>
    /// True when Id is any of the eight beer cup rose ids, four colours each facing right or left.
    /// Cup_Beer_Combine_Set checks this only after the flower test has failed.
    /// </summary>
    private bool Term_Cup_Beer_Combine_Rose(int Id) {
        if (Term_Cup_Beer_Combine_Rose_Red(Id) ||
        Term_Cup_Beer_Combine_Rose_Pink(Id) ||
        Term_Cup_Beer_Combine_Rose_Yellow(Id) ||
        Term_Cup_Beer_Combine_Rose_White(Id)) { return true; }
        return false;
    }
    /// <summary>
    /// Each rose colour test accepts exactly two ids, the right-facing and left-facing cup. Facing
    /// is not decided here; Cup_Beer_Combine_Set decides it separately with the right/left
    /// predicates.
    /// </summary>
    public bool Term_Cup_Beer_Combine_Rose_Red(int Id) {
        if (Id == _Tile.id.drink.hide.cup.beer._right.rose.red ||
        Id == _Tile.id.drink.hide.cup.beer._left.rose.red) { return true; }
        return false;
    }
    public bool Term_Cup_Beer_Combine_Rose_Pink(int Id) {
        if (Id == _Tile.id.drink.hide.cup.beer._right.rose.pink ||
        Id == _Tile.id.drink.hide.cup.beer._left.rose.pink) { return true; }
        return false;
    }
    public bool Term_Cup_Beer_Combine_Rose_Yellow(int Id) {
        if (Id == _Tile.id.drink.hide.cup.beer._right.rose.yellow ||
        Id == _Tile.id.drink.hide.cup.beer._left.rose.yellow) { return true; }
        return false;
    }
    public bool Term_Cup_Beer_Combine_Rose_White(int Id) {
        if (Id == _Tile.id.drink.hide.cup.beer._right.rose.white ||
        Id == _Tile.id.drink.hide.cup.beer._left.rose.white) { return true; }
        return false;
    }
    /// <summary>
    /// Entry point that works from the tile grid. It passes the current step of the flower
    /// animation type, so a single flower in a beer cup shows the same step as other flowers. The
    /// grid, depth and I/J arguments are not passed on; only Id, X and Y reach the drawing code.
    /// </summary>
    private void Cup_Beer_Combine(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        Cup_Beer_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
    }
    /// <summary>
    /// Draws the combination with step 1 and X = Y = 0, so the result does not depend on a map
    /// position or on the running animation.
    /// </summary>
    public void Cup_Beer_Combine_Slot(int Id) {
        Cup_Beer_Combine_Set(Id, 1);
    }
    /// <summary>
    /// Step, X and Y are used only for single-flower ids, where they go to Flower_Step to pick a
    /// sprite slot. For every other id their values do not change the result.
    /// </summary>
    public void Cup_Beer_Combine_Set(int Id,
    int Step = 1,  int X = 0,  int Y = 0) {
        // The count of 2 matches the two layer indices used below: 0 for the flower or rose and 1
        // for the cup. The reset must come before the sprite names are set, because those calls
        // fill the temp arrays at those indices.
        ts.Tile_Reset_Multi(Id, 2);

        // _I holds the layer being edited. It starts at 0 so that the flower or rose calls below
        // (_Set_Sprite_Name without an index, PosAddY and Sprite_Refresh at _I) all target the
        // first layer.
        int _I = 0;
        // Flower ids are tried before rose ids. An id that matches neither group gets no name from
        // this method, but layer 0 is still moved and refreshed below.
        if (Term_Cup_Beer_Combine_Flower(Id)) {
            ts._Set_Sprite_Name(ts._combine._flower.sprite_Name);
            // The sprite name is the base flower name set just above, plus suffixes added by
            // _String_Add. For example, a single white flower becomes the flower base followed by
            // str_Single and str_White. Single ids are tested first, then step 2, then step 1, and
            // the first match wins.
            if (Term_Cup_Beer_Combine_Flower_Single_Yellow(Id)) {
                ts._String_Add(str_Single + str_Yellow);
            } else if (Term_Cup_Beer_Combine_Flower_Single_White(Id)) {
                ts._String_Add(str_Single + str_White);
            } else if (Term_Cup_Beer_Combine_Flower_Single_Red(Id)) {
                ts._String_Add(str_Single + str_Red);
            } else if (Term_Cup_Beer_Combine_Flower_Single_Green(Id)) {
                ts._String_Add(str_Single + str_Green);
            } else if (Term_Cup_Beer_Combine_Flower_Single_Blue(Id)) {
                ts._String_Add(str_Single + str_Blue);
            } else if (Term_Cup_Beer_Combine_Flower_Step_2_Yellow(Id)) {
                ts._String_Add(str_Step + "_2" + str_Yellow);
            } else if (Term_Cup_Beer_Combine_Flower_Step_2_White(Id)) {
                ts._String_Add(str_Step + "_2" + str_White);
            } else if (Term_Cup_Beer_Combine_Flower_Step_2_Red(Id)) {
                ts._String_Add(str_Step + "_2" + str_Red);
            } else if (Term_Cup_Beer_Combine_Flower_Step_2_Green(Id)) {
                ts._String_Add(str_Step + "_2" + str_Green);
            } else if (Term_Cup_Beer_Combine_Flower_Step_2_Blue(Id)) {
                ts._String_Add(str_Step + "_2" + str_Blue);
            } else if (Term_Cup_Beer_Combine_Flower_Step_1_Yellow(Id)) {
                ts._String_Add(str_Step + "_1" + str_Yellow);
            } else if (Term_Cup_Beer_Combine_Flower_Step_1_White(Id)) {
                ts._String_Add(str_Step + "_1" + str_White);
            } else if (Term_Cup_Beer_Combine_Flower_Step_1_Red(Id)) {
                ts._String_Add(str_Step + "_1" + str_Red);
            } else if (Term_Cup_Beer_Combine_Flower_Step_1_Green(Id)) {
                ts._String_Add(str_Step + "_1" + str_Green);
            } else if (Term_Cup_Beer_Combine_Flower_Step_1_Blue(Id)) {
                ts._String_Add(str_Step + "_1" + str_Blue);
            }
        } else if (Term_Cup_Beer_Combine_Rose(Id)) {
            ts._Set_Sprite_Name(ts._combine._rose.sprite_Name);
            // Only rose colour matters for the suffix here. Both facings of each colour share one
            // sprite name, and the cup layer below carries the mirroring.
            if (Term_Cup_Beer_Combine_Rose_Red(Id)) {
                ts._String_Add(str_Red);
            } else if (Term_Cup_Beer_Combine_Rose_Pink(Id)) {
                ts._String_Add(str_Pink);
            } else if (Term_Cup_Beer_Combine_Rose_Yellow(Id)) {
                ts._String_Add(str_Yellow);
            } else if (Term_Cup_Beer_Combine_Rose_White(Id)) {
                ts._String_Add(str_White);
            }
        }
        // Layer 0 is shifted vertically by the offset stored in _cup_Beer_Combine.position_Y. This
        // happens for flowers and roses alike, so the plant sits at the same height inside the
        // cup.
        PosAddY(ts.temp._objects[_I], _cup_Beer_Combine.position_Y);
        // Only single flowers take a slot from Flower_Step, which receives the tile's X and Y and
        // the step chosen by the caller. Through Cup_Beer_Combine_Slot those values are always 0,
        // 0 and 1.
        if (Term_Cup_Beer_Combine_Flower_Single(Id)) {
            int Slot = ts._nature_Object.Flower_Step(X, Y, Step);
            Sprite_Refresh(ref ts.temp.sprites[_I],
            ts.temp.sprite_Names[_I], Slot); 
        } else {
            // Step flowers and roses are refreshed by name alone, with no slot argument.
            Sprite_Refresh(ref ts.temp.sprites[_I], 
            ts.temp.sprite_Names[_I]);
        }

        // _I is passed by reference with 1, and the following name, scale, refresh and colour
        // calls all address that index. This is how they reach the second layer reserved by the
        // reset above.
        MyBehaviour.Set(ref _I, 1);
        // The cup sprite name comes from _cup.sprite_Name.beer and does not depend on which plant
        // is inside. It is given as an explicit index, unlike the layer 0 name.
        ts._Set_Sprite_Name(_cup.sprite_Name.beer, _I);
        // Mirroring sets the X scale of the cup layer to the right or left field. If Id matches
        // neither predicate, this call does not set the scale.
        if (Term_Cup_Beer_Combine_Right(Id)) {
            ScaleSetX(ts.temp._objects[_I], right);
        } else if (Term_Cup_Beer_Combine_Left(Id)) {
            ScaleSetX(ts.temp._objects[_I], left);
        }
        // The cup is refreshed after its scale is set, and its colour is set last to
        // _Palette.white. Layer 0 gets no colour call in this method.
        Sprite_Refresh(ref ts.temp.sprites[_I], 
        ts.temp.sprite_Names[_I]);
        ts._Sprite_Color(_Palette.white, _I);
    }

    /// <summary>
    /// Accepts a plain wine glass id by passing red_Dark and purple_B as the bounds to
    /// Inside_Equal. The combined glass ids under hide are tested by the predicates below instead.
    /// </summary>
    public bool Term_Cup_Glass_Wine(int Id) {
        if (Id.Inside_Equal(
        _Tile.id.drink.cup.glass_Wine.red_Dark,
        _Tile.id.drink.cup.glass_Wine.purple_B)) { return true; }
        return false;
    }
    /// <summary>
    /// True when Id belongs to any of the six glass colours: red_Dark, red, orange_B, yellow,
    /// green_A or purple_B. Each colour test is tried in turn, and the first true result ends the
    /// check.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine(int Id) {
        if (Term_Cup_Glass_Wine_Combine_Red_Dark(Id) || 
        Term_Cup_Glass_Wine_Combine_Red(Id) ||
        Term_Cup_Glass_Wine_Combine_Orange_B(Id) ||
        Term_Cup_Glass_Wine_Combine_Yellow(Id) ||
        Term_Cup_Glass_Wine_Combine_Green_A(Id) ||
        Term_Cup_Glass_Wine_Combine_Purple_B(Id)) { return true; }
        return false;
    }
    /// <summary>
    /// Each glass colour predicate lists 19 ids: five single flowers, five step 2 flowers, five
    /// step 1 flowers, each in yellow, white, red, green and blue, and four roses in red, pink,
    /// yellow and white. This one covers the red_Dark glass.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Red_Dark(int Id) {
        if (   
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.pink || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.yellow || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.white) { return true; }
        return false; 
    }
    /// <summary>
    /// Same 19-id layout as the red_Dark test, for the red glass.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Red(int Id) {
        if (   
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.pink || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.yellow || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.white) { return true; }
        return false; 
    }
    /// <summary>
    /// Same 19-id layout, for the orange_B glass.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Orange_B(int Id) {
        if (   
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.pink || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.yellow || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.white) { return true; }
        return false; 
    }
    /// <summary>
    /// Same 19-id layout, for the yellow glass. Here the first "yellow" is the glass colour and the
    /// last field is the flower or rose colour.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Yellow(int Id) {
        if (   
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.pink || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.yellow || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.white) { return true; }
        return false; 
    }
    /// <summary>
    /// Same 19-id layout, for the green_A glass.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Green_A(int Id) {
        if (   
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.pink || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.yellow || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.white) { return true; }
        return false; 
    }
    /// <summary>
    /// Same 19-id layout, for the purple_B glass, the upper bound used in Term_Cup_Glass_Wine.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Purple_B(int Id) {
        if (   
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.blue ||
        
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.pink || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.yellow || 
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.white) { return true; }
        return false; 
    }
    /// <summary>
    /// Groups the wine glass flower ids by growth form rather than by glass colour. Single is tried
    /// first, then step 2, then step 1, and rose ids are not part of this test.
    /// </summary>
    private bool Term_Cup_Glass_Wine_Combine_Flower(int Id) {
        if (
        Term_Cup_Glass_Wine_Combine_Flower_Single(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_2(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_1(Id)) { return true; }
        return false;
    }
    /// <summary>
    /// True for a single flower of any colour in any of the six glasses, by ORing the five
    /// per-colour tests below.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Flower_Single(int Id) {
        if (
        Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Single_White(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Single_Red(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Single_Green(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(Id)) { return true; }
        return false;
    }
    /// <summary>
    /// Each per-colour flower test crosses the glass colours instead: one flower colour, checked
    /// against all six glasses, giving six comparisons. This one is the single yellow flower.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.yellow) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Single_White(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.white) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Red(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.red) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Green(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.green) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.blue) { return true; }
        return false;
    }
    /// <summary>
    /// Step 2 wine flowers of any colour. The five colour tests below each check the six glass
    /// colours, which makes 30 ids in total.
    /// </summary>
    private bool Term_Cup_Glass_Wine_Combine_Flower_Step_2(int Id) {
        if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(Id)) { return true; }
        return false;
    }
    /// <summary>
    /// Step 2 yellow flower in any of the six glasses. The white, red, green and blue tests that
    /// follow differ only in the last field.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.yellow) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.white) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.red) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.green) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.blue ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.blue) { return true; }
        return false;
    }
    /// <summary>
    /// Step 1 wine flowers, combined from per-colour tests in the same yellow, white, red, green,
    /// blue order as the step 2 group.
    /// </summary>
    private bool Term_Cup_Glass_Wine_Combine_Flower_Step_1(int Id) {
        if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(Id) ||
        Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(Id)) { return true; }
        return false;
    }
    /// <summary>
    /// Step 1 yellow flower in any of the six glasses. It follows the same six-way pattern as the
    /// step 2 tests.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.yellow ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.yellow) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.white ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.white) { return true; }
        return false;
    }
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.red ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.red) { return true; }
        return false;
    }
    /// <summary>
    /// Step 1 green flower, checked against each glass colour from red_Dark through purple_B.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(int Id) {
        if (Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.green ||
        Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.green) { return true; }
        return false;
    }
}
