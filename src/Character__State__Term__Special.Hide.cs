/*
 * Splits the four hide state ids into two pairs: climb and ready count as visible, hidden and move
 * as invisible. Hide accepts any of the four.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	public bool Hide( int State ) {
		if( Hide__Visible( State ) || 
			Hide__Invisible( State ) ) {
			return true;
		}
		return false;
	}
	public bool Hide__Visible( int State ) {
		if( Hide__Climb( State ) || 
			Hide__Ready( State ) ) {
			return true;
		}
		return false;
	}
	public bool Hide__Climb( int State ) {
		if( State == state._id.hide.climb ) {
			return true;
		}
		return false;
	}
	public bool Hide__Ready( int State ) {
		if( State == state._id.hide.ready ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Hide__Visible and Hide__Invisible share no id, so when the four ids are distinct, at most
	/// one of them is true.
	/// </summary>
	public bool Hide__Invisible( int State ) {
		if( Hide__Hidden( State ) || 
			Hide__Move( State ) ) {
			return true;
		}
		return false;
	}
	public bool Hide__Hidden( int State ) {
		if( State == state._id.hide.hidden ) {
			return true;
		}
		return false;
	}
	public bool Hide__Move( int State ) {
		if( State == state._id.hide.move ) {
			return true;
		}
		return false;
	}
}
