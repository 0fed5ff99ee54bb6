using UnityEngine;

/// <summary>
/// Derives from MyBehaviour. The helpers True, False, Set and Active, the str_ name fragments and
/// the left and right values used below are not declared in this class, so they come from that
/// base. Besides mag, ts and the readonly name strings in _tiLe, the class keeps no fields; every
/// per-tile result goes into ts.temp or into calls on ts.
/// </summary>
public class Tile_Sprite__Home__Frame : MyBehaviour
{
    //===== ===== =====
    // Component
    //===== ===== =====
    public Manager mag;
    public Tile_Sprite__Manager ts;

    //===== ===== =====
    // Tile
    //===== ===== =====
    public _TiLe _tiLe = new _TiLe();
    /// <summary>
    /// _TiLe groups the base sprite names that the _Set methods pass on before any suffix strings
    /// are appended. It is created once with the component and its strings are readonly, so every
    /// tile this component handles shares the same base names; changing one renames that shape for
    /// all 28 colour frames at once, because colour is applied separately by Tile_Color and is
    /// never part of the name.
    /// </summary>
    public class _TiLe
    {
        /// <summary>
        /// sprite_Name is the only member of _TiLe. Its nested objects mirror the shape groups that
        /// _Set dispatches to (floor, horizontal, vertical, two, four, square), and each string is
        /// used only by the shape handler described next to it.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
        {
            public Floor floor = new Floor();
            /// <summary>
            /// top is the base for floor top ids and bottom for floor bottom ids; stair is shared
            /// by the floor slope_Left and slope_Right ids, which append str_Left or str_Right to
            /// it before handing it to Tile_Reset_Multi. The top and stair names are later extended
            /// with str_Top or str_Bottom depending on the cell below.
            /// </summary>
            public class Floor
            {
                public readonly string top = "Tile_Tile_Floor_Top";
                public readonly string bottom = "Tile_Tile_Floor_Bottom";
                public readonly string stair = "Tile_Tile_Floor_Stairs";
            }

            public Horizontal horizontal = new Horizontal();
            /// <summary>
            /// plane is used for horizontal plane ids. stair and slope are both used by the
            /// horizontal slope_Left and slope_Right handlers: the _Stair predicates select stair
            /// and the _Slope predicates select slope, and str_Left or str_Right is appended
            /// afterwards through _String_Add_Array.
            /// </summary>
            public class Horizontal
            {
                public readonly string plane = "Tile_Tile_Horizontal";
                public readonly string stair = "Tile_Tile_Horizontal_Stair";
                public readonly string slope = "Tile_Tile_Horizontal_Slope";
            }

            /// <summary>
            /// Base name for vertical ids; Tile_Vertical_Set hands it to ts.Sprite_Multi_Vertical
            /// and this class adds no suffix to it.
            /// </summary>
            public readonly string vertical = "Tile_Tile_Vertical";

            public Two two = new Two();
            /// <summary>
            /// Base names for the two horizontal and two vertical ids, passed to
            /// ts.Sprite_Multi_Horizontal and ts.Sprite_Multi_Vertical respectively, again with no
            /// suffix added here.
            /// </summary>
            public class Two
            {
                public readonly string horizontal = "Tile_Tile_Two_Horizontal";
                public readonly string vertical = "Tile_Tile_Two_Vertical";
            }

            /// <summary>
            /// four and square are handed unchanged to Tile_Single, and tiles with these ids get no
            /// neighbour test at all.
            /// </summary>
            public readonly string four = "Tile_Tile_Four";
            public readonly string square = "Tile_Tile_Square";
        }
    }

    public void _Set(Tile__Manager.Tiles[,,] Tiles,
                     int Depth,
                     int X, int Y,
                     int I, int J,
                     int Id)
    {


        // Floor top is tested first. If an id ever appeared in two Term_ lists, the branch tested
        // earlier in this chain would take it, since the chain stops at the first match.
        if (Term_Tile_Floor_Top(Id))
        {
            Tile_Floor_Top(Tiles, Depth,
                           X, Y,
                           I, J,
                           Id);
        }
        else if (Term_Tile_Floor_Bottom(Id))
        {
            Tile_Floor_Bottom(Tiles, Depth,
                              X, Y,
                              I, J,
                              Id);
        }

        else if (Term_Tile_Floor_Slope_Left(Id))
        {
            Tile_Floor_Slope_Left(Tiles, Depth,
                                  X, Y,
                                  I, J,
                                  Id);
        }
        else if (Term_Tile_Floor_Slope_Right(Id))
        {
            Tile_Floor_Slope_Right(Tiles, Depth,
                                   X, Y,
                                   I, J,
                                   Id);
        }

        else if (Term_Tile_Horizontal_Plane(Id))
        {
            Tile_Horizontal_Plane(Tiles, Depth,
                                  X, Y,
                                  I, J,
                                  Id);
        }
        else if (Term_Tile_Horizontal_Slope_Left(Id))
        {
            // Term_Tile_Horizontal_Slope_Left is true for both the stair.left and the slope.left
            // ids of every frame, so both kinds go to one handler, which separates them again only
            // to choose the base name.
            Tile_Horizontal_Slope_Left(Tiles, Depth,
                                       X, Y,
                                       I, J,
                                       Id);
        }
        else if (Term_Tile_Horizontal_Slope_Right(Id))
        {
            Tile_Horizontal_Slope_Right(Tiles, Depth,
                                        X, Y,
                                        I, J,
                                        Id);
        }

        else if (Term_Tile_Vertical(Id))
        {
            Tile_Vertical(Tiles, Depth,
                          X, Y,
                          I, J,
                          Id);
        }

        else if (Term_Tile_Two_Horizontal(Id))
        {
            Tile_Two_Horizontal(Tiles, Depth,
                                X, Y,
                                I, J,
                                Id);
        }
        else if (Term_Tile_Two_Vertical(Id))
        {
            Tile_Two_Vertical(Tiles, Depth,
                              X, Y,
                              I, J,
                              Id);
        }

        else if (Term_Tile_Four(Id))
        {
            // Four and square ids take no grid input: only Id reaches Tile_Four and Tile_Square,
            // so their sprite never varies with neighbours.
            Tile_Four(Id);
        }
        else if (Term_Tile_Square(Id))
        {
            Tile_Square(Id);
        }

        else
        {
            // Ids matched by no predicate, including ids from any other tile family, end here:
            // ts._Sprite_Refresh(0) is called and Tile_Color is not, so this class sets no colour
            // for them. This is the singular _Sprite_Refresh, not the _Sprites_Refresh used by the
            // _Set methods after a name is built.
            ts._Sprite_Refresh(0);
        }
    }

    //===== ===== =====

    private void Tile_Color(int Id)
    {
        // Picks a pair of _Palette entries for the frame that owns Id and passes them, with 0 as
        // the third argument, to ts._Sprite_Color. Each Term_Tile_Color_ test checks Id against
        // that frame's floor.top and square ids, and the chain stops at the first success, so if
        // two frames' bounds ever overlapped the frame tested earlier would win. An Id that passes
        // no test causes no call at all. The name-building _Set methods call this after
        // ts._Sprites_Refresh(0); the vertical, two and single paths call it right after their
        // Sprite_Multi call.
        if (Term_Tile_Color_Brown_B(Id))
        {
            ts._Sprite_Color(
                _Palette._brown.b._1_25,
                _Palette._brown.b._0_5,
                0);
        }
        else if (Term_Tile_Color_Brown_A(Id))
        {
            ts._Sprite_Color(
                _Palette._brown.a._1_25,
                _Palette._brown.a._0_5,
                0);
        }


        else if (Term_Tile_Color_Red_2(Id))
        {
            ts._Sprite_Color(
                _Palette._red._2,
                _Palette._red._1_5,
                0);
        }
        else if (Term_Tile_Color_Red_3(Id))
        {
            ts._Sprite_Color(
                _Palette._red._2_5,
                _Palette._red._2,
                0);
        }


        else if (Term_Tile_Color_Orange_A_2(Id))
        {
            ts._Sprite_Color(
                _Palette._orange.a._2_5,
                _Palette._orange.a._2,
                0);
        }
        else if (Term_Tile_Color_Orange_A_3(Id))
        {
            ts._Sprite_Color(
                _Palette._orange.a._3,
                _Palette._orange.a._2_5,
                0);
        }

        else if (Term_Tile_Color_Orange_B_2(Id))
        {
            ts._Sprite_Color(
                _Palette._orange.b._2_75,
                _Palette._orange.b._2_25,
                0);
        }
        else if (Term_Tile_Color_Orange_B_3(Id))
        {
            ts._Sprite_Color(
                _Palette._orange.b._3_25,
                _Palette._orange.b._2_75,
                0);
        }


        else if (Term_Tile_Color_Yellow(Id))
        {
            ts._Sprite_Color(
                _Palette._yellow._3,
                _Palette._yellow._1_75,
                0);
        }


        else if (Term_Tile_Color_Green_A_2(Id))
        {
            ts._Sprite_Color(
                _Palette._green.a._2_75,
                _Palette._green.a._2_25,
                0);
        }
        else if (Term_Tile_Color_Green_A_3(Id))
        {
            ts._Sprite_Color(
                _Palette._green.a._3_25,
                _Palette._green.a._2_5,
                0);
        }

        else if (Term_Tile_Color_Green_B_2(Id))
        {
            ts._Sprite_Color(
                _Palette._green.b._2_75,
                _Palette._green.b._2_25,
                0);
        }
        else if (Term_Tile_Color_Green_B_3(Id))
        {
            ts._Sprite_Color(
                _Palette._green.b._3_25,
                _Palette._green.b._2_5,
                0);
        }


        else if (Term_Tile_Color_Greenblue_2(Id))
        {
            ts._Sprite_Color(
                _Palette._greenblue._2,
                _Palette._greenblue._1_5,
                0);
        }
        else if (Term_Tile_Color_Greenblue_3(Id))
        {
            ts._Sprite_Color(
                _Palette._greenblue._2_75,
                _Palette._greenblue._2_25,
                0);
        }


        else if (Term_Tile_Color_Blue_A_2(Id))
        {
            ts._Sprite_Color(
                _Palette._blue.a._1_75,
                _Palette._blue.a._1_25,
                0);
        }
        else if (Term_Tile_Color_Blue_A_3(Id))
        {
            ts._Sprite_Color(
                _Palette._blue.a._2_5,
                _Palette._blue.a._1_75,
                0);
        }

        else if (Term_Tile_Color_Blue_B_2(Id))
        {
            ts._Sprite_Color(
                _Palette._blue.b._2,
                _Palette._blue.b._1_75,
                0);
        }
        else if (Term_Tile_Color_Blue_B_3(Id))
        {
            ts._Sprite_Color(
                _Palette._blue.b._2_5,
                _Palette._blue.b._2,
                0);
        }


        else if (Term_Tile_Color_Purple_B_2(Id))
        {
            ts._Sprite_Color(
                _Palette._purple.b._1,
                _Palette._purple.b._0_5,
                0);
        }
        else if (Term_Tile_Color_Purple_B_3(Id))
        {
            ts._Sprite_Color(
                _Palette._purple.b._1_75,
                _Palette._purple.b._1_25,
                0);
        }


        else if (Term_Tile_Color_Pink_A_2(Id))
        {
            ts._Sprite_Color(
                _Palette._pink.a._1_25,
                _Palette._pink.a._0_75,
                0);
        }
        else if (Term_Tile_Color_Pink_A_3(Id))
        {
            ts._Sprite_Color(
                _Palette._pink.a._1_75,
                _Palette._pink.a._1_25,
                0);
        }


        else if (Term_Tile_Color_White(Id))
        {
            // White pairs _Palette._grey._10 with _Palette.white; it is the only branch whose
            // second entry is not a numbered member of the same palette group as its first.
            ts._Sprite_Color(
                _Palette._grey._10,
                _Palette.white,
                0);
        }


        else if (Term_Tile_Color_Grey_2(Id))
        {
            // The three grey frames each pass two grey entries ten steps apart by member name
            // (_30/_20, _50/_40, _70/_60), and black continues the same group with _85/_75.
            ts._Sprite_Color(
                _Palette._grey._30,
                _Palette._grey
                        ._20,
                0);
        }
        else if (Term_Tile_Color_Grey_3(Id))
        {
            ts._Sprite_Color(
                _Palette
                ._grey._50,
                _Palette._grey
                        ._40,
                0);
        }
        else if (Term_Tile_Color_Grey_4(Id))
        {
            ts._Sprite_Color(
                _Palette
                ._grey._70,
                _Palette._grey
                        ._60,
                0);
        }


        else if (Term_Tile_Color_Black(Id))
        {
            // Black is the last test; an Id that reaches past it gets no _Sprite_Color call from
            // this method.
            ts._Sprite_Color(
                _Palette
                ._grey._85,
                _Palette._grey
                        ._75,
                0);
        }
    }



