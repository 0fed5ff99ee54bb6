/// <summary>
/// Turns garden tile ids into the sprites drawn for them: mailboxes, potted flowers and roses, and
/// the coat-hanger pole, line and hung items. _Set is the entry point for a placed tile. It tests
/// the id against a chain of Term_* predicates, each comparing the id with named ids or with ranges
/// from the _Tile.id tree, and hands off to the first builder that matches; if none matches it
/// falls back to ts._Sprite_Refresh. Every builder works in the shared ts.temp workspace in a fixed
/// order: reset the tile, fill the sprite-name slots, refresh, then colour and offset the objects.
/// Placed-tile builders first read nearby cells of Tiles into ts.temp flags (poles above, below and
/// to the sides, or a line in the hanger's own cell), while the *_Slot variants skip that and build
/// from the id alone.
/// </summary>
public class Tile_Sprite__Home__Garden : MyBehaviour
{
    /// <summary>
    /// Manager used here only for tile-world services: the Y-bounds test before reading a pole's
    /// upper and lower neighbours, and setting a pole tile's collider.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Shared sprite builder whose temp workspace (sprite_Names, sprites, _objects, is_Same,
    /// is_Joint) is written by every method here. A check step leaves flags that the next set step
    /// reads, so both steps must run for the same tile with no other tile's build in between.
    /// </summary>
    public Tile_Sprite__Manager ts;

	#region Variable

	#region Script

	/// <summary>
	/// Base name for the three mailbox sprites; Mailbox adds a bottom, top and graphic suffix to it
	/// for slots 0, 1 and 2.
	/// </summary>
	public _Mailbox _mailbox = new _Mailbox();
        /// <summary>
        /// Holds only the mailbox base sprite name; no per-colour data is kept here, because
        /// colours are applied as tints in Mailbox.
        /// </summary>
        public class _Mailbox
        {
            public readonly string sprite_Name = "Tile_Mailbox";
        }

	/// <summary>
	/// Pot sprite settings used by Potting_Set for slot 1, plus the vertical shift applied to the
	/// plant in slot 0.
	/// </summary>
	public _Potting _potting = new _Potting();
        /// <summary>
        /// Groups the pot base name with the plant's Y offset, which Potting_Set uses together when
        /// it builds the two potting slots.
        /// </summary>
        public class _Potting
        {
            /// <summary>
            /// Base name of the pot sprite in slot 1; a colour suffix such as Orange+A or plain Red
            /// is appended in Potting_Set.
            /// </summary>
            public readonly string sprite_Name = "Tile_Potting_Pot";
            /// <summary>
            /// Added to the Y position of the plant object in slot 0, so the flower or rose sprite
            /// is shifted by +3 relative to the pot before it is refreshed.
            /// </summary>
            public readonly int combine_Position_Y = 3;
        }

	/// <summary>
	/// Sprite names and placement for the coat-hanger family: pole, line, hanger shapes, garments,
	/// socks, towel and quilt.
	/// </summary>
	public _Coat_Hanger _coat_Hanger = new _Coat_Hanger();
        /// <summary>
        /// Wraps the sprite-name tree and the shared X offset that every hanger builder applies
        /// after refreshing.
        /// </summary>
        public class _Coat_Hanger
        {
            /// <summary>
            /// Name tree read by the pole, line and hanger builders; some entries are used as base
            /// names that get suffixes appended, others are used as complete names.
            /// </summary>
            public Sprite_Name sprite_Name = new Sprite_Name();
                /// <summary>
                /// Pole and line are bases that get Single/Top/Middle/Bottom or Left/Right/Middle
                /// plus Rope/Furcal suffixes; garment names are put whole into slot 1.
                /// </summary>
                public class Sprite_Name
                {
                    /// <summary>
                    /// Pole base name for slot 0; Coat_Hanger_Pole_Set appends the vertical-shape
                    /// suffix and, for Single or Top segments, the pole type.
                    /// </summary>
                    public readonly string pole = "Tile_Coat_Hanger_Pole";
                    /// <summary>
                    /// Line base name; a standalone line tile gets the Single suffix, while a line
                    /// drawn next to a pole gets Left/Right/Middle plus a type suffix.
                    /// </summary>
                    public readonly string line = "Tile_Coat_Hanger_Line";

                    /// <summary>
                    /// The three hanger shapes: full for most garments and the empty hanger, top
                    /// for shirts, peg for panties and bra.
                    /// </summary>
                    public Hanger hanger = new Hanger();
                        /// <summary>
                        /// Each hanger name goes into slot 0 and is passed through ts.name.Joint,
                        /// so a joint variant can be chosen when the hanger sits on a line.
                        /// </summary>
                        public class Hanger
                        {
                            public readonly string full = "Tile_Coat_Hanger_Hanger_Full";
                            public readonly string top = "Tile_Coat_Hanger_Hanger_Top";
                            public readonly string peg = "Tile_Coat_Hanger_Hanger_Peg";
                        }

                    /// <summary>
                    /// Garment names below are put whole into slot 1; apart from the yellow shirt
                    /// and the socks, their colour comes from a tint rather than the name.
                    /// </summary>
                    public readonly string shirt = "Tile_Coat_Hanger_Shirt";
                    public readonly string trousers = "Tile_Coat_Hanger_Trousers";
                    public readonly string shorts = "Tile_Coat_Hanger_Shorts";
                    public readonly string dress = "Tile_Coat_Hanger_Dress";
                    public readonly string overalls = "Tile_Coat_Hanger_Overalls";
                    public readonly string waistcoat = "Tile_Coat_Hanger_Waistcoat";
                    public readonly string panties = "Tile_Coat_Hanger_Panties";
                    public readonly string bra = "Tile_Coat_Hanger_Bra";
                    /// <summary>
                    /// Socks carry their colours in the sprite name itself, so
                    /// Coat_Hanger_Socks_Set tints them white and does not pick a palette colour.
                    /// </summary>
                    public Socks socks = new Socks();
                        /// <summary>
                        /// One complete sprite name per sock colour pair; Coat_Hanger_Socks_Set
                        /// chooses one by exact id match.
                        /// </summary>
                        public class Socks
                        {
                            public readonly string white_Grey_Light = "Tile_Coat_Hanger_Socks_White_Grey_Light";
                            public readonly string white_Red = "Tile_Coat_Hanger_Socks_White_Red";
                            public readonly string white_Green_B = "Tile_Coat_Hanger_Socks_White_Green_B";
                            public readonly string white_Blue_B = "Tile_Coat_Hanger_Socks_White_Blue_B";
                        }
                    public readonly string towel = "Tile_Coat_Hanger_Towel";
                    public readonly string quilt = "Tile_Coat_Hanger_Quilt";
                }

            /// <summary>
            /// Placement shared by every hanger builder; the quilt and the pole do not use it.
            /// </summary>
            public Position position = new Position();
                public class Position
                {
                    /// <summary>
                    /// Added to the X of the hanger object(s) after refresh, shifting the hanger
                    /// and its garment half a unit sideways together.
                    /// </summary>
                    public readonly float offset_X = 0.5f;
                }
        }

	#endregion

	#endregion

    #region Method

