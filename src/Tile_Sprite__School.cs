/*
 * Chooses the sprite names, animation frames and colors for school-themed tiles (blackboards,
 * tables, chairs, ceiling fans, compasses and inertia balls) from a tile id. _Set tests the id
 * against each object's Term_ check and hands it to one builder, and all builders work on the
 * shared scratch state of the Tile_Sprite__Manager in ts. Each builder follows the same order:
 * reset or set base names in ts.temp.sprite_Names, append suffixes for variant, color and
 * direction, refresh the sprites from those names, then apply palette colors. The refresh has to
 * come after every name suffix, because it reads the finished names. The _Slot entry points build
 * the same sprites without a tile grid, so they skip the neighbor check and use a fixed state.
 */
using UnityEngine;

public class Tile_Sprite__School : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Shared sprite builder whose temp names, sprites, name helpers and animation steps every
    /// method here reads or writes, so calls on one tile must not overlap with another.
    /// </summary>
    public Tile_Sprite__Manager ts;



    /// <summary>
    /// The nested classes hold only the base sprite name that each object's names start from;
    /// suffixes are appended to a copy in ts.temp.sprite_Names.
    /// </summary>
    public _Blackboard _blackboard = new _Blackboard();
    public class _Blackboard
    {
        public readonly string sprite_Name = "Tile_Blackboard";
    }

    public _Table _table = new _Table();
    public class _Table
    {
        public readonly string sprite_Name = "Tile_School_Table";
    }

    public _Chair _chair = new _Chair();
    public class _Chair
    {
        public readonly string sprite_Name = "Tile_School_Chair";
    }

    public _Fan_Ceiling _fan_Ceiling = new _Fan_Ceiling();
    public class _Fan_Ceiling
    {
        public readonly string sprite_Name = "Tile_Fan_Ceiling";
    }

    public _Compass _compass = new _Compass();
    public class _Compass
    {
        /// <summary>
        /// Compass sprites are built from the root plus one part name each, so one compass uses
        /// four base names instead of one.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public readonly string root = "Tile_Compass";
            public readonly string border = "_Border";
            public readonly string surface = "_Surface";
            public readonly string hand = "_Hand";
            public readonly string middle_Circle = "_Middle_Circle";
        }
    }

    public _Inertia_Ball _inertia_Ball = new _Inertia_Ball();
    public class _Inertia_Ball
    {
        public readonly string sprite_Name = "Tile_Inertia_Ball";
    }



    /// <summary>
    /// Only the first Term_ check that accepts Id runs, so if two checks ever shared an id the
    /// earlier branch would win. Ids matched by none only refresh sprite 0, with no name set here.
    /// Chair and Compass take no grid arguments, so their look never depends on neighbors or toggle
    /// state.
    /// </summary>
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if (Term_Blackboard(Id))
            Blackboard(Tiles, Depth, X, Y, I, J, Id);

        else if (Term_Table(Id))
            Table(Tiles, Depth, X, Y, I, J, Id);

        else if (Term_Chair(Id))
            Chair(Id);

        else if (Term_Fan_Ceiling(Id))
            Fan_Ceiling(Tiles, Depth, X, Y, I, J, Id);

        else if (Term_Compass(Id))
            Compass(Id);

        else if (Term_Inertia_Ball(Id))
            Inertia_Ball(Tiles, Depth, X, Y, I, J, Id);

        else
            ts._Sprite_Refresh(0);
    }



    #region Blackboard
    /// <summary>
    /// Accepts Id when MyExtension.Inside_Equal holds for it between the black and green blackboard
    /// ids, rather than by listing each id.
    /// </summary>
    public bool Term_Blackboard(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.school.blackboard.black, _Tile.id.school.blackboard.green))
            return true;

        return false;
    }

    /// <summary>
    /// Sets up four containers with omni slots and checks same-id neighbors in every direction
    /// before naming, so the neighbor result is ready when ts.name.Omni runs.
    /// </summary>
    void Blackboard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        ts.Check_Same_Omni(Tiles, Depth, X, Y, I, J, Id);

        // Sprite 0 gets the base name first, then a Black or Green suffix; any other id inside the
        // accepted span gets no color suffix.
        Set(ref ts.temp.sprite_Names[0], _blackboard.sprite_Name);

        if (Id == _Tile.id.school.blackboard.black)
            ts._String_Add(str_Black, 0);
        else if (Id == _Tile.id.school.blackboard.green)
            ts._String_Add(str_Green, 0);

        // Runs after the color suffix so the omni naming step extends the full name before the
        // single refresh.
        ts.name.Omni();

        ts._Sprite_Refresh(0);
    }
    #endregion
    #region Table
    /// <summary>
    /// A table id is an A or a B variant in one of five colors; each Term_Table_School_Color_ check
    /// below pairs the a and b ids of one color.
    /// </summary>
    public bool Term_Table(int Id)
    {
        if (Term_Table_A(Id) || Term_Table_B(Id))
            return true;

        return false;
    }

    /// <summary>
    /// The A ids are drawn as single pieces with no horizontal joining, while B ids are joined with
    /// neighbors by direction in Table_Set.
    /// </summary>
    bool Term_Table_A(int Id)
    {
        if (Id == _Tile.id.school.table.brown_B.a || Id == _Tile.id.school.table.orange_B.a || Id == _Tile.id.school.table.green_A.a || Id == _Tile.id.school.table.blue_A.a || Id == _Tile.id.school.table.pink_B.a)
            return true;

        return false;
    }

    bool Term_Table_B(int Id)
    {
        if (Id == _Tile.id.school.table.brown_B.b || Id == _Tile.id.school.table.orange_B.b || Id == _Tile.id.school.table.green_A.b || Id == _Tile.id.school.table.blue_A.b || Id == _Tile.id.school.table.pink_B.b)
            return true;

        return false;
    }

    bool Term_Table_School_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.school.table.brown_B.a || Id == _Tile.id.school.table.brown_B.b)
            return true;

        return false;
    }

    bool Term_Table_School_Color_Orange_B(int Id)
    {
        if (Id == _Tile.id.school.table.orange_B.a || Id == _Tile.id.school.table.orange_B.b)
            return true;

        return false;
    }

    bool Term_Table_School_Color_Green_A(int Id)
    {
        if (Id == _Tile.id.school.table.green_A.a || Id == _Tile.id.school.table.green_A.b)
            return true;

        return false;
    }

    bool Term_Table_School_Color_Blue_A(int Id)
    {
        if (Id == _Tile.id.school.table.blue_A.a || Id == _Tile.id.school.table.blue_A.b)
            return true;

        return false;
    }

    bool Term_Table_School_Color_Pink_B(int Id)
    {
        if (Id == _Tile.id.school.table.pink_B.a || Id == _Tile.id.school.table.pink_B.b)
            return true;

        return false;
    }

    /// <summary>
    /// Sets up two horizontal containers and checks same-id neighbors left and right before
    /// Table_Set builds names that depend on that result.
    /// </summary>
    void Table(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Table_Set(Id);
    }

    /// <summary>
    /// Used where no grid exists; it repeats the container and slot setup of Table but skips the
    /// neighbor check.
    /// </summary>
    public void Table_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Table_Set(Id);
    }

    /// <summary>
    /// Builds three names from the table base: sprite 0 gets the A or B suffix then Bottom, while
    /// sprites 1 and 2 are the back and front top pieces. For a B table, sprite 0 becomes base + B
    /// + Bottom, sprite 1 base + Top + Back, and sprite 2 base + Top + Front before the horizontal
    /// direction step.
    /// </summary>
    void Table_Set(int Id)
    {
        // Add Sprite Name
        ts.Tile_Reset_Multi(Id, 3, _table.sprite_Name, false);

        // Add Specific Sprite Name
        if (Term_Table_A(Id))
            String_Add(ref ts.temp.sprite_Names[0], str_A);
        else if (Term_Table_B(Id))
            String_Add(ref ts.temp.sprite_Names[0], str_B);

        // Direction
        ts.temp.sprite_Names[0] += str_Bottom;
        // Sprites 1 and 2 get Top + Back and Top + Front here; only sprite 0 received the A or B
        // suffix above.
        ts.temp.sprite_Names[1] += str_Top + str_Back;
        ts.temp.sprite_Names[2] += str_Top + str_Front;

        // A tables end both top names with Single; B tables instead get their directional ending
        // from ts.name.Direction_Horizontal_Array.
        if (Term_Table_A(Id))
        {
            ts.temp.sprite_Names[1] += str_Single;
            ts.temp.sprite_Names[2] += str_Single;
        }
        else
            ts.name.Direction_Horizontal_Array();

        // Refresh Sprites
        ts._Sprites_Refresh(0);

        // Add Side Colors
        int i = 1;

        // Picks a palette pair for the table's color with index 1; blue and pink use a different
        // pair than the chairs below, so the two color chains cannot be merged as they stand.
        if (Term_Table_School_Color_Brown_B(Id))
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, i);
        else if (Term_Table_School_Color_Orange_B(Id))
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, i);
        else if (Term_Table_School_Color_Green_A(Id))
            ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, i);
        else if (Term_Table_School_Color_Blue_A(Id))
            ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.a._1, i);
        else if (Term_Table_School_Color_Pink_B(Id))
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75, i);
    }
    #endregion
    #region Chair
    /// <summary>
    /// A chair id is right, left or front in one of five colors; left ids are read from the hide
    /// chair group, while right and front come from the chair group.
    /// </summary>
    public bool Term_Chair(int Id)
    {
        if (Term_Chair_Right(Id) || Term_Chair_Left(Id) || Term_Chair_Front(Id))
            return true;

        return false;
    }

    bool Term_Chair_Right(int Id)
    {
        if (Id == _Tile.id.school.chair.brown_B.right || Id == _Tile.id.school.chair.orange_B.right || Id == _Tile.id.school.chair.green_A.right || Id == _Tile.id.school.chair.blue_A.right || Id == _Tile.id.school.chair.pink_B.right)
            return true;

        return false;
    }

    bool Term_Chair_Left(int Id)
    {
        if (Id == _Tile.id.school.hide.chair.brown_B.left || Id == _Tile.id.school.hide.chair.orange_B.left || Id == _Tile.id.school.hide.chair.green_A.left || Id == _Tile.id.school.hide.chair.blue_A.left || Id == _Tile.id.school.hide.chair.pink_B.left)
            return true;

        return false;
    }

    bool Term_Chair_Front(int Id)
    {
        if (Id == _Tile.id.school.chair.brown_B.front || Id == _Tile.id.school.chair.orange_B.front || Id == _Tile.id.school.chair.green_A.front || Id == _Tile.id.school.chair.blue_A.front || Id == _Tile.id.school.chair.pink_B.front)
            return true;

        return false;
    }

    /// <summary>
    /// Each color check pairs the right, hidden left and front ids of one color, so the color is
    /// found whatever the chair faces.
    /// </summary>
    bool Term_Chair_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.school.chair.brown_B.right || Id == _Tile.id.school.hide.chair.brown_B.left || Id == _Tile.id.school.chair.brown_B.front)
            return true;

        return false;
    }

    bool Term_Chair_Color_Orange_B(int Id)
    {
        if (Id == _Tile.id.school.chair.orange_B.right || Id == _Tile.id.school.hide.chair.orange_B.left || Id == _Tile.id.school.chair.orange_B.front)
            return true;

        return false;
    }

    bool Term_Chair_Color_Green_A(int Id)
    {
        if (Id == _Tile.id.school.chair.green_A.right || Id == _Tile.id.school.hide.chair.green_A.left || Id == _Tile.id.school.chair.green_A.front)
            return true;

        return false;
    }

    bool Term_Chair_Color_Blue_A(int Id)
    {
        if (Id == _Tile.id.school.chair.blue_A.right || Id == _Tile.id.school.hide.chair.blue_A.left || Id == _Tile.id.school.chair.blue_A.front)
            return true;

        return false;
    }

    bool Term_Chair_Color_Pink_B(int Id)
    {
        if (Id == _Tile.id.school.chair.pink_B.right || Id == _Tile.id.school.hide.chair.pink_B.left || Id == _Tile.id.school.chair.pink_B.front)
            return true;

        return false;
    }

    /// <summary>
    /// Resets three names to the chair base, appends the facing (Right, Left or Front) to all
    /// three, then adds a per-sprite ending. Sprite 0 becomes base + facing + Back, sprite 1 base +
    /// facing + Front + Back, and sprite 2 base + facing + Front + Front.
    /// </summary>
    public void Chair(int Id)
    {
        // Add Sprites
        ts.Tile_Reset_Multi(Id, 3, _chair.sprite_Name, false);

        // Add Specific Sprite Name
        if (Term_Chair_Right(Id))
            ts._String_Add_Array(str_Right);
        else if (Term_Chair_Left(Id))
            ts._String_Add_Array(str_Left);
        else if (Term_Chair_Front(Id))
            ts._String_Add_Array(str_Front);

        // Direction
        ts.temp.sprite_Names[0] += str_Back;
        // Sprite 2 appends Front twice on purpose of the naming scheme as written, so any rename
        // of sprite files must keep that doubled suffix.
        ts.temp.sprite_Names[1] += str_Front + str_Back;
        ts.temp.sprite_Names[2] += str_Front + str_Front;

        // Refresh Sprites
        ts._Sprites_Refresh(0);

        // Add Color
        ts._Sprite_Color(_Palette.white, 0);

        // Add Side Colors
        int i = 1;

        // After sprite 0 is colored white, the facing-independent color check picks the shade pair
        // passed with index 1.
        if (Term_Chair_Color_Brown_B(Id))
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, i);
        else if (Term_Chair_Color_Orange_B(Id))
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2, i);
        else if (Term_Chair_Color_Green_A(Id))
            ts._Sprite_Color(_Palette._green.a._3, _Palette._green.a._2, i);
        else if (Term_Chair_Color_Blue_A(Id))
            ts._Sprite_Color(_Palette._blue.a._1_75, _Palette._blue.a._1, i);
        else if (Term_Chair_Color_Pink_B(Id))
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1, i);
    }
    #endregion

    #region Fan_Ceiling
    /// <summary>
    /// Matches one single fan id, so the fan has no color or direction variants.
    /// </summary>
    public bool Term_Fan_Ceiling(int Id)
    {
        if (Id == _Tile.id.school.fan_Ceiling)
            return true;

        return false;
    }

    /// <summary>
    /// Uses only one sprite name and picks a frame number at refresh, not a name per frame.
    /// </summary>
    void Fan_Ceiling(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Add Sprite Name
        ts._Set_Sprite_Name(_fan_Ceiling.sprite_Name, 0);

        // A toggle state of 0 shows the Static sprite at frame 0; any other state animates.
        if (Tiles[X, Y, Depth].toggle.state == 0)
        {
            ts._String_Add(str_Static, 0);

            ts._Sprite_Refresh(0);
        }
        else
        {
            // The frame follows the shared gear animation step, capped so steps above 3 show frame
            // 2: step 2 shows frame 2, step 3 frame 3, step 5 frame 2.
            int sprite = ts.animation.types[ts.animation._id.gear].step;

            if (sprite <= 3)
                ts._Sprite_Refresh(sprite);
            else
                ts._Sprite_Refresh(2);
        }
    }
    #endregion
    #region Compass
    /// <summary>
    /// Accepts Id when MyExtension.Inside_Equal holds for it between the white and pink compass
    /// ids.
    /// </summary>
    public bool Term_Compass(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.school.compass.white, _Tile.id.school.compass.pink))
            return true;

        return false;
    }

    /// <summary>
    /// Grey, blue A and pink compasses end with a white surface color; this is the last branch of
    /// the surface color chain in Compass.
    /// </summary>
    public bool Term_Compass__Surface__White(int Id)
    {
        if (Id == _Tile.id.school.compass.grey ||
            Id == _Tile.id.school.compass.blue_A ||
            Id == _Tile.id.school.compass.pink)
            return true;

        return false;
    }

    /// <summary>
    /// The Hand checks split the eight compass colors into five hand name suffixes; each compass id
    /// belongs to exactly one of them.
    /// </summary>
    public bool Term_Compass__Hand__Red_White(int Id)
    {
        if (Id == _Tile.id.school.compass.white ||
            Id == _Tile.id.school.compass.black)
            return true;

        return false;
    }

    public bool Term_Compass__Hand__Red_Blue(int Id)
    {
        if (Id == _Tile.id.school.compass.grey ||
            Id == _Tile.id.school.compass.blue_A)
            return true;

        return false;
    }

    public bool Term_Compass__Hand__Red_Black(int Id)
    {
        if (Id == _Tile.id.school.compass.brown_B)
            return true;

        return false;
    }

    public bool Term_Compass__Hand__Red_Yellow(int Id)
    {
        if (Id == _Tile.id.school.compass.yellow ||
            Id == _Tile.id.school.compass.red)
            return true;

        return false;
    }

    public bool Term_Compass__Hand__Pink(int Id)
    {
        if (Id == _Tile.id.school.compass.pink)
            return true;

        return false;
    }

    /// <summary>
    /// The Middle_Circle checks split the eight compass ids into white and yellow circles.
    /// </summary>
    public bool Term_Compass__Middle_Circle__White(int Id)
    {
        if (Id == _Tile.id.school.compass.white ||
            Id == _Tile.id.school.compass.grey ||
            Id == _Tile.id.school.compass.black ||
            Id == _Tile.id.school.compass.blue_A ||
            Id == _Tile.id.school.compass.pink)
            return true;

        return false;
    }

    public bool Term_Compass__Middle_Circle__Yellow(int Id)
    {
        if (Id == _Tile.id.school.compass.brown_B ||
            Id == _Tile.id.school.compass.yellow ||
            Id == _Tile.id.school.compass.red)
            return true;

        return false;
    }

    /// <summary>
    /// Builds four names: 0 surface, 1 border, 2 hand, 3 middle circle. Color suffixes go on
    /// sprites 1, 2 and 3 by name, while sprite 0 is colored by palette after the refresh. A black
    /// compass, for example, gets Black on sprite 1, RedWhite on sprite 2, White on sprite 3, and
    /// grey 95 on sprite 0.
    /// </summary>
    public void Compass(int Id)
    {
        // Add Tile Sprites
        int i = 0;

        // Resets four names to the Tile_Compass root; the part names below are appended in fixed
        // slot order that the later indexes rely on.
        ts.Tile_Reset_Multi(Id, 4, _compass.sprite_Name.root, false);

        ts._String_Add(_compass.sprite_Name.surface, 0);
        ts._String_Add(_compass.sprite_Name.border, 1);
        ts._String_Add(_compass.sprite_Name.hand, 2);
        ts._String_Add(_compass.sprite_Name.middle_Circle, 3);




        // Color

        // Surface
        Set(ref i, 1);

        // The color name is appended to sprite 1, which holds the border name, so the border file
        // name carries the compass color.
        if (Id == _Tile.id.school.compass.white)
            ts._String_Add(str_White, i);
        else if (Id == _Tile.id.school.compass.grey)
            ts._String_Add(str_Grey, i);
        else if (Id == _Tile.id.school.compass.black)
            ts._String_Add(str_Black, i);
        else if (Id == _Tile.id.school.compass.brown_B)
            ts._String_Add(str_Brown + str_B, i);
        else if (Id == _Tile.id.school.compass.yellow)
            ts._String_Add(str_Yellow, i);
        else if (Id == _Tile.id.school.compass.red)
            ts._String_Add(str_Red, i);
        else if (Id == _Tile.id.school.compass.blue_A)
            ts._String_Add(str_Blue + str_A, i);
        else if (Id == _Tile.id.school.compass.pink)
            ts._String_Add(str_Pink, i);

        // Hand
        Set(ref i, 2);

        // Index 2 is the hand; pink gets only Pink, while the other colors get Red plus a second
        // color.
        if (Term_Compass__Hand__Red_White(Id))
            ts._String_Add(str_Red + str_White, i);
        else if (Term_Compass__Hand__Red_Blue(Id))
            ts._String_Add(str_Red + str_Blue, i);
        else if (Term_Compass__Hand__Red_Black(Id))
            ts._String_Add(str_Red + str_Black, i);
        else if (Term_Compass__Hand__Red_Yellow(Id))
            ts._String_Add(str_Red + str_Yellow, i);
        else if (Term_Compass__Hand__Pink(Id))
            ts._String_Add(str_Pink, i);

        // Middle Circle
        Set(ref i, 3);

        // Index 3 is the middle circle; any accepted id outside both lists keeps the plain middle
        // circle name.
        if (Term_Compass__Middle_Circle__White(Id))
            ts._String_Add(str_White, i);
        else if (Term_Compass__Middle_Circle__Yellow(Id))
            ts._String_Add(str_Yellow, i);




        // Refresh Sprites
        ts._Sprites_Refresh(0);




        // Add Color
        Set(ref i, 1);

        // Called with the palette white, i set back to 1, and 0, before sprite 0 gets its own
        // surface color below.
        ts._Sprite_Color_Array(_Palette.white, i, 0);

        // Surface color on sprite 0 per id; white compasses get blue A shade 2, and grey, blue A
        // and pink reach the last branch and stay white.
        if (Id == _Tile.id.school.compass.white)
        {
            ts._Sprite_Color(_Palette._blue.a._2, 0);
        }
        else if (Id == _Tile.id.school.compass.black)
        {
            ts._Sprite_Color(_Palette._grey._95, 0);
        }
        else if (Id == _Tile.id.school.compass.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.a._1, 0);
        }
        else if (Id == _Tile.id.school.compass.yellow)
        {
            ts._Sprite_Color(_Palette._yellow._1, 0);
        }
        else if (Id == _Tile.id.school.compass.red)
        {
            ts._Sprite_Color(_Palette._red._1, 0);
        }
        else if (Term_Compass__Surface__White(Id))
        {
            ts._Sprite_Color(_Palette.white, 0);
        }
    }
    #endregion



    #region Inertia_Ball
    /// <summary>
    /// Accepts Id when MyExtension.Inside_Equal holds for it between the light brown B and pink A
    /// inertia ball ids.
    /// </summary>
    public bool Term_Inertia_Ball(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.school.inertia_Ball.brown_B_Light, _Tile.id.school.inertia_Ball.pink_A))
            return true;

        return false;
    }

    /// <summary>
    /// Reads the tile's toggle state and the shared inertia ball animation step from the grid, then
    /// builds through Inertia_Ball_Set.
    /// </summary>
    void Inertia_Ball(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // A toggle state of 0 stores step 0; otherwise the current shared animation step is stored
        // in ts.temp.step and passed on as the frame.
        if (Tiles[X, Y, Depth].toggle.state == 0)
            Set(ref ts.temp.step, 0);
        else
            Set(ref ts.temp.step, ts.animation.types[ts.animation._id.inertia_Ball].step);

        Inertia_Ball_Set(Id, Tiles[X, Y, Depth].toggle.state, ts.temp.step);
    }

    /// <summary>
    /// Used where no grid exists; passing state 0 and step 0 always gives the static core at frame
    /// 0.
    /// </summary>
    public void Inertia_Ball_Slot(int Id)
    {
        Inertia_Ball_Set(Id, 0, 0);
    }

    /// <summary>
    /// Resets two names to the inertia ball base: sprite 0 is the core, sprite 1 the speed line.
    /// The speed line is always frame 0, and its color comes from the id, one palette entry for
    /// each of the fifteen listed ids; an id in the span but not listed keeps its default color.
    /// </summary>
    void Inertia_Ball_Set(int Id, int Toggle_State, int Animation_Step)
    {
        // Reset Sprites
        ts.Tile_Reset_Multi(Id, 2, _inertia_Ball.sprite_Name, true);

        // Core
        if (Toggle_State == 0)
        {
            ts._String_Add(str_Static, 0);

            // A toggle state of 0 adds the Static suffix and shows frame 0; any other state shows
            // the plain core at Animation_Step, for example step 2 shows frame 2.
            Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
        }
        else
            Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], Animation_Step);

        // Speed Line
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], 0);




        // Color
        if (Id == _Tile.id.school.inertia_Ball.brown_B_Light)
            ts._Sprite_Color(_Palette._brown.b._2, 1);
        else if (Id == _Tile.id.school.inertia_Ball.brown_B)
            ts._Sprite_Color(_Palette._brown.b._3, 1);
        else if (Id == _Tile.id.school.inertia_Ball.brown_B_Dark)
            ts._Sprite_Color(_Palette._brown.b._4, 1);
        else if (Id == _Tile.id.school.inertia_Ball.black)
            ts._Sprite_Color(_Palette._grey._95, 1);
        else if (Id == _Tile.id.school.inertia_Ball.white)
            ts._Sprite_Color(_Palette._grey._15, 1);
        else if (Id == _Tile.id.school.inertia_Ball.red)
            ts._Sprite_Color(_Palette._red._2, 1);
        else if (Id == _Tile.id.school.inertia_Ball.orange_A)
            ts._Sprite_Color(_Palette._orange.a._2, 1);
        else if (Id == _Tile.id.school.inertia_Ball.orange_B)
            ts._Sprite_Color(_Palette._orange.b._2, 1);
        else if (Id == _Tile.id.school.inertia_Ball.green_A)
            ts._Sprite_Color(_Palette._green.a._2, 1);
        else if (Id == _Tile.id.school.inertia_Ball.green_B)
            ts._Sprite_Color(_Palette._green.b._2, 1);
        else if (Id == _Tile.id.school.inertia_Ball.greenblue)
            ts._Sprite_Color(_Palette._greenblue._1, 1);
        else if (Id == _Tile.id.school.inertia_Ball.blue_A)
            ts._Sprite_Color(_Palette._blue.a._1, 1);
        else if (Id == _Tile.id.school.inertia_Ball.blue_B)
            ts._Sprite_Color(_Palette._blue.b._1, 1);
        else if (Id == _Tile.id.school.inertia_Ball.purple_B)
            ts._Sprite_Color(_Palette._purple.b._1, 1);
        else if (Id == _Tile.id.school.inertia_Ball.pink_A)
            ts._Sprite_Color(_Palette._pink.a._1, 1);
    }
    #endregion
}
