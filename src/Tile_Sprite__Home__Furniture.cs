/*
 * Turns a furniture tile id into a set of named, coloured sprites, using the shared
 * Tile_Sprite__Manager held in ts to do the sprite work. _Set is the grid entry point: it tests
 * the id against each furniture group's Term_ predicate and hands off to the first one that
 * matches. Public _Slot and id-only methods build the same sprites for callers that have no grid
 * position. Each builder keeps one order of steps: reset the multi-sprite buffer with a base name
 * and sprite count, add name suffixes per index, refresh the sprites, and then apply palette
 * colours. Term_ predicates classify ids by group, facing, size or colour, and the nested classes
 * supply the base sprite names.
 */
using UnityEngine;


public class Tile_Sprite__Home__Furniture : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Every handler here works through ts. The bed and hide-armoire builders also pass
    /// ts.temp.sprites and ts.temp.sprite_Names by reference to the inherited String_Add_Array and
    /// Sprite_Refresh helpers. That makes those arrays shared working state from the
    /// Tile_Reset_Multi call through to the last colour call.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// One holder per furniture kind, each created once with the component. They only carry
    /// readonly base sprite name strings, which the handlers pass to Tile_Reset_Multi, Sprite_Multi
    /// or Sprite_Multi_Horizontal before adding suffixes.
    /// </summary>
    public _Table _table = new _Table();
    public _Chair _chair = new _Chair();
    public _Sofa _sofa = new _Sofa();
    public _Bed _bed = new _Bed();
    public _Cabinet _cabinet = new _Cabinet();
    public _Bookcase _bookcase = new _Bookcase();
    public _Armoire _armoire = new _Armoire();
    public _Mirror _mirror = new _Mirror();


    /// <summary>
    /// The id is tested against each furniture group in a fixed order, and the first predicate that
    /// returns true picks the handler, so if two groups' ids ever overlapped, the earlier branch
    /// would win. The grid, depth, position and I, J values are forwarded only to handlers that
    /// compare neighbours or read the tile's toggle state. The rest need nothing but the id. An id
    /// outside every group only gets a single-sprite refresh from ts.
    /// </summary>
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if (Term_Table_Standard_One(Id))
        {
            // Standard tables, both sofas and front-facing beds get the full grid context so ts
            // can check horizontal neighbours before the sprites are built.
            Table_Standard_One(Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term_Table_Standard_Two(Id))
        {
            Table_Standard_Two(Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term_Table_Circle_Wood(Id))
        {
            // Round tables, chairs, cabinets, bookcases, dressing armoires and mirrors ignore the
            // grid and are built from the id alone.
            Table_Circle_Wood(Id);
        }


        else if (Term_Chair_Standard_One(Id))
        {
            Chair_Standard_One(Id);
        }

        else if (Term_Chair_Standard_Two(Id))
        {
            Chair_Standard_Two(Id);
        }

        else if (Term_Chair_Circle(Id))
        {
            Chair_Circle(Id);
        }


        else if (Term_Sofa_Leather(Id))
        {
            Sofa_Leather(Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term_Sofa_Fabric(Id))
        {
            Sofa_Fabric(Tiles, Depth, X, Y, I, J, Id);
        }


        else if (Term_Bed_Side(Id))
        {
            // Side beds and hide armoires take the grid only to read the tile's toggle state. They
            // skip the container setup and the neighbour check.
            Bed_Side(Tiles, Depth, X, Y, I, J, Id);
        }

        else if (Term_Bed_Front(Id))
        {
            Bed_Front(Tiles, Depth, X, Y, I, J, Id);
        }


        else if (Term_Cabinet(Id))
        {
            Cabinet(Id);
        }


        else if (Term_Bookcase(Id))
        {
            Bookcase(Id);
        }

        
        else if (Term_Armoire_Dressing(Id))
        {
            Armoire_Dressing(Id);
        }

        else if (Term_Armoire_Hide(Id))
        {
            Armoire_Hide(Tiles, Depth, X, Y, I, J, Id);
        }


        else if (Term_Mirror(Id))
        {
            Mirror(Id);
        }


        else
        {
            // Fallback for ids no furniture predicate accepts. It returns at once, so no colour
            // call follows.
            ts._Sprite_Refresh();
            return;
        }
    }
        

    /// <summary>
    /// Accepts either the A or the B family of the first standard table. Each family is tested with
    /// MyExtension.Inside_Equal against its brown_B and black ids instead of by listing colours.
    /// </summary>
    public bool Term_Table_Standard_One(int Id)
    {
        if (Term_Table_Standard_One_A(Id) || Term_Table_Standard_One_B(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Family A of the first standard table. The result also picks the variant letter in
    /// Table_Standard_One_Set.
    /// </summary>
    bool Term_Table_Standard_One_A(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.table.standard.one.a.brown_B, _Tile.id.home.furniture.table.standard.one.a.black))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Family B, tested the same way against its own brown_B and black ids.
    /// </summary>
    bool Term_Table_Standard_One_B(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.table.standard.one.b.brown_B, _Tile.id.home.furniture.table.standard.one.b.black))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// The colour predicates pair the same colour across families A and B. This keeps the colour
    /// choice independent of the variant letter, so a brown_B table gets the same pair whether it
    /// is A or B.
    /// </summary>
    bool Term_Table_Standard_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.one.a.brown_B || Id == _Tile.id.home.furniture.table.standard.one.b.brown_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// brown_A in either family; used only by the colour step.
    /// </summary>
    bool Term_Table_Standard_Color_Brown_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.one.a.brown_A || Id == _Tile.id.home.furniture.table.standard.one.b.brown_A)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// brown_B_Dark in either family; chooses the darker brown_B pair.
    /// </summary>
    bool Term_Table_Standard_Color_Brown_B_Dark(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.one.a.brown_B_Dark || Id == _Tile.id.home.furniture.table.standard.one.b.brown_B_Dark)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// black in either family; chooses the grey 85/70 pair.
    /// </summary>
    bool Term_Table_Standard_Color_Black(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.one.a.black || Id == _Tile.id.home.furniture.table.standard.one.b.black)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Grid path. ts first sets up a two-sprite container with horizontal slots, then compares this
    /// tile with its horizontal neighbours. The shared Set method runs only after that, so naming
    /// and colouring see the container state the check leaves.
    /// </summary>
    void Table_Standard_One(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Table_Standard_One_Set(Id);
    }

    /// <summary>
    /// Slot path for callers without a grid. It does the same container and slot setup but skips
    /// the neighbour check. Both paths end in Table_Standard_One_Set, so the sprite names and
    /// colours come out the same.
    /// </summary>
    public void Table_Standard_One_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Table_Standard_One_Set(Id);
    }

    /// <summary>
    /// Builds two sprites from the standard-one base name. The steps run in a fixed order: reset
    /// names, add the variant letter, apply Sprite_Multi_Depth(2) and the horizontal direction
    /// step, refresh the sprites, and colour them last.
    /// </summary>
    void Table_Standard_One_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _table.sprite_Name.standard.one, false);

        // Only ids already accepted by Term_Table_Standard_One reach here, so anything that is not
        // family A is family B and gets str_B. _String_Add_Array takes no index and is given the
        // letter once for the whole set.
        if (Term_Table_Standard_One_A(Id))
        {
            ts._String_Add_Array(str_A);
        }

        else
        {
            ts._String_Add_Array(str_B);
        }

        ts.Sprite_Multi_Depth(2);
        ts.name.Direction_Horizontal_Array();
        ts._Sprites_Refresh();

        // At most one colour branch runs. An id that passes a family test but matches none of
        // these four colour predicates gets no _Sprite_Color call.
        if (Term_Table_Standard_Color_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
        }

        else if (Term_Table_Standard_Color_Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }

        else if (Term_Table_Standard_Color_Brown_B_Dark(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4_5, _Palette._brown.b._3);
        }

        else if (Term_Table_Standard_Color_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._70);
        }
    }

    /// <summary>
    /// Each of the three second-table variants is a single exact id, so this group has no separate
    /// colour predicates. The colour step compares the ids directly instead.
    /// </summary>
    public bool Term_Table_Standard_Two(int Id)
    {
        if (Term_Table_Standard_Two_A(Id) || Term_Table_Standard_Two_B(Id) || Term_Table_Standard_Two_C(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Variant A has one colour combination; it chooses str_A and the brown_B four-value colour
    /// call.
    /// </summary>
    bool Term_Table_Standard_Two_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.two.a.brown_B_Light__Brown_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Variant B; tested with the same kind of exact-id match as variant C.
    /// </summary>
    bool Term_Table_Standard_Two_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.two.b.white__Black)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Variant C; it shares variant B's colours and differs only in its letter.
    /// </summary>
    bool Term_Table_Standard_Two_C(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.standard.two.c.white__Black)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Same grid-path order as the first table: container of two, horizontal slots, then the
    /// neighbour check, and naming last.
    /// </summary>
    void Table_Standard_Two(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Table_Standard_Two_Set(Id);
    }

    /// <summary>
    /// Slot path without the neighbour check. It uses the same Set method, so the results match the
    /// grid path.
    /// </summary>
    public void Table_Standard_Two_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Table_Standard_Two_Set(Id);
    }

    /// <summary>
    /// Builds four sprites. Indices 0 and 1 are bottom pieces that carry the variant letter and
    /// then a back or front suffix. Indices 2 and 3 are top back and top front, which every variant
    /// shares. For variant B, index 0 gets str_Bottom, str_B and str_Back in that order, and index
    /// 3 gets str_Top plus str_Front.
    /// </summary>
    void Table_Standard_Two_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 4, _table.sprite_Name.standard.two, false);

        ts._String_Add(str_Bottom, 0);
        ts._String_Add(str_Bottom, 1);

        if (Term_Table_Standard_Two_A(Id))
        {
            ts._String_Add(str_A, 0);
            ts._String_Add(str_A, 1);
        }

        else if (Term_Table_Standard_Two_B(Id))
        {
            ts._String_Add(str_B, 0);
            ts._String_Add(str_B, 1);
        }

        else if (Term_Table_Standard_Two_C(Id))
        {
            ts._String_Add(str_C, 0);
            ts._String_Add(str_C, 1);
        }

        // The back and front suffixes come after the variant letter, so the letter sits in the
        // middle of each bottom name.
        ts._String_Add(str_Back, 0);
        ts._String_Add(str_Front, 1);
        ts._String_Add(str_Top + str_Back, 2);
        ts._String_Add(str_Top + str_Front, 3);

        // The direction step runs after all four names are complete, so it sees the full name on
        // every index.
        ts.name.Direction_Horizontal_Array();
        ts._Sprites_Refresh();

        // Four palette values are given for the four-sprite table. Variants B and C get identical
        // values, so only the letter in the bottom names tells them apart.
        if (Id == _Tile.id.home.furniture.table.standard.two.a.brown_B_Light__Brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, _Palette._brown.b._2, _Palette._brown.b._1);
        }

        else if (Id == _Tile.id.home.furniture.table.standard.two.b.white__Black)
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._70, _Palette._grey._20, _Palette.white);
        }

        else if (Id == _Tile.id.home.furniture.table.standard.two.c.white__Black)
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._70, _Palette._grey._20, _Palette.white);
        }
    }

    /// <summary>
    /// Round wooden tables come in two sizes, each with three colours, all listed as exact ids.
    /// </summary>
    public bool Term_Table_Circle_Wood(int Id)
    {
        if (Term_Table_Circle_Wood_Size_1(Id) || Term_Table_Circle_Wood_Size_2(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Size 1 ids; selects the "_1" suffix.
    /// </summary>
    bool Term_Table_Circle_Wood_Size_1(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.circle.wood.size_1.brown_B || 
            Id == _Tile.id.home.furniture.table.circle.wood.size_1.brown_A || 
            Id == _Tile.id.home.furniture.table.circle.wood.size_1.brown_B_Dark)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Size 2 ids; selects the "_2" suffix.
    /// </summary>
    bool Term_Table_Circle_Wood_Size_2(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.circle.wood.size_2.brown_B || 
            Id == _Tile.id.home.furniture.table.circle.wood.size_2.brown_A|| 
            Id == _Tile.id.home.furniture.table.circle.wood.size_2.brown_B_Dark)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// The colour predicates span both sizes, so size and colour are chosen separately. For
    /// example, a size-2 brown_A table gets "_2" and then the brown_A 2_75/1_25 pair.
    /// </summary>
    bool Term_Table_Circle_Wood_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.circle.wood.size_1.brown_B || Id == _Tile.id.home.furniture.table.circle.wood.size_2.brown_B)
        {
            return true;
        }


        else
        {
            return false;
        }
    }

    bool Term_Table_Circle_Wood_Color_Brown_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.circle.wood.size_1.brown_A || Id == _Tile.id.home.furniture.table.circle.wood.size_2.brown_A)
        {
            return true;
        }


        else
        {
            return false;
        }
    }

    bool Term_Table_Circle_Wood_Color_Brown_B_Dark(int Id)
    {
        if (Id == _Tile.id.home.furniture.table.circle.wood.size_1.brown_B_Dark || Id == _Tile.id.home.furniture.table.circle.wood.size_2.brown_B_Dark)
        {
            return true;
        }


        else
        {
            return false;
        }
    }

    /// <summary>
    /// Two sprites from the circle-wood base plus a size suffix, followed by Sprite_Multi_Depth(2)
    /// and a refresh. Unlike the standard tables there is no container setup, no neighbour check
    /// and no horizontal direction step. The colour pair uses 1_25 as its second value where the
    /// standard tables use 1_75.
    /// </summary>
    public void Table_Circle_Wood(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, _table.sprite_Name.circle.wood, false);

        if (Term_Table_Circle_Wood_Size_1(Id))
        {
            ts._String_Add_Array("_1");
        }

        else if (Term_Table_Circle_Wood_Size_2(Id))
        {
            ts._String_Add_Array("_2");
        }

        ts.Sprite_Multi_Depth(2);

        ts._Sprites_Refresh();


        if (Term_Table_Circle_Wood_Color_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_25);
        }

        else if (Term_Table_Circle_Wood_Color_Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_25);
        }

        else if (Term_Table_Circle_Wood_Color_Brown_B_Dark(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4_5, _Palette._brown.b._2_5);
        }
    }



    /// <summary>
    /// The first chair has only family A, so this gives the same result as
    /// Term_Chair_Standard_One_A.
    /// </summary>
    public bool Term_Chair_Standard_One(int Id)
    {
        if (Term_Chair_Standard_One_A(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Lists all twelve ids: four colours, each facing right, left and front. Right and front ids
    /// come from the chair branch of the id table, while left ids come from the hide.chair branch.
    /// </summary>
    bool Term_Chair_Standard_One_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.brown_B.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B.left ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_B.front ||


            Id == _Tile.id.home.furniture.chair.one.a.brown_A.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_A.left ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_A.front ||



            Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B_Dark.left ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.front ||


            Id == _Tile.id.home.furniture.chair.one.a.black.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.black.left ||
            Id == _Tile.id.home.furniture.chair.one.a.black.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Right-facing ids of all four colours; they select str_Right.
    /// </summary>
    bool Term_Chair_Standard_One_Right(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.brown_B.right ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_A.right ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.right ||
            Id == _Tile.id.home.furniture.chair.one.a.black.right)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Left-facing ids, all from the hide.chair branch; they select str_Left.
    /// </summary>
    bool Term_Chair_Standard_One_Left(int Id)
    {
        if (Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B.left ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_A.left ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B_Dark.left ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.black.left)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Front-facing ids; they select str_Front.
    /// </summary>
    bool Term_Chair_Standard_One_Front(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.brown_B.front ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_A.front ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.front ||
            Id == _Tile.id.home.furniture.chair.one.a.black.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Each public colour predicate accepts the three facings of one colour, so facing and colour
    /// are decided independently.
    /// </summary>
    public bool Term_Chair_Standard_One_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.brown_B.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B.left ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_B.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    public bool Term_Chair_Standard_One_Color_Brown_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.brown_A.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_A.left ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_A.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    public bool Term_Chair_Standard_One_Color_Brown_B_Dark(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.brown_B_Dark.left ||
            Id == _Tile.id.home.furniture.chair.one.a.brown_B_Dark.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    public bool Term_Chair_Standard_One_Color_Black(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.one.a.black.right ||
            Id == _Tile.id.home.furniture.hide.chair.one.a.black.left ||
            Id == _Tile.id.home.furniture.chair.one.a.black.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// The A letter is added to a local copy of the base name before Tile_Reset_Multi, so both
    /// sprites start from it, and the facing is then added through _String_Add_Array. For example,
    /// a black left-facing chair starts from the standard-one base plus str_A, then gets str_Left,
    /// and is coloured with the grey 85/70 pair.
    /// </summary>
    public void Chair_Standard_One(int Id)
    {
        string name = _chair.sprite_Name.standard.one;
        if (Term_Chair_Standard_One_A(Id))
        {
            String_Add(ref name, str_A);
        }

        ts.Tile_Reset_Multi(Id, 2, name, false);

        if (Term_Chair_Standard_One_Right(Id))
        {
            ts._String_Add_Array(str_Right);
        }

        else if (Term_Chair_Standard_One_Left(Id))
        {
            ts._String_Add_Array(str_Left);
        }

        else if (Term_Chair_Standard_One_Front(Id))
        {
            ts._String_Add_Array(str_Front);
        }

        // The depth step and refresh come after the facing is added, and the colours come after
        // the refresh, the same order the tables use.
        ts.Sprite_Multi_Depth(2);

        ts._Sprites_Refresh();

        if (Term_Chair_Standard_One_Color_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
        }

        else if (Term_Chair_Standard_One_Color_Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }

        else if (Term_Chair_Standard_One_Color_Brown_B_Dark(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4_5, _Palette._brown.b._3);
        }

        else if (Term_Chair_Standard_One_Color_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._70);
        }
    }



    /// <summary>
    /// The second chair has only variant B, so this test matches Term_Chair_Standard_Two_B.
    /// </summary>
    public bool Term_Chair_Standard_Two(int Id)
    {
        if (Term_Chair_Standard_Two_B(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Variant B's single colour in three facings, with the left id again under the hide branch.
    /// </summary>
    bool Term_Chair_Standard_Two_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.two.b.white_Black.right ||
            Id == _Tile.id.home.furniture.hide.chair.two.b.white_Black.left ||
            Id == _Tile.id.home.furniture.chair.two.b.white_Black.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// The facing predicates each match one id, because this chair has one colour.
    /// </summary>
    bool Term_Chair_Standard_Two_Right(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.two.b.white_Black.right)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Chair_Standard_Two_Left(int Id)
    {
        if (Id == _Tile.id.home.furniture.hide.chair.two.b.white_Black.left)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Chair_Standard_Two_Front(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.two.b.white_Black.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Accepts the same three ids as Term_Chair_Standard_Two_B, so for any id that reaches
    /// Chair_Standard_Two the colour call always runs.
    /// </summary>
    public bool Term_Chair_Standard_Two_Color_White_Black(int Id)
    {
        if (Id == _Tile.id.home.furniture.chair.two.b.white_Black.right ||
            Id == _Tile.id.home.furniture.hide.chair.two.b.white_Black.left ||
            Id == _Tile.id.home.furniture.chair.two.b.white_Black.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Four sprites: 0 and 1 are bottoms, and 2 and 3 are tops. str_B goes on the bottoms only, the
    /// facing goes on the whole set, and the back/front suffixes then alternate, so 0 and 2 are
    /// back pieces and 1 and 3 are front pieces. No Sprite_Multi_Depth or horizontal direction step
    /// is made here.
    /// </summary>
    public void Chair_Standard_Two(int Id)
    {
        ts.Tile_Reset_Multi(Id, 4, _chair.sprite_Name.standard.two, false);

        ts._String_Add(str_Bottom, 0);
        ts._String_Add(str_Bottom, 1);
        ts._String_Add(str_Top, 2);
        ts._String_Add(str_Top, 3);


        if (Term_Chair_Standard_Two_B(Id))
        {
            ts._String_Add(str_B, 0);
            ts._String_Add(str_B, 1);
        }


        if (Term_Chair_Standard_Two_Right(Id))
        {
            ts._String_Add_Array(str_Right);
        }

        else if (Term_Chair_Standard_Two_Left(Id))
        {
            ts._String_Add_Array(str_Left);
        }

        else if (Term_Chair_Standard_Two_Front(Id))
        {
            ts._String_Add_Array(str_Front);
        }


        // These suffixes come after the facing, so each name reads part, optional letter, facing,
        // then back or front.
        ts._String_Add(str_Back, 0);
        ts._String_Add(str_Front, 1);
        ts._String_Add(str_Back, 2);
        ts._String_Add(str_Front, 3);

        ts._Sprites_Refresh();

        if (Term_Chair_Standard_Two_Color_White_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._70, _Palette._grey._20, _Palette.white);
        }
    }

    /// <summary>
    /// The circle chair group is tested with MyExtension.Inside_Equal against its brown_B and
    /// pink_B ids.
    /// </summary>
    public bool Term_Chair_Circle(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.chair_Circle.brown_B, _Tile.id.home.furniture.chair_Circle.pink_B))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Three sprites: the bottom at index 0, and top back and top front at 1 and 2. Every circle
    /// chair gives index 0 the grey 85 colour.
    /// </summary>
    public void Chair_Circle(int Id)
    {
        ts.Tile_Reset_Multi(Id, 3, _chair.sprite_Name.circle, false);

        ts._String_Add(str_Bottom, 0);
        ts._String_Add(str_Top + str_Back, 1);
        ts._String_Add(str_Top + str_Front, 2);

        ts._Sprites_Refresh();

        ts._Sprite_Color(_Palette._grey._85, 0);

        // The i of 1 lines up with the two top pieces named at indices 1 and 2. An id the range
        // accepts that is not brown_B, red or pink_B gets only the grey bottom call.
        int i = 1;

        if (Id == _Tile.id.home.furniture.chair_Circle.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75, i);
        }

        else if (Id == _Tile.id.home.furniture.chair_Circle.red)
        {
            ts._Sprite_Color(_Palette._red._2_5, _Palette._red._2, i);
        }

        else if (Id == _Tile.id.home.furniture.chair_Circle.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._1, i);
        }
    }



    /// <summary>
    /// Leather sofas are tested with MyExtension.Inside_Equal against the brown_A and white ids.
    /// </summary>
    public bool Term_Sofa_Leather(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.sofa.leather.brown_A, _Tile.id.home.furniture.sofa.leather.white))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Grid path with a two-sprite horizontal container and a neighbour check before the shared Set
    /// step, the same as the standard tables.
    /// </summary>
    void Sofa_Leather(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Sofa_Leather_Set(Id);
    }

    /// <summary>
    /// Slot path without the neighbour check; it shares Sofa_Leather_Set with the grid path.
    /// </summary>
    public void Sofa_Leather_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Sofa_Leather_Set(Id);
    }

    /// <summary>
    /// Sprite_Multi_Horizontal builds both sprites from the leather base name in one call,
    /// replacing the reset, suffix, direction and refresh steps the tables spell out. The chain
    /// below then picks one of fourteen colour pairs by exact id. An id the range accepts that is
    /// not listed gets no colour call.
    /// </summary>
    void Sofa_Leather_Set(int Id)
    {
        ts.Sprite_Multi_Horizontal(Id, 2, _sofa.sprite_Name.leather, 0);

        if (Id == _Tile.id.home.furniture.sofa.leather.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2, _Palette._brown.a._1_25);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.brown_B_1)
        {
            ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._1);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.brown_B_2)
        {
            ts._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._1_75);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.grey)
        {
            ts._Sprite_Color(_Palette._grey._60, _Palette._grey._40);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.black)
        {
            ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.red)
        {
            ts._Sprite_Color(_Palette._red._2_5, _Palette._red._1_75);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._3_25, _Palette._green.a._2);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.greenblue)
        {
            ts._Sprite_Color(_Palette._greenblue._2_75, _Palette._greenblue._1_5);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._3_5, _Palette._blue.a._2);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._2_75, _Palette._blue.b._2);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.pink_B_1)
        {
            ts._Sprite_Color(_Palette._pink.b._2, _Palette._pink.b._1);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.pink_B_2)
        {
            ts._Sprite_Color(_Palette._pink.b._2_5, _Palette._pink.b._1_5);
        }

        else if (Id == _Tile.id.home.furniture.sofa.leather.white)
        {
            ts._Sprite_Color(_Palette._grey._25, _Palette.white);
        }
    }

    /// <summary>
    /// Fabric sofas are tested with MyExtension.Inside_Equal against the white__Brown_B_Light and
    /// black__Brown_B_Dark ids.
    /// </summary>
    public bool Term_Sofa_Fabric(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.sofa.fabric.white__Brown_B_Light, _Tile.id.home.furniture.sofa.fabric.black__Brown_B_Dark))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Grid path in the same order as the leather sofa: container, slots, then the neighbour check.
    /// </summary>
    void Sofa_Fabric(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Sofa_Fabric_Set(Id);
    }

    /// <summary>
    /// Slot path; it skips only the neighbour check.
    /// </summary>
    public void Sofa_Fabric_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Sofa_Fabric_Set(Id);
    }

    /// <summary>
    /// Four sprites named top back, top front, bottom back and bottom front at indices 0 to 3, so
    /// here the tops come before the bottoms, the reverse of the second table. Every colour branch
    /// passes two values for the fabric and then two brown_B values.
    /// </summary>
    void Sofa_Fabric_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 4, _sofa.sprite_Name.fabric, false);

        ts._String_Add(str_Top + str_Back, 0);
        ts._String_Add(str_Top + str_Front, 1);
        ts._String_Add(str_Bottom + str_Back, 2);
        ts._String_Add(str_Bottom + str_Front, 3);

        // The horizontal direction step runs only after all four names are set, then the sprites
        // are refreshed.
        ts.name.Direction_Horizontal_Array();
        ts._Sprites_Refresh();

        if (Id == _Tile.id.home.furniture.sofa.fabric.white__Brown_B_Light)
        {
            ts._Sprite_Color(_Palette._grey._15, _Palette.white, _Palette._brown.b._2, _Palette._brown.b._1);
        }

        else if (Id == _Tile.id.home.furniture.sofa.fabric.brown_A__Brown_B_Light)
        {
            ts._Sprite_Color(_Palette._brown.a._1_5, _Palette._brown.a._0_5, _Palette._brown.b._2, _Palette._brown.b._1);
        }

        else if (Id == _Tile.id.home.furniture.sofa.fabric.black__Brown_B_Dark)
        {
            ts._Sprite_Color(_Palette._grey._80, _Palette._grey._70, _Palette._brown.b._3, _Palette._brown.b._2);
        }
    }

    /// <summary>
    /// Shared by both bed orientations. A white pair is set first, and then a colour pair is set
    /// with i of 2, which lines up with the quilt back and front names placed at indices 2 and 3 by
    /// the bed Set methods. The quilt colour is the only thing that varies, since every bed id
    /// listed sits under brown_B. The orange branch mixes the orange a and orange b palettes.
    /// </summary>
    void Bed_Color(int Id)
    {
        ts._Sprite_Color(_Palette.white, _Palette.white);

        int i = 2;

        if (Term_Bed_Color_Pink_B(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._3, _Palette._pink.b._2, i);
        }

        else if (Term_Bed_Color_Orange_B(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._3, _Palette._orange.b._3, i);
        }

        else if (Term_Bed_Color_Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, i);
        }

        else if (Term_Bed_Color_Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._3, i);
        }

        else if (Term_Bed_Color_Purple_B(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2, i);
        }

        else if (Term_Bed_Color_White(Id))
        {
            ts._Sprite_Color(_Palette._grey._30, _Palette.white, i);
        }
    }

    /// <summary>
    /// Combines both orientations for outside callers. _Set tests side and front separately because
    /// they are built differently.
    /// </summary>
    public bool Term_Bed(int Id)
    {
        if (Term_Bed_Side(Id) || Term_Bed_Front(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Each quilt-colour predicate accepts the right, left and front id of one colour, with the
    /// left id taken from the hide.bed branch.
    /// </summary>
    public bool Term_Bed_Color_Pink_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.pink_B.right ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.pink_B.left ||
            Id == _Tile.id.home.furniture.bed.brown_B.pink_B.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    public bool Term_Bed_Color_Orange_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.orange_B.right ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.orange_B.left ||
            Id == _Tile.id.home.furniture.bed.brown_B.orange_B.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    public bool Term_Bed_Color_Green_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.green_B.right ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.green_B.left ||
            Id == _Tile.id.home.furniture.bed.brown_B.green_B.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    public bool Term_Bed_Color_Blue_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.blue_B.right ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.blue_B.left ||
            Id == _Tile.id.home.furniture.bed.brown_B.blue_B.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    public bool Term_Bed_Color_Purple_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.purple_B.right ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.purple_B.left ||
            Id == _Tile.id.home.furniture.bed.brown_B.purple_B.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    public bool Term_Bed_Color_White(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.white.right ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.white.left ||
            Id == _Tile.id.home.furniture.bed.brown_B.white.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }


    /// <summary>
    /// Side beds are the right- and left-facing ids; front-facing ids are handled by
    /// Term_Bed_Front.
    /// </summary>
    public bool Term_Bed_Side(int Id)
    {
        if (Term_Bed_Side_Right(Id) || Term_Bed_Side_Left(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    /// <summary>
    /// Right-facing ids for all six quilt colours.
    /// </summary>
    bool Term_Bed_Side_Right(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.pink_B.right ||
            Id == _Tile.id.home.furniture.bed.brown_B.orange_B.right ||
            Id == _Tile.id.home.furniture.bed.brown_B.green_B.right ||
            Id == _Tile.id.home.furniture.bed.brown_B.blue_B.right ||
            Id == _Tile.id.home.furniture.bed.brown_B.purple_B.right ||
            Id == _Tile.id.home.furniture.bed.brown_B.white.right)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Left-facing ids for all six quilt colours, all from the hide.bed branch.
    /// </summary>
    bool Term_Bed_Side_Left(int Id)
    {
        if (Id == _Tile.id.home.furniture.hide.bed.brown_B.pink_B.left ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.orange_B.left ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.green_B.left ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.blue_B.left ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.purple_B.left ||
            Id == _Tile.id.home.furniture.hide.bed.brown_B.white.left)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Step is the tile's toggle state plus one, so state 0 gives Step 1, the same value the slot
    /// path uses, and state 1 gives Step 2. The grid is indexed [X, Y, Depth] while the parameters
    /// arrive as Depth, X, Y.
    /// </summary>
    void Bed_Side(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Bed_Side_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// Slot path with the fixed Step 1, which matches a grid tile whose toggle state is 0.
    /// </summary>
    public void Bed_Side_Slot(int Id)
    {
        Bed_Side_Set(Id, 1);
    }

    /// <summary>
    /// Four sprites from the bed base name. The facing is added to ts.temp.sprite_Names by
    /// reference through String_Add_Array with 0, 0 before the part suffixes. Each sprite is then
    /// refreshed one by one instead of through _Sprites_Refresh: the bottom at index 0 always with
    /// 0, and the top and both quilt pieces with Step, so only those three change with the toggle
    /// state.
    /// </summary>
    void Bed_Side_Set(int Id, int Step)
    {
        ts.Tile_Reset_Multi(Id, 4, _bed.sprite_Name, false);

        if (Term_Bed_Side_Right(Id))
        {
            String_Add_Array(ref ts.temp.sprite_Names, str_Right, 0, 0);
        }

        else if (Term_Bed_Side_Left(Id))
        {
            String_Add_Array(ref ts.temp.sprite_Names, str_Left, 0, 0);
        }

        // Indices: 0 bottom, 1 top, 2 quilt back, 3 quilt front. Bed_Color depends on the quilt
        // pieces being at 2 and 3.
        ts._String_Add(str_Bottom, 0);
        ts._String_Add(str_Top, 1);
        ts._String_Add(str_Quilt + str_Back, 2);
        ts._String_Add(str_Quilt + str_Front, 3);

        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], Step);
        Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);
        Sprite_Refresh(ref ts.temp.sprites[3], ts.temp.sprite_Names[3], Step);

        Bed_Color(Id);
    }

    /// <summary>
    /// Front-facing ids for all six quilt colours, all from the bed branch.
    /// </summary>
    public bool Term_Bed_Front(int Id)
    {
        if (Id == _Tile.id.home.furniture.bed.brown_B.pink_B.front ||
            Id == _Tile.id.home.furniture.bed.brown_B.orange_B.front ||
            Id == _Tile.id.home.furniture.bed.brown_B.green_B.front ||
            Id == _Tile.id.home.furniture.bed.brown_B.blue_B.front ||
            Id == _Tile.id.home.furniture.bed.brown_B.purple_B.front ||
            Id == _Tile.id.home.furniture.bed.brown_B.white.front)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Unlike side beds, front beds take part in the horizontal container and the neighbour check
    /// before Step is read from the toggle state.
    /// </summary>
    void Bed_Front(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Bed_Front_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// Slot path: same container setup, no neighbour check, and Step fixed at 1.
    /// </summary>
    public void Bed_Front_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Bed_Front_Set(Id, 1);
    }

    /// <summary>
    /// str_Front is part of the base name here rather than a per-sprite facing. The horizontal
    /// direction step, which side beds skip, runs before the per-sprite refresh. The refresh itself
    /// matches Bed_Side_Set, keeping the bottom at 0 and the other three at Step.
    /// </summary>
    void Bed_Front_Set(int Id, int Step)
    {
        ts.Tile_Reset_Multi(Id, 4, _bed.sprite_Name + str_Front, false);

        ts._String_Add(str_Bottom, 0);
        ts._String_Add(str_Top, 1);
        ts._String_Add(str_Quilt + str_Back, 2);
        ts._String_Add(str_Quilt + str_Front, 3);

        ts.name.Direction_Horizontal_Array();

        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], Step);
        Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);
        Sprite_Refresh(ref ts.temp.sprites[3], ts.temp.sprite_Names[3], Step);

        Bed_Color(Id);
    }

    /// <summary>
    /// Cabinets are tested with MyExtension.Inside_Equal against the brown_B and pink_B small
    /// two-tier ids.
    /// </summary>
    public bool Term_Cabinet(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.cabinet.brown_B.small_Two_Tier, _Tile.id.home.furniture.cabinet.pink_B.small_Two_Tier))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Two sprites come from one Sprite_Multi call, with 0 as its last argument, followed by eight
    /// exact-id colour branches. An id the range accepts that is not listed gets no colour call.
    /// </summary>
    public void Cabinet(int Id)
    {
        ts.Sprite_Multi(Id, 2, _cabinet.sprite_Name, 0);

        if (Id == _Tile.id.home.furniture.cabinet.brown_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1_5);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.brown_A.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.brown_B_Dark.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._brown.b._4_5, _Palette._brown.b._3);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.orange_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.green_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.blue_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.purple_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._0_75);
        }

        else if (Id == _Tile.id.home.furniture.cabinet.pink_B.small_Two_Tier)
        {
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75);
        }
    }



    /// <summary>
    /// Accepts either bookcase size; each size is its own range test from brown_B to pink_B.
    /// </summary>
    public bool Term_Bookcase(int Id)
    {
        if (Term_Bookcase_Size_1_1(Id) || Term_Bookcase_Size_1_2(Id))
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    /// <summary>
    /// Size 1_1; selects the "_1_1" suffix.
    /// </summary>
    bool Term_Bookcase_Size_1_1(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.bookcase.size_1_1.brown_B, _Tile.id.home.furniture.bookcase.size_1_1.pink_B))
        {
            return true;
        }

        else
        {
            return false;
        }
    }
    /// <summary>
    /// Size 1_2; selects the "_1_2" suffix.
    /// </summary>
    bool Term_Bookcase_Size_1_2(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.bookcase.size_1_2.brown_B, _Tile.id.home.furniture.bookcase.size_1_2.pink_B))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// The bookcase colour predicates each span both sizes, like the round-table ones, so size and
    /// colour are chosen separately.
    /// </summary>
    bool Term_Bookcase_Color_Brown_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.brown_B || Id == _Tile.id.home.furniture.bookcase.size_1_2.brown_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Brown_A(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.brown_A || Id == _Tile.id.home.furniture.bookcase.size_1_2.brown_A)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Brown_B_Dark(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.brown_B_Dark || Id == _Tile.id.home.furniture.bookcase.size_1_2.brown_B_Dark)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Orange_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.orange_B || Id == _Tile.id.home.furniture.bookcase.size_1_2.orange_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Green_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.green_B || Id == _Tile.id.home.furniture.bookcase.size_1_2.green_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Blue_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.blue_B || Id == _Tile.id.home.furniture.bookcase.size_1_2.blue_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Purple_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.purple_B || Id == _Tile.id.home.furniture.bookcase.size_1_2.purple_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    bool Term_Bookcase_Color_Pink_B(int Id)
    {
        if (Id == _Tile.id.home.furniture.bookcase.size_1_1.pink_B || Id == _Tile.id.home.furniture.bookcase.size_1_2.pink_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Three sprites named by size, then Sprite_Multi_Depth(3) and a refresh. The colour pair comes
    /// from predicates that cover both sizes. For example, a size 1_2 orange_B bookcase gets
    /// "_1_2", then the orange_B 4/2 pair, then the white call.
    /// </summary>
    public void Bookcase(int Id)
    {
        ts.Tile_Reset_Multi(Id, 3, _bookcase.sprite_Name, false);


        if (Term_Bookcase_Size_1_1(Id))
        {
            ts._String_Add_Array("_1_1");
        }

        else if (Term_Bookcase_Size_1_2(Id))
        {
            ts._String_Add_Array("_1_2");
        }


        ts.Sprite_Multi_Depth(3);

        ts._Sprites_Refresh();


        if (Term_Bookcase_Color_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._4, _Palette._brown.b._1_75);
        }

        else if (Term_Bookcase_Color_Brown_A(Id))
        {
            ts._Sprite_Color(_Palette._brown.a._4, _Palette._brown.a._1_75);
        }

        else if (Term_Bookcase_Color_Brown_B_Dark(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._5, _Palette._brown.b._3);
        }

        else if (Term_Bookcase_Color_Orange_B(Id))
        {
            ts._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._2);
        }

        else if (Term_Bookcase_Color_Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._4, _Palette._green.b._2);
        }

        else if (Term_Bookcase_Color_Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._4, _Palette._blue.b._2);
        }

        else if (Term_Bookcase_Color_Purple_B(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._2_75, _Palette._purple.b._1);
        }

        else if (Term_Bookcase_Color_Pink_B(Id))
        {
            ts._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._0_75);
        }


        // This call runs for every bookcase whatever its colour, after the pair call; its index 2
        // is the third of the three sprites.
        ts._Sprite_Color(_Palette.white, 2);
    }



    /// <summary>
    /// Dressing armoires are matched against seven exact ids, one for each colour.
    /// </summary>
    public bool Term_Armoire_Dressing(int Id)
    {
        if (Id == _Tile.id.home.furniture.armoire.dressing.brown_B ||
            Id == _Tile.id.home.furniture.armoire.dressing.brown_A ||
            Id == _Tile.id.home.furniture.armoire.dressing.orange_B ||
            Id == _Tile.id.home.furniture.armoire.dressing.green_B ||
            Id == _Tile.id.home.furniture.armoire.dressing.blue_B ||
            Id == _Tile.id.home.furniture.armoire.dressing.purple_B ||
            Id == _Tile.id.home.furniture.armoire.dressing.pink_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Three sprites from one Sprite_Multi call. The colour pair depends on the id, and the white
    /// call with index 2 then runs unconditionally, as in Bookcase.
    /// </summary>
    public void Armoire_Dressing(int Id)
    {
        ts.Sprite_Multi(Id, 3, _armoire.sprite_Name.dressing, 0);

        if (Id == _Tile.id.home.furniture.armoire.dressing.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1_5);
        }

        else if (Id == _Tile.id.home.furniture.armoire.dressing.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.dressing.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._1_5);
        }

        else if (Id == _Tile.id.home.furniture.armoire.dressing.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }

        else if (Id == _Tile.id.home.furniture.armoire.dressing.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.dressing.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._1_5, _Palette._purple.b._0_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.dressing.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75);
        }

        ts._Sprite_Color(_Palette.white, 2);
    }

    /// <summary>
    /// Hide armoires are matched against seven exact ids, the same colours as the dressing armoire.
    /// </summary>
    public bool Term_Armoire_Hide(int Id)
    {
        if (Id == _Tile.id.home.furniture.armoire.hide.brown_B ||
            Id == _Tile.id.home.furniture.armoire.hide.brown_A ||
            Id == _Tile.id.home.furniture.armoire.hide.orange_B ||
            Id == _Tile.id.home.furniture.armoire.hide.green_B ||
            Id == _Tile.id.home.furniture.armoire.hide.blue_B ||
            Id == _Tile.id.home.furniture.armoire.hide.purple_B ||
            Id == _Tile.id.home.furniture.armoire.hide.pink_B)
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Step is the toggle state plus one, read with [X, Y, Depth] indexing as in Bed_Side. There is
    /// no container setup and no neighbour check.
    /// </summary>
    void Armoire_Hide(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Armoire_Hide_Set(Id, Tiles[X, Y, Depth].toggle.state + 1);
    }

    /// <summary>
    /// Slot path with Step 1, which matches toggle state 0.
    /// </summary>
    public void Armoire_Hide_Slot(int Id)
    {
        Armoire_Hide_Set(Id, 1);
    }

    /// <summary>
    /// This is the only Tile_Reset_Multi call in the class that passes true. No suffixes are added
    /// afterwards. All three sprites are refreshed with Step, unlike the beds, whose bottom stays
    /// at 0.
    /// </summary>
    void Armoire_Hide_Set(int Id, int Step)
    {
        ts.Tile_Reset_Multi(Id, 3, _armoire.sprite_Name.hide, true);

        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], Step);
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], Step);
        Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);

        if (Id == _Tile.id.home.furniture.armoire.hide.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.hide.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2_75, _Palette._brown.a._1_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.hide.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._1_5);
        }

        else if (Id == _Tile.id.home.furniture.armoire.hide.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, _Palette._green.b._2);
        }

        else if (Id == _Tile.id.home.furniture.armoire.hide.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._2_5, _Palette._blue.b._1_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.hide.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_75);
        }

        else if (Id == _Tile.id.home.furniture.armoire.hide.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75);
        }

        // As with the other three-sprite cabinets, white is applied with index 2 after the colour
        // pair, whatever the colour.
        ts._Sprite_Color(_Palette.white, 2);
    }



    /// <summary>
    /// Mirrors are tested with MyExtension.Inside_Equal against the white and black ids.
    /// </summary>
    public bool Term_Mirror(int Id)
    {
        if (MyExtension.Inside_Equal(Id, _Tile.id.home.furniture.mirror.white, _Tile.id.home.furniture.mirror.black))
        {
            return true;
        }

        else
        {
            return false;
        }
    }

    /// <summary>
    /// Two sprites come from Sprite_Multi. Each branch then sets a single colour value with i of 1
    /// instead of a pair; only the eight listed ids get a colour.
    /// </summary>
    public void Mirror(int Id)
    {
        ts.Sprite_Multi(Id, 2, _mirror.sprite_Name, 0);

        int i = 1;

        if (Id == _Tile.id.home.furniture.mirror.white)
        {
            ts._Sprite_Color(_Palette.white, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.brown_B_Light)
        {
            ts._Sprite_Color(_Palette._brown.b._2, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.brown_B_Middle)
        {
            ts._Sprite_Color(_Palette._brown.b._3, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.brown_B_Dark)
        {
            ts._Sprite_Color(_Palette._brown.b._4, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._3, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._2, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.pink_A)
        {
            ts._Sprite_Color(_Palette._pink.a._1, i);
        }

        else if (Id == _Tile.id.home.furniture.mirror.black)
        {
            ts._Sprite_Color(_Palette._grey._95, i);
        }

    }



    /// <summary>
    /// Base names for the table builders: standard.one and standard.two for the two rectangular
    /// tables and circle.wood for the round one. The builders add the variant, size, part and
    /// facing suffixes to them.
    /// </summary>
    public class _Table
    {
        public Sprite_Name sprite_Name = new Sprite_Name();


        public class Sprite_Name
        {
            public Standard standard = new Standard();
            public Circle circle = new Circle();


            public class Standard
            {
                public readonly string one = "Tile_Table_Standard_One";
                public readonly string two = "Tile_Table_Standard_Two"; 
            }


            public class Circle
            {
                public readonly string wood = "Tile_Table_Circle_Wood"; 
            }
        }
    }


    /// <summary>
    /// Base names for the chairs. The standard-one name is copied and extended with str_A before
    /// use; the circle name is used as it stands.
    /// </summary>
    public class _Chair
    {
        public Sprite_Name sprite_Name = new Sprite_Name();


        public class Sprite_Name
        {
            public Standard standard = new Standard();
            public readonly string circle = "Tile_Chair_Circle";


            public class Standard
            {
                public readonly string one = "Tile_Chair_Standard_One";
                public readonly string two = "Tile_Chair_Standard_Two";
            }
        }
    }



    /// <summary>
    /// Base names for the two sofa kinds. Leather goes to Sprite_Multi_Horizontal and fabric to
    /// Tile_Reset_Multi.
    /// </summary>
    public class _Sofa
    {
        public Sprite_Name sprite_Name = new Sprite_Name();


        public class Sprite_Name
        {
            public readonly string leather = "Tile_Home_Sofa_Leather";
            public readonly string fabric = "Tile_Home_Sofa_Fabric";
        }
    }

    
    /// <summary>
    /// Used unchanged for side beds, and with str_Front added for front beds.
    /// </summary>
    public class _Bed
    {
        public readonly string sprite_Name = "Tile_Bed_Standard";
    }


    /// <summary>
    /// The single base name for every cabinet colour; colour comes only from palette values.
    /// </summary>
    public class _Cabinet
    {
        public readonly string sprite_Name = "Tile_Cabinet_Small_Two_Tier";
    }


    /// <summary>
    /// The bookcase builder adds the "_1_1" or "_1_2" size suffix to this name.
    /// </summary>
    public class _Bookcase
    {
        public readonly string sprite_Name = "Tile_Bookcase";
    }



    /// <summary>
    /// Separate base names for the dressing and hide armoires, which are built by different paths.
    /// </summary>
    public class _Armoire
    {
        public Sprite_Name sprite_Name = new Sprite_Name();


        public class Sprite_Name
        {
            public readonly string dressing = "Tile_Armoire_Dressing";
            public readonly string hide = "Tile_Armoire_Hide";
        }
    }


    /// <summary>
    /// One base name for every mirror colour.
    /// </summary>
    public class _Mirror
    {
        public readonly string sprite_Name = "Tile_Mirror_Full";
    }

}
