/*
 * Classifies an integer state id as part of the defecate sequence, which has mirrored side and
 * front variants. Each predicate compares State with values under state._id.defecate and also
 * calls narrower predicates. Brush control is nested inside tissue, and tissue plus the static
 * pose is nested inside each direction. The Static variants match only the sit and shy poses.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	/// <summary>
	/// True for any side or front defecate id. The side check runs first, and a match there skips
	/// the front check.
	/// </summary>
	public bool Defecate( int State ) {
		if( Defecate__Side( State ) || 
			Defecate__Front( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Narrower than Defecate: the piss, action, end and tissue ids all return false here.
	/// </summary>
	public bool Defecate__Static( int State ) {
		if( Defecate__Side__Static( State ) || 
			Defecate__Front__Static( State ) ) {
			return true;
		}
		return false;
	}

	public bool Defecate__Side( int State ) {
		if( Defecate__Side__Static( State ) || 
			State == state._id.defecate.side.piss || 
			State == state._id.defecate.side.action ||
			State == state._id.defecate.side.end ||
			Defecate__Side__Tissue( State ) ) {
			return true;
		}
		return false;
	}
	public bool Defecate__Side__Static( int State ) {
		if( State == state._id.defecate.side.sit || 
			State == state._id.defecate.side.shy ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Includes the up and down brush-control ids through Defecate__Side__Tissue__Brush__Control.
	/// So side.tissue.up passes here and in Defecate__Side.
	/// </summary>
	public bool Defecate__Side__Tissue( int State ) {
		if( State == state._id.defecate.side.tissue.get || 
			State == state._id.defecate.side.tissue.brush || 
			Defecate__Side__Tissue__Brush__Control( State ) ||
			State == state._id.defecate.side.tissue.drop ) {
			return true;
		}
		return false;
	}
	public bool Defecate__Side__Tissue__Brush__Control( int State ) {
		if( State == state._id.defecate.side.tissue.up || 
			State == state._id.defecate.side.tissue.down ) {
			return true;
		}
		return false;
	}

	public bool Defecate__Front( int State ) {
		if( Defecate__Front__Static( State ) || 
			State == state._id.defecate.front.piss || 
			State == state._id.defecate.front.action ||
			State == state._id.defecate.front.end ||
			Defecate__Front__Tissue( State ) ) {
			return true;
		}
		return false;
	}
	public bool Defecate__Front__Static( int State ) {
		if( State == state._id.defecate.front.sit || 
			State == state._id.defecate.front.shy ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Front counterpart of Defecate__Side__Tissue, with the same nesting of brush control.
	/// </summary>
	public bool Defecate__Front__Tissue( int State ) {
		if( State == state._id.defecate.front.tissue.get || 
			State == state._id.defecate.front.tissue.brush || 
			Defecate__Front__Tissue__Brush__Control( State ) ||
			State == state._id.defecate.front.tissue.drop ) {
			return true;
		}
		return false;
	}
	public bool Defecate__Front__Tissue__Brush__Control( int State ) {
		if( State == state._id.defecate.front.tissue.up || 
			State == state._id.defecate.front.tissue.down ) {
			return true;
		}
		return false;
	}
}
