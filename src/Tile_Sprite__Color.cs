/*
 * Term__Square is true when Inside_Equal places Id between the red and light-purple square ids.
 */
using UnityEngine;

public class Tile_Sprite__Color : MyBehaviour
{
	public bool Term__Square(int Id)
	{
		if (Id.Inside_Equal(_Tile.id.color.square.red._1, _Tile.id.color.square.light.purple))
		{
			return true;
		}
		return false;
	}
}
