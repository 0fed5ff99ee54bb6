/*
 * Drives the paired sprites for drink tiles that combine a glass of juice with a flower or rose,
 * and holds the id tests for rectangle cartons and wine bottles. Each Term_ method answers one
 * membership question by comparing Id with constants from _Tile.id. Broader tests OR together
 * narrower ones, so a group accepts exactly what its members accept. Cup_Glass_Juice_Combine_Set
 * uses these tests to choose sprite names and suffixes for two slots of ts: slot 0 gets the
 * decoration and slot 1 gets the glass. It reaches that state only through ts.Tile_Reset_Multi, so
 * the reset must come before any slot is written.
 */
using UnityEngine;

public partial class Tile_Sprite__Drink : MyBehaviour
{
    #region cup_Glass_Juice_Combine
    // ======================================================================
    // Cup_Glass_Juice_Combine
    // ======================================================================
    private bool Term_Cup_Glass_Juice_Combine_Rose(int Id)
    {
        // True when any of the four rose colour tests accepts Id, which covers 20 ids: 4 rose
        // colours times 5 juice colours. Set uses it to pick the rose branch, and only after the
        // flower test has rejected Id.
        if (Term_Cup_Glass_Juice_Combine_Rose_Red(Id) ||
            Term_Cup_Glass_Juice_Combine_Rose_Pink(Id) ||
            Term_Cup_Glass_Juice_Combine_Rose_Yellow(Id) ||
            Term_Cup_Glass_Juice_Combine_Rose_White(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches a red rose against any of the five juice colours (red, orange_B, yellow, green_A,
    /// purple_B). Set also uses this on its own to choose the str_Red suffix for the rose sprite.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Rose_Red(int Id)
    {
        if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.red ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.red)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same five juice colours as the red test, but with the pink rose. A match makes Set append
    /// str_Pink to the rose sprite name.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Rose_Pink(int Id)
    {
        if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.pink ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.pink)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Yellow rose in any of the five juice colours. Set checks it third in the rose chain, after
    /// red and pink.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Rose_Yellow(int Id)
    {
        if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.yellow ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.yellow)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// White rose in any of the five juice colours, which is the last test in Set's rose chain. An
    /// Id that passed the combined rose test matches one of these four colour tests.
    /// </summary>
    public bool Term_Cup_Glass_Juice_Combine_Rose_White(int Id)
    {
        if (Id == _Tile.id.drink.hide.cup.glass_Juice.red.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.white ||
            Id == _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.white)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Cup_Glass_Juice_Combine
    /// </summary>
    private void Cup_Glass_Juice_Combine(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Cup_Glass_Juice_Combine_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
    }
    /// <summary>
    /// Entry point for callers that have no map position, such as slot display. It passes Step 1
    /// and position (0, 0), so a single flower's frame comes from ts._nature_Object.Flower_Step(0,
    /// 0, 1) rather than from a tile position.
    /// </summary>
    public void Cup_Glass_Juice_Combine_Slot(
        int Id)
    {
        Cup_Glass_Juice_Combine_Set(
            Id,
            1,
            0,
            0);
    }
    /// <summary>
    /// Builds both sprite slots for one combined glass from its Id. Slot 0 receives the flower or
    /// rose sprite, a colour suffix, a Y offset and a refresh; a single flower's frame comes from
    /// Flower_Step(X, Y, Step), and every other case uses frame 0. Slot 1 then receives the glass
    /// juice sprite, the juice colour suffix, a refresh with 0 and a white tint. The defaults Step
    /// = 1 and X = Y = 0 match what Cup_Glass_Juice_Combine_Slot passes.
    /// </summary>
    public void Cup_Glass_Juice_Combine_Set(
        int Id,
        int Step = 1,
        int X = 0,
        int Y = 0)
    {
        // The reset comes first so the temp slots written below start from what Tile_Reset_Multi
        // leaves for this Id. It is called with 2, an empty string and false, and the two slot
        // indices used later in this method are the ones it must prepare.
        ts.Tile_Reset_Multi(
            Id,
            2,
            string.Empty,
            false);
        // Slot index for the decoration layer. Every call from here up to the Set call below
        // targets slot 0.
        int I = 0;
        // The flower test runs before the rose test, so an Id accepted by both would take the
        // flower branch. If neither accepts Id, slot 0 gets no sprite name or suffix from this
        // method, yet it still gets the Y offset and a refresh with frame 0 below.
        if (Term_Cup_Glass_Juice_Combine_Flower(Id))
        {
            ts._Set_Sprite_Name(
                ts._combine._flower.sprite_Name,
                I);
            // Checks single flowers first, then step 2, then step 1, and each of these checks
            // colours in the order yellow, white, red, green, blue. Only the first test that
            // matches appends a suffix. If Id passed the flower test but no sub-test matches, slot
            // 0 keeps the bare flower sprite name.
            if (Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(Id))
            {
                ts._String_Add(
                    str_Single + str_Yellow,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Single_White(Id))
            {
                ts._String_Add(
                    str_Single + str_White,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Single_Red(Id))
            {
                ts._String_Add(
                    str_Single + str_Red,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Single_Green(Id))
            {
                ts._String_Add(
                    str_Single + str_Green,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(Id))
            {
                ts._String_Add(
                    str_Single + str_Blue,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(Id))
            {
                // Stepped flowers build their suffix from str_Step, then the literal step number,
                // then the colour. For example, a step 2 white flower gets str_Step + "_2" +
                // str_White appended to the flower sprite name.
                ts._String_Add(
                    str_Step + "_2" + str_Yellow,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(Id))
            {
                ts._String_Add(
                    str_Step + "_2" + str_White,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(Id))
            {
                ts._String_Add(
                    str_Step + "_2" + str_Red,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(Id))
            {
                ts._String_Add(
                    str_Step + "_2" + str_Green,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(Id))
            {
                ts._String_Add(
                    str_Step + "_2" + str_Blue,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(Id))
            {
                ts._String_Add(
                    str_Step + "_1" + str_Yellow,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(Id))
            {
                ts._String_Add(
                    str_Step + "_1" + str_White,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(Id))
            {
                ts._String_Add(
                    str_Step + "_1" + str_Red,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(Id))
            {
                ts._String_Add(
                    str_Step + "_1" + str_Green,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(Id))
            {
                ts._String_Add(
                    str_Step + "_1" + str_Blue,
                    I);
            }
        }
        else if (Term_Cup_Glass_Juice_Combine_Rose(Id))
        {
            // Roses use the rose sprite name from ts._combine and append only a colour suffix,
            // with no step part. They also end up with frame 0 below unless the single-flower test
            // accepts the same Id.
            ts._Set_Sprite_Name(
                ts._combine._rose.sprite_Name,
                I);
            // Checks colours in the order red, pink, yellow, white, using the same public tests
            // that Term_Cup_Glass_Juice_Combine_Rose combined. Each suffix is one str_ value, for
            // example str_Pink when Id is yellow.rose.pink.
            if (Term_Cup_Glass_Juice_Combine_Rose_Red(Id))
            {
                ts._String_Add(
                    str_Red,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Rose_Pink(Id))
            {
                ts._String_Add(
                    str_Pink,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Rose_Yellow(Id))
            {
                ts._String_Add(
                    str_Yellow,
                    I);
            }
            else if (Term_Cup_Glass_Juice_Combine_Rose_White(Id))
            {
                ts._String_Add(
                    str_White,
                    I);
            }
        }
        // Shifts the slot 0 object by this class's fixed position_Y, which moves the decoration
        // relative to the glass. It runs before slot 0 is refreshed, and slot 1 gets no such
        // offset in this method.
        PosAddY(
            ts.temp._objects[I],
            _cup_Glass_Juice_Combine.position_Y);
        // Only single flowers take an animation frame. Stepped flowers and roses fall through to
        // frame 0 even though they also sit in slot 0.
        if (Term_Cup_Glass_Juice_Combine_Flower_Single(Id))
        {
            // The frame depends on the tile position and on Step. From Cup_Glass_Juice_Combine,
            // Step is the shared flower animation step; from the slot entry it is 1 at position
            // (0, 0).
            int _Id = ts._nature_Object.Flower_Step(X, Y, Step);
            Sprite_Refresh(
                ref ts.temp.sprites[I],
                ts.temp.sprite_Names[I],
                _Id);
        }
        else
        {
            // Refreshes slot 0 with frame 0 for every non-single case, including an Id that
            // matched no branch above.
            Sprite_Refresh(
                ref ts.temp.sprites[I],
                ts.temp.sprite_Names[I],
                0);
        }
        Set(
            ref I,
            1);
        // The glass sprite name comes from the shared _cup field, while the decoration name came
        // from ts._combine. The juice colour suffix is then appended to it.
        ts._Set_Sprite_Name(
            _cup.sprite_Name.glass_Juice,
            I);
        // Selects the juice colour in the order red, orange_B, yellow, green_A, purple_B. Two-part
        // colours join both pieces; for example, orange_B appends str_Orange + str_B. If none
        // matches, the glass name gets no suffix.
        if (Term_Cup_Glass_Juice_Combine_Red(Id))
        {
            ts._String_Add(
                str_Red,
                I);
        }
        else if (Term_Cup_Glass_Juice_Combine_Orange_B(Id))
        {
            ts._String_Add(
                str_Orange + str_B,
                I);
        }
        else if (Term_Cup_Glass_Juice_Combine_Yellow(Id))
        {
            ts._String_Add(
                str_Yellow,
                I);
        }
        else if (Term_Cup_Glass_Juice_Combine_Green_A(Id))
        {
            ts._String_Add(
                str_Green + str_A,
                I);
        }
        else if (Term_Cup_Glass_Juice_Combine_Purple_B(Id))
        {
            ts._String_Add(
                str_Purple + str_B,
                I);
        }
        // The glass is always refreshed with frame 0, so only the decoration in slot 0 can take an
        // animation frame.
        Sprite_Refresh(
            ref ts.temp.sprites[I],
            ts.temp.sprite_Names[I],
            0);
        // Only the glass slot is tinted white here; this method applies no colour to slot 0.
        ts._Sprite_Color(
            _Palette.white,
            I);
    }
    #endregion
    #region cartons
    // ======================================================================
    // Cartons,
    // Carton_Rectangle
    // ======================================================================
    public bool Term_Carton_Rectangle(int Id)
    {
        // True for either rectangle carton kind, milk or lemon tea. Each kind has two ids, so four
        // ids in total pass.
        if (Term_Carton_Rectangle_Milk(Id) ||
            Term_Carton_Rectangle_Lemon_Tea(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the left id from the visible carton table and the right id from the hide table. Both
    /// are needed, because either half of the carton has to be recognised as milk.
    /// </summary>
    public bool Term_Carton_Rectangle_Milk(int Id)
    {
        if (Id == _Tile.id.drink.carton.rectangle.milk.left ||
            Id == _Tile.id.drink.hide.carton.rectangle.milk.right)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Uses the same left and right pairing as the milk test, but with the lemon_Tea entries.
    /// </summary>
    public bool Term_Carton_Rectangle_Lemon_Tea(int Id)
    {
        if (Id == _Tile.id.drink.carton.rectangle.lemon_Tea.left ||
            Id == _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right)
        {
            return true;
        }
        return false;
    }
    #endregion
    #region bottle
    // ======================================================================
    // bottle
    // ======================================================================
    public bool Term_Bottle(int Id)
    {
        // Treats Id as a bottle when MyExtension.Inside_Equal accepts it against the bounds
        // green_B_White and yellow_Black_White, rather than comparing each id one by one. The
        // result therefore depends on how the bottle ids are numbered between those two bounds.
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.drink.bottle.wine.green_B_White,
            _Tile.id.drink.bottle.wine.yellow_Black_White))
            return true;
        return false;
    }
    public bool Term_Bottle_Combine(int Id)
    {
        // True when Id is any combined bottle of the five wine bottle styles. Each style test
        // lists 19 ids, so a match here means the bottle carries some flower or rose decoration.
        if (Term_Bottle_Combine_Green_B_White(Id) ||
            Term_Bottle_Combine_Brown_B_Brown_A(Id) ||
            Term_Bottle_Combine_Red_Dark_Brown_B(Id) ||
            Term_Bottle_Combine_Yellow_Black(Id) ||
            Term_Bottle_Combine_Yellow_Black_White(Id))
            return true;
        return false;
    }
    /// <summary>
    /// Lists every decoration for the green_B_White bottle. That is 5 colours each for single, step
    /// 2 and step 1 flowers (15 ids), plus 4 rose colours, for 19 ids in total.
    /// </summary>
    public bool Term_Bottle_Combine_Green_B_White(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.rose.red ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.rose.pink ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.rose.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.green_B_White.rose.white)
            return true;
        return false;
    }
    /// <summary>
    /// Same 19-id layout as the green_B_White test, with the entries taken from brown_B_Brown_A.
    /// Its entries must stay in step with the per-colour tests further down.
    /// </summary>
    public bool Term_Bottle_Combine_Brown_B_Brown_A(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.pink ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.white)
            return true;
        return false;
    }
    /// <summary>
    /// Same 19-id layout, applied to the red_Dark_Brown_B bottle.
    /// </summary>
    public bool Term_Bottle_Combine_Red_Dark_Brown_B(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.pink ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.white)
            return true;
        return false;
    }
    /// <summary>
    /// Same 19-id layout, applied to the yellow_Black bottle.
    /// </summary>
    public bool Term_Bottle_Combine_Yellow_Black(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.pink ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.white)
            return true;
        return false;
    }
    /// <summary>
    /// Same 19-id layout, applied to the yellow_Black_White bottle, which is also the upper bound
    /// used by Term_Bottle.
    /// </summary>
    public bool Term_Bottle_Combine_Yellow_Black_White(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.pink ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.white)
            return true;
        return false;
    }
    #endregion
    #region Combine_
    // ======================================================================
    // Bottle_,
    // ======================================================================
    private bool Term_Bottle_Combine_Flower(int Id)
    {
        // Groups every flower stage on any bottle by ORing the single, step 2 and step 1 tests.
        // Roses are tested separately by Term_Bottle_Combine_Rose.
        if (Term_Bottle_Combine_Flower_Single(Id) ||
            Term_Bottle_Combine_Flower_Step_2(Id) ||
            Term_Bottle_Combine_Flower_Step_1(Id))
            return true;
        return false;
    }
    #region single
    /// <summary>
    /// True for a single flower of any of the five colours on any bottle. The colour tests below
    /// cut across the bottle styles, which are the same ids as the per-style tests above, sorted by
    /// colour instead.
    /// </summary>
    public bool Term_Bottle_Combine_Flower_Single(int Id)
    {
        if (Term_Bottle_Combine_Flower_Single_Yellow(Id) ||
            Term_Bottle_Combine_Flower_Single_White(Id) ||
            Term_Bottle_Combine_Flower_Single_Red(Id) ||
            Term_Bottle_Combine_Flower_Single_Green(Id) ||
            Term_Bottle_Combine_Flower_Single_Blue(Id))
            return true;
        return false;
    }
    /// <summary>
    /// Matches the single yellow flower on each of the five bottle styles. If a bottle style is
    /// added, it needs an entry here as well as its own style test.
    /// </summary>
    public bool Term_Bottle_Combine_Flower_Single_Yellow(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.yellow)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Single_White(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.white)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Single_Red(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.red)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Single_Green(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.green)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Single_Blue(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.blue)
            return true;
        return false;
    }
    #endregion
    #region step_2
    /// <summary>
    /// True for a step 2 flower of any colour on any bottle. It combines five colour tests, each
    /// with five bottle ids, for 25 ids.
    /// </summary>
    private bool Term_Bottle_Combine_Flower_Step_2(int Id)
    {
        if (Term_Bottle_Combine_Flower_Step_2_Yellow(Id) ||
            Term_Bottle_Combine_Flower_Step_2_White(Id) ||
            Term_Bottle_Combine_Flower_Step_2_Red(Id) ||
            Term_Bottle_Combine_Flower_Step_2_Green(Id) ||
            Term_Bottle_Combine_Flower_Step_2_Blue(Id))
            return true;
        return false;
    }
    /// <summary>
    /// Matches the step 2 yellow flower on each of the five bottle styles. The white, red, green
    /// and blue tests below follow the same pattern.
    /// </summary>
    public bool Term_Bottle_Combine_Flower_Step_2_Yellow(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.yellow)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_2_White(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.white)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_2_Red(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.red)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_2_Green(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.green)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_2_Blue(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.blue)
            return true;
        return false;
    }
    #endregion
    #region step_1
    /// <summary>
    /// True for a step 1 flower of any colour on any bottle. Like step 2, it combines five colour
    /// tests of five ids each.
    /// </summary>
    private bool Term_Bottle_Combine_Flower_Step_1(int Id)
    {
        if (Term_Bottle_Combine_Flower_Step_1_Yellow(Id) ||
            Term_Bottle_Combine_Flower_Step_1_White(Id) ||
            Term_Bottle_Combine_Flower_Step_1_Red(Id) ||
            Term_Bottle_Combine_Flower_Step_1_Green(Id) ||
            Term_Bottle_Combine_Flower_Step_1_Blue(Id))
            return true;
        return false;
    }
    /// <summary>
    /// Matches the step 1 yellow flower on each of the five bottle styles. The other step 1 colour
    /// tests follow the same pattern.
    /// </summary>
    public bool Term_Bottle_Combine_Flower_Step_1_Yellow(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.yellow ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.yellow)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_1_White(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.white ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.white)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_1_Red(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.red ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.red)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_1_Green(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.green ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.green)
            return true;
        return false;
    }
    public bool Term_Bottle_Combine_Flower_Step_1_Blue(int Id)
    {
        if (Id == _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.blue ||
            Id == _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.blue)
            return true;
        return false;
    }
    #endregion
    private bool Term_Bottle_Combine_Rose(int Id)
    {
        // Combines the bottle rose tests for the colours red, pink, yellow and white. Together
        // with Term_Bottle_Combine_Flower, these colour tests should accept the same ids that the
        // five style tests list.
        if (Term_Bottle_Combine_Rose_Red(Id) ||
            Term_Bottle_Combine_Rose_Pink(Id) ||
            Term_Bottle_Combine_Rose_Yellow(Id) ||
            Term_Bottle_Combine_Rose_White(Id))
            return true;
        return false;
    }
    #endregion
}
