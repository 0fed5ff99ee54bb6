/*
 * Picks the sprite and tint for tile ids in the block family, drawing everything through the
 * Tile_Sprite__Manager held in ts. _Set sorts an id into one of three groups by testing it against
 * id bounds from _Tile: solid blocks, platform blocks, then cubes. Any other id only gets a sprite
 * refresh. Solid blocks get a multi-part sprite and a two-colour tint. Platforms first compare
 * themselves with neighbours in the tile grid to choose a ninebox piece, then get the same kind of
 * tint. Cubes get a sprite name chosen by size and a single tint chosen by shade, and the public
 * Slot variants do the same work without any grid.
 */
using UnityEngine;
using UnityEngine.SceneManagement; //シーンマネージャ

/// <summary>
/// Every visible change goes through ts. This class only decides which sprite name and which
/// palette colours an id maps to.
/// </summary>
public class Tile_Sprite__Block : MyBehaviour {
      public Manager mag;
/// <summary>
/// Sprite manager used by every method here. It must be assigned before _Set or any Slot method
/// runs, or the first call through it throws a NullReferenceException.
/// </summary>
public Tile_Sprite__Manager ts;
///============================================================================*/
///*  Block  */
///============================================================================*/
    public _Block _block = new _Block();
    /// <summary>
    /// Base sprite name shared by solid and platform blocks. Block_Solid appends the inherited
    /// str_Solid to it and Block_Platform_Set appends str_Platform, so renaming it changes both
    /// families.
    /// </summary>
    public class _Block {
        //Block
        public readonly string sprite_Name = "Tile_Block";
    }
/*============================================================================*/
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // The groups are tested in a fixed order, solid, then platform, then cube, and the first
        // match wins. If the id bounds ever overlapped, the earlier group would take the id. An id
        // outside all three groups keeps its current sprite name and colour and is only refreshed.
        if (Term_Block_Solid(Id))             { Block_Solid(Id); }
        else if (Term_Block_Platform(Id))     { Block_Platform(Tiles, Depth, X, Y, I, J, Id); }
        else if (Term_Cube(Id))               { Cube(Id); }
        else                                  { ts._Sprite_Refresh(); }
    }
/*============================================================================*/
    public bool Term_Block_Solid(int Id) {
        // An id belongs to this group when Inside_Equal accepts it with the red and white solid
        // ids as the two bounds. A new solid colour id has to fall within those bounds in _Tile,
        // or _Set will send it on to the platform and cube tests.
        if (Id.Inside_Equal(_Tile.id.block._block.solid.red,
                            _Tile.id.block._block.solid.white))  { return true; }
        return false;
    }
//1x----------------------------------------
    public void Block_Solid(int Id) {
        // The sprite is set before the tint, and each branch below passes two palette entries. An
        // id that passes Term_Block_Solid but matches none of the listed colours reaches no
        // _Sprite_Color call, so it keeps whatever colour ts already had. For example, the black
        // solid id gets _grey._85 and _grey._75.
        ts.Sprite_Multi(Id, 2, _block.sprite_Name + str_Solid);
        //Block_Solid Style
        if      (Id == _Tile.id.block._block.solid.red)    
            { ts._Sprite_Color(_Palette._red._2_5, _Palette._red._1_5); }
        else if (Id == _Tile.id.block._block.solid.orange_A)     
            { ts._Sprite_Color(_Palette._orange.a._2_5, _Palette._orange.a._1_5); }
        else if (Id == _Tile.id.block._block.solid.orange_B)     
            { ts._Sprite_Color(_Palette._orange.b._3, _Palette._orange.b._2); }
        else if (Id == _Tile.id.block._block.solid.yellow)      
            { ts._Sprite_Color(_Palette._yellow._3, _Palette._yellow._1); }
        else if (Id == _Tile.id.block._block.solid.green_A)    
            { ts._Sprite_Color(_Palette._green.a._3_25, _Palette._green.a._2_25); }
        else if (Id == _Tile.id.block._block.solid.green_B)    
            { ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25); }
        else if (Id == _Tile.id.block._block.solid.greenblue)   
            { ts._Sprite_Color(_Palette._greenblue._2_5, _Palette._greenblue._1_5); }
        else if (Id == _Tile.id.block._block.solid.blue_A)
            { ts._Sprite_Color(_Palette._blue.a._2, _Palette._blue.a._1); }
        else if (Id == _Tile.id.block._block.solid.blue_B)    
            { ts._Sprite_Color(_Palette._blue.b._2_25, _Palette._blue.b._1_25); }
        else if (Id == _Tile.id.block._block.solid.purple_B)    
            { ts._Sprite_Color(_Palette._purple.b._1_75, _Palette._purple.b._0_75); }
        else if (Id == _Tile.id.block._block.solid.pink_B)
            { ts._Sprite_Color(_Palette._pink.b._1_75, _Palette._pink.b._0_75); }
        else if (Id == _Tile.id.block._block.solid.brown_A)
            { ts._Sprite_Color(_Palette._brown.a._2_5, _Palette._brown.a._1_5); }
        else if (Id == _Tile.id.block._block.solid.brown_B)
            { ts._Sprite_Color(_Palette._brown.b._2_75, _Palette._brown.b._1_75); }
        else if (Id == _Tile.id.block._block.solid.black)
            { ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75); }
        else if (Id == _Tile.id.block._block.solid.grey)
            { ts._Sprite_Color(_Palette._grey._55, _Palette._grey._40); }
        else if (Id == _Tile.id.block._block.solid.white)
            { ts._Sprite_Color(_Palette._grey._15, _Palette.white); }
    }