    #region Garden

    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Mailbox ids come from two blocks, right-facing in the visible tree and left-facing in
        // the hide tree; Term_Mailbox accepts either.
        if (Term_Mailbox(Id))
        {
            Mailbox(Id);
        }
        else if (Term_Potting(Id))
        {
            // Only flower and rose ids reach Potting; empty-pot ids are not part of Term_Potting,
            // so they reach the final else.
            Potting(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Pole(Id))
        {
            // Pole tiles need the Tiles grid and position because they join up with matching poles
            // above and below and with line tiles to the sides.
            Coat_Hanger_Pole(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Line(Id))
        {
            // A standalone line tile needs no neighbour data: it is always drawn as a single line
            // piece coloured by its own id.
            Coat_Hanger_Line(Id);
        }
        else if (Term_Coat_Hanger_Empty(Id))
        {
            // From here on each hanger branch passes the grid, so its builder can look for a line
            // tile in the same X,Y cell at the line's depth.
            Coat_Hanger_Empty(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Shirt(Id))
        {
            Coat_Hanger_Shirt(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Trousers(Id))
        {
            Coat_Hanger_Trousers(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Shorts(Id))
        {
            Coat_Hanger_Shorts(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Dress(Id))
        {
            Coat_Hanger_Dress(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Overalls(Id))
        {
            Coat_Hanger_Overalls(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Waistcoat(Id))
        {
            Coat_Hanger_Waistcoat(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Panties(Id))
        {
            Coat_Hanger_Panties(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Bra(Id))
        {
            Coat_Hanger_Bra(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Socks(Id))
        {
            Coat_Hanger_Socks(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Towel(Id))
        {
            Coat_Hanger_Towel(Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Coat_Hanger_Quilt(Id))
        {
            // The quilt is tested last among the hanger items; it has no hanger sprite and reads
            // the line layer itself rather than calling Coat_Hanger_Check_Line.
            Coat_Hanger_Quilt(Tiles, Depth, X, Y, I, J, Id);
        }
        else
        {
            // Fallback for ids that no predicate above claims: only the default single-sprite
            // refresh is done, with no colouring or offsets.
            ts._Sprite_Refresh();
        }
    }

    /// <summary>
    /// True for any mailbox id of either facing; Mailbox relies on this split later to decide
    /// whether to mirror.
    /// </summary>
    public bool Term_Mailbox (int Id)
    {
        if (Term_Mailbox_Right(Id) || Term_Mailbox_Left(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Right-facing mailboxes form one block running from right.brown_B.red to right.black.black,
    /// covering every body colour with every flag colour.
    /// </summary>
    private bool Term_Mailbox_Right (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.mailbox.right.brown_B.red, _Tile.id.home.garden.mailbox.right.black.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Left-facing mailboxes live under the hide tree, bounded the same way from left.brown_B.red
    /// to left.black.black.
    /// </summary>
    private bool Term_Mailbox_Left (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.mailbox.left.brown_B.red, _Tile.id.home.garden.hide.mailbox.left.black.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The bottom tests below pick the body colour. Each one checks the sub-block for one body
    /// colour in both facings, for example right.brown_B.red through right.brown_B.black.
    /// </summary>
    private bool Term_Mailbox_Bottom_Brown_B (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.mailbox.right.brown_B.red, _Tile.id.home.garden.mailbox.right.brown_B.black)
        || Inside_Equal(Id, _Tile.id.home.garden.hide.mailbox.left.brown_B.red, _Tile.id.home.garden.hide.mailbox.left.brown_B.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Mailbox_Bottom_White (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.mailbox.right.white.red, _Tile.id.home.garden.mailbox.right.white.black)
        || Inside_Equal(Id, _Tile.id.home.garden.hide.mailbox.left.white.red, _Tile.id.home.garden.hide.mailbox.left.white.black))
        {
            return true;
        }
        return false;
    }
    private bool Term_Mailbox_Bottom_Black (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.mailbox.right.black.red, _Tile.id.home.garden.mailbox.right.black.black)
        || Inside_Equal(Id, _Tile.id.home.garden.hide.mailbox.left.black.red, _Tile.id.home.garden.hide.mailbox.left.black.black))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The top tests pick the flag colour by exact match. Each lists six ids, one per body colour
    /// (brown_B, white, black) per facing.
    /// </summary>
    public bool Term_Mailbox_Top_Red (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.red
        || Id == _Tile.id.home.garden.mailbox.right.white.red
        || Id == _Tile.id.home.garden.mailbox.right.black.red
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.red
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.red
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.red)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Orange_A (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.orange_A
        || Id == _Tile.id.home.garden.mailbox.right.white.orange_A
        || Id == _Tile.id.home.garden.mailbox.right.black.orange_A
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.orange_A
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.orange_A
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.orange_A)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Green_B (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.green_B
        || Id == _Tile.id.home.garden.mailbox.right.white.green_B
        || Id == _Tile.id.home.garden.mailbox.right.black.green_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.green_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.green_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.green_B)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Blue_B (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.blue_B
        || Id == _Tile.id.home.garden.mailbox.right.white.blue_B
        || Id == _Tile.id.home.garden.mailbox.right.black.blue_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.blue_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.blue_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.blue_B)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Purple_B (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.purple_B
        || Id == _Tile.id.home.garden.mailbox.right.white.purple_B
        || Id == _Tile.id.home.garden.mailbox.right.black.purple_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.purple_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.purple_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.purple_B)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Pink_B (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.pink_B
        || Id == _Tile.id.home.garden.mailbox.right.white.pink_B
        || Id == _Tile.id.home.garden.mailbox.right.black.pink_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.pink_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.pink_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.pink_B)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Brown_B (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.brown_B
        || Id == _Tile.id.home.garden.mailbox.right.white.brown_B
        || Id == _Tile.id.home.garden.mailbox.right.black.brown_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.brown_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.brown_B
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.brown_B)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_White (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.white
        || Id == _Tile.id.home.garden.mailbox.right.white.white
        || Id == _Tile.id.home.garden.mailbox.right.black.white
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.white
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.white
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.white)
        {
            return true;
        }
        return false;
    }
    public bool Term_Mailbox_Top_Black (int Id)
    {
        if (Id == _Tile.id.home.garden.mailbox.right.brown_B.black
        || Id == _Tile.id.home.garden.mailbox.right.white.black
        || Id == _Tile.id.home.garden.mailbox.right.black.black
        || Id == _Tile.id.home.garden.hide.mailbox.left.brown_B.black
        || Id == _Tile.id.home.garden.hide.mailbox.left.white.black
        || Id == _Tile.id.home.garden.hide.mailbox.left.black.black)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Builds a three-part mailbox: body in slot 0, flag/top in slot 1, graphic in slot 2. The
    /// names are finished before _Sprites_Refresh so the refresh loads the final names. Mirroring
    /// and tints come after, because they act on the refreshed objects and sprites.
    /// </summary>
    public void Mailbox (int Id)
    {
        // Resets the tile to three slots based on "Tile_Mailbox"; the suffixes below turn them
        // into the bottom, top and graphic sprite names.
        ts.Tile_Reset_Multi(Id, 3, _mailbox.sprite_Name, false);

        // Slot 0 is extended through ts._String_Add and slots 1 and 2 directly on
        // ts.temp.sprite_Names; all three end up as base name plus part suffix.
        ts._String_Add(str_Bottom, 0);
        String_Add(ref ts.temp.sprite_Names[1], str_Top);
        String_Add(ref ts.temp.sprite_Names[2], str_Graphic);
        ts._Sprites_Refresh();

        // Right-facing boxes mirror only the top and graphic objects with X scale -1; the body in
        // slot 0 is not flipped.
        if (Term_Mailbox_Right(Id))
        {
            ScaleSetX(ts.temp._objects[1], -1);
            ScaleSetX(ts.temp._objects[2], -1);
        }

        // The graphic in slot 2 is always tinted white, whatever the body or flag colour.
        ts._Sprite_Color(_Palette.white, 2);
        // Body tint comes from the body-colour block the id falls in; a black body uses grey 85
        // rather than pure black.
        if (Term_Mailbox_Bottom_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2, 0);
        }
        else if (Term_Mailbox_Bottom_White(Id))
        {
            ts._Sprite_Color(_Palette.white, 0);
        }
        else if (Term_Mailbox_Bottom_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._85, 0);
        }

        // Flag tint comes from an exact id match. Example: hide.mailbox.left.white.green_B gives a
        // white body in slot 0 and green B 3.5 in slot 1, and no mirror because it is left-facing.
        if (Term_Mailbox_Top_Red(Id))
        {
            ts._Sprite_Color(_Palette.red, 1);
        }
        else if (Term_Mailbox_Top_Orange_A(Id))
        {
            ts._Sprite_Color(_Palette._orange.a._3, 1);
        }
        else if (Term_Mailbox_Top_Green_B(Id))
        {
            ts._Sprite_Color(_Palette._green.b._3_5, 1);
        }
        else if (Term_Mailbox_Top_Blue_B(Id))
        {
            ts._Sprite_Color(_Palette._blue.b._3, 1);
        }
        else if (Term_Mailbox_Top_Purple_B(Id))
        {
            ts._Sprite_Color(_Palette._purple.b._2_5, 1);
        }
        else if (Term_Mailbox_Top_Pink_B(Id))
        {
            ts._Sprite_Color(_Palette._pink.a._2, 1);
        }
        else if (Term_Mailbox_Top_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._3, 1);
        }
        else if (Term_Mailbox_Top_White(Id))
        {
            ts._Sprite_Color(_Palette.white, 1);
        }
        else if (Term_Mailbox_Top_Black(Id))
        {
            ts._Sprite_Color(_Palette._grey._85, 1);
        }
    }

    /// <summary>
    /// Counts flowers at every growth stage (single, step_2, step_1) and roses as potting tiles
    /// that _Set handles.
    /// </summary>
    public bool Term_Potting(int Id)
    {
        if (Term_Potting_Flower(Id)
        || Term_Potting_Rose(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Empty pots in eight colours from the visible potting tree; Term_Potting does not include
    /// these ids.
    /// </summary>
    public bool Term_Potting_Empty (int Id)
    {
        if (Id == _Tile.id.home.garden.potting.orange_A
        || Id == _Tile.id.home.garden.potting.red
        || Id == _Tile.id.home.garden.potting.orange_B
        || Id == _Tile.id.home.garden.potting.green_A
        || Id == _Tile.id.home.garden.potting.blue_A
        || Id == _Tile.id.home.garden.potting.purple_B
        || Id == _Tile.id.home.garden.potting.pink_A
        || Id == _Tile.id.home.garden.potting.white)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Pot-colour tests for plant ids. Each pot colour's plants form a block from
    /// flower.single.yellow to rose.white in the hide tree. For orange A, the single yellow lives
    /// in the visible tree, so it is matched exactly and its hide range starts at single.white.
    /// </summary>
    public bool Term_Potting_Pot_Orange_A (int Id)
    {
        if (Id == _Tile.id.home.garden.potting._orange_A.flower.single.yellow
        || Inside_Equal(Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.white, _Tile.id.home.garden.hide.potting._orange_A.rose.white))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Red-pot plants: every flower stage and rose within the hide block of the red pot.
    /// </summary>
    public bool Term_Potting_Pot_Red (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._red.flower.single.yellow, _Tile.id.home.garden.hide.potting._red.rose.white))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Pot_Orange_B (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow, _Tile.id.home.garden.hide.potting._orange_B.rose.white))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Pot_Green_A (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.yellow, _Tile.id.home.garden.hide.potting._green_A.rose.white))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Pot_Blue_A (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow, _Tile.id.home.garden.hide.potting._blue_A.rose.white))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Pot_Purple_B (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow, _Tile.id.home.garden.hide.potting._purple_B.rose.white))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Pot_Pink_A (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow, _Tile.id.home.garden.hide.potting._pink_A.rose.white))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Pot_White (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.potting._white.flower.single.yellow, _Tile.id.home.garden.hide.potting._white.rose.white))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A flower at any growth stage; Potting_Set uses this to choose the combine flower base name
    /// over the rose base name.
    /// </summary>
    public bool Term_Potting_Flower(int Id)
    {
        if (Term_Potting_Flower_Single(Id)
        || Term_Potting_Flower_Step_2(Id)
        || Term_Potting_Flower_Step_1(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Fully grown single flowers, five colours in each of eight pots. These are the only plants
    /// that animate via Flower_Step in Potting_Set.
    /// </summary>
    public bool Term_Potting_Flower_Single(int Id)
    {
        if (Term_Potting_Flower_Single_Yellow(Id)
        || Term_Potting_Flower_Single_White(Id)
        || Term_Potting_Flower_Single_Red(Id)
        || Term_Potting_Flower_Single_Green(Id)
        || Term_Potting_Flower_Single_Blue(Id))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Yellow singles: the orange A pot's id comes from the visible tree and the other seven pots'
    /// from the hide tree.
    /// </summary>
    public bool Term_Potting_Flower_Single_Yellow(int Id)
    {
        if (Id == _Tile.id.home.garden.potting._orange_A.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._red.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow
        || Id == _Tile.id.home.garden.hide.potting._white.flower.single.yellow)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Single_White(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._red.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.single.white
        || Id == _Tile.id.home.garden.hide.potting._white.flower.single.white)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Single_Red(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._red.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.single.red
        || Id == _Tile.id.home.garden.hide.potting._white.flower.single.red)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Single_Green(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._red.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.single.green
        || Id == _Tile.id.home.garden.hide.potting._white.flower.single.green)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Single_Blue(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._red.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.single.blue
        || Id == _Tile.id.home.garden.hide.potting._white.flower.single.blue)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Second growth stage across five colours; Potting_Set names these as Step + "_2" + colour.
    /// </summary>
    private bool Term_Potting_Flower_Step_2(int Id)
    {
        if (Term_Potting_Flower_Step_2_Yellow(Id)
        || Term_Potting_Flower_Step_2_White(Id)
        || Term_Potting_Flower_Step_2_Red(Id)
        || Term_Potting_Flower_Step_2_Green(Id)
        || Term_Potting_Flower_Step_2_Blue(Id))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_2_Yellow(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.yellow
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_2.yellow)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_2_White(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.white
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_2.white)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_2_Red(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.red
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_2.red)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_2_Green(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.green
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_2.green)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_2_Blue(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.blue
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_2.blue)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// First growth stage; named as Step + "_1" + colour, with no animation frame.
    /// </summary>
    private bool Term_Potting_Flower_Step_1(int Id)
    {
        if (Term_Potting_Flower_Step_1_Yellow(Id)
        || Term_Potting_Flower_Step_1_White(Id)
        || Term_Potting_Flower_Step_1_Red(Id)
        || Term_Potting_Flower_Step_1_Green(Id)
        || Term_Potting_Flower_Step_1_Blue(Id))
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_1_Yellow(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.yellow
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_1.yellow)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_1_White(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.white
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_1.white)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_1_Red(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.red
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_1.red)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_1_Green(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.green
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_1.green)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Flower_Step_1_Blue(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._red.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._green_A.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.blue
        || Id == _Tile.id.home.garden.hide.potting._white.flower.step_1.blue)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Roses in four colours across eight pots; their sprite suffix is just the colour, appended to
    /// the combine rose base.
    /// </summary>
    public bool Term_Potting_Rose(int Id)
    {
        if (Term_Potting_Rose_Red(Id)
        || Term_Potting_Rose_Pink(Id)
        || Term_Potting_Rose_Yellow(Id)
        || Term_Potting_Rose_White(Id)
        )
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Rose_Red(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.rose.red
        || Id == _Tile.id.home.garden.hide.potting._red.rose.red
        || Id == _Tile.id.home.garden.hide.potting._orange_B.rose.red
        || Id == _Tile.id.home.garden.hide.potting._green_A.rose.red
        || Id == _Tile.id.home.garden.hide.potting._blue_A.rose.red
        || Id == _Tile.id.home.garden.hide.potting._purple_B.rose.red
        || Id == _Tile.id.home.garden.hide.potting._pink_A.rose.red
        || Id == _Tile.id.home.garden.hide.potting._white.rose.red)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Rose_Pink(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._red.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._orange_B.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._green_A.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._blue_A.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._purple_B.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._pink_A.rose.pink
        || Id == _Tile.id.home.garden.hide.potting._white.rose.pink)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Rose_Yellow(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._red.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._orange_B.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._green_A.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._blue_A.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._purple_B.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._pink_A.rose.yellow
        || Id == _Tile.id.home.garden.hide.potting._white.rose.yellow)
        {
            return true;
        }
        return false;
    }
    public bool Term_Potting_Rose_White(int Id)
    {
        if (Id == _Tile.id.home.garden.hide.potting._orange_A.rose.white
        || Id == _Tile.id.home.garden.hide.potting._red.rose.white
        || Id == _Tile.id.home.garden.hide.potting._orange_B.rose.white
        || Id == _Tile.id.home.garden.hide.potting._green_A.rose.white
        || Id == _Tile.id.home.garden.hide.potting._blue_A.rose.white
        || Id == _Tile.id.home.garden.hide.potting._purple_B.rose.white
        || Id == _Tile.id.home.garden.hide.potting._pink_A.rose.white
        || Id == _Tile.id.home.garden.hide.potting._white.rose.white)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only green and blue single flowers count as light sources; step stages and roses of those
    /// colours do not.
    /// </summary>
    public bool Term_Potting_Light(int Id)
    {
        if (
            Term_Potting_Flower_Single_Green(Id) ||
            Term_Potting_Flower_Single_Blue(Id)
        )
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Placed pot: green or blue single flowers switch on the tile's light effect, then the sprites
    /// are built using the current flower animation step and the tile position.
    /// </summary>
    public void Potting(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if (Term_Potting_Light(Id))
        {
            // The light value written into Tiles[X,Y,Depth].effect comes from
            // ts.effect.Term_Light_Tile_Effect(Y), so it can differ by row.
            Active(ref Tiles[X,Y,Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));
        }

        // Step is read from the shared flower animation type, so every placed single flower uses
        // the same global step as input to Flower_Step.
        Potting_Set(Id, ts.animation.types[ts.animation._id.flower].step, X, Y);
    }
    /// <summary>
    /// Slot preview: no light effect and no neighbour data; Potting_Set runs with its defaults
    /// Step=1, X=0, Y=0.
    /// </summary>
    public void Potting_Slot(int Id)
    {
        Potting_Set(Id);
    }
    /// <summary>
    /// Builds the plant in slot 0 and the pot in slot 1. The plant name is base plus stage/colour
    /// suffix; the pot name is pot base plus colour suffix.
    /// </summary>
    private void Potting_Set(int Id, int Step=1, int X=0, int Y=0)
    {
        // Two slots with an empty base name; each slot's base is set explicitly below before its
        // suffix is appended.
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        int index = 0;

        // Flower stages share the combine flower base and roses the combine rose base; the suffix
        // chain below then separates stage and colour.
        if (Term_Potting_Flower(Id))
        {
            ts._Set_Sprite_Name(ts._combine._flower.sprite_Name, index);
        }
        else if (Term_Potting_Rose(Id))
        {
            ts._Set_Sprite_Name(ts._combine._rose.sprite_Name, index);
        }

        // One suffix per id. Example: hide._red.flower.step_2.blue gives flower base + str_Step +
        // "_2" + str_Blue, while hide._white.rose.pink gives rose base + str_Pink.
        if (Term_Potting_Flower_Single_Yellow(Id))
        {
            ts._String_Add(str_Single + str_Yellow, index);
        }
        else if (Term_Potting_Flower_Single_White(Id))
        {
            ts._String_Add(str_Single + str_White, index);
        }
        else if (Term_Potting_Flower_Single_Red(Id))
        {
            ts._String_Add(str_Single + str_Red, index);
        }
        else if (Term_Potting_Flower_Single_Green(Id))
        {
            ts._String_Add(str_Single + str_Green, index);
        }
        else if (Term_Potting_Flower_Single_Blue(Id))
        {
            ts._String_Add(str_Single + str_Blue, index);
        }

        else if (Term_Potting_Flower_Step_2_Yellow(Id))
        {
            ts._String_Add(str_Step + "_2" + str_Yellow, index);
        }
        else if (Term_Potting_Flower_Step_2_White(Id))
        {
            ts._String_Add(str_Step + "_2" + str_White, index);
        }
        else if (Term_Potting_Flower_Step_2_Red(Id))
        {
            ts._String_Add(str_Step + "_2" + str_Red, index);
        }
        else if (Term_Potting_Flower_Step_2_Green(Id))
        {
            ts._String_Add(str_Step + "_2" + str_Green, index);
        }
        else if (Term_Potting_Flower_Step_2_Blue(Id))
        {
            ts._String_Add(str_Step + "_2" + str_Blue, index);
        }

        else if (Term_Potting_Flower_Step_1_Yellow(Id))
        {
            ts._String_Add(str_Step + "_1" + str_Yellow, index);
        }
        else if (Term_Potting_Flower_Step_1_White(Id))
        {
            ts._String_Add(str_Step + "_1" + str_White, index);
        }
        else if (Term_Potting_Flower_Step_1_Red(Id))
        {
            ts._String_Add(str_Step + "_1" + str_Red, index);
        }
        else if (Term_Potting_Flower_Step_1_Green(Id))
        {
            ts._String_Add(str_Step + "_1" + str_Green, index);
        }
        else if (Term_Potting_Flower_Step_1_Blue(Id))
        {
            ts._String_Add(str_Step + "_1" + str_Blue, index);
        }

        else if (Term_Potting_Rose_Red(Id))
        {
            ts._String_Add(str_Red, index);
        }
        else if (Term_Potting_Rose_Pink(Id))
        {
            ts._String_Add(str_Pink, index);
        }
        else if (Term_Potting_Rose_Yellow(Id))
        {
            ts._String_Add(str_Yellow, index);
        }
        else if (Term_Potting_Rose_White(Id))
        {
            ts._String_Add(str_White, index);
        }

        // The plant is shifted by combine_Position_Y (+3) before refresh; the pot in slot 1 keeps
        // its own position.
        PosAddY(ts.temp._objects[index], _potting.combine_Position_Y);

        // Single flowers get an animation frame from Flower_Step(X, Y, Step), so placed flowers
        // can show different frames by position; other stages and roses load the sprite without a
        // frame.
        if (Term_Potting_Flower_Single(Id))
        {
            int step = ts._nature_Object.Flower_Step(X, Y, Step);
            Sprite_Refresh(ref ts.temp.sprites[index], ts.temp.sprite_Names[index], step);
        }
        else
        {
            Sprite_Refresh(ref ts.temp.sprites[index], ts.temp.sprite_Names[index]);
        }

        // Switches to slot 1 for the pot; it gets its own base name and a colour suffix,
        // independent of the plant.
        index = 1;
        ts._Set_Sprite_Name(_potting.sprite_Name, index);

        // The pot suffix comes from the block the plant id falls in. Lettered colours add A or B,
        // while red and white use the colour alone. Example: a rose in the purple B pot gives pot
        // base + Purple + B.
        if (Term_Potting_Pot_Orange_A(Id))
        {
            ts._String_Add(str_Orange + str_A, index);
        }
        else if (Term_Potting_Pot_Red(Id))
        {
            ts._String_Add(str_Red, index);
        }
        else if (Term_Potting_Pot_Orange_B(Id))
        {
            ts._String_Add(str_Orange + str_B, index);
        }
        else if (Term_Potting_Pot_Green_A(Id))
        {
            ts._String_Add(str_Green + str_A, index);
        }
        else if (Term_Potting_Pot_Blue_A(Id))
        {
            ts._String_Add(str_Blue + str_A, index);
        }
        else if (Term_Potting_Pot_Purple_B(Id))
        {
            ts._String_Add(str_Purple + str_B, index);
        }
        else if (Term_Potting_Pot_Pink_A(Id))
        {
            ts._String_Add(str_Pink + str_A, index);
        }
        else if (Term_Potting_Pot_White(Id))
        {
            ts._String_Add(str_White, index);
        }

        // The pot is refreshed and tinted white, so its colour comes from the named sprite; the
        // plant in slot 0 is not tinted here.
        Sprite_Refresh(ref ts.temp.sprites[index], ts.temp.sprite_Names[index]);
        ts._Sprite_Color(_Palette.white, 1);
    }

    /// <summary>
    /// Watering cans: right-facing ids in the visible block from red.right to pink_A.right,
    /// left-facing ids in the hide block bounded the same way.
    /// </summary>
    public bool Term_Watering_Can (int Id)
    {
        if (Term_Watering_Can_Right(Id) || Term_Watering_Can_Left(Id))
        {
            return true;
        }
        return false;
    }
    private bool Term_Watering_Can_Right (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.watering_Can.red.right, _Tile.id.home.garden.watering_Can.pink_A.right))
        {
            return true;
        }
        return false;
    }
    private bool Term_Watering_Can_Left (int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.hide.watering_Can.red.left, _Tile.id.home.garden.hide.watering_Can.pink_A.left))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each colour test pairs the left-facing hide id with the right-facing visible id of the same
    /// colour, so it matches either facing.
    /// </summary>
    public bool Term_Watering_Can_Red (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.red.left
        || Id == _Tile.id.home.garden.watering_Can.red.right)
        {
            return true;
        }
        return false;
    }
    public bool Term_Watering_Can_Orange_A (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.orange_A.left
        || Id == _Tile.id.home.garden.watering_Can.orange_A.right)
        {
            return true;
        }
        return false;
    }
    public bool Term_Watering_Can_Yellow (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.yellow.left
        || Id == _Tile.id.home.garden.watering_Can.yellow.right)
        {
            return true;
        }
        return false;
    }
    public bool Term_Watering_Can_Green_A (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.green_A.left
        || Id == _Tile.id.home.garden.watering_Can.green_A.right)
        {
            return true;
        }
        return false;
    }
    public bool Term_Watering_Can_Blue_A (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.blue_A.left
        || Id == _Tile.id.home.garden.watering_Can.blue_A.right)
        {
            return true;
        }
        return false;
    }
    public bool Term_Watering_Can_Purple_B (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.purple_B.left
        || Id == _Tile.id.home.garden.watering_Can.purple_B.right)
        {
            return true;
        }
        return false;
    }
    public bool Term_Watering_Can_Pink_A (int Id)
    {
        if (Id == _Tile.id.home.garden.hide.watering_Can.pink_A.left
        || Id == _Tile.id.home.garden.watering_Can.pink_A.right)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both pole types count as poles: rope and furcal, each a block from brown_B to grey.
    /// </summary>
    public bool Term_Coat_Hanger_Pole (int Id)
    {
        if (Term_Coat_Hanger_Pole_Rope(Id)
        || Term_Coat_Hanger_Pole_Furcal(Id))
        {
            return true;
        }
        return false;
    }
    private bool Term_Coat_Hanger_Pole_Rope(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.pole.rope.brown_B, _Tile.id.home.garden.coat_Hanger.pole.rope.grey))
        {
            return true;
        }
        return false;
    }
    private bool Term_Coat_Hanger_Pole_Furcal(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.pole.furcal.brown_B, _Tile.id.home.garden.coat_Hanger.pole.furcal.grey))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// The colour tests cross pole types, so a rope pole and a furcal pole of the same colour join
    /// vertically, while brown and grey poles never join.
    /// </summary>
    private bool Term_Coat_Hanger_Pole_Brown_B (int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.pole.rope.brown_B
        || Id == _Tile.id.home.garden.coat_Hanger.pole.furcal.brown_B)
        {
            return true;
        }
        return false;
    }
    private bool Term_Coat_Hanger_Pole_Grey (int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.pole.rope.grey
        || Id == _Tile.id.home.garden.coat_Hanger.pole.furcal.grey)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Placed pole. The check fills ts.temp.is_Same for top, bottom, left and right and finds the
    /// id of the adjoining line; the collider is then chosen from those flags, and the sprites are
    /// built from them.
    /// </summary>
    private void Coat_Hanger_Pole(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Sets up the four-direction is_Same workspace that Coat_Hanger_Pole_Check fills and that
        // Coat_Hanger_Pole_Set reads.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        // Stays 0 unless a usable line is found to the side; the line colour is then taken from
        // that line's id.
        int line_Id = 0;
        Coat_Hanger_Pole_Check(Tiles, Depth, X, Y, Id, ref line_Id);
        // The pole is a platform if it has no matching pole above, or if a line joins on either
        // side; otherwise it is empty. Example: a three-high pole with no line gives a platform on
        // the top segment and empty colliders on the two below.
        if (!ts.temp.is_Same[ts.temp.y_Top] || ts.temp.is_Same[ts.temp.x_Left] || ts.temp.is_Same[ts.temp.x_Right])
        {
            mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.platform);
        }
        else
        {
            mag.tile.Collider_Set(X, Y, Depth, _Tile.collider.empty);
        }
        // Runs after the collider step; both read the same flags, which the set step does not
        // change.
        Coat_Hanger_Pole_Set(Id, line_Id);
    }
    /// <summary>
    /// Fills the direction flags for one pole cell. Vertical neighbours must be poles of the same
    /// colour; horizontal neighbours must be line tiles. If lines sit on both sides, their ids must
    /// match, and Line_Id receives the line id to use.
    /// </summary>
    private void Coat_Hanger_Pole_Check(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int Id, ref int Line_Id)
    {
        // Y+1 is treated as the top neighbour and Y-1 as the bottom.
        int _y = Y + 1;
        // Rows outside the world are skipped, so the Tiles index stays in range and that direction
        // simply stays unset.
        if (mag.tile.Inside_World_Y(_y))
        {
            int _id = Tiles[X, _y, Depth].id;

            // The neighbour must have the same pole colour as this pole; its type (rope or furcal)
            // does not matter.
            if (Term_Coat_Hanger_Pole_Brown_B(Id))
            {
                if (Term_Coat_Hanger_Pole_Brown_B(_id))
                {
                    Active(ref ts.temp.is_Same[ts.temp.y_Top]);
                }
            }
            else if (Term_Coat_Hanger_Pole_Grey(Id))
            {
                if (Term_Coat_Hanger_Pole_Grey(_id))
                {
                    Active(ref ts.temp.is_Same[ts.temp.y_Top]);
                }
            }
        }

        _y = Y - 1;
        if (mag.tile.Inside_World_Y(_y))
        {
            int _id = Tiles[X, _y, Depth].id;

            if (Term_Coat_Hanger_Pole_Brown_B(Id))
            {
                if (Term_Coat_Hanger_Pole_Brown_B(_id))
                {
                    Active(ref ts.temp.is_Same[ts.temp.y_Bottom]);
                }
            }
            else if (Term_Coat_Hanger_Pole_Grey(Id))
            {
                if (Term_Coat_Hanger_Pole_Grey(_id))
                {
                    Active(ref ts.temp.is_Same[ts.temp.y_Bottom]);
                }
            }
        }

        // The left column comes from ts.temp.loop.x_Left._1 as set by Check_Same_Left_Loop(X), not
        // from X-1 directly; the right side works the same way.
        ts.Check_Same_Left_Loop(X);
        int left_Id = Tiles[ts.temp.loop.x_Left._1, Y, Depth].id;
        if (Term_Coat_Hanger_Line(left_Id))
        {
            Active(ref ts.temp.is_Same[ts.temp.x_Left]);
        }

        ts.Check_Same_Right_Loop(X);
        int right_Id = Tiles[ts.temp.loop.x_Right._1, Y, Depth].id;
        if (Term_Coat_Hanger_Line(right_Id))
        {
            Active(ref ts.temp.is_Same[ts.temp.x_Right]);
        }

        // Lines on both sides join only if they are the same line id. Example: a brown line on the
        // left and a grey line on the right clears both flags, so no line sprite is drawn, Line_Id
        // stays 0 and the collider depends only on the pole above.
        if (ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
        {
            if (left_Id == right_Id)
            {
                Set(ref Line_Id, left_Id);
            }
            else
            {
                Active(ref ts.temp.is_Same[ts.temp.x_Left], false);
                Active(ref ts.temp.is_Same[ts.temp.x_Right], false);
            }
        }
        else if (ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
        {
            // With one joined side, that side's line id is used for the colour.
            Set(ref Line_Id, left_Id);
        }
        else if (!ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
        {
            Set(ref Line_Id, right_Id);
        }
    }
    /// <summary>
    /// Slot preview: no neighbour reads and Line_Id defaults to 0, so the shape comes from whatever
    /// is_Same state the two setup calls leave.
    /// </summary>
    public void Coat_Hanger_Pole_Slot(int Id)
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        Coat_Hanger_Pole_Set(Id);
    }
    /// <summary>
    /// Slot 0 is the pole, named by vertical shape; slot 1 is the line piece, drawn only when a
    /// line joins. Both names are set up front, but slot 1 is refreshed only inside the line
    /// branch.
    /// </summary>
    private void Coat_Hanger_Pole_Set(int Id, int Line_Id = 0)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);
        int index = 0;

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.pole, index);
        index++;
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.line, index);

        // Vertical shape: Single with no neighbours, Top with a pole only below, Middle with poles
        // both ways, Bottom with a pole only above. Only Single and Top get the Rope/Furcal
        // suffix, so the type-specific sprite is the head of the pole.
        if (!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Single, 0);
            Coat_Hanger_Pole_Set_Pole_Type(Id);
        }
        else if (!ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Top, 0);
            Coat_Hanger_Pole_Set_Pole_Type(Id);
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Middle, 0);
        }
        else if (ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom])
        {
            ts._String_Add(str_Bottom, 0);
        }

        // Pole tint: brown B 2 for brown poles and grey 50 for grey poles, applied after the
        // refresh.
        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0]);
        if (Term_Coat_Hanger_Pole_Brown_B(Id))
        {
            ts._Sprite_Color(_Palette._brown.b._2, 0);
        }
        else if (Term_Coat_Hanger_Pole_Grey(Id))
        {
            ts._Sprite_Color(_Palette._grey._50, 0);
        }

        // Without a joined line, slot 1 keeps its name but is never refreshed or coloured.
        if (ts.temp.is_Same[ts.temp.x_Left] || ts.temp.is_Same[ts.temp.x_Right])
        {
            // The line piece is named for the pole's position in it: a line only on the right
            // gives the Left piece, a line only on the left gives the Right piece, and lines on
            // both sides give Middle.
            if (ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                ts._String_Add(str_Middle, 1);
            }
            else if (!ts.temp.is_Same[ts.temp.x_Left] && ts.temp.is_Same[ts.temp.x_Right])
            {
                ts._String_Add(str_Left, 1);
            }
            else if (ts.temp.is_Same[ts.temp.x_Left] && !ts.temp.is_Same[ts.temp.x_Right])
            {
                ts._String_Add(str_Right, 1);
            }

            // The line type must come after the Left/Right/Middle suffix, because it is appended
            // to the same slot 1 name.
            Coat_Hanger_Pole_Set_Line_Type(Id);

            Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1]);
            // The line is tinted from the adjoining line's id, not from the pole's colour, so a
            // grey pole can carry a brown line.
            Coat_Hanger_Line_Color(Line_Id, 1);
        }
    }
    private void Coat_Hanger_Pole_Set_Pole_Type(int Id)
    {
        if (Term_Coat_Hanger_Pole_Rope(Id))
        {
            ts._String_Add(str_Rope, 0);
        }
        else if (Term_Coat_Hanger_Pole_Furcal(Id))
        {
            ts._String_Add(str_Furcal, 0);
        }
    }
    /// <summary>
    /// On Single or Top poles the line suffix matches the pole type; on Middle or Bottom segments
    /// it is always Rope, whatever the pole's type.
    /// </summary>
    private void Coat_Hanger_Pole_Set_Line_Type(int Id)
    {
        if (!ts.temp.is_Same[ts.temp.y_Top] && !ts.temp.is_Same[ts.temp.y_Bottom] || !ts.temp.is_Same[ts.temp.y_Top] && ts.temp.is_Same[ts.temp.y_Bottom])
        {
            if (Term_Coat_Hanger_Pole_Rope(Id))
            {
                String_Add(ref ts.temp.sprite_Names[1], str_Rope);
            }
            else if (Term_Coat_Hanger_Pole_Furcal(Id))
            {
                String_Add(ref ts.temp.sprite_Names[1], str_Furcal);
            }
        }
        else
        {
            String_Add(ref ts.temp.sprite_Names[1], str_Rope);
        }
    }
    /// <summary>
    /// Line tiles form a block from line.brown_B to line.grey; pole checks and hanger checks both
    /// use this test.
    /// </summary>
    public bool Term_Coat_Hanger_Line(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.line.brown_B, _Tile.id.home.garden.coat_Hanger.line.grey))
        {
            return true;
        }
        return false;
    }
    public bool Term_Coat_Hanger_Line_Brown_B (int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.line.brown_B)
        {
            return true;
        }
        return false;
    }
    public bool Term_Coat_Hanger_Line_Grey (int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.line.grey)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Standalone line: one sprite named line + Single and tinted from its own id in slot 0.
    /// </summary>
    public void Coat_Hanger_Line(int Id)
    {
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.line + str_Single);
        ts._Sprite_Refresh();
        Coat_Hanger_Line_Color(Id);
    }
    /// <summary>
    /// Brown lines get brown B 1 and grey lines grey 30; any other id leaves the sprite's colour
    /// unchanged. Sprite_Id selects the temp slot, which is 1 when the line is drawn beside a pole
    /// or quilt.
    /// </summary>
    public void Coat_Hanger_Line_Color(int Line_Id, int Sprite_Id = 0)
    {
        if (Term_Coat_Hanger_Line_Brown_B(Line_Id))
        {
            Sprite_Color(ref ts.temp.sprites[Sprite_Id], _Palette._brown.b._1);
        }
        else if (Term_Coat_Hanger_Line_Grey(Line_Id))
        {
            Sprite_Color(ref ts.temp.sprites[Sprite_Id], _Palette._grey._30);
        }
    }
    /// <summary>
    /// The depth is looked up from the tile table entry for the brown line, and that layer is read
    /// at the hanger's own X,Y; any line id there sets is_Joint. Callers must clear is_Joint first,
    /// because this only ever sets it.
    /// </summary>
    private void Coat_Hanger_Check_Line(Tile__Manager.Tiles[,,] Tiles, int X, int Y)
    {
        int id = _Tile.id.home.garden.coat_Hanger.line.brown_B;
        int line_Id = Tiles[X, Y, _Tile.tiles[id].depth].id;
        if (Term_Coat_Hanger_Line(line_Id))
        {
            Active(ref ts.temp.is_Joint, true);
        }
    }
    /// <summary>
    /// The hanger itself is always tinted brown B 2 in slot 0; the Id argument plays no part in the
    /// choice.
    /// </summary>
    private void Coat_Hanger_Hanger_Color(int Id)
    {
        ts._Sprite_Color(_Palette._brown.b._2, 0);
    }

    /// <summary>
    /// Only the one empty-hanger id matches; the empty hanger has no garment slot.
    /// </summary>
    public bool Term_Coat_Hanger_Empty(int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.empty)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// is_Joint is cleared before the line check because the flag is shared and may still be set by
    /// the previous tile.
    /// </summary>
    private void Coat_Hanger_Empty(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Empty_Set(Id);
    }
    /// <summary>
    /// The slot variant never looks for a line, so the empty hanger is always built without the
    /// joint variant.
    /// </summary>
    public void Coat_Hanger_Empty_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Empty_Set(Id);
    }
    /// <summary>
    /// Single-sprite build: full hanger name, joint naming applied before refresh so the refresh
    /// loads the final name, then tint and the +0.5 X shift on the single object.
    /// </summary>
    private void Coat_Hanger_Empty_Set(int Id)
    {
        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint();
        ts._Sprite_Refresh();
        Coat_Hanger_Hanger_Color(Id);
        PosAddX(ts.temp._object, _coat_Hanger.position.offset_X);
    }

    /// <summary>
    /// Shirts form a block from shirt.white to shirt.grey; the colour tests below cover the ids
    /// inside it.
    /// </summary>
    public bool Term_Coat_Hanger_Shirt(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.white, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.grey))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Placed shirt: clear the shared joint flag, look for a line in this cell, then build.
    /// </summary>
    private void Coat_Hanger_Shirt(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Shirt_Set(Id);
    }
    public void Coat_Hanger_Shirt_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Shirt_Set(Id);
    }
    /// <summary>
    /// A shirt uses the top hanger in slot 0 and the shirt in slot 1. The yellow shirt alone gets a
    /// Yellow sprite name and is then tinted white, so its colour comes from the sprite; every
    /// other shirt is tinted from the palette.
    /// </summary>
    private void Coat_Hanger_Shirt_Set(int Id)
    {
        // Two slots with an empty base; the hanger name and garment name are set below.
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.top);
        // The joint variant is applied to the hanger name only; the garment name in slot 1 is left
        // as is.
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.shirt, 1);
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.yellow)
        {
            ts._String_Add(str_Yellow, 1);
        }

        // Refresh after both names are final and before tinting and offset, which act on the
        // loaded sprites and objects.
        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        // Every object in the array is shifted by offset_X, so hanger and garment move together.
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        // Garment tints go to slot 1. Black is drawn as grey 85 and grey as grey 50, matching the
        // other garments.
        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.red)
        {
            ts._Sprite_Color(_Palette.red, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_A)
        {
            ts._Sprite_Color(_Palette._orange.a._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.yellow)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.greenblue)
        {
            ts._Sprite_Color(_Palette._greenblue._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.purple_B)
        {
            ts._Sprite_Color(_Palette._purple.b._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.black)
        {
            ts._Sprite_Color(_Palette._grey._85, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.grey)
        {
            ts._Sprite_Color(_Palette._grey._50, index);
        }
    }

    /// <summary>
    /// Trousers form a block from blue_B_Light to white; light and dark blue B map to palette steps
    /// 2 and 3.
    /// </summary>
    public bool Term_Coat_Hanger_Trousers(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Light, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.white))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Trousers(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Trousers_Set(Id);
    }
    public void Coat_Hanger_Trousers_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Trousers_Set(Id);
    }
    /// <summary>
    /// Full hanger plus trousers; the garment name is used whole with no suffix, and the colour
    /// comes only from the tint below.
    /// </summary>
    private void Coat_Hanger_Trousers_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.trousers);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Light)
        {
            ts._Sprite_Color(_Palette._blue.b._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Dark)
        {
            ts._Sprite_Color(_Palette._blue.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_A)
        {
            ts._Sprite_Color(_Palette._brown.a._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.black)
        {
            ts._Sprite_Color(_Palette._grey._85, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.grey)
        {
            ts._Sprite_Color(_Palette._grey._50, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
    }

    /// <summary>
    /// Shorts form a block from shorts.red to shorts.white.
    /// </summary>
    public bool Term_Coat_Hanger_Shorts(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.red, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.white))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Shorts(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Shorts_Set(Id);
    }
    public void Coat_Hanger_Shorts_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Shorts_Set(Id);
    }
    /// <summary>
    /// Same layout as the trousers: full hanger with joint naming in slot 0, shorts in slot 1, tint
    /// after refresh.
    /// </summary>
    private void Coat_Hanger_Shorts_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.shorts);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.red)
        {
            ts._Sprite_Color(_Palette.red, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._2, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.black)
        {
            ts._Sprite_Color(_Palette._grey._85, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.grey)
        {
            ts._Sprite_Color(_Palette._grey._50, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
    }

    /// <summary>
    /// Dresses form a block from dress.red to dress.white.
    /// </summary>
    public bool Term_Coat_Hanger_Dress(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.red, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.white))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Dress(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Dress_Set(Id);
    }
    public void Coat_Hanger_Dress_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Dress_Set(Id);
    }
    /// <summary>
    /// Full hanger plus dress; blue A dresses use blue A 1, a lighter step than the shirts' blue A
    /// 2.
    /// </summary>
    private void Coat_Hanger_Dress_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.dress);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.red)
        {
            ts._Sprite_Color(_Palette.red, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
    }

    /// <summary>
    /// Overalls form a block from orange_B to brown_B.
    /// </summary>
    public bool Term_Coat_Hanger_Overalls(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.orange_B, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.brown_B))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Overalls(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Overalls_Set(Id);
    }
    public void Coat_Hanger_Overalls_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Overalls_Set(Id);
    }
    /// <summary>
    /// Brown B overalls are tinted brown B 3, one step away from the hanger's brown B 2, so garment
    /// and hanger differ in colour.
    /// </summary>
    private void Coat_Hanger_Overalls_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.overalls);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.orange_B)
        {
            ts._Sprite_Color(_Palette._orange.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.red)
        {
            ts._Sprite_Color(_Palette.red, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.blue_B)
        {
            ts._Sprite_Color(_Palette._blue.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.green_B)
        {
            ts._Sprite_Color(_Palette._green.b._3, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.brown_B)
        {
            ts._Sprite_Color(_Palette._brown.b._3, index);
        }
    }

    /// <summary>
    /// A single waistcoat id, matched exactly.
    /// </summary>
    public bool Term_Coat_Hanger_Waistcoat(int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.waistcoat.white)
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Waistcoat(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Waistcoat_Set(Id);
    }
    public void Coat_Hanger_Waistcoat_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Waistcoat_Set(Id);
    }
    /// <summary>
    /// Full hanger plus waistcoat, tinted white.
    /// </summary>
    private void Coat_Hanger_Waistcoat_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.waistcoat);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.waistcoat.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
    }

    /// <summary>
    /// Panties form a block from white to pink_B.
    /// </summary>
    public bool Term_Coat_Hanger_Panties(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.white, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.pink_B))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Panties(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Panties_Set(Id);
    }
    public void Coat_Hanger_Panties_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Panties_Set(Id);
    }
    /// <summary>
    /// Panties hang on the peg hanger rather than the full one; the rest of the build matches the
    /// other garments.
    /// </summary>
    private void Coat_Hanger_Panties_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.peg);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.panties);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.yellow)
        {
            ts._Sprite_Color(_Palette._yellow._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
    }

    /// <summary>
    /// Bras form a block from white to pink_B and also use the peg hanger.
    /// </summary>
    public bool Term_Coat_Hanger_Bra(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.white, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.pink_B))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Bra(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Bra_Set(Id);
    }
    public void Coat_Hanger_Bra_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Bra_Set(Id);
    }
    /// <summary>
    /// Same peg layout and colour set as the panties: white, yellow 1, green A 1, blue A 1, pink B
    /// 1.
    /// </summary>
    private void Coat_Hanger_Bra_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.peg);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.bra);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.yellow)
        {
            ts._Sprite_Color(_Palette._yellow._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
    }

    /// <summary>
    /// Socks form a block from white_Grey_Light to white_Blue_B.
    /// </summary>
    public bool Term_Coat_Hanger_Socks(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Grey_Light, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Blue_B))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Socks(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Socks_Set(Id);
    }
    public void Coat_Hanger_Socks_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Socks_Set(Id);
    }
    /// <summary>
    /// The sock sprite is chosen by exact id, because each pair's colours are part of the sprite
    /// name.
    /// </summary>
    private void Coat_Hanger_Socks_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Grey_Light)
        {
            Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.socks.white_Grey_Light);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Red)
        {
            Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.socks.white_Red);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Green_B)
        {
            Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.socks.white_Green_B);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Blue_B)
        {
            Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.socks.white_Blue_B);
        }
        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        // Socks are tinted white so the colours baked into the sprite show unchanged.
        ts._Sprite_Color(_Palette.white, 1);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);
    }

    /// <summary>
    /// Towels form a block from white to pink_B.
    /// </summary>
    public bool Term_Coat_Hanger_Towel(int Id)
    {
        if (Inside_Equal(Id, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.white, _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.pink_B))
        {
            return true;
        }
        return false;
    }
    private void Coat_Hanger_Towel(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Check_Line(Tiles, X, Y);
        Coat_Hanger_Towel_Set(Id);
    }
    public void Coat_Hanger_Towel_Slot(int Id)
    {
        False(ref ts.temp.is_Joint);
        Coat_Hanger_Towel_Set(Id);
    }
    /// <summary>
    /// Full hanger plus towel, using the same light palette steps as the peg garments.
    /// </summary>
    private void Coat_Hanger_Towel_Set(int Id)
    {
        ts.Tile_Reset_Multi(Id, 2, string.Empty, false);

        ts._Set_Sprite_Name(_coat_Hanger.sprite_Name.hanger.full);
        ts.name.Joint(ref ts.temp.sprite_Names[0]);

        Set(ref ts.temp.sprite_Names[1], _coat_Hanger.sprite_Name.towel);

        ts._Sprites_Refresh();

        Coat_Hanger_Hanger_Color(Id);
        PosAddX_Array(ts.temp._objects, _coat_Hanger.position.offset_X);

        int index = 1;

        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.yellow)
        {
            ts._Sprite_Color(_Palette._yellow._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.green_A)
        {
            ts._Sprite_Color(_Palette._green.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.blue_A)
        {
            ts._Sprite_Color(_Palette._blue.a._1, index);
        }
        else if (Id == _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.pink_B)
        {
            ts._Sprite_Color(_Palette._pink.b._1, index);
        }
    }

    /// <summary>
    /// A single quilt id from the hanger.quilt branch, matched exactly.
    /// </summary>
    public bool Term_Coat_Hanger_Quilt(int Id)
    {
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.quilt.white)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Placed quilt: it reads the line layer itself so it can keep the line's id for the tint.
    /// line_Id starts as the brown line id only to find the depth; it is replaced by the id found
    /// there, and it matters only when is_Joint is set.
    /// </summary>
    private void Coat_Hanger_Quilt(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Active(ref ts.temp.is_Joint, false);
        int line_Id = _Tile.id.home.garden.coat_Hanger.line.brown_B;
        int _id = Tiles[X, Y, _Tile.tiles[line_Id].depth].id;
        if (Term_Coat_Hanger_Line(_id))
        {
            Active(ref ts.temp.is_Joint, true);
            Set(ref line_Id, _id);
        }
        Coat_Hanger_Quilt_Set(Id, line_Id);
    }
    /// <summary>
    /// Slot preview: joint off and Line_Id 0, so no line sprite is built or coloured.
    /// </summary>
    public void Coat_Hanger_Quilt_Slot(int Id)
    {
        Active(ref ts.temp.is_Joint, false);
        Coat_Hanger_Quilt_Set(Id);
    }
    /// <summary>
    /// The quilt has no hanger sprite and no X offset. Slot 0 is the quilt, and slot 1 becomes the
    /// quilt's line piece only when it hangs on a line.
    /// </summary>
    private void Coat_Hanger_Quilt_Set(int Id, int Line_Id = 0)
    {
        // Both slots start from the quilt base name; slot 1 gets the Line suffix below only in the
        // joint case.
        ts.Tile_Reset_Multi(Id, 2, _coat_Hanger.sprite_Name.quilt, false);

        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0]);
        // In the joint case slot 1's name gets str_Line appended and is refreshed, producing the
        // line piece drawn with the quilt.
        if (ts.temp.is_Joint)
        {
            String_Add(ref ts.temp.sprite_Names[1], str_Line);
            Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1]);
        }

        // A full refresh follows the per-slot refreshes, so every slot is loaded before tinting.
        ts._Sprites_Refresh();

        int index = 0;
        // Only the white quilt id gets a tint, applied to slot 0.
        if (Id == _Tile.id.home.garden.coat_Hanger.hanger.quilt.white)
        {
            ts._Sprite_Color(_Palette.white, index);
        }

        // The line piece is tinted from the id of the line found in this cell, using the same
        // palette steps as standalone lines.
        if (ts.temp.is_Joint)
        {
            Coat_Hanger_Line_Color(Line_Id, 1);
        }
    }

    #endregion

    #endregion
}
