/*
 * Works out the sprite and tint for a home curtain tile from its integer id and, when the tile
 * grid is given, from the ids of the tiles one row above and one row below it in the same column
 * and depth. _Set sorts the id into open or closed using four id lists per colour variant: open,
 * close_Full and close_Left, plus close_Right from a separate hide group. Each path prepares the
 * shared Tile_Sprite__Manager ts, sets or reads flags in ts.temp.is_Same, and sets a base sprite
 * name on slot 0. It then adds direction suffixes, refreshes the sprite and tints it through
 * Curtain_Color. The _Slot entry points run the same naming and tinting without reading the grid.
 * Because ts and its temp flags are shared, the container and slot setup calls must run before any
 * flag is set or read.
 */
using UnityEngine;
public class Tile_Sprite__Home__Curtain : MyBehaviour
{
    /// <summary>
    /// Supplies Inside_World_Y through mag.tile, which keeps neighbour row indices inside the grid
    /// before Tiles is indexed. It is hidden from the Inspector and nothing in this class assigns
    /// it, so other code must set it before _Set runs.
    /// </summary>
    [HideInInspector]public Manager mag;
    /// <summary>
    /// Receives every sprite operation made here: flag containers, name building, refresh and
    /// colour, all on sprite slot 0. Nothing in this class assigns it.
    /// </summary>
    [HideInInspector]public Tile_Sprite__Manager ts;
    /// <summary>
    /// Holds the two base sprite names. The open and close paths each set one of them on slot 0 and
    /// then append suffixes to it.
    /// </summary>
    [HideInInspector]public _Curtain _curtain = new _Curtain ();
    public class _Curtain
    {
        public Sprite_Name sprite_Name = new Sprite_Name ();
        public class Sprite_Name
        {
            /// <summary>
            /// One base name serves every open curtain whatever its colour; the colour difference
            /// comes from the tint applied afterwards in Curtain_Color.
            /// </summary>
            public readonly string open = "Tile_Curtain_Open";
            /// <summary>
            /// Base name for every closed shape. Curtain_Close_Set adds a Full, Left or Right
            /// suffix after it, and then a Top or Bottom suffix.
            /// </summary>
            public readonly string close = "Tile_Curtain_Close";
        }
    }
    public void _Set (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Open is tested before close, so an id found in both the open list and a close list would
        // take the open path. Ids matching neither fall through to a plain refresh.
        if (Term_Curtain_Open(Id)) {
            // The grid and position are forwarded because the open path reads the tile one row
            // below.
            Curtain_Open (Tiles, Depth, X, Y, I, J, Id);
        }
        else if (Term_Curtain_Close (Id)) {
            // The close path reads the tile one row above, so it also needs the grid and position.
            Curtain_Close (Tiles, Depth, X, Y, I, J, Id);
        }
        else {
            // Ids that are not curtains get a refresh of slot 0 with no sprite name set and no
            // tint applied by this class.
            ts._Sprite_Refresh (0);
        }
    }
    /// <summary>
    /// Tints slot 0 using the first colour predicate that accepts Id. Each predicate accepts all
    /// four shapes of one colour and shade, so open and closed tiles of that colour get the same
    /// palette entry. If no predicate matches, no colour call is made.
    /// </summary>
    void Curtain_Color (int Id)
    {
        // Example: Id equal to _Tile.id.home.curtain.red._2.close_Left is accepted by this first
        // test, so slot 0 gets _Palette._red._1_75. The chain stops at the first match, so branch
        // order only matters if two colours share an id.
        if (Term_Curtain_Color_Red_2 (Id)) {
            ts._Sprite_Color (_Palette._red._1_75, 0);
        }
        else if (Term_Curtain_Color_Red_3 (Id)) {
            ts._Sprite_Color (_Palette._red._2_75, 0);
        }
        else if (Term_Curtain_Color_Red_4 (Id)) {
            ts._Sprite_Color (_Palette._red._3_75, 0);
        }
        else if (Term_Curtain_Color_Orange_A_2 (Id)) {
            ts._Sprite_Color (_Palette._orange.a._1_75, 0);
        }
        else if (Term_Curtain_Color_Orange_A_3 (Id)) {
            ts._Sprite_Color (_Palette._orange.a._2_75, 0);
        }
        else if (Term_Curtain_Color_Orange_A_4 (Id)) {
            ts._Sprite_Color (_Palette._orange.a._3_75, 0);
        }
        else if (Term_Curtain_Color_Orange_B_2 (Id)) {
            ts._Sprite_Color (_Palette._orange.b._1_75, 0);
        }
        else if (Term_Curtain_Color_Orange_B_3 (Id)) {
            ts._Sprite_Color (_Palette._orange.b._2_75, 0);
        }
        else if (Term_Curtain_Color_Orange_B_4 (Id)) {
            ts._Sprite_Color (_Palette._orange.b._3_75, 0);
        }
        else if (Term_Curtain_Color_Yellow_2 (Id)) {
            // Yellow shades use palette fields named by whole numbers (_2, _3, _4), unlike the
            // _1_75 style used by red and orange just above.
            ts._Sprite_Color (_Palette._yellow._2, 0);
        }
        else if (Term_Curtain_Color_Yellow_3 (Id)) {
            ts._Sprite_Color (_Palette._yellow._3, 0);
        }
        else if (Term_Curtain_Color_Yellow_4 (Id)) {
            ts._Sprite_Color (_Palette._yellow._4, 0);
        }
        else if (Term_Curtain_Color_Green_A_2 (Id)) {
            ts._Sprite_Color (_Palette._green.a._1_75, 0);
        }
        else if (Term_Curtain_Color_Green_A_3 (Id)) {
            ts._Sprite_Color (_Palette._green.a._2_75, 0);
        }
        else if (Term_Curtain_Color_Green_A_4 (Id)) {
            ts._Sprite_Color (_Palette._green.a._3_75, 0);
        }
        else if (Term_Curtain_Color_Green_B_2 (Id)) {
            ts._Sprite_Color (_Palette._green.b._1_75, 0);
        }
        else if (Term_Curtain_Color_Green_B_3 (Id)) {
            ts._Sprite_Color (_Palette._green.b._2_75, 0);
        }
        else if (Term_Curtain_Color_Green_B_4 (Id)) {
            ts._Sprite_Color (_Palette._green.b._3_75, 0);
        }
        else if (Term_Curtain_Color_Greenblue_2 (Id)) {
            // The shade number in a predicate name does not map to the palette key by one rule
            // across colours. Yellow_2 uses _yellow._2 but Greenblue_2 uses _greenblue._0_75, so
            // each branch has to be checked on its own when a mapping changes.
            ts._Sprite_Color (_Palette._greenblue._0_75, 0);
        }
        else if (Term_Curtain_Color_Greenblue_3 (Id)) {
            ts._Sprite_Color (_Palette._greenblue._2, 0);
        }
        else if (Term_Curtain_Color_Greenblue_4 (Id)) {
            ts._Sprite_Color (_Palette._greenblue._3_5, 0);
        }
        else if (Term_Curtain_Color_Blue_A_2 (Id)) {
            ts._Sprite_Color (_Palette._blue.a._1, 0);
        }
        else if (Term_Curtain_Color_Blue_A_3 (Id)) {
            ts._Sprite_Color (_Palette._blue.a._2, 0);
        }
        else if (Term_Curtain_Color_Blue_A_4 (Id)) {
            ts._Sprite_Color (_Palette._blue.a._3_5, 0);
        }
        else if (Term_Curtain_Color_Blue_B_2 (Id)) {
            ts._Sprite_Color (_Palette._blue.b._1_25, 0);
        }
        else if (Term_Curtain_Color_Blue_B_3 (Id)) {
            ts._Sprite_Color (_Palette._blue.b._2_25, 0);
        }
        else if (Term_Curtain_Color_Blue_B_4 (Id)) {
            ts._Sprite_Color (_Palette._blue.b._3_25, 0);
        }
        else if (Term_Curtain_Color_Purple_A_2 (Id)) {
            ts._Sprite_Color (_Palette._purple.a._0_75, 0);
        }
        else if (Term_Curtain_Color_Purple_A_3 (Id)) {
            ts._Sprite_Color (_Palette._purple.a._1_75, 0);
        }
        else if (Term_Curtain_Color_Purple_A_4 (Id)) {
            ts._Sprite_Color (_Palette._purple.a._2_5, 0);
        }
        else if (Term_Curtain_Color_Purple_B_2 (Id)) {
            ts._Sprite_Color (_Palette._purple.b._1, 0);
        }
        else if (Term_Curtain_Color_Purple_B_3 (Id)) {
            ts._Sprite_Color (_Palette._purple.b._1_75, 0);
        }
        else if (Term_Curtain_Color_Purple_B_4 (Id)) {
            ts._Sprite_Color (_Palette._purple.b._2_5, 0);
        }
        else if (Term_Curtain_Color_Pink_A_2 (Id)) {
            ts._Sprite_Color (_Palette._pink.a._0_75, 0);
        }
        else if (Term_Curtain_Color_Pink_A_3 (Id)) {
            ts._Sprite_Color (_Palette._pink.a._1_75, 0);
        }
        else if (Term_Curtain_Color_Pink_A_4 (Id)) {
            ts._Sprite_Color (_Palette._pink.a._2_5, 0);
        }
        else if (Term_Curtain_Color_Pink_B_2 (Id)) {
            ts._Sprite_Color (_Palette._pink.b._0_75, 0);
        }
        else if (Term_Curtain_Color_Pink_B_3 (Id)) {
            ts._Sprite_Color (_Palette._pink.b._1_75, 0);
        }
        else if (Term_Curtain_Color_Pink_B_4 (Id)) {
            ts._Sprite_Color (_Palette._pink.b._2_5, 0);
        }
        else if (Term_Curtain_Color_Brown_A_2 (Id)) {
            ts._Sprite_Color (_Palette._brown.a._1_75, 0);
        }
        else if (Term_Curtain_Color_Brown_A_3 (Id)) {
            ts._Sprite_Color (_Palette._brown.a._2_5, 0);
        }
        else if (Term_Curtain_Color_Brown_A_4 (Id)) {
            ts._Sprite_Color (_Palette._brown.a._3_25, 0);
        }
        else if (Term_Curtain_Color_Brown_B_2 (Id)) {
            ts._Sprite_Color (_Palette._brown.b._1_5, 0);
        }
        else if (Term_Curtain_Color_Brown_B_3 (Id)) {
            ts._Sprite_Color (_Palette._brown.b._2_5, 0);
        }
        else if (Term_Curtain_Color_Brown_B_4 (Id)) {
            ts._Sprite_Color (_Palette._brown.b._3_5, 0);
        }
        else if (Term_Curtain_Color_White (Id)) {
            // White has a single shade, so one branch covers it.
            ts._Sprite_Color (_Palette.white, 0);
        }
        else if (Term_Curtain_Color_Grey_2 (Id)) {
            ts._Sprite_Color (_Palette._grey._30, 0);
        }
        else if (Term_Curtain_Color_Grey_3 (Id)) {
            ts._Sprite_Color (_Palette._grey._50, 0);
        }
        else if (Term_Curtain_Color_Grey_4 (Id)) {
            ts._Sprite_Color (_Palette._grey._70, 0);
        }
        else if (Term_Curtain_Color_Black (Id)) {
            // Black curtains are tinted with a grey palette entry, _Palette._grey._85, rather than
            // a separate black entry. The three grey branches above use _30, _50 and _70.
            ts._Sprite_Color (_Palette._grey._85, 0);
        }
    }
    /// <summary>
    /// Each colour predicate accepts four ids. Three come from the colour's own group under
    /// _Tile.id.home.curtain: open, close_Full and close_Left. The fourth, close_Right, sits under
    /// the separate hide group. Adding a new shape for a colour means extending both this predicate
    /// and the matching shape predicate further down.
    /// </summary>
    public bool Term_Curtain_Color_Red_2 (int Id)
    {
        // The four comparisons are joined with ||, so evaluation stops at the first equal id. The
        // result does not depend on their order.
        if (Id == _Tile.id.home.curtain.red._2.open
        || Id == _Tile.id.home.curtain.red._2.close_Full
        || Id == _Tile.id.home.curtain.red._2.close_Left
        || Id == _Tile.id.home.curtain.hide.red._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Red_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.red._3.open
        || Id == _Tile.id.home.curtain.red._3.close_Full
        || Id == _Tile.id.home.curtain.red._3.close_Left
        || Id == _Tile.id.home.curtain.hide.red._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Red_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.red._4.open
        || Id == _Tile.id.home.curtain.red._4.close_Full
        || Id == _Tile.id.home.curtain.red._4.close_Left
        || Id == _Tile.id.home.curtain.hide.red._4.close_Right) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Orange, green, blue, purple, pink and brown each come in an A and a B group with shades 2 to
    /// 4, giving six predicates per colour family.
    /// </summary>
    public bool Term_Curtain_Color_Orange_A_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.orange_A._2.open
        || Id == _Tile.id.home.curtain.orange_A._2.close_Full
        || Id == _Tile.id.home.curtain.orange_A._2.close_Left
        || Id == _Tile.id.home.curtain.hide.orange_A._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Orange_A_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.orange_A._3.open
        || Id == _Tile.id.home.curtain.orange_A._3.close_Full
        || Id == _Tile.id.home.curtain.orange_A._3.close_Left
        || Id == _Tile.id.home.curtain.hide.orange_A._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Orange_A_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.orange_A._4.open
        || Id == _Tile.id.home.curtain.orange_A._4.close_Full
        || Id == _Tile.id.home.curtain.orange_A._4.close_Left
        || Id == _Tile.id.home.curtain.hide.orange_A._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Orange_B_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.orange_B._2.open
        || Id == _Tile.id.home.curtain.orange_B._2.close_Full
        || Id == _Tile.id.home.curtain.orange_B._2.close_Left
        || Id == _Tile.id.home.curtain.hide.orange_B._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Orange_B_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.orange_B._3.open
        || Id == _Tile.id.home.curtain.orange_B._3.close_Full
        || Id == _Tile.id.home.curtain.orange_B._3.close_Left
        || Id == _Tile.id.home.curtain.hide.orange_B._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Orange_B_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.orange_B._4.open
        || Id == _Tile.id.home.curtain.orange_B._4.close_Full
        || Id == _Tile.id.home.curtain.orange_B._4.close_Left
        || Id == _Tile.id.home.curtain.hide.orange_B._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Yellow_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.yellow._2.open
        || Id == _Tile.id.home.curtain.yellow._2.close_Full
        || Id == _Tile.id.home.curtain.yellow._2.close_Left
        || Id == _Tile.id.home.curtain.hide.yellow._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Yellow_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.yellow._3.open
        || Id == _Tile.id.home.curtain.yellow._3.close_Full
        || Id == _Tile.id.home.curtain.yellow._3.close_Left
        || Id == _Tile.id.home.curtain.hide.yellow._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Yellow_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.yellow._4.open
        || Id == _Tile.id.home.curtain.yellow._4.close_Full
        || Id == _Tile.id.home.curtain.yellow._4.close_Left
        || Id == _Tile.id.home.curtain.hide.yellow._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Green_A_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.green_A._2.open
        || Id == _Tile.id.home.curtain.green_A._2.close_Full
        || Id == _Tile.id.home.curtain.green_A._2.close_Left
        || Id == _Tile.id.home.curtain.hide.green_A._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Green_A_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.green_A._3.open
        || Id == _Tile.id.home.curtain.green_A._3.close_Full
        || Id == _Tile.id.home.curtain.green_A._3.close_Left
        || Id == _Tile.id.home.curtain.hide.green_A._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Green_A_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.green_A._4.open
        || Id == _Tile.id.home.curtain.green_A._4.close_Full
        || Id == _Tile.id.home.curtain.green_A._4.close_Left
        || Id == _Tile.id.home.curtain.hide.green_A._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Green_B_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.green_B._2.open
        || Id == _Tile.id.home.curtain.green_B._2.close_Full
        || Id == _Tile.id.home.curtain.green_B._2.close_Left
        || Id == _Tile.id.home.curtain.hide.green_B._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Green_B_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.green_B._3.open
        || Id == _Tile.id.home.curtain.green_B._3.close_Full
        || Id == _Tile.id.home.curtain.green_B._3.close_Left
        || Id == _Tile.id.home.curtain.hide.green_B._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Green_B_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.green_B._4.open
        || Id == _Tile.id.home.curtain.green_B._4.close_Full
        || Id == _Tile.id.home.curtain.green_B._4.close_Left
        || Id == _Tile.id.home.curtain.hide.green_B._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Greenblue_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.greenblue._2.open
        || Id == _Tile.id.home.curtain.greenblue._2.close_Full
        || Id == _Tile.id.home.curtain.greenblue._2.close_Left
        || Id == _Tile.id.home.curtain.hide.greenblue._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Greenblue_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.greenblue._3.open
        || Id == _Tile.id.home.curtain.greenblue._3.close_Full
        || Id == _Tile.id.home.curtain.greenblue._3.close_Left
        || Id == _Tile.id.home.curtain.hide.greenblue._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Greenblue_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.greenblue._4.open
        || Id == _Tile.id.home.curtain.greenblue._4.close_Full
        || Id == _Tile.id.home.curtain.greenblue._4.close_Left
        || Id == _Tile.id.home.curtain.hide.greenblue._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Blue_A_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.blue_A._2.open
        || Id == _Tile.id.home.curtain.blue_A._2.close_Full
        || Id == _Tile.id.home.curtain.blue_A._2.close_Left
        || Id == _Tile.id.home.curtain.hide.blue_A._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Blue_A_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.blue_A._3.open
        || Id == _Tile.id.home.curtain.blue_A._3.close_Full
        || Id == _Tile.id.home.curtain.blue_A._3.close_Left
        || Id == _Tile.id.home.curtain.hide.blue_A._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Blue_A_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.blue_A._4.open
        || Id == _Tile.id.home.curtain.blue_A._4.close_Full
        || Id == _Tile.id.home.curtain.blue_A._4.close_Left
        || Id == _Tile.id.home.curtain.hide.blue_A._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Blue_B_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.blue_B._2.open
        || Id == _Tile.id.home.curtain.blue_B._2.close_Full
        || Id == _Tile.id.home.curtain.blue_B._2.close_Left
        || Id == _Tile.id.home.curtain.hide.blue_B._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Blue_B_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.blue_B._3.open
        || Id == _Tile.id.home.curtain.blue_B._3.close_Full
        || Id == _Tile.id.home.curtain.blue_B._3.close_Left
        || Id == _Tile.id.home.curtain.hide.blue_B._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Blue_B_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.blue_B._4.open
        || Id == _Tile.id.home.curtain.blue_B._4.close_Full
        || Id == _Tile.id.home.curtain.blue_B._4.close_Left
        || Id == _Tile.id.home.curtain.hide.blue_B._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Purple_A_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.purple_A._2.open
        || Id == _Tile.id.home.curtain.purple_A._2.close_Full
        || Id == _Tile.id.home.curtain.purple_A._2.close_Left
        || Id == _Tile.id.home.curtain.hide.purple_A._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Purple_A_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.purple_A._3.open
        || Id == _Tile.id.home.curtain.purple_A._3.close_Full
        || Id == _Tile.id.home.curtain.purple_A._3.close_Left
        || Id == _Tile.id.home.curtain.hide.purple_A._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Purple_A_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.purple_A._4.open
        || Id == _Tile.id.home.curtain.purple_A._4.close_Full
        || Id == _Tile.id.home.curtain.purple_A._4.close_Left
        || Id == _Tile.id.home.curtain.hide.purple_A._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Purple_B_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.purple_B._2.open
        || Id == _Tile.id.home.curtain.purple_B._2.close_Full
        || Id == _Tile.id.home.curtain.purple_B._2.close_Left
        || Id == _Tile.id.home.curtain.hide.purple_B._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Purple_B_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.purple_B._3.open
        || Id == _Tile.id.home.curtain.purple_B._3.close_Full
        || Id == _Tile.id.home.curtain.purple_B._3.close_Left
        || Id == _Tile.id.home.curtain.hide.purple_B._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Purple_B_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.purple_B._4.open
        || Id == _Tile.id.home.curtain.purple_B._4.close_Full
        || Id == _Tile.id.home.curtain.purple_B._4.close_Left
        || Id == _Tile.id.home.curtain.hide.purple_B._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Pink_A_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.pink_A._2.open
        || Id == _Tile.id.home.curtain.pink_A._2.close_Full
        || Id == _Tile.id.home.curtain.pink_A._2.close_Left
        || Id == _Tile.id.home.curtain.hide.pink_A._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Pink_A_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.pink_A._3.open
        || Id == _Tile.id.home.curtain.pink_A._3.close_Full
        || Id == _Tile.id.home.curtain.pink_A._3.close_Left
        || Id == _Tile.id.home.curtain.hide.pink_A._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Pink_A_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.pink_A._4.open
        || Id == _Tile.id.home.curtain.pink_A._4.close_Full
        || Id == _Tile.id.home.curtain.pink_A._4.close_Left
        || Id == _Tile.id.home.curtain.hide.pink_A._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Pink_B_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.pink_B._2.open
        || Id == _Tile.id.home.curtain.pink_B._2.close_Full
        || Id == _Tile.id.home.curtain.pink_B._2.close_Left
        || Id == _Tile.id.home.curtain.hide.pink_B._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Pink_B_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.pink_B._3.open
        || Id == _Tile.id.home.curtain.pink_B._3.close_Full
        || Id == _Tile.id.home.curtain.pink_B._3.close_Left
        || Id == _Tile.id.home.curtain.hide.pink_B._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Pink_B_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.pink_B._4.open
        || Id == _Tile.id.home.curtain.pink_B._4.close_Full
        || Id == _Tile.id.home.curtain.pink_B._4.close_Left
        || Id == _Tile.id.home.curtain.hide.pink_B._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Brown_A_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.brown_A._2.open
        || Id == _Tile.id.home.curtain.brown_A._2.close_Full
        || Id == _Tile.id.home.curtain.brown_A._2.close_Left
        || Id == _Tile.id.home.curtain.hide.brown_A._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Brown_A_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.brown_A._3.open
        || Id == _Tile.id.home.curtain.brown_A._3.close_Full
        || Id == _Tile.id.home.curtain.brown_A._3.close_Left
        || Id == _Tile.id.home.curtain.hide.brown_A._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Brown_A_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.brown_A._4.open
        || Id == _Tile.id.home.curtain.brown_A._4.close_Full
        || Id == _Tile.id.home.curtain.brown_A._4.close_Left
        || Id == _Tile.id.home.curtain.hide.brown_A._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Brown_B_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.brown_B._2.open
        || Id == _Tile.id.home.curtain.brown_B._2.close_Full
        || Id == _Tile.id.home.curtain.brown_B._2.close_Left
        || Id == _Tile.id.home.curtain.hide.brown_B._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Brown_B_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.brown_B._3.open
        || Id == _Tile.id.home.curtain.brown_B._3.close_Full
        || Id == _Tile.id.home.curtain.brown_B._3.close_Left
        || Id == _Tile.id.home.curtain.hide.brown_B._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Brown_B_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.brown_B._4.open
        || Id == _Tile.id.home.curtain.brown_B._4.close_Full
        || Id == _Tile.id.home.curtain.brown_B._4.close_Left
        || Id == _Tile.id.home.curtain.hide.brown_B._4.close_Right) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// White and black have no shade level, so their ids are read straight from white and black
    /// rather than from a numbered child.
    /// </summary>
    public bool Term_Curtain_Color_White (int Id)
    {
        if (Id == _Tile.id.home.curtain.white.open
        || Id == _Tile.id.home.curtain.white.close_Full
        || Id == _Tile.id.home.curtain.white.close_Left
        || Id == _Tile.id.home.curtain.hide.white.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Grey_2 (int Id)
    {
        if (Id == _Tile.id.home.curtain.grey._2.open
        || Id == _Tile.id.home.curtain.grey._2.close_Full
        || Id == _Tile.id.home.curtain.grey._2.close_Left
        || Id == _Tile.id.home.curtain.hide.grey._2.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Grey_3 (int Id)
    {
        if (Id == _Tile.id.home.curtain.grey._3.open
        || Id == _Tile.id.home.curtain.grey._3.close_Full
        || Id == _Tile.id.home.curtain.grey._3.close_Left
        || Id == _Tile.id.home.curtain.hide.grey._3.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Grey_4 (int Id)
    {
        if (Id == _Tile.id.home.curtain.grey._4.open
        || Id == _Tile.id.home.curtain.grey._4.close_Full
        || Id == _Tile.id.home.curtain.grey._4.close_Left
        || Id == _Tile.id.home.curtain.hide.grey._4.close_Right) {
            return true;
        }
        return false;
    }
    public bool Term_Curtain_Color_Black (int Id)
    {
        if (Id == _Tile.id.home.curtain.black.open
        || Id == _Tile.id.home.curtain.black.close_Full
        || Id == _Tile.id.home.curtain.black.close_Left
        || Id == _Tile.id.home.curtain.hide.black.close_Right) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True only for the open ids, one per colour predicate above. Close ids of any shape return
    /// false, which routes them to the close path in _Set. Curtain_Close also uses this test on the
    /// tile above.
    /// </summary>
    public bool Term_Curtain_Open (int Id)
    {
        if (Id == _Tile.id.home.curtain.red._2.open
        || Id == _Tile.id.home.curtain.red._3.open
        || Id == _Tile.id.home.curtain.red._4.open
        || Id == _Tile.id.home.curtain.orange_A._2.open
        || Id == _Tile.id.home.curtain.orange_A._3.open
        || Id == _Tile.id.home.curtain.orange_A._4.open
        || Id == _Tile.id.home.curtain.orange_B._2.open
        || Id == _Tile.id.home.curtain.orange_B._3.open
        || Id == _Tile.id.home.curtain.orange_B._4.open
        || Id == _Tile.id.home.curtain.yellow._2.open
        || Id == _Tile.id.home.curtain.yellow._3.open
        || Id == _Tile.id.home.curtain.yellow._4.open
        || Id == _Tile.id.home.curtain.green_A._2.open
        || Id == _Tile.id.home.curtain.green_A._3.open
        || Id == _Tile.id.home.curtain.green_A._4.open
        || Id == _Tile.id.home.curtain.green_B._2.open
        || Id == _Tile.id.home.curtain.green_B._3.open
        || Id == _Tile.id.home.curtain.green_B._4.open
        || Id == _Tile.id.home.curtain.greenblue._2.open
        || Id == _Tile.id.home.curtain.greenblue._3.open
        || Id == _Tile.id.home.curtain.greenblue._4.open
        || Id == _Tile.id.home.curtain.blue_A._2.open
        || Id == _Tile.id.home.curtain.blue_A._3.open
        || Id == _Tile.id.home.curtain.blue_A._4.open
        || Id == _Tile.id.home.curtain.blue_B._2.open
        || Id == _Tile.id.home.curtain.blue_B._3.open
        || Id == _Tile.id.home.curtain.blue_B._4.open
        || Id == _Tile.id.home.curtain.purple_A._2.open
        || Id == _Tile.id.home.curtain.purple_A._3.open
        || Id == _Tile.id.home.curtain.purple_A._4.open
        || Id == _Tile.id.home.curtain.purple_B._2.open
        || Id == _Tile.id.home.curtain.purple_B._3.open
        || Id == _Tile.id.home.curtain.purple_B._4.open
        || Id == _Tile.id.home.curtain.pink_A._2.open
        || Id == _Tile.id.home.curtain.pink_A._3.open
        || Id == _Tile.id.home.curtain.pink_A._4.open
        || Id == _Tile.id.home.curtain.pink_B._2.open
        || Id == _Tile.id.home.curtain.pink_B._3.open
        || Id == _Tile.id.home.curtain.pink_B._4.open
        || Id == _Tile.id.home.curtain.brown_A._2.open
        || Id == _Tile.id.home.curtain.brown_A._3.open
        || Id == _Tile.id.home.curtain.brown_A._4.open
        || Id == _Tile.id.home.curtain.brown_B._2.open
        || Id == _Tile.id.home.curtain.brown_B._3.open
        || Id == _Tile.id.home.curtain.brown_B._4.open
        || Id == _Tile.id.home.curtain.white.open
        || Id == _Tile.id.home.curtain.grey._2.open
        || Id == _Tile.id.home.curtain.grey._3.open
        || Id == _Tile.id.home.curtain.grey._4.open
        || Id == _Tile.id.home.curtain.black.open) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Builds an open curtain's sprite from its grid position. It sets up a four-flag container
    /// with all-direction slots and lets ts check the vertical neighbours. If the bottom flag is
    /// still false, it looks one row down for a closed left or right curtain and raises x_Left or
    /// x_Right before naming and tinting.
    /// </summary>
    void Curtain_Open (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Runs before Check_Same_Vertical and before the reads below, which use ts.temp.is_Same
        // through the index fields y_Bottom, x_Left and x_Right.
        ts.Same_Container (4);
        ts.Same_Slot_Omni ();
        ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);
        // The row below is only inspected when the bottom flag is false. If that flag is already
        // true, this method leaves the side flags untouched.
        if (!ts.temp.is_Same [ts.temp.y_Bottom]) {

            int y = Y - 1;
            // Inside_World_Y guards the Y - 1 read so the grid is never indexed outside its rows.
            // With Y = 0, y is -1, the read is skipped and no side flag is raised here.
            if (mag.tile.Inside_World_Y (y)) {

                int id = Tiles [X, y, Depth].id;
                // At most one side flag is raised here. Left is tested first, so it would win if
                // an id were in both lists.
                if (Term_Curtain_Close_Left (id)) {
                    // The flag is passed by reference to True. Curtain_Open_Set later reads x_Left
                    // to choose the Joint plus Left suffix.
                    True (ref ts.temp.is_Same [ts.temp.x_Left]);
                }
                else if (Term_Curtain_Close_Right (id)) {
                    // A right closed curtain below leads to x_Right. Curtain_Open_Set adds
                    // str_Right only when x_Left is false.
                    True (ref ts.temp.is_Same [ts.temp.x_Right]);
                }
            }
        }
        // Naming runs on every path through this method, including when the Y - 1 read was
        // skipped.
        Curtain_Open_Set (Id);
    }
    /// <summary>
    /// Names and tints an open curtain for a single slot with no grid. The neighbour checks are
    /// skipped, so any suffix depends only on the flag values ts holds after Same_Container(4) and
    /// Same_Slot_Omni.
    /// </summary>
    public void Curtain_Open_Slot (int Id)
    {
        ts.Same_Container (4);
        ts.Same_Slot_Omni ();
        Curtain_Open_Set (Id);
    }
    /// <summary>
    /// Shared naming step for both open entry points. It relies on its caller having already set up
    /// the flag container.
    /// </summary>
    void Curtain_Open_Set (int Id)
    {
        // Slot 0 gets the open base name first, and everything added below with _String_Add builds
        // on it.
        ts._Set_Sprite_Name (_curtain.sprite_Name.open, 0);

        // Direction_Vertical is called for every open curtain, before the joint suffixes and
        // regardless of them.
        ts.name.Direction_Vertical (0);
        // The Joint, Left and Right suffixes are added only when the bottom flag is false. With
        // that flag true, none of them is added.
        if (!ts.temp.is_Same [ts.temp.y_Bottom]) {
            if (ts.temp.is_Same [ts.temp.x_Left]
            || ts.temp.is_Same [ts.temp.x_Right]) {

                // Example: the bottom flag is false and the tile below is a close_Left curtain, so
                // x_Left is true and str_Joint then str_Left are added. If both side flags were
                // true, only str_Left would follow str_Joint, because Left is checked first.
                ts._String_Add (str_Joint, 0);
                if (ts.temp.is_Same [ts.temp.x_Left]) {
                    ts._String_Add (str_Left, 0);
                }
                else if (ts.temp.is_Same [ts.temp.x_Right]) {
                    ts._String_Add (str_Right, 0);
                }
            }
        }
        ts._Sprite_Refresh (0);
        // The tint is chosen from Id alone, so it does not depend on the flags or suffixes chosen
        // above.
        Curtain_Color (Id);
    }
    /// <summary>
    /// True for any of the three closed shapes. Together with Term_Curtain_Open it covers exactly
    /// the ids accepted by the colour predicates, so every id that reaches Curtain_Color from _Set
    /// gets a tint.
    /// </summary>
    public bool Term_Curtain_Close (int Id)
    {
        if (Term_Curtain_Close_Full (Id)
        || Term_Curtain_Close_Left (Id)
        || Term_Curtain_Close_Right (Id)) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Lists the close_Full id of every colour and shade. Curtain_Close also uses it to decide
    /// whether the tile above continues the curtain.
    /// </summary>
    public bool Term_Curtain_Close_Full (int Id)
    {
        if (Id == _Tile.id.home.curtain.red._2.close_Full
        || Id == _Tile.id.home.curtain.red._3.close_Full
        || Id == _Tile.id.home.curtain.red._4.close_Full
        || Id == _Tile.id.home.curtain.orange_A._2.close_Full
        || Id == _Tile.id.home.curtain.orange_A._3.close_Full
        || Id == _Tile.id.home.curtain.orange_A._4.close_Full
        || Id == _Tile.id.home.curtain.orange_B._2.close_Full
        || Id == _Tile.id.home.curtain.orange_B._3.close_Full
        || Id == _Tile.id.home.curtain.orange_B._4.close_Full
        || Id == _Tile.id.home.curtain.yellow._2.close_Full
        || Id == _Tile.id.home.curtain.yellow._3.close_Full
        || Id == _Tile.id.home.curtain.yellow._4.close_Full
        || Id == _Tile.id.home.curtain.green_A._2.close_Full
        || Id == _Tile.id.home.curtain.green_A._3.close_Full
        || Id == _Tile.id.home.curtain.green_A._4.close_Full
        || Id == _Tile.id.home.curtain.green_B._2.close_Full
        || Id == _Tile.id.home.curtain.green_B._3.close_Full
        || Id == _Tile.id.home.curtain.green_B._4.close_Full
        || Id == _Tile.id.home.curtain.greenblue._2.close_Full
        || Id == _Tile.id.home.curtain.greenblue._3.close_Full
        || Id == _Tile.id.home.curtain.greenblue._4.close_Full
        || Id == _Tile.id.home.curtain.blue_A._2.close_Full
        || Id == _Tile.id.home.curtain.blue_A._3.close_Full
        || Id == _Tile.id.home.curtain.blue_A._4.close_Full
        || Id == _Tile.id.home.curtain.blue_B._2.close_Full
        || Id == _Tile.id.home.curtain.blue_B._3.close_Full
        || Id == _Tile.id.home.curtain.blue_B._4.close_Full
        || Id == _Tile.id.home.curtain.purple_A._2.close_Full
        || Id == _Tile.id.home.curtain.purple_A._3.close_Full
        || Id == _Tile.id.home.curtain.purple_A._4.close_Full
        || Id == _Tile.id.home.curtain.purple_B._2.close_Full
        || Id == _Tile.id.home.curtain.purple_B._3.close_Full
        || Id == _Tile.id.home.curtain.purple_B._4.close_Full
        || Id == _Tile.id.home.curtain.pink_A._2.close_Full
        || Id == _Tile.id.home.curtain.pink_A._3.close_Full
        || Id == _Tile.id.home.curtain.pink_A._4.close_Full
        || Id == _Tile.id.home.curtain.pink_B._2.close_Full
        || Id == _Tile.id.home.curtain.pink_B._3.close_Full
        || Id == _Tile.id.home.curtain.pink_B._4.close_Full
        || Id == _Tile.id.home.curtain.brown_A._2.close_Full
        || Id == _Tile.id.home.curtain.brown_A._3.close_Full
        || Id == _Tile.id.home.curtain.brown_A._4.close_Full
        || Id == _Tile.id.home.curtain.brown_B._2.close_Full
        || Id == _Tile.id.home.curtain.brown_B._3.close_Full
        || Id == _Tile.id.home.curtain.brown_B._4.close_Full
        || Id == _Tile.id.home.curtain.white.close_Full
        || Id == _Tile.id.home.curtain.grey._2.close_Full
        || Id == _Tile.id.home.curtain.grey._3.close_Full
        || Id == _Tile.id.home.curtain.grey._4.close_Full
        || Id == _Tile.id.home.curtain.black.close_Full) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private, like Term_Curtain_Close_Right. Both are used by the open path to read the tile
    /// below and by the close path to choose the Left or Right suffix.
    /// </summary>
    bool Term_Curtain_Close_Left (int Id)
    {
        if (Id == _Tile.id.home.curtain.red._2.close_Left
        || Id == _Tile.id.home.curtain.red._3.close_Left
        || Id == _Tile.id.home.curtain.red._4.close_Left
        || Id == _Tile.id.home.curtain.orange_A._2.close_Left
        || Id == _Tile.id.home.curtain.orange_A._3.close_Left
        || Id == _Tile.id.home.curtain.orange_A._4.close_Left
        || Id == _Tile.id.home.curtain.orange_B._2.close_Left
        || Id == _Tile.id.home.curtain.orange_B._3.close_Left
        || Id == _Tile.id.home.curtain.orange_B._4.close_Left
        || Id == _Tile.id.home.curtain.yellow._2.close_Left
        || Id == _Tile.id.home.curtain.yellow._3.close_Left
        || Id == _Tile.id.home.curtain.yellow._4.close_Left
        || Id == _Tile.id.home.curtain.green_A._2.close_Left
        || Id == _Tile.id.home.curtain.green_A._3.close_Left
        || Id == _Tile.id.home.curtain.green_A._4.close_Left
        || Id == _Tile.id.home.curtain.green_B._2.close_Left
        || Id == _Tile.id.home.curtain.green_B._3.close_Left
        || Id == _Tile.id.home.curtain.green_B._4.close_Left
        || Id == _Tile.id.home.curtain.greenblue._2.close_Left
        || Id == _Tile.id.home.curtain.greenblue._3.close_Left
        || Id == _Tile.id.home.curtain.greenblue._4.close_Left
        || Id == _Tile.id.home.curtain.blue_A._2.close_Left
        || Id == _Tile.id.home.curtain.blue_A._3.close_Left
        || Id == _Tile.id.home.curtain.blue_A._4.close_Left
        || Id == _Tile.id.home.curtain.blue_B._2.close_Left
        || Id == _Tile.id.home.curtain.blue_B._3.close_Left
        || Id == _Tile.id.home.curtain.blue_B._4.close_Left
        || Id == _Tile.id.home.curtain.purple_A._2.close_Left
        || Id == _Tile.id.home.curtain.purple_A._3.close_Left
        || Id == _Tile.id.home.curtain.purple_A._4.close_Left
        || Id == _Tile.id.home.curtain.purple_B._2.close_Left
        || Id == _Tile.id.home.curtain.purple_B._3.close_Left
        || Id == _Tile.id.home.curtain.purple_B._4.close_Left
        || Id == _Tile.id.home.curtain.pink_A._2.close_Left
        || Id == _Tile.id.home.curtain.pink_A._3.close_Left
        || Id == _Tile.id.home.curtain.pink_A._4.close_Left
        || Id == _Tile.id.home.curtain.pink_B._2.close_Left
        || Id == _Tile.id.home.curtain.pink_B._3.close_Left
        || Id == _Tile.id.home.curtain.pink_B._4.close_Left
        || Id == _Tile.id.home.curtain.brown_A._2.close_Left
        || Id == _Tile.id.home.curtain.brown_A._3.close_Left
        || Id == _Tile.id.home.curtain.brown_A._4.close_Left
        || Id == _Tile.id.home.curtain.brown_B._2.close_Left
        || Id == _Tile.id.home.curtain.brown_B._3.close_Left
        || Id == _Tile.id.home.curtain.brown_B._4.close_Left
        || Id == _Tile.id.home.curtain.white.close_Left
        || Id == _Tile.id.home.curtain.grey._2.close_Left
        || Id == _Tile.id.home.curtain.grey._3.close_Left
        || Id == _Tile.id.home.curtain.grey._4.close_Left
        || Id == _Tile.id.home.curtain.black.close_Left) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Unlike the other shape lists, every id here comes from the hide group,
    /// _Tile.id.home.curtain.hide. A right closed curtain is recognised only by these ids.
    /// </summary>
    bool Term_Curtain_Close_Right (int Id)
    {
        if (Id == _Tile.id.home.curtain.hide.red._2.close_Right
        || Id == _Tile.id.home.curtain.hide.red._3.close_Right
        || Id == _Tile.id.home.curtain.hide.red._4.close_Right
        || Id == _Tile.id.home.curtain.hide.orange_A._2.close_Right
        || Id == _Tile.id.home.curtain.hide.orange_A._3.close_Right
        || Id == _Tile.id.home.curtain.hide.orange_A._4.close_Right
        || Id == _Tile.id.home.curtain.hide.orange_B._2.close_Right
        || Id == _Tile.id.home.curtain.hide.orange_B._3.close_Right
        || Id == _Tile.id.home.curtain.hide.orange_B._4.close_Right
        || Id == _Tile.id.home.curtain.hide.yellow._2.close_Right
        || Id == _Tile.id.home.curtain.hide.yellow._3.close_Right
        || Id == _Tile.id.home.curtain.hide.yellow._4.close_Right
        || Id == _Tile.id.home.curtain.hide.green_A._2.close_Right
        || Id == _Tile.id.home.curtain.hide.green_A._3.close_Right
        || Id == _Tile.id.home.curtain.hide.green_A._4.close_Right
        || Id == _Tile.id.home.curtain.hide.green_B._2.close_Right
        || Id == _Tile.id.home.curtain.hide.green_B._3.close_Right
        || Id == _Tile.id.home.curtain.hide.green_B._4.close_Right
        || Id == _Tile.id.home.curtain.hide.greenblue._2.close_Right
        || Id == _Tile.id.home.curtain.hide.greenblue._3.close_Right
        || Id == _Tile.id.home.curtain.hide.greenblue._4.close_Right
        || Id == _Tile.id.home.curtain.hide.blue_A._2.close_Right
        || Id == _Tile.id.home.curtain.hide.blue_A._3.close_Right
        || Id == _Tile.id.home.curtain.hide.blue_A._4.close_Right
        || Id == _Tile.id.home.curtain.hide.blue_B._2.close_Right
        || Id == _Tile.id.home.curtain.hide.blue_B._3.close_Right
        || Id == _Tile.id.home.curtain.hide.blue_B._4.close_Right
        || Id == _Tile.id.home.curtain.hide.purple_A._2.close_Right
        || Id == _Tile.id.home.curtain.hide.purple_A._3.close_Right
        || Id == _Tile.id.home.curtain.hide.purple_A._4.close_Right
        || Id == _Tile.id.home.curtain.hide.purple_B._2.close_Right
        || Id == _Tile.id.home.curtain.hide.purple_B._3.close_Right
        || Id == _Tile.id.home.curtain.hide.purple_B._4.close_Right
        || Id == _Tile.id.home.curtain.hide.pink_A._2.close_Right
        || Id == _Tile.id.home.curtain.hide.pink_A._3.close_Right
        || Id == _Tile.id.home.curtain.hide.pink_A._4.close_Right
        || Id == _Tile.id.home.curtain.hide.pink_B._2.close_Right
        || Id == _Tile.id.home.curtain.hide.pink_B._3.close_Right
        || Id == _Tile.id.home.curtain.hide.pink_B._4.close_Right
        || Id == _Tile.id.home.curtain.hide.brown_A._2.close_Right
        || Id == _Tile.id.home.curtain.hide.brown_A._3.close_Right
        || Id == _Tile.id.home.curtain.hide.brown_A._4.close_Right
        || Id == _Tile.id.home.curtain.hide.brown_B._2.close_Right
        || Id == _Tile.id.home.curtain.hide.brown_B._3.close_Right
        || Id == _Tile.id.home.curtain.hide.brown_B._4.close_Right
        || Id == _Tile.id.home.curtain.hide.white.close_Right
        || Id == _Tile.id.home.curtain.hide.grey._2.close_Right
        || Id == _Tile.id.home.curtain.hide.grey._3.close_Right
        || Id == _Tile.id.home.curtain.hide.grey._4.close_Right
        || Id == _Tile.id.home.curtain.hide.black.close_Right) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Builds a closed curtain's sprite from its grid position using a two-flag vertical container.
    /// The tile at Y + 1 counts as continuing the curtain when it has exactly the same id, or is
    /// any open curtain, or is any full closed curtain, in any colour. Left or right closed
    /// curtains above count only when they equal Id exactly.
    /// </summary>
    void Curtain_Close (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // Container and slot setup come first because the code below writes into ts.temp.is_Same.
        ts.Same_Container (2);
        ts.Same_Slot_Vertical ();

        int y = Y + 1;
        // Guards the Y + 1 read so the grid is never indexed past its rows. When the check fails,
        // y_Top is not raised here.
        if (mag.tile.Inside_World_Y (y)) {

            int id = Tiles [X, y, Depth].id;
            // Example: Id is red._3.close_Left and the tile above is blue_A._2.open. The ids
            // differ, but Term_Curtain_Open accepts the neighbour, so y_Top is raised and the
            // sprite later gets str_Bottom.
            if (id == Id
            || Term_Curtain_Open (id)
            || Term_Curtain_Close_Full (id)) {
                // Raising y_Top here is what later switches the vertical suffix from str_Top to
                // str_Bottom.
                True (ref ts.temp.is_Same [ts.temp.y_Top]);
            }
        }
        
        // Runs after the manual Y + 1 check rather than before the neighbour read, the reverse of
        // the order used in Curtain_Open.
        ts.Check_Same_Vertical (Tiles, Depth, X, Y, I, J, Id);
        Curtain_Close_Set (Id);
    }
    /// <summary>
    /// Grid-free variant for a single slot. The tile above is not read, so the Top or Bottom suffix
    /// depends only on the y_Top flag after Same_Container(2) and Same_Slot_Vertical.
    /// </summary>
    public void Curtain_Close_Slot (int Id)
    {
        ts.Same_Container (2);
        ts.Same_Slot_Vertical ();
        Curtain_Close_Set (Id);
    }
    /// <summary>
    /// Names a closed curtain in two parts: a shape suffix chosen from Id, then a vertical suffix
    /// chosen from the y_Top flag. It then refreshes and tints.
    /// </summary>
    void Curtain_Close_Set (int Id)
    {
        ts._Set_Sprite_Name (_curtain.sprite_Name.close, 0);

        // Full is tested first, then Left, then Right. An Id matching none of them, possible only
        // through Curtain_Close_Slot, gets no shape suffix.
        if (Term_Curtain_Close_Full (Id)) {
            ts._String_Add (str_Full, 0);
        }
        else if (Term_Curtain_Close_Left (Id)) {
            ts._String_Add (str_Left, 0);
        }
        else if (Term_Curtain_Close_Right (Id)) {
            ts._String_Add (str_Right, 0);
        }

        // The vertical suffix is the inverse of the flag: no continuing tile above adds str_Top,
        // and a continuing tile above adds str_Bottom. Exactly one of the two is added on every
        // call.
        if (!ts.temp.is_Same [ts.temp.y_Top]) {
            ts._String_Add (str_Top, 0);
        }
        else {
            ts._String_Add (str_Bottom, 0);
        }
        ts._Sprite_Refresh (0);
        // The tint follows the refresh and is chosen from Id alone, as in the open path. For an Id
        // that is not a curtain, Curtain_Color makes no call.
        Curtain_Color (Id);
    }
}