/*============================================================================*/
    public bool Term_Block_Platform(int Id) {
        // This is the same bound test as the solid group, but with the red and white platform ids
        // as the two bounds. Platform ids are only checked here after the solid test has already
        // failed.
        if (Id.Inside_Equal(_Tile.id.block._block.platform.red, 
                            _Tile.id.block._block.platform.white)) { return true; }
        return false;
    }
//2x8-----Ninebox--------------------------------
    void Block_Platform(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id) {
        // Used when a grid is present. The two Same_ calls prepare ts before Check_Same_Ninebox
        // compares this cell with the grid, using the Depth, X, Y, I, J position.
        // Block_Platform_Set runs last so that the ninebox sprite is chosen after that neighbour
        // comparison has been made.
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();
        ts.Check_Same_Ninebox(Tiles, Depth, X, Y, I, J, Id);
        Block_Platform_Set(Id);
    }
    /// <summary>
    /// A public entry point for drawing a platform with no tile grid. It repeats the two Same_
    /// preparation calls but skips Check_Same_Ninebox, so the ninebox choice rests only on what
    /// those two calls leave in ts.
    /// </summary>
    public void Block_Platform_Slot(int Id) {
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();
        Block_Platform_Set(Id);
    }
    /// <summary>
    /// Shared tail of both platform paths. The ninebox sprite is set first, then a two-colour tint
    /// is applied. Several platform tints differ from the solid tints of the same colour name. For
    /// example, platform red uses _red._2_25 where solid red uses _red._2_5. A platform id with no
    /// listed colour gets no tint call.
    /// </summary>
    void Block_Platform_Set(int Id) {
        // The base name plus str_Platform selects the platform sheet. Sprite_Multi_Ninebox is
        // given the same 2 that Block_Solid passes to Sprite_Multi.
        ts.Sprite_Multi_Ninebox(Id, 2, _block.sprite_Name + str_Platform);
        //Block_Platform Style
         if      (Id == _Tile.id.block._block.platform.white)       
            { ts._Sprite_Color(_Palette._grey._15, _Palette.white); }
        else if (Id == _Tile.id.block._block.platform.red)    
            { ts._Sprite_Color(_Palette._red._2_25, _Palette._red._1_5); }
        else if (Id == _Tile.id.block._block.platform.orange_A)     
            { ts._Sprite_Color(_Palette._orange.a._2_25, _Palette._orange.a._1_5); }
        else if (Id == _Tile.id.block._block.platform.orange_B)    
            { ts._Sprite_Color(_Palette._orange.b._2_75, _Palette._orange.b._1_75); }
        else if (Id == _Tile.id.block._block.platform.yellow)        
            { ts._Sprite_Color(_Palette._yellow._2_5, _Palette._yellow._0_75); }
        else if (Id == _Tile.id.block._block.platform.green_A)    
            { ts._Sprite_Color(_Palette._green.a._3_25, _Palette._green.a._2_25); }
        else if (Id == _Tile.id.block._block.platform.green_B)   
            { ts._Sprite_Color(_Palette._green.b._3_25, _Palette._green.b._2_25); }
        else if (Id == _Tile.id.block._block.platform.blue_A)
            { ts._Sprite_Color(_Palette._blue.a._1_5, _Palette._blue.a._0_75); }
        else if (Id == _Tile.id.block._block.platform.blue_B)    
            { ts._Sprite_Color(_Palette._blue.b._2_25, _Palette._blue.b._1_25); }
        else if (Id == _Tile.id.block._block.platform.purple_A)    
            { ts._Sprite_Color(_Palette._purple.a._1_25, _Palette._purple.a._0_5); }
        else if (Id == _Tile.id.block._block.platform.pink_B)
            { ts._Sprite_Color(_Palette._pink.b._1_25, _Palette._pink.b._0_5); }
        else if (Id == _Tile.id.block._block.platform.brown_B)
            { ts._Sprite_Color(_Palette._brown.b._2, _Palette._brown.b._1); }
        else if (Id == _Tile.id.block._block.platform.grey)
            { ts._Sprite_Color(_Palette._grey._55, _Palette._grey._40); }     
        else if (Id == _Tile.id.block._block.platform.black)
            { ts._Sprite_Color(_Palette._grey._85, _Palette._grey._75); }
    }
