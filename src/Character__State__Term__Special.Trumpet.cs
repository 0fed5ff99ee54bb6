/*
 * Trumpet covers idle, blow end and the two numbered blow ids; Trumpet__Blow_Effect picks out only
 * those two.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	public bool Trumpet( int State ) {
		if( State == state._id.trumpet.idle || 
			Trumpet__Blow_Effect( State ) || 
			State == state._id.trumpet.blow.end ) {
			return true;
		}
		return false;
	}
	public bool Trumpet__Blow_Effect( int State ) {
		if( State == state._id.trumpet.blow._1 || 
			State == state._id.trumpet.blow._2 ) {
			return true;
		}
		return false;
	}
}
