/*
 * Classifies integer state ids for a kneeling pose, reading them through its own state field under
 * state._id.kneel. Kneel combines ten group predicates, from the idle poses to gun shooting. Most
 * groups split into ready, action and end checks that callers can test alone. Kowtow stands apart:
 * it reads state._id.kowtow and Kneel does not call it, so a kowtow id gives false from Kneel.
 */
using UnityEngine;

public class Character__State__Term__Special__Kneel : MyBehaviour {

	/// <summary>
	/// Every predicate in this class reads its id values through this field.
	/// </summary>
	public Character__State state;

	public bool Kneel( int State ) {
		if( Idle__Common( State ) || 
			Action( State ) || 
			Clapping( State ) || 
			Rock_Paper_Scissors( State ) || 
			Smell_Flower( State ) || 
			Sneeze( State ) || 
			Blow_Bubble( State ) || 
			Whistle( State ) || 
			Slash( State ) || 
			Gun_Shoot( State ) ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Standard and shy only. Idle__Common adds the sleep id, which Sleep also matches on its own.
	/// </summary>
	public bool Idle__Static( int State ) {
		if( State == state._id.kneel.standard || 
			State == state._id.kneel.shy ) {
			return true;
		}
		return false;
	}
	public bool Idle__Common( int State ) {
		if( Idle__Static( State ) || 
			State == state._id.kneel.sleep ) {
			return true;
		}
		return false;
	}

	public bool Sleep( int State ) {
		if( State == state._id.kneel.sleep ) {
			return true;
		}
		return false;
	}

	public bool Action( int State ) {
		if( State == state._id.kneel.action ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Action and end; Clapping__End tests the end id alone.
	/// </summary>
	public bool Clapping( int State ) {
		if( State == state._id.kneel.clapping.action || 
			State == state._id.kneel.clapping.end ) {
			return true;
		}
		return false;
	}
	public bool Clapping__End( int State ) {
		if( State == state._id.kneel.clapping.end ) {
			return true;
		}
		return false;
	}

	public bool Rock_Paper_Scissors( int State ) {
		if( Rock_Paper_Scissors__Ready( State ) || 
			Rock_Paper_Scissors__Action( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Ready has a _static and an animation variant; the three hand shapes make up
	/// Rock_Paper_Scissors__Action.
	/// </summary>
	public bool Rock_Paper_Scissors__Ready( int State ) {
		if( State == state._id.kneel.rock_Paper_Scissors.ready._static || 
			State == state._id.kneel.rock_Paper_Scissors.ready.animation ) {
			return true;
		}
		return false;
	}
	public bool Rock_Paper_Scissors__Action( int State ) {
		if( State == state._id.kneel.rock_Paper_Scissors.rock || 
			State == state._id.kneel.rock_Paper_Scissors.paper || 
			State == state._id.kneel.rock_Paper_Scissors.scissors ) {
			return true;
		}
		return false;
	}

	public bool Smell_Flower( int State ) {
		if( State == state._id.kneel.smell_Flower ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Ready, action, a standard end, and the up and down end ids from Sneeze__End__Control, five
	/// in all.
	/// </summary>
	public bool Sneeze( int State ) {
		if( State == state._id.kneel.sneeze.ready || 
			State == state._id.kneel.sneeze.action || 
			State == state._id.kneel.sneeze.end.standard || 
			Sneeze__End__Control( State ) ) {
			return true;
		}
		return false;
	}
	public bool Sneeze__End__Control( int State ) {
		if( State == state._id.kneel.sneeze.end.up || 
			State == state._id.kneel.sneeze.end.down ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Ready, action and end, with action and end as separate predicates here.
	/// </summary>
	public bool Blow_Bubble( int State ) {
		if( State == state._id.kneel.blow_Bubble.ready || 
			Blow_Bubble__Action( State ) || 
			Blow_Bubble__End( State ) ) {
			return true;
		}
		return false;
	}
	public bool Blow_Bubble__Action( int State ) {
		if( State == state._id.kneel.blow_Bubble.action ) {
			return true;
		}
		return false;
	}
	public bool Blow_Bubble__End( int State ) {
		if( State == state._id.kneel.blow_Bubble.end ) {
			return true;
		}
		return false;
	}

	public bool Whistle( int State ) {
		if( State == state._id.kneel.whistle.action || 
			State == state._id.kneel.whistle.end ) {
			return true;
		}
		return false;
	}
	public bool Whistle__End( int State ) {
		if( State == state._id.kneel.whistle.end ) {
			return true;
		}
		return false;
	}

	public bool Slash( int State ) {
		if( State == state._id.kneel.slash.ready || 
			Slash__Action( State ) || 
			Slash__End( State ) ) {
			return true;
		}
		return false;
	}	
	public bool Slash__Action( int State ) {
		if( State == state._id.kneel.slash.action ) {
			return true;
		}
		return false;
	}
	public bool Slash__End( int State ) {
		if( State == state._id.kneel.slash.end ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// No ready id: shoot and end only.
	/// </summary>
	public bool Gun_Shoot( int State ) {
		if( Gun_Shoot__Shoot( State ) || 
			Gun_Shoot__End( State ) ) {
			return true;
		}
		return false;
	}
	public bool Gun_Shoot__Shoot( int State ) {
		if( State == state._id.kneel.gun_Shoot.shoot ) {
			return true;
		}
		return false;
	}
	public bool Gun_Shoot__End( int State ) {
		if( State == state._id.kneel.gun_Shoot.end ) {
			return true;
		}
		return false;
	}

	public bool Kowtow( int State ) {
		if( Kowtow__Standard( State ) || 
			Kowtow__Action( State ) ) {
			return true;
		}
		return false;
	}
	public bool Kowtow__Standard( int State ) {
		if( State == state._id.kowtow.standard ) {
			return true;
		}
		return false;
	}
	public bool Kowtow__Action( int State ) {
		if( State == state._id.kowtow.action ) {
			return true;
		}
		return false;
	}
}
