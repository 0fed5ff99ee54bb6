/*
 * Unlocks a tile by id, records it in a file named after the tile, and can pass the id on to
 * Tile__Link.
 */
using UnityEngine;

public partial class Data__Unlock : MyBehaviour
{
    //--------------------------------
    public void Tile( int Id , bool Is_Check_Link = true )
    {
        // Tiles already unlocked are skipped, so repeat calls write no file and call no link
        // check.
        if( _Tile.tiles[Id].unlock == false )
        {
            True( ref _Tile.tiles[Id].unlock ); 
            //--------------------------------
            string _file = _Path.local._unlock.tile + str_Symbol_Slash + _Tile.tiles[Id].data_Name + str_Txt;
            File_Write_Text( _file , on.ToString() );
            //--------------------------------
            if( Is_Check_Link )
            {
                Tile__Link( Id );
            }
        }
    }    
}
