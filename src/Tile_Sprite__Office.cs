/*
 * Builds the sprite names and colours for office tiles, working only through the shared
 * Tile_Sprite__Manager in ts and its temp state. _Set tests the id against the Term_ predicates in
 * turn and hands it to the first builder that claims it; unclaimed ids refresh with 0. Builders
 * that receive the tile grid first size the neighbour slots (Same_Container, Same_Slot_*) and fill
 * them with a Check_Same_* pass. They then reset the layers, append name suffixes, refresh the
 * sprites and only after that colour them. The _Slot variants take only an id, skip the neighbour
 * check and go straight to the same builder.
 */
using UnityEngine;

public class Tile_Sprite__Office : MyBehaviour
{
    /// <summary>
    /// Used here only for the world-bounds test before the water bucket reads the tile at Y - 1.
    /// </summary>
    public Manager mag;


    /// <summary>
    /// Holds the temp arrays (is_Same, sprite_Names, sprites) that every builder here writes. Each
    /// build therefore has to run from start to finish before the next one starts.
    /// </summary>
    public Tile_Sprite__Manager ts;

    
    /// <summary>
    /// Each holder below supplies only a base sprite name, which the builders extend with
    /// direction, facing and colour suffixes.
    /// </summary>
    public _Water_Bucket _water_Bucket = new _Water_Bucket();
    
    public _Chair _chair = new _Chair();
    
    public _Whiteboard _whiteboard = new _Whiteboard();
    
    public _Light_Tube _light_Tube = new _Light_Tube();

    public _Blinds _blinds = new _Blinds();


    /// <summary>
    /// The first matching predicate wins. Chair is the only builder called with just the id.
    /// </summary>
    public void _Set( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id ) {
        if( Term_Water_Bucket( Id ) ) { Water_Bucket( Tiles, Depth, X, Y, I, J, Id ); }
        
        else if( Term_Chair( Id ) ) { Chair( Id ); }
        
        else if( Term_Whiteboard( Id ) ) { Whiteboard( Tiles, Depth, X, Y, I, J, Id ); }
        
        else if( Term_Light_Tube( Id ) ) { Light_Tube( Tiles, Depth, X, Y, I, J, Id ); }
        
        else if( Term_Blinds_Close( Id ) ) { Blinds_Close( Tiles, Depth, X, Y, I, J, Id ); }
        else if( Term_Blinds_Open( Id ) ) { Blinds_Open( Tiles, Depth, X, Y, I, J, Id ); }
        
        else { ts._Sprite_Refresh( 0 ); }
    }
    
    
    bool Term_Water_Bucket( int Id ) {
        if( Id == _Tile.id.office.water_Bucket ) { return true; }
        
        return false;
    }

    void Water_Bucket( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id ) {
        ts._Set_Sprite_Name( _water_Bucket.sprite_Name );

        // Two vertical slots. The bottom flag later decides between the Down and Up suffix.
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        
        // The row at Y - 1 is the one the code treats as the bottom neighbour. Inside_World_Y
        // guards the index, so a bucket on that edge never reads outside Tiles.
        var a = Y - 1;
        if( mag.tile.Inside_World_Y( a ) && Tiles[ X, a, Depth ].id == _Tile.id.office.water_Cooler.white ) { Active( ref ts.temp.is_Same[ ts.temp.y_Bottom ] ); }
        
        // Example: a bucket above a white water cooler has its bottom flag set and gets str_Down.
        // With no cooler there and the flag unset, it gets str_Up.
        if( ts.temp.is_Same[ ts.temp.y_Bottom ] ) { ts._String_Add( str_Down ); } else { ts._String_Add( str_Up ); }
        
        ts._Sprite_Refresh();
    }
    
    
    /// <summary>
    /// True for any of the 21 chair ids: seven colours, each in a right, left and front facing.
    /// </summary>
    public bool Term_Chair( int Id ) {
        if( Term_Chair_Right( Id ) || Term_Chair_Left( Id ) || Term_Chair_Front( Id ) ) { return true; }
        
        return false;
    }
    
