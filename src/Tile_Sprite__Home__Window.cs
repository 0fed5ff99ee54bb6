/*
 * Picks and refreshes sprites for window and coloured glass tiles by tile id, and sets colliders
 * for glass planes and the two bottom slopes. _Set is the entry point: it tests the id against the
 * Term__ predicates in a fixed order and hands it to one handler, or falls back to a bare
 * ts._Sprite_Refresh. Each glass handler first prepares ts's container and slot state, then reads
 * neighbouring cells at the plane's depth and at the slopes' depth and calls Active on entries of
 * ts.temp.is_Same or is_Same_2 for matches. Last, it builds a sprite name from those entries,
 * refreshes the sprite and tints it by colour. The public __Slot methods do only the preparation
 * and name-building steps, with no neighbour reads and no collider change.
 */
using UnityEngine;

/// <summary>
/// Holds no tile state of its own; every result passes through the shared ts.temp scratch data and
/// the calls on ts and mag.tile, so a handler depends on the state left by the ts calls made just
/// before it.
/// </summary>
public class Tile_Sprite__Home__Window : MyBehaviour
{
    /// <summary>
    /// Gives access to mag.tile, used for the world-row bounds test (Inside_World_Y) and for
    /// Collider_Set.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Receives every sprite call; its temp fields (is_Same, is_Same_2, loop, the x_/y_ index
    /// fields) carry the neighbour results between the check and set steps.
    /// </summary>
    public Tile_Sprite__Manager ts;
    /// <summary>
    /// Base sprite names for the window tiles; each handler passes one of these to
    /// ts._Set_Sprite_Name before adding any suffix.
    /// </summary>
    public _Window _window = new _Window();
    public class _Window
    {
        /// <summary>
        /// One name per window id that Window__Toggle and Window__Size_1_2 handle.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string vertical_Handle = "Tile_Window_Toggle_Vertical_Handle";
            public readonly string vertical_Side = "Tile_Window_Toggle_Vertical_Side";
            public readonly string horizontal = "Tile_Window_Toggle_Horizontal";
            public readonly string horizontal_Ninebox = "Tile_Window_Toggle_Horizontal_Ninebox";
            /// <summary>
            /// Only this name gets suffixes (single, joint, joint plus side); the toggle names are
            /// used as they stand.
            /// </summary>
            public readonly string size_1_2 = "Tile_Window_Size_1_2";
            public readonly string pack_Size_1_2 = "Tile_Window_Toggle_Pack_Size_1_2";
        }
    }

    /// <summary>
    /// The glass base name, shared by the plane and all four slope shapes; str_Border plus a shape
    /// part is appended to it.
    /// </summary>
    public _Glass _glass = new _Glass();
    public class _Glass
    {
        public readonly string sprite_Name = "Tile_Glass";
    }

    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The first matching test wins, so the order only matters if an id meets more than one
        // predicate; the size_1_2 id and the pack_Size_1_2 toggle id are tested separately.
        if (Term__Window__Size_1_2(Id))
        { Window__Size_1_2(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Window__Toggle(Id))
        { Window__Toggle(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Glass__Border__Plane(Id))
        { Glass__Border__Plane(Tiles, Depth, X, Y, I, J, Id); }

        else if (Term__Glass__Border__Slope__Top_Left(Id))
        { Glass__Border__Slope__Top_Left(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Glass__Border__Slope__Top_Right(Id))
        { Glass__Border__Slope__Top_Right(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Glass__Border__Slope__Bottom_Left(Id))
        { Glass__Border__Slope__Bottom_Left(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term__Glass__Border__Slope__Bottom_Right(Id))
        { Glass__Border__Slope__Bottom_Right(Tiles, Depth, X, Y, I, J, Id); }
        else
        { ts._Sprite_Refresh(); }




    }


    //Window________________________________________________________________________________________
    public bool Term__Window(int Id)
    {
        // True for any id handled by either window branch of _Set; _Set itself calls the two tests
        // one by one instead of this.
        if (
            Term__Window__Size_1_2(Id) || Term__Window__Toggle(Id)
            ) { return true; }
        return false;
    }
    public bool Term__Window__Size_1_2(int Id)
    {
        // Matches only the single size_1_2 id; pack_Size_1_2 goes to the toggle path.
        if (Id == _Tile.id.home.window._window.size_1_2) { return true; }
        return false;
    }
    /// <summary>
    /// Builds the size_1_2 name from two joins: the same id to the right, and the same id two rows
    /// down.
    /// </summary>
    void Window__Size_1_2(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Sets up the container with 4 entries and the omni slot layout before any is_Same entry
        // is read or marked.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        // Fills is_Same[x_Right]. The later branch on that entry relies on this call running
        // first.
        ts.Check_Same_Right(Tiles, Depth, X, Y, I, J, Id);

        // Looks two rows down, not one: for Y = 5 the cell read is row 3. This is also read from
        // the caller's Depth layer, not a depth taken from _Tile.tiles.
        int yy = Y - 2;
        if (mag.tile.Inside_World_Y(yy))
        {
            // Only an exact id match counts; other window or glass ids below do not join.
            if (Tiles[X, yy, Depth].id == Id)
            { Active(ref ts.temp.is_Same[ts.temp.y_Bottom]); }
        }

        // The base name is set first, and each branch below appends exactly one suffix to it.
        ts._Set_Sprite_Name(_window.sprite_Name.size_1_2);
        // The four branches cover every combination of the two entries, so exactly one suffix is
        // added: none joined gives str_Single, both gives str_Joint, right only gives str_Joint +
        // str_Right, bottom only gives str_Joint + str_Bottom.
        if (!ts.temp.is_Same[ts.temp.x_Right]
            && !ts.temp.is_Same[ts.temp.y_Bottom])
        { ts._String_Add(str_Single); }

        else if (ts.temp.is_Same[ts.temp.x_Right]
            && ts.temp.is_Same[ts.temp.y_Bottom])
        { ts._String_Add(str_Joint); }

        else if (ts.temp.is_Same[ts.temp.x_Right]
            && !ts.temp.is_Same[ts.temp.y_Bottom])
        { ts._String_Add(str_Joint + str_Right); }

        else if (!ts.temp.is_Same[ts.temp.x_Right]
            && ts.temp.is_Same[ts.temp.y_Bottom])
        { ts._String_Add(str_Joint + str_Bottom); }

        // Called with no argument, unlike the toggle path, which passes a state value.
        ts._Sprite_Refresh();
    }

    /// <summary>
    /// Five toggle ids; size_1_2 is left out here because it has its own branch in _Set.
    /// </summary>
    public bool Term__Window__Toggle(int Id)
    {
        if (
            Id == _Tile.id.home.window._window.vertical_Handle
            || Id == _Tile.id.home.window._window.vertical_Side
            || Id == _Tile.id.home.window._window.horizontal
            || Id == _Tile.id.home.window._window.horizontal_Ninebox
            || Id == _Tile.id.home.window._window.pack_Size_1_2
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Sets a fixed name for the id, with no neighbour reads, then refreshes with the cell's toggle
    /// state.
    /// </summary>
    void Window__Toggle(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // An id outside these five leaves the name as it was, but the refresh below still runs.
        if (Id == _Tile.id.home.window._window.vertical_Handle)
        { ts._Set_Sprite_Name(_window.sprite_Name.vertical_Handle); }
        else if (Id == _Tile.id.home.window._window.vertical_Side)
        { ts._Set_Sprite_Name(_window.sprite_Name.vertical_Side); }
        else if (Id == _Tile.id.home.window._window.horizontal)
        { ts._Set_Sprite_Name(_window.sprite_Name.horizontal); }
        else if (Id == _Tile.id.home.window._window.horizontal_Ninebox)
        { ts._Set_Sprite_Name(_window.sprite_Name.horizontal_Ninebox); }
        else if (Id == _Tile.id.home.window._window.pack_Size_1_2)
        { ts._Set_Sprite_Name(_window.sprite_Name.pack_Size_1_2); }

        // Passes the tile's toggle.state plus one, so state 0 is sent as 1 and state 1 as 2; this
        // reads the cell at the caller's Depth.
        ts._Sprite_Refresh(Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// Tints the sprite by finding which colour family the id belongs to. The first matching test
    /// wins, and an id in no family gets no _Sprite_Color call. Every call passes 0 as the second
    /// argument.
    /// </summary>
    void Glass__Color(int Id)
    {
        // White uses _Palette.white directly; the other colours each pick a fixed shade from their
        // palette group, such as _3 for yellow or _70 for grey.
        if (Term__Glass__Color__White(Id))
        { ts._Sprite_Color(_Palette.white, 0); }

        else if (Term__Glass__Color__Red(Id))
        { ts._Sprite_Color(_Palette._red._2, 0); }
        else if (Term__Glass__Color__Orange_B(Id))
        { ts._Sprite_Color(_Palette._orange.b._3, 0); }
        else if (Term__Glass__Color__Yellow(Id))
        { ts._Sprite_Color(_Palette._yellow._3, 0); }
        else if (Term__Glass__Color__Green_A(Id))
        { ts._Sprite_Color(_Palette._green.a._3, 0); }
        else if (Term__Glass__Color__Blue_A(Id))
        { ts._Sprite_Color(_Palette._blue.a._3, 0); }
        else if (Term__Glass__Color__Purple_B(Id))
        { ts._Sprite_Color(_Palette._purple.b._2, 0); }
        else if (Term__Glass__Color__Pink_B(Id))
        { ts._Sprite_Color(_Palette._pink.b._2, 0); }
        else if (Term__Glass__Color__Grey(Id))
        { ts._Sprite_Color(_Palette._grey._70, 0); }

    }
    /// <summary>
    /// Passes two id pairs to MyExtension.Inside_Equal: plane with the bottom_Left slope, and the
    /// hide top_Right slope with the hide bottom_Right slope. The top_Left slope is not named, so
    /// it matches only if it falls within what Inside_Equal accepts for the first pair. The eight
    /// predicates below follow the same shape for their own colour.
    /// </summary>
    public bool Term__Glass__Color__White(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.white.plane, _Tile.id.home.window.glass.white.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.white.slope.top_Right, _Tile.id.home.window.hide.glass.white.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test as white, using the red ids.
    /// </summary>
    public bool Term__Glass__Color__Red(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.red.plane, _Tile.id.home.window.glass.red.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.red.slope.top_Right, _Tile.id.home.window.hide.glass.red.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the orange_B ids.
    /// </summary>
    public bool Term__Glass__Color__Orange_B(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.orange_B.plane, _Tile.id.home.window.glass.orange_B.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.orange_B.slope.top_Right, _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the yellow ids.
    /// </summary>
    public bool Term__Glass__Color__Yellow(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.yellow.plane, _Tile.id.home.window.glass.yellow.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.yellow.slope.top_Right, _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the green_A ids.
    /// </summary>
    public bool Term__Glass__Color__Green_A(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.green_A.plane, _Tile.id.home.window.glass.green_A.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.green_A.slope.top_Right, _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the blue_A ids.
    /// </summary>
    public bool Term__Glass__Color__Blue_A(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.blue_A.plane, _Tile.id.home.window.glass.blue_A.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.blue_A.slope.top_Right, _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the purple_B ids.
    /// </summary>
    public bool Term__Glass__Color__Purple_B(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.purple_B.plane, _Tile.id.home.window.glass.purple_B.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.purple_B.slope.top_Right, _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the pink_B ids.
    /// </summary>
    public bool Term__Glass__Color__Pink_B(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.pink_B.plane, _Tile.id.home.window.glass.pink_B.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.pink_B.slope.top_Right, _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right)
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Same two-pair test, using the grey ids.
    /// </summary>
    public bool Term__Glass__Color__Grey(int Id)
    {
        if (
            MyExtension.Inside_Equal(Id, _Tile.id.home.window.glass.grey.plane, _Tile.id.home.window.glass.grey.slope.bottom_Left)
            || MyExtension.Inside_Equal(Id, _Tile.id.home.window.hide.glass.grey.slope.top_Right, _Tile.id.home.window.hide.glass.grey.slope.bottom_Right)
            ) { return true; }
        return false;
    }

    //Border________________________________________________________________________________________
    //Border Plane______________________________________________________________
    public bool Term__Glass__Border__Plane(int Id)
    {
        // True only for the nine plane ids, one per colour; slope ids go to the slope predicates.
        if (
            Id == _Tile.id.home.window.glass.white.plane
            || Id == _Tile.id.home.window.glass.red.plane
            || Id == _Tile.id.home.window.glass.orange_B.plane
            || Id == _Tile.id.home.window.glass.yellow.plane
            || Id == _Tile.id.home.window.glass.green_A.plane
            || Id == _Tile.id.home.window.glass.blue_A.plane
            || Id == _Tile.id.home.window.glass.purple_B.plane
            || Id == _Tile.id.home.window.glass.pink_B.plane
            || Id == _Tile.id.home.window.glass.grey.plane
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Handles a glass plane in four steps: a ninebox setup, a neighbour scan into is_Same_2, a
    /// collider choice based on the cell above, and then the sprite name and tint.
    /// </summary>
    void Glass__Border__Plane(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The ninebox container and slot must be prepared before Glass__Border__Plane__Check calls
        // Active on is_Same_2 entries.
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();

        // Selects the four slope ids of the plane's colour. The top_Right and bottom_Right slopes
        // come from the hide group and the two left slopes from the glass group; the slope
        // handlers pair them the same way.
        if (Id == _Tile.id.home.window.glass.white.plane)
        {
            // Argument order is plane, top-left, top-right, bottom-left, bottom-right. Swapping
            // any two would change which neighbours join on which side.
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.white.slope.top_Left,
            _Tile.id.home.window.hide.glass.white.slope.top_Right,
            _Tile.id.home.window.glass.white.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.white.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.red.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.red.slope.top_Left,
            _Tile.id.home.window.hide.glass.red.slope.top_Right,
            _Tile.id.home.window.glass.red.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.red.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.orange_B.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.orange_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.orange_B.slope.top_Right,
            _Tile.id.home.window.glass.orange_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.yellow.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.yellow.slope.top_Left,
            _Tile.id.home.window.hide.glass.yellow.slope.top_Right,
            _Tile.id.home.window.glass.yellow.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.green_A.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.green_A.slope.top_Left,
            _Tile.id.home.window.hide.glass.green_A.slope.top_Right,
            _Tile.id.home.window.glass.green_A.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.blue_A.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.blue_A.slope.top_Left,
            _Tile.id.home.window.hide.glass.blue_A.slope.top_Right,
            _Tile.id.home.window.glass.blue_A.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.purple_B.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.purple_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.purple_B.slope.top_Right,
            _Tile.id.home.window.glass.purple_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.pink_B.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.pink_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.pink_B.slope.top_Right,
            _Tile.id.home.window.glass.pink_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.grey.plane)
        {
            Glass__Border__Plane__Check(Tiles, X, Y, Id,
            _Tile.id.home.window.glass.grey.slope.top_Left,
            _Tile.id.home.window.hide.glass.grey.slope.top_Right,
            _Tile.id.home.window.glass.grey.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.grey.slope.bottom_Right
            );
        }

        // If nothing joins directly above, the plane gets a platform collider; if the cell above
        // joins, it gets an empty collider. This uses the entry the check just set, so the check
        // must run first.
        if (!ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top])
        { mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform); }
        else
        { mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty); }

        // Name and tint come last, after the join entries and the collider are settled.
        Glass__Border__Plane__Set(Id);
    }
    /// <summary>
    /// Reads the eight surrounding cells and calls Active on the matching is_Same_2[x, y] entry for
    /// each one that belongs to the same colour group. A plane id counts on every side; a slope
    /// counts only on the sides its shape faces.
    /// </summary>
    void Glass__Border__Plane__Check(Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Id, int Id_Slope_Top_Left, int Id_Slope_Top_Right, int Id_Slope_Bottom_Left, int Id_Slope_Bottom_Right)
    {
        // Plane ids are read at the depth of the plane's own tile entry.
        int depth = _Tile.tiles[Id].depth;
        // All four slopes are read at the top_Left slope's depth. A slope of this colour stored at
        // another depth would never be seen here.
        int depth_2 = _Tile.tiles[Id_Slope_Top_Left].depth;

        int temp_Id = 0;
        int temp_Id_2 = 0;
        // Fills ts.temp.loop, whose x_Left._1 and x_Right._1 give the left and right columns used
        // below. It must run before any of those reads.
        ts.Check_Same_Horizontal_Loop(X);

        // The row above is read only when Inside_World_Y accepts it, so a plane on the top row
        // never joins upward.
        int yy = Y + 1;
        if (mag.tile.Inside_World_Y(yy))
        {

            // temp_Id holds the id at the plane depth and temp_Id_2 the id at the slope depth.
            // Both are overwritten before each cell's test, so no earlier cell's value carries
            // over.
            Set(ref temp_Id, Tiles[ts.temp.loop.x_Left._1, yy, depth].id);
            Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Left._1, yy, depth_2].id);

            // The top-left cell joins for a plane or for a top-left, top-right or bottom-left
            // slope; a bottom-right slope there does not count.
            if (temp_Id == Id
                || temp_Id_2 == Id_Slope_Top_Left
                || temp_Id_2 == Id_Slope_Top_Right
                || temp_Id_2 == Id_Slope_Bottom_Left
                ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Top]); }


            Set(ref temp_Id, Tiles[X, yy, depth].id);
            Set(ref temp_Id_2, Tiles[X, yy, depth_2].id);

            // Directly above, only a plane or a top slope joins. A bottom slope above leaves the
            // middle-top entry unmarked, and that is the entry the collider choice reads.
            if (temp_Id == Id
                || temp_Id_2 == Id_Slope_Top_Left
                || temp_Id_2 == Id_Slope_Top_Right
                ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Top]); }


            Set(ref temp_Id, Tiles[ts.temp.loop.x_Right._1, yy, depth].id);
            Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Right._1, yy, depth_2].id);

            // The top-right cell mirrors the top-left one: plane, either top slope, or a
            // bottom-right slope.
            if (temp_Id == Id
                || temp_Id_2 == Id_Slope_Top_Left
                || temp_Id_2 == Id_Slope_Top_Right
                || temp_Id_2 == Id_Slope_Bottom_Right
                ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Top]); }

        }


        // The same bounds test guards the row below, so a plane on the bottom row never joins
        // downward.
        yy = Y - 1;
        if (mag.tile.Inside_World_Y(yy))
        {

            Set(ref temp_Id, Tiles[ts.temp.loop.x_Left._1, yy, depth].id);
            Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Left._1, yy, depth_2].id);

            // The bottom-left cell joins for a plane, a top-left slope, or either bottom slope.
            if (temp_Id == Id
                || temp_Id_2 == Id_Slope_Top_Left
                || temp_Id_2 == Id_Slope_Bottom_Left
                || temp_Id_2 == Id_Slope_Bottom_Right
                ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Bottom]); }


            Set(ref temp_Id, Tiles[X, yy, depth].id);
            Set(ref temp_Id_2, Tiles[X, yy, depth_2].id);

            // Directly below, only a plane or a bottom slope joins.
            if (temp_Id == Id
                || temp_Id_2 == Id_Slope_Bottom_Left
                || temp_Id_2 == Id_Slope_Bottom_Right
                ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Middle, ts.temp.y_Bottom]); }


            Set(ref temp_Id, Tiles[ts.temp.loop.x_Right._1, yy, depth].id);
            Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Right._1, yy, depth_2].id);

            // The bottom-right cell joins for a plane, a top-right slope, or either bottom slope.
            if (temp_Id == Id
                || temp_Id_2 == Id_Slope_Top_Right
                || temp_Id_2 == Id_Slope_Bottom_Left
                || temp_Id_2 == Id_Slope_Bottom_Right
                ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Bottom]); }
        }

        // The tile's own row is not bounds-tested; the columns come from the loop indices set up
        // earlier.
        Set(ref temp_Id, Tiles[ts.temp.loop.x_Left._1, Y, depth].id);
        Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Left._1, Y, depth_2].id);

        // To the left, a plane or a left-side slope (top_Left or bottom_Left) joins.
        if (temp_Id == Id
            || temp_Id_2 == Id_Slope_Top_Left
            || temp_Id_2 == Id_Slope_Bottom_Left
            ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Left, ts.temp.y_Middle]); }


        Set(ref temp_Id, Tiles[ts.temp.loop.x_Right._1, Y, depth].id);
        Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Right._1, Y, depth_2].id);

        // To the right, a plane or a right-side slope (top_Right or bottom_Right) joins.
        if (temp_Id == Id
            || temp_Id_2 == Id_Slope_Top_Right
            || temp_Id_2 == Id_Slope_Bottom_Right
            ) { Active(ref ts.temp.is_Same_2[ts.temp.x_Right, ts.temp.y_Middle]); }

    }
    /// <summary>
    /// Draws a plane sprite with the same ninebox setup but without the neighbour scan or collider
    /// step, so the is_Same_2 entries are whatever the two setup calls leave.
    /// </summary>
    public void Glass__Border__Plane__Slot(int Id)
    {
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();

        Glass__Border__Plane__Set(Id);
    }
    /// <summary>
    /// Builds the plane name, lets ts.name.Ninebox work on the first object and sprite-name
    /// entries, then refreshes and tints.
    /// </summary>
    void Glass__Border__Plane__Set(int Id)
    {
        // The name is glass base + str_Border + str_Plane; no join suffix is added here, unlike
        // the slopes.
        ts._Set_Sprite_Name(_glass.sprite_Name + str_Border + str_Plane);
        // Both arguments are passed by ref, so Ninebox may replace the first object and sprite
        // name in ts.temp before the refresh reads them.
        ts.name.Ninebox(ref ts.temp._objects[0], ref ts.temp.sprite_Names[0], false);
        ts._Sprite_Refresh();
        // The tint follows the refresh here, in the same order as the slope path.
        Glass__Color(Id);
    }


    //Border Slope______________________________________________________________
    void Glass__Border__Slope__Collider(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id)
    {
        // Only the bottom-left and bottom-right handlers call this, and they call it after their
        // check has filled is_Same[y_Top]. A joined cell above gives an empty collider, otherwise
        // a platform. The top-slope handlers here do not set a collider.
        if (!ts.temp.is_Same[ts.temp.y_Top])
        { mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform); }
        else
        { mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty); }
    }
    /// <summary>
    /// Shared name builder for all four slopes. Same_1 and Same_2 are the is_Same indices for the
    /// slope's two joinable sides, and Add_1 and Add_2 are the matching side suffixes.
    /// </summary>
    void Glass__Border__Slope__Set(int Id, string Sprite_Name_Add, int Same_1, int Same_2, string Add_1, string Add_2)
    {
        // For example, the top-left slope builds glass base + str_Border + str_Slope + str_Top +
        // str_Left before the join suffix.
        ts._Set_Sprite_Name(_glass.sprite_Name + str_Border + str_Slope + Sprite_Name_Add);
        // As in the size_1_2 window, the four branches cover every case. Only Same_1 joined gives
        // str_Joint + Add_1, so for the top-left slope a join on the right only appends str_Right.
        if (!ts.temp.is_Same[Same_1]
            && !ts.temp.is_Same[Same_2])
        { ts._String_Add(str_Single); }

        else if (ts.temp.is_Same[Same_1]
            && ts.temp.is_Same[Same_2])
        { ts._String_Add(str_Joint); }

        else if (ts.temp.is_Same[Same_1]
            && !ts.temp.is_Same[Same_2])
        { ts._String_Add(str_Joint + Add_1); }

        else if (!ts.temp.is_Same[Same_1]
            && ts.temp.is_Same[Same_2])
        { ts._String_Add(str_Joint + Add_2); }

        // Refreshes before tinting, so both slope and plane sprites get their colour after the
        // name is applied.
        ts._Sprite_Refresh();
        Glass__Color(Id);
    }


    /// <summary>
    /// Nine ids, one per colour, all from the glass group rather than the hide group.
    /// </summary>
    public bool Term__Glass__Border__Slope__Top_Left(int Id)
    {
        if (
            Id == _Tile.id.home.window.glass.white.slope.top_Left
            || Id == _Tile.id.home.window.glass.red.slope.top_Left
            || Id == _Tile.id.home.window.glass.orange_B.slope.top_Left
            || Id == _Tile.id.home.window.glass.yellow.slope.top_Left
            || Id == _Tile.id.home.window.glass.green_A.slope.top_Left
            || Id == _Tile.id.home.window.glass.blue_A.slope.top_Left
            || Id == _Tile.id.home.window.glass.purple_B.slope.top_Left
            || Id == _Tile.id.home.window.glass.pink_B.slope.top_Left
            || Id == _Tile.id.home.window.glass.grey.slope.top_Left
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Uses the 4-entry container, since a slope has only two joinable sides. It picks the colour's
    /// ids, scans, and sets the name; it sets no collider.
    /// </summary>
    void Glass__Border__Slope__Top_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        // The four ids passed are plane, hide top_Right, glass bottom_Left and hide bottom_Right
        // of the same colour as Id.
        if (Id == _Tile.id.home.window.glass.white.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.white.plane,
            _Tile.id.home.window.hide.glass.white.slope.top_Right,
            _Tile.id.home.window.glass.white.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.white.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.red.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.red.plane,
            _Tile.id.home.window.hide.glass.red.slope.top_Right,
            _Tile.id.home.window.glass.red.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.red.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.orange_B.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.orange_B.plane,
            _Tile.id.home.window.hide.glass.orange_B.slope.top_Right,
            _Tile.id.home.window.glass.orange_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.yellow.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.yellow.plane,
            _Tile.id.home.window.hide.glass.yellow.slope.top_Right,
            _Tile.id.home.window.glass.yellow.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.green_A.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.green_A.plane,
            _Tile.id.home.window.hide.glass.green_A.slope.top_Right,
            _Tile.id.home.window.glass.green_A.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.blue_A.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.blue_A.plane,
            _Tile.id.home.window.hide.glass.blue_A.slope.top_Right,
            _Tile.id.home.window.glass.blue_A.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.purple_B.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.purple_B.plane,
            _Tile.id.home.window.hide.glass.purple_B.slope.top_Right,
            _Tile.id.home.window.glass.purple_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.pink_B.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.pink_B.plane,
            _Tile.id.home.window.hide.glass.pink_B.slope.top_Right,
            _Tile.id.home.window.glass.pink_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.grey.slope.top_Left)
        {
            Glass__Border__Slope__Top_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.grey.plane,
            _Tile.id.home.window.hide.glass.grey.slope.top_Right,
            _Tile.id.home.window.glass.grey.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.grey.slope.bottom_Right
            );
        }

        // If Id matched no colour above, no scan ran, but the name and tint step still runs.
        Glass__Border__Slope__Top_Left__Set(Id);
    }

    /// <summary>
    /// A top-left slope joins only to the right and downward; the cells above and to the left are
    /// not read.
    /// </summary>
    void Glass__Border__Slope__Top_Left__Check(Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Id_Plane, int Id_Slope_Top_Right, int Id_Slope_Bottom_Left, int Id_Slope_Bottom_Right)
    {
        // Plane ids are read at the plane's depth; slope ids at the top_Right slope's depth, taken
        // as the depth of every slope.
        int depth = _Tile.tiles[Id_Plane].depth;
        int depth_2 = _Tile.tiles[Id_Slope_Top_Right].depth;
        int temp_Id = 0;
        int temp_Id_2 = 0;

        // Sets loop.x_Right._1 before it is read just below.
        ts.Check_Same_Right_Loop(X);

        Set(ref temp_Id, Tiles[ts.temp.loop.x_Right._1, Y, depth].id);
        Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Right._1, Y, depth_2].id);

        // To the right, a plane or a right-side slope (top_Right or bottom_Right) joins.
        if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Top_Right
            || temp_Id_2 == Id_Slope_Bottom_Right
            ) { Active(ref ts.temp.is_Same[ts.temp.x_Right]); }

        // The row below is read only inside the world; on the bottom row is_Same[y_Bottom] is not
        // marked here.
        int yy = Y - 1;
        if (mag.tile.Inside_World_Y(yy))
        {
            Set(ref temp_Id, Tiles[X, yy, depth].id);
            Set(ref temp_Id_2, Tiles[X, yy, depth_2].id);

            // Below, a plane or either bottom slope joins.
            if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Bottom_Left
            || temp_Id_2 == Id_Slope_Bottom_Right
            ) { Active(ref ts.temp.is_Same[ts.temp.y_Bottom]); }
        }
    }

    /// <summary>
    /// Draws a top-left slope with the setup only, with no neighbour reads.
    /// </summary>
    public void Glass__Border__Slope__Top_Left__Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Glass__Border__Slope__Top_Left__Set(Id);
    }
    /// <summary>
    /// Passes x_Right and y_Bottom as the two sides, with str_Right and str_Bottom as their
    /// suffixes.
    /// </summary>
    void Glass__Border__Slope__Top_Left__Set(int Id)
    { Glass__Border__Slope__Set(Id, str_Top + str_Left, ts.temp.x_Right, ts.temp.y_Bottom, str_Right, str_Bottom); }







    /// <summary>
    /// Nine ids, all from the hide group, one per colour.
    /// </summary>
    public bool Term__Glass__Border__Slope__Top_Right(int Id)
    {
        if (
            Id == _Tile.id.home.window.hide.glass.white.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.red.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.orange_B.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.yellow.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.green_A.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.blue_A.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.purple_B.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.pink_B.slope.top_Right
            || Id == _Tile.id.home.window.hide.glass.grey.slope.top_Right
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Mirrors the top-left handler: same 4-entry setup, a scan of left and below, then the name,
    /// with no collider.
    /// </summary>
    void Glass__Border__Slope__Top_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        if (Id == _Tile.id.home.window.hide.glass.white.slope.top_Right)
        {
            // Passes plane, glass top_Left, glass bottom_Left and hide bottom_Right; top_Left
            // comes first, and its tile entry sets the slope depth.
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.white.plane,
            _Tile.id.home.window.glass.white.slope.top_Left,
            _Tile.id.home.window.glass.white.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.white.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.red.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.red.plane,
            _Tile.id.home.window.glass.red.slope.top_Left,
            _Tile.id.home.window.glass.red.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.red.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.orange_B.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.orange_B.plane,
            _Tile.id.home.window.glass.orange_B.slope.top_Left,
            _Tile.id.home.window.glass.orange_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.yellow.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.yellow.plane,
            _Tile.id.home.window.glass.yellow.slope.top_Left,
            _Tile.id.home.window.glass.yellow.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.green_A.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.green_A.plane,
            _Tile.id.home.window.glass.green_A.slope.top_Left,
            _Tile.id.home.window.glass.green_A.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.blue_A.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.blue_A.plane,
            _Tile.id.home.window.glass.blue_A.slope.top_Left,
            _Tile.id.home.window.glass.blue_A.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.purple_B.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.purple_B.plane,
            _Tile.id.home.window.glass.purple_B.slope.top_Left,
            _Tile.id.home.window.glass.purple_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.pink_B.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.pink_B.plane,
            _Tile.id.home.window.glass.pink_B.slope.top_Left,
            _Tile.id.home.window.glass.pink_B.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.grey.slope.top_Right)
        {
            Glass__Border__Slope__Top_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.grey.plane,
            _Tile.id.home.window.glass.grey.slope.top_Left,
            _Tile.id.home.window.glass.grey.slope.bottom_Left,
            _Tile.id.home.window.hide.glass.grey.slope.bottom_Right
            );
        }

        Glass__Border__Slope__Top_Right__Set(Id);
    }

    /// <summary>
    /// Reads only the cell to the left and the one below.
    /// </summary>
    void Glass__Border__Slope__Top_Right__Check(Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Id_Plane, int Id_Slope_Top_Left, int Id_Slope_Bottom_Left, int Id_Slope_Bottom_Right)
    {
        int depth = _Tile.tiles[Id_Plane].depth;
        int depth_2 = _Tile.tiles[Id_Slope_Top_Left].depth;
        int temp_Id = 0;
        int temp_Id_2 = 0;

        // Fills loop.x_Left._1 before the read on the next line.
        ts.Check_Same_Left_Loop(X);

        Set(ref temp_Id, Tiles[ts.temp.loop.x_Left._1, Y, depth].id);
        Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Left._1, Y, depth_2].id);

        // To the left, a plane or a left-side slope joins.
        if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Top_Left
            || temp_Id_2 == Id_Slope_Bottom_Left
            ) { Active(ref ts.temp.is_Same[ts.temp.x_Left]); }


        // The same bounds-tested downward read as the top-left slope: a plane or either bottom
        // slope joins.
        int yy = Y - 1;
        if (mag.tile.Inside_World_Y(yy))
        {
            Set(ref temp_Id, Tiles[X, yy, depth].id);
            Set(ref temp_Id_2, Tiles[X, yy, depth_2].id);

            if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Bottom_Left
            || temp_Id_2 == Id_Slope_Bottom_Right
            ) { Active(ref ts.temp.is_Same[ts.temp.y_Bottom]); }
        }
    }

    /// <summary>
    /// Setup and name only, with no neighbour reads.
    /// </summary>
    public void Glass__Border__Slope__Top_Right__Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Glass__Border__Slope__Top_Right__Set(Id);
    }
    /// <summary>
    /// Sides are x_Left then y_Bottom, so a join on the left only appends str_Left.
    /// </summary>
    void Glass__Border__Slope__Top_Right__Set(int Id)
    { Glass__Border__Slope__Set(Id, str_Top + str_Right, ts.temp.x_Left, ts.temp.y_Bottom, str_Left, str_Bottom); }






    /// <summary>
    /// Nine ids from the glass group, one per colour.
    /// </summary>
    public bool Term__Glass__Border__Slope__Bottom_Left(int Id)
    {
        if (
            Id == _Tile.id.home.window.glass.white.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.red.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.orange_B.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.yellow.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.green_A.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.blue_A.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.purple_B.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.pink_B.slope.bottom_Left
            || Id == _Tile.id.home.window.glass.grey.slope.bottom_Left
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Like the top slopes, but after the scan it also sets the collider from the cell above,
    /// before building the name.
    /// </summary>
    void Glass__Border__Slope__Bottom_Left(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        if (Id == _Tile.id.home.window.glass.white.slope.bottom_Left)
        {
            // Passes plane, glass top_Left, hide top_Right and hide bottom_Right of the same
            // colour.
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.white.plane,
            _Tile.id.home.window.glass.white.slope.top_Left,
            _Tile.id.home.window.hide.glass.white.slope.top_Right,
            _Tile.id.home.window.hide.glass.white.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.red.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.red.plane,
            _Tile.id.home.window.glass.red.slope.top_Left,
            _Tile.id.home.window.hide.glass.red.slope.top_Right,
            _Tile.id.home.window.hide.glass.red.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.orange_B.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.orange_B.plane,
            _Tile.id.home.window.glass.orange_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.orange_B.slope.top_Right,
            _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.yellow.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.yellow.plane,
            _Tile.id.home.window.glass.yellow.slope.top_Left,
            _Tile.id.home.window.hide.glass.yellow.slope.top_Right,
            _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.green_A.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.green_A.plane,
            _Tile.id.home.window.glass.green_A.slope.top_Left,
            _Tile.id.home.window.hide.glass.green_A.slope.top_Right,
            _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.blue_A.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.blue_A.plane,
            _Tile.id.home.window.glass.blue_A.slope.top_Left,
            _Tile.id.home.window.hide.glass.blue_A.slope.top_Right,
            _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.purple_B.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.purple_B.plane,
            _Tile.id.home.window.glass.purple_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.purple_B.slope.top_Right,
            _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.pink_B.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.pink_B.plane,
            _Tile.id.home.window.glass.pink_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.pink_B.slope.top_Right,
            _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right
            );
        }
        else if (Id == _Tile.id.home.window.glass.grey.slope.bottom_Left)
        {
            Glass__Border__Slope__Bottom_Left__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.grey.plane,
            _Tile.id.home.window.glass.grey.slope.top_Left,
            _Tile.id.home.window.hide.glass.grey.slope.top_Right,
            _Tile.id.home.window.hide.glass.grey.slope.bottom_Right
            );
        }

        // Must follow the check, because it reads is_Same[y_Top], which the check marks.
        Glass__Border__Slope__Collider(Tiles, Depth, X, Y, Id);
        Glass__Border__Slope__Bottom_Left__Set(Id);
    }

    /// <summary>
    /// Reads only the cell above and the one to the right.
    /// </summary>
    void Glass__Border__Slope__Bottom_Left__Check(Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Id_Plane, int Id_Slope_Top_Left, int Id_Slope_Top_Right, int Id_Slope_Bottom_Right)
    {
        int depth = _Tile.tiles[Id_Plane].depth;
        int depth_2 = _Tile.tiles[Id_Slope_Top_Left].depth;
        int temp_Id = 0;
        int temp_Id_2 = 0;

        // Above, inside the world, a plane or either top slope joins; on the top row this entry is
        // left unmarked, so the collider becomes a platform.
        int yy = Y + 1;
        if (mag.tile.Inside_World_Y(yy))
        {
            Set(ref temp_Id, Tiles[X, yy, depth].id);
            Set(ref temp_Id_2, Tiles[X, yy, depth_2].id);

            if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Top_Left
            || temp_Id_2 == Id_Slope_Top_Right
            ) { Active(ref ts.temp.is_Same[ts.temp.y_Top]); }
        }

        // This call comes after the upward read and before the right-hand read, which needs
        // loop.x_Right._1.
        ts.Check_Same_Right_Loop(X);

        Set(ref temp_Id, Tiles[ts.temp.loop.x_Right._1, Y, depth].id);
        Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Right._1, Y, depth_2].id);

        // To the right, a plane or a right-side slope joins.
        if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Top_Right
            || temp_Id_2 == Id_Slope_Bottom_Right
            ) { Active(ref ts.temp.is_Same[ts.temp.x_Right]); }
    }

    /// <summary>
    /// Setup and name only; the collider is not touched.
    /// </summary>
    public void Glass__Border__Slope__Bottom_Left__Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Glass__Border__Slope__Bottom_Left__Set(Id);
    }
    /// <summary>
    /// The sides are y_Top then x_Right, so a join above only appends str_Top, and a join to the
    /// right only appends str_Right.
    /// </summary>
    void Glass__Border__Slope__Bottom_Left__Set(int Id)
    { Glass__Border__Slope__Set(Id, str_Bottom + str_Left, ts.temp.y_Top, ts.temp.x_Right, str_Top, str_Right); }






    /// <summary>
    /// Nine ids from the hide group, one per colour.
    /// </summary>
    public bool Term__Glass__Border__Slope__Bottom_Right(int Id)
    {
        if (
            Id == _Tile.id.home.window.hide.glass.white.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.red.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right
            || Id == _Tile.id.home.window.hide.glass.grey.slope.bottom_Right
            ) { return true; }
        return false;
    }
    /// <summary>
    /// Mirrors the bottom-left handler: scan above and left, set the collider from above, then the
    /// name.
    /// </summary>
    void Glass__Border__Slope__Bottom_Right(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        if (Id == _Tile.id.home.window.hide.glass.white.slope.bottom_Right)
        {
            // Passes plane, glass top_Left, hide top_Right and glass bottom_Left of the same
            // colour.
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.white.plane,
            _Tile.id.home.window.glass.white.slope.top_Left,
            _Tile.id.home.window.hide.glass.white.slope.top_Right,
            _Tile.id.home.window.glass.white.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.red.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.red.plane,
            _Tile.id.home.window.glass.red.slope.top_Left,
            _Tile.id.home.window.hide.glass.red.slope.top_Right,
            _Tile.id.home.window.glass.red.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.orange_B.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.orange_B.plane,
            _Tile.id.home.window.glass.orange_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.orange_B.slope.top_Right,
            _Tile.id.home.window.glass.orange_B.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.yellow.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.yellow.plane,
            _Tile.id.home.window.glass.yellow.slope.top_Left,
            _Tile.id.home.window.hide.glass.yellow.slope.top_Right,
            _Tile.id.home.window.glass.yellow.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.green_A.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.green_A.plane,
            _Tile.id.home.window.glass.green_A.slope.top_Left,
            _Tile.id.home.window.hide.glass.green_A.slope.top_Right,
            _Tile.id.home.window.glass.green_A.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.blue_A.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.blue_A.plane,
            _Tile.id.home.window.glass.blue_A.slope.top_Left,
            _Tile.id.home.window.hide.glass.blue_A.slope.top_Right,
            _Tile.id.home.window.glass.blue_A.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.purple_B.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.purple_B.plane,
            _Tile.id.home.window.glass.purple_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.purple_B.slope.top_Right,
            _Tile.id.home.window.glass.purple_B.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.pink_B.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.pink_B.plane,
            _Tile.id.home.window.glass.pink_B.slope.top_Left,
            _Tile.id.home.window.hide.glass.pink_B.slope.top_Right,
            _Tile.id.home.window.glass.pink_B.slope.bottom_Left
            );
        }
        else if (Id == _Tile.id.home.window.hide.glass.grey.slope.bottom_Right)
        {
            Glass__Border__Slope__Bottom_Right__Check(Tiles, X, Y,
            _Tile.id.home.window.glass.grey.plane,
            _Tile.id.home.window.glass.grey.slope.top_Left,
            _Tile.id.home.window.hide.glass.grey.slope.top_Right,
            _Tile.id.home.window.glass.grey.slope.bottom_Left
            );
        }

        // Depends on is_Same[y_Top] from the check just above.
        Glass__Border__Slope__Collider(Tiles, Depth, X, Y, Id);
        Glass__Border__Slope__Bottom_Right__Set(Id);
    }

    /// <summary>
    /// Reads only the cell above and the one to the left.
    /// </summary>
    void Glass__Border__Slope__Bottom_Right__Check(Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Id_Plane, int Id_Slope_Top_Left, int Id_Slope_Top_Right, int Id_Slope_Bottom_Left)
    {
        int depth = _Tile.tiles[Id_Plane].depth;
        int depth_2 = _Tile.tiles[Id_Slope_Top_Left].depth;
        int temp_Id = 0;
        int temp_Id_2 = 0;

        // Above, inside the world, a plane or either top slope joins.
        int yy = Y + 1;
        if (mag.tile.Inside_World_Y(yy))
        {
            Set(ref temp_Id, Tiles[X, yy, depth].id);
            Set(ref temp_Id_2, Tiles[X, yy, depth_2].id);

            if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Top_Left
            || temp_Id_2 == Id_Slope_Top_Right
            ) { Active(ref ts.temp.is_Same[ts.temp.y_Top]); }
        }

        // Sets loop.x_Left._1 for the read that follows.
        ts.Check_Same_Left_Loop(X);

        Set(ref temp_Id, Tiles[ts.temp.loop.x_Left._1, Y, depth].id);
        Set(ref temp_Id_2, Tiles[ts.temp.loop.x_Left._1, Y, depth_2].id);

        // To the left, a plane or a left-side slope joins.
        if (temp_Id == Id_Plane
            || temp_Id_2 == Id_Slope_Top_Left
            || temp_Id_2 == Id_Slope_Bottom_Left
            ) { Active(ref ts.temp.is_Same[ts.temp.x_Left]); }
    }

    /// <summary>
    /// Setup and name only, with no neighbour reads or collider.
    /// </summary>
    public void Glass__Border__Slope__Bottom_Right__Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();

        Glass__Border__Slope__Bottom_Right__Set(Id);
    }
    /// <summary>
    /// The sides are y_Top then x_Left, with str_Top and str_Left as suffixes.
    /// </summary>
    void Glass__Border__Slope__Bottom_Right__Set(int Id)
    { Glass__Border__Slope__Set(Id, str_Bottom + str_Right, ts.temp.y_Top, ts.temp.x_Left, str_Top, str_Left); }
}
