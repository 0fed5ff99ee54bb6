/*
 * Builds the sprite names and colours for candy-land tiles: ice cream, cake cream, cake bread and
 * birthday candles. _Set checks the tile id against four id ranges in turn and hands it to the
 * first builder that matches; if none matches, it only asks ts to refresh. Every builder works
 * through the shared Tile_Sprite__Manager ts. It sets up a container and slot layout, records
 * which neighbouring tiles match in the ts.temp flag arrays, and appends name suffixes with
 * _String_Add according to those flags. It then refreshes the sprites and applies palette colours.
 * The slot setup must run before any neighbour checks, and the suffix logic reads the flags only
 * after both have run. The _Slot entry points skip the neighbour reads and reuse the same setters,
 * and the nested classes hold the base sprite names and suffix strings.
 */
using UnityEngine;

public class Tile_Sprite__Candy_Land : MyBehaviour
{
    /// <summary>
    /// Used here only for mag.tile.Inside_World_Y, which guards reads of the rows above and below
    /// before the Tiles array is indexed.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// All output goes through this manager. Its temp member holds the neighbour flags (is_Same,
    /// is_Same_2), the object list, the sprite-name slots and the loop column indices that the
    /// builders below read and write.
    /// </summary>
    public Tile_Sprite__Manager ts;
    /// <summary>
    /// Holds the base sprite name for ice cream. The instance is created together with the
    /// component.
    /// </summary>
    public Tile_Sprite__Candy_Land._Ice_Cream _ice_Cream = new Tile_Sprite__Candy_Land._Ice_Cream();
    /// <summary>
    /// Holds the base name for cake cream and the suffix it gets when it sits on bread.
    /// </summary>
    public Tile_Sprite__Candy_Land._Cake_Cream _cake_Cream = new Tile_Sprite__Candy_Land._Cake_Cream();
    /// <summary>
    /// Holds the base name for cake bread and the suffix it gets when cream sits on it.
    /// </summary>
    public Tile_Sprite__Candy_Land._Cake_Bread _cake_Bread = new Tile_Sprite__Candy_Land._Cake_Bread();
    /// <summary>
    /// Holds the two candle base names, which are chosen by candle size.
    /// </summary>
    public Tile_Sprite__Candy_Land._Candle _candle = new Tile_Sprite__Candy_Land._Candle();

