/*
 * Picks the sprite for food tiles. The pink birthday cake gets its own sprite name and a frame
 * from the fire animation. Every other id refreshes with the sprite name stored for it in
 * _Tile.tiles.
 */
using UnityEngine;

public class Tile_Sprite__Food : MyBehaviour
{
    public Manager mag;


    public Tile_Sprite__Manager ts;

    
    public _Cake_Birthday _cake_Birthday = new _Cake_Birthday();
    
    
    public void _Set( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id ) {
        if( Term_Cake_Birthday( Id ) ) { Cake_Birthday( Tiles, Depth, X, Y, I, J, Id ); }

        else { ts._Sprite_Refresh( _Tile.tiles[ Id ].sprite_Name ); }
    }
    
    
    public bool Term_Cake_Birthday( int Id ) {
        if( Id == _Tile.id.food.cake.birthday.pink ) { return true; }
        
        return false;
    }
    
    void Cake_Birthday( Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id ) {
        ts._Set_Sprite_Name( _cake_Birthday.sprite_Name );
        // The frame is the fire animation type's current step, so the cake sprite follows that
        // animation instead of staying on one frame.
        ts._Sprite_Refresh( ts.animation.types[ ts.animation._id.fire ].step );
    }
    
    
    public class _Cake_Birthday
    {
        public readonly string sprite_Name = "Tile_Cake_Birthday_Pink";
    }
    
}
