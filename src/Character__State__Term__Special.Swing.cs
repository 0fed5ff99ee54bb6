/*
 * Matches only the one swing state id.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	public bool Swing( int State ) {
		if( State == state._id.swing ) {
			return true;
		}
		return false;
	}
}
