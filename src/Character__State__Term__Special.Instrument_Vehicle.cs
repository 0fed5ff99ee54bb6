/*
 * Answers membership questions about integer state ids for instruments (piano, vibraphone, drum
 * kit, temple block, taiko) and vehicles (bicycle, motorcycle, car). Each method compares State
 * with values read through state._id and returns true on a match. The top predicate for an item
 * combines two layouts (side and standard, or front and side). Cross-cutting predicates such as
 * Bicycle__Brake or Car__Turbo take the same phase from both layouts. The car is uneven: its side
 * layout splits moves into forward and backward, its standard layout does not, and the forward
 * predicates also take the standard ids.
 */
using UnityEngine;

public partial class Character__State__Term__Special : MyBehaviour {

	public bool Piano( int State ) {
		if( Piano__Front( State ) ||
			Piano__Side( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Cuts across Piano__Front and Piano__Side: only the _2 id of either layout counts. Idle and
	/// _1 belong to the Hand_Down checks.
	/// </summary>
	public bool Piano__Hand_Up( int State ) {
		if( State == state._id.piano.front._2 || 
			State == state._id.piano.side._2 ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The front layout is idle, _1 and _2. Piano__Front__Hand_Down and Piano__Hand_Up together
	/// cover all three front ids.
	/// </summary>
	public bool Piano__Front( int State ) {
		if( Piano__Front__Hand_Down( State ) || 
			State == state._id.piano.front._2 ) {
			return true;
		}
		return false;
	}
	public bool Piano__Front__Hand_Down( int State ) {
		if( State == state._id.piano.front.idle || 
			State == state._id.piano.front._1 ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Same shape as Piano__Front, for the side layout.
	/// </summary>
	public bool Piano__Side( int State ) {
		if( Piano__Side__Hand_Down( State ) || 
			State == state._id.piano.side._2 ) {
			return true;
		}
		return false;
	}
	public bool Piano__Side__Hand_Down( int State ) {
		if( State == state._id.piano.side.idle || 
			State == state._id.piano.side._1 ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Idle plus the two hit ids; Vibraphone__Hit alone leaves idle out.
	/// </summary>
	public bool Vibraphone( int State ) {
		if( State == state._id.vibraphone.idle || 
			Vibraphone__Hit( State ) ) {
			return true;
		}
		return false;
	}
	public bool Vibraphone__Hit( int State ) {
		if( State == state._id.vibraphone.right || 
			State == state._id.vibraphone.left ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Idle plus the five hit ids in Drum_Kit__Hit.
	/// </summary>
	public bool Drum_Kit( int State ) {
		if( State == state._id.drum_Kit.idle || 
			Drum_Kit__Hit( State ) ) {
			return true;
		}
		return false;
	}
	public bool Drum_Kit__Hit( int State ) {
		if( State == state._id.drum_Kit.hi_Hats || 
			State == state._id.drum_Kit.crash || 
			State == state._id.drum_Kit.snare || 
			State == state._id.drum_Kit.floor || 
			State == state._id.drum_Kit.ride ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Unlike the other instruments, this one has no separate hit predicate: idle and both hit ids
	/// are checked inline.
	/// </summary>
	public bool Temple_Block( int State ) {
		if( State == state._id.temple_Block.idle || 
			State == state._id.temple_Block.hit._1 || 
			State == state._id.temple_Block.hit._2 ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Taiko__Hit accepts both numbered ids for dong and for ka, four in all.
	/// </summary>
	public bool Taiko( int State ) {
		if( State == state._id.taiko.idle || 
			Taiko__Hit( State ) ) {
			return true;
		}
		return false;
	}
	public bool Taiko__Hit( int State ) {
		if( State == state._id.taiko.dong._1 || 
			State == state._id.taiko.dong._2 || 
			State == state._id.taiko.ka._1 || 
			State == state._id.taiko.ka._2 ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The side and standard layouts each hold five ids: idle, normal, lean, brake and jump.
	/// </summary>
	public bool Bicycle( int State ) {
		if( Bicycle__Side( State ) || 
			Bicycle__Standard( State ) ) {
			return true;
		}
		return false;
	}

	public bool Bicycle__Side( int State ) {
		if( State == state._id.bicycle.side.idle || 
			State == state._id.bicycle.side.normal || 
			State == state._id.bicycle.side.lean || 
			State == state._id.bicycle.side.brake || 
			State == state._id.bicycle.side.jump ) {
			return true;
		}
		return false;
	}
	public bool Bicycle__Standard( int State ) {
		if( State == state._id.bicycle.standard.idle || 
			State == state._id.bicycle.standard.normal || 
			State == state._id.bicycle.standard.lean || 
			State == state._id.bicycle.standard.brake || 
			State == state._id.bicycle.standard.jump ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Each of the five phase predicates below pairs one side id with its matching standard id. As
	/// long as the ten ids are distinct, exactly one of them is true for any bicycle id.
	/// </summary>
	public bool Bicycle__Idle( int State ) {
		if( State == state._id.bicycle.side.idle || 
			State == state._id.bicycle.standard.idle ) {
			return true;
		}
		return false;
	}
	public bool Bicycle__Normal( int State ) {
		if( State == state._id.bicycle.side.normal || 
			State == state._id.bicycle.standard.normal ) {
			return true;
		}
		return false;
	}
	public bool Bicycle__Lean( int State ) {
		if( State == state._id.bicycle.side.lean || 
			State == state._id.bicycle.standard.lean ) {
			return true;
		}
		return false;
	}
	public bool Bicycle__Brake( int State ) {
		if( State == state._id.bicycle.side.brake || 
			State == state._id.bicycle.standard.brake ) {
			return true;
		}
		return false;
	}
	public bool Bicycle__Jump( int State ) {
		if( State == state._id.bicycle.side.jump || 
			State == state._id.bicycle.standard.jump ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The two sprite predicates split the ten bicycle ids: idle and normal here, and lean, brake
	/// and jump in Bicycle__Sprite__Lean. For example, side.brake gives false here and true there.
	/// </summary>
	public bool Bicycle__Sprite__Normal( int State ) {
		if( State == state._id.bicycle.side.idle || 
			State == state._id.bicycle.side.normal || 
			State == state._id.bicycle.standard.idle || 
			State == state._id.bicycle.standard.normal ) {
			return true;
		}
		return false;
	}
	public bool Bicycle__Sprite__Lean( int State ) {
		if( State == state._id.bicycle.side.lean || 
			State == state._id.bicycle.side.brake || 
			State == state._id.bicycle.side.jump || 
			State == state._id.bicycle.standard.lean ||
			State == state._id.bicycle.standard.brake || 
			State == state._id.bicycle.standard.jump ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The side and standard layouts each hold eight ids: idle on the ground or in the air, brake,
	/// operate normal or turbo, and jump idle, normal or turbo.
	/// </summary>
	public bool Motorcycle( int State ) {
		if( Motorcycle__Side( State ) || 
			Motorcycle__Standard( State ) ) {
			return true;
		}
		return false;
	}

	public bool Motorcycle__Side( int State ) {
		if( State == state._id.motorcycle.side.idle.ground || 
			State == state._id.motorcycle.side.idle.air || 
			State == state._id.motorcycle.side.brake || 
			State == state._id.motorcycle.side.operate.normal || 
			State == state._id.motorcycle.side.operate.turbo || 
			State == state._id.motorcycle.side.jump.idle || 
			State == state._id.motorcycle.side.jump.normal || 
			State == state._id.motorcycle.side.jump.turbo ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Standard( int State ) {
		if( State == state._id.motorcycle.standard.idle.ground || 
			State == state._id.motorcycle.standard.idle.air || 
			State == state._id.motorcycle.standard.brake || 
			State == state._id.motorcycle.standard.operate.normal || 
			State == state._id.motorcycle.standard.operate.turbo || 
			State == state._id.motorcycle.standard.jump.idle || 
			State == state._id.motorcycle.standard.jump.normal || 
			State == state._id.motorcycle.standard.jump.turbo ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Joins operate and jump by speed. jump.idle belongs to neither Motorcycle__Normal nor
	/// Motorcycle__Turbo, only to Motorcycle__Jump.
	/// </summary>
	public bool Motorcycle__Normal( int State ) {
		if( Motorcycle__Operate__Normal( State ) || 
			Motorcycle__Jump__Normal( State ) ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Turbo( int State ) {
		if( Motorcycle__Operate__Turbo( State ) || 
			Motorcycle__Jump__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Ground and air idle in both layouts; jump.idle is not counted here.
	/// </summary>
	public bool Motorcycle__Idle( int State ) {
		if( Motorcycle__Idle__Ground( State ) || 
			Motorcycle__Idle__Air( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Like the other paired predicates, this is true only for the side id and its standard twin.
	/// </summary>
	public bool Motorcycle__Idle__Ground( int State ) {
		if( State == state._id.motorcycle.side.idle.ground || 
			State == state._id.motorcycle.standard.idle.ground ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Idle__Air( int State ) {
		if( State == state._id.motorcycle.side.idle.air || 
			State == state._id.motorcycle.standard.idle.air ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Brake( int State ) {
		if( State == state._id.motorcycle.side.brake || 
			State == state._id.motorcycle.standard.brake ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Operate and Jump split by speed through their Normal and Turbo helpers. Motorcycle__Normal
	/// and Motorcycle__Turbo reuse those same helpers.
	/// </summary>
	public bool Motorcycle__Operate( int State ) {
		if( Motorcycle__Operate__Normal( State ) || 
			Motorcycle__Operate__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Operate__Normal( int State ) {
		if( State == state._id.motorcycle.side.operate.normal || 
			State == state._id.motorcycle.standard.operate.normal ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Operate__Turbo( int State ) {
		if( State == state._id.motorcycle.side.operate.turbo || 
			State == state._id.motorcycle.standard.operate.turbo ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Jump( int State ) {
		if( Motorcycle__Jump__Idle( State ) || 
			Motorcycle__Jump__Normal( State ) || 
			Motorcycle__Jump__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Jump__Idle( int State ) {
		if( State == state._id.motorcycle.side.jump.idle || 
			State == state._id.motorcycle.standard.jump.idle ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Jump__Normal( int State ) {
		if( State == state._id.motorcycle.side.jump.normal || 
			State == state._id.motorcycle.standard.jump.normal ) {
			return true;
		}
		return false;
	}
	public bool Motorcycle__Jump__Turbo( int State ) {
		if( State == state._id.motorcycle.side.jump.turbo || 
			State == state._id.motorcycle.standard.jump.turbo ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The side layout holds twelve ids and the standard layout eight; only side moves have a
	/// forward or backward direction.
	/// </summary>
	public bool Car( int State ) {
		if( Car__Side( State ) || 
			Car__Standard( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Side( int State ) {
		if( State == state._id.car.side.idle.ground || 
			State == state._id.car.side.idle.air || 
			State == state._id.car.side.brake || 
			State == state._id.car.side.operate.forward.normal || 
			State == state._id.car.side.operate.forward.turbo || 
			State == state._id.car.side.operate.backward.normal || 
			State == state._id.car.side.operate.backward.turbo || 
			State == state._id.car.side.jump.idle || 
			State == state._id.car.side.jump.forward.normal || 
			State == state._id.car.side.jump.forward.turbo || 
			State == state._id.car.side.jump.backward.normal || 
			State == state._id.car.side.jump.backward.turbo ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The Car__Side__ predicates look only at side ids; the Car__ predicates further down also
	/// accept standard ids.
	/// </summary>
	public bool Car__Side__Forward( int State ) {
		if( State == state._id.car.side.operate.forward.normal || 
			State == state._id.car.side.operate.forward.turbo || 
			State == state._id.car.side.jump.forward.normal || 
			State == state._id.car.side.jump.forward.turbo ) {
			return true;
		}
		return false;
	}
	public bool Car__Side__Backward( int State ) {
		if( State == state._id.car.side.operate.backward.normal || 
			State == state._id.car.side.operate.backward.turbo || 
			State == state._id.car.side.jump.backward.normal || 
			State == state._id.car.side.jump.backward.turbo ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Side driving at normal speed in either direction, without the jump ids, which
	/// Car__Side__Jump__Normal covers.
	/// </summary>
	public bool Car__Side__Operate__Normal( int State ) {
		if( State == state._id.car.side.operate.forward.normal || 
			State == state._id.car.side.operate.backward.normal ) {
			return true;
		}
		return false;
	}
	public bool Car__Side__Operate__Turbo( int State ) {
		if( State == state._id.car.side.operate.forward.turbo || 
			State == state._id.car.side.operate.backward.turbo ) {
			return true;
		}
		return false;
	}
	public bool Car__Side__Jump__Normal( int State ) {
		if( State == state._id.car.side.jump.forward.normal || 
			State == state._id.car.side.jump.backward.normal ) {
			return true;
		}
		return false;
	}
	public bool Car__Side__Jump__Turbo( int State ) {
		if( State == state._id.car.side.jump.forward.turbo || 
			State == state._id.car.side.jump.backward.turbo ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// The standard layout has the same eight-id shape as a motorcycle: one operate and one jump id
	/// per speed, with no direction.
	/// </summary>
	public bool Car__Standard( int State ) {
		if( State == state._id.car.standard.idle.ground || 
			State == state._id.car.standard.idle.air || 
			State == state._id.car.standard.brake || 
			State == state._id.car.standard.operate.normal || 
			State == state._id.car.standard.operate.turbo || 
			State == state._id.car.standard.jump.idle || 
			State == state._id.car.standard.jump.normal || 
			State == state._id.car.standard.jump.turbo ) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Counts the standard operate and jump ids as forward, because each of the four helpers
	/// includes them. For example, standard.jump.turbo makes Car__Jump__Forward__Turbo true, and so
	/// this method too.
	/// </summary>
	public bool Car__Forward( int State ) {
		if( Car__Operate__Forward__Normal( State ) || 
			Car__Operate__Forward__Turbo( State ) || 
			Car__Jump__Forward__Normal( State ) || 
			Car__Jump__Forward__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Side ids only. The four backward helpers have no standard counterpart, so a standard state
	/// always returns false here.
	/// </summary>
	public bool Car__Backward( int State ) {
		if( Car__Operate__Backward__Normal( State ) || 
			Car__Operate__Backward__Turbo( State ) || 
			Car__Jump__Backward__Normal( State ) || 
			Car__Jump__Backward__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Speed across both operate and jump, built from the direction-split helpers. jump.idle of
	/// either layout is neither normal nor turbo.
	/// </summary>
	public bool Car__Normal( int State ) {
		if( Car__Operate__Normal( State ) || 
			Car__Jump__Normal( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Turbo( int State ) {
		if( Car__Operate__Turbo( State ) || 
			Car__Jump__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Ground or air idle in either layout; jump.idle goes to Car__Jump__Idle instead.
	/// </summary>
	public bool Car__Idle( int State ) {
		if( Car__Idle__Ground( State ) || 
			Car__Idle__Air( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Idle__Ground( int State ) {
		if( State == state._id.car.side.idle.ground || 
			State == state._id.car.standard.idle.ground ) {
			return true;
		}
		return false;
	}
	public bool Car__Idle__Air( int State ) {
		if( State == state._id.car.side.idle.air || 
			State == state._id.car.standard.idle.air ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Brake in either layout. Car__Operate and Car__Jump do not count brake.
	/// </summary>
	public bool Car__Brake( int State ) {
		if( State == state._id.car.side.brake || 
			State == state._id.car.standard.brake ) {
			return true;
		}
		return false;
	}
	public bool Car__Operate( int State ) {
		if( Car__Operate__Normal( State ) || 
			Car__Operate__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Forward normal (side forward or standard) or side backward normal. The same split repeats
	/// for turbo and for the jump predicates below.
	/// </summary>
	public bool Car__Operate__Normal( int State ) {
		if( Car__Operate__Forward__Normal( State ) || 
			Car__Operate__Backward__Normal( State ) ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Treats standard.operate.normal as forward, since the standard layout has no direction.
	/// </summary>
	public bool Car__Operate__Forward__Normal( int State ) {
		if( State == state._id.car.side.operate.forward.normal || 
			State == state._id.car.standard.operate.normal ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Only one id to match, since the standard layout has no backward move.
	/// </summary>
	public bool Car__Operate__Backward__Normal( int State ) {
		if( State == state._id.car.side.operate.backward.normal ) {
			return true;
		}
		return false;
	}
	public bool Car__Operate__Turbo( int State ) {
		if( Car__Operate__Forward__Turbo( State ) || 
			Car__Operate__Backward__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Operate__Forward__Turbo( int State ) {
		if( State == state._id.car.side.operate.forward.turbo || 
			State == state._id.car.standard.operate.turbo ) {
			return true;
		}
		return false;
	}
	public bool Car__Operate__Backward__Turbo( int State ) {
		if( State == state._id.car.side.operate.backward.turbo ) {
			return true;
		}
		return false;
	}
	/// <summary>
	/// Any jump in either layout: idle, plus normal and turbo in every direction.
	/// </summary>
	public bool Car__Jump( int State ) {
		if( Car__Jump__Idle( State ) || 
			Car__Jump__Normal( State ) || 
			Car__Jump__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Idle( int State ) {
		if( State == state._id.car.side.jump.idle || 
			State == state._id.car.standard.jump.idle ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Normal( int State ) {
		if( Car__Jump__Forward__Normal( State ) || 
			Car__Jump__Backward__Normal( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Forward__Normal( int State ) {
		if( State == state._id.car.side.jump.forward.normal || 
			State == state._id.car.standard.jump.normal ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Backward__Normal( int State ) {
		if( State == state._id.car.side.jump.backward.normal ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Turbo( int State ) {
		if( Car__Jump__Forward__Turbo( State ) || 
			Car__Jump__Backward__Turbo( State ) ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Forward__Turbo( int State ) {
		if( State == state._id.car.side.jump.forward.turbo || 
			State == state._id.car.standard.jump.turbo ) {
			return true;
		}
		return false;
	}
	public bool Car__Jump__Backward__Turbo( int State ) {
		if( State == state._id.car.side.jump.backward.turbo ) {
			return true;
		}
		return false;
	}
}
