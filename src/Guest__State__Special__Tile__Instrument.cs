/*
 * Drives a guest's states while it plays a tile instrument: piano, vibraphone, drum kit, temple
 * block and taiko. Each public method picks a state id from mag.character.state._id, hands it to
 * the shared Guest__State object and, for most hits, asks
 * mag.character.state.special.tile.instrument for an effect at guest.phy. Vibraphone and drum kit
 * hits have two phases: the Hit method sets the state with a hit time and resets guest.states.step
 * to the start step, then the matching Update method, called repeatedly, shows the struck image
 * when the step reaches end and calls the idle method once the step passes end. Taiko idle pairs a
 * setup call, which writes the idle animation and arm angles through ref, with an Update that
 * reads them back.
 */
using UnityEngine;

public class Guest__State__Special__Tile__Instrument : MyBehaviour
{
	/// <summary>
	/// Wired in from outside; the methods below dereference these without checks, so all must be
	/// set before any of them runs.
	/// </summary>
	public Manager mag;
	public Guest__Main guest;
	public Guest__State   state;
	public Guest__Sprite sprite;
	
	/// <summary>
	/// Shared by the four numbered piano states: the state is set the same way as the idle
	/// variants, but a musical note effect also appears at the guest's physics position, which the
	/// idle methods skip.
	/// </summary>
	void Piano__Play(int State)
	{
		state.Set__Speed_Zero(State);

		mag.character.state.special.tile.instrument
		.Musical_Note_Effect_Sit(guest.phy);
	}






	public void Piano__Front__Idle()
	{
		state.Set__Speed_Zero(mag.character.state._id.piano.front.idle);
	}

	public void Piano__Front__1()
	{
		Piano__Play(mag.character.state._id.piano.front._1);
	}

	public void Piano__Front__2()
	{
		Piano__Play(mag.character.state._id.piano.front._2);
	}

	public void Piano__Side__Idle()
	{
		state.Set__Speed_Zero(mag.character.state._id.piano.side.idle);
	}
	public void Piano__Side__1()
	{
		Piano__Play(mag.character.state._id.piano.side._1);
	}

	public void Piano__Side__2()
	{
		Piano__Play(mag.character.state._id.piano.side._2);
	}

	public void Vibraphone__Idle()
	{
		// Vibraphone__Update calls this after every hit, so each hit ends with the guest facing
		// right again.
		guest.Direction(MyBehaviour.right);

		state.Set__Speed_Zero(mag.character.state._id.vibraphone.idle);
	}


	//Set Vibraphone State Here.
	void Vibraphone__Hit(int State)
	{
		// Passes 0 and the configured vibraphone hit time as the extra arguments to _Set.
		state._Set(State, 0,
			mag.character.state
			   .special.tile.instrument
			   ._vibraphone._time.hit);

		// Resetting the step after _Set makes Vibraphone__Update start from the first phase; the
		// note effect fires now, before the struck image appears.
		Set(ref guest.states.step, mag.character.state.standard.action._action.step.start);

		mag.character.state.special.tile.instrument
		   .Musical_Note_Effect_Sit(guest.phy);
	}


	//Update Sprite Vibraphone Mallet.
	public void Vibraphone__Update()
	{
		// Only frames on which Term_Timer_Step returns true do anything; it receives the step and
		// sprite timer by ref, so it may change both.
		if (Term_Timer_Step(ref guest.states.step, ref guest._sprite.timer,
			                    guest._sprite.time, true))
		{
			//In Hit Action Step.
			if (guest.states.step == mag.character.state.standard.action._action.step.end)
			{
				// From here on, the wait before the step moves past end is the keep time rather
				// than the hit time.
				Set(ref guest._sprite.time,
					mag.character.state.special.tile.instrument
					   ._vibraphone._time.keep);
				

				//Left to Right.
				if (guest.state == mag.character.state._id.vibraphone.right)
				{
					// Index 1 of the state's image array is shown and the matching direction goes
					// to the effect; a state that is neither right nor left gets the keep time but
					// no image change.
					Vibraphone__Hit__Image(_Image.state.vibraphone.right[1], MyBehaviour.right);
				}
				//Right to Left
				else if (guest.state == mag.character.state._id.vibraphone.left)
				{
					Vibraphone__Hit__Image(_Image.state.vibraphone.left[1], MyBehaviour.left);
				}
			}
			//Back to Idle State
			else if(guest.states.step > mag.character.state.standard.action._action.step.end)
			{
				// Any step beyond end finishes the hit and returns to idle.
				Vibraphone__Idle();
			}
		}
	}