    bool Term_Chair_Right( int Id )
    {
        if( Id == _Tile.id.office.chair.grey.right ||
            Id == _Tile.id.office.chair.red.right ||
            Id == _Tile.id.office.chair.orange_B.right ||
            Id == _Tile.id.office.chair.green_A.right ||
            Id == _Tile.id.office.chair.blue_B.right ||
            Id == _Tile.id.office.chair.purple_B.right ||
            Id == _Tile.id.office.chair.pink_B.right ) { return true; }
        
        return false;
    }
    
    /// <summary>
    /// Left-facing ids are looked up under _Tile.id.office.hide, unlike the right and front ids,
    /// which sit under office.chair.
    /// </summary>
    bool Term_Chair_Left( int Id )
    {
        if( Id == _Tile.id.office.hide.chair.grey.left ||
            Id == _Tile.id.office.hide.chair.red.left ||
            Id == _Tile.id.office.hide.chair.orange_B.left ||
            Id == _Tile.id.office.hide.chair.green_A.left ||
            Id == _Tile.id.office.hide.chair.blue_B.left ||
            Id == _Tile.id.office.hide.chair.purple_B.left ||
            Id == _Tile.id.office.hide.chair.pink_B.left ) { return true; }
        
        return false;
    }
    
    bool Term_Chair_Front( int Id )
    {
        if( Id == _Tile.id.office.chair.grey.front ||
            Id == _Tile.id.office.chair.red.front ||
            Id == _Tile.id.office.chair.orange_B.front ||
            Id == _Tile.id.office.chair.green_A.front ||
            Id == _Tile.id.office.chair.blue_B.front ||
            Id == _Tile.id.office.chair.purple_B.front ||
            Id == _Tile.id.office.chair.pink_B.front ) { return true; }
        
        return false;
    }
    
    /// <summary>
    /// Each colour test matches the same three facings (right, hide left, front), so Chair can pick
    /// a colour without knowing the facing.
    /// </summary>
    public bool Term_Chair_Color_Grey( int Id )
    {
        if( Id == _Tile.id.office.chair.grey.right ||
            Id == _Tile.id.office.hide.chair.grey.left ||
            Id == _Tile.id.office.chair.grey.front ) { return true; }
        
        return false;
    }
    
    public bool Term_Chair_Color_Red( int Id )
    {
        if( Id == _Tile.id.office.chair.red.right ||
            Id == _Tile.id.office.hide.chair.red.left ||
            Id == _Tile.id.office.chair.red.front ) { return true; }
        
        return false;
    }
    
    public bool Term_Chair_Color_Orange_B( int Id )
    {
        if( Id == _Tile.id.office.chair.orange_B.right ||
            Id == _Tile.id.office.hide.chair.orange_B.left ||
            Id == _Tile.id.office.chair.orange_B.front ) { return true; }
        
        return false;
    }
    
    public bool Term_Chair_Color_Green_A( int Id )
    {
        if( Id == _Tile.id.office.chair.green_A.right ||
            Id == _Tile.id.office.hide.chair.green_A.left ||
            Id == _Tile.id.office.chair.green_A.front ) { return true; }
        
        return false;
    }
    
    public bool Term_Chair_Color_Blue_B( int Id )
    {
        if( Id == _Tile.id.office.chair.blue_B.right ||
            Id == _Tile.id.office.hide.chair.blue_B.left ||
            Id == _Tile.id.office.chair.blue_B.front ) { return true; }
        
        return false;
    }
    
    public bool Term_Chair_Color_Purple_B( int Id )
    {
        if( Id == _Tile.id.office.chair.purple_B.right ||
            Id == _Tile.id.office.hide.chair.purple_B.left ||
            Id == _Tile.id.office.chair.purple_B.front ) { return true; }
        
        return false;
    }
    