    /// <summary>
    /// Each of these 28 private tests has the same form: true when Id passes Inside_Equal with the
    /// frame's floor.top id as the first bound and its square id as the second. They are used only
    /// by Tile_Color. Because only those two ids are passed, the other shape ids of a frame get
    /// that frame's colour through this test only if Inside_Equal accepts them against those
    /// bounds.
    /// </summary>
    private bool Term_Tile_Color_Brown_B(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.brown_B.floor.top,
                            _Tile.id.home.frame.brown_B.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Brown_A(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.brown_A.floor.top,
                            _Tile.id.home.frame.brown_A.square))
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Red and greenblue are split only by number (_2 and _3); orange, green and blue have both A
    /// and B groups, each numbered; purple appears only as B and pink only as A; brown has A and B
    /// without numbers. Every one of these frames has its own test and its own bounds.
    /// </summary>
    private bool Term_Tile_Color_Red_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.red._2.floor.top,
                            _Tile.id.home.frame.red._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Red_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.red._3.floor.top,
                            _Tile.id.home.frame.red._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Orange_A_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.orange_A._2.floor.top,
                            _Tile.id.home.frame.orange_A._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Orange_A_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.orange_A._3.floor.top,
                            _Tile.id.home.frame.orange_A._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Orange_B_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.orange_B._2.floor.top,
                            _Tile.id.home.frame.orange_B._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Orange_B_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.orange_B._3.floor.top,
                            _Tile.id.home.frame.orange_B._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Yellow(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.yellow.floor.top,
                            _Tile.id.home.frame.yellow.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Green_A_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.green_A._2.floor.top,
                            _Tile.id.home.frame.green_A._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Green_A_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.green_A._3.floor.top,
                            _Tile.id.home.frame.green_A._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Green_B_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.green_B._2.floor.top,
                            _Tile.id.home.frame.green_B._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Green_B_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.green_B._3.floor.top,
                            _Tile.id.home.frame.green_B._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Greenblue_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.greenblue._2.floor.top,
                            _Tile.id.home.frame.greenblue._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Greenblue_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.greenblue._3.floor.top,
                            _Tile.id.home.frame.greenblue._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Blue_A_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.blue_A._2.floor.top,
                            _Tile.id.home.frame.blue_A._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Blue_A_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.blue_A._3.floor.top,
                            _Tile.id.home.frame.blue_A._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Blue_B_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.blue_B._2.floor.top,
                            _Tile.id.home.frame.blue_B._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Blue_B_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.blue_B._3.floor.top,
                            _Tile.id.home.frame.blue_B._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Purple_B_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.purple_B._2.floor.top,
                            _Tile.id.home.frame.purple_B._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Purple_B_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.purple_B._3.floor.top,
                            _Tile.id.home.frame.purple_B._3.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Pink_A_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.pink_A._2.floor.top,
                            _Tile.id.home.frame.pink_A._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Pink_A_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.pink_A._3.floor.top,
                            _Tile.id.home.frame.pink_A._3.square))
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// White, like yellow and black, is a single frame with no letter or number and a single test.
    /// </summary>
    private bool Term_Tile_Color_White(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.white.floor.top,
                            _Tile.id.home.frame.white.square))
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Grey is the only colour with three numbered frames, _2, _3 and _4, giving three consecutive
    /// tests in Tile_Color.
    /// </summary>
    private bool Term_Tile_Color_Grey_2(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.grey._2.floor.top,
                            _Tile.id.home.frame.grey._2.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Grey_3(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.grey._3.floor.top,
                            _Tile.id.home.frame.grey._3.square))
        {
            return true;
        }

        return false;
    }
    private bool Term_Tile_Color_Grey_4(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.grey._4.floor.top,
                            _Tile.id.home.frame.grey._4.square))
        {
            return true;
        }

        return false;
    }


    private bool Term_Tile_Color_Black(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.home.frame.black.floor.top,
                            _Tile.id.home.frame.black.square))
        {
            return true;
        }

        return false;
    }

    //===== ===== =====

    //===== ===== =====

    //===== ===== =====
    public bool Term_Tile_Floor_Top(int Id)
    {
        // Public, so it can be called from outside as well as from _Set. It returns true when Id
        // equals the floor.top id of any of the 28 frames, compared one by one with ==, and false
        // for every other id. A new colour frame is only recognised once it is added here, to the
        // matching list of every other predicate, to each frame chain and to Tile_Color, since
        // every one of them names the frames explicitly.
        if (Id == _Tile.id.home.frame.brown_B.floor.top ||
            Id == _Tile.id.home.frame.brown_A.floor.top ||

            Id == _Tile.id.home.frame.red._2.floor.top ||
            Id == _Tile.id.home.frame.red._3.floor.top ||

            Id == _Tile.id.home.frame.orange_A._2.floor.top ||
            Id == _Tile.id.home.frame.orange_A._3.floor.top ||

            Id == _Tile.id.home.frame.orange_B._2.floor.top ||
            Id == _Tile.id.home.frame.orange_B._3.floor.top ||

            Id == _Tile.id.home.frame.yellow.floor.top ||

            Id == _Tile.id.home.frame.green_A._2.floor.top ||
            Id == _Tile.id.home.frame.green_A._3.floor.top ||

            Id == _Tile.id.home.frame.green_B._2.floor.top ||
            Id == _Tile.id.home.frame.green_B._3.floor.top ||

            Id == _Tile.id.home.frame.greenblue._2.floor.top ||
            Id == _Tile.id.home.frame.greenblue._3.floor.top ||

            Id == _Tile.id.home.frame.blue_A._2.floor.top ||
            Id == _Tile.id.home.frame.blue_A._3.floor.top ||

            Id == _Tile.id.home.frame.blue_B._2.floor.top ||
            Id == _Tile.id.home.frame.blue_B._3.floor.top ||

            Id == _Tile.id.home.frame.purple_B._2.floor.top ||
            Id == _Tile.id.home.frame.purple_B._3.floor.top ||

            Id == _Tile.id.home.frame.pink_A._2.floor.top ||
            Id == _Tile.id.home.frame.pink_A._3.floor.top ||

            Id == _Tile.id.home.frame.white.floor.top ||

            Id == _Tile.id.home.frame.grey._2.floor.top ||
            Id == _Tile.id.home.frame.grey._3.floor.top ||
            Id == _Tile.id.home.frame.grey._4.floor.top ||

            Id == _Tile.id.home.frame.black.floor.top)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds a floor top tile from its row neighbours and the cell below. Setup comes first: the
    /// container and slot calls on ts, then slope_Left and slope_Right set to flag slots 4 and 5,
    /// then Check_Same_Horizontal_Loop(X), which runs before the check reads ts.temp.loop.x_Left._1
    /// and x_Right._1. Only then does the frame chain write flags, and Tile_Floor_Top_Set reads
    /// them last.
    /// </summary>
    private void Tile_Floor_Top(Tile__Manager.Tiles[,,] Tiles,
                                int Depth,
                                int X, int Y,
                                int I, int J,
                                int Id)
    {
        // Same_Container is given 6 here, while the slope, plane, vertical and two shapes give 2.
        // The slope flag indices set next are 4 and 5, and indexing is_Same at 5 needs at least
        // six entries.
        ts.Same_Container(6);
        ts.Same_Slot_Omni();

        // ts.temp.slope_Left and slope_Right hold indices into ts.temp.is_Same rather than flags:
        // the check marks is_Same[4] for a matching left slope and is_Same[5] for a matching right
        // one, and Tile_Floor_Top_Set reads the same two slots to choose the slope suffix.
        Set(ref ts.temp.slope_Left,
            4);
        Set(ref ts.temp.slope_Right,
            5);

        ts.Check_Same_Horizontal_Loop(X);

        //---
        if (mag.tile.Inside_World_Y(Y))
        {
            // The frame chain runs only when Inside_World_Y(Y) passes. Each call returns true once
            // Id equals that frame's floor.top, so the empty bodies simply end the search at the
            // owning frame. If no frame matches, or Y fails the test, no flag is written here and
            // Tile_Floor_Top_Set still runs on whatever the setup calls left.
            if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                     Id,
                                     _Tile.id.home.frame.brown_B)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.brown_A)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.red._2)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.red._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.orange_A._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.orange_A._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.orange_B._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.orange_B._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.yellow)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.green_A._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.green_A._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.green_B._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.green_B._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.greenblue._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.greenblue._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.blue_A._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.blue_A._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.blue_B._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.blue_B._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.purple_B._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.purple_B._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.pink_A._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.pink_A._3)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.white)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.grey._2)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.grey._3)) { }
            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.grey._4)) { }

            else if (Tile_Floor_Top_Check(Tiles, Depth, X, Y, I, J,
                                          Id,
                                          _Tile.id.home.frame.black)) { }
        }
        //---

        Tile_Floor_Top_Set(Id);
    }
    /// <summary>
    /// Tests one colour frame. When Id is that frame's floor.top it inspects the cell on each side
    /// in row Y and the cell below, always comparing with this same frame's ids, so a neighbour of
    /// another colour never joins. It returns true for the owning frame even if no flag was set,
    /// which is what ends the caller's chain; any other frame returns false without reading Tiles.
    /// </summary>
    private bool Tile_Floor_Top_Check(Tile__Manager.Tiles[,,] Tiles,
                                      int Depth,
                                      int X, int Y,
                                      int I, int J,
                                      int Id,
                                      _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.floor.top)
        {
            //---
            int id = Tiles[ts.temp.loop.x_Left._1,
                           Y,
                           Depth].id;
            // A slope piece can sit on a different depth layer than the floor top, so the layer is
            // looked up in _Tile.tiles by the frame's slope_Left id and the left column is read
            // again on that layer. Example: if the left column holds this same floor.top id at
            // Depth, only x_Left is marked; if it holds this frame's slope_Left on the slope
            // layer, both x_Left and the slope_Left slot are marked.
            int id_Slope_Left = _Tile.tiles[Frame.floor.slope_Left].depth;
            int id_Slope_Left_1 = Tiles[ts.temp.loop.x_Left._1,
                                        Y,
                                        id_Slope_Left].id;

            if (id == Id ||
                id_Slope_Left_1 == Frame.floor.slope_Left)
            {
                True(ref ts.temp.is_Same[ts.temp.x_Left]);

                // The slope slot is marked only in the slope case, so a plain floor top neighbour
                // joins the row without adding a slope suffix in Tile_Floor_Top_Set.
                if (id_Slope_Left_1 == Frame.floor.slope_Left)
                {
                    True(ref ts.temp.is_Same[ts.temp.slope_Left]);
                }
            }

            //---
            id = Tiles[ts.temp.loop.x_Right._1,
                       Y,
                       Depth].id;
            // The right side repeats the left logic with slope_Right: the locals id_Slope_Left and
            // id_Slope_Left_1 are reused to hold the slope_Right layer and the id read there, and
            // a match marks x_Right and, in the slope case, the slot held in ts.temp.slope_Right.
            id_Slope_Left = _Tile.tiles[Frame.floor.slope_Right].depth;
            id_Slope_Left_1 = Tiles[ts.temp.loop.x_Right._1,
                                    Y,
                                    id_Slope_Left].id;

            if (id == Id ||
                id_Slope_Left_1 == Frame.floor.slope_Right)
            {
                True(ref ts.temp.is_Same[ts.temp.x_Right]);

                if (id_Slope_Left_1 == Frame.floor.slope_Right)
                {
                    True(ref ts.temp.is_Same[ts.temp.slope_Right]);
                }
            }

            //---
            int y_Bottom = Y - 1;

            // The cell below is read only if Inside_World_Y accepts Y - 1; for Y = 10 that is row
            // 9 at the same Depth. Only this frame's floor.bottom there marks y_Bottom, which
            // later selects str_Top over str_Bottom.
            if (mag.tile.Inside_World_Y(y_Bottom))
            {
                int id_Floor_Bottom = Tiles[X,
                                            y_Bottom,
                                            Depth].id;

                if (id_Floor_Bottom == Frame.floor.bottom)
                {
                    True(ref ts.temp.is_Same[ts.temp.y_Bottom]);
                }
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds a floor top without a grid: it repeats the container, slot and slope-index setup of
    /// Tile_Floor_Top but skips the horizontal loop and the frame checks, so Tile_Floor_Top_Set
    /// sees only the flag state left after Same_Container and Same_Slot_Omni. Public, so it can be
    /// called directly with just an id.
    /// </summary>
    public void Tile_Floor_Top_Slot(int Id)
    {
        ts.Same_Container(6);
        ts.Same_Slot_Omni();

        Set(ref ts.temp.slope_Left,
            4);
        Set(ref ts.temp.slope_Right,
            5);

        Tile_Floor_Top_Set(Id);
    }
    /// <summary>
    /// Assembles the floor top name in order: the floor.top base through Tile_Reset_Multi, then
    /// str_Top or str_Bottom at index 0, then the horizontal direction part, then an optional slope
    /// suffix, and only after that the refresh and colour. It reads is_Same[y_Bottom],
    /// is_Same[slope_Left] and is_Same[slope_Right], so slope_Left and slope_Right must already
    /// hold 4 and 5, as both of its callers set them.
    /// </summary>
    private void Tile_Floor_Top_Set(int Id)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            _tiLe.sprite_Name.floor.top,
            true);

        int Depth = 0;
        // str_Top is chosen when is_Same[y_Bottom] is set, which the grid check does only for this
        // frame's floor.bottom directly below; any other cell below, or no check at all as on the
        // slot path, gives str_Bottom unless the flag was already true.
        if (ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Top,
                Depth);
        }
        else
        {
            ts._String_Add(str_Bottom,
                           Depth);
        }
        // The horizontal direction part is added between the top/bottom part and the slope suffix,
        // so the string parts always come in that order.
        ts.name.Direction_Horizontal_Array();

        // Slope suffix: with both slope flags str_Slope + str_Horizontal is added, with only the
        // left one str_Slope + str_Left, with only the right one str_Slope + str_Right, and with
        // neither nothing. For example a floor top with this frame's slope_Left to its left and
        // slope_Right to its right ends with str_Slope + str_Horizontal.
        if (ts.temp.is_Same[ts.temp.slope_Left] &&
            ts.temp.is_Same[ts.temp.slope_Right])
        {
            ts._String_Add(str_Slope + str_Horizontal,
                           Depth);
        }
        else if (ts.temp.is_Same[ts.temp.slope_Left] &&
                 !ts.temp.is_Same[ts.temp.slope_Right])
        {
            ts._String_Add(str_Slope + str_Left,
                           Depth);
        }
        else if (!ts.temp.is_Same[ts.temp.slope_Left] &&
                 ts.temp.is_Same[ts.temp.slope_Right])
        {
            ts._String_Add(str_Slope + str_Right,
                           Depth);
        }

        // The refresh runs after all string parts are added and before Tile_Color, the same order
        // used by every name-building _Set method here.
        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====
    public bool Term_Tile_Floor_Bottom(int Id)
    {
        // Same form as Term_Tile_Floor_Top, over the floor.bottom id of each of the 28 frames.
        if (Id == _Tile.id.home.frame.brown_B.floor.bottom ||
            Id == _Tile.id.home.frame.brown_A.floor.bottom ||

            Id == _Tile.id.home.frame.red._2.floor.bottom ||
            Id == _Tile.id.home.frame.red._3.floor.bottom ||

            Id == _Tile.id.home.frame.orange_A._2.floor.bottom ||
            Id == _Tile.id.home.frame.orange_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.orange_B._2.floor.bottom ||
            Id == _Tile.id.home.frame.orange_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.yellow.floor.bottom ||

            Id == _Tile.id.home.frame.green_A._2.floor.bottom ||
            Id == _Tile.id.home.frame.green_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.green_B._2.floor.bottom ||
            Id == _Tile.id.home.frame.green_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.greenblue._2.floor.bottom ||
            Id == _Tile.id.home.frame.greenblue._3.floor.bottom ||

            Id == _Tile.id.home.frame.blue_A._2.floor.bottom ||
            Id == _Tile.id.home.frame.blue_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.blue_B._2.floor.bottom ||
            Id == _Tile.id.home.frame.blue_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.purple_B._2.floor.bottom ||
            Id == _Tile.id.home.frame.purple_B._3.floor.bottom ||

            Id == _Tile.id.home.frame.pink_A._2.floor.bottom ||
            Id == _Tile.id.home.frame.pink_A._3.floor.bottom ||

            Id == _Tile.id.home.frame.white.floor.bottom ||
            Id == _Tile.id.home.frame.grey._2.floor.bottom ||
            Id == _Tile.id.home.frame.grey._3.floor.bottom ||
            Id == _Tile.id.home.frame.grey._4.floor.bottom ||
            Id == _Tile.id.home.frame.black.floor.bottom)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds a floor bottom tile. Setup matches Tile_Floor_Top (six-slot container, omni slots,
    /// slope indices 4 and 5, horizontal loop), and it adds ts.Check_Same_Vertical with the tile's
    /// own Id before the frame chain, which again runs only when Inside_World_Y(Y) passes. The
    /// chain can only add slope flags and a second vertical check; Tile_Floor_Bottom_Set then reads
    /// the result.
    /// </summary>
    private void Tile_Floor_Bottom(Tile__Manager.Tiles[,,] Tiles,
                                   int Depth,
                                   int X, int Y,
                                   int I, int J,
                                   int Id)
    {
        ts.Same_Container(6);
        ts.Same_Slot_Omni();

        Set(ref ts.temp.slope_Left,
            4);
        Set(ref ts.temp.slope_Right,
            5);

        ts.Check_Same_Horizontal_Loop(X);
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

        //---
        if (mag.tile.Inside_World_Y(Y))
        {
            if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                        Id,
                                        _Tile.id.home.frame.brown_B)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.brown_A)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.red._2)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.red._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.orange_A._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.orange_A._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.orange_B._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.orange_B._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.yellow)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.green_A._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.green_A._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.green_B._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.green_B._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.greenblue._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.greenblue._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.blue_A._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.blue_A._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.blue_B._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.blue_B._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.purple_B._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.purple_B._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.pink_A._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.pink_A._3)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.white)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.grey._2)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.grey._3)) { }
            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.grey._4)) { }

            else if (Tile_Floor_Bottom_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.black)) { }
        }
        //---

        Tile_Floor_Bottom_Set(Id);
    }
    /// <summary>
    /// For the owning frame (Id equals Frame.floor.bottom) it looks at the row above, Y + 1, only
    /// if Inside_World_Y accepts it. A slope flag needs two matches: the cell directly above and
    /// the side cell in row Y, both read on the depth recorded for the frame's slope_Left id, must
    /// hold the same slope id. Afterwards ts.Check_Same_Vertical runs again, whether or not the row
    /// above was in range.
    /// </summary>
    private bool Tile_Floor_Bottom_Check(Tile__Manager.Tiles[,,] Tiles,
                                         int Depth,
                                         int X, int Y,
                                         int I, int J,
                                         int Id,
                                         _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.floor.bottom)
        {
            int y_Top = Y + 1;

            if (mag.tile.Inside_World_Y(y_Top))
            {
                int id_Slope_Left = _Tile.tiles[Frame.floor.slope_Left].depth;
                int id = Tiles[X,
                               y_Top,
                               id_Slope_Left].id;

                int id1 = Tiles[ts.temp.loop.x_Left._1,
                                Y,
                                id_Slope_Left].id;
                // Left corner: the cell above and the left column both hold this frame's
                // slope_Left. Example: a floor bottom in row 4 with slope_Left above it in row 5
                // and slope_Left in the left column of row 4 marks is_Same[slope_Left]; either one
                // alone marks nothing.
                if (id == Frame.floor.slope_Left &&
                    id1 == Frame.floor.slope_Left)
                {
                    True(ref ts.temp.is_Same[ts.temp.slope_Left]);
                }

                // The right test reads the right column in row Y on the same slope_Left layer used
                // above and compares both that read and the cell above with slope_Right; it marks
                // is_Same[slope_Right] only when both match.
                id1 = Tiles[ts.temp.loop.x_Right._1,
                            Y,
                            id_Slope_Left].id;
                if (id == Frame.floor.slope_Right &&
                    id1 == Frame.floor.slope_Right)
                {
                    True(ref ts.temp.is_Same[ts.temp.slope_Right]);
                }
            }

            // This second vertical check passes the frame's floor.top id, while the first one in
            // Tile_Floor_Bottom passed the tile's own Id.
            ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J,
                                   Frame.floor.top);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Grid-free entry like Tile_Floor_Top_Slot: the six-slot container, omni slots and slope
    /// indices 4 and 5 are set, then Tile_Floor_Bottom_Set runs on those flags alone.
    /// </summary>
    public void Tile_Floor_Bottom_Slot(int Id)
    {
        ts.Same_Container(6);
        ts.Same_Slot_Omni();

        Set(ref ts.temp.slope_Left,
            4);
        Set(ref ts.temp.slope_Right,
            5);

        Tile_Floor_Bottom_Set(Id);
    }
    /// <summary>
    /// Starts from the floor.bottom base name. If either slope flag is set it adds a corner part
    /// and then str_Top or str_Bottom from is_Same[y_Bottom]; otherwise
    /// ts.name.Direction_Vertical(0) adds the vertical part instead, so a bottom without a slope
    /// corner gets no str_Top or str_Bottom from this method.
    /// </summary>
    private void Tile_Floor_Bottom_Set(int Id)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            _tiLe.sprite_Name.floor.bottom,
            true);

        if (ts.temp.is_Same[ts.temp.slope_Left] ||
            ts.temp.is_Same[ts.temp.slope_Right])
        {
            // The left flag wins when both are set: a floor bottom with slope corners on both
            // sides still gets str_Corner + str_Left.
            if (ts.temp.is_Same[ts.temp.slope_Left])
            {
                ts._String_Add_Array(
                    str_Corner + str_Left);
            }
            else
            {
                ts._String_Add_Array(
                    str_Corner + str_Right);
            }

            // is_Same[y_Bottom] is never written by Tile_Floor_Bottom_Check; its value here comes
            // from the calls on ts made before this method.
            if (ts.temp.is_Same[ts.temp.y_Bottom])
            {
                ts._String_Add(str_Top,
                    0);
            }
            else
            {
                ts._String_Add(str_Bottom,
                               0);
            }
        }
        else
        {
            ts.name.Direction_Vertical(0);
        }

        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====

    public bool Term_Tile_Floor_Slope_Left(int Id)
    {
        // Same form as the other floor predicates, over each frame's floor.slope_Left id.
        if (Id == _Tile.id.home.frame.brown_B.floor.slope_Left ||
            Id == _Tile.id.home.frame.brown_A.floor.slope_Left ||

            Id == _Tile.id.home.frame.red._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.red._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.orange_A._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.orange_A._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.orange_B._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.orange_B._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.yellow.floor.slope_Left ||

            Id == _Tile.id.home.frame.green_A._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.green_A._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.green_B._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.green_B._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.greenblue._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.greenblue._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.blue_A._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.blue_A._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.blue_B._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.blue_B._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.purple_B._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.purple_B._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.pink_A._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.pink_A._3.floor.slope_Left ||

            Id == _Tile.id.home.frame.white.floor.slope_Left ||

            Id == _Tile.id.home.frame.grey._2.floor.slope_Left ||
            Id == _Tile.id.home.frame.grey._3.floor.slope_Left ||
            Id == _Tile.id.home.frame.grey._4.floor.slope_Left ||

            Id == _Tile.id.home.frame.black.floor.slope_Left)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds a floor slope_Left tile. It uses a two-slot container with vertical slots, clears
    /// ts.temp.is_Joint, and runs the horizontal loop before the frame chain, which is guarded by
    /// Inside_World_Y(Y). The check can mark y_Bottom for a slope that continues below on the left
    /// and set is_Joint for a join on the right; Tile_Floor_Slope_Left_Set reads both.
    /// </summary>
    private void Tile_Floor_Slope_Left(Tile__Manager.Tiles[,,] Tiles,
                                       int Depth,
                                       int X, int Y,
                                       int I, int J,
                                       int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        // The checks only ever set is_Joint to true, so it is cleared here to make the value read
        // afterwards start from false for this tile.
        False(ref ts.temp.is_Joint);

        ts.Check_Same_Horizontal_Loop(X);

        //---
        if (mag.tile.Inside_World_Y(Y))
        {
            if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                            Id,
                                            _Tile.id.home.frame.brown_B)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.brown_A)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.red._2)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.red._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.orange_A._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.orange_A._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.orange_B._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.orange_B._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.yellow)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.green_A._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.green_A._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.green_B._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.green_B._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.greenblue._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.greenblue._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.blue_A._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.blue_A._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.blue_B._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.blue_B._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.purple_B._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.purple_B._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.pink_A._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.pink_A._3)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.white)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.grey._2)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.grey._3)) { }
            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.grey._4)) { }

            else if (Tile_Floor_Slope_Left_Check(Tiles, Depth, X, Y, I, J,
                                                 Id,
                                                 _Tile.id.home.frame.black)) { }
        }
        //---

        Tile_Floor_Slope_Left_Set(Id);
    }
    /// <summary>
    /// When Id is the frame's slope_Left it reads two kinds of neighbour, using the depth recorded
    /// for the frame's floor.top as the layer for the floor-piece reads and Depth for the slope
    /// reads. A continuing slope below on the left marks y_Bottom; a floor top or slope_Right on
    /// the right sets is_Joint. Returns true for the owning frame whether or not anything matched.
    /// </summary>
    private bool Tile_Floor_Slope_Left_Check(Tile__Manager.Tiles[,,] Tiles,
                                             int Depth,
                                             int X, int Y,
                                             int I, int J,
                                             int Id,
                                             _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.floor.slope_Left)
        {
            int id_Floor_Top_Depth = _Tile.tiles[Frame.floor.top].depth;

            // Unlike the right-hand read below, the row-below reads are skipped when
            // Inside_World_Y rejects Y - 1.
            int y_Bottom = Y - 1;

            if (mag.tile.Inside_World_Y(y_Bottom))
            {
                int id = Tiles[X,
                               y_Bottom,
                               id_Floor_Top_Depth].id;

                int id_1 = Tiles[ts.temp.loop.x_Left._1,
                                 y_Bottom,
                                 Depth].id;
                // y_Bottom needs both: the cell straight below, on the floor.top layer, holds this
                // frame's floor.bottom, and the cell one row down in the left column, at Depth,
                // holds the same slope_Left id. Example: a slope in row 6 with floor.bottom under
                // it in row 5 and slope_Left in the left column of row 5 gets str_Top later; if
                // either is missing it gets str_Bottom.
                if (id == Frame.floor.bottom &&
                    id_1 == Id)
                {
                    True(ref ts.temp.is_Same[ts.temp.y_Bottom]);
                }
            }

            // The right column in row Y joins the slope when it holds this frame's floor.top on
            // the floor.top layer, or this frame's slope_Right at Depth; either one sets is_Joint.
            int id_Slope_Right = Tiles[ts.temp.loop.x_Right._1,
                                       Y,
                                       id_Floor_Top_Depth].id;
            int id_1_Slope_Right = Tiles[ts.temp.loop.x_Right._1,
                                         Y,
                                         Depth].id;
            if (id_Slope_Right == Frame.floor.top ||
                id_1_Slope_Right == Frame.floor.slope_Right)
            {
                True(ref ts.temp.is_Joint);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Grid-free path: two-slot vertical container, is_Joint cleared, then the same Set, so
    /// is_Joint is false going into Tile_Floor_Slope_Left_Set.
    /// </summary>
    public void Tile_Floor_Slope_Left_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        False(ref ts.temp.is_Joint);

        Tile_Floor_Slope_Left_Set(Id);
    }
    /// <summary>
    /// Names the slope from floor.stair with str_Left, adds str_Top when is_Same[y_Bottom] is set
    /// and str_Bottom otherwise, then calls ts.name.Joint_Array, refreshes and colours. y_Bottom is
    /// the only flag this method tests itself; is_Joint is left for Joint_Array.
    /// </summary>
    private void Tile_Floor_Slope_Left_Set(int Id)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            _tiLe.sprite_Name.floor.stair + str_Left,
            true);

        int Depth = 0;
        if (ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Top,
                Depth);
        }
        else
        {
            ts._String_Add(str_Bottom,
                           Depth);
        }

        ts.name.Joint_Array();

        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====

    public bool Term_Tile_Floor_Slope_Right(int Id)
    {
        // Same form as the other floor predicates, over each frame's floor.slope_Right id.
        if (Id == _Tile.id.home.frame.brown_B.floor.slope_Right ||
            Id == _Tile.id.home.frame.brown_A.floor.slope_Right ||

            Id == _Tile.id.home.frame.red._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.red._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.orange_A._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.orange_A._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.orange_B._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.orange_B._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.yellow.floor.slope_Right ||

            Id == _Tile.id.home.frame.green_A._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.green_A._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.green_B._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.green_B._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.greenblue._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.greenblue._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.blue_A._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.blue_A._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.blue_B._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.blue_B._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.purple_B._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.purple_B._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.pink_A._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.pink_A._3.floor.slope_Right ||

            Id == _Tile.id.home.frame.white.floor.slope_Right ||

            Id == _Tile.id.home.frame.grey._2.floor.slope_Right ||
            Id == _Tile.id.home.frame.grey._3.floor.slope_Right ||
            Id == _Tile.id.home.frame.grey._4.floor.slope_Right ||

            Id == _Tile.id.home.frame.black.floor.slope_Right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Mirror of Tile_Floor_Slope_Left with the same setup and order; Tile_Floor_Slope_Right_Check
    /// decides y_Bottom from the right-hand column and is_Joint from the left-hand column.
    /// </summary>
    private void Tile_Floor_Slope_Right(Tile__Manager.Tiles[,,] Tiles,
                                        int Depth,
                                        int X, int Y,
                                        int I, int J,
                                        int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        False(ref ts.temp.is_Joint);

        ts.Check_Same_Horizontal_Loop(X);

        //---
        if (mag.tile.Inside_World_Y(Y))
        {
            if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                             Id,
                                             _Tile.id.home.frame.brown_B)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.brown_A)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.red._2)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.red._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.orange_A._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.orange_A._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.orange_B._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.orange_B._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.yellow)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.green_A._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.green_A._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.green_B._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.green_B._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.greenblue._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.greenblue._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.blue_A._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.blue_A._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.blue_B._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.blue_B._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.purple_B._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.purple_B._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.pink_A._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.pink_A._3)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.white)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.grey._2)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.grey._3)) { }
            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.grey._4)) { }

            else if (Tile_Floor_Slope_Right_Check(Tiles, Depth, X, Y, I, J,
                                                  Id,
                                                  _Tile.id.home.frame.black)) { }
        }
        //---

        Tile_Floor_Slope_Right_Set(Id);
    }
    /// <summary>
    /// Mirror of Tile_Floor_Slope_Left_Check for the frame's slope_Right id. Layers are handled the
    /// same way: floor-piece reads use the depth of the frame's floor.top, and slope reads use
    /// Depth.
    /// </summary>
    private bool Tile_Floor_Slope_Right_Check(Tile__Manager.Tiles[,,] Tiles,
                                              int Depth,
                                              int X, int Y,
                                              int I, int J,
                                              int Id,
                                              _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.floor.slope_Right)
        {
            int id_Floor_Top_Depth = _Tile.tiles[Frame.floor.top].depth;

            int y_Bottom = Y - 1;

            if (mag.tile.Inside_World_Y(y_Bottom))
            {
                int id = Tiles[X,
                               y_Bottom,
                               id_Floor_Top_Depth].id;

                // Continuation on the right: floor.bottom straight below on the floor.top layer
                // and the same slope_Right id one row down in the right column together mark
                // y_Bottom.
                int id_1 = Tiles[ts.temp.loop.x_Right._1,
                                 y_Bottom,
                                 Depth].id;
                if (id == Frame.floor.bottom &&
                    id_1 == Id)
                {
                    True(ref ts.temp.is_Same[ts.temp.y_Bottom]);
                }
            }

            // The left column joins when it holds this frame's floor.top on the floor.top layer or
            // its slope_Left at Depth. So a slope_Left and slope_Right side by side on the same
            // layer, each in the other's neighbour column, set is_Joint on both.
            int id_Slope_Left = Tiles[ts.temp.loop.x_Left._1,
                                      Y,
                                      id_Floor_Top_Depth].id;
            int id_1_Slope_Left = Tiles[ts.temp.loop.x_Left._1,
                                        Y,
                                        Depth].id;
            if (id_Slope_Left == Frame.floor.top ||
                id_1_Slope_Left == Frame.floor.slope_Left)
            {
                True(ref ts.temp.is_Joint);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Grid-free path matching Tile_Floor_Slope_Left_Slot: two-slot vertical container and is_Joint
    /// cleared before the Set.
    /// </summary>
    public void Tile_Floor_Slope_Right_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        False(ref ts.temp.is_Joint);

        Tile_Floor_Slope_Right_Set(Id);
    }
    /// <summary>
    /// Same as Tile_Floor_Slope_Left_Set except the base name is floor.stair with str_Right.
    /// </summary>
    private void Tile_Floor_Slope_Right_Set(int Id)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            _tiLe.sprite_Name.floor.stair + str_Right,
            true);

        int Depth = 0;
        if (ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Top,
                Depth);
        }
        else
        {
            ts._String_Add(str_Bottom,
                           Depth);
        }

        ts.name.Joint_Array();

        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====

    //===== ===== =====

    //===== ===== =====
    public bool Term_Tile_Horizontal_Plane(int Id)
    {
        // Same form as the floor predicates, over each frame's horizontal.plane id.
        if (Id == _Tile.id.home.frame.brown_B.horizontal.plane ||
            Id == _Tile.id.home.frame.brown_A.horizontal.plane ||

            Id == _Tile.id.home.frame.red._2.horizontal.plane ||
            Id == _Tile.id.home.frame.red._3.horizontal.plane ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.plane ||
            Id == _Tile.id.home.frame.orange_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.plane ||
            Id == _Tile.id.home.frame.orange_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.yellow.horizontal.plane ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.plane ||
            Id == _Tile.id.home.frame.green_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.plane ||
            Id == _Tile.id.home.frame.green_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.plane ||
            Id == _Tile.id.home.frame.greenblue._3.horizontal.plane ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.plane ||
            Id == _Tile.id.home.frame.blue_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.plane ||
            Id == _Tile.id.home.frame.blue_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.plane ||
            Id == _Tile.id.home.frame.purple_B._3.horizontal.plane ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.plane ||
            Id == _Tile.id.home.frame.pink_A._3.horizontal.plane ||

            Id == _Tile.id.home.frame.white.horizontal.plane ||

            Id == _Tile.id.home.frame.grey._2.horizontal.plane ||
            Id == _Tile.id.home.frame.grey._3.horizontal.plane ||
            Id == _Tile.id.home.frame.grey._4.horizontal.plane ||

            Id == _Tile.id.home.frame.black.horizontal.plane)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds a horizontal plane tile. The corner result is kept in locals rather than in ts.temp,
    /// passed by ref to each check and then by value to Tile_Horizontal_Plane_Set. ts.temp.y_Top is
    /// set to Y + 1 before the chain because the check reads it. Unlike the floor handlers, this
    /// chain is not guarded by Inside_World_Y(Y).
    /// </summary>
    private void Tile_Horizontal_Plane(Tile__Manager.Tiles[,,] Tiles,
                                       int Depth,
                                       int X, int Y,
                                       int I, int J,
                                       int Id)
    {
        // The defaults mean no corner; corner_Direction is only read when is_Corner is true, so 0
        // never reaches a branch.
        bool is_Corner = false;
        int corner_Direction = 0;

        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Set(ref ts.temp.y_Top, Y + 1);

        ts.Check_Same_Horizontal_Loop(X);

        //---
        if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                        Id, ref is_Corner, ref corner_Direction,
                                        _Tile.id.home.frame.brown_B)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.brown_A)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.red._2)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.red._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.orange_A._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.orange_A._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.orange_B._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.orange_B._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.yellow)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.green_A._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.green_A._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.green_B._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.green_B._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.greenblue._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.greenblue._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.blue_A._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.blue_A._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.blue_B._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.blue_B._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.purple_B._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.purple_B._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.pink_A._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.pink_A._3)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.white)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.grey._2)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.grey._3)) { }
        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                             Id, ref is_Corner, ref corner_Direction,
                                             _Tile.id.home.frame.grey._4)) { }

        else if (Tile_Horizontal_Plane_Check(Tiles, Depth, X, Y,
                                               Id, ref is_Corner, ref corner_Direction,
                                               _Tile.id.home.frame.black)) { }
        //---

        Tile_Horizontal_Plane_Set(Id, is_Corner, corner_Direction);
    }
    /// <summary>
    /// For the owning frame (Id equals Frame.horizontal.plane) it first looks for a corner formed
    /// by slope pieces, then decides whether each side continues the plane. Two layers are used:
    /// the depth of the plane id and the depth of the stair.left id, and every stair and slope
    /// read, on both sides, uses the stair.left layer.
    /// </summary>
    private bool Tile_Horizontal_Plane_Check(Tile__Manager.Tiles[,,] Tiles,
                                             int Depth,
                                             int X, int Y,
                                             int Id, ref bool Is_Corner, ref int Corner_Direction,
                                             _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.horizontal.plane)
        {
            int id_Plane_Depth = _Tile.tiles[Frame.horizontal.plane].depth;
            int id_Stair_Depth = _Tile.tiles[Frame.horizontal.stair.left].depth;

            //---
            if (ts.temp.y_Top < mag.tile.world_Size.height)
            {
                // The corner tests read row y_Top only when it is below
                // mag.tile.world_Size.height; on the top row, Y = height - 1, y_Top equals height
                // and both corner tests are skipped while the side tests still run.
                int id = Tiles[ts.temp.loop.x_Left._1,
                               Y,
                               id_Stair_Depth].id;
                int id_1 = Tiles[X,
                                 ts.temp.y_Top,
                                 id_Stair_Depth].id;

                // Left corner: the left column in row Y and the cell directly above both hold this
                // frame's horizontal.slope.left on the stair layer. Stair pieces do not form a
                // corner here, only slope pieces.
                if (id == Frame.horizontal.slope.left &&
                    id_1 == Frame.horizontal.slope.left)
                {
                    True(ref Is_Corner);
                    Set(ref Corner_Direction, left);
                }


                id = Tiles[ts.temp.loop.x_Right._1,
                           Y,
                            id_Stair_Depth].id;
                id_1 = Tiles[X,
                             ts.temp.y_Top,
                              id_Stair_Depth].id;

                // The right test runs after the left one and also sets is_Corner; when both match,
                // Corner_Direction ends as right because the later Set overwrites left.
                if (id == Frame.horizontal.slope.right &&
                    id_1 == Frame.horizontal.slope.right)
                {
                    True(ref Is_Corner);
                    Set(ref Corner_Direction, right);
                }
            }

            // Side joins: the left column continues the plane if it holds this frame's plane on
            // the plane layer, or its stair.left or slope.left on the stair layer. Example: a
            // slope.left in the left column marks x_Left, which in Tile_Horizontal_Plane_Set picks
            // str_Joint over str_Single for a right-facing corner.
            int id_Left = Tiles[ts.temp.loop.x_Left._1,
                                Y,
                                id_Plane_Depth].id;

            int x_1_Down = Tiles[ts.temp.loop.x_Left._1,
                                 Y,
                                 id_Stair_Depth].id;
            if (id_Left == Frame.horizontal.plane ||
                x_1_Down == Frame.horizontal.stair.left ||
                x_1_Down == Frame.horizontal.slope.left)
            {
                True(ref ts.temp.is_Same[ts.temp.x_Left]);
            }

            // The right side accepts plane, stair.right or slope.right; id_Left and x_1_Down are
            // reused for the right column, and its stair and slope read still uses the stair.left
            // layer.
            id_Left = Tiles[ts.temp.loop.x_Right._1,
                            Y,
                            id_Plane_Depth].id;

            x_1_Down = Tiles[ts.temp.loop.x_Right._1,
                             Y,
                             id_Stair_Depth].id;
            if (id_Left == Frame.horizontal.plane ||
                x_1_Down == Frame.horizontal.stair.right ||
                x_1_Down == Frame.horizontal.slope.right)
            {
                True(ref ts.temp.is_Same[ts.temp.x_Right]);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Grid-free path: two-slot horizontal container, then Set with no corner, so it always takes
    /// the Direction_Horizontal_Array branch.
    /// </summary>
    public void Tile_Horizontal_Plane_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Tile_Horizontal_Plane_Set(Id, false, 0);
    }
    /// <summary>
    /// Starts from horizontal.plane with false as the last Tile_Reset_Multi argument, where the
    /// floor shapes pass true, and calls ts.Sprite_Multi_Depth(2) before adding any string part.
    /// </summary>
    private void Tile_Horizontal_Plane_Set(int Id,
                                           bool Is_Corner, int Corner_Direction)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            _tiLe.sprite_Name.horizontal.plane,
            false);

        ts.Sprite_Multi_Depth(2);

        // A corner tile gets str_Corner + str_Slope, then its direction, then str_Single or
        // str_Joint decided by the side opposite the corner. Example: a left corner whose right
        // column continues the plane (is_Same[x_Right]) ends Corner+Slope, Left, Joint; with
        // nothing joining on the right it ends with Single instead.
        if (Is_Corner)
        {
            ts._String_Add_Array(str_Corner + str_Slope);
            // Any Corner_Direction other than left goes to the right branch, so the else covers
            // right as well as any other value.
            if (Corner_Direction == left)
            {
                ts._String_Add_Array(str_Left);

                if (!ts.temp.is_Same[ts.temp.x_Right])
                {
                    ts._String_Add_Array(str_Single);
                }
                else
                {
                    ts._String_Add_Array(str_Joint);
                }
            }
            else
            {
                ts._String_Add_Array(str_Right);

                if (!ts.temp.is_Same[ts.temp.x_Left])
                {
                    ts._String_Add_Array(str_Single);
                }
                else
                {
                    ts._String_Add_Array(str_Joint);
                }
            }
        }
        else
        {
            // Without a corner the horizontal direction part comes from
            // ts.name.Direction_Horizontal_Array, which is given no arguments from here.
            ts.name.Direction_Horizontal_Array();
        }

        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====
    public bool Term_Tile_Horizontal_Slope_Left(int Id)
    {
        // True for either kind of left horizontal piece: the stair.left ids and the slope.left ids
        // of all 28 frames. The two halves stay separate private predicates because the Set and
        // Slot methods test them one at a time.
        if (Term_Tile_Horizontal_Slope_Left_Stair(Id) ||
            Term_Tile_Horizontal_Slope_Left_Slope(Id))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Matches only horizontal.stair.left ids; besides the combined test,
    /// Tile_Horizontal_Slope_Left_Set uses it to pick the stair base name and the Slot uses it to
    /// preset is_Joint.
    /// </summary>
    private bool Term_Tile_Horizontal_Slope_Left_Stair(int Id)
    {
        if (Id == _Tile.id.home.frame.brown_B.horizontal.stair.left ||
            Id == _Tile.id.home.frame.brown_A.horizontal.stair.left ||

            Id == _Tile.id.home.frame.red._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.red._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.orange_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.orange_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.yellow.horizontal.stair.left ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.green_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.green_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.greenblue._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.blue_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.blue_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.purple_B._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.pink_A._3.horizontal.stair.left ||

            Id == _Tile.id.home.frame.white.horizontal.stair.left ||

            Id == _Tile.id.home.frame.grey._2.horizontal.stair.left ||
            Id == _Tile.id.home.frame.grey._3.horizontal.stair.left ||
            Id == _Tile.id.home.frame.grey._4.horizontal.stair.left ||

            Id == _Tile.id.home.frame.black.horizontal.stair.left)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Matches only horizontal.slope.left ids; used by the combined test and by
    /// Tile_Horizontal_Slope_Left_Set to pick the slope base name.
    /// </summary>
    private bool Term_Tile_Horizontal_Slope_Left_Slope(int Id)
    {
        if (Id == _Tile.id.home.frame.brown_B.horizontal.slope.left ||
            Id == _Tile.id.home.frame.brown_A.horizontal.slope.left ||

            Id == _Tile.id.home.frame.red._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.red._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.orange_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.orange_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.yellow.horizontal.slope.left ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.green_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.green_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.greenblue._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.blue_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.blue_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.purple_B._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.pink_A._3.horizontal.slope.left ||

            Id == _Tile.id.home.frame.white.horizontal.slope.left ||

            Id == _Tile.id.home.frame.grey._2.horizontal.slope.left ||
            Id == _Tile.id.home.frame.grey._3.horizontal.slope.left ||
            Id == _Tile.id.home.frame.grey._4.horizontal.slope.left ||

            Id == _Tile.id.home.frame.black.horizontal.slope.left)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Builds a left horizontal slope or stair piece. It makes no container or slot call, clears
    /// is_Joint, runs ts.Check_Same_Right_Loop(X) and then passes ts.temp.loop.x_Right._1 to each
    /// check, so only the right-hand column decides whether the piece joins.
    /// </summary>
    private void Tile_Horizontal_Slope_Left(Tile__Manager.Tiles[,,] Tiles,
                                            int Depth,
                                            int X, int Y,
                                            int I, int J,
                                            int Id)
    {
        False(ref ts.temp.is_Joint);

        ts.Check_Same_Right_Loop(X);

        //---
        if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                             ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                             _Tile.id.home.frame.brown_B)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.brown_A)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.red._2)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.red._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.orange_A._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.orange_A._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.orange_B._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.orange_B._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.yellow)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.green_A._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.green_A._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.green_B._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.green_B._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.greenblue._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.greenblue._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.blue_A._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.blue_A._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.blue_B._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.blue_B._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.purple_B._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.purple_B._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.pink_A._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.pink_A._3)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.white)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.grey._2)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.grey._3)) { }
        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.grey._4)) { }

        else if (Tile_Horizontal_Slope_Left_Check(Tiles, X, Y, Id,
                                                  ref ts.temp.is_Joint, ts.temp.loop.x_Right._1,
                                                  _Tile.id.home.frame.black)) { }
        //---

        Tile_Horizontal_Slope_Left_Set(Id);
    }
    /// <summary>
    /// The frame match for a left piece accepts either its stair.left or its slope.left id. It
    /// delegates to Tile_Horizontal_Slope_Check with the frame's plane id and its right-facing
    /// stair and slope ids, so a left piece joins toward a plane or any right-facing piece of the
    /// same frame. The shared check receives ts.temp.is_Joint directly; every caller here passes
    /// that same field as is_Joint, so both name one bool.
    /// </summary>
    private bool Tile_Horizontal_Slope_Left_Check(Tile__Manager.Tiles[,,] Tiles,
                                                  int X, int Y,
                                                  int Id, ref bool is_Joint,
                                                  int X_Loop,
                                                  _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.horizontal.stair.left ||
            Id == Frame.horizontal.slope.left)
        {
            Tile_Horizontal_Slope_Check(Tiles, X, Y, ref ts.temp.is_Joint,
                                        X_Loop, Frame.horizontal.plane,
                                        Frame.horizontal.stair.right, Frame.horizontal.slope.right);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Grid-free path with no container calls: is_Joint is set from whether Id is a stair.left id,
    /// so Joint_Array later sees true for stair ids and false for slope ids.
    /// </summary>
    public void Tile_Horizontal_Slope_Left_Slot(int Id)
    {
        Active(ref ts.temp.is_Joint,
               Term_Tile_Horizontal_Slope_Left_Stair(Id));

        Tile_Horizontal_Slope_Left_Set(Id);
    }
    /// <summary>
    /// Tile_Reset_Multi gets an empty name; the base is then written through _Set_Sprite_Name_Array
    /// as horizontal.stair or horizontal.slope, and str_Left follows. An Id that matches neither
    /// predicate, possible only through a direct Slot call since _Set filters first, gets no base
    /// name and only str_Left.
    /// </summary>
    private void Tile_Horizontal_Slope_Left_Set(int Id)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            string.Empty,
            false);

        if (Term_Tile_Horizontal_Slope_Left_Stair(Id))
        {
            ts._Set_Sprite_Name_Array(_tiLe.sprite_Name.horizontal.stair);
        }
        else if (Term_Tile_Horizontal_Slope_Left_Slope(Id))
        {
            ts._Set_Sprite_Name_Array(_tiLe.sprite_Name.horizontal.slope);
        }

        ts._String_Add_Array(str_Left);

        // Depth 2 is applied here after the name parts and before Joint_Array, whereas the plane
        // applies it before any part.
        ts.Sprite_Multi_Depth(2);
        ts.name.Joint_Array();

        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====

    public bool Term_Tile_Horizontal_Slope_Right(int Id)
    {
        // Right-hand counterpart of Term_Tile_Horizontal_Slope_Left, true for any frame's
        // stair.right or slope.right id.
        if (Term_Tile_Horizontal_Slope_Right_Stair(Id) ||
            Term_Tile_Horizontal_Slope_Right_Slope(Id))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Matches only horizontal.stair.right ids; used by the combined test, by the Set to pick the
    /// stair base name and by the Slot to preset is_Joint.
    /// </summary>
    private bool Term_Tile_Horizontal_Slope_Right_Stair(int Id)
    {
        if (Id == _Tile.id.home.frame.brown_B.horizontal.stair.right ||
            Id == _Tile.id.home.frame.brown_A.horizontal.stair.right ||

            Id == _Tile.id.home.frame.red._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.red._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.orange_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.orange_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.yellow.horizontal.stair.right ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.green_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.green_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.greenblue._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.blue_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.blue_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.purple_B._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.pink_A._3.horizontal.stair.right ||

            Id == _Tile.id.home.frame.white.horizontal.stair.right ||

            Id == _Tile.id.home.frame.grey._2.horizontal.stair.right ||
            Id == _Tile.id.home.frame.grey._3.horizontal.stair.right ||
            Id == _Tile.id.home.frame.grey._4.horizontal.stair.right ||

            Id == _Tile.id.home.frame.black.horizontal.stair.right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Matches only horizontal.slope.right ids; used by the combined test and to pick the slope
    /// base name.
    /// </summary>
    private bool Term_Tile_Horizontal_Slope_Right_Slope(int Id)
    {
        if (Id == _Tile.id.home.frame.brown_B.horizontal.slope.right ||
            Id == _Tile.id.home.frame.brown_A.horizontal.slope.right ||

            Id == _Tile.id.home.frame.red._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.red._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.orange_A._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.orange_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.orange_B._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.orange_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.yellow.horizontal.slope.right ||

            Id == _Tile.id.home.frame.green_A._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.green_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.green_B._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.green_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.greenblue._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.greenblue._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.blue_A._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.blue_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.blue_B._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.blue_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.purple_B._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.purple_B._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.pink_A._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.pink_A._3.horizontal.slope.right ||

            Id == _Tile.id.home.frame.white.horizontal.slope.right ||

            Id == _Tile.id.home.frame.grey._2.horizontal.slope.right ||
            Id == _Tile.id.home.frame.grey._3.horizontal.slope.right ||
            Id == _Tile.id.home.frame.grey._4.horizontal.slope.right ||

            Id == _Tile.id.home.frame.black.horizontal.slope.right)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Mirror of Tile_Horizontal_Slope_Left: is_Joint is cleared, Check_Same_Left_Loop(X) runs, and
    /// ts.temp.loop.x_Left._1 is the only column tested, against the frame's plane and left-facing
    /// pieces.
    /// </summary>
    private void Tile_Horizontal_Slope_Right(Tile__Manager.Tiles[,,] Tiles,
                                             int Depth,
                                             int X, int Y,
                                             int I, int J,
                                             int Id)
    {
        False(ref ts.temp.is_Joint);

        ts.Check_Same_Left_Loop(X);

        //---
        if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                              ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                              _Tile.id.home.frame.brown_B)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.brown_A)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.red._2)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.red._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.orange_A._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.orange_A._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.orange_B._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.orange_B._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.yellow)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.green_A._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.green_A._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.green_B._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.green_B._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.greenblue._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.greenblue._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.blue_A._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.blue_A._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.blue_B._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.blue_B._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.purple_B._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.purple_B._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.pink_A._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.pink_A._3)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.white)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.grey._2)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.grey._3)) { }
        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.grey._4)) { }

        else if (Tile_Horizontal_Slope_Right_Check(Tiles, X, Y, Id,
                                                   ref ts.temp.is_Joint, ts.temp.loop.x_Left._1,
                                                   _Tile.id.home.frame.black)) { }
        //---

        Tile_Horizontal_Slope_Right_Set(Id);
    }
    /// <summary>
    /// Right pieces join toward the frame's plane or its stair.left or slope.left, read in the left
    /// column given as X_Loop.
    /// </summary>
    private bool Tile_Horizontal_Slope_Right_Check(Tile__Manager.Tiles[,,] Tiles,
                                                   int X, int Y,
                                                   int Id, ref bool is_Joint,
                                                   int X_Loop,
                                                   _Tile.Id.Home.Frame._Frame Frame)
    {
        if (Id == Frame.horizontal.stair.right ||
            Id == Frame.horizontal.slope.right)
        {
            Tile_Horizontal_Slope_Check(Tiles, X, Y, ref ts.temp.is_Joint,
                                        X_Loop, Frame.horizontal.plane,
                                        Frame.horizontal.stair.left, Frame.horizontal.slope.left);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Same as the left Slot: is_Joint follows whether Id is a stair.right id, with no container
    /// calls.
    /// </summary>
    public void Tile_Horizontal_Slope_Right_Slot(int Id)
    {
        Active(ref ts.temp.is_Joint,
               Term_Tile_Horizontal_Slope_Right_Stair(Id));

        Tile_Horizontal_Slope_Right_Set(Id);
    }
    /// <summary>
    /// Same as Tile_Horizontal_Slope_Left_Set with str_Right appended after the stair or slope base
    /// name.
    /// </summary>
    private void Tile_Horizontal_Slope_Right_Set(int Id)
    {
        ts.Tile_Reset_Multi(
            Id,
            2,
            string.Empty,
            false);

        if (Term_Tile_Horizontal_Slope_Right_Stair(Id))
        {
            ts._Set_Sprite_Name_Array(_tiLe.sprite_Name.horizontal.stair);
        }
        else if (Term_Tile_Horizontal_Slope_Right_Slope(Id))
        {
            ts._Set_Sprite_Name_Array(_tiLe.sprite_Name.horizontal.slope);
        }

        ts._String_Add_Array(str_Right);

        ts.Sprite_Multi_Depth(2);
        ts.name.Joint_Array();

        ts._Sprites_Refresh(0);
        Tile_Color(Id);
    }

    //===== ===== =====

    //===== ===== =====

    //===== ===== =====
    private void Tile_Horizontal_Slope_Check(Tile__Manager.Tiles[,,] Tiles,
                                             int X, int Y,
                                             ref bool is_Joint,
                                             int X_Loop,
                                             int Id_Plane, int Id_Stair, int Id_Slope)
    {
        // Shared join test for horizontal slope pieces. X_Loop is the one neighbour column
        // inspected in row Y. It reads that cell twice: on the layer of the plane id, where the
        // frame's plane counts, and on the layer of Id_Slope, where either Id_Stair or Id_Slope
        // counts; any one hit sets is_Joint. It only ever sets the flag, which is why both callers
        // clear it first.
        int id_Plane_Depth = _Tile.tiles[Id_Plane].depth;
        int id_Plane = Tiles[X_Loop,
                             Y,
                             id_Plane_Depth].id;
        int id_Slope_Left_Depth = _Tile.tiles[Id_Slope].depth;
        int id_Gap_Left_1 = Tiles[X_Loop,
                                  Y,
                                  id_Slope_Left_Depth].id;
        // Example: for a stair.left piece with the frame's slope.right in column x_Right._1 on
        // that slope's layer, the second read equals Id_Slope and is_Joint becomes true; an
        // unrelated id there and no plane on the plane layer leaves it false.
        if (id_Plane == Id_Plane ||
            id_Gap_Left_1 == Id_Stair ||
            id_Gap_Left_1 == Id_Slope)
        {
            True(ref is_Joint);
        }
    }

    //===== ===== =====

    //===== ===== =====
    public bool Term_Tile_Vertical(int Id)
    {
        // Same form as the floor predicates, over each frame's vertical id.
        if (Id == _Tile.id.home.frame.brown_B.vertical ||
            Id == _Tile.id.home.frame.brown_A.vertical ||

            Id == _Tile.id.home.frame.red._2.vertical ||
            Id == _Tile.id.home.frame.red._3.vertical ||

            Id == _Tile.id.home.frame.orange_A._2.vertical ||
            Id == _Tile.id.home.frame.orange_A._3.vertical ||

            Id == _Tile.id.home.frame.orange_B._2.vertical ||
            Id == _Tile.id.home.frame.orange_B._3.vertical ||

            Id == _Tile.id.home.frame.yellow.vertical ||

            Id == _Tile.id.home.frame.green_A._2.vertical ||
            Id == _Tile.id.home.frame.green_A._3.vertical ||

            Id == _Tile.id.home.frame.green_B._2.vertical ||
            Id == _Tile.id.home.frame.green_B._3.vertical ||

            Id == _Tile.id.home.frame.greenblue._2.vertical ||
            Id == _Tile.id.home.frame.greenblue._3.vertical ||

            Id == _Tile.id.home.frame.blue_A._2.vertical ||
            Id == _Tile.id.home.frame.blue_A._3.vertical ||

            Id == _Tile.id.home.frame.blue_B._2.vertical ||
            Id == _Tile.id.home.frame.blue_B._3.vertical ||

            Id == _Tile.id.home.frame.purple_B._2.vertical ||
            Id == _Tile.id.home.frame.purple_B._3.vertical ||

            Id == _Tile.id.home.frame.pink_A._2.vertical ||
            Id == _Tile.id.home.frame.pink_A._3.vertical ||

            Id == _Tile.id.home.frame.white.vertical ||

            Id == _Tile.id.home.frame.grey._2.vertical ||
            Id == _Tile.id.home.frame.grey._3.vertical ||
            Id == _Tile.id.home.frame.grey._4.vertical ||

            Id == _Tile.id.home.frame.black.vertical)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Vertical tiles leave all neighbour work to ts.Check_Same_Vertical with the tile's own Id,
    /// after the two-slot vertical container setup, and then name the sprite through
    /// Tile_Vertical_Set.
    /// </summary>
    private void Tile_Vertical(Tile__Manager.Tiles[,,] Tiles,
                               int Depth,
                               int X, int Y,
                               int I, int J,
                               int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

        Tile_Vertical_Set(Id);
    }

    /// <summary>
    /// Same setup as Tile_Vertical without the vertical check, for use with only an id.
    /// </summary>
    public void Tile_Vertical_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Tile_Vertical_Set(Id);
    }
    /// <summary>
    /// Unlike the floor and horizontal shapes, no string parts are added here:
    /// ts.Sprite_Multi_Vertical receives Id, 2, the vertical base name and 0, and colour follows
    /// with no _Sprites_Refresh call from this class.
    /// </summary>
    private void Tile_Vertical_Set(int Id)
    {
        ts.Sprite_Multi_Vertical(
            Id,
            2,
            _tiLe.sprite_Name.vertical,
            0);
        Tile_Color(Id);
    }

    //===== ===== =====

    //===== ===== =====
    public bool Term_Tile_Two_Horizontal(int Id)
    {
        // Same form as the floor predicates, over each frame's two.horizontal id.
        if (Id == _Tile.id.home.frame.brown_B.two.horizontal ||
            Id == _Tile.id.home.frame.brown_A.two.horizontal ||

            Id == _Tile.id.home.frame.red._2.two.horizontal ||
            Id == _Tile.id.home.frame.red._3.two.horizontal ||

            Id == _Tile.id.home.frame.orange_A._2.two.horizontal ||
            Id == _Tile.id.home.frame.orange_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.orange_B._2.two.horizontal ||
            Id == _Tile.id.home.frame.orange_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.yellow.two.horizontal ||

            Id == _Tile.id.home.frame.green_A._2.two.horizontal ||
            Id == _Tile.id.home.frame.green_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.green_B._2.two.horizontal ||
            Id == _Tile.id.home.frame.green_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.greenblue._2.two.horizontal ||
            Id == _Tile.id.home.frame.greenblue._3.two.horizontal ||

            Id == _Tile.id.home.frame.blue_A._2.two.horizontal ||
            Id == _Tile.id.home.frame.blue_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.blue_B._2.two.horizontal ||
            Id == _Tile.id.home.frame.blue_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.purple_B._2.two.horizontal ||
            Id == _Tile.id.home.frame.purple_B._3.two.horizontal ||

            Id == _Tile.id.home.frame.pink_A._2.two.horizontal ||
            Id == _Tile.id.home.frame.pink_A._3.two.horizontal ||

            Id == _Tile.id.home.frame.white.two.horizontal ||

            Id == _Tile.id.home.frame.grey._2.two.horizontal ||
            Id == _Tile.id.home.frame.grey._3.two.horizontal ||
            Id == _Tile.id.home.frame.grey._4.two.horizontal ||

            Id == _Tile.id.home.frame.black.two.horizontal)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Two horizontal tiles use ts.Check_Same_Horizontal with the grid and Id, not the
    /// Check_Same_Horizontal_Loop(X) form used by the floor and plane shapes, after a two-slot
    /// horizontal container setup.
    /// </summary>
    private void Tile_Two_Horizontal(Tile__Manager.Tiles[,,] Tiles,
                                     int Depth,
                                     int X, int Y,
                                     int I, int J,
                                     int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Tile_Two_Horizontal_Set(Id);
    }

    /// <summary>
    /// Same setup as Tile_Two_Horizontal without the horizontal check.
    /// </summary>
    public void Tile_Two_Horizontal_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Tile_Two_Horizontal_Set(Id);
    }
    /// <summary>
    /// Names the tile through ts.Sprite_Multi_Horizontal with the two.horizontal base and 0 as the
    /// last argument, then colours it.
    /// </summary>
    private void Tile_Two_Horizontal_Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(
            Id,
            2,
            _tiLe.sprite_Name.two.horizontal,
            0);
        Tile_Color(Id);
    }

    //===== ===== =====
    public bool Term_Tile_Two_Vertical(int Id)
    {
        // Same form as the floor predicates, over each frame's two.vertical id.
        if (Id == _Tile.id.home.frame.brown_B.two.vertical ||
            Id == _Tile.id.home.frame.brown_A.two.vertical ||

            Id == _Tile.id.home.frame.red._2.two.vertical ||
            Id == _Tile.id.home.frame.red._3.two.vertical ||

            Id == _Tile.id.home.frame.orange_A._2.two.vertical ||
            Id == _Tile.id.home.frame.orange_A._3.two.vertical ||

            Id == _Tile.id.home.frame.orange_B._2.two.vertical ||
            Id == _Tile.id.home.frame.orange_B._3.two.vertical ||

            Id == _Tile.id.home.frame.yellow.two.vertical ||

            Id == _Tile.id.home.frame.green_A._2.two.vertical ||
            Id == _Tile.id.home.frame.green_A._3.two.vertical ||

            Id == _Tile.id.home.frame.green_B._2.two.vertical ||
            Id == _Tile.id.home.frame.green_B._3.two.vertical ||

            Id == _Tile.id.home.frame.greenblue._2.two.vertical ||
            Id == _Tile.id.home.frame.greenblue._3.two.vertical ||

            Id == _Tile.id.home.frame.blue_A._2.two.vertical ||
            Id == _Tile.id.home.frame.blue_A._3.two.vertical ||

            Id == _Tile.id.home.frame.blue_B._2.two.vertical ||
            Id == _Tile.id.home.frame.blue_B._3.two.vertical ||

            Id == _Tile.id.home.frame.purple_B._2.two.vertical ||
            Id == _Tile.id.home.frame.purple_B._3.two.vertical ||

            Id == _Tile.id.home.frame.pink_A._2.two.vertical ||
            Id == _Tile.id.home.frame.pink_A._3.two.vertical ||

            Id == _Tile.id.home.frame.white.two.vertical ||

            Id == _Tile.id.home.frame.grey._2.two.vertical ||
            Id == _Tile.id.home.frame.grey._3.two.vertical ||
            Id == _Tile.id.home.frame.grey._4.two.vertical ||

            Id == _Tile.id.home.frame.black.two.vertical)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Same steps as Tile_Vertical, two-slot vertical container then ts.Check_Same_Vertical with
    /// Id, ending in Tile_Two_Vertical_Set.
    /// </summary>
    private void Tile_Two_Vertical(Tile__Manager.Tiles[,,] Tiles,
                                   int Depth,
                                   int X, int Y,
                                   int I, int J,
                                   int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);

        Tile_Two_Vertical_Set(Id);
    }

    /// <summary>
    /// Same setup as Tile_Two_Vertical without the vertical check.
    /// </summary>
    public void Tile_Two_Vertical_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();

        Tile_Two_Vertical_Set(Id);
    }
    /// <summary>
    /// Passes the two.vertical base to ts.Sprite_Multi_Vertical with the same arguments as
    /// Tile_Vertical_Set otherwise, then colours.
    /// </summary>
    private void Tile_Two_Vertical_Set(int Id)
    {
        ts.Sprite_Multi_Vertical(
           Id,
           2,
           _tiLe.sprite_Name.two.vertical,
           0);
        Tile_Color(Id);
    }

    //===== ===== =====

    //===== ===== =====
    public void Tile_Single(int Id,
                            string Sprite_Name)
    {
        // Public helper for shapes that ignore neighbours: it calls ts.Sprite_Multi with the given
        // name and then Tile_Color, and makes no Same_Container or slot call of its own.
        ts.Sprite_Multi(
                Id,
                2,
                Sprite_Name,
                0);
        Tile_Color(Id);
    }

    //===== ===== =====
    public bool Term_Tile_Four(int Id)
    {
        // Same form as the floor predicates, over each frame's four id.
        if (Id == _Tile.id.home.frame.brown_B.four ||
            Id == _Tile.id.home.frame.brown_A.four ||

            Id == _Tile.id.home.frame.red._2.four ||
            Id == _Tile.id.home.frame.red._3.four ||

            Id == _Tile.id.home.frame.orange_A._2.four ||
            Id == _Tile.id.home.frame.orange_A._3.four ||

            Id == _Tile.id.home.frame.orange_B._2.four ||
            Id == _Tile.id.home.frame.orange_B._3.four ||

            Id == _Tile.id.home.frame.yellow.four ||

            Id == _Tile.id.home.frame.green_A._2.four ||
            Id == _Tile.id.home.frame.green_A._3.four ||

            Id == _Tile.id.home.frame.green_B._2.four ||
            Id == _Tile.id.home.frame.green_B._3.four ||

            Id == _Tile.id.home.frame.greenblue._2.four ||
            Id == _Tile.id.home.frame.greenblue._3.four ||

            Id == _Tile.id.home.frame.blue_A._2.four ||
            Id == _Tile.id.home.frame.blue_A._3.four ||

            Id == _Tile.id.home.frame.blue_B._2.four ||
            Id == _Tile.id.home.frame.blue_B._3.four ||

            Id == _Tile.id.home.frame.purple_B._2.four ||
            Id == _Tile.id.home.frame.purple_B._3.four ||

            Id == _Tile.id.home.frame.pink_A._2.four ||
            Id == _Tile.id.home.frame.pink_A._3.four ||

            Id == _Tile.id.home.frame.white.four ||

            Id == _Tile.id.home.frame.grey._2.four ||
            Id == _Tile.id.home.frame.grey._3.four ||
            Id == _Tile.id.home.frame.grey._4.four ||

            Id == _Tile.id.home.frame.black.four)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Four has no neighbour logic; it forwards the four base name to Tile_Single.
    /// </summary>
    public void Tile_Four(int Id)
    {
        Tile_Single(Id,
                    _tiLe.sprite_Name.four);
    }

    //===== ===== =====
    public bool Term_Tile_Square(int Id)
    {
        // Same form as the floor predicates, over each frame's square id, which Tile_Color also
        // uses as the upper bound of each frame's colour test.
        if (Id == _Tile.id.home.frame.brown_B.square ||
            Id == _Tile.id.home.frame.brown_A.square ||

            Id == _Tile.id.home.frame.red._2.square ||
            Id == _Tile.id.home.frame.red._3.square ||

            Id == _Tile.id.home.frame.orange_A._2.square ||
            Id == _Tile.id.home.frame.orange_A._3.square ||

            Id == _Tile.id.home.frame.orange_B._2.square ||
            Id == _Tile.id.home.frame.orange_B._3.square ||

            Id == _Tile.id.home.frame.yellow.square ||

            Id == _Tile.id.home.frame.green_A._2.square ||
            Id == _Tile.id.home.frame.green_A._3.square ||

            Id == _Tile.id.home.frame.green_B._2.square ||
            Id == _Tile.id.home.frame.green_B._3.square ||

            Id == _Tile.id.home.frame.greenblue._2.square ||
            Id == _Tile.id.home.frame.greenblue._3.square ||

            Id == _Tile.id.home.frame.blue_A._2.square ||
            Id == _Tile.id.home.frame.blue_A._3.square ||

            Id == _Tile.id.home.frame.blue_B._2.square ||
            Id == _Tile.id.home.frame.blue_B._3.square ||

            Id == _Tile.id.home.frame.purple_B._2.square ||
            Id == _Tile.id.home.frame.purple_B._3.square ||

            Id == _Tile.id.home.frame.pink_A._2.square ||
            Id == _Tile.id.home.frame.pink_A._3.square ||

            Id == _Tile.id.home.frame.white.square ||

            Id == _Tile.id.home.frame.grey._2.square ||
            Id == _Tile.id.home.frame.grey._3.square ||
            Id == _Tile.id.home.frame.grey._4.square ||

            Id == _Tile.id.home.frame.black.square)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Square forwards the square base name to Tile_Single; like Tile_Four it is public and needs
    /// only Id.
    /// </summary>
    public void Tile_Square(int Id)
    {
        Tile_Single(Id,
            _tiLe.sprite_Name.square);
    }
}