	//Set Vibraphone Image Here.
	void Vibraphone__Hit__Image(int Image_State, int Direction = 0)
	{
		// Image first, then the mallet effect at guest.phy; both callers pass an explicit left or
		// right, so the default of 0 is not used here.
		sprite.Image_Set(Image_State);

		mag.character.state.special.tile.instrument
		   .Vibraphone_Effect(guest.phy, Direction);
	}

	//..Right
	public void Vibraphone__Hit__Right()
	{
		Vibraphone__Hit(mag.character.state._id.vibraphone.right);
	}

	//..Left
	public void Vibraphone__Hit__Left()
	{
		Vibraphone__Hit(mag.character.state._id.vibraphone.left);
	}




	public void Drum_Kit__Idle()
	{
		guest.Direction(MyBehaviour.right); //Set Right Directions.
		
		state.Set__Speed_Zero(mag.character.state._id.drum_Kit.idle);
	}

	//Set Drum_Kit State Here.
	void Drum_Kit__Hit(int State)
	{
		// Passes 0 and the drum kit hit time, which differs from the vibraphone hit time.
		state._Set(State, 0,
			mag.character.state
			   .special.tile.instrument
			   ._drum_Kit._time.hit);
		
		// As with the vibraphone, the step restarts at start so Drum_Kit__Update runs its phases
		// from the beginning.
		Set(ref guest.states.step, mag.character.state.standard.action._action.step.start);

		mag.character.state.special.tile.instrument
		   .Musical_Note_Effect_Sit(guest.phy);
	}


	//Update Sprite Drum_Kit Mallet.
	public void Drum_Kit__Update()
	{
		if (Term_Timer_Step(ref guest.states.step, ref guest._sprite.timer,
			                    guest._sprite.time, true))
		{
			//In Hit Action Step.
			if (guest.states.step == mag.character.state.standard.action._action.step.end)
			{
				Set(ref guest._sprite.time,
					mag.character.state.special.tile.instrument
					   ._drum_Kit._time.keep);

				// Each piece has its own image, effect position and effect type; side-type pieces
				// also pass a direction (hi-hats and snare left, floor tom right), while the
				// upright cymbals fall back to the default direction 0.
				if (guest.state == mag.character.state._id.drum_Kit.hi_Hats)
				{
					Drum_Kit__Hit__Image(_Image.state.drum_Kit.hi_Hats[1],
						                 mag.character.state.special.tile.instrument
						                    ._drum_Kit.effect.position.hi_Hats,
						                 mag.effect._instrument._drum_Kit.type.side,
						                 MyBehaviour.left);
				}
				else if (guest.state == mag.character.state._id.drum_Kit.crash)
				{
					Drum_Kit__Hit__Image(_Image.state.drum_Kit.crash[1],
						                 mag.character.state.special.tile.instrument
						                    ._drum_Kit.effect.position.crash,
						                 mag.effect._instrument._drum_Kit.type.upright);
				}
				else if (guest.state == mag.character.state._id.drum_Kit.snare)
				{
					Drum_Kit__Hit__Image(_Image.state.drum_Kit.snare[1],
						                 mag.character.state.special.tile.instrument
						                    ._drum_Kit.effect.position.snare,
						                 mag.effect._instrument._drum_Kit.type.side,
						                 MyBehaviour.left);
				}
				else if (guest.state == mag.character.state._id.drum_Kit.floor)
				{
					Drum_Kit__Hit__Image(_Image.state.drum_Kit.floor[1],
						                 mag.character.state.special.tile.instrument
						                    ._drum_Kit.effect.position.floor,
						                 mag.effect._instrument._drum_Kit.type.side,
						                 MyBehaviour.right);
				}
				else if (guest.state == mag.character.state._id.drum_Kit.ride)
				{
					Drum_Kit__Hit__Image(_Image.state.drum_Kit.ride[1],
						                 mag.character.state.special.tile.instrument
						                    ._drum_Kit.effect.position.ride,
						                 mag.effect._instrument._drum_Kit.type.upright);
				}
			}
			//Back to Idle State
			else if(guest.states.step > mag.character.state.standard.action._action.step.end)
			{
				// Past end, the guest faces right and returns to drum kit idle.
				Drum_Kit__Idle();
			}
		}
	}


	//Set Drum_Kit Image Here.
	void Drum_Kit__Hit__Image(int Image_State, Vector2 Position,
	                          int Type, int Direction = 0)
	{
		// Same order as the vibraphone helper, but the effect also takes a position and a type.
		sprite.Image_Set(Image_State);

		mag.character.state.special.tile.instrument
		   .Drum_Kit_Effect(guest.phy, Position, Type, Direction);
	}

