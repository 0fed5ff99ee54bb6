/*
 * Classifies sleep state ids in two layouts, side and front. Each is built from a Static pair
 * (standard and shy) plus an action id. The front layout nests two sub-layouts, _front and side,
 * and adds roll and kiss ids that belong to neither.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	public bool Sleep( int State ) {
		if( Sleep__Side( State ) || 
			Sleep__Front( State ) ) {
			return true;
		}
		return false;
	}

	public bool Sleep__Side( int State ) {
		if( Sleep__Side__Static( State ) || 
			State == state._id.sleep.side.action ) {
			return true;
		}
		return false;
	}
	public bool Sleep__Side__Static( int State ) {
		if( State == state._id.sleep.side.standard || 
			State == state._id.sleep.side.shy ) {
			return true;
		}
		return false;
	}

	public bool Sleep__Front( int State ) {
		if( Sleep__Front__Front( State ) || 
			Sleep__Front__Side( State ) || 
			State == state._id.sleep.front.roll || 
			State == state._id.sleep.front.kiss.action || 
			State == state._id.sleep.front.kiss.end ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Both static pairs of the front layout; roll, kiss and the two action ids are left out.
	/// </summary>
	public bool Sleep__Front__Static( int State ) {
		if( Sleep__Front__Front__Static( State ) || 
			Sleep__Front__Side__Static( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Private to this class, while its Static helper is public. Sleep__Front reaches the action id
	/// through it.
	/// </summary>
	bool Sleep__Front__Front( int State ) {
		if( Sleep__Front__Front__Static( State ) || 
			State == state._id.sleep.front._front.action ) {
			return true;
		}
		return false;
	}
	public bool Sleep__Front__Front__Static( int State ) {
		if( State == state._id.sleep.front._front.standard || 
			State == state._id.sleep.front._front.shy ) {
			return true;
		}
		return false;
	}
	bool Sleep__Front__Side( int State ) {
		if( Sleep__Front__Side__Static( State ) || 
			State == state._id.sleep.front.side.action ) {
			return true;
		}
		return false;
	}
	public bool Sleep__Front__Side__Static( int State ) {
		if( State == state._id.sleep.front.side.standard || 
			State == state._id.sleep.front.side.shy ) {
			return true;
		}
		return false;
	}
}
