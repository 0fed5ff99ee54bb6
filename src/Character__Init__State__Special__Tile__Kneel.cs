/*
 * Sets up the kneeling states in chr._states, from idle, shy, sleep and action through eating,
 * clapping, games, drinking, sneezing, bubbles, whistling, slashing and shooting to kowtow. Init
 * calls one setter per state id. Most setters give the state an image through init.Image and a
 * side head, then write handheld depth, pivot and state plus face fields. Idle is a shared base
 * that sets the side head and tile depth without an image, and the static, sleep, action, slash
 * and gun setters build on it. Eating and the bubble heads are handed to init.standard.action with
 * kneel state ids.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile__Kneel : MyBehaviour {

	public Character__Manager chr;
	public Character__State state;
	public Character__Init__State init;

	public void Init () {

		Idle__Static (state._id.kneel.standard);
		Idle__Shy ();

		Sleep ();
		Action ();

		// The eat setters from the standing action set are reused with kneel state ids and the
		// shared eat images, frame 0 for the action.
		init.standard.action.Eat__Ready (state._id.kneel.eat.ready, _Image.state.eat.ready);
		init.standard.action.Eat__Action (state._id.kneel.eat.action, _Image.state.eat.action[0]);

		// Action shows the first clapping frame and end the last one; with four frames, end uses
		// index 3. The clapping array must not be empty, since Length - 1 would then give index
		// -1.
		Clapping (state._id.kneel.clapping.action, _Image.state.kneel.clapping[0]);
		Clapping (state._id.kneel.clapping.end, _Image.state.kneel.clapping[_Image.state.kneel.clapping.Length - 1]);

		// The static ready state uses frame 0 and the animated ready state frame 1; each hand
		// shape has a single image.
		Rock_Paper_Scissors (state._id.kneel.rock_Paper_Scissors.ready._static, _Image.state.kneel.rock_Paper_Scissors.ready[0]);
		Rock_Paper_Scissors (state._id.kneel.rock_Paper_Scissors.ready.animation, _Image.state.kneel.rock_Paper_Scissors.ready[1]);
		Rock_Paper_Scissors (state._id.kneel.rock_Paper_Scissors.rock, _Image.state.kneel.rock_Paper_Scissors.rock);
		Rock_Paper_Scissors (state._id.kneel.rock_Paper_Scissors.paper, _Image.state.kneel.rock_Paper_Scissors.paper);
		Rock_Paper_Scissors (state._id.kneel.rock_Paper_Scissors.scissors, _Image.state.kneel.rock_Paper_Scissors.scissors);

		Smell_Flower ();

		Drink__Standard__Ready ();
		Drink__Standard__Action ();
		Drink__Clink__Ready ();
		Drink__Clink__Action ();

		Sneeze__Ready ();
		// The sneeze action is configured by Sneeze__End as well. The standard end shows the down
		// image, so end.standard and end.down share a frame.
		Sneeze__End (state._id.kneel.sneeze.action, _Image.state.kneel.sneeze.action);
		Sneeze__End (state._id.kneel.sneeze.end.standard, _Image.state.kneel.sneeze.end.down);
		Sneeze__End (state._id.kneel.sneeze.end.up, _Image.state.kneel.sneeze.end.up);
		Sneeze__End (state._id.kneel.sneeze.end.down, _Image.state.kneel.sneeze.end.down);

		Blow_Bubble__Ready ();
		// Action and end share one image and the same setup.
		Blow_Bubble__Action (state._id.kneel.blow_Bubble.action);
		Blow_Bubble__Action (state._id.kneel.blow_Bubble.end);

		// The end state passes false, so its eyes are not written.
		Whistle (state._id.kneel.whistle.action, true);
		Whistle (state._id.kneel.whistle.end, false);

		Slash__Ready ();
		Slash__Action (state._id.kneel.slash.action, _Image.state.kneel.slash.action);
		Slash__Action (state._id.kneel.slash.end, _Image.state.kneel.slash.end);

		Gun_Shoot (state._id.kneel.gun_Shoot.shoot, _Image.state.kneel.gun_Shoot.shoot);
		Gun_Shoot (state._id.kneel.gun_Shoot.end, _Image.state.kneel.gun_Shoot.end);

		// The kowtow ids come from state._id.kowtow rather than the kneel group, but are set up
		// here.
		Kowtow (state._id.kowtow.standard, _Image.state.kowtow.standard);
		Kowtow (state._id.kowtow.action, _Image.state.kowtow.action);

	}

	/// <summary>
	/// Base for kneeling states: a side head with mouth argument 0 and the handheld drawn at tile
	/// depth. It sets no image, so callers call init.Image themselves.
	/// </summary>
	void Idle (int State) {
		init.Head__Side (State, 0);
		MyBehaviour.Set (ref chr._states[State].handheld.depth, state._handheld.depth.tile);
	}
	/// <summary>
	/// Standard kneeling image with the kneel handheld state; Idle__Shy reuses this and changes
	/// only the face.
	/// </summary>
	void Idle__Static (int State) {
		init.Image (State, _Image.state.kneel.standard);
		Idle (State);
		MyBehaviour.Set (ref chr._states[State].handheld.state, _Dressing._handheld.states.kneel);
	}
	void Idle__Shy () {
		Idle__Static (state._id.kneel.shy);
		init.Face__Shy (state._id.kneel.shy);
	}

	/// <summary>
	/// Sleep keeps the kneel handheld at tile depth and adds the sloped half side hat and sleep
	/// eyes, using frame 0.
	/// </summary>
	void Sleep () {
		init.Image (state._id.kneel.sleep, _Image.state.kneel.sleep[0]);
		Idle (state._id.kneel.sleep);
		init.Hat__Trilinear__Side__Slope__Down__Half (state._id.kneel.sleep);
		MyBehaviour.Set (ref chr._states[state._id.kneel.sleep].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.Set (ref chr._states[state._id.kneel.sleep].handheld.state, _Dressing._handheld.states.kneel);
	}
	/// <summary>
	/// Uses a right-arm pivot with the large action state, as the side sleep action pose does.
	/// </summary>
	void Action () {
		init.Image (state._id.kneel.action, _Image.state.kneel.action[0]);
		Idle (state._id.kneel.action);
		MyBehaviour.Set (ref chr._states[state._id.kneel.action].handheld.pivot, state._handheld.pivot.arm_Right);
		MyBehaviour.Set (ref chr._states[state._id.kneel.action].handheld.state, _Dressing._handheld.states.action.large);
	}

	/// <summary>
	/// Clapping and rock paper scissors states use the side head and hide the item.
	/// </summary>
	void Clapping (int State, int Image) {
		init.Image (State, Image);
		init.Head__Side (State, 0);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

	void Rock_Paper_Scissors (int State, int Image) {
		init.Image (State, Image);
		init.Head__Side (State, 0);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

	void Smell_Flower () {
		init.Image (state._id.kneel.smell_Flower, _Image.state.kneel.smell_Flower);
		init.Head__Side (state._id.kneel.smell_Flower, 0);
		MyBehaviour.Set (ref chr._states[state._id.kneel.smell_Flower].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.Set (ref chr._states[state._id.kneel.smell_Flower].handheld.state, _Dressing._handheld.states.smell_Flower.side);
	}

	/// <summary>
	/// The drink variants share only the side head. Each sets tile depth when ready and
	/// middle_Middle depth during the action.
	/// </summary>
	void Drink (int State) {
		init.Head__Side (State, 0);
	}
	void Drink__Standard__Ready () {
		init.Image (state._id.kneel.drink.standard.ready, _Image.state.kneel.drink.standard.ready);
		Drink (state._id.kneel.drink.standard.ready);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.standard.ready].handheld.depth, state._handheld.depth.tile);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.standard.ready].handheld.state, _Dressing._handheld.states.drink.ready);
	}
	void Drink__Standard__Action () {
		init.Image (state._id.kneel.drink.standard.action, _Image.state.kneel.drink.standard.action);
		Drink (state._id.kneel.drink.standard.action);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.standard.action].handheld.depth, state._handheld.depth.middle_Middle);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.standard.action].handheld.state, _Dressing._handheld.states.drink.action);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.standard.action].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
	void Drink__Clink__Ready () {
		init.Image (state._id.kneel.drink.clink.ready, _Image.state.kneel.drink.clink.ready);
		Drink (state._id.kneel.drink.clink.ready);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.clink.ready].handheld.depth, state._handheld.depth.tile);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.clink.ready].handheld.state, _Dressing._handheld.states.drink.ready);
	}
	/// <summary>
	/// The clink action keeps the drink.ready handheld state and uses frame 0 of its image array.
	/// </summary>
	void Drink__Clink__Action () {
		init.Image (state._id.kneel.drink.clink.action, _Image.state.kneel.drink.clink.action[0]);
		Drink (state._id.kneel.drink.clink.action);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.clink.action].handheld.depth, state._handheld.depth.middle_Middle);
		MyBehaviour.Set (ref chr._states[state._id.kneel.drink.clink.action].handheld.state, _Dressing._handheld.states.drink.ready);
	}

	/// <summary>
	/// Ready opens the mouth with state._mouth.open_2 and uses sneeze eyes, with the ready tissue
	/// state at tile depth.
	/// </summary>
	void Sneeze__Ready () {
		init.Image (state._id.kneel.sneeze.ready, _Image.state.kneel.sneeze.ready);
		init.Head__Side (state._id.kneel.sneeze.ready, state._mouth.open_2);
		MyBehaviour.Set (ref chr._states[state._id.kneel.sneeze.ready].face.state.eyes, _Dressing._face.eyes.state.sneeze);
		MyBehaviour.Set (ref chr._states[state._id.kneel.sneeze.ready].handheld.depth, state._handheld.depth.tile);
		MyBehaviour.Set (ref chr._states[state._id.kneel.sneeze.ready].handheld.state, _Dressing._handheld.states.tissue.sneeze.standard.ready);
	}
	/// <summary>
	/// Shared by the sneeze action and every end state: defecate eyes and the tissue action state
	/// at front depth.
	/// </summary>
	void Sneeze__End (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Side (State, 0);
		MyBehaviour.Set (ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
		MyBehaviour.Set (ref chr._states[State].handheld.depth, state._handheld.depth.front);
		MyBehaviour.Set (ref chr._states[State].handheld.state, _Dressing._handheld.states.tissue.sneeze.standard.action);
	}

	void Blow_Bubble__Ready () {
		init.Image (state._id.kneel.blow_Bubble.ready, _Image.state.kneel.blow_Bubble.ready);
		init.standard.action.Blow_Bubble__Ready__Head (state._id.kneel.blow_Bubble.ready);
		MyBehaviour.Set (ref chr._states[state._id.kneel.blow_Bubble.ready].handheld.depth, state._handheld.depth.back);
		MyBehaviour.Set (ref chr._states[state._id.kneel.blow_Bubble.ready].handheld.state, _Dressing._handheld.states.action.small);
	}
	void Blow_Bubble__Action (int State) {
		init.Image (State, _Image.state.kneel.blow_Bubble.action);
		init.standard.action.Blow_Bubble__Action__Head (State);
		MyBehaviour.Set (ref chr._states[State].handheld.depth, state._handheld.depth.back);
		MyBehaviour.Set (ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
	}

	/// <summary>
	/// is_Eyes chooses whether the defecate eyes are written; in both cases the item is pivoted on
	/// the right arm at front depth.
	/// </summary>
	void Whistle (int State, bool is_Eyes = true) {
		init.Image (State, _Image.state.kneel.whistle);
		init.Head__Side (State, 0);
		if (is_Eyes) {
			MyBehaviour.Set (ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
		}
		MyBehaviour.Set (ref chr._states[State].handheld.depth, state._handheld.depth.front);
		MyBehaviour.Set (ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
		MyBehaviour.Set (ref chr._states[State].handheld.state, _Dressing._handheld.states.whistle.side);
	}

	/// <summary>
	/// The slash states build on Idle, so the item stays at tile depth; ready and action differ
	/// only in the down slash handheld state.
	/// </summary>
	void Slash__Ready () {
		init.Image (state._id.kneel.slash.ready, _Image.state.kneel.slash.ready);
		Idle (state._id.kneel.slash.ready);
		MyBehaviour.Set (ref chr._states[state._id.kneel.slash.ready].handheld.state, _Dressing._handheld.states.slash.down.ready);
	}
	void Slash__Action (int State, int Image_State) {
		init.Image (State, Image_State);
		Idle (State);
		MyBehaviour.Set (ref chr._states[State].handheld.state, _Dressing._handheld.states.slash.down.action);
	}

	/// <summary>
	/// Shoot and end share the gun handheld state at tile depth taken from Idle.
	/// </summary>
	void Gun_Shoot (int State, int Image_State) {
		init.Image (State, Image_State);
		Idle (State);
		MyBehaviour.Set (ref chr._states[State].handheld.state, _Dressing._handheld.states.gun_Shoot);
	}

	/// <summary>
	/// Kowtow uses the third side hat and sleep eyes, with the item hidden.
	/// </summary>
	void Kowtow (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Side (State, 0);
		init.Hat__Trilinear__Side__Third (State);
		MyBehaviour.Set (ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

}
