/*
 * Builds sprite names for tiles by adding suffixes to base names kept in ts.temp.sprite_Names,
 * choosing each suffix from flags in ts.temp that say which neighbouring cells match the tile.
 * Joint, Direction_Horizontal and Direction_Vertical each read one flag or a pair of flags, and
 * each has a form that takes a slot index and an _Array form that walks every slot, while Omni
 * writes only to slot 0 through ts._String_Add. Ninebox reads the 3x3 grid ts.temp.is_Same_2,
 * picks a suffix from the four side cells and then from the corners that matter, and when
 * Is_Symmetry is set it can swap a result for its left-right mirror twin and pass Object to
 * ScaleMultiplyX with -1. Assign runs the whole sequence for slot 0: it prepares ts, calls
 * Check_Same_Ninebox on the tile grid, sets the base name, runs Ninebox and then calls
 * _Sprite_Refresh.
 */
using UnityEngine;
using System;

/// <summary>
/// Holds no flags or names of its own beyond the two references; every method reads and writes
/// ts.temp, so a result depends on ts.temp having been filled for the current tile before the call.
/// </summary>
public class Tile_Sprite__Name : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Every method reaches its flags, indices and name slots through this reference, so it must be
    /// assigned before any call; while it is null, each method throws NullReferenceException on its
    /// first access to ts.temp.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Takes no arguments and assigns nothing, so mag and ts keep their default null until they are
    /// set from outside.
    /// </summary>
    public Tile_Sprite__Name() { } // Constructor

    /// <summary>
    /// Adds str_Joint when ts.temp.is_Joint is true and str_Single when it is false. The string is
    /// passed by ref, so the caller's variable or array element ends up holding the longer name.
    /// Nothing is cleared first, so calling twice on the same slot adds two suffixes.
    /// </summary>
    public void Joint(ref string String)
    {
        if (ts.temp.is_Joint == false)
        {
            // += builds a new string and stores it back through the ref; if the slot held null,
            // string concatenation treats null as empty and the slot becomes just str_Single.
            String += str_Single;
        }
        else if (ts.temp.is_Joint == true)
        {
            String += str_Joint;
        }
    }

    /// <summary>
    /// Applies Joint to element Start of ts.temp.sprite_Names, which defaults to the first element.
    /// Passing the element by ref writes the suffix into the array itself, and a Start outside the
    /// array's bounds throws IndexOutOfRangeException.
    /// </summary>
    public void Joint(Int32 Start = 0)
    {
        Joint(ref ts.temp.sprite_Names[Start]);
    }

    public void Joint_Array()
    {
        // Goes from 0 to Length - 1. An empty array adds nothing. Every name gets the same suffix,
        // because is_Joint is a single field and is not stored per slot.
        for (Int32 a = 0; a < ts.temp.sprite_Names.Length; a++)
        {
            Joint(ref ts.temp.sprite_Names[a]);
        }
    }

    /// <summary>
    /// Picks a suffix from the entries of ts.temp.is_Same at ts.temp.x_Left and ts.temp.x_Right. If
    /// neither side matches it adds str_Single, and if both match it adds str_Middle. If only one
    /// side matches, the suffix names the side that does not match. Unlike Joint and
    /// Direction_Vertical, it adds the suffix through String_Add and does not use += here.
    /// </summary>
    public void Direction_Horizontal(ref string String)
    {
        // The four branches cover every true/false pair of the two flags, so one suffix is added
        // per call when the flags are plain booleans.
        if (ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
        {
            String_Add(ref String, str_Single);
        }
        else if (ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
        {
            String_Add(ref String, str_Middle);
        }
        else if (ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == true)
        {
            // Left is unmatched and right is matched, so the suffix names the left side. For
            // example, a tile whose right neighbour is the same tile but whose left neighbour is
            // not gets str_Left.
            String_Add(ref String, str_Left);
        }
        else if (ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == false)
        {
            // The reverse case: only the left neighbour matches, so the unmatched right side is
            // named with str_Right.
            String_Add(ref String, str_Right);
        }
    }

    /// <summary>
    /// Works like the indexed Joint overload, but for the horizontal suffix: it writes in place
    /// into element Start of sprite_Names, and an index outside the array throws.
    /// </summary>
    public void Direction_Horizontal(Int32 Start = 0)
    {
        Direction_Horizontal(ref ts.temp.sprite_Names[Start]);
    }

    public void Direction_Horizontal_Array()
    {
        // Every slot gets the same horizontal suffix, because x_Left, x_Right and is_Same are read
        // from ts.temp and are not indexed by a. Only the base names differ between slots.
        for (Int32 a = 0; a < ts.temp.sprite_Names.Length; a++)
        {
            Direction_Horizontal(ref ts.temp.sprite_Names[a]);
        }
    }

    /// <summary>
    /// Does the same as Direction_Horizontal along the vertical axis, using the is_Same entries at
    /// ts.temp.y_Top and ts.temp.y_Bottom, but it adds the suffix directly with +=. The suffix
    /// again names the unmatched side.
    /// </summary>
    public void Direction_Vertical(ref string String)
    {
        // Neither vertical neighbour matches, so the tile stands alone in its column and gets
        // str_Single. The next three branches cover the other true/false pairs of the two flags.
        if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false)
        {
            String += str_Single;
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true)
        {
            String += str_Middle;
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == true)
        {
            // Top is unmatched and bottom is matched, so str_Top names the open top side. For
            // example, the highest tile of a vertical run of three gets str_Top, and the one under
            // it gets str_Middle.
            String += str_Top;
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == false)
        {
            String += str_Bottom;
        }
    }

    public void Direction_Vertical(Int32 Start = 0)
    {
        // Adds the vertical suffix to element Start of sprite_Names, in place through the ref. An
        // index outside the array throws IndexOutOfRangeException.
        Direction_Vertical(ref ts.temp.sprite_Names[Start]);
    }

    public void Direction_Vertical_Array()
    {
        // Each slot gets the same vertical suffix, because the flags and the y_ indices are single
        // values in ts.temp and are not kept per slot.
        for (Int32 a = 0; a < ts.temp.sprite_Names.Length; a++)
        {
            Direction_Vertical(ref ts.temp.sprite_Names[a]);
        }
    }

    /// <summary>
    /// Combines all four sides of ts.temp.is_Same into one name. It writes through ts._String_Add
    /// with index 0 and takes no ref string. There is no index or _Array form, so only slot 0 is
    /// passed.
    /// </summary>
    public void Omni()
    {
        // The all-unmatched and all-matched cases are tested before the mixed case, so str_Space
        // is added only when some sides match and some do not.
        if (ts.temp.is_Same[ts.temp.y_Top] == false && ts.temp.is_Same[ts.temp.y_Bottom] == false && ts.temp.is_Same[ts.temp.x_Left] == false && ts.temp.is_Same[ts.temp.x_Right] == false)
        {
            ts._String_Add(str_Single, 0);
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] == true && ts.temp.is_Same[ts.temp.y_Bottom] == true && ts.temp.is_Same[ts.temp.x_Left] == true && ts.temp.is_Same[ts.temp.x_Right] == true)
        {
            ts._String_Add(str_Middle, 0);
        }
        else
        {
            // In a mixed case, str_Space comes first and then one or more side suffixes follow.
            // Between one and three follow, because the zero-unmatched and four-unmatched cases
            // were handled above.
            ts._String_Add(str_Space, 0);

            // These four checks are separate ifs, not else-ifs, so each unmatched side adds its
            // own suffix in the fixed order Top, Bottom, Left, Right. For example, unmatched top
            // and left with matched bottom and right gives str_Space, then str_Top, then str_Left.
            if (ts.temp.is_Same[ts.temp.y_Top] == false)
            {
                ts._String_Add(str_Top, 0);
            }
            if (ts.temp.is_Same[ts.temp.y_Bottom] == false)
            {
                ts._String_Add(str_Bottom, 0);
            }
            if (ts.temp.is_Same[ts.temp.x_Left] == false)
            {
                ts._String_Add(str_Left, 0);
            }
            if (ts.temp.is_Same[ts.temp.x_Right] == false)
            {
                ts._String_Add(str_Right, 0);
            }
        }
    }

    // 정밀 구석 체크 (내 기준)
    public void Ninebox(ref GameObject Object, ref string Sprite_Name, Boolean Is_Symmetry = false)
    {
      // Ninebox reads ts.temp.is_Same_2[x, y]: the first index is a column (x_Left, x_Middle,
      // x_Right) and the second is a row (y_Top, y_Middle, y_Bottom). The four side cells, which
      // are the middle column's top and bottom and the middle row's left and right, choose one of
      // three paths. If none of them match, str_Single is added and no corner is checked. If all
      // four match, the str_Middle path checks all four corners. Any other mix takes the str_Space
      // path. Sprite_Name is passed by ref so the suffixes land in the caller's slot, and Object
      // is used only to pass to ScaleMultiplyX.
      if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
          ts.temp.is_Same_2[ts.temp.x_Left  , ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right , ts.temp.y_Middle] == false)
      {
         // 4 개
         String_Add(ref Sprite_Name, str_Single);
        }
        else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                 ts.temp.is_Same_2[ts.temp.x_Left  , ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right , ts.temp.y_Middle] == true)
      {
          // 16 개
         String_Add(ref Sprite_Name, str_Middle);

         // middle 출력 이후, 나머지를 판별하여, '__' 구간에서 예외 처리를 한다.
         //              1[middle]2               4[middle]5
         //            [middle][middle]    →    [middle][middle]
         //              3[middle]4               6[middle]7
         // 12[middle]34[middle]56[middle]78   →  8[middle]12[middle]34[middle]56
         //              9[middle]0              9[middle]1011[middle]12
         if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
             ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
            // The four corners form 16 true/false combinations, and the branches _1 through _16
            // list each one once, so a corner number always follows str_Middle for plain booleans.
            // _1 means every corner matches. For example, only the top-left corner unmatched gives
            // _2, and only the bottom-left corner unmatched gives _4.
            String_Add(ref Sprite_Name, "_1");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
             String_Add(ref Sprite_Name, "_2");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
           {
            // When Is_Symmetry is set, a case that is the left-right mirror of an earlier case
            // reuses that case's number and passes Object to ScaleMultiplyX with -1. Here only the
            // top-right corner is unmatched, which mirrored is the top-left-only case _2. The
            // other pairs are _5 to _4, _9 to _8, _10 to _7, _13 to _12 and _15 to _14.
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, "_3");
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, "_2");
               // Along any single path through Ninebox, at most one ScaleMultiplyX call is made.
               // Each later Ninebox call that takes a mirrored branch for the same object makes
               // its own call again.
               ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
            // Only the bottom-left corner is unmatched, and all three other corners match.
            String_Add(ref Sprite_Name, "_4");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
           {
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, "_5");
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, "_4");
               ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
            // Both top corners are unmatched and both bottom corners match. Since this pattern is
            // its own left-right mirror, it has no Is_Symmetry branch.
            String_Add(ref Sprite_Name, "_6");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
             // Both left corners are unmatched and both right corners match. _10 is the mirrored
             // version and folds into this number under Is_Symmetry.
             String_Add(ref Sprite_Name, "_7");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
         {
             // The top-left and bottom-right diagonal is unmatched. _9 is the other diagonal,
             // which is this one seen in a mirror.
             String_Add(ref Sprite_Name, "_8");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, "_9");
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, "_8");
               ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
         {
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, "_10");
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, "_7");
               ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left , ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
         {
            // Both bottom corners are unmatched and both top corners match, the upside-down
            // counterpart of _6. It also has no mirrored twin.
            String_Add(ref Sprite_Name, "_11");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
         {
             // Only the bottom-right corner matches. Its mirror, where only the bottom-left corner
             // matches, is _13.
             String_Add(ref Sprite_Name, "_12");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
         {
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, "_13");
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, "_12");
               ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
         {
             // Only the top-right corner matches. Its mirror, where only the top-left corner
             // matches, is _15.
             String_Add(ref Sprite_Name, "_14");
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
           {
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, "_15");
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, "_14");
               ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
         {
            // No corner matches while all four sides do. This last combination closes the 16, so
            // no corner pattern is left without a number.
            String_Add(ref Sprite_Name, "_16");
         }
      }
        else // default
      {
         // 부여하기 전, 상하좌우(+)에 붙어 있는 대상을 우선으로 순차 판별한다.
         String_Add(ref Sprite_Name, str_Space); // '__'
         // 9개

         // __ 구간에서 값 부여하기에 앞서...
         // Middle sprite에서 '있는' 방향으로 값 부여한다.
         if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
              ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // On the default path, str_Space has already been added. This first branch is the
             // case where only the top side is unmatched. Each of the 14 side combinations left
             // after the single and middle paths has its own branch below, and its suffixes name
             // the unmatched sides in the order Top, Bottom, Left, Right. Only the cases with one
             // unmatched side, or two adjacent unmatched sides, go on to a corner check.
             String_Add(ref Sprite_Name, str_Top);

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
            {
               // C# evaluates && before ||, so each pair of lines in these conditions is one
               // complete four-corner alternative. Each group lists all four top-corner
               // combinations, so with the top side open only the bottom corners decide: both
               // matching gives _1, bottom-left unmatched gives _2, bottom-right unmatched gives
               // _3 and neither matching gives _4. For example, top-left false with the other
               // three true is the group's second alternative and gives _1.
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
            {
               String_Add(ref Sprite_Name, "_2");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               // Within this top-unmatched case, _3 (bottom-right corner open) is the mirror of _2
               // (bottom-left corner open), so Is_Symmetry turns it into _2 plus a flip. The
               // str_Top already added is unchanged by a horizontal mirror.
               if (Is_Symmetry == false)
               {
                  String_Add(ref Sprite_Name, "_3");
               }
               else // 대칭 적용.
               {
                  String_Add(ref Sprite_Name, "_2");
                  ScaleMultiplyX(Object, -1);
               }
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_4");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // Only the bottom side is unmatched. The groups list every bottom-corner combination,
             // so only the top corners decide: both matching gives _1, top-left unmatched gives
             // _2, top-right unmatched gives _3 (or _2 with a flip under Is_Symmetry) and neither
             // matching gives _4.
             String_Add(ref Sprite_Name, str_Bottom);

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_2");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               if (Is_Symmetry == false)
               {
                  String_Add(ref Sprite_Name, "_3");
               }
               else // 대칭 적용.
               {
                  String_Add(ref Sprite_Name, "_2");
                  ScaleMultiplyX(Object, -1);
               }
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_4");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // Only the left side is unmatched, so only the right-hand corners decide: both
             // matching gives _1, top-right unmatched gives _2, bottom-right unmatched gives _3
             // and neither matching gives _4. No branch here flips Object. The mirrored form of
             // this case comes from the right-unmatched branch below, which reuses str_Left.
             String_Add(ref Sprite_Name, str_Left);

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
            {
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
            {
               String_Add(ref Sprite_Name, "_2");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_3");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_4");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
            // Only the right side is unmatched. Without Is_Symmetry this adds str_Right. With it,
            // the name reuses str_Left and Object is flipped before the corner check. The corner
            // numbers below follow the left-unmatched case seen in a mirror, so each number keeps
            // its meaning after the flip.
            if (Is_Symmetry == false)
            {
                String_Add(ref Sprite_Name, str_Right);
            }
            else // 대칭 적용.
            {
                String_Add(ref Sprite_Name, str_Left);
                ScaleMultiplyX(Object, -1);
            }

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               // Only the left-hand corners decide here: both matching gives _1, top-left
               // unmatched gives _2, bottom-left unmatched gives _3 and neither matching gives _4.
               // For example, top-left true and bottom-left false gives _3 whatever the right-hand
               // corners hold.
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_2");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_3");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false &&
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_4");
            }

         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // Top and left are unmatched. The top-left corner is never read, and of the other
             // three, only the bottom-right corner, which lies between the two matched sides,
             // decides. If it matches the result is _1, and if not it is _2.
             String_Add(ref Sprite_Name, str_Top + str_Left);

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true)
            {
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_2");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
            // Top and right are unmatched, the mirror of the previous case. Under Is_Symmetry the
            // name becomes str_Top + str_Left and Object is flipped. The corner check then reads
            // only the bottom-left corner, the mirror of the bottom-right one above, so _1 and _2
            // mean the same after the flip.
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, str_Top + str_Right);
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, str_Top + str_Left);
               ScaleMultiplyX(Object, -1);
            }

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_2");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // Bottom and left are unmatched. Only the top-right corner decides: _1 when it
             // matches and _2 when it does not. The bottom-left corner, between the two open
             // sides, is not read.
             String_Add(ref Sprite_Name, str_Bottom + str_Left);

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_2");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
            // Bottom and right are unmatched. This becomes str_Bottom + str_Left with a flip under
            // Is_Symmetry, and only the top-left corner, the mirror of the top-right corner used
            // above, picks _1 or _2.
            if (Is_Symmetry == false)
            {
               String_Add(ref Sprite_Name, str_Bottom + str_Right);
            }
            else // 대칭 적용.
            {
               String_Add(ref Sprite_Name, str_Bottom + str_Left);
               ScaleMultiplyX(Object, -1);
            }

            // __ 에서 예외 처리를 한다.
            if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_1");
            }
            else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == true ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false ||
                     ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] == false)
            {
               String_Add(ref Sprite_Name, "_2");
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // Top and bottom are both unmatched while left and right match. Neither this case nor
             // any that follow adds a corner suffix, so the name ends with these side suffixes.
             String_Add(ref Sprite_Name, str_Top + str_Bottom);
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
             // Left and right are both unmatched while top and bottom match. The pair is its own
             // left-right mirror, so there is no Is_Symmetry branch.
             String_Add(ref Sprite_Name, str_Left + str_Right);
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == true)
         {
             // Only the right side matches, so three sides are named. The mirrored case, where
             // only the left side matches, comes next.
             String_Add(ref Sprite_Name, str_Top + str_Bottom + str_Left);
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == true && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
            // Only the left side matches. Without Is_Symmetry the name ends in str_Right. With it,
            // the name uses str_Left plus a flip, the same way as the other right-named cases
            // above.
            if (Is_Symmetry == false)
            {
                String_Add(ref Sprite_Name, str_Top + str_Bottom + str_Right);
            }
            else // 대칭 적용.
            {
                String_Add(ref Sprite_Name, str_Top + str_Bottom + str_Left);
                ScaleMultiplyX(Object, -1);
            }
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == false && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == true &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
             // Only the bottom side matches. This pattern and the next one look the same after a
             // horizontal flip, so neither has an Is_Symmetry branch.
             String_Add(ref Sprite_Name, str_Top + str_Left + str_Right);
         }
         else if (ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] == true && ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] == false &&
                  ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] == false && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle] == false)
         {
             // Only the top side matches, the last of the 14 side combinations on this path. When
             // the side flags are plain booleans, exactly one of these branches runs after
             // str_Space.
             String_Add(ref Sprite_Name, str_Bottom + str_Left + str_Right);
         }
      }
    }

  /// <summary>
  /// Runs Ninebox on every slot, pairing sprite_Names[a] with _objects[a]. _objects must therefore
  /// be at least as long as sprite_Names, or the loop throws IndexOutOfRangeException. The same
  /// Is_Symmetry value is used for every slot.
  /// </summary>
  public void Ninebox_Array(Boolean Is_Symmetry = false)
  {
    // is_Same_2 and its x_ and y_ indices are read from ts.temp and are not indexed by a, so every
    // slot gets the same suffix. Under a mirrored case, each object in the loop gets its own
    // ScaleMultiplyX call.
    for (Int32 a = 0; a < ts.temp.sprite_Names.Length; a++)
    {
      Ninebox(ref ts.temp._objects[a], ref ts.temp.sprite_Names[a], Is_Symmetry);
    }
  }

  /// <summary>
  /// Computes and applies the nine-box name for one tile, entirely through slot 0 of ts.temp.
  /// Tiles, Depth, X, Y, I, J and Id are passed unchanged to Check_Same_Ninebox. Sprite_Name is the
  /// base name that Ninebox then extends with its suffixes.
  /// </summary>
  public void Assign(Tile__Manager.Tiles[,,] Tiles, Int32 Depth, Int32 X, Int32 Y, Int32 I, Int32 J, Int32 Id, string Sprite_Name, Boolean Is_Symmetry = false)
  {
    // Ninebox reads only ts.temp.is_Same_2 and its indices, so these preparation calls and
    // Check_Same_Ninebox have to run before it. Moving Ninebox above them would choose the suffix
    // from whatever ts.temp held at that moment.
    ts.Same_Container_Ninebox();
    ts.Same_Slot_Ninebox();

    // This is the only call here that receives the tile grid and coordinates. Its position after
    // the two Same_ calls and before _Set_Sprite_Name is the order Assign relies on.
    ts.Check_Same_Ninebox(Tiles, Depth, X, Y, I, J, Id);
    // Hands the base name to ts with index 0, the same index that Ninebox and _Sprite_Refresh use
    // below, so the suffix lands on this tile's name.
    ts._Set_Sprite_Name(Sprite_Name, 0);
    // Passes element 0 of both _objects and sprite_Names by ref, so the mirror flip and the suffix
    // apply to the same slot that is refreshed next. Is_Symmetry is forwarded unchanged.
    Ninebox(ref ts.temp._objects[0], ref ts.temp.sprite_Names[0], Is_Symmetry);

    // 네모 범위에 맞출 때 판별한다.
    ts._Sprite_Refresh(0);
  }
}