    public bool Term_Chair_Color_Pink_B( int Id )
    {
        if( Id == _Tile.id.office.chair.pink_B.right ||
            Id == _Tile.id.office.hide.chair.pink_B.left ||
            Id == _Tile.id.office.chair.pink_B.front ) { return true; }
        
        return false;
    }
    
    /// <summary>
    /// Builds three stacked layers from the id alone, with no neighbour check.
    /// </summary>
    public void Chair( int Id )
    {
        // Layers 0 to 2 each start from _chair.sprite_Name.
        ts.Tile_Reset_Multi( Id, 3, _chair.sprite_Name, false );

        // _String_Add_Array appends one facing suffix to every layer name before the per-layer
        // parts below are added.
        if( Term_Chair_Right( Id ) ) { ts._String_Add_Array( str_Right ); }
        
        else if( Term_Chair_Left( Id ) ) { ts._String_Add_Array( str_Right ); }
        
        else if( Term_Chair_Front( Id ) ) { ts._String_Add_Array( str_Front ); }

        // The per-layer parts come after the facing. Layer 0 ends in str_Back, layer 1 in
        // str_Front + str_Back and layer 2 in str_Front + str_Front. So a front-facing chair's
        // layer 1 name gets str_Front, str_Front, str_Back in turn.
        String_Add( ref ts.temp.sprite_Names[0], str_Back );
        String_Add( ref ts.temp.sprite_Names[1], str_Front + str_Back );
        String_Add( ref ts.temp.sprite_Names[2], str_Front + str_Front );
        // Names must be complete before this refresh; all colouring comes after it.
        ts._Sprites_Refresh();
        
        // The single-colour call runs first. The colour pair chosen below is then applied to layer
        // a, which is 1.
        ts._Sprite_Color( _Palette._grey._85 );
        {
            var a = 1;
            
            // Grey chairs use grey 55 and grey 45. Each other colour passes two shades from its
            // own palette entry. An id matching no colour keeps only the grey 85 call.
            if( Term_Chair_Color_Grey( Id ) ) { ts._Sprite_Color( _Palette._grey._55, _Palette._grey._45, a ); }
            
            else if( Term_Chair_Color_Red( Id ) ) { ts._Sprite_Color( _Palette._red._2_5, _Palette._red._2, a ); }
            
            else if( Term_Chair_Color_Orange_B( Id ) ) { ts._Sprite_Color( _Palette._orange.b._2_75, _Palette._orange.b._2, a ); }
            
            else if( Term_Chair_Color_Green_A( Id ) ) { ts._Sprite_Color( _Palette._green.a._2_75, _Palette._green.a._2, a ); }
            
            else if( Term_Chair_Color_Blue_B( Id ) ) { ts._Sprite_Color( _Palette._blue.b._2, _Palette._blue.b._1_25, a ); }
            
            else if( Term_Chair_Color_Purple_B( Id ) ) { ts._Sprite_Color( _Palette._purple.b._1_75, _Palette._purple.b._1, a ); }
            
            else if( Term_Chair_Color_Pink_B( Id ) ) { ts._Sprite_Color( _Palette._pink.b._1_75, _Palette._pink.b._1, a ); }
        }
    }
    
    
    public bool Term_Whiteboard( int Id ) {
        if( Id == _Tile.id.office.whiteboard ) { return true; }
        
        return false;
    }
    
    void Whiteboard( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id )
    {
        // Check_Same_Omni fills the four slots in every direction before name.Omni turns them into
        // the suffix, so this order must stay.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        ts.Check_Same_Omni( Tiles, Depth, X, Y, I, J, Id );
        
        ts._Set_Sprite_Name( _whiteboard.sprite_Name );
        ts.name.Omni();
        ts._Sprite_Refresh();
    }
    
    
    /// <summary>
    /// Matches by a range test between the white and yellow ids via Inside_Equal, not by equality,
    /// so the result depends on how those ids are numbered.
    /// </summary>
    public bool Term_Light_Tube( int Id )
    {
        if( MyExtension.Inside_Equal( Id, _Tile.id.office.light_Tube.white, _Tile.id.office.light_Tube.yellow ) ) { return true; }
        
        return false;
    }
    
