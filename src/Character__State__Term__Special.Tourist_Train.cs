/*
 * Matches the tourist train's two state ids, standard and action.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	public bool Tourist_Train( int State ) {
		if( State == state._id.tourist_Train.standard || 
			State == state._id.tourist_Train.action ) {
			return true;
		}
		return false;
	}
}