/*============================================================================*/
///============================================================================*/
///*   Cube   */
///============================================================================*/
    public _Cube _cube = new _Cube();
    /// <summary>
    /// Sprite names for the four cube sizes. Only sizes 2 to 4 have a Slot name. A size 1 cube uses
    /// the plain name in both Cube and Cube_Slot.
    /// </summary>
    public class _Cube {
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name {
            public readonly string size_1   = "Tile_Cube";
            public readonly string size_2   = "Tile_Cube_2x";
            public readonly string size_3   = "Tile_Cube_3x";
            public readonly string size_4   = "Tile_Cube_4x";
            /// <summary>
            /// Used only by Cube_Slot. Each name here is the matching plain name with a _Slot
            /// suffix, for example size_2 "Tile_Cube_2x" becomes "Tile_Cube_2x_Slot".
            /// </summary>
            public Slot slot = new Slot();
            public class Slot {
                public readonly string size_2   = "Tile_Cube_2x_Slot";
                public readonly string size_3   = "Tile_Cube_3x_Slot";
                public readonly string size_4   = "Tile_Cube_4x_Slot";
            }
        }
    }
/*============================================================================*/
    public bool Term_Cube(int Id)  {
        // An id is a cube when it falls within any one of the four per-size bounds. Each size has
        // its own white and black bound ids, so ids between two sizes' bounds belong to no cube
        // size.
        if (Term_Cube_Size_1(Id) || Term_Cube_Size_2(Id) ||
            Term_Cube_Size_3(Id) || Term_Cube_Size_4(Id))  return true;
        return false;
    }
    bool Term_Cube_Size_1(int Id)  {
        // Each size test passes that size's white id and black id to Inside_Equal as its bounds.
        // Cube and Cube_Slot pick the sprite size from these tests, in the order 1, 2, 3, 4.
        if (Id.Inside_Equal(_Tile.id.block.cube.size_1.white,
                            _Tile.id.block.cube.size_1.black))  return true;
        return false;
    }
    /// <summary>
    /// Same bound test as size 1, using the size_2 white and black ids.
    /// </summary>
    bool Term_Cube_Size_2(int Id)  {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_2.white,
                            _Tile.id.block.cube.size_2.black))  return true;
        return false;
    }
    /// <summary>
    /// Same bound test, using the size_3 white and black ids.
    /// </summary>
    bool Term_Cube_Size_3(int Id)  {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_3.white,
                            _Tile.id.block.cube.size_3.black))  return true;
        return false;
    }
    /// <summary>
    /// Same bound test, using the size_4 white and black ids.
    /// </summary>
    bool Term_Cube_Size_4(int Id)  {
        if (Id.Inside_Equal(_Tile.id.block.cube.size_4.white,
                            _Tile.id.block.cube.size_4.black))  return true;
        return false;
    }
    /// <summary>
    /// The colour tests cut across sizes. Each one matches a single shade at all four sizes, so
    /// Cube_Color can pick a colour without knowing the size. For example, size_3.white and
    /// size_1.white both return true here.
    /// </summary>
    bool Term_Cube_Color_White(int Id)       {
        if (   Id == _Tile.id.block.cube.size_1.white
            || Id == _Tile.id.block.cube.size_2.white
            || Id == _Tile.id.block.cube.size_3.white
            || Id == _Tile.id.block.cube.size_4.white)        return true;
        return false;
    }
    /// <summary>
    /// Matches the _2 shade of red at any size. The _2, _3 and _4 tests for each hue below all
    /// follow this same four-way exact comparison.
    /// </summary>
    bool Term_Cube_Color_Red_2(int Id)       {
        if (   Id == _Tile.id.block.cube.size_1.red._2
            || Id == _Tile.id.block.cube.size_2.red._2
            || Id == _Tile.id.block.cube.size_3.red._2
            || Id == _Tile.id.block.cube.size_4.red._2)        return true;
        return false;
    }
    /// <summary>
    /// Exact matches only, so an id sitting between two listed values never passes any colour test.
    /// </summary>
    bool Term_Cube_Color_Red_3(int Id)       {
        if (   Id == _Tile.id.block.cube.size_1.red._3
            || Id == _Tile.id.block.cube.size_2.red._3
            || Id == _Tile.id.block.cube.size_3.red._3
            || Id == _Tile.id.block.cube.size_4.red._3)        return true;
        return false;
    }
    bool Term_Cube_Color_Red_4(int Id)       {
        if (   Id == _Tile.id.block.cube.size_1.red._4
            || Id == _Tile.id.block.cube.size_2.red._4
            || Id == _Tile.id.block.cube.size_3.red._4
            || Id == _Tile.id.block.cube.size_4.red._4)        return true;
        return false;
    }
    bool Term_Cube_Color_Orange_A_2(int Id)  {
        if (   Id == _Tile.id.block.cube.size_1.orange_A._2
            || Id == _Tile.id.block.cube.size_2.orange_A._2
            || Id == _Tile.id.block.cube.size_3.orange_A._2
            || Id == _Tile.id.block.cube.size_4.orange_A._2)   return true;
        return false;
    }
    bool Term_Cube_Color_Orange_A_3(int Id)  {
        if (   Id == _Tile.id.block.cube.size_1.orange_A._3
            || Id == _Tile.id.block.cube.size_2.orange_A._3
            || Id == _Tile.id.block.cube.size_3.orange_A._3
            || Id == _Tile.id.block.cube.size_4.orange_A._3)   return true;
        return false;
    }
    bool Term_Cube_Color_Orange_A_4(int Id)  {
        if (   Id == _Tile.id.block.cube.size_1.orange_A._4
            || Id == _Tile.id.block.cube.size_2.orange_A._4
            || Id == _Tile.id.block.cube.size_3.orange_A._4
            || Id == _Tile.id.block.cube.size_4.orange_A._4)   return true;
        return false;
    }
    bool Term_Cube_Color_Orange_B_2(int Id)  {
        if (   Id == _Tile.id.block.cube.size_1.orange_B._2
            || Id == _Tile.id.block.cube.size_2.orange_B._2
            || Id == _Tile.id.block.cube.size_3.orange_B._2
            || Id == _Tile.id.block.cube.size_4.orange_B._2)   return true;
        return false;
    }
    bool Term_Cube_Color_Orange_B_3(int Id)  {
        if (   Id == _Tile.id.block.cube.size_1.orange_B._3
            || Id == _Tile.id.block.cube.size_2.orange_B._3
            || Id == _Tile.id.block.cube.size_3.orange_B._3
            || Id == _Tile.id.block.cube.size_4.orange_B._3)   return true;
        return false;
    }
    bool Term_Cube_Color_Orange_B_4(int Id)  {
        if (   Id == _Tile.id.block.cube.size_1.orange_B._4
            || Id == _Tile.id.block.cube.size_2.orange_B._4
            || Id == _Tile.id.block.cube.size_3.orange_B._4
            || Id == _Tile.id.block.cube.size_4.orange_B._4)   return true;
        return false;
    }
    bool Term_Cube_Color_Yellow_2(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.yellow._2
            || Id == _Tile.id.block.cube.size_2.yellow._2
            || Id == _Tile.id.block.cube.size_3.yellow._2
            || Id == _Tile.id.block.cube.size_4.yellow._2)     return true;
        return false;
    }
    bool Term_Cube_Color_Yellow_3(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.yellow._3
            || Id == _Tile.id.block.cube.size_2.yellow._3
            || Id == _Tile.id.block.cube.size_3.yellow._3
            || Id == _Tile.id.block.cube.size_4.yellow._3)     return true;
        return false;
    }
    bool Term_Cube_Color_Yellow_4(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.yellow._4
            || Id == _Tile.id.block.cube.size_2.yellow._4
            || Id == _Tile.id.block.cube.size_3.yellow._4
            || Id == _Tile.id.block.cube.size_4.yellow._4)     return true;
        return false;
    }
    bool Term_Cube_Color_Green_A_2(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.green_A._2
            || Id == _Tile.id.block.cube.size_2.green_A._2
            || Id == _Tile.id.block.cube.size_3.green_A._2
            || Id == _Tile.id.block.cube.size_4.green_A._2)    return true;
        return false;
    }
    bool Term_Cube_Color_Green_A_3(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.green_A._3
            || Id == _Tile.id.block.cube.size_2.green_A._3
            || Id == _Tile.id.block.cube.size_3.green_A._3
            || Id == _Tile.id.block.cube.size_4.green_A._3)    return true;
        return false;
    }
    bool Term_Cube_Color_Green_A_4(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.green_A._4
            || Id == _Tile.id.block.cube.size_2.green_A._4
            || Id == _Tile.id.block.cube.size_3.green_A._4
            || Id == _Tile.id.block.cube.size_4.green_A._4)    return true;
        return false;
    }
    bool Term_Cube_Color_Green_B_2(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.green_B._2
            || Id == _Tile.id.block.cube.size_2.green_B._2
            || Id == _Tile.id.block.cube.size_3.green_B._2
            || Id == _Tile.id.block.cube.size_4.green_B._2)    return true;
        return false;
    }
    bool Term_Cube_Color_Green_B_3(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.green_B._3
            || Id == _Tile.id.block.cube.size_2.green_B._3
            || Id == _Tile.id.block.cube.size_3.green_B._3
            || Id == _Tile.id.block.cube.size_4.green_B._3)    return true;
        return false;
    }
    bool Term_Cube_Color_Green_B_4(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.green_B._4
            || Id == _Tile.id.block.cube.size_2.green_B._4
            || Id == _Tile.id.block.cube.size_3.green_B._4
            || Id == _Tile.id.block.cube.size_4.green_B._4)    return true;
        return false;
    }
    /// <summary>
    /// The greenblue shades are tested like the others, but Cube_Color maps them one palette step
    /// lower: _2 gives _greenblue._1.
    /// </summary>
    bool Term_Cube_Color_Greenblue_2(int Id) {
        if (   Id == _Tile.id.block.cube.size_1.greenblue._2
            || Id == _Tile.id.block.cube.size_2.greenblue._2
            || Id == _Tile.id.block.cube.size_3.greenblue._2
            || Id == _Tile.id.block.cube.size_4.greenblue._2)  return true;
        return false;
    }
    bool Term_Cube_Color_Greenblue_3(int Id) {
        if (   Id == _Tile.id.block.cube.size_1.greenblue._3
            || Id == _Tile.id.block.cube.size_2.greenblue._3
            || Id == _Tile.id.block.cube.size_3.greenblue._3
            || Id == _Tile.id.block.cube.size_4.greenblue._3)  return true;
        return false;
    }
    bool Term_Cube_Color_Greenblue_4(int Id) {
        if (   Id == _Tile.id.block.cube.size_1.greenblue._4
            || Id == _Tile.id.block.cube.size_2.greenblue._4
            || Id == _Tile.id.block.cube.size_3.greenblue._4
            || Id == _Tile.id.block.cube.size_4.greenblue._4)  return true;
        return false;
    }
    bool Term_Cube_Color_Blue_A_2(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.blue_A._2
            || Id == _Tile.id.block.cube.size_2.blue_A._2
            || Id == _Tile.id.block.cube.size_3.blue_A._2
            || Id == _Tile.id.block.cube.size_4.blue_A._2)     return true;
        return false;
    }
    bool Term_Cube_Color_Blue_A_3(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.blue_A._3
            || Id == _Tile.id.block.cube.size_2.blue_A._3
            || Id == _Tile.id.block.cube.size_3.blue_A._3
            || Id == _Tile.id.block.cube.size_4.blue_A._3)     return true;
        return false;
    }
    bool Term_Cube_Color_Blue_A_4(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.blue_A._4
            || Id == _Tile.id.block.cube.size_2.blue_A._4
            || Id == _Tile.id.block.cube.size_3.blue_A._4
            || Id == _Tile.id.block.cube.size_4.blue_A._4)    return true;
        return false;
    }
    bool Term_Cube_Color_Blue_B_2(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.blue_B._2
            || Id == _Tile.id.block.cube.size_2.blue_B._2
            || Id == _Tile.id.block.cube.size_3.blue_B._2
            || Id == _Tile.id.block.cube.size_4.blue_B._2)     return true;
        return false;
    }
    bool Term_Cube_Color_Blue_B_3(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.blue_B._3
            || Id == _Tile.id.block.cube.size_2.blue_B._3
            || Id == _Tile.id.block.cube.size_3.blue_B._3
            || Id == _Tile.id.block.cube.size_4.blue_B._3)     return true;
        return false;
    }
    bool Term_Cube_Color_Blue_B_4(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.blue_B._4
            || Id == _Tile.id.block.cube.size_2.blue_B._4
            || Id == _Tile.id.block.cube.size_3.blue_B._4
            || Id == _Tile.id.block.cube.size_4.blue_B._4)    return true;
        return false;
    }
    /// <summary>
    /// Purple A and B each have three shades, and Cube_Color maps them to fractional palette steps
    /// rather than to _2, _3 and _4.
    /// </summary>
    bool Term_Cube_Color_Purple_A_2(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.purple_A._2
            || Id == _Tile.id.block.cube.size_2.purple_A._2
            || Id == _Tile.id.block.cube.size_3.purple_A._2
            || Id == _Tile.id.block.cube.size_4.purple_A._2)    return true;
        return false;
    }
    bool Term_Cube_Color_Purple_A_3(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.purple_A._3
            || Id == _Tile.id.block.cube.size_2.purple_A._3
            || Id == _Tile.id.block.cube.size_3.purple_A._3
            || Id == _Tile.id.block.cube.size_4.purple_A._3)    return true;
        return false;
    }
    bool Term_Cube_Color_Purple_A_4(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.purple_A._4
            || Id == _Tile.id.block.cube.size_2.purple_A._4
            || Id == _Tile.id.block.cube.size_3.purple_A._4
            || Id == _Tile.id.block.cube.size_4.purple_A._4)    return true;
        return false;
    }
    bool Term_Cube_Color_Purple_B_2(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.purple_B._2
            || Id == _Tile.id.block.cube.size_2.purple_B._2
            || Id == _Tile.id.block.cube.size_3.purple_B._2
            || Id == _Tile.id.block.cube.size_4.purple_B._2)    return true;
        return false;
    }
    bool Term_Cube_Color_Purple_B_3(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.purple_B._3
            || Id == _Tile.id.block.cube.size_2.purple_B._3
            || Id == _Tile.id.block.cube.size_3.purple_B._3
            || Id == _Tile.id.block.cube.size_4.purple_B._3)    return true;
        return false;
    }
    bool Term_Cube_Color_Purple_B_4(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.purple_B._4
            || Id == _Tile.id.block.cube.size_2.purple_B._4
            || Id == _Tile.id.block.cube.size_3.purple_B._4
            || Id == _Tile.id.block.cube.size_4.purple_B._4)    return true;
        return false;
    }
    /// <summary>
    /// Pink shades map to the lowest palette steps of any hue in Cube_Color. Pink A _2 gives
    /// _pink.a._0_25.
    /// </summary>
    bool Term_Cube_Color_Pink_A_2(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.pink_A._2
            || Id == _Tile.id.block.cube.size_2.pink_A._2
            || Id == _Tile.id.block.cube.size_3.pink_A._2
            || Id == _Tile.id.block.cube.size_4.pink_A._2)        return true;
        return false;
    }
    bool Term_Cube_Color_Pink_A_3(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.pink_A._3
            || Id == _Tile.id.block.cube.size_2.pink_A._3
            || Id == _Tile.id.block.cube.size_3.pink_A._3
            || Id == _Tile.id.block.cube.size_4.pink_A._3)       return true;
        return false;
    }
    bool Term_Cube_Color_Pink_A_4(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.pink_A._4
            || Id == _Tile.id.block.cube.size_2.pink_A._4
            || Id == _Tile.id.block.cube.size_3.pink_A._4
            || Id == _Tile.id.block.cube.size_4.pink_A._4)       return true;
        return false;
    }
    bool Term_Cube_Color_Pink_B_2(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.pink_B._2
            || Id == _Tile.id.block.cube.size_2.pink_B._2
            || Id == _Tile.id.block.cube.size_3.pink_B._2
            || Id == _Tile.id.block.cube.size_4.pink_B._2)       return true;
        return false;
    }
    bool Term_Cube_Color_Pink_B_3(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.pink_B._3
            || Id == _Tile.id.block.cube.size_2.pink_B._3
            || Id == _Tile.id.block.cube.size_3.pink_B._3
            || Id == _Tile.id.block.cube.size_4.pink_B._3)       return true;
        return false;
    }
    bool Term_Cube_Color_Pink_B_4(int Id)     {
        if (   Id == _Tile.id.block.cube.size_1.pink_B._4
            || Id == _Tile.id.block.cube.size_2.pink_B._4
            || Id == _Tile.id.block.cube.size_3.pink_B._4
            || Id == _Tile.id.block.cube.size_4.pink_B._4)       return true;
        return false;
    }
    bool Term_Cube_Color_Brown_A_2(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.brown_A._2
            || Id == _Tile.id.block.cube.size_2.brown_A._2
            || Id == _Tile.id.block.cube.size_3.brown_A._2
            || Id == _Tile.id.block.cube.size_4.brown_A._2)     return true;
        return false;
    }
    bool Term_Cube_Color_Brown_A_3(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.brown_A._3
            || Id == _Tile.id.block.cube.size_2.brown_A._3
            || Id == _Tile.id.block.cube.size_3.brown_A._3
            || Id == _Tile.id.block.cube.size_4.brown_A._3)    return true;
        return false;
    }
    bool Term_Cube_Color_Brown_A_4(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.brown_A._4
            || Id == _Tile.id.block.cube.size_2.brown_A._4
            || Id == _Tile.id.block.cube.size_3.brown_A._4
            || Id == _Tile.id.block.cube.size_4.brown_A._4)    return true;
        return false;
    }
    bool Term_Cube_Color_Brown_B_2(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.brown_B._2
            || Id == _Tile.id.block.cube.size_2.brown_B._2
            || Id == _Tile.id.block.cube.size_3.brown_B._2
            || Id == _Tile.id.block.cube.size_4.brown_B._2)    return true;
        return false;
    }
    bool Term_Cube_Color_Brown_B_3(int Id)    {
        if (   Id == _Tile.id.block.cube.size_1.brown_B._3
            || Id == _Tile.id.block.cube.size_2.brown_B._3
            || Id == _Tile.id.block.cube.size_3.brown_B._3
            || Id == _Tile.id.block.cube.size_4.brown_B._3)         return true;
        return false;
    }
    bool Term_Cube_Color_Brown_B_4(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.brown_B._4
            || Id == _Tile.id.block.cube.size_2.brown_B._4
            || Id == _Tile.id.block.cube.size_3.brown_B._4
            || Id == _Tile.id.block.cube.size_4.brown_B._4)        return true;
        return false;
    }
    /// <summary>
    /// Grey is tested by shade like the hues, but it is tinted from numbered grey levels: _2, _3
    /// and _4 give _grey._30, _50 and _70.
    /// </summary>
    bool Term_Cube_Color_Grey_2(int Id)            {
        if (   Id == _Tile.id.block.cube.size_1.grey._2
            || Id == _Tile.id.block.cube.size_2.grey._2
            || Id == _Tile.id.block.cube.size_3.grey._2
            || Id == _Tile.id.block.cube.size_4.grey._2)     return true;
        return false;
    }
    bool Term_Cube_Color_Grey_3(int Id)            {
        if (   Id == _Tile.id.block.cube.size_1.grey._3
            || Id == _Tile.id.block.cube.size_2.grey._3
            || Id == _Tile.id.block.cube.size_3.grey._3
            || Id == _Tile.id.block.cube.size_4.grey._3)      return true;
        return false;
    }
    bool Term_Cube_Color_Grey_4(int Id)           {
        if (   Id == _Tile.id.block.cube.size_1.grey._4
            || Id == _Tile.id.block.cube.size_2.grey._4
            || Id == _Tile.id.block.cube.size_3.grey._4
            || Id == _Tile.id.block.cube.size_4.grey._4)       return true;
        return false;
    }
    /// <summary>
    /// Black has one id per size and no shades. It is also the upper bound of each Term_Cube_Size
    /// range, so it shares its value with the bound used there.
    /// </summary>
    bool Term_Cube_Color_Black(int Id)   {
        if (   Id == _Tile.id.block.cube.size_1.black
            || Id == _Tile.id.block.cube.size_2.black
            || Id == _Tile.id.block.cube.size_3.black
            || Id == _Tile.id.block.cube.size_4.black)         return true;
        return false;
    }
