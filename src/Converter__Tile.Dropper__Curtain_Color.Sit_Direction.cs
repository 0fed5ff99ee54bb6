/*
 * Rewrites tile Ids in place by first match. The Change__Dropper methods test an Id against one
 * color-variant set and swap it for the matching member of a second set, returning whether a swap
 * happened. The Sit__Change_Direction methods classify a chair tile's color through the Manager
 * held in mag, then write the chair Id for one facing into Target and raise Is_Change through one
 * shared helper. In each method the first test that succeeds decides the result, and later tests
 * are skipped. mag must be assigned before any Sit method runs, because those methods use it
 * without a null check.
 */
using UnityEngine;

public partial class Converter__Tile : MyBehaviour{
    /// <summary>
    /// Starts null and is read by every Sit__Change_Direction method, so it must be set from
    /// outside first; reaching tile_Sprite through a null mag throws NullReferenceException.
    /// </summary>
    public Manager mag = null;


    /*Change--------------------------------------------------------------------------------------*/

    bool Change__Dropper__Curtain(
        ref int Id,
        _Tile.Id.Home.Curtain._Curtain_Color Color_,
        _Tile.Id.Home.Curtain._Hide_Color Hide_Color_
    ){
        // Swaps a close_Right Id from the hide set for the close_Left Id of the same numbered
        // variant in Color_, and only variants _2, _3 and _4 are checked. For example, an Id equal
        // to Hide_Color_._3.close_Right is handed to Set with Color_._3.close_Left, and the method
        // returns true.
        if(Id == Hide_Color_._2.close_Right){ Set(ref Id, Color_._2.close_Left); return true; }
        if(Id == Hide_Color_._3.close_Right){ Set(ref Id, Color_._3.close_Left); return true; }
        if(Id == Hide_Color_._4.close_Right){ Set(ref Id, Color_._4.close_Left); return true; }

        // Reached only when no pattern matched; Id is never passed to Set, so it keeps its
        // incoming value.
        return false;
    }

    /// <summary>
    /// Maps an Id from Color_1 to the same member of Color_2. Color families are delegated to
    /// Change__Direction__Color_, and a true from it ends the search; single-Id colors are compared
    /// directly further down.
    /// </summary>
    bool Change__Dropper__Color(
        ref int Id,         
        _Tile.Id.m_Color.Color_ Color_1,
        _Tile.Id.m_Color.Color_ Color_2
    ){
        // The chain returns at the first true, so later families are not tried; the order decides
        // which pair wins if an Id belongs to more than one family.
        if(Change__Direction__Color_(ref Id, Color_1.red,       Color_2.red     )){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.orange_A,  Color_2.orange_A)){ return true; }
        if(Change__Direction__Color_(ref Id, Color_1.orange_B,  Color_2.orange_B)){ return true; }
    