    public void Light_Tube( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id )
    {
        ts.Same_Container( 2 );
        ts.Same_Slot_Horizontal();
        ts.Check_Same_Horizontal( Tiles, Depth, X, Y, I, J, Id );
        
        // The step is this tile's own toggle.state, so a tube whose state equals off is drawn with
        // the unlit name and colours.
        Light_Tube_Set( Id, Tiles[X, Y, Depth].toggle.state );
    }
    
    /// <summary>
    /// No grid and no neighbour check. Step takes its default of 1.
    /// </summary>
    public void Light_Tube_Slot( int Id )
    {
        ts.Same_Container( 2 );
        ts.Same_Slot_Horizontal();
        
        Light_Tube_Set( Id );
    }
    
    /// <summary>
    /// Two layers built from _light_Tube.sprite_Name, with true as the last argument, unlike the
    /// chair and blinds builders.
    /// </summary>
    void Light_Tube_Set( int Id, int Step = 1 )
    {
        ts.Tile_Reset_Multi( Id, 2, _light_Tube.sprite_Name, true );

        {
            var a = 1;
            // When Step equals off, layer 1 gets the white suffix for both tube colours. Otherwise
            // the suffix follows the id.
            if( Step == off ) { ts._String_Add( str_White, a ); }
            else if( Id == _Tile.id.office.light_Tube.white ) { ts._String_Add( str_White, a ); }
            else if( Id == _Tile.id.office.light_Tube.yellow ) { ts._String_Add( str_Yellow, a ); }
        }
        
        // Horizontal direction suffixes come from the two slots that Light_Tube fills with
        // Check_Same_Horizontal.
        ts.name.Direction_Horizontal_Array();
        ts._Sprites_Refresh();
        
        {
            var a = 0;
            // Off gives layer 0 grey 60 and layer 1 grey 15. Any other step gives grey 50 and
            // white.
            if( Step == off ) { ts._Sprite_Color( _Palette._grey._60, a ); }
            else { ts._Sprite_Color( _Palette._grey._50, a ); }
        }

        {
            var a = 1;
            if( Step == off ) { ts._Sprite_Color( _Palette._grey._15, a ); }
            else { ts._Sprite_Color( _Palette.white, a ); }
        }
    }
    
