/*
 * Builds the four-layer sprite for blue and green portal door tiles. A placed tile uses the shared
 * portal door animation step, and a slot preview uses step 1. Both go through Portal_Door_Set,
 * which names, refreshes and colours the layers held in ts.temp.
 */
using UnityEngine;

// Tile_Sprite // Special
public class Tile_Sprite__Special : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;
    
    public _Portal_Door _portal_Door = new _Portal_Door();
    
    public class _Portal_Door
    {
        public readonly string sprite_Name = "Tile_Portal_Door";
    }
    
    
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if(Term_Portal_Door(Id)){ Portal_Door(Tiles, Depth, X, Y, I, J, Id); }
        else{ ts._Sprite_Refresh(0); }
    }
    
    
    public bool Term_Portal_Door(int Id){
        if(Id == _Tile.id.special.portal_Door.blue || Id == _Tile.id.special.portal_Door.green){ return true; }
        return false;
    }
    public void Portal_Door(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        Portal_Door_Set(Id, ts.animation.types[ts.animation._id.portal_Door].step);
    }
    
    
    public void Portal_Door_Slot(int Id){
        Portal_Door_Set(Id, 1);
    }
    void Portal_Door_Set(int Id, int Step)
    {
        // Four sprites: back, middle, front and door. The back and door layers are always
        // refreshed at frame 0, and only the middle and front layers take Step.
        ts.Tile_Reset_Multi(Id, 4, _portal_Door.sprite_Name, false);
        
        // Name, Sprite_Set
        ts._String_Add(str_Back, 0);
        ts._String_Add(str_Middle, 1);
        ts._String_Add(str_Front, 2);
        ts._String_Add(str_Door, 3);
        Sprite_Refresh(ref ts.temp.sprites[0], ts.temp.sprite_Names[0], 0);
        Sprite_Refresh(ref ts.temp.sprites[1], ts.temp.sprite_Names[1], Step);
        Sprite_Refresh(ref ts.temp.sprites[2], ts.temp.sprite_Names[2], Step);
        Sprite_Refresh(ref ts.temp.sprites[3], ts.temp.sprite_Names[3], 0);
        
        // ----------------------------------------
        
        // Set_And_Name___Sprite_Color
        if(Id == _Tile.id.special.portal_Door.blue){
            // Each colour passes three shades of one palette family with target 0, while door
            // layer 3 is set to white for both colours.
            ts._Sprite_Color(_Palette._blue.a._3, _Palette._blue.a._1_5, _Palette._blue.a._1, 0);
        }
        else if(Id == _Tile.id.special.portal_Door.green){
            ts._Sprite_Color(_Palette._green.a._3_5, _Palette._green.a._2_5, _Palette._green.a._1_5, 0);
        }
        ts._Sprite_Color(_Palette.white, 3);
    }
}
