/*
 * Replaces Tile_Id with the right or left variant that is passed in, according to Direction.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public partial class Converter__Dressing : MyBehaviour {

    void Pick_Down__Handheld_To_Tile__Direction ( ref int Tile_Id, int Direction, int Tile_Id_Right, int Tile_Id_Left ) {
        if ( Direction == right ) {
            Set ( ref Tile_Id, Tile_Id_Right );
        }
        else if ( Direction == left ) {
            Set ( ref Tile_Id, Tile_Id_Left );
        }
    }

}
