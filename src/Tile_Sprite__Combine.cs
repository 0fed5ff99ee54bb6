/*
 * Holds the sprite names for two combine tiles, a flower and a rose, each in its own serializable
 * class instance.
 */
using UnityEngine;

public class Tile_Sprite__Combine : MyBehaviour
{
   public _Flower _flower = new _Flower();
   public _Rose _rose = new _Rose();
   ////------------------
   [System.Serializable]
   public class _Flower
   {
   	 public readonly string sprite_Name = "Tile_Combine_Flower";
   }
   [System.Serializable]
   public class _Rose
   {
   	 public readonly string sprite_Name = "Tile_Combine_Rose";
   }
   ////------------------
}
