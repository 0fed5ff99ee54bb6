/*
 * Picks and styles the sprites for one home wallpaper or batten tile, using only the tile's
 * integer Id and the shared Tile_Sprite__Manager in ts. _Set sends a wallpaper id to Wallpaper,
 * which sets a back sprite name and a pattern name at index 1, colors both slots from a palette
 * pair and turns or mirrors the pattern object by variant. A batten id goes to Batten, which has
 * ts compare the tile with its neighbours, picks a single, middle or end piece and applies one
 * palette color. All working state lives in ts.temp: sprites, _objects, is_Same and the side
 * indices. Group tests pass two bounding ids to MyExtension.Inside_Equal, while color tests
 * compare the id against each constant.
 */
using UnityEngine;

/// <summary>
/// Derives from MyBehaviour, through which it inherits the unqualified helpers used below:
/// Sprite_Color, AngleSet, ScaleSetX, ScaleSetY, ScaleMultiplyX and the str_Single, str_Middle and
/// str_Left values. The class keeps no per-tile state of its own. Each call reads and writes
/// ts.temp, so the result depends on the tile ts is working on when the call is made.
/// </summary>
public class Tile_Sprite__Home__Wallpaper : MyBehaviour
{
    public Manager mag;

    /// <summary>
    /// Does all of the actual work: resetting, naming, refreshing, coloring and neighbour checks.
    /// It is a public field that this class never assigns, so it has to be set elsewhere, for
    /// example in the Unity Inspector, before _Set, Wallpaper or Batten_Slot runs.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Holds the sprite names for the wallpaper back and the four pattern shapes. _Wallpaper has no
    /// Serializable attribute, so Unity does not serialize it. The instance therefore always comes
    /// from this initializer, and its names are the literals written in _Wallpaper.Sprite_Name.
    /// </summary>
    public _Wallpaper _wallpaper = new _Wallpaper();