	//..Hi-Hat
	public void Drum_Kit__Hit__Hi_Hats()
	{
		Drum_Kit__Hit(mag.character.state._id.drum_Kit.hi_Hats);
	}

	//..Crash
	public void Drum_Kit__Hit__Cymbal_Crash()
	{
		Drum_Kit__Hit(mag.character.state._id.drum_Kit.crash);
	}

	//..Snare
	public void Drum_Kit__Hit__Tom_Snare()
	{
		Drum_Kit__Hit(mag.character.state._id.drum_Kit.snare);
	}

	//..Floor
	public void Drum_Kit__Hit__Tom_Floor()
	{
		Drum_Kit__Hit(mag.character.state._id.drum_Kit.floor);
	}

	//..Ride
	public void Drum_Kit__Hit__Cymbal_Ride()
	{
		Drum_Kit__Hit(mag.character.state._id.drum_Kit.ride);
	}





	public void Temple_Block__Idle()
	{
		state.Set__Direction__Speed_Zero(mag.character.state._id.temple_Block.idle);
	}

	/// <summary>
	/// Only hit 1 spawns the temple block effect; hit 2 changes the state and nothing else.
	/// </summary>
	public void Temple_Block__Hit__1()
	{
		state._Set(mag.character.state._id.temple_Block.hit._1);

		mag.character.state.special.tile.instrument
		   .Temple_Block_Effect(guest.phy);
	}

	public void Temple_Block__Hit__2()
	{
		state._Set(mag.character.state._id.temple_Block.hit._2);
	}






	public void Taiko__Idle()
	{
		// Taiko__Idle__Update relies on the idle animation, timer and both arm root angles that
		// the setup call writes through ref here, so this must run first.
		state.Set__Direction__Speed_Zero(mag.character.state._id.taiko.idle);

		mag.character.state.special.tile.instrument
		   .Taiko_Idle_Animation_Setup
		   (guest.image,
		    guest.dressing_Id,
		    ref guest.states._idle.animation,
		    ref guest._animation.timer,
		    ref guest._animation
		               .arm.right.root.angle,
		    ref guest._animation
		               .arm.left.root.angle);
	}

	public void Taiko__Idle__Update()
	{
		// Only the animation timer goes by ref, so of these guest fields only it can be reassigned
		// by this call; the idle animation and arm angles picked at setup are read back unchanged.
		mag.character.state.special.tile.instrument
		   .Taiko_Idle_Animation_Run
		   (guest.image,
		    guest.dressing_Id,
		    guest.states._idle.animation,
		    ref guest._animation.timer,
		    guest._animation.arm.right.root.angle,
		    guest._animation.arm.left.root.angle);
	}

	/// <summary>
	/// A taiko hit has no update phase in this class: the state and the effect are set in a single
	/// call.
	/// </summary>
	void Taiko__Hit(int State,
	                Vector2 Effect_Position, int Effect_Type, int Direction)
	{
		state._Set(State);

		mag.character.state.special.tile.instrument
		   .Taiko_Effect(guest.phy, Effect_Position, Effect_Type, Direction);
	}

	public void Taiko__Dong__1()
	{
		// Dong and ka each use one shared position and type; the _1 variants pass right and the _2
		// variants pass left.
		Taiko__Hit(mag.character.state._id.taiko.dong._1,
			mag.character.state.special.tile.instrument
			   ._taiko.effect.position.dong,
			mag.effect._instrument._taiko.type.dong, MyBehaviour.right);
	}

	public void Taiko__Dong__2()
	{
		Taiko__Hit(mag.character.state._id.taiko.dong._2,
		    mag.character.state.special.tile.instrument
			   ._taiko.effect.position.dong,
			mag.effect._instrument._taiko.type.dong, MyBehaviour.left);
	}

	public void Taiko__Ka__1()
	{
		Taiko__Hit(mag.character.state._id.taiko.ka._1,
		    mag.character.state.special.tile.instrument
			   ._taiko.effect.position.ka,
			mag.effect._instrument._taiko.type.ka, MyBehaviour.right);
	}

	public void Taiko__Ka__2()
	{
		Taiko__Hit(mag.character.state._id.taiko.ka._2,
			mag.character.state.special.tile.instrument
			   ._taiko.effect.position.ka,
			mag.effect._instrument._taiko.type.ka, MyBehaviour.left);
	}
}