        if(Change__Direction__Color_(ref Id, Color_1.yellow,    Color_2.yellow  )){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.green_A,   Color_2.green_A )){ return true; }
        if(Change__Direction__Color_(ref Id, Color_1.green_B,   Color_2.green_B )){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.greenblue, Color_2.greenblue)){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.blue_A,    Color_2.blue_A  )){ return true; }
        if(Change__Direction__Color_(ref Id, Color_1.blue_B,    Color_2.blue_B  )){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.purple_A,  Color_2.purple_A)){ return true; }
        if(Change__Direction__Color_(ref Id, Color_1.purple_B,  Color_2.purple_B)){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.pink_A,    Color_2.pink_A  )){ return true; }
        if(Change__Direction__Color_(ref Id, Color_1.pink_B,    Color_2.pink_B  )){ return true; }

        if(Change__Direction__Color_(ref Id, Color_1.brown_A,   Color_2.brown_A )){ return true; }
        if(Change__Direction__Color_(ref Id, Color_1.brown_B,   Color_2.brown_B )){ return true; }

        // White, grey, black, skin and the light colors are single Ids rather than families, so
        // they are compared with == and handed to Set here.
        if(Id == Color_1       .white  ){ Set(ref Id, Color_2       .white  ); return true; }

        if(Id == Color_1.grey._2       ){ Set(ref Id, Color_2.grey._2       ); return true; }
        if(Id == Color_1.grey._3       ){ Set(ref Id, Color_2.grey._3       ); return true; }
        if(Id == Color_1.grey._4       ){ Set(ref Id, Color_2.grey._4       ); return true; }

        if(Id == Color_1       .black  ){ Set(ref Id, Color_2       .black  ); return true; }
        if(Id == Color_1       .skin   ){ Set(ref Id, Color_2       .skin   ); return true; }

        if(Id == Color_1.light.green   ){ Set(ref Id, Color_2.light.green   ); return true; }
        if(Id == Color_1.light.blue    ){ Set(ref Id, Color_2.light.blue    ); return true; }
        if(Id == Color_1.light.purple  ){ Set(ref Id, Color_2.light.purple  ); return true; }
        
        // False means Id equalled none of the Color_1 entries.
        return false;
    }

    /// <summary>
    /// Same pattern for the numbered set Color__, covering _1 to _5. For example, an Id equal to
    /// Color_1._4 is replaced by Color_2._4, and the method returns true.
    /// </summary>
    bool Change__Dropper__Color_(
        ref int Id, 
            _Tile.Id.m_Color.Color__ Color_1, 
            _Tile.Id.m_Color.Color__ Color_2
    ){
        if(Id == Color_1._1){ Set(ref Id, Color_2._1); return true; }
        if(Id == Color_1._2){ Set(ref Id, Color_2._2); return true; }
        if(Id == Color_1._3){ Set(ref Id, Color_2._3); return true; }
        if(Id == Color_1._4){ Set(ref Id, Color_2._4); return true; }
        if(Id == Color_1._5){ Set(ref Id, Color_2._5); return true; }

        return false;
    }


    /*right--------------------------------------------------------------------------------------*/

    public void Sit__Change_Direction__Right(ref bool Is_Change, ref int Target, int Tile_Id){
        // Colors are tested in a fixed order, and only the first passing test acts. If Tile_Id
        // passes none, Target and Is_Change stay as the caller passed them. Right-facing Ids come
        // from the office.chair group.
        if(mag.tile_Sprite._office.Term_Chair_Color_Grey       (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.grey.right); 
        }
        
        else if(mag.tile_Sprite._office.Term_Chair_Color_Red    (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.red.right); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Orange_B(Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.orange_B.right); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Green_A (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.green_A.right); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Blue_B  (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.blue_B.right); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Purple_B(Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.purple_B.right); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Pink_B  (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.pink_B.right); 
        }
    }


    /*left--------------------------------------------------------------------------------------*/

    public void Sit__Change_Direction__Left(ref bool Is_Change, ref int Target, int Tile_Id){
        // Unlike the right and front versions, the left-facing Ids come from the office.hide.chair
        // group. The color order and first-match rule are the same.
        if(mag.tile_Sprite._office.Term_Chair_Color_Grey       (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.grey.left); 
        }
        
        else if(mag.tile_Sprite._office.Term_Chair_Color_Red    (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.red.left); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Orange_B(Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.orange_B.left); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Green_A (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.green_A.left); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Blue_B  (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.blue_B.left); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Purple_B(Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.purple_B.left); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Pink_B  (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.hide.chair.pink_B.left); 
        }
    }


    /*front--------------------------------------------------------------------------------------*/

    public void Sit__Change_Direction__Front(ref bool Is_Change, ref int Target, int Tile_Id){
        // Front-facing Ids come from the office.chair group, as in the right version, and the
        // seven colors are tested in the same order as the other two directions.
        if(mag.tile_Sprite._office.Term_Chair_Color_Grey       (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.grey.front); 
        }
        
        else if(mag.tile_Sprite._office.Term_Chair_Color_Red    (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.red.front); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Orange_B(Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.orange_B.front); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Green_A (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.green_A.front); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Blue_B  (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.blue_B.front); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Purple_B(Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.purple_B.front); 
        }

        else if(mag.tile_Sprite._office.Term_Chair_Color_Pink_B  (Tile_Id)){ 
            Sit__Change_Direction(ref Is_Change, ref Target, _Tile.id.office.chair.pink_B.front); 
        }
    }


    /*-------------------------------------------------------------------------------------------*/

    void Sit__Change_Direction(ref bool Is_Change, ref int Target, int Id){
        // Shared tail of the three direction methods: Target is handed to Set with the new Id,
        // then True is applied to Is_Change. Nothing here clears Is_Change, so a flag raised by an
        // earlier call stays raised.
        Set (ref Target, Id);
        True(ref Is_Change);
    }
}
