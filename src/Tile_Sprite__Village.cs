/*
 * Picks and sets up the sprites for village tiles: bricks, fences, straw blocks, campfires and
 * torches. Each tile is drawn through a shared Tile_Sprite__Manager. _Set tests the tile id
 * against each group's predicate in a fixed order and passes the tile to the first builder that
 * matches. An id that matches none falls back to the manager's plain sprite refresh. Builders
 * write into the manager's shared temp buffers (sprite names, sprites, sameness flags), so each
 * one resets those buffers before it adds name parts and refreshes sprites. Campfire and torch
 * builders also take an animation step, read from the fire animation for placed tiles and fixed at
 * 1 by the slot variants.
 */
using UnityEngine;

public class Tile_Sprite__Village : MyBehaviour {
    public Manager mag;
    /// <summary>
    /// Sprite manager that every builder below goes through, both for its helpers and for its temp
    /// buffers. It is dereferenced on every path, so it must be assigned before _Set or any *_Slot
    /// method runs.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Holders for the base sprite names each group starts from. They are declared as nested
    /// classes at the end of the class.
    /// </summary>
    public _Brick _brick = new _Brick();
    public _Fence _fence = new _Fence();
    public _Straw_Block _straw_Block = new _Straw_Block();
    public _Campfire _campfire = new _Campfire();
    public _Torch _torch = new _Torch();

    #region Set
    /// <summary>
    /// The grid, depth, coordinates and id are passed on unchanged to whichever builder matches.
    /// The else-if chain means the first matching group wins, so the test order decides the builder
    /// if two groups ever shared an id.
    /// </summary>
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if (Term_Brick_Standard(Id))
        {
            Brick_Standard(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Brick_Castle(Id))
        {
            Brick_Castle(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Fence(Id))
        {
            Fence(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term__Straw_Block(Id))
        {
            Straw_Block(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Campfire(Id))
        {
            Campfire(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Torch(Id))
        {
            Torch(Tiles, Depth, X, Y, I, J, Id);
        }
        else
        {
            ts._Sprite_Refresh();
        }
    }
    #endregion

    #region Sprite
    #region Brick
    #region Standard
    public bool Term_Brick_Standard(int Id)
    {
        // Membership is decided by Inside_Equal between two bounding ids. Any id added to the
        // standard brick group therefore has to sit between these bounds, not be listed one by
        // one.
        if (Id.Inside_Equal(_Tile.id.village.brick.standard.brown_B.platform.light, _Tile.id.village.brick.standard.grey.solid))
        {
            return true;
        }

        return false;
    }

    void Brick_Standard(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The base name is set on the manager before Sprite_Set_Horizontal builds the horizontal
        // variant. Castle bricks take the same path with a different base name.
        ts._Set_Sprite_Name(_brick.sprite_Name.standard);

        ts.Sprite_Set_Horizontal(Tiles, Depth, X, Y, I, J, Id);
    }
    #endregion
    #region Castle
    public bool Term_Brick_Castle(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.brick.castle.brown_B_2, _Tile.id.village.brick.castle.grey_70))
        {
            return true;
        }

        return false;
    }

    void Brick_Castle(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts._Set_Sprite_Name(_brick.sprite_Name.castle);

        ts.Sprite_Set_Horizontal(Tiles, Depth, X, Y, I, J, Id);
    }
    #endregion
    #endregion

    #region Fence
    public bool Term_Fence(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.fence.brown_B.platform, _Tile.id.village.fence.grey.solid))
        {
            return true;
        }

        return false;
    }

    void Fence(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Unlike bricks, fences don't set the base name on the manager first. The name is handed
        // straight to name.Assign along with the grid position and a false flag.
        ts.name.Assign(Tiles, Depth, X, Y, I, J, Id, _fence.sprite_Name, false);
    }
    #endregion