    /// <summary>
    /// Holds the one base sprite name shared by horizontal and vertical battens. Like _wallpaper,
    /// it has no Serializable attribute and is built by this initializer, so the name is fixed in
    /// code.
    /// </summary>
    public _Batten _batten = new _Batten();

    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Wallpaper is tested before batten. An id accepted by both group tests would take this
        // branch and never reach Batten, so the two id groups must not overlap.
        if (Term_Wallpaper(Id))
        {
            Wallpaper(Id);
        }
        else if (Term_Batten(Id))
        {
            // Only the batten path gets the grid arguments. Batten hands them on unchanged to
            // ts.Check_Same_Horizontal or ts.Check_Same_Vertical.
            Batten(Tiles, Depth, X, Y, I, J, Id);
        }
        else
        {
            // Fallback for an id in neither group. The sprite is refreshed, but this class sets no
            // name, color or orientation, so whatever ts already holds for the tile stays as it
            // is.
            ts._Sprite_Refresh();
        }
    }

    /// <summary>
    /// True when Id is in any of the four wallpaper shape groups. The || chain stops at the first
    /// group that accepts the id. Wallpaper repeats these four tests in the same order to choose
    /// its shape branch, so a group added here also needs a branch there.
    /// </summary>
    public bool Term_Wallpaper(int Id)
    {
        if (Term_Wallpaper_Rhombus(Id) || Term_Wallpaper_Square_Four(Id)
            || Term_Wallpaper_Half(Id) || Term_Wallpaper_Triangle(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Group test for the rhombus pattern. Rhombus is the one shape that Wallpaper colors with the
    /// two depths swapped.
    /// </summary>
    private bool Term_Wallpaper_Rhombus(int Id)
    {
        // Membership is decided by one Inside_Equal call, bounded by this group's red._2 and black
        // ids. It therefore rests on how the id constants lie relative to those two bounds, not on
        // the exact per-color tests further down. A new color id for this group is only recognised
        // here if Inside_Equal accepts it against these bounds. The lower bound is tier _2,
        // matching the wallpaper color tests, which start at _2; batten tests start at _1.
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.rhombus.red._2,
            _Tile.id.home.wallpaper.rhombus.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same bounding form as the rhombus test, for the square_Four group. Wallpaper pairs this
    /// group with the square_Four sprite name and colors it with depth 0 first and depth 1 second.
    /// </summary>
    private bool Term_Wallpaper_Square_Four(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.square_Four.red._2,
            _Tile.id.home.wallpaper.square_Four.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Joins the four half variants (horizontal A and B, vertical A and B) into one test. Wallpaper
    /// uses it to choose the single half sprite, then tests the four variants again to decide how
    /// object 1 is turned or mirrored.
    /// </summary>
    private bool Term_Wallpaper_Half(int Id)
    {
        if (Term_Wallpaper_Horizontal_A(Id) || Term_Wallpaper_Horizontal_B(Id)
            || Term_Wallpaper_Vertical_A(Id) || Term_Wallpaper_Vertical_B(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each of the four half variant tests has its own red._2-to-black bounds, because Wallpaper
    /// treats each variant differently. Horizontal A is turned 90 degrees and mirrored on X,
    /// horizontal B is only turned, vertical A keeps the sprite's own orientation and vertical B is
    /// only mirrored on X.
    /// </summary>
    private bool Term_Wallpaper_Horizontal_A(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.horizontal.a.red._2,
            _Tile.id.home.wallpaper.horizontal.a.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Horizontal_B(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.horizontal.b.red._2,
            _Tile.id.home.wallpaper.horizontal.b.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Vertical_A(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.vertical.a.red._2,
            _Tile.id.home.wallpaper.vertical.a.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Vertical_B(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.vertical.b.red._2,
            _Tile.id.home.wallpaper.vertical.b.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Joins the triangle variants A to D. They share one sprite and differ only in how Wallpaper
    /// mirrors object 1: not at all for A, on X for B, on Y for C and on both for D.
    /// </summary>
    private bool Term_Wallpaper_Triangle(int Id)
    {
        if (Term_Wallpaper_Triangle_A(Id) || Term_Wallpaper_Triangle_B(Id)
            || Term_Wallpaper_Triangle_C(Id) || Term_Wallpaper_Triangle_D(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// As with the half tests, each triangle variant keeps its own red._2-to-black bounds. A
    /// variant is identified by which of the four calls accepts the id; B, C and D below follow the
    /// same form.
    /// </summary>
    private bool Term_Wallpaper_Triangle_A(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.triangle.a.red._2,
            _Tile.id.home.wallpaper.triangle.a.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Triangle_B(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.triangle.b.red._2,
            _Tile.id.home.wallpaper.triangle.b.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Triangle_C(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.triangle.c.red._2,
            _Tile.id.home.wallpaper.triangle.c.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Triangle_D(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.triangle.d.red._2,
            _Tile.id.home.wallpaper.triangle.d.black))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Colors two slots of ts.temp.sprites with a palette pair chosen by the id's color tier:
    /// Depth_1 gets the first color of the pair and Depth_2 the second. The chain is an else-if
    /// ladder, so only the first matching tier applies, and an id matching no tier leaves both
    /// slots uncolored by this method. Each family has tiers _2, _3 and _4, followed by white,
    /// three greys and black; there is no _1 tier for wallpaper.
    /// </summary>
    private void Wallpaper_Color(int Id, int Depth_1, int Depth_2)
    {
        if (Term_Wallpaper_Color_Red_2(Id))
        {
            // Worked example. A rhombus.red._2 id arrives with Depth_1 = 1 and Depth_2 = 0, so
            // slot 1 gets _Palette._red._1 and slot 0 gets _red._0_75. A square_Four.red._2 id
            // arrives with 0 and 1, so slot 0 gets _red._1 and slot 1 gets _red._0_75.
            Wallpaper_Color_(_Palette._red._1, _Palette._red._0_75, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Red_3(Id))
        {
            Wallpaper_Color_(_Palette._red._2, _Palette._red._1_75, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Red_4(Id))
        {
            Wallpaper_Color_(_Palette._red._3, _Palette._red._2_75, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Orange_A_2(Id))
        {
            // Pairs follow no common rule across families. For tier _2, orange A uses _1_25 with
            // _1, orange B uses _1_5 with _1 and yellow uses _1_5 with _0_5. Each tier's pair must
            // be edited in place, and changing one pair affects no other tier.
            Wallpaper_Color_(_Palette._orange.a._1_25, _Palette._orange.a._1, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Orange_A_3(Id))
        {
            Wallpaper_Color_(_Palette._orange.a._2_25, _Palette._orange.a._2, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Orange_A_4(Id))
        {
            Wallpaper_Color_(_Palette._orange.a._3_25, _Palette._orange.a._3, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Orange_B_2(Id))
        {
            Wallpaper_Color_(_Palette._orange.b._1_5, _Palette._orange.b._1, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Orange_B_3(Id))
        {
            Wallpaper_Color_(_Palette._orange.b._2_5, _Palette._orange.b._2, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Orange_B_4(Id))
        {
            Wallpaper_Color_(_Palette._orange.b._3_5, _Palette._orange.b._3_25, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Yellow_2(Id))
        {
            Wallpaper_Color_(_Palette._yellow._1_5, _Palette._yellow._0_5, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Yellow_3(Id))
        {
            Wallpaper_Color_(_Palette._yellow._2_75, _Palette._yellow._2, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Yellow_4(Id))
        {
            Wallpaper_Color_(_Palette._yellow._3_5, _Palette._yellow._3_25, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Green_A_2(Id))
        {
            Wallpaper_Color_(_Palette._green.a._1, _Palette._green.a._0_5, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Green_A_3(Id))
        {
            Wallpaper_Color_(_Palette._green.a._2, _Palette._green.a._1_75, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Green_A_4(Id))
        {
            Wallpaper_Color_(_Palette._green.a._3, _Palette._green.a._2_75, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Green_B_2(Id))
        {
            Wallpaper_Color_(_Palette._green.b._1, _Palette._green.b._0_75, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Green_B_3(Id))
        {
            Wallpaper_Color_(_Palette._green.b._2_25, _Palette._green.b._2, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Green_B_4(Id))
        {
            Wallpaper_Color_(_Palette._green.b._3_5, _Palette._green.b._3_25, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Greenblue_2(Id))
        {
            // Greenblue has a single family with no A and B split, like red and yellow. Its pairs
            // run from _0_5 with _0_25 at tier _2 to _2_75 with _2_25 at tier _4.
            Wallpaper_Color_(_Palette._greenblue._0_5, _Palette._greenblue._0_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Greenblue_3(Id))
        {
            Wallpaper_Color_(_Palette._greenblue._1_5, _Palette._greenblue._1_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Greenblue_4(Id))
        {
            Wallpaper_Color_(_Palette._greenblue._2_75, _Palette._greenblue._2_25, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Blue_A_2(Id))
        {
            Wallpaper_Color_(_Palette._blue.a._0_5, _Palette._blue.a._0_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Blue_A_3(Id))
        {
            Wallpaper_Color_(_Palette._blue.a._1_5, _Palette._blue.a._1_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Blue_A_4(Id))
        {
            Wallpaper_Color_(_Palette._blue.a._3, _Palette._blue.a._2_5, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Blue_B_2(Id))
        {
            Wallpaper_Color_(_Palette._blue.b._0_25, _Palette._blue.b._0, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Blue_B_3(Id))
        {
            Wallpaper_Color_(_Palette._blue.b._1_75, _Palette._blue.b._1_5, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Blue_B_4(Id))
        {
            Wallpaper_Color_(_Palette._blue.b._3, _Palette._blue.b._2_75, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Purple_A_2(Id))
        {
            Wallpaper_Color_(_Palette._purple.a._0_25, _Palette._purple.a._0, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Purple_A_3(Id))
        {
            Wallpaper_Color_(_Palette._purple.a._1_25, _Palette._purple.a._1, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Purple_A_4(Id))
        {
            Wallpaper_Color_(_Palette._purple.a._2_25, _Palette._purple.a._2, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Purple_B_2(Id))
        {
            Wallpaper_Color_(_Palette._purple.b._0_25, _Palette._purple.b._0, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Purple_B_3(Id))
        {
            Wallpaper_Color_(_Palette._purple.b._1_5, _Palette._purple.b._1_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Purple_B_4(Id))
        {
            Wallpaper_Color_(_Palette._purple.b._2_5, _Palette._purple.b._2_25, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Pink_A_2(Id))
        {
            Wallpaper_Color_(_Palette._pink.a._0_25, _Palette._pink.a._0, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Pink_A_3(Id))
        {
            Wallpaper_Color_(_Palette._pink.a._1_25, _Palette._pink.a._1, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Pink_A_4(Id))
        {
            Wallpaper_Color_(_Palette._pink.a._2_25, _Palette._pink.a._2, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Pink_B_2(Id))
        {
            Wallpaper_Color_(_Palette._pink.b._0_25, _Palette._pink.b._0, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Pink_B_3(Id))
        {
            Wallpaper_Color_(_Palette._pink.b._1_5, _Palette._pink.b._1_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Pink_B_4(Id))
        {
            Wallpaper_Color_(_Palette._pink.b._2_5, _Palette._pink.b._2_25, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Brown_A_2(Id))
        {
            Wallpaper_Color_(_Palette._brown.a._0_5, _Palette._brown.a._0_25, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Brown_A_3(Id))
        {
            Wallpaper_Color_(_Palette._brown.a._1_75, _Palette._brown.a._1_5, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Brown_A_4(Id))
        {
            Wallpaper_Color_(_Palette._brown.a._3, _Palette._brown.a._2_75, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_Brown_B_2(Id))
        {
            Wallpaper_Color_(_Palette._brown.b._0_25, _Palette._brown.b._0, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Brown_B_3(Id))
        {
            Wallpaper_Color_(_Palette._brown.b._2, _Palette._brown.b._1_75, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Brown_B_4(Id))
        {
            Wallpaper_Color_(_Palette._brown.b._3_25, _Palette._brown.b._2_75, Depth_1, Depth_2);
        }

        else if (Term_Wallpaper_Color_White(Id))
        {
            // White, the greys and black take their colors from _Palette._grey and _Palette.white
            // rather than from a family's tiers. For white with the square_Four ordering, slot 0
            // gets _grey._5 and slot 1 gets white. For a rhombus the two slots swap.
            Wallpaper_Color_(_Palette._grey._5, _Palette.white, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Grey_2(Id))
        {
            Wallpaper_Color_(_Palette._grey._35, _Palette._grey._30, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Grey_3(Id))
        {
            Wallpaper_Color_(_Palette._grey._55, _Palette._grey._50, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Grey_4(Id))
        {
            Wallpaper_Color_(_Palette._grey._75, _Palette._grey._70, Depth_1, Depth_2);
        }
        else if (Term_Wallpaper_Color_Black(Id))
        {
            // Black is the last test in the ladder. An id that passed Term_Wallpaper but matches
            // none of the tiers ends here with no color call. A new color id therefore needs both
            // a test method and a branch in this ladder.
            Wallpaper_Color_(_Palette._grey._90, _Palette._grey._85, Depth_1, Depth_2);
        }
    }
    /// <summary>
    /// Writes the chosen pair into ts.temp.sprites, slot Depth_1 before slot Depth_2. If the two
    /// indices were ever equal, the second color would be the one left. The callers in Wallpaper
    /// pass 0 and 1 in one order or the other.
    /// </summary>
    private void Wallpaper_Color_(Color Color_1, Color Color_2, int Depth_1, int Depth_2)
    {
        // The element is passed by ref, so Sprite_Color acts on the slot held in ts.temp.sprites
        // itself rather than on a local variable. This needs sprites to expose its elements as
        // variables, as an array does.
        Sprite_Color(ref ts.temp.sprites[Depth_1], Color_1);
        Sprite_Color(ref ts.temp.sprites[Depth_2], Color_2);
    }
    /// <summary>
    /// One color-tier test. It compares Id with the red._2 constant of each of the ten wallpaper
    /// groups: rhombus, square_Four, the four halves and the four triangles. These tests use exact
    /// equality, so every tier method must list all ten groups. A group added to Term_Wallpaper but
    /// left out of these lists gets its shape and sprite but no color. The tier methods below
    /// repeat this form.
    /// </summary>
    private bool Term_Wallpaper_Color_Red_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.red._2
            || Id == _Tile.id.home.wallpaper.square_Four.red._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.red._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.red._2
            || Id == _Tile.id.home.wallpaper.vertical.a.red._2
            || Id == _Tile.id.home.wallpaper.vertical.b.red._2
            || Id == _Tile.id.home.wallpaper.triangle.a.red._2 || Id == _Tile.id.home.wallpaper.triangle.b.red._2
            || Id == _Tile.id.home.wallpaper.triangle.c.red._2 || Id == _Tile.id.home.wallpaper.triangle.d.red._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Red_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.red._3
            || Id == _Tile.id.home.wallpaper.square_Four.red._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.red._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.red._3
            || Id == _Tile.id.home.wallpaper.vertical.a.red._3
            || Id == _Tile.id.home.wallpaper.vertical.b.red._3
            || Id == _Tile.id.home.wallpaper.triangle.a.red._3 || Id == _Tile.id.home.wallpaper.triangle.b.red._3
            || Id == _Tile.id.home.wallpaper.triangle.c.red._3 || Id == _Tile.id.home.wallpaper.triangle.d.red._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Red_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.red._4
            || Id == _Tile.id.home.wallpaper.square_Four.red._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.red._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.red._4
            || Id == _Tile.id.home.wallpaper.vertical.a.red._4
            || Id == _Tile.id.home.wallpaper.vertical.b.red._4
            || Id == _Tile.id.home.wallpaper.triangle.a.red._4 || Id == _Tile.id.home.wallpaper.triangle.b.red._4
            || Id == _Tile.id.home.wallpaper.triangle.c.red._4 || Id == _Tile.id.home.wallpaper.triangle.d.red._4)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Orange, green, blue, purple, pink and brown each have separate A and B test sets, such as
    /// orange_A and orange_B, with three tiers apiece. Red, yellow and greenblue have a single set
    /// each.
    /// </summary>
    private bool Term_Wallpaper_Color_Orange_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.orange_A._2
            || Id == _Tile.id.home.wallpaper.square_Four.orange_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.orange_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.orange_A._2
            || Id == _Tile.id.home.wallpaper.vertical.a.orange_A._2
            || Id == _Tile.id.home.wallpaper.vertical.b.orange_A._2
            || Id == _Tile.id.home.wallpaper.triangle.a.orange_A._2 || Id == _Tile.id.home.wallpaper.triangle.b.orange_A._2
            || Id == _Tile.id.home.wallpaper.triangle.c.orange_A._2 || Id == _Tile.id.home.wallpaper.triangle.d.orange_A._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Orange_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.orange_A._3
            || Id == _Tile.id.home.wallpaper.square_Four.orange_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.orange_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.orange_A._3
            || Id == _Tile.id.home.wallpaper.vertical.a.orange_A._3
            || Id == _Tile.id.home.wallpaper.vertical.b.orange_A._3
            || Id == _Tile.id.home.wallpaper.triangle.a.orange_A._3 || Id == _Tile.id.home.wallpaper.triangle.b.orange_A._3
            || Id == _Tile.id.home.wallpaper.triangle.c.orange_A._3 || Id == _Tile.id.home.wallpaper.triangle.d.orange_A._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Orange_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.orange_A._4
            || Id == _Tile.id.home.wallpaper.square_Four.orange_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.orange_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.orange_A._4
            || Id == _Tile.id.home.wallpaper.vertical.a.orange_A._4
            || Id == _Tile.id.home.wallpaper.vertical.b.orange_A._4
            || Id == _Tile.id.home.wallpaper.triangle.a.orange_A._4 || Id == _Tile.id.home.wallpaper.triangle.b.orange_A._4
            || Id == _Tile.id.home.wallpaper.triangle.c.orange_A._4 || Id == _Tile.id.home.wallpaper.triangle.d.orange_A._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Orange_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.orange_B._2
            || Id == _Tile.id.home.wallpaper.square_Four.orange_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.orange_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.orange_B._2
            || Id == _Tile.id.home.wallpaper.vertical.a.orange_B._2
            || Id == _Tile.id.home.wallpaper.vertical.b.orange_B._2
            || Id == _Tile.id.home.wallpaper.triangle.a.orange_B._2 || Id == _Tile.id.home.wallpaper.triangle.b.orange_B._2
            || Id == _Tile.id.home.wallpaper.triangle.c.orange_B._2 || Id == _Tile.id.home.wallpaper.triangle.d.orange_B._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Orange_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.orange_B._3
            || Id == _Tile.id.home.wallpaper.square_Four.orange_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.orange_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.orange_B._3
            || Id == _Tile.id.home.wallpaper.vertical.a.orange_B._3
            || Id == _Tile.id.home.wallpaper.vertical.b.orange_B._3
            || Id == _Tile.id.home.wallpaper.triangle.a.orange_B._3 || Id == _Tile.id.home.wallpaper.triangle.b.orange_B._3
            || Id == _Tile.id.home.wallpaper.triangle.c.orange_B._3 || Id == _Tile.id.home.wallpaper.triangle.d.orange_B._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Orange_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.orange_B._4
            || Id == _Tile.id.home.wallpaper.square_Four.orange_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.orange_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.orange_B._4
            || Id == _Tile.id.home.wallpaper.vertical.a.orange_B._4
            || Id == _Tile.id.home.wallpaper.vertical.b.orange_B._4
            || Id == _Tile.id.home.wallpaper.triangle.a.orange_B._4 || Id == _Tile.id.home.wallpaper.triangle.b.orange_B._4
            || Id == _Tile.id.home.wallpaper.triangle.c.orange_B._4 || Id == _Tile.id.home.wallpaper.triangle.d.orange_B._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Yellow_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.yellow._2
            || Id == _Tile.id.home.wallpaper.square_Four.yellow._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.yellow._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.yellow._2
            || Id == _Tile.id.home.wallpaper.vertical.a.yellow._2
            || Id == _Tile.id.home.wallpaper.vertical.b.yellow._2
            || Id == _Tile.id.home.wallpaper.triangle.a.yellow._2 || Id == _Tile.id.home.wallpaper.triangle.b.yellow._2
            || Id == _Tile.id.home.wallpaper.triangle.c.yellow._2 || Id == _Tile.id.home.wallpaper.triangle.d.yellow._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Yellow_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.yellow._3
            || Id == _Tile.id.home.wallpaper.square_Four.yellow._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.yellow._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.yellow._3
            || Id == _Tile.id.home.wallpaper.vertical.a.yellow._3
            || Id == _Tile.id.home.wallpaper.vertical.b.yellow._3
            || Id == _Tile.id.home.wallpaper.triangle.a.yellow._3 || Id == _Tile.id.home.wallpaper.triangle.b.yellow._3
            || Id == _Tile.id.home.wallpaper.triangle.c.yellow._3 || Id == _Tile.id.home.wallpaper.triangle.d.yellow._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Yellow_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.yellow._4
            || Id == _Tile.id.home.wallpaper.square_Four.yellow._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.yellow._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.yellow._4
            || Id == _Tile.id.home.wallpaper.vertical.a.yellow._4
            || Id == _Tile.id.home.wallpaper.vertical.b.yellow._4
            || Id == _Tile.id.home.wallpaper.triangle.a.yellow._4 || Id == _Tile.id.home.wallpaper.triangle.b.yellow._4
            || Id == _Tile.id.home.wallpaper.triangle.c.yellow._4 || Id == _Tile.id.home.wallpaper.triangle.d.yellow._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Green_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.green_A._2
            || Id == _Tile.id.home.wallpaper.square_Four.green_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.green_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.green_A._2
            || Id == _Tile.id.home.wallpaper.vertical.a.green_A._2
            || Id == _Tile.id.home.wallpaper.vertical.b.green_A._2
            || Id == _Tile.id.home.wallpaper.triangle.a.green_A._2 || Id == _Tile.id.home.wallpaper.triangle.b.green_A._2
            || Id == _Tile.id.home.wallpaper.triangle.c.green_A._2 || Id == _Tile.id.home.wallpaper.triangle.d.green_A._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Green_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.green_A._3
            || Id == _Tile.id.home.wallpaper.square_Four.green_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.green_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.green_A._3
            || Id == _Tile.id.home.wallpaper.vertical.a.green_A._3
            || Id == _Tile.id.home.wallpaper.vertical.b.green_A._3
            || Id == _Tile.id.home.wallpaper.triangle.a.green_A._3 || Id == _Tile.id.home.wallpaper.triangle.b.green_A._3
            || Id == _Tile.id.home.wallpaper.triangle.c.green_A._3 || Id == _Tile.id.home.wallpaper.triangle.d.green_A._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Green_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.green_A._4
            || Id == _Tile.id.home.wallpaper.square_Four.green_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.green_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.green_A._4
            || Id == _Tile.id.home.wallpaper.vertical.a.green_A._4
            || Id == _Tile.id.home.wallpaper.vertical.b.green_A._4
            || Id == _Tile.id.home.wallpaper.triangle.a.green_A._4 || Id == _Tile.id.home.wallpaper.triangle.b.green_A._4
            || Id == _Tile.id.home.wallpaper.triangle.c.green_A._4 || Id == _Tile.id.home.wallpaper.triangle.d.green_A._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Green_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.green_B._2
            || Id == _Tile.id.home.wallpaper.square_Four.green_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.green_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.green_B._2
            || Id == _Tile.id.home.wallpaper.vertical.a.green_B._2
            || Id == _Tile.id.home.wallpaper.vertical.b.green_B._2
            || Id == _Tile.id.home.wallpaper.triangle.a.green_B._2 || Id == _Tile.id.home.wallpaper.triangle.b.green_B._2
            || Id == _Tile.id.home.wallpaper.triangle.c.green_B._2 || Id == _Tile.id.home.wallpaper.triangle.d.green_B._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Green_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.green_B._3
            || Id == _Tile.id.home.wallpaper.square_Four.green_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.green_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.green_B._3
            || Id == _Tile.id.home.wallpaper.vertical.a.green_B._3
            || Id == _Tile.id.home.wallpaper.vertical.b.green_B._3
            || Id == _Tile.id.home.wallpaper.triangle.a.green_B._3 || Id == _Tile.id.home.wallpaper.triangle.b.green_B._3
            || Id == _Tile.id.home.wallpaper.triangle.c.green_B._3 || Id == _Tile.id.home.wallpaper.triangle.d.green_B._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Green_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.green_B._4
            || Id == _Tile.id.home.wallpaper.square_Four.green_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.green_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.green_B._4
            || Id == _Tile.id.home.wallpaper.vertical.a.green_B._4
            || Id == _Tile.id.home.wallpaper.vertical.b.green_B._4
            || Id == _Tile.id.home.wallpaper.triangle.a.green_B._4 || Id == _Tile.id.home.wallpaper.triangle.b.green_B._4
            || Id == _Tile.id.home.wallpaper.triangle.c.green_B._4 || Id == _Tile.id.home.wallpaper.triangle.d.green_B._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Greenblue_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.greenblue._2
            || Id == _Tile.id.home.wallpaper.square_Four.greenblue._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.greenblue._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.greenblue._2
            || Id == _Tile.id.home.wallpaper.vertical.a.greenblue._2
            || Id == _Tile.id.home.wallpaper.vertical.b.greenblue._2
            || Id == _Tile.id.home.wallpaper.triangle.a.greenblue._2 || Id == _Tile.id.home.wallpaper.triangle.b.greenblue._2
            || Id == _Tile.id.home.wallpaper.triangle.c.greenblue._2 || Id == _Tile.id.home.wallpaper.triangle.d.greenblue._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Greenblue_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.greenblue._3
            || Id == _Tile.id.home.wallpaper.square_Four.greenblue._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.greenblue._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.greenblue._3
            || Id == _Tile.id.home.wallpaper.vertical.a.greenblue._3
            || Id == _Tile.id.home.wallpaper.vertical.b.greenblue._3
            || Id == _Tile.id.home.wallpaper.triangle.a.greenblue._3 || Id == _Tile.id.home.wallpaper.triangle.b.greenblue._3
            || Id == _Tile.id.home.wallpaper.triangle.c.greenblue._3 || Id == _Tile.id.home.wallpaper.triangle.d.greenblue._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Greenblue_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.greenblue._4
            || Id == _Tile.id.home.wallpaper.square_Four.greenblue._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.greenblue._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.greenblue._4
            || Id == _Tile.id.home.wallpaper.vertical.a.greenblue._4
            || Id == _Tile.id.home.wallpaper.vertical.b.greenblue._4
            || Id == _Tile.id.home.wallpaper.triangle.a.greenblue._4 || Id == _Tile.id.home.wallpaper.triangle.b.greenblue._4
            || Id == _Tile.id.home.wallpaper.triangle.c.greenblue._4 || Id == _Tile.id.home.wallpaper.triangle.d.greenblue._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Blue_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.blue_A._2
            || Id == _Tile.id.home.wallpaper.square_Four.blue_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.blue_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.blue_A._2
            || Id == _Tile.id.home.wallpaper.vertical.a.blue_A._2
            || Id == _Tile.id.home.wallpaper.vertical.b.blue_A._2
            || Id == _Tile.id.home.wallpaper.triangle.a.blue_A._2 || Id == _Tile.id.home.wallpaper.triangle.b.blue_A._2
            || Id == _Tile.id.home.wallpaper.triangle.c.blue_A._2 || Id == _Tile.id.home.wallpaper.triangle.d.blue_A._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Blue_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.blue_A._3
            || Id == _Tile.id.home.wallpaper.square_Four.blue_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.blue_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.blue_A._3
            || Id == _Tile.id.home.wallpaper.vertical.a.blue_A._3
            || Id == _Tile.id.home.wallpaper.vertical.b.blue_A._3
            || Id == _Tile.id.home.wallpaper.triangle.a.blue_A._3 || Id == _Tile.id.home.wallpaper.triangle.b.blue_A._3
            || Id == _Tile.id.home.wallpaper.triangle.c.blue_A._3 || Id == _Tile.id.home.wallpaper.triangle.d.blue_A._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Blue_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.blue_A._4
            || Id == _Tile.id.home.wallpaper.square_Four.blue_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.blue_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.blue_A._4
            || Id == _Tile.id.home.wallpaper.vertical.a.blue_A._4
            || Id == _Tile.id.home.wallpaper.vertical.b.blue_A._4
            || Id == _Tile.id.home.wallpaper.triangle.a.blue_A._4 || Id == _Tile.id.home.wallpaper.triangle.b.blue_A._4
            || Id == _Tile.id.home.wallpaper.triangle.c.blue_A._4 || Id == _Tile.id.home.wallpaper.triangle.d.blue_A._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Blue_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.blue_B._2
            || Id == _Tile.id.home.wallpaper.square_Four.blue_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.blue_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.blue_B._2
            || Id == _Tile.id.home.wallpaper.vertical.a.blue_B._2
            || Id == _Tile.id.home.wallpaper.vertical.b.blue_B._2
            || Id == _Tile.id.home.wallpaper.triangle.a.blue_B._2 || Id == _Tile.id.home.wallpaper.triangle.b.blue_B._2
            || Id == _Tile.id.home.wallpaper.triangle.c.blue_B._2 || Id == _Tile.id.home.wallpaper.triangle.d.blue_B._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Blue_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.blue_B._3
            || Id == _Tile.id.home.wallpaper.square_Four.blue_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.blue_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.blue_B._3
            || Id == _Tile.id.home.wallpaper.vertical.a.blue_B._3
            || Id == _Tile.id.home.wallpaper.vertical.b.blue_B._3
            || Id == _Tile.id.home.wallpaper.triangle.a.blue_B._3 || Id == _Tile.id.home.wallpaper.triangle.b.blue_B._3
            || Id == _Tile.id.home.wallpaper.triangle.c.blue_B._3 || Id == _Tile.id.home.wallpaper.triangle.d.blue_B._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Blue_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.blue_B._4
            || Id == _Tile.id.home.wallpaper.square_Four.blue_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.blue_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.blue_B._4
            || Id == _Tile.id.home.wallpaper.vertical.a.blue_B._4
            || Id == _Tile.id.home.wallpaper.vertical.b.blue_B._4
            || Id == _Tile.id.home.wallpaper.triangle.a.blue_B._4 || Id == _Tile.id.home.wallpaper.triangle.b.blue_B._4
            || Id == _Tile.id.home.wallpaper.triangle.c.blue_B._4 || Id == _Tile.id.home.wallpaper.triangle.d.blue_B._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Purple_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.purple_A._2
            || Id == _Tile.id.home.wallpaper.square_Four.purple_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.purple_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.purple_A._2
            || Id == _Tile.id.home.wallpaper.vertical.a.purple_A._2
            || Id == _Tile.id.home.wallpaper.vertical.b.purple_A._2
            || Id == _Tile.id.home.wallpaper.triangle.a.purple_A._2 || Id == _Tile.id.home.wallpaper.triangle.b.purple_A._2
            || Id == _Tile.id.home.wallpaper.triangle.c.purple_A._2 || Id == _Tile.id.home.wallpaper.triangle.d.purple_A._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Purple_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.purple_A._3
            || Id == _Tile.id.home.wallpaper.square_Four.purple_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.purple_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.purple_A._3
            || Id == _Tile.id.home.wallpaper.vertical.a.purple_A._3
            || Id == _Tile.id.home.wallpaper.vertical.b.purple_A._3
            || Id == _Tile.id.home.wallpaper.triangle.a.purple_A._3 || Id == _Tile.id.home.wallpaper.triangle.b.purple_A._3
            || Id == _Tile.id.home.wallpaper.triangle.c.purple_A._3 || Id == _Tile.id.home.wallpaper.triangle.d.purple_A._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Purple_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.purple_A._4
            || Id == _Tile.id.home.wallpaper.square_Four.purple_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.purple_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.purple_A._4
            || Id == _Tile.id.home.wallpaper.vertical.a.purple_A._4
            || Id == _Tile.id.home.wallpaper.vertical.b.purple_A._4
            || Id == _Tile.id.home.wallpaper.triangle.a.purple_A._4 || Id == _Tile.id.home.wallpaper.triangle.b.purple_A._4
            || Id == _Tile.id.home.wallpaper.triangle.c.purple_A._4 || Id == _Tile.id.home.wallpaper.triangle.d.purple_A._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Purple_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.purple_B._2
            || Id == _Tile.id.home.wallpaper.square_Four.purple_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.purple_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.purple_B._2
            || Id == _Tile.id.home.wallpaper.vertical.a.purple_B._2
            || Id == _Tile.id.home.wallpaper.vertical.b.purple_B._2
            || Id == _Tile.id.home.wallpaper.triangle.a.purple_B._2 || Id == _Tile.id.home.wallpaper.triangle.b.purple_B._2
            || Id == _Tile.id.home.wallpaper.triangle.c.purple_B._2 || Id == _Tile.id.home.wallpaper.triangle.d.purple_B._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Purple_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.purple_B._3
            || Id == _Tile.id.home.wallpaper.square_Four.purple_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.purple_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.purple_B._3
            || Id == _Tile.id.home.wallpaper.vertical.a.purple_B._3
            || Id == _Tile.id.home.wallpaper.vertical.b.purple_B._3
            || Id == _Tile.id.home.wallpaper.triangle.a.purple_B._3 || Id == _Tile.id.home.wallpaper.triangle.b.purple_B._3
            || Id == _Tile.id.home.wallpaper.triangle.c.purple_B._3 || Id == _Tile.id.home.wallpaper.triangle.d.purple_B._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Purple_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.purple_B._4
            || Id == _Tile.id.home.wallpaper.square_Four.purple_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.purple_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.purple_B._4
            || Id == _Tile.id.home.wallpaper.vertical.a.purple_B._4
            || Id == _Tile.id.home.wallpaper.vertical.b.purple_B._4
            || Id == _Tile.id.home.wallpaper.triangle.a.purple_B._4 || Id == _Tile.id.home.wallpaper.triangle.b.purple_B._4
            || Id == _Tile.id.home.wallpaper.triangle.c.purple_B._4 || Id == _Tile.id.home.wallpaper.triangle.d.purple_B._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Pink_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.pink_A._2
            || Id == _Tile.id.home.wallpaper.square_Four.pink_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.pink_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.pink_A._2
            || Id == _Tile.id.home.wallpaper.vertical.a.pink_A._2
            || Id == _Tile.id.home.wallpaper.vertical.b.pink_A._2
            || Id == _Tile.id.home.wallpaper.triangle.a.pink_A._2 || Id == _Tile.id.home.wallpaper.triangle.b.pink_A._2
            || Id == _Tile.id.home.wallpaper.triangle.c.pink_A._2 || Id == _Tile.id.home.wallpaper.triangle.d.pink_A._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Pink_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.pink_A._3
            || Id == _Tile.id.home.wallpaper.square_Four.pink_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.pink_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.pink_A._3
            || Id == _Tile.id.home.wallpaper.vertical.a.pink_A._3
            || Id == _Tile.id.home.wallpaper.vertical.b.pink_A._3
            || Id == _Tile.id.home.wallpaper.triangle.a.pink_A._3 || Id == _Tile.id.home.wallpaper.triangle.b.pink_A._3
            || Id == _Tile.id.home.wallpaper.triangle.c.pink_A._3 || Id == _Tile.id.home.wallpaper.triangle.d.pink_A._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Pink_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.pink_A._4
            || Id == _Tile.id.home.wallpaper.square_Four.pink_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.pink_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.pink_A._4
            || Id == _Tile.id.home.wallpaper.vertical.a.pink_A._4
            || Id == _Tile.id.home.wallpaper.vertical.b.pink_A._4
            || Id == _Tile.id.home.wallpaper.triangle.a.pink_A._4 || Id == _Tile.id.home.wallpaper.triangle.b.pink_A._4
            || Id == _Tile.id.home.wallpaper.triangle.c.pink_A._4 || Id == _Tile.id.home.wallpaper.triangle.d.pink_A._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Pink_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.pink_B._2
            || Id == _Tile.id.home.wallpaper.square_Four.pink_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.pink_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.pink_B._2
            || Id == _Tile.id.home.wallpaper.vertical.a.pink_B._2
            || Id == _Tile.id.home.wallpaper.vertical.b.pink_B._2
            || Id == _Tile.id.home.wallpaper.triangle.a.pink_B._2 || Id == _Tile.id.home.wallpaper.triangle.b.pink_B._2
            || Id == _Tile.id.home.wallpaper.triangle.c.pink_B._2 || Id == _Tile.id.home.wallpaper.triangle.d.pink_B._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Pink_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.pink_B._3
            || Id == _Tile.id.home.wallpaper.square_Four.pink_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.pink_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.pink_B._3
            || Id == _Tile.id.home.wallpaper.vertical.a.pink_B._3
            || Id == _Tile.id.home.wallpaper.vertical.b.pink_B._3
            || Id == _Tile.id.home.wallpaper.triangle.a.pink_B._3 || Id == _Tile.id.home.wallpaper.triangle.b.pink_B._3
            || Id == _Tile.id.home.wallpaper.triangle.c.pink_B._3 || Id == _Tile.id.home.wallpaper.triangle.d.pink_B._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Pink_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.pink_B._4
            || Id == _Tile.id.home.wallpaper.square_Four.pink_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.pink_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.pink_B._4
            || Id == _Tile.id.home.wallpaper.vertical.a.pink_B._4
            || Id == _Tile.id.home.wallpaper.vertical.b.pink_B._4
            || Id == _Tile.id.home.wallpaper.triangle.a.pink_B._4 || Id == _Tile.id.home.wallpaper.triangle.b.pink_B._4
            || Id == _Tile.id.home.wallpaper.triangle.c.pink_B._4 || Id == _Tile.id.home.wallpaper.triangle.d.pink_B._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Brown_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.brown_A._2
            || Id == _Tile.id.home.wallpaper.square_Four.brown_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.brown_A._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.brown_A._2
            || Id == _Tile.id.home.wallpaper.vertical.a.brown_A._2
            || Id == _Tile.id.home.wallpaper.vertical.b.brown_A._2
            || Id == _Tile.id.home.wallpaper.triangle.a.brown_A._2 || Id == _Tile.id.home.wallpaper.triangle.b.brown_A._2
            || Id == _Tile.id.home.wallpaper.triangle.c.brown_A._2 || Id == _Tile.id.home.wallpaper.triangle.d.brown_A._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Brown_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.brown_A._3
            || Id == _Tile.id.home.wallpaper.square_Four.brown_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.brown_A._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.brown_A._3
            || Id == _Tile.id.home.wallpaper.vertical.a.brown_A._3
            || Id == _Tile.id.home.wallpaper.vertical.b.brown_A._3
            || Id == _Tile.id.home.wallpaper.triangle.a.brown_A._3 || Id == _Tile.id.home.wallpaper.triangle.b.brown_A._3
            || Id == _Tile.id.home.wallpaper.triangle.c.brown_A._3 || Id == _Tile.id.home.wallpaper.triangle.d.brown_A._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Brown_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.brown_A._4
            || Id == _Tile.id.home.wallpaper.square_Four.brown_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.brown_A._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.brown_A._4
            || Id == _Tile.id.home.wallpaper.vertical.a.brown_A._4
            || Id == _Tile.id.home.wallpaper.vertical.b.brown_A._4
            || Id == _Tile.id.home.wallpaper.triangle.a.brown_A._4 || Id == _Tile.id.home.wallpaper.triangle.b.brown_A._4
            || Id == _Tile.id.home.wallpaper.triangle.c.brown_A._4 || Id == _Tile.id.home.wallpaper.triangle.d.brown_A._4)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Brown_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.brown_B._2
            || Id == _Tile.id.home.wallpaper.square_Four.brown_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.brown_B._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.brown_B._2
            || Id == _Tile.id.home.wallpaper.vertical.a.brown_B._2
            || Id == _Tile.id.home.wallpaper.vertical.b.brown_B._2
            || Id == _Tile.id.home.wallpaper.triangle.a.brown_B._2 || Id == _Tile.id.home.wallpaper.triangle.b.brown_B._2
            || Id == _Tile.id.home.wallpaper.triangle.c.brown_B._2 || Id == _Tile.id.home.wallpaper.triangle.d.brown_B._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Brown_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.brown_B._3
            || Id == _Tile.id.home.wallpaper.square_Four.brown_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.brown_B._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.brown_B._3
            || Id == _Tile.id.home.wallpaper.vertical.a.brown_B._3
            || Id == _Tile.id.home.wallpaper.vertical.b.brown_B._3
            || Id == _Tile.id.home.wallpaper.triangle.a.brown_B._3 || Id == _Tile.id.home.wallpaper.triangle.b.brown_B._3
            || Id == _Tile.id.home.wallpaper.triangle.c.brown_B._3 || Id == _Tile.id.home.wallpaper.triangle.d.brown_B._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Brown_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.brown_B._4
            || Id == _Tile.id.home.wallpaper.square_Four.brown_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.brown_B._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.brown_B._4
            || Id == _Tile.id.home.wallpaper.vertical.a.brown_B._4
            || Id == _Tile.id.home.wallpaper.vertical.b.brown_B._4
            || Id == _Tile.id.home.wallpaper.triangle.a.brown_B._4 || Id == _Tile.id.home.wallpaper.triangle.b.brown_B._4
            || Id == _Tile.id.home.wallpaper.triangle.c.brown_B._4 || Id == _Tile.id.home.wallpaper.triangle.d.brown_B._4)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// White, like black, is a single constant per group rather than a tiered member, so it is
    /// compared as rhombus.white, square_Four.white and so on. Grey, by contrast, is tiered with
    /// _2, _3 and _4.
    /// </summary>
    private bool Term_Wallpaper_Color_White(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.white
            || Id == _Tile.id.home.wallpaper.square_Four.white
            || Id == _Tile.id.home.wallpaper.horizontal.a.white
            || Id == _Tile.id.home.wallpaper.horizontal.b.white
            || Id == _Tile.id.home.wallpaper.vertical.a.white
            || Id == _Tile.id.home.wallpaper.vertical.b.white
            || Id == _Tile.id.home.wallpaper.triangle.a.white || Id == _Tile.id.home.wallpaper.triangle.b.white
            || Id == _Tile.id.home.wallpaper.triangle.c.white || Id == _Tile.id.home.wallpaper.triangle.d.white)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Grey_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.grey._2
            || Id == _Tile.id.home.wallpaper.square_Four.grey._2
            || Id == _Tile.id.home.wallpaper.horizontal.a.grey._2
            || Id == _Tile.id.home.wallpaper.horizontal.b.grey._2
            || Id == _Tile.id.home.wallpaper.vertical.a.grey._2
            || Id == _Tile.id.home.wallpaper.vertical.b.grey._2
            || Id == _Tile.id.home.wallpaper.triangle.a.grey._2 || Id == _Tile.id.home.wallpaper.triangle.b.grey._2
            || Id == _Tile.id.home.wallpaper.triangle.c.grey._2 || Id == _Tile.id.home.wallpaper.triangle.d.grey._2)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Grey_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.grey._3
            || Id == _Tile.id.home.wallpaper.square_Four.grey._3
            || Id == _Tile.id.home.wallpaper.horizontal.a.grey._3
            || Id == _Tile.id.home.wallpaper.horizontal.b.grey._3
            || Id == _Tile.id.home.wallpaper.vertical.a.grey._3
            || Id == _Tile.id.home.wallpaper.vertical.b.grey._3
            || Id == _Tile.id.home.wallpaper.triangle.a.grey._3 || Id == _Tile.id.home.wallpaper.triangle.b.grey._3
            || Id == _Tile.id.home.wallpaper.triangle.c.grey._3 || Id == _Tile.id.home.wallpaper.triangle.d.grey._3)
        {
            return true;
        }
        return false;
    }
    private bool Term_Wallpaper_Color_Grey_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.grey._4
            || Id == _Tile.id.home.wallpaper.square_Four.grey._4
            || Id == _Tile.id.home.wallpaper.horizontal.a.grey._4
            || Id == _Tile.id.home.wallpaper.horizontal.b.grey._4
            || Id == _Tile.id.home.wallpaper.vertical.a.grey._4
            || Id == _Tile.id.home.wallpaper.vertical.b.grey._4
            || Id == _Tile.id.home.wallpaper.triangle.a.grey._4 || Id == _Tile.id.home.wallpaper.triangle.b.grey._4
            || Id == _Tile.id.home.wallpaper.triangle.c.grey._4 || Id == _Tile.id.home.wallpaper.triangle.d.grey._4)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each group's black id is also the upper bound that the group tests pass to Inside_Equal.
    /// This exact test and the group bounds therefore share constants, and moving a group's black
    /// id affects both.
    /// </summary>
    private bool Term_Wallpaper_Color_Black(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.rhombus.black
            || Id == _Tile.id.home.wallpaper.square_Four.black
            || Id == _Tile.id.home.wallpaper.horizontal.a.black
            || Id == _Tile.id.home.wallpaper.horizontal.b.black
            || Id == _Tile.id.home.wallpaper.vertical.a.black
            || Id == _Tile.id.home.wallpaper.vertical.b.black
            || Id == _Tile.id.home.wallpaper.triangle.a.black || Id == _Tile.id.home.wallpaper.triangle.b.black
            || Id == _Tile.id.home.wallpaper.triangle.c.black || Id == _Tile.id.home.wallpaper.triangle.d.black)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds a two-slot wallpaper tile for Id. It resets ts, sets the back name, then runs a shape
    /// branch that sets the pattern name at index 1, refreshes, colors both slots and, for half and
    /// triangle variants, turns or mirrors object 1. If Id is in none of the four groups, only the
    /// reset and back-name steps run, with no refresh and no color.
    /// </summary>
    public void Wallpaper(int Id)
    {
        // The reset runs first and is given 2. Every later name, sprite and object access in this
        // method uses index 0 or 1.
        ts.Tile_Reset_Multi(Id, 2);
        // The back name is set through the overload without an index. Each shape branch below then
        // sets its own name at index 1.
        ts._Set_Sprite_Name(_wallpaper.sprite_Name.back);
        if (Term_Wallpaper_Rhombus(Id))
        {
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.rhombus, 1);
            ts._Sprites_Refresh();
            // Rhombus is the only shape colored with the depths swapped. Slot 1, which carries the
            // rhombus name, takes the first color of the pair and slot 0 the second. In every
            // branch, coloring follows _Sprites_Refresh; keep that order when adding a shape.
            Wallpaper_Color(Id, 1, 0);
        }
        else if (Term_Wallpaper_Square_Four(Id))
        {
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.square_Four, 1);
            ts._Sprites_Refresh();
            // square_Four passes 0 and then 1. Slot 0 therefore takes the first color of the pair,
            // and slot 1, which carries the square_Four name, takes the second.
            Wallpaper_Color(Id, 0, 1);
        }
        else if (Term_Wallpaper_Half(Id))
        {
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.half, 1);
            ts._Sprites_Refresh();
            // Half variants are colored the same way as square_Four before any transform is
            // applied. The turn or mirror below then changes only object 1.
            Wallpaper_Color(Id, 0, 1);
            // All half variants share one sprite and differ only in object 1's transform.
            // Horizontal A is turned 90 degrees and mirrored on X; horizontal B, below, is only
            // turned. Turning a vertical sprite by 90 degrees is how the horizontal versions are
            // produced.
            if (Term_Wallpaper_Horizontal_A(Id))
            {
                AngleSet(ts.temp._objects[1], 90f);
                ScaleSetX(ts.temp._objects[1], -1f);
            }
            else if (Term_Wallpaper_Horizontal_B(Id))
            {
                // Horizontal B keeps the 90 degree turn but not the X mirror. It is therefore
                // horizontal A without the flip.
                AngleSet(ts.temp._objects[1], 90f);
            }
            else if (Term_Wallpaper_Vertical_A(Id))
            {
            }
            else if (Term_Wallpaper_Vertical_B(Id))
            {
                // Vertical B mirrors object 1 on X. Vertical A's branch is empty, so vertical A is
                // the half sprite exactly as drawn.
                ScaleSetX(ts.temp._objects[1], -1f);
            }
        }
        else if (Term_Wallpaper_Triangle(Id))
        {
            // One triangle sprite serves all four variants, colored 0 then 1 like square_Four and
            // half. The variant then decides how object 1 is mirrored.
            ts._Set_Sprite_Name(_wallpaper.sprite_Name.triangle, 1);
            ts._Sprites_Refresh();
            Wallpaper_Color(Id, 0, 1);
            // Triangle A is drawn as the sprite stands, so its branch is empty. B mirrors on X, C
            // mirrors on Y and D does both, so the four variants cover every combination of the
            // two flips, starting from A.
            if (Term_Wallpaper_Triangle_A(Id))
            {
            }
            else if (Term_Wallpaper_Triangle_B(Id))
            {
                ScaleSetX(ts.temp._objects[1], -1f);
            }
            else if (Term_Wallpaper_Triangle_C(Id))
            {
                ScaleSetY(ts.temp._objects[1], -1f);
            }
            else if (Term_Wallpaper_Triangle_D(Id))
            {
                // D applies both B's X call and C's Y call to the same object 1.
                ScaleSetX(ts.temp._objects[1], -1f);
                ScaleSetY(ts.temp._objects[1], -1f);
            }
        }
    }
    /// <summary>
    /// True for any horizontal or vertical batten id. _Set checks it only after Term_Wallpaper has
    /// failed. Batten relies on it having passed, so exactly one of Batten's two neighbour checks
    /// runs.
    /// </summary>
    public bool Term_Batten(int Id)
    {
        if (Term_Batten_Horizontal(Id) || Term_Batten_Vertical(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Batten bounds start at red._1, matching the _1 tier that the batten color tests have, and
    /// end at black as the wallpaper bounds do. Unlike the wallpaper tests, these are public.
    /// Batten_Set uses this one to choose between the x and y neighbour flags.
    /// </summary>
    public bool Term_Batten_Horizontal(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.batten.horizontal.red._1,
            _Tile.id.home.wallpaper.batten.horizontal.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only Batten calls this test. Batten_Set treats every id that fails the horizontal test as
    /// vertical without calling it.
    /// </summary>
    public bool Term_Batten_Vertical(int Id)
    {
        if (MyExtension.Inside_Equal(Id,
            _Tile.id.home.wallpaper.batten.vertical.red._1,
            _Tile.id.home.wallpaper.batten.vertical.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Batten color tests compare Id with the tier's horizontal and vertical constants, so a
    /// horizontal and a vertical batten of the same tier get the same color. Each family has tiers
    /// _1 to _4, the A and B families again have separate sets, and white, grey _2 to _4 and black
    /// close the list.
    /// </summary>
    public bool Term_Batten_Color_Red_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.red._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Red_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.red._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Red_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.red._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Red_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.red._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.red._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_A_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_A._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_A._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_B_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Orange_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.orange_B._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.orange_B._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Yellow_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Yellow_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Yellow_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Yellow_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.yellow._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.yellow._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_A_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_A._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_A._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_B_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Green_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.green_B._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.green_B._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Greenblue_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Greenblue_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Greenblue_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Greenblue_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.greenblue._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.greenblue._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_A_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_A._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_A._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_B_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Blue_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.blue_B._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.blue_B._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_A_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_A._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_A._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_B_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Purple_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.purple_B._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.purple_B._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_A_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_A._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_A._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_B_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Pink_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.pink_B._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.pink_B._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_A_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_A_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_A_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_A_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_A._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_A._4)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_B_1(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._1
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._1)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_B_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_B_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Brown_B_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.brown_B._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.brown_B._4)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// As with wallpaper, batten white is one constant per direction rather than a tiered member.
    /// </summary>
    public bool Term_Batten_Color_White(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.white
            || Id == _Tile.id.home.wallpaper.batten.vertical.white)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Batten grey has tiers _2 to _4 only, with no _1, just like wallpaper grey, even though the
    /// color families here start at _1.
    /// </summary>
    public bool Term_Batten_Color_Grey_2(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.grey._2
            || Id == _Tile.id.home.wallpaper.batten.vertical.grey._2)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Grey_3(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.grey._3
            || Id == _Tile.id.home.wallpaper.batten.vertical.grey._3)
        {
            return true;
        }
        return false;
    }
    public bool Term_Batten_Color_Grey_4(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.grey._4
            || Id == _Tile.id.home.wallpaper.batten.vertical.grey._4)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Black is the upper bound of both direction group tests. This exact test therefore matches
    /// the last id each of those Inside_Equal calls is given.
    /// </summary>
    public bool Term_Batten_Color_Black(int Id)
    {
        if (Id == _Tile.id.home.wallpaper.batten.horizontal.black
            || Id == _Tile.id.home.wallpaper.batten.vertical.black)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Lays out a batten tile whose piece depends on its neighbours. Same_Container(4) and
    /// Same_Slot_Omni prepare ts, then the direction decides whether ts checks the tile along X or
    /// along Y. Batten is private and only _Set calls it, after Term_Batten has passed, so one of
    /// the two checks always runs.
    /// </summary>
    private void Batten(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The same two preparation calls open Batten_Slot as well, so both entry points reach
        // Batten_Set after the same setup on ts.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        if (Term_Batten_Horizontal(Id))
        {
            // Horizontal battens compare along the row. The grid arguments reach ts unchanged
            // here, and the outcome is read back from ts.temp.is_Same in Batten_Set.
            ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Batten_Vertical(Id))
        {
            ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        }
        // Batten_Set reads ts.temp.is_Same, so it runs only after the direction check above has
        // acted on ts.
        Batten_Set(Id);
    }
    /// <summary>
    /// Public path that takes only Id. It makes the same two preparation calls but no neighbour
    /// check, so Batten_Set picks the piece from whatever ts.temp.is_Same holds after them. It does
    /// not test Id. A non-batten id therefore reaches Batten_Set's vertical branch and gets no
    /// color unless a batten color test matches it.
    /// </summary>
    public void Batten_Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        Batten_Set(Id);
    }
    /// <summary>
    /// Names, orients and colors a batten. The base name from _batten is extended through
    /// ts._String_Add with str_Single, str_Middle or str_Left, chosen from the two neighbour flags
    /// for the tile's direction. The far end reuses str_Left and mirrors object 0 on X. The sprite
    /// is then refreshed and given one palette color.
    /// </summary>
    private void Batten_Set(int Id)
    {
        ts._Set_Sprite_Name(_batten.sprite_Name);
        if (Term_Batten_Horizontal(Id))
        {
            // Horizontal pieces read the flags at ts.temp.x_Left and x_Right. The four branches
            // cover each pair of true/false values: no same neighbour gives str_Single, same on
            // both sides gives str_Middle, and a same neighbour on one side only gives an end
            // piece.
            if (ts.temp.is_Same[ts.temp.x_Left] == false
                && ts.temp.is_Same[ts.temp.x_Right] == false)
            {
                ts._String_Add(str_Single);
            }
            else if (ts.temp.is_Same[ts.temp.x_Left] == true
                && ts.temp.is_Same[ts.temp.x_Right] == true)
            {
                // Same neighbour on both sides, so the tile sits inside a run. The middle piece is
                // used without any mirroring.
                ts._String_Add(str_Middle);
            }
            else if (ts.temp.is_Same[ts.temp.x_Left] == false
                && ts.temp.is_Same[ts.temp.x_Right] == true)
            {
                // Same neighbour on the right only: the plain str_Left piece, unmirrored.
                ts._String_Add(str_Left);
            }
            else if (ts.temp.is_Same[ts.temp.x_Left] == true
                && ts.temp.is_Same[ts.temp.x_Right] == false)
            {
                // Same neighbour on the left only: the left piece mirrored with
                // ScaleMultiplyX(-1). For a row of three battens this gives str_Left, then
                // str_Middle, then str_Left mirrored. The wallpaper code uses ScaleSetX for its
                // flips, but this branch uses ScaleMultiplyX.
                ts._String_Add(str_Left);
                ScaleMultiplyX(ts.temp._objects[0], -1f);
            }
        }
        else
        {
            // Every id that fails the horizontal test lands here, including any non-batten id
            // passed to Batten_Slot. Vertical pieces read y_Top and y_Bottom with the same
            // mapping, top taking the place of left. They reuse the same base name, suffixes and X
            // mirror as horizontal pieces.
            if (ts.temp.is_Same[ts.temp.y_Top] == false
                && ts.temp.is_Same[ts.temp.y_Bottom] == false)
            {
                ts._String_Add(str_Single);
            }
            else if (ts.temp.is_Same[ts.temp.y_Top] == true
                && ts.temp.is_Same[ts.temp.y_Bottom] == true)
            {
                // Same neighbour above and below, so the middle piece is used, as in the
                // horizontal case.
                ts._String_Add(str_Middle);
            }
            else if (ts.temp.is_Same[ts.temp.y_Top] == false
                && ts.temp.is_Same[ts.temp.y_Bottom] == true)
            {
                ts._String_Add(str_Left);
            }
            else if (ts.temp.is_Same[ts.temp.y_Top] == true
                && ts.temp.is_Same[ts.temp.y_Bottom] == false)
            {
                // Same neighbour on top only: the left piece mirrored, as for a horizontal batten
                // with a same neighbour on the left. The mirror is still on X, not Y.
                ts._String_Add(str_Left);
                ScaleMultiplyX(ts.temp._objects[0], -1f);
            }
        }
        // The refresh comes after the name and suffix are final and before the color, the same
        // order the wallpaper branches use.
        ts._Sprite_Refresh();
        // Battens take one color through ts._Sprite_Color instead of wallpaper's pair. As in
        // Wallpaper_Color, the first matching tier wins, and an id that matches none is refreshed
        // but not colored. Most tiers map to the palette member of the same name, for example tier
        // red._1 to _Palette._red._1; the exceptions are noted below.
        if (Term_Batten_Color_Red_1(Id))
        {
            ts._Sprite_Color(_Palette._red._1);
        }
        else if (Term_Batten_Color_Red_2(Id))
        {
            ts._Sprite_Color(_Palette._red._2);
        }
        else if (Term_Batten_Color_Red_3(Id))
        {
            ts._Sprite_Color(_Palette._red._3);
        }
        else if (Term_Batten_Color_Red_4(Id))
        {
            ts._Sprite_Color(_Palette._red._4);
        }
        else if (Term_Batten_Color_Orange_A_1(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._1);
        }
        else if (Term_Batten_Color_Orange_A_2(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._2);
        }
        else if (Term_Batten_Color_Orange_A_3(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._3);
        }
        else if (Term_Batten_Color_Orange_A_4(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._4);
        }
        else if (Term_Batten_Color_Orange_B_1(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._1);
        }
        else if (Term_Batten_Color_Orange_B_2(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._2);
        }
        else if (Term_Batten_Color_Orange_B_3(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._3);
        }
        else if (Term_Batten_Color_Orange_B_4(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._4);
        }
        else if (Term_Batten_Color_Yellow_1(Id))
        {
            ts._Sprite_Color(_Palette._yellow._1);
        }
        else if (Term_Batten_Color_Yellow_2(Id))
        {
            ts._Sprite_Color(_Palette._yellow._2);
        }
        else if (Term_Batten_Color_Yellow_3(Id))
        {
            ts._Sprite_Color(_Palette._yellow._3);
        }
        else if (Term_Batten_Color_Yellow_4(Id))
        {
            ts._Sprite_Color(_Palette._yellow._4);
        }
        else if (Term_Batten_Color_Green_A_1(Id))
        {
            ts._Sprite_Color(_Palette._green.a._1);
        }
        else if (Term_Batten_Color_Green_A_2(Id))
        {
            ts._Sprite_Color(_Palette._green.a._2);
        }
        else if (Term_Batten_Color_Green_A_3(Id))
        {
            ts._Sprite_Color(_Palette._green.a._3);
        }
        else if (Term_Batten_Color_Green_A_4(Id))
        {
            ts._Sprite_Color(_Palette._green.a._4);
        }
        else if (Term_Batten_Color_Green_B_1(Id))
        {
            ts._Sprite_Color(_Palette._green.b._1);
        }
        else if (Term_Batten_Color_Green_B_2(Id))
        {
            ts._Sprite_Color(_Palette._green.b._2);
        }
        else if (Term_Batten_Color_Green_B_3(Id))
        {
            ts._Sprite_Color(_Palette._green.b._3);
        }
        else if (Term_Batten_Color_Green_B_4(Id))
        {
            ts._Sprite_Color(_Palette._green.b._4);
        }
        else if (Term_Batten_Color_Greenblue_1(Id))
        {
            ts._Sprite_Color(_Palette._greenblue._1);
        }
        else if (Term_Batten_Color_Greenblue_2(Id))
        {
            ts._Sprite_Color(_Palette._greenblue._2);
        }
        else if (Term_Batten_Color_Greenblue_3(Id))
        {
            ts._Sprite_Color(_Palette._greenblue._3);
        }
        else if (Term_Batten_Color_Greenblue_4(Id))
        {
            ts._Sprite_Color(_Palette._greenblue._4);
        }
        else if (Term_Batten_Color_Blue_A_1(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._1);
        }
        else if (Term_Batten_Color_Blue_A_2(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._2);
        }
        else if (Term_Batten_Color_Blue_A_3(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._3);
        }
        else if (Term_Batten_Color_Blue_A_4(Id))
        {
            ts._Sprite_Color(_Palette._blue.a._4);
        }
        else if (Term_Batten_Color_Blue_B_1(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._1);
        }
        else if (Term_Batten_Color_Blue_B_2(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._2);
        }
        else if (Term_Batten_Color_Blue_B_3(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._3);
        }
        else if (Term_Batten_Color_Blue_B_4(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._4);
        }
        else if (Term_Batten_Color_Purple_A_1(Id))
        {
            ts._Sprite_Color(_Palette._purple.a._1);
        }
        else if (Term_Batten_Color_Purple_A_2(Id))
        {
            ts._Sprite_Color(_Palette._purple.a._2);
        }
        else if (Term_Batten_Color_Purple_A_3(Id))
        {
            // Purple breaks the one-to-one mapping. Tier _3 uses _2_5 for both A and B, and purple
            // B tier _4 uses _3_25; the other purple tiers use the member of the same name.
            ts._Sprite_Color(_Palette._purple.a._2_5);
        }
        else if (Term_Batten_Color_Purple_A_4(Id))
        {
            ts._Sprite_Color(_Palette._purple.a._3);
        }
        else if (Term_Batten_Color_Purple_B_1(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._1);
        }
        else if (Term_Batten_Color_Purple_B_2(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._2);
        }
        else if (Term_Batten_Color_Purple_B_3(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._2_5);
        }
        else if (Term_Batten_Color_Purple_B_4(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._3_25);
        }
        else if (Term_Batten_Color_Pink_A_1(Id))
        {
            // Pink tiers _1 to _4 use the _0_5, _1_5, _2_5 and _3_5 members, for both A and B.
            ts._Sprite_Color(_Palette._pink.a._0_5);
        }
        else if (Term_Batten_Color_Pink_A_2(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._1_5);
        }
        else if (Term_Batten_Color_Pink_A_3(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._2_5);
        }
        else if (Term_Batten_Color_Pink_A_4(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._3_5);
        }
        else if (Term_Batten_Color_Pink_B_1(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._0_5);
        }
        else if (Term_Batten_Color_Pink_B_2(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._1_5);
        }
        else if (Term_Batten_Color_Pink_B_3(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._2_5);
        }
        else if (Term_Batten_Color_Pink_B_4(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._3_5);
        }
        else if (Term_Batten_Color_Brown_A_1(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._1);
        }
        else if (Term_Batten_Color_Brown_A_2(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._2);
        }
        else if (Term_Batten_Color_Brown_A_3(Id))
        {
            // Brown A tiers _3 and _4 use _2_75 and _3_5. Brown B uses the member of the same name
            // for all four tiers.
            ts._Sprite_Color(_Palette._brown.a._2_75);
        }
        else if (Term_Batten_Color_Brown_A_4(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._3_5);
        }
        else if (Term_Batten_Color_Brown_B_1(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._1);
        }
        else if (Term_Batten_Color_Brown_B_2(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2);
        }
        else if (Term_Batten_Color_Brown_B_3(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._3);
        }
        else if (Term_Batten_Color_Brown_B_4(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4);
        }
        else if (Term_Batten_Color_White(Id))
        {
            // The neutral batten colors are the second colors of the wallpaper pairs for the same
            // tiers: white, then _grey._30, _50 and _70, and _grey._85 for black. Each is what
            // slot Depth_2 receives in Wallpaper_Color.
            ts._Sprite_Color(_Palette.white);
        }
        else if (Term_Batten_Color_Grey_2(Id))
        {
            ts._Sprite_Color(_Palette._grey._30);
        }
        else if (Term_Batten_Color_Grey_3(Id))
        {
            ts._Sprite_Color(_Palette._grey._50);
        }
        else if (Term_Batten_Color_Grey_4(Id))
        {
            ts._Sprite_Color(_Palette._grey._70);
        }
        else if (Term_Batten_Color_Black(Id))
        {
            // This is the last branch, and there is no final else. A batten id outside every tier
            // keeps whatever color the refreshed sprite already has.
            ts._Sprite_Color(_Palette._grey._85);
        }
    }
    /// <summary>
    /// Name holder for the wallpaper sprites. Wallpaper reads only its sprite_Name member.
    /// </summary>
    public class _Wallpaper
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            /// <summary>
            /// Unity does not serialize readonly fields, so these literals are the names used at
            /// run time, and renaming an asset means editing them here. back goes to the name call
            /// without an index; the other four go to index 1.
            /// </summary>
            public readonly string back = "Tile_Wallpaper_Back";
            public readonly string rhombus = "Tile_Wallpaper_Rhombus";
            public readonly string square_Four = "Tile_Wallpaper_Square_Four";
            /// <summary>
            /// One half sprite serves all four half variants. The horizontal ones come from the 90
            /// degree turn in Wallpaper.
            /// </summary>
            public readonly string half = "Tile_Wallpaper_Half";
            public readonly string triangle = "Tile_Wallpaper_Triangle";
        }
    }
    /// <summary>
    /// Holds the single base name for battens. Batten_Set appends a str_ suffix to it through
    /// ts._String_Add.
    /// </summary>
    public class _Batten
    {
        /// <summary>
        /// Vertical battens use this name too. Only the suffix and the X mirror change with the
        /// neighbour flags.
        /// </summary>
        public readonly string sprite_Name = "Tile_Batten_Horizontal";
    }
}
