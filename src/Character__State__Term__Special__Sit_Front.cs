/*
 * Holds the state field shared by the partial class, plus links to the sit-side, sit-front and
 * kneel classifiers. It also defines the sit-front classifier. Sit and Sit__Whistle call through
 * sit_Side and sit_Front and combine the results. Character__State__Term__Special__Sit_Front keeps
 * its own state field and tests ids under state._id.sit.front, grouped by activity. Its All method
 * combines twelve of those groups.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	/// <summary>
	/// Shared by every partial file of Character__State__Term__Special; their predicates all read
	/// id values through state._id.
	/// </summary>
	public Character__State state;

	public Character__State__Term__Special__Sit_Side sit_Side;
	public Character__State__Term__Special__Sit_Front sit_Front;
	public Character__State__Term__Special__Kneel kneel;

	/// <summary>
	/// sit_Side is asked first; sit_Front.All runs only when that returns false.
	/// </summary>
	public bool Sit( int State ) {
		if( sit_Side.All( State ) || sit_Front.All( State ) ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Compares the two action ids directly instead of calling sit_Front.Blow_Bubble__Action, which
	/// also accepts the end id. Here, blow_Bubble.end returns false.
	/// </summary>
	public bool Sit__Blow_Bubble__Action( int State ) {
		if( State == state._id.sit.side.blow_Bubble.action || 
			State == state._id.sit.front.blow_Bubble.action ) {
			return true;
		}
		return false;
	}

	public bool Sit__Whistle( int State ) {
		if( sit_Side.Whistle( State ) || 
			sit_Front.Whistle( State ) ) {
			return true;
		}
		return false;
	}
}

/// <summary>
/// Follows the kneel classifier's shape but adds Kiss and Drink groups and a wider set of sneeze
/// end ids.
/// </summary>
public class Character__State__Term__Special__Sit_Front : MyBehaviour {

	public Character__State state;

	/// <summary>
	/// Covers twelve groups. Clapping__End, Whistle__End and the other narrower checks add no ids
	/// here, since their parent groups already include them.
	/// </summary>
	public bool All( int State ) {
		if( Idle__Static( State ) || 
			Action( State ) || 
			Kiss( State ) || 
			Clapping( State ) || 
			Rock_Paper_Scissors( State ) || 
			Smell_Flower( State ) || 
			Drink( State ) || 
			Sneeze( State ) || 
			Blow_Bubble( State ) || 
			Whistle( State ) || 
			Slash( State ) || 
			Gun_Shoot( State ) ) {
			return true;
		}
		return false;
	}

	public bool Idle__Static( int State ) {
		if( State == state._id.sit.front.standard || 
			State == state._id.sit.front.shy ) {
			return true;
		}
		return false;
	}

	public bool Action( int State ) {
		if( State == state._id.sit.front.action ) {
			return true;
		}
		return false;
	}

	public bool Kiss( int State ) {
		if( State == state._id.sit.front.kiss.action || 
			State == state._id.sit.front.kiss.end ) {
			return true;
		}
		return false;
	}

	public bool Clapping( int State ) {
		if( State == state._id.sit.front.clapping.action || 
			State == state._id.sit.front.clapping.end ) {
			return true;
		}
		return false;
	}
	public bool Clapping__End( int State ) {
		if( State == state._id.sit.front.clapping.end ) {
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
	public bool Rock_Paper_Scissors__Ready( int State ) {
		if( State == state._id.sit.front.rock_Paper_Scissors.ready._static || 
			State == state._id.sit.front.rock_Paper_Scissors.ready.animation ) {
			return true;
		}
		return false;
	}
	public bool Rock_Paper_Scissors__Action( int State ) {
		if( State == state._id.sit.front.rock_Paper_Scissors.rock || 
			State == state._id.sit.front.rock_Paper_Scissors.paper || 
			State == state._id.sit.front.rock_Paper_Scissors.scissors ) {
			return true;
		}
		return false;
	}

	public bool Smell_Flower( int State ) {
		if( State == state._id.sit.front.smell_Flower ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Two ready ids (front and side) from Drink__Ready, the standard action, and the clink ready
	/// and action ids, six in all.
	/// </summary>
	public bool Drink( int State ) {
		if( Drink__Ready( State ) || 
			State == state._id.sit.front.drink.standard.action || 
			State == state._id.sit.front.drink.clink.ready || 
			State == state._id.sit.front.drink.clink.action ) {
			return true;
		}
		return false;
	}
	public bool Drink__Ready( int State ) {
		if( State == state._id.sit.front.drink.standard.ready.front || 
			State == state._id.sit.front.drink.standard.ready.side ) {
			return true;
		}
		return false;
	}

	public bool Sneeze( int State ) {
		if( State == state._id.sit.front.sneeze.ready || 
			State == state._id.sit.front.sneeze.action || 
			State == state._id.sit.front.sneeze.end.standard || 
			Sneeze__End__Control( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Five end directions here, against two for kneeling: middle, left, right, up and down.
	/// </summary>
	public bool Sneeze__End__Control( int State ) {
		if( State == state._id.sit.front.sneeze.end.middle || 
			State == state._id.sit.front.sneeze.end.left || 
			State == state._id.sit.front.sneeze.end.right || 
			State == state._id.sit.front.sneeze.end.up || 
			State == state._id.sit.front.sneeze.end.down ) {
			return true;
		}
		return false;
	}

	public bool Blow_Bubble( int State ) {
		if( State == state._id.sit.front.blow_Bubble.ready || 
			Blow_Bubble__Action( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Accepts both action and end, so Blow_Bubble covers ready, action and end through this single
	/// helper.
	/// </summary>
	public bool Blow_Bubble__Action( int State ) {
		if( State == state._id.sit.front.blow_Bubble.action || 
			State == state._id.sit.front.blow_Bubble.end ) {
			return true;
		}
		return false;
	}

	public bool Whistle( int State ) {
		if( State == state._id.sit.front.whistle.action || 
			State == state._id.sit.front.whistle.end ) {
			return true;
		}
		return false;
	}
	public bool Whistle__End( int State ) {
		if( State == state._id.sit.front.whistle.end ) {
			return true;
		}
		return false;
	}

	public bool Slash( int State ) {
		if( State == state._id.sit.front.slash.ready || 
			Slash__Action( State ) || 
			Slash__End( State ) ) {
			return true;
		}
		return false;
	}	
	public bool Slash__Action( int State ) {
		if( State == state._id.sit.front.slash.action ) {
			return true;
		}
		return false;
	}
	public bool Slash__End( int State ) {
		if( State == state._id.sit.front.slash.end ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Shoot and end, with no ready id.
	/// </summary>
	public bool Gun_Shoot( int State ) {
		if( Gun_Shoot__Shoot( State ) || 
			Gun_Shoot__End( State ) ) {
			return true;
		}
		return false;
	}
	public bool Gun_Shoot__Shoot( int State ) {
		if( State == state._id.sit.front.gun_Shoot.shoot ) {
			return true;
		}
		return false;
	}
	public bool Gun_Shoot__End( int State ) {
		if( State == state._id.sit.front.gun_Shoot.end ) {
			return true;
		}
		return false;
	}
}