/*============================================================================*/
    void Cube(int Id)  {
        // Only reached from _Set after Term_Cube has passed, so one size branch always matches.
        // The size tests run from smallest to largest and the first match sets the name.
        if (Term_Cube_Size_1(Id))       
            { ts._Set_Sprite_Name(_cube.sprite_Name.size_1); }
        else if (Term_Cube_Size_2(Id))  
            { ts._Set_Sprite_Name(_cube.sprite_Name.size_2); }
        else if (Term_Cube_Size_3(Id))  
            { ts._Set_Sprite_Name(_cube.sprite_Name.size_3); }
        else if (Term_Cube_Size_4(Id))  
            { ts._Set_Sprite_Name(_cube.sprite_Name.size_4); }

        // The refresh comes after the name change so that the new size's sprite is loaded. The
        // tint is applied only after that.
        ts._Sprite_Refresh();
        // The colour depends only on the shade, so the same shade looks alike across all four
        // sizes.
        Cube_Color(Id);
    }
/*============================================================================*/
    public void Cube_Slot(int Id)  {
        // This path is for callers without a grid. For sizes 2 to 4 it uses the _Slot names, so a
        // size_3 id gets "Tile_Cube_3x_Slot" here but "Tile_Cube_3x" from Cube. If the id is not a
        // cube at all, the name is left unchanged, but the sprite is still refreshed and
        // Cube_Color is still run.
        if (Term_Cube_Size_1(Id))       { ts._Set_Sprite_Name(_cube.sprite_Name.size_1); }
        else if (Term_Cube_Size_2(Id))  { ts._Set_Sprite_Name(_cube.sprite_Name.slot.size_2); }
        else if (Term_Cube_Size_3(Id))  { ts._Set_Sprite_Name(_cube.sprite_Name.slot.size_3); }
        else if (Term_Cube_Size_4(Id))  { ts._Set_Sprite_Name(_cube.sprite_Name.slot.size_4); }

        // This follows the same name, refresh, tint order as Cube.
        ts._Sprite_Refresh();
        Cube_Color(Id);
    }
    /// <summary>
    /// Cubes get the one-colour _Sprite_Color overload, while blocks and platforms use two colours.
    /// </summary>
    void Cube_Color(int Id)   {
        // The tests run top to bottom and the first one that matches sets the colour. Palette
        // steps are not uniform across hues. Red _3 uses _Palette.red, blue A _4 uses
        // _blue.a._3_25, and grey _2 uses _grey._30. An id that matches no colour test gets no
        // tint call and keeps its previous colour.
        if (Term_Cube_Color_White(Id))            { ts._Sprite_Color(_Palette.white); }
        else if (Term_Cube_Color_Red_2(Id))       { ts._Sprite_Color(_Palette._red._2); }
        else if (Term_Cube_Color_Red_3(Id))       { ts._Sprite_Color(_Palette.red); }
        else if (Term_Cube_Color_Red_4(Id))       { ts._Sprite_Color(_Palette._red._4); }
        else if (Term_Cube_Color_Orange_A_2(Id))   { ts._Sprite_Color(_Palette._orange.a._1_75); }
        else if (Term_Cube_Color_Orange_A_3(Id))   { ts._Sprite_Color(_Palette._orange.a._2_75); }
        else if (Term_Cube_Color_Orange_A_4(Id))   { ts._Sprite_Color(_Palette._orange.a._3_75); }
        else if (Term_Cube_Color_Orange_B_2(Id))  { ts._Sprite_Color(_Palette._orange.b._2); }
        else if (Term_Cube_Color_Orange_B_3(Id))  { ts._Sprite_Color(_Palette._orange.b._3); }
        else if (Term_Cube_Color_Orange_B_4(Id))  { ts._Sprite_Color(_Palette._orange.b._4); }
        else if (Term_Cube_Color_Yellow_2(Id))       { ts._Sprite_Color(_Palette._yellow._2); }
        else if (Term_Cube_Color_Yellow_3(Id))       { ts._Sprite_Color(_Palette._yellow._3); }
        else if (Term_Cube_Color_Yellow_4(Id))       { ts._Sprite_Color(_Palette._yellow._4); }
        else if (Term_Cube_Color_Green_A_2(Id))     { ts._Sprite_Color(_Palette._green.a._2); }
        else if (Term_Cube_Color_Green_A_3(Id))     { ts._Sprite_Color(_Palette._green.a._3); }
        else if (Term_Cube_Color_Green_A_4(Id))     { ts._Sprite_Color(_Palette._green.a._4); }
        else if (Term_Cube_Color_Green_B_2(Id))    { ts._Sprite_Color(_Palette._green.b._2); }
        else if (Term_Cube_Color_Green_B_3(Id))    { ts._Sprite_Color(_Palette._green.b._3); }
        else if (Term_Cube_Color_Green_B_4(Id))    { ts._Sprite_Color(_Palette._green.b._4); }
        else if (Term_Cube_Color_Greenblue_2(Id))  { ts._Sprite_Color(_Palette._greenblue._1); }
        else if (Term_Cube_Color_Greenblue_3(Id))  { ts._Sprite_Color(_Palette._greenblue._2); }
        else if (Term_Cube_Color_Greenblue_4(Id))  { ts._Sprite_Color(_Palette._greenblue._3); }
        else if (Term_Cube_Color_Blue_A_2(Id))      { ts._Sprite_Color(_Palette._blue.a._1); }
        else if (Term_Cube_Color_Blue_A_3(Id))      { ts._Sprite_Color(_Palette._blue.a._2); }
        else if (Term_Cube_Color_Blue_A_4(Id))      { ts._Sprite_Color(_Palette._blue.a._3_25); }
        else if (Term_Cube_Color_Blue_B_2(Id))     { ts._Sprite_Color(_Palette._blue.b._1_5); }
        else if (Term_Cube_Color_Blue_B_3(Id))     { ts._Sprite_Color(_Palette._blue.b._2_5); }
        else if (Term_Cube_Color_Blue_B_4(Id))     { ts._Sprite_Color(_Palette._blue.b._3_5); }
        else if (Term_Cube_Color_Purple_A_2(Id)) { ts._Sprite_Color(_Palette._purple.a._0_75); }
        else if (Term_Cube_Color_Purple_A_3(Id)) { ts._Sprite_Color(_Palette._purple.a._1_75); }
        else if (Term_Cube_Color_Purple_A_4(Id)) { ts._Sprite_Color(_Palette._purple.a._2_5); }
        else if (Term_Cube_Color_Purple_B_2(Id)) { ts._Sprite_Color(_Palette._purple.b._0_75); }
        else if (Term_Cube_Color_Purple_B_3(Id)) { ts._Sprite_Color(_Palette._purple.b._1_75); }
        else if (Term_Cube_Color_Purple_B_4(Id)) { ts._Sprite_Color(_Palette._purple.b._2_75); }
        else if (Term_Cube_Color_Pink_A_2(Id))     { ts._Sprite_Color(_Palette._pink.a._0_25); }
        else if (Term_Cube_Color_Pink_A_3(Id))     { ts._Sprite_Color(_Palette._pink.a._1_25); }
        else if (Term_Cube_Color_Pink_A_4(Id))     { ts._Sprite_Color(_Palette._pink.a._2_25); }
        else if (Term_Cube_Color_Pink_B_2(Id))    { ts._Sprite_Color(_Palette._pink.b._0_25); }
        else if (Term_Cube_Color_Pink_B_3(Id))    { ts._Sprite_Color(_Palette._pink.b._1_25); }
        else if (Term_Cube_Color_Pink_B_4(Id))    { ts._Sprite_Color(_Palette._pink.b._2_25); }
        else if (Term_Cube_Color_Brown_A_2(Id)) { ts._Sprite_Color(_Palette._brown.a._2); }
        else if (Term_Cube_Color_Brown_A_3(Id)) { ts._Sprite_Color(_Palette._brown.a._3); }
        else if (Term_Cube_Color_Brown_A_4(Id)) { ts._Sprite_Color(_Palette._brown.a._4); }
        else if (Term_Cube_Color_Brown_B_2(Id)) { ts._Sprite_Color(_Palette._brown.b._2); }
        else if (Term_Cube_Color_Brown_B_3(Id)) { ts._Sprite_Color(_Palette._brown.b._3); }
        else if (Term_Cube_Color_Brown_B_4(Id)) { ts._Sprite_Color(_Palette._brown.b._4); }
        else if (Term_Cube_Color_Grey_2(Id))         { ts._Sprite_Color(_Palette._grey._30); }
        else if (Term_Cube_Color_Grey_3(Id))         { ts._Sprite_Color(_Palette._grey._50); }
        else if (Term_Cube_Color_Grey_4(Id))         { ts._Sprite_Color(_Palette._grey._70); }
        else if (Term_Cube_Color_Black(Id))          { ts._Sprite_Color(_Palette._grey._85); }
    }
/*============================================================================*/
}