    #region Straw_Block
    public bool Term__Straw_Block(int Id)
    {
        // A straw block is any id in either the brown_B-type range or the red-type range.
        if (Term__Straw_Block__Type__Brown_B(Id) ||
            Term__Straw_Block__Type__Red(Id))
        {
            return true;
        }

        return false;
    }

    #region Type
    bool Term__Straw_Block__Type__Brown_B(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.straw_Block.brown_B.brown_B, _Tile.id.village.straw_Block.brown_B.yellow))
        {
            return true;
        }

        return false;
    }

    bool Term__Straw_Block__Type__Red(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.straw_Block.red.brown_B, _Tile.id.village.straw_Block.red.yellow))
        {
            return true;
        }

        return false;
    }
    #endregion
    #region Color
    /// <summary>
    /// Color tests cut across the type ranges. For example, straw_Block.red.brown_B is type Red but
    /// color Brown_B, so type and color are checked separately.
    /// </summary>
    bool Term__Straw_Block__Color__Brown_B(int Id)
    {
        if (Id == _Tile.id.village.straw_Block.brown_B.brown_B || Id == _Tile.id.village.straw_Block.red.brown_B)
        {
            return true;
        }

        return false;
    }

    bool Term__Straw_Block__Color__Yellow(int Id)
    {
        if (Id == _Tile.id.village.straw_Block.brown_B.yellow || Id == _Tile.id.village.straw_Block.red.yellow)
        {
            return true;
        }

        return false;
    }
    #endregion

    /// <summary>
    /// For a placed tile, the container is sized for two sprites and the horizontal sameness flags
    /// are filled from the grid neighbours. Straw_Block_Set then reads ts.temp.is_Same, so the
    /// check has to run first.
    /// </summary>
    void Straw_Block(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal(Tiles, Depth, X, Y, I, J, Id);

        Straw_Block_Set(Id);
    }

    /// <summary>
    /// The slot variant skips the neighbour check. The single/joint choice then rests on the flags
    /// as Same_Slot_Horizontal alone prepares them.
    /// </summary>
    public void Straw_Block_Slot(int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Horizontal();

        Straw_Block_Set(Id);
    }

    void Straw_Block_Set(int Id)
    {
        // Resets two sprites to the straw block base name, so the suffixes below are added to a
        // fresh name each time.
        ts.Tile_Reset_Multi(Id, 2, _straw_Block.sprite_Name, false);

        ts.Sprite_Multi_Depth(2);

        int i = 0;
        // Layer 0 is "Single" when the tile to the left is not the same kind and "Joint" when it
        // is. This lets a row of straw blocks join up visually.
        if (!ts.temp.is_Same[ts.temp.x_Left])
        {
            ts._String_Add(str_Single, i);
        }
        else
        {
            ts._String_Add(str_Joint, i);
        }

        // After i is set to 1, the type part (Brown+B or Red) and then the direction suffix go
        // onto that layer's name. Both sprites are refreshed only once both names are complete.
        Set(ref i, 1);
        // Type
        if (Term__Straw_Block__Type__Brown_B(Id))
        {
            ts._String_Add(str_Brown + str_B, i);
        }
        else
        {
            ts._String_Add(str_Red, i);
        }
        ts.name.Direction_Horizontal(ref ts.temp.sprite_Names[i]);
        ts._Sprites_Refresh();

        // Color
        ts._Sprite_Color(_Palette.white, i);

        // i goes back to 0. Layer 1 keeps the white tint set just before, while layer 0 takes the
        // color tint: skin for the brown_B color, yellow 3 for the yellow color. An id matching
        // neither color keeps whatever tint the reset left on layer 0.
        Set(ref i, 0);
        if (Term__Straw_Block__Color__Brown_B(Id))
        {
            ts._Sprite_Color(_Palette.skin, i);
        }
        else if (Term__Straw_Block__Color__Yellow(Id))
        {
            ts._Sprite_Color(_Palette._yellow._3, i);
        }
    }
    #endregion

    #region Campfire
    #region Term
    /// <summary>
    /// Campfire membership is the union of the three size tests. Each size test lists the five
    /// color ids explicitly rather than using a range.
    /// </summary>
    public bool Term_Campfire(int Id)
    {
        if (Term_Campfire_Small(Id) ||
            Term_Campfire_Middle(Id) ||
            Term_Campfire_Large(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Small(int Id)
    {
        if (Id == _Tile.id.village.campfire.yellow.small ||
            Id == _Tile.id.village.campfire.red.small ||
            Id == _Tile.id.village.campfire.green.small ||
            Id == _Tile.id.village.campfire.blue.small ||
            Id == _Tile.id.village.campfire.purple.small)
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Middle(int Id)
    {
        if (Id == _Tile.id.village.campfire.yellow.middle ||
            Id == _Tile.id.village.campfire.red.middle ||
            Id == _Tile.id.village.campfire.green.middle ||
            Id == _Tile.id.village.campfire.blue.middle ||
            Id == _Tile.id.village.campfire.purple.middle)
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Large(int Id)
    {
        if (Id == _Tile.id.village.campfire.yellow.large ||
            Id == _Tile.id.village.campfire.red.large ||
            Id == _Tile.id.village.campfire.green.large ||
            Id == _Tile.id.village.campfire.blue.large ||
            Id == _Tile.id.village.campfire.purple.large)
        {
            return true;
        }

        return false;
    }
    #endregion
    #region Color
    public bool Term_Campfire_Color_Yellow(int Id)
    {
        // Color tests, unlike the size tests, use a range from small to large. They rely on each
        // color's three size ids lying between those bounds.
        if(Id.Inside_Equal(_Tile.id.village.campfire.yellow.small, _Tile.id.village.campfire.yellow.large))
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Color_Red(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.campfire.red.small, _Tile.id.village.campfire.red.large))
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Color_Green(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.campfire.green.small, _Tile.id.village.campfire.green.large))
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Color_Blue(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.campfire.blue.small, _Tile.id.village.campfire.blue.large))
        {
            return true;
        }

        return false;
    }

    public bool Term_Campfire_Color_Purple(int Id)
    {
        if (Id.Inside_Equal(_Tile.id.village.campfire.purple.small, _Tile.id.village.campfire.purple.large))
        {
            return true;
        }

        return false;
    }
    #endregion

    /// <summary>
    /// The tile's effect is switched on or off by a row test on Y before the sprites are built. The
    /// grid is indexed [X, Y, Depth], not in parameter order. The step comes from the shared fire
    /// animation, so every placed campfire shows the same frame.
    /// </summary>
    void Campfire(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Light Effect
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

        Campfire_Set(Id, ts.animation.types[ts.animation._id.fire].step);
    }

    /// <summary>
    /// Slot previews draw at step 1 and never touch a tile's light effect.
    /// </summary>
    public void Campfire_Slot(int Id)
    {
        Campfire_Set(Id, 1);
    }

    void Campfire_Set(int Id, int Step)
    {
        // Three sprites are reset with an empty base name because each layer gets its own name
        // below: 0 is the wood, 1 and 2 are the fire.
        ts.Tile_Reset_Multi(Id, 3, string.Empty, false);

        // Name
        ts._Set_Sprite_Name(_campfire.sprite_Name.wood, 0);
        ts._Set_Sprite_Name(_campfire.sprite_Name.fire, 1);
        ts._Set_Sprite_Name(_campfire.sprite_Name.fire, 2);

        // i = 1 is passed so the size suffix is aimed at the fire layers rather than the wood at
        // index 0. The same i later tells Fire__Color where the fire layers begin.
        int i = 1;
        if (Term_Campfire_Small(Id))
        {
            String_Add_Array(ref ts.temp.sprite_Names, str_Small, i, 0);
        }
        else if (Term_Campfire_Middle(Id))
        {
            String_Add_Array(ref ts.temp.sprite_Names, str_Middle, i, 0);
        }
        else if (Term_Campfire_Large(Id))
        {
            String_Add_Array(ref ts.temp.sprite_Names, str_Large, i, 0);
        }
        // Back and Front tell apart the two fire sprites, which otherwise share the same fire name
        // and size suffix.
        ts._String_Add(str_Back, 1);
        ts._String_Add(str_Front, 2);

        // The wood always uses frame 0, while both fire layers follow Step.
        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], Step);
        Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);

        // Color
        if(Step == 1)
        {
            // Step 1, which is always the case for slot previews, draws the wood white; any other
            // step tints it grey 15.
            ts._Sprite_Color(_Palette.white, 0);
        }
        else
        {
            ts._Sprite_Color(_Palette._grey._15, 0);
        }
        // Fire color is chosen by the range tests and applied from layer i. An id matching no
        // color gets no fire tint here.
        if (Term_Campfire_Color_Yellow(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.yellow, i);
        }
        else if (Term_Campfire_Color_Red(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.red, i);
        }
        else if (Term_Campfire_Color_Green(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.green, i);
        }
        else if (Term_Campfire_Color_Blue(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.blue, i);
        }
        else if (Term_Campfire_Color_Purple(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.purple, i);
        }
    }
    #endregion

    #region Torch
    #region Term
    /// <summary>
    /// Torch membership is the union of the three facing tests.
    /// </summary>
    public bool Term_Torch(int Id)
    {
        if(Term_Torch_Front(Id) ||
            Term_Torch_Left(Id) ||
            Term_Torch_Right(Id))
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Front(int Id)
    {
        if (Id == _Tile.id.village.torch.yellow.front ||
            Id == _Tile.id.village.torch.red.front ||
            Id == _Tile.id.village.torch.green.front ||
            Id == _Tile.id.village.torch.blue.front ||
            Id == _Tile.id.village.torch.purple.front)
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Left(int Id)
    {
        // Left-facing torch ids come from the hide group, while front and right come from the
        // torch group. The color tests below mix the two groups in the same way.
        if (Id == _Tile.id.village.hide.torch.yellow.left ||
            Id == _Tile.id.village.hide.torch.red.left ||
            Id == _Tile.id.village.hide.torch.green.left ||
            Id == _Tile.id.village.hide.torch.blue.left ||
            Id == _Tile.id.village.hide.torch.purple.left)
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Right(int Id)
    {
        if (Id == _Tile.id.village.torch.yellow.right ||
            Id == _Tile.id.village.torch.red.right ||
            Id == _Tile.id.village.torch.green.right ||
            Id == _Tile.id.village.torch.blue.right ||
            Id == _Tile.id.village.torch.purple.right)
        {
            return true;
        }

        return false;
    }
    #endregion
    #region Color
    public bool Term_Torch_Color_Yellow(int Id)
    {
        if (Id == _Tile.id.village.torch.yellow.front ||
            Id == _Tile.id.village.hide.torch.yellow.left ||
            Id == _Tile.id.village.torch.yellow.right)
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Color_Red(int Id)
    {
        if (Id == _Tile.id.village.torch.red.front ||
            Id == _Tile.id.village.hide.torch.red.left ||
            Id == _Tile.id.village.torch.red.right)
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Color_Green(int Id)
    {
        if (Id == _Tile.id.village.torch.green.front ||
            Id == _Tile.id.village.hide.torch.green.left ||
            Id == _Tile.id.village.torch.green.right)
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Color_Blue(int Id)
    {
        if (Id == _Tile.id.village.torch.blue.front ||
            Id == _Tile.id.village.hide.torch.blue.left ||
            Id == _Tile.id.village.torch.blue.right)
        {
            return true;
        }

        return false;
    }

    public bool Term_Torch_Color_Purple(int Id)
    {
        if (Id == _Tile.id.village.torch.purple.front ||
            Id == _Tile.id.village.hide.torch.purple.left ||
            Id == _Tile.id.village.torch.purple.right)
        {
            return true;
        }

        return false;
    }
    #endregion

    /// <summary>
    /// Same flow as Campfire: the light effect is toggled by the row test, then the sprites are
    /// built at the shared fire animation step.
    /// </summary>
    void Torch(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Light Effect
        Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

        Torch_Set(Id, ts.animation.types[ts.animation._id.fire].step);
    }

    /// <summary>
    /// Slot previews draw at step 1 with no light effect.
    /// </summary>
    public void Torch_Slot(int Id)
    {
        Torch_Set(Id, 1);
    }

    void Torch_Set(int Id, int Step)
    {
        // All three sprites start from the torch base name. The facing part is then added to every
        // name through _String_Add_Array, before any per-layer part, so it comes first in each
        // name.
        ts.Tile_Reset_Multi(Id, 3, _torch.sprite_Name, false);

        // Name
        if (Term_Torch_Front(Id))
        {
            ts._String_Add_Array(str_Front);
        }
        else if (Term_Torch_Left(Id))
        {
            ts._String_Add_Array(str_Left);
        }
        else if (Term_Torch_Right(Id))
        {
            ts._String_Add_Array(str_Right);
        }

        int i = 1;

        // Layer 0 becomes the wood. The fire part is added from index i, and Back/Front then
        // separate layers 1 and 2, as for campfires.
        ts._String_Add(str_Wood, 0);
        String_Add_Array(ref ts.temp.sprite_Names, str_Fire, i, 0);
        ts._String_Add(str_Back, 1);
        ts._String_Add(str_Front, 2);

        // The wood is fixed at frame 0 and the fire layers animate with Step.
        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], Step);
        Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);

        // Color
        if (Step == 1)
        {
            ts._Sprite_Color(_Palette.white, 0);
        }
        else
        {
            ts._Sprite_Color(_Palette._grey._15, 0);
        }
        // The fire tint is chosen by color, starting at layer i. An id that matches none leaves
        // the fire layers untinted here.
        if (Term_Torch_Color_Yellow(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.yellow, i);
        }
        else if (Term_Torch_Color_Red(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.red, i);
        }
        else if (Term_Torch_Color_Green(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.green, i);
        }
        else if (Term_Torch_Color_Blue(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.blue, i);
        }
        else if (Term_Torch_Color_Purple(Id))
        {
            ts._nature_Element.Fire__Color(Step, ts._nature_Element._fire.id.purple, i);
        }
    }
    #endregion

    #region 장식물

    #region 허수아비
    /// <summary>
    /// Matches the right-facing scarecrow from the village group and the left-facing one from the
    /// hide group. It is not one of the tests _Set checks.
    /// </summary>
    public bool Term__Scarecrow(int Id)
    {
        if(Id == _Tile.id.village.scarecrow.right
            || Id == _Tile.id.village.hide.scarecrow.left)
        {
            return true;
        }
        return false;
    }

    #endregion
    #endregion

    /// <summary>
    /// Base sprite names for the two brick kinds, chosen by Brick_Standard and Brick_Castle.
    /// </summary>
    public class _Brick
    {
        public Sprite_Name sprite_Name = new Sprite_Name();

        public class Sprite_Name
        {
            public readonly string standard = "Tile_Brick";
            public readonly string castle = "Tile_Brick_Castle";
        }
    }

    public class _Fence
    {
        public readonly string sprite_Name = "Tile_Fence";
    }

    public class _Straw_Block
    {
        public readonly string sprite_Name = "Tile_Straw_Block";
    }

    /// <summary>
    /// The wood and fire names are used per layer: wood for layer 0 and fire for layers 1 and 2,
    /// each extended with size and Back/Front parts.
    /// </summary>
    public class _Campfire
    {
        public Sprite_Name sprite_Name = new Sprite_Name();

        public class Sprite_Name
        {
            public readonly string wood = "Tile_Campfire_Wood";
            public readonly string fire = "Tile_Campfire_Fire";
        }
    }

    public class _Torch
    {
        public readonly string sprite_Name = "Tile_Torch";
    }
    #endregion
}