    /// <summary>
    /// Entry point for one tile. The tests run in a fixed order and the first range that contains
    /// Id wins. Ice cream needs only the id, while the other three builders also receive the Tiles
    /// grid and the cell position so they can look at neighbours.
    /// </summary>
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I,int J,int Id)
    {
        if (Term_Ice_Cream(Id)) { Ice_Cream(Id); }
        else if (Term_Cake_Cream(Id)) { Cake_Cream(Tiles, Depth, X, Y, I, J,Id); }
        else if (Term_Cake_Bread(Id)) { Cake_Bread(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term_Candle(Id)) { Candle(Tiles, Depth, X, Y, I, J, Id); }
        else
        {
            // No candy-land range matched, so no name or colour is set here and the manager only
            // refreshes.
            ts._Sprite_Refresh();
        }
    }
    //1.2.1 Ice_Cream
    public bool Term_Ice_Cream(int Id)
    {
        // True when Id falls in the ice-cream id span from brown_B to white. The colour chain in
        // Ice_Cream names nine ids, from brown_B through white.
        if (MyExtension.Inside_Equal(Id, _Tile.id.candy_Land.ice_Cream.brown_B, _Tile.id.candy_Land.ice_Cream.white)) { return true; }
        return false;
    }
    /// <summary>
    /// Ice cream has no neighbour logic. It sets a fixed three-part sprite from the base name and
    /// then tints it by exact id.
    /// </summary>
    public void Ice_Cream(int Id)
    {
        // Each colour branch below passes exactly three palette values, which matches the count of
        // 3 given here.
        ts.Sprite_Multi(Id, 3, _ice_Cream.sprite_Name);
        // Colour is chosen by exact id equality. An id inside the range but not named in this
        // chain gets the sprite without any _Sprite_Color call from this method.
        if (Id == _Tile.id.candy_Land.ice_Cream.brown_B)
        {
            // Brown_B uses three brown B shades in descending step order: 4_25, 3 and 1_75.
            ts._Sprite_Color(_Palette._brown.b._4_25, _Palette._brown.b._3, _Palette._brown.b._1_75);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._2, _Palette._pink.b._1);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._4_5, _Palette._green.a._3_25, _Palette._green.a._2_5);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._3, _Palette._orange.b._1_75);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.red)
        {
            ts._Sprite_Color(_Palette._red._3_5, _Palette._red._2_5, _Palette._red._1_75);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._3_25, _Palette._blue.b._2_25, _Palette._blue.b._1_5);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._2_5, _Palette._purple.b._2, _Palette._purple.b._1);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.grey)
        {
            // Grey ice cream uses three grey shades: 70, 55 and 35.
            ts._Sprite_Color(_Palette._grey._70, _Palette._grey._55, _Palette._grey._35);
        }
        else if (Id == _Tile.id.candy_Land.ice_Cream.white)
        {
            // White ice cream uses two grey shades followed by plain white, unlike the other
            // branches, which all stay within one colour family.
            ts._Sprite_Color(_Palette._grey._45, _Palette._grey._20, _Palette.white);
        }
    }
    //1.2.2 Cake_Cream
    public bool Term_Cake_Cream(int Id)
    {
        // True when Id falls in the cake-cream span from white to green_A. Cake_Bread reads the
        // same bounds to detect cream sitting on top of bread.
        if (MyExtension.Inside_Equal(Id, _Tile.id.candy_Land.cake.cream.white, _Tile.id.candy_Land.cake.cream.green_A)) { return true; }
        return false;
    }
    /// <summary>
    /// Cream autotiling from the four orthogonal neighbours. Each direction counts as the same only
    /// when the neighbour has exactly this Id, so cream of another colour breaks the shape. The
    /// flags in ts.temp.is_Same pick a base suffix, an optional horizontal flip and an optional
    /// bread suffix.
    /// </summary>
    void Cake_Cream(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The container and slot setup must come before the Check_Same calls, because those calls
        // write the flags that this setup prepares.
        ts.Same_Container(4);
        // Becomes true only when the cell directly below holds a cake-bread id. It affects only
        // whether the bread suffix is appended.
        bool t_Is_Bread = false;

        ts.Same_Slot_Omni();
        // Left, right and top matching is left to ts. The bottom neighbour is handled below
        // instead, where the same tile read also feeds the bread test.
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);
        ts.Check_Same_Top(Tiles, Depth, X, Y, I, J, Id);

        // Y - 1 is the row below; the bottom flag is stored under y_Bottom. At Y = 0 this gives
        // -1, which fails the world check, so the bottom flag is not set here and t_Is_Bread stays
        // false.
        int t_Y_Bottom = Y - 1;
        if (mag.tile.Inside_World_Y(t_Y_Bottom))
        {
            // Exact id equality: a bottom neighbour with a different cream colour does not count
            // as the same.
            if (Tiles[X, t_Y_Bottom, Depth].id == Id)
            {
                Active(ref ts.temp.is_Same[ts.temp.y_Bottom], true);
            }
            // The bread test uses any id in the bread range, so bread of any colour below the
            // cream sets t_Is_Bread.
            int t_Id_Temp = Tiles[X, t_Y_Bottom, Depth].id;
            if (Term_Cake_Bread(t_Id_Temp))
            {
                Active(ref t_Is_Bread, true);
            }
        }

        // The base name is set first, and every _String_Add after it appends in call order. The
        // order of the suffix calls below is therefore part of the final name.
        ts._Set_Sprite_Name(_cake_Cream.sprite_Name);
        // No matching neighbour in any direction. Example: a lone cream tile resting on orange_B
        // bread gives base + str_Single + the bread suffix.
        if (!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
        {
            ts._String_Add(str_Single);
            if (t_Is_Bread)
            {
                ts._String_Add(_cake_Cream.sprite_Names.bread);
            }
        }
        else if
            (
              (ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right]) ||
              (!ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right]) ||
              (ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right]) ||
              (ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right]) ||
              (ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            )
        {
            // Middle covers every case where both top and bottom match, whatever left and right
            // are. It also covers the case where bottom, left and right match but top does not.
            ts._String_Add(str_Middle);
        }
        else
        {
            // The remaining ten flag combinations get str_Space and then an edge suffix. Together
            // with Single and Middle, the branches account for all sixteen combinations of the
            // four flags.
            ts._String_Add(str_Space);

            if (ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right] ||
                !ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                // Chosen when left and right both match and bottom does not, whatever the top is.
                ts._String_Add(str_Bottom);
            }
            else if (!ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                // Bottom and right match, and top and left do not.
                ts._String_Add(str_Top + str_Left);
            }
            else if (!ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                // This is the mirror case: bottom and left match. It uses the same name as the
                // previous branch, and the first object's X scale is multiplied by -1, so the
                // piece is drawn flipped horizontally.
                ts._String_Add(str_Top + str_Left);
                // Only ts.temp._objects[0] is flipped. The refresh at the end of the method runs
                // after this.
                ScaleMultiplyX(ts.temp._objects[0], -1f);
            }
            else if (ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                // Top and right match and bottom is open. Because nothing of the same id is below,
                // the bread suffix can follow.
                ts._String_Add(str_Bottom + str_Left);
                if (t_Is_Bread)
                {
                    ts._String_Add(_cake_Cream.sprite_Names.bread);
                }
            }
            else if (ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                // This mirrors the previous branch for top and left matching: same name, flipped
                // on X, and the bread suffix is still possible.
                ts._String_Add(str_Bottom + str_Left);
                ScaleMultiplyX(ts.temp._objects[0], -1f);
                // The flip is applied before the bread suffix is appended. Appending only changes
                // the name and does not undo the flip.
                if (t_Is_Bread) { ts._String_Add(_cake_Cream.sprite_Names.bread); }
            }
            else if (!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                // Only the right neighbour matches, which makes this the left end of a horizontal
                // run.
                ts._String_Add(str_Top + str_Bottom + str_Left);
                if (t_Is_Bread) { ts._String_Add(_cake_Cream.sprite_Names.bread); }
            }
            else if (!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                // Only the left neighbour matches. The left-end name is reused and flipped on X.
                ts._String_Add(str_Top + str_Bottom + str_Left);
                ScaleMultiplyX(ts.temp._objects[0], -1f);
                if (t_Is_Bread) { ts._String_Add(_cake_Cream.sprite_Names.bread); }
            }
            else if (!ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                // Only the bottom matches, which makes this the top cap of a vertical stack. No
                // bread suffix, since the cell below is matching cream.
                ts._String_Add(str_Top + str_Left + str_Right);
            }
            else if (ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] && !ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                // Only the top matches, which makes this the bottom cap of a stack. The bread
                // suffix is added when it sits on bread.
                ts._String_Add(str_Bottom + str_Left + str_Right);
                if (t_Is_Bread) { ts._String_Add(_cake_Cream.sprite_Names.bread); }
            }
        }
        // Refresh runs after the name and any flip are final.
        ts._Sprite_Refresh();
    }
    //1.2.3 Cake_Bread
    public bool Term_Cake_Bread(int Id)
    {
        // True when Id falls in the bread span from orange_B to pink_A. Cake_Bread also uses these
        // bounds directly for its neighbour tests.
        if (MyExtension.Inside_Equal(Id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { return true; }
        return false;
    }
    /// <summary>
    /// Bread autotiling from all eight neighbours, stored in the 3x3 grid ts.temp.is_Same_2 as
    /// [column, row]. Unlike cream, any bread id counts as the same, so breads of different colours
    /// join into one shape.
    /// </summary>
    void Cake_Bread(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Becomes true only when the cell directly above holds a cake-cream id. It adds the cream
        // suffix in some branches of Cake_Bread_Set.
        bool t_Is_Cream = false;
        // The ninebox container and slot setup must come before any is_Same_2 flag is set below.
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();
        // Supplies ts.temp.loop.x_Left._1 and x_Right._1, the column indices used below for the
        // left and right neighbours of X.
        ts.Check_Same_Horizontal_Loop(X);
        // Y + 1 is the row above, stored under y_Top. The world check keeps the row index inside
        // Tiles; when it fails, no top-row flag is set and t_Is_Cream stays false.
        int t_Y = Y + 1;
        if (mag.tile.Inside_World_Y(t_Y))
        {
            if (MyExtension.Inside_Equal(Tiles[ts.temp.loop.x_Left._1, t_Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Top], true); }
            if (MyExtension.Inside_Equal(Tiles[X, t_Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top], true); }
            if (MyExtension.Inside_Equal(Tiles[ts.temp.loop.x_Right._1, t_Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top], true); }
            // Only the cell straight above is tested for cream; the diagonal cells are not.
            if (MyExtension.Inside_Equal(Tiles[X, t_Y, Depth].id, _Tile.id.candy_Land.cake.cream.white, _Tile.id.candy_Land.cake.cream.green_A)) { Active(ref t_Is_Cream, true); }
        }
        // t_Y is reused for the row below.
        t_Y = Y - 1;
        if (mag.tile.Inside_World_Y(t_Y))
        {
            if (MyExtension.Inside_Equal(Tiles[ts.temp.loop.x_Left._1, t_Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Left,ts.temp.y_Bottom], true); }
            if (MyExtension.Inside_Equal(Tiles[X, t_Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom], true); }
            if (MyExtension.Inside_Equal(Tiles[ts.temp.loop.x_Right._1, t_Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom], true); }
        }
        // The cell's own row needs no Y check. Only the two side cells are read, and the middle
        // cell is the tile itself.
        if (MyExtension.Inside_Equal(Tiles[ts.temp.loop.x_Left._1, Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle], true); }
        if (MyExtension.Inside_Equal(Tiles[ts.temp.loop.x_Right._1, Y, Depth].id, _Tile.id.candy_Land.cake.bread.orange_B, _Tile.id.candy_Land.cake.bread.pink_A)) { Active(ref ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle], true); }

        // Cake_Bread and Cake_Bread_Slot both build the name and colour through this shared
        // setter.
        Cake_Bread_Set(Id, t_Is_Cream);
    }
    /// <summary>
    /// Builds a bread sprite without reading any neighbours. The is_Same_2 flags are only those
    /// left by Same_Slot_Ninebox, and Is_Cream is always false, so no cream suffix is added.
    /// </summary>
    public void Cake_Bread_Slot(int Id)
    {
        bool t_Is_Cream = false;
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();

        Cake_Bread_Set(Id, t_Is_Cream);
    }
    /// <summary>
    /// Builds a two-part bread sprite. Part 0 gets an edge or corner name from the eight flags, and
    /// part 1 gets a name from the left and right flags only, through the _String_Add calls with
    /// index 1.
    /// </summary>
    void Cake_Bread_Set(int Id,bool Is_Cream)
    {
        // The count of 2 here matches the two palette values each colour branch passes at the end.
        ts.Tile_Reset_Multi(Id, 2, _cake_Bread.sprite_Name, false);
        ts.Sprite_Multi_Depth(2);
        // None of the four orthogonal neighbours match, so the corner flags are not consulted. The
        // cream suffix is added when cream sits on top.
        if 
            ( 
              !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
              !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
              !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
              !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
        { 
            ts._String_Add(str_Single);
            if (Is_Cream)
            {
                ts._String_Add(_cake_Bread.sprite_Names.cream);
            }
        }
        else if
            (
            ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
            ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
            ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
            ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
        {
            // All four orthogonal neighbours match. The suffix _1 to _16 then encodes the four
            // corner flags and covers all sixteen combinations.
            ts._String_Add(str_Middle);
            if (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
               )
            {
                // All four corners match. The pattern continues: _2 to _5 each lack one corner
                // (top-left, top-right, bottom-left, bottom-right), _6 to _11 lack two, _12 to _15
                // keep one, and _16 has none.
                ts._String_Add("_1");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_2");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_3");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_4");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_5");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                // Both top corners are missing, and both bottom corners match.
                ts._String_Add("_6");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_7");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_8");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_9");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_10");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_11");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                // Only the bottom-right corner matches.
                ts._String_Add("_12");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] && 
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] && 
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_13");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] && 
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_14");
            }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] && 
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] && 
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                ts._String_Add("_15");
            }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] && 
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                )
            {
                // No corner matches.
                ts._String_Add("_16");
            }
        }
        else
        {
            // One, two or three orthogonal neighbours match. The branches below cover each of the
            // fourteen such combinations once.
            ts._String_Add(str_Space);
            // The top is open and the other three sides match.
            if (
              !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
              ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
              ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
              ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
               
            {
                // For a top edge, only the two bottom corners matter. Each group lists all four
                // top-corner combinations, so the top corners never change the result.
                ts._String_Add(str_Top);
                if (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Both bottom corners match.
                    ts._String_Add("_1");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Bottom-left is missing and bottom-right matches.
                    ts._String_Add("_2");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Bottom-right is missing and bottom-left matches.
                    ts._String_Add("_3");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Neither bottom corner matches.
                    ts._String_Add("_4");
                }
            }
        else if 
            (
             ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
             !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
             ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
             ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // For a bottom edge, only the two top corners decide the suffix. _1 means both
                // match, _2 means only top-right, _3 means only top-left, and _4 means neither.
                ts._String_Add(str_Bottom);
                if (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Both top corners match, whatever the bottom corners are.
                    ts._String_Add("_1");
                }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Top-left is missing and top-right matches.
                    ts._String_Add("_2");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]  ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Top-right is missing and top-left matches.
                    ts._String_Add("_3");
                }
                else if 
                    (
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Neither top corner matches.
                    ts._String_Add("_4");
                }
            }
        else if 
            (
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // For a left edge, only the right-hand corners decide the suffix. _1 means
                // top-right and bottom-right both match, _2 means only bottom-right, _3 means only
                // top-right, and _4 means neither.
                ts._String_Add(str_Left);
                if (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Top-right and bottom-right both match.
                    ts._String_Add("_1");
                }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Only bottom-right matches on the right side.
                    ts._String_Add("_2");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Only top-right matches on the right side.
                    ts._String_Add("_3");
                }
            else if
                (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Neither right-hand corner matches.
                    ts._String_Add("_4");
                }
            }
        else if 
            (
            ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
            ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
            ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
            !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // For a right edge, only the left-hand corners decide the suffix. _1 means both
                // match, _2 means only bottom-left, _3 means only top-left, and _4 means neither.
                ts._String_Add(str_Right);
                if (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Top-left and bottom-left both match.
                    ts._String_Add("_1");
                }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Only bottom-left matches on the left side.
                    ts._String_Add("_2");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Only top-left matches on the left side.
                    ts._String_Add("_3");
                }
            else if
                (
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Neither left-hand corner matches.
                    ts._String_Add("_4");
                }
            }
        else if 
            (
             !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
             ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
             !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
             ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Top-left outer corner: top and left are open, and bottom and right match. The
                // cream suffix is appended before the corner suffix, so it sits in the middle of
                // the name.
                ts._String_Add(str_Top + str_Left);
                if (Is_Cream) { ts._String_Add(_cake_Bread.sprite_Names.cream); }
                // Only the inner diagonal, bottom-right, decides the result. _1 means it matches,
                // _2 means it does not, and the other two corners are listed in every combination.
                if (
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Bottom-right matches.
                    ts._String_Add("_1");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Bottom-right does not match.
                    ts._String_Add("_2");
                }
            }
        else if 
            (
            !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
            ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
             ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
            !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Top-right outer corner. It mirrors the top-left case with its own name rather
                // than a flip, and the cream suffix comes before the corner suffix.
                ts._String_Add(str_Top + str_Right);
                if (Is_Cream) { ts._String_Add(_cake_Bread.sprite_Names.cream); }
                // Only the bottom-left diagonal decides the result: _1 when it matches and _2 when
                // it does not.
                if (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Bottom-left matches.
                    ts._String_Add("_1");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Bottom-left does not match.
                    ts._String_Add("_2");
                }
            }
        else if 
            (
            ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
            !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
            !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
            ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Bottom-left outer corner. The top matches here, so no cream suffix is added.
                ts._String_Add(str_Bottom + str_Left);
                // Only the top-right diagonal decides the result: _1 when it matches and _2 when
                // it does not.
                if (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] || 
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Top-right matches.
                    ts._String_Add("_1");
                }
                else if 
                    (
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]
                  )
                {
                    // Top-right does not match.
                    ts._String_Add("_2");
                }
            }
        else if 
            (
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Bottom-right outer corner. Only the top-left diagonal decides the result: _1
                // when it matches and _2 when it does not.
                ts._String_Add(str_Bottom + str_Right);
                if (
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] ||
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom]
                  )
                {
                    // Top-left matches.
                    ts._String_Add("_1");
                }
                else if 
                    (
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom] ||
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top] &&
                    !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom]
                  )
                {
                    // Top-left does not match.
                    ts._String_Add("_2");
                }
            }
        else if 
            (
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Left and right match but top and bottom do not: a horizontal strip. No corner
                // suffix and no cream suffix.
                ts._String_Add(str_Top + str_Bottom);
            }
        else if
            (
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Top and bottom match but left and right do not: a vertical strip. No corner
                // suffix.
                ts._String_Add(str_Left + str_Right);
            }
        else if
            (
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Only the right neighbour matches, so this is the left end of a strip. The cream
                // suffix can follow because the top is open.
                ts._String_Add(str_Top + str_Bottom + str_Left);
                if (Is_Cream) { ts._String_Add(_cake_Bread.sprite_Names.cream); }
            }
        else if 
            (
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Only the left neighbour matches, so this is the right end of a strip. It has its
                // own name rather than a flip.
                ts._String_Add(str_Top + str_Bottom + str_Right);
                if (Is_Cream) { ts._String_Add(_cake_Bread.sprite_Names.cream); }
            }
        else if
            (
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Only the bottom matches, so this is the top cap of a column, and the cream
                // suffix is possible.
                ts._String_Add(str_Top + str_Left + str_Right);
                if (Is_Cream) { ts._String_Add(_cake_Bread.sprite_Names.cream); }
            }
        else if 
            (
                ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top] &&
                !ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom] &&
                !ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] &&
                !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]
            )
            {
                // Only the top matches, so this is the bottom cap. There is no cream suffix
                // because the cell above is bread.
                ts._String_Add(str_Bottom + str_Left + str_Right);
            }
        }
        // Part 1 depends only on the left and right flags, and these four branches cover all four
        // combinations. Example: bread on the left only gives str_Right on part 1.
        if (!ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] && !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle])
        {
            ts._String_Add(str_Single,1);
        }
        else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle])
        {
            ts._String_Add(str_Middle, 1);
        }
        else if (!ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] && ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle])
        {
            ts._String_Add(str_Left, 1);
        }
        else if (ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle] && !ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle])
        {
            ts._String_Add(str_Right, 1);
        }

        // Refresh runs after both parts have their final names and before any colour is applied.
        ts._Sprites_Refresh();
        // Colour is chosen by exact id, with two palette values per branch, one for each of the
        // two parts. An id in the bread range that is not named here gets no _Sprite_Color call
        // from this method.
        if (Id == _Tile.id.candy_Land.cake.bread.orange_B)
        {
            // Orange_B bread uses two orange B shades in descending step order: 1_25 and 0_75.
            ts._Sprite_Color(_Palette._orange.b._1_25, _Palette._orange.b._0_75);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.brown_B_2)
        {
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._2);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.brown_B_3)
        {
            ts._Sprite_Color(_Palette._brown.b._3_5, _Palette._brown.b._3);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.red)
        {
            ts._Sprite_Color(_Palette._red._1_5, _Palette._red._1);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.orange_A)
        {
            ts._Sprite_Color(_Palette._orange.a._2_5, _Palette._orange.a._2);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._2_5, _Palette._green.a._2);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._2_5, _Palette._green.b._2);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.greenblue)
        {
            ts._Sprite_Color(_Palette._greenblue._1_5, _Palette._greenblue._1);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._1_5, _Palette._blue.a._1);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._1_5, _Palette._blue.b._1);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.purple_A)
        {
            ts._Sprite_Color(_Palette._purple.a._1_5, _Palette._purple.a._1);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._1);
        }
        else if (Id == _Tile.id.candy_Land.cake.bread.pink_A)
        {
            ts._Sprite_Color(_Palette._pink.a._1_5, _Palette._pink.a._1);
        }
    }
    //1.2.5 Candle
    public bool Term_Candle(int Id)
    {
        // True when Id is in either the small or the large candle span. The two spans are checked
        // separately so that Candle_Set can tell them apart later.
        if(Term_Candle_Small(Id) ||Term_Candle_Large(Id) ){ return true; }
        return false;
    }
    bool Term_Candle_Small(int Id)
    {
        // The small span runs from small pink_B to small green_B.
        if (MyExtension.Inside_Equal(Id, _Tile.id.candy_Land.candle.birthday.small.pink_B, _Tile.id.candy_Land.candle.birthday.small.green_B)) { return true; }
        return false;
    }
    bool Term_Candle_Large(int Id)
    {
        // The large span runs from large pink_B to large green_B.
        if (MyExtension.Inside_Equal(Id, _Tile.id.candy_Land.candle.birthday.large.pink_B, _Tile.id.candy_Land.candle.birthday.large.green_B)) { return true; }
        return false;
    }
    /// <summary>
    /// Candles match only vertically. The two-slot container and vertical slot setup must run
    /// before Check_Same_Vertical writes its flags.
    /// </summary>
    void Candle(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        Candle_Set(Id);
    }
    /// <summary>
    /// Builds a candle sprite without reading neighbours. It uses the same container and slot setup
    /// as Candle and whatever flags that setup leaves.
    /// </summary>
    public void Candle_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        Candle_Set(Id);
    }
    /// <summary>
    /// Builds a three-part candle: part 0 is the back, part 1 the front and part 2 the graphic. The
    /// base name comes from the candle size rather than being passed in.
    /// </summary>
    void Candle_Set(int Id)
    {
        // string.Empty is passed as the base name, because the size test below writes the real
        // base name into ts.temp.sprite_Names.
        ts.Tile_Reset_Multi(Id, 3, string.Empty, false);
        if (Term_Candle_Small(Id))
        {
            // Writes the small-candle base name into the shared name slots by reference, before
            // any suffix is appended.
            Sets(ref ts.temp.sprite_Names, _candle.sprite_Name.small);
        }
        else if (Term_Candle_Large(Id))
        {
            Sets(ref ts.temp.sprite_Names, _candle.sprite_Name.large);
        }
        // The suffixes are appended after the base name is set; the index picks which part each
        // suffix goes to.
        ts._String_Add(str_Back);
        ts._String_Add(str_Front, 1);
        ts._String_Add(str_Graphic, 2);

        // Called after all three parts are named and before the refresh.
        ts.name.Direction_Vertical_Array();
        ts._Sprites_Refresh();
        // Small and large candles of the same colour share one palette pair, so the size never
        // changes the tint.
        if (Id == _Tile.id.candy_Land.candle.birthday.small.pink_B || Id == _Tile.id.candy_Land.candle.birthday.large.pink_B)
        {
            // Pink candles use two pink A shades, 2 and 1, even though the ids are named pink_B.
            ts._Sprite_Color(_Palette._pink.a._2, _Palette._pink.a._1);
        }
        else if (Id == _Tile.id.candy_Land.candle.birthday.small.orange_B || Id == _Tile.id.candy_Land.candle.birthday.large.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._1_75);
        }
        else if (Id == _Tile.id.candy_Land.candle.birthday.small.blue_A || Id == _Tile.id.candy_Land.candle.birthday.large.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._1_75, _Palette._blue.a._1);
        }
        else if (Id == _Tile.id.candy_Land.candle.birthday.small.green_B || Id == _Tile.id.candy_Land.candle.birthday.large.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._2_75, _Palette._green.b._1_75);
        }
        // Runs for every candle, after any colour branch, and sets part 2 to plain white, so the
        // graphic part is always white.
        ts._Sprite_Color(_Palette.white, 2);
    }

    /// <summary>
    /// Base name for every ice-cream id. It is readonly, so it is fixed once the instance is built.
    /// </summary>
    public class _Ice_Cream
    {
        public readonly string sprite_Name = "Tile_Ice_Cream";
    }
    /// <summary>
    /// Name parts for cream tiles.
    /// </summary>
    public class _Cake_Cream
    {
        public readonly string sprite_Name = "Tile_Cake_Cream";

        /// <summary>
        /// Suffix strings for cream tiles, appended after the edge suffix.
        /// </summary>
        public Sprite_Names sprite_Names = new Sprite_Names();
        public class Sprite_Names
        {
            /// <summary>
            /// Appended when the cream sits on a cake-bread tile.
            /// </summary>
            public readonly string bread = "_Bread";
        }
    }
    /// <summary>
    /// Name parts for bread tiles.
    /// </summary>
    public class _Cake_Bread
    {
        public readonly string sprite_Name = "Tile_Cake_Bread";

        /// <summary>
        /// Suffix strings for bread tiles, appended after the edge suffix.
        /// </summary>
        public Sprite_Names sprite_Names = new Sprite_Names();
        public class Sprite_Names
        {
            /// <summary>
            /// Appended when the tile directly above the bread is cake cream.
            /// </summary>
            public readonly string cream = "_Cream";
        }
    }
    /// <summary>
    /// Holds one base name for each candle size.
    /// </summary>
    public class _Candle
    {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            /// <summary>
            /// Copied into ts.temp.sprite_Names for ids in the small candle span.
            /// </summary>
            public readonly string small = "Tile_Candle_Birthday_Small";
            /// <summary>
            /// Copied into ts.temp.sprite_Names for ids in the large candle span.
            /// </summary>
            public readonly string large = "Tile_Candle_Birthday_Large";
        }
    }
}