    /// <summary>
    /// Each of the 17 blind colours has a close id and an open id. The first matching test picks a
    /// colour pair. An id matching none leaves the layer colours as they were.
    /// </summary>
    void Term_Blinds_Color( int Id, int Depth_1, int Depth_2 ) {
        if( Term_Blinds_Color_White( Id ) ) { Term_Blinds_Color_Set( _Palette._grey._30, _Palette.white, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Grey( Id ) ) { Term_Blinds_Color_Set( _Palette._grey._50, _Palette._grey._25, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Brown_B_Light( Id ) ) { Term_Blinds_Color_Set( _Palette._brown.b._2, _Palette._brown.b._1, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Brown_B_Middle( Id ) ) { Term_Blinds_Color_Set( _Palette._brown.b._2_75, _Palette._brown.b._1_75, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Brown_B_Dark( Id ) ) { Term_Blinds_Color_Set( _Palette._brown.b._3_75, _Palette._brown.b._2_75, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Red( Id ) ) { Term_Blinds_Color_Set( _Palette._red._2_5, _Palette._red._2, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Orange_A( Id ) ) { Term_Blinds_Color_Set( _Palette._orange.a._2_75, _Palette._orange.a._2, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Orange_B( Id ) ) { Term_Blinds_Color_Set( _Palette._orange.b._3, _Palette._orange.b._2, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Yellow( Id ) ) { Term_Blinds_Color_Set( _Palette._yellow._3, _Palette._yellow._0_5, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Green_A( Id ) ) { Term_Blinds_Color_Set( _Palette._green.a._3, _Palette._green.a._2, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Green_B( Id ) ) { Term_Blinds_Color_Set( _Palette._green.b._2_75, _Palette._green.b._2_25, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Greenblue( Id ) ) { Term_Blinds_Color_Set( _Palette._greenblue._2, _Palette._greenblue._1_5, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Blue_A( Id ) ) { Term_Blinds_Color_Set( _Palette._blue.a._1_5, _Palette._blue.a._1, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Blue_B( Id ) ) { Term_Blinds_Color_Set( _Palette._blue.b._2, _Palette._blue.b._1_25, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Purple_A( Id ) ) { Term_Blinds_Color_Set( _Palette._purple.a._1_25, _Palette._purple.a._0_75, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Pink_A( Id ) ) { Term_Blinds_Color_Set( _Palette._pink.a._1_75, _Palette._pink.a._1, Depth_1, Depth_2 ); }
        else if( Term_Blinds_Color_Black( Id ) ) { Term_Blinds_Color_Set( _Palette._grey._85, _Palette._grey._75, Depth_1, Depth_2 ); }
    }

    /// <summary>
    /// Color_1 goes to the ts.temp.sprites layer at Depth_1 and Color_2 to the one at Depth_2, so
    /// the caller decides which layer gets which shade.
    /// </summary>
    void Term_Blinds_Color_Set( Color Color_1, Color Color_2, int Depth_1, int Depth_2 ) {
        Sprite_Color( ref ts.temp.sprites[ Depth_1 ], Color_1 );
        Sprite_Color( ref ts.temp.sprites[ Depth_2 ], Color_2 );
    }

    bool Term_Blinds_Color_White( int Id ) {
        if( Id == _Tile.id.office.blinds.white.close || Id == _Tile.id.office.blinds.white.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Grey( int Id ) {
        if( Id == _Tile.id.office.blinds.grey.close || Id == _Tile.id.office.blinds.grey.open ) { return true; }
        
        return false;
    }

    bool Term_Blinds_Color_Brown_B_Light( int Id ) {
        if( Id == _Tile.id.office.blinds.brown_B_Light.close || Id == _Tile.id.office.blinds.brown_B_Light.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Brown_B_Middle( int Id ) {
        if( Id == _Tile.id.office.blinds.brown_B_Middle.close || Id == _Tile.id.office.blinds.brown_B_Middle.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Brown_B_Dark( int Id ) {
        if( Id == _Tile.id.office.blinds.brown_B_Dark.close || Id == _Tile.id.office.blinds.brown_B_Dark.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Red( int Id ) {
        if( Id == _Tile.id.office.blinds.red.close || Id == _Tile.id.office.blinds.red.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Orange_A( int Id ) {
        if( Id == _Tile.id.office.blinds.orange_A.close || Id == _Tile.id.office.blinds.orange_A.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Orange_B( int Id ) {
        if( Id == _Tile.id.office.blinds.orange_B.close || Id == _Tile.id.office.blinds.orange_B.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Yellow( int Id ) {
        if( Id == _Tile.id.office.blinds.yellow.close || Id == _Tile.id.office.blinds.yellow.open ) { return true; }
        
        return false;
    }

    bool Term_Blinds_Color_Green_A( int Id ) {
        if( Id == _Tile.id.office.blinds.green_A.close || Id == _Tile.id.office.blinds.green_A.open ) { return true; }
        
        return false;
    }

    bool Term_Blinds_Color_Green_B( int Id ) {
        if( Id == _Tile.id.office.blinds.green_B.close || Id == _Tile.id.office.blinds.green_B.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Greenblue( int Id ) {
        if( Id == _Tile.id.office.blinds.greenblue.close || Id == _Tile.id.office.blinds.greenblue.open ) { return true; }
        
        return false;
    }

    bool Term_Blinds_Color_Blue_A( int Id ) {
        if( Id == _Tile.id.office.blinds.blue_A.close || Id == _Tile.id.office.blinds.blue_A.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Blue_B( int Id ) {
        if( Id == _Tile.id.office.blinds.blue_B.close || Id == _Tile.id.office.blinds.blue_B.open ) { return true; }
        
        return false;
    }

    bool Term_Blinds_Color_Purple_A( int Id ) {
        if( Id == _Tile.id.office.blinds.purple_A.close || Id == _Tile.id.office.blinds.purple_A.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Pink_A( int Id ) {
        if( Id == _Tile.id.office.blinds.pink_A.close || Id == _Tile.id.office.blinds.pink_A.open ) { return true; }
        
        return false;
    }
    
    bool Term_Blinds_Color_Black( int Id ) {
        if( Id == _Tile.id.office.blinds.black.close || Id == _Tile.id.office.blinds.black.open ) { return true; }
        
        return false;
    }
    
    
    /// <summary>
    /// True for the closed id of each of the 17 colours.
    /// </summary>
    public bool Term_Blinds_Close( int Id ) {
        if( Id == _Tile.id.office.blinds.white.close
            || Id == _Tile.id.office.blinds.grey.close
            || Id == _Tile.id.office.blinds.brown_B_Light.close
            || Id == _Tile.id.office.blinds.brown_B_Middle.close
            || Id == _Tile.id.office.blinds.brown_B_Dark.close
            || Id == _Tile.id.office.blinds.red.close
            || Id == _Tile.id.office.blinds.orange_A.close
            || Id == _Tile.id.office.blinds.orange_B.close
            || Id == _Tile.id.office.blinds.yellow.close
            || Id == _Tile.id.office.blinds.green_A.close
            || Id == _Tile.id.office.blinds.green_B.close
            || Id == _Tile.id.office.blinds.greenblue.close
            || Id == _Tile.id.office.blinds.blue_A.close
            || Id == _Tile.id.office.blinds.blue_B.close
            || Id == _Tile.id.office.blinds.purple_A.close
            || Id == _Tile.id.office.blinds.pink_A.close
            || Id == _Tile.id.office.blinds.black.close ) { return true; }
        
        return false;
    }
    
    void Blinds_Close( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id )
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        // Check_Same_Omni fills the slots that Blinds_Close_Set reads for the top flag and the
        // direction suffixes.
        ts.Check_Same_Omni( Tiles, Depth, X, Y, I, J, Id );

        Blinds_Close_Set( Id );
    }

    /// <summary>
    /// Same as Blinds_Close but without the Check_Same_Omni pass, so naming uses the slot flags as
    /// the container and slot setup leave them.
    /// </summary>
    public void Blinds_Close_Slot( int Id )
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        
        Blinds_Close_Set( Id );
    }
    
    /// <summary>
    /// Both blind builders share the same order: two layers, Sprite_Multi_Depth(2), names, refresh,
    /// then colour.
    /// </summary>
    void Blinds_Close_Set( int Id )
    {
        ts.Tile_Reset_Multi( Id, 2, _blinds.sprite_Name.close, false );
        
        ts.Sprite_Multi_Depth(2);
        
        // Example: a closed blind whose top slot is flagged as the same gets str_Bottom on layer
        // 0. One whose top slot is not flagged gets str_Top.
        if( !ts.temp.is_Same[ ts.temp.y_Top ] ) { String_Add( ref ts.temp.sprite_Names[0], str_Top ); } else { String_Add( ref ts.temp.sprite_Names[0], str_Bottom ); }
        
        // Layer 1 gets the horizontal suffix first and then the vertical one, and that order fixes
        // its final name.
        ts.name.Direction_Horizontal( ref ts.temp.sprite_Names[1] );
        ts.name.Direction_Vertical( ref ts.temp.sprite_Names[1] );
        ts._Sprites_Refresh();
        
        // Close passes 0, 1 and Blinds_Open passes 1, 0, so the colour pair swaps layers. Example
        // for white: closed gives layer 0 grey 30 and layer 1 white, while open gives layer 1 grey
        // 30 and layer 0 white.
        Term_Blinds_Color( Id, 0, 1 );
    }


    /// <summary>
    /// True for the open id of each of the 17 colours.
    /// </summary>
    public bool Term_Blinds_Open( int Id ) {
        if( Id == _Tile.id.office.blinds.white.open
            || Id == _Tile.id.office.blinds.grey.open 
            || Id == _Tile.id.office.blinds.brown_B_Light.open
            || Id == _Tile.id.office.blinds.brown_B_Middle.open
            || Id == _Tile.id.office.blinds.brown_B_Dark.open
            || Id == _Tile.id.office.blinds.red.open
            || Id == _Tile.id.office.blinds.orange_A.open
            || Id == _Tile.id.office.blinds.orange_B.open
            || Id == _Tile.id.office.blinds.yellow.open
            || Id == _Tile.id.office.blinds.green_A.open
            || Id == _Tile.id.office.blinds.green_B.open
            || Id == _Tile.id.office.blinds.greenblue.open
            || Id == _Tile.id.office.blinds.blue_A.open
            || Id == _Tile.id.office.blinds.blue_B.open
            || Id == _Tile.id.office.blinds.purple_A.open
            || Id == _Tile.id.office.blinds.pink_A.open
            || Id == _Tile.id.office.blinds.black.open ) { return true; }
        
        return false;
    }
    
    void Blinds_Open( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id )
    {
        // Same neighbour steps as Blinds_Close; the two differ only in the builder they call.
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        ts.Check_Same_Omni( Tiles, Depth, X, Y, I, J, Id );
        
        Blinds_Open_Set( Id );
    }

    /// <summary>
    /// Open counterpart of Blinds_Close_Slot, with no neighbour check.
    /// </summary>
    public void Blinds_Open_Slot( int Id )
    {
        ts.Same_Container(4);
        ts.Same_Slot_Omni();
        
        Blinds_Open_Set( Id );
    }
    
    void Blinds_Open_Set( int Id )
    {
        ts.Tile_Reset_Multi( Id, 2, _blinds.sprite_Name.open, false );
        
        ts.Sprite_Multi_Depth(2);
        
        // Open blinds put both direction suffixes on layer 0 and only the vertical one on layer 1.
        // The closed layout instead gives layer 0 top or bottom and layer 1 both directions.
        ts.name.Direction_Horizontal( ref ts.temp.sprite_Names[0] );
        ts.name.Direction_Vertical( ref ts.temp.sprite_Names[0] );
        ts.name.Direction_Vertical( ref ts.temp.sprite_Names[1] );
        ts._Sprites_Refresh();
        
        Term_Blinds_Color( Id, 1, 0 );
    }

    
    public class _Water_Bucket
    {
        public readonly string sprite_Name = "Tile_Water_Bucket";
    }
    
    public class _Chair
    {
        public readonly string sprite_Name = "Tile_Office_Chair";
    }

    public class _Whiteboard
    {
        public readonly string sprite_Name = "Tile_Whiteboard";
    }

    public class _Light_Tube
    {
        public readonly string sprite_Name = "Tile_Light_Tube";
    }

    /// <summary>
    /// Closed and open blinds use separate base names, chosen by Blinds_Close_Set and
    /// Blinds_Open_Set.
    /// </summary>
    public class _Blinds
    {
        public Sprite_Name sprite_Name = new Sprite_Name();


        public class Sprite_Name
        {
            public readonly string close = "Tile_Blinds_Close";
            public readonly string open = "Tile_Blinds_Open";
        }
        
    }
    
}
