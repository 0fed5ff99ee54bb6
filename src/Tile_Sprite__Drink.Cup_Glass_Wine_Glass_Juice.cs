/*
 * Classifies integer tile ids for wine-glass and juice-glass drinks that carry a flower or rose,
 * and builds the two-layer sprite for a decorated wine glass. Each leaf Term_ predicate compares
 * Id against a fixed list of _Tile.id constants, and each group predicate ORs smaller predicates
 * together, so a group matches exactly the union of its parts. Cup_Glass_Wine_Combine_Set uses
 * these predicates as a chain of first-match branches to pick sprite names. The decoration layer
 * is named, shifted and refreshed first, then the glass layer is named, refreshed and tinted.
 * Cup_Glass_Wine_Combine and Cup_Glass_Wine_Combine_Slot are entry points into Set: the first
 * supplies the flower animation step and tile position, the second leaves the defaults.
 */
using UnityEngine;

public partial class Tile_Sprite__Drink : MyBehaviour
{
    /// <summary>
    /// Returns true only when Id equals the step_1 blue flower id under one of the six wine colours
    /// red_Dark, red, orange_B, yellow, green_A or purple_B. Cup_Glass_Wine_Combine_Set tests it
    /// last in its flower chain, so an id caught by an earlier colour or stage branch never reaches
    /// it there.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(int Id)
    {
        // Each operand is a plain equality test, so the order of the six comparisons changes only
        // how soon a match short-circuits, never the result.
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.blue
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when Id matches any of the four rose colour predicates below. Set checks this only
    /// after the flower test has failed, so an id that both tests matched would be drawn as a
    /// flower.
    /// </summary>
    bool Term_Cup_Glass_Wine_Combine_Rose(int Id)
    {
        if
        (
            Term_Cup_Glass_Wine_Combine_Rose_Red(Id) ||
            Term_Cup_Glass_Wine_Combine_Rose_Pink(Id) ||
            Term_Cup_Glass_Wine_Combine_Rose_Yellow(Id) ||
            Term_Cup_Glass_Wine_Combine_Rose_White(Id)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the red rose on each of the six wine colours. In Set this is the first rose branch,
    /// so it wins over pink, yellow and white for any id it accepts.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Rose_Red(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.red
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the pink rose on each of the six wine colours. Set reaches this branch only when the
    /// red rose test has failed.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Rose_Pink(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.pink
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the yellow rose on each of the six wine colours. Set appends only str_Yellow for it,
    /// the same suffix used for the yellow glass colour on the other layer.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Rose_Yellow(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.yellow
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the white rose on each of the six wine colours. It is the last rose branch in Set,
    /// so a rose id that matches none of the four leaves the rose base name without a colour
    /// suffix.
    /// </summary>
    public bool Term_Cup_Glass_Wine_Combine_Rose_White(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.red.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Forwards Id to Cup_Glass_Wine_Combine_Set together with the current step of the flower entry
    /// in ts.animation.types and the tile's X and Y. Set uses these only for single flowers, where
    /// they feed the frame lookup.
    /// </summary>
    void Cup_Glass_Wine_Combine(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Cup_Glass_Wine_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
    }
    /// <summary>
    /// Builds the same sprite without grid data, so Set runs with its defaults Step = 1, X = 0 and
    /// Y = 0. For a single flower the frame is then ts._nature_Object.Flower_Step(0, 0, 1).
    /// </summary>
    public void Cup_Glass_Wine_Combine_Slot(int Id)
    {
        Cup_Glass_Wine_Combine_Set(Id);
    }
    /// <summary>
    /// Assembles two layers for one wine-glass id. The decoration layer comes first: a base name
    /// chosen by flower or rose, plus a colour or stage suffix, a vertical offset, and a refresh.
    /// The glass layer comes second: the glass_Wine base name plus a wine colour suffix, then a
    /// refresh and a white tint. Each choice is the first matching branch of an if / else-if chain.
    /// </summary>
    public void Cup_Glass_Wine_Combine_Set(int Id, int Step = 1, int X = 0, int Y = 0)
    {
        // Runs before any name is set, with a count of 2 that matches the two layers this method
        // fills.
        ts.Tile_Reset_Multi(Id, 2);
        // i indexes the layer being written. It starts at the decoration layer, and
        // ts.temp._objects, sprites and sprite_Names are all read at this same index.
        int i = 0;
        // Flowers are tested before roses. Inside this branch, single flowers come first, then
        // step_2 and then step_1, so with a given id the earliest matching predicate decides the
        // suffix.
        if (Term_Cup_Glass_Wine_Combine_Flower(Id))
        {
            // The flower base name is set first, and the _String_Add calls below append to it
            // rather than replace it.
            ts._Set_Sprite_Name(ts._combine._flower.sprite_Name);
            // Single flowers get str_Single followed by the colour. A single yellow flower, for
            // example, ends as the flower base name, then str_Single, then str_Yellow.
            if (Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(Id))
            {
                ts._String_Add(str_Single + str_Yellow);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Single_White(Id))
            {
                ts._String_Add(str_Single + str_White);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Single_Red(Id))
            {
                ts._String_Add(str_Single + str_Red);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Single_Green(Id))
            {
                ts._String_Add(str_Single + str_Green);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(Id))
            {
                ts._String_Add(str_Single + str_Blue);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(Id))
            {
                // Staged flowers insert the literal "_2" or "_1" between str_Step and the colour.
                // A step_2 yellow id, for example, ends as the flower base name, str_Step, "_2",
                // str_Yellow.
                ts._String_Add(str_Step + "_2" + str_Yellow);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(Id))
            {
                ts._String_Add(str_Step + "_2" + str_White);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(Id))
            {
                ts._String_Add(str_Step + "_2" + str_Red);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(Id))
            {
                ts._String_Add(str_Step + "_2" + str_Green);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(Id))
            {
                ts._String_Add(str_Step + "_2" + str_Blue);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(Id))
            {
                // The step_1 branches follow the same pattern as step_2 with "_1". They are tested
                // after every step_2 branch.
                ts._String_Add(str_Step + "_1" + str_Yellow);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(Id))
            {
                ts._String_Add(str_Step + "_1" + str_White);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(Id))
            {
                ts._String_Add(str_Step + "_1" + str_Red);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(Id))
            {
                ts._String_Add(str_Step + "_1" + str_Green);
            }
            else if (Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(Id))
            {
                // If none of the fifteen flower branches matches, the name stays as the bare
                // flower base name and the method still goes on to position and refresh the layer.
                ts._String_Add(str_Step + "_1" + str_Blue);
            }
        }
        else if (Term_Cup_Glass_Wine_Combine_Rose(Id))
        {
            // The rose base name replaces the flower one in this branch. The rose colour suffix is
            // appended without str_Single or str_Step.
            ts._Set_Sprite_Name(ts._combine._rose.sprite_Name);
            if (Term_Cup_Glass_Wine_Combine_Rose_Red(Id))
            {
                // The four rose branches append only the colour, for example str_Red for a red
                // rose.
                ts._String_Add(str_Red);
            }
            else if (Term_Cup_Glass_Wine_Combine_Rose_Pink(Id))
            {
                ts._String_Add(str_Pink);
            }
            else if (Term_Cup_Glass_Wine_Combine_Rose_Yellow(Id))
            {
                ts._String_Add(str_Yellow);
            }
            else if (Term_Cup_Glass_Wine_Combine_Rose_White(Id))
            {
                ts._String_Add(str_White);
            }
        }
        // Applies to the decoration layer whichever branch ran, including when neither flower nor
        // rose matched. The offset comes from _cup_Glass_Wine_Combine.position_Y.
        PosAddY(ts.temp._objects[i], _cup_Glass_Wine_Combine.position_Y);
        // Only single flowers take the animation step into account. Staged flowers and roses are
        // refreshed by name alone.
        if (Term_Cup_Glass_Wine_Combine_Flower_Single(Id))
        {
            // Derives the frame from the tile position and the incoming Step. From
            // Cup_Glass_Wine_Combine_Slot this is Flower_Step(0, 0, 1), and from
            // Cup_Glass_Wine_Combine it uses the flower animation's current step.
            int step = ts._nature_Object.Flower_Step(X, Y, Step);
            // Rebuilds the sprite from the name composed above, passing the computed step so that
            // the sprite reflects the frame.
            Sprite_Refresh(ref ts.temp.sprites[i], ts.temp.sprite_Names[i], step);
        }
        else
        {
            // Staged flowers and roses are refreshed from the name alone.
            Sprite_Refresh(ref ts.temp.sprites[i], ts.temp.sprite_Names[i]);
        }
        // Moves i on for the glass layer. The decoration layer must be complete before this,
        // because everything below writes at the new i.
        Set(ref i, 1);
        // Sets the wine-glass base name on the second layer. The colour chain below appends the
        // glass colour to it.
        ts._Set_Sprite_Name(_cup.sprite_Name.glass_Wine, i);
        // Picks the glass colour suffix for the six wine colours. Two-part colours are built from
        // two strings: red_Dark gives str_Red + str_Dark, orange_B gives str_Orange + str_B,
        // green_A gives str_Green + str_A, and purple_B gives str_Purple + str_B.
        if (Term_Cup_Glass_Wine_Combine_Red_Dark(Id))
        {
            ts._String_Add(str_Red + str_Dark, i);
        }
        else if (Term_Cup_Glass_Wine_Combine_Red(Id))
        {
            ts._String_Add(str_Red, i);
        }
        else if (Term_Cup_Glass_Wine_Combine_Orange_B(Id))
        {
            ts._String_Add(str_Orange + str_B, i);
        }
        else if (Term_Cup_Glass_Wine_Combine_Yellow(Id))
        {
            ts._String_Add(str_Yellow, i);
        }
        else if (Term_Cup_Glass_Wine_Combine_Green_A(Id))
        {
            ts._String_Add(str_Green + str_A, i);
        }
        else if (Term_Cup_Glass_Wine_Combine_Purple_B(Id))
        {
            ts._String_Add(str_Purple + str_B, i);
        }
        // The glass sprite is refreshed only after its colour suffix is appended, so the name it
        // loads is complete.
        Sprite_Refresh(ref ts.temp.sprites[i], ts.temp.sprite_Names[i]);
        // Tints only the glass layer white. The decoration layer's colour is not set here.
        ts._Sprite_Color(_Palette.white, i);
    }
    /// <summary>
    /// Unlike the hide ids matched one by one below, plain juice-glass ids are tested as a range
    /// between _Tile.id.drink.cup.glass_Juice.red and purple_B using MyExtension.Inside_Equal. A
    /// new juice colour therefore has to fall between those two constants to be recognised.
    /// </summary>
    public bool Term_Cup_Glass_Juice(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.drink.cup.glass_Juice.red, _Tile.id.drink.cup.glass_Juice.purple_B))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True for any decorated juice glass, being the union of its five glass colours. Juice glasses
    /// have red, orange_B, yellow, green_A and purple_B, with no red_Dark variant as the wine glass
    /// has.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine(int Id)
    {
        if
        (
            Term_Cup_Glass_Juice_Combine_Red(Id) ||
            Term_Cup_Glass_Juice_Combine_Orange_B(Id) ||
            Term_Cup_Glass_Juice_Combine_Yellow(Id) ||
            Term_Cup_Glass_Juice_Combine_Green_A(Id) ||
            Term_Cup_Glass_Juice_Combine_Purple_B(Id)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches every decoration on the red juice glass: 5 single flowers, 5 step_2 flowers, 5
    /// step_1 flowers and 4 roses, which makes 19 ids in all.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Red(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches every decoration on the orange_B juice glass, with the same 19-id layout as the red
    /// one (15 flowers plus 4 roses).
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Orange_B(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches every decoration on the yellow juice glass. Because it compares whole ids, a yellow
    /// flower on another glass colour is not accepted here.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Yellow(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches every decoration on the green_A juice glass, with the same 19-id layout in the order
    /// single, step_2, step_1, rose.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Green_A(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches every decoration on the purple_B juice glass, the last colour of the five that
    /// Term_Cup_Glass_Juice_Combine ORs together.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Purple_B(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Groups flower decorations across all three stages, single, step_2 and step_1, on any juice
    /// colour. Roses are not included, so a juice rose id returns false.
    /// </summary>
    bool Term_Cup_Glass_Juice_Combine_Flower(int Id)
    {
        if
        (
            Term_Cup_Glass_Juice_Combine_Flower_Single(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_2(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_1(Id)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True for a single flower of any of the five flower colours on any of the five juice colours,
    /// which is 25 ids through five predicates of five comparisons each.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Single(int Id)
    {
        if
        (
            Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Single_White(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Single_Red(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Single_Green(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(Id)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the single yellow flower on each of the five juice colours. The axis is the flower
    /// colour, whereas the predicates above group by glass colour.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.yellow
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the single white flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Single_White(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the single red flower on each of the five juice colours. The red juice glass is one
    /// of the five, so its own red flower counts here as well.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Red(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.red
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the single green flower on each of the five juice colours, green_A included.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Green(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.green
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the single blue flower on each of the five juice colours. It completes the five
    /// colours that Term_Cup_Glass_Juice_Combine_Flower_Single ORs together.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.blue
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Groups the step_2 flowers in all five flower colours across the five juice colours, 25 ids
    /// in total.
    /// </summary>
    bool Term_Cup_Glass_Juice_Combine_Flower_Step_2(int Id)
    {
        if
        (
            Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(Id)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_2 yellow flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.yellow
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_2 white flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_2 red flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.red
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_2 green flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.green
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_2 blue flower on each of the five juice colours. It is the last operand of
    /// Term_Cup_Glass_Juice_Combine_Flower_Step_2.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.blue
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Groups the step_1 flowers in all five flower colours across the five juice colours. It is
    /// the last stage ORed into Term_Cup_Glass_Juice_Combine_Flower.
    /// </summary>
    bool Term_Cup_Glass_Juice_Combine_Flower_Step_1(int Id)
    {
        if
        (
            Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(Id) ||
            Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(Id)
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_1 yellow flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.yellow
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_1 white flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.white
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_1 red flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.red
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_1 green flower on each of the five juice colours.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.green ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.green
        )
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the step_1 blue flower on each of the five juice colours. This mirrors the
    /// wine-glass step_1 blue predicate, with five glass colours instead of six.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(int Id)
    {
        if
        (
            Id == _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.blue
        )
        {
            return true;
        }
        return false;
    }
}
