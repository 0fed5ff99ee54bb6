/*
 * Fills in per-state settings in chr._states for tile-bound poses: side and front sleeping, both
 * defecate orientations, swing, hiding, tourist train and the instrument poses. Init first runs
 * the Init of the side-sit, front-sit and kneel helpers, then calls one private setter for each
 * state id. Each setter pairs a state id with an image id through init.Image and picks a head pose
 * through an init.Head__ call. It then writes face and handheld fields of that entry in place
 * through MyBehaviour.Set, False or Active. The kneel helper follows the same pattern for its own
 * states.
 */
using UnityEngine;

public class Character__Init__State__Special__Tile : MyBehaviour {

	public Character__Manager chr;
	public Character__State state;
	public Character__Init__State init;
	public Character__Init__State__Special__Tile__Sit_Side sit_Side;
	public Character__Init__State__Special__Tile__Sit_Front sit_Front;
	public Character__Init__State__Special__Tile__Kneel kneel;

	/// <summary>
	/// Each call names the state entry to write and the image it shows; several state ids below
	/// share one image but remain separate entries.
	/// </summary>
	public void Init () {

		// The helper initialisers run before any of the local setters.
		sit_Side.Init ();
		sit_Front.Init ();
		kneel.Init ();

		// The static side sleep variants switch the handheld off, while the action variant keeps
		// it.
		Sleep__Side__Standard ();
		Sleep__Side__Shy ();
		Sleep__Side__Action ();

		Sleep__Front__Front__Standard ();
		Sleep__Front__Front__Shy ();
		Sleep__Front__Front__Action ();

		Sleep__Front__Side__Standard ();
		Sleep__Front__Side__Shy ();
		Sleep__Front__Side__Action ();

		Sleep__Front__Roll ();
		// Kiss combo reuses the kiss end image, so combo and end show the same frame while staying
		// separate state entries.
		Sleep__Front__Kiss (state._id.sleep.front.kiss.action, _Image.state.sleep.front.kiss.action);
		Sleep__Front__Kiss (state._id.sleep.front.kiss.end, _Image.state.sleep.front.kiss.end);
		Sleep__Front__Kiss (state._id.sleep.front.kiss.combo, _Image.state.sleep.front.kiss.end);

		// The plain sitting state is set up by the side-sit helper's Idle; only the states that
		// differ from it are configured locally.
		sit_Side.Idle (state._id.defecate.side.sit);
		Defecate__Side__Shy ();
		Defecate__Side__Piss ();
		Defecate__Side__Action ();
		Defecate__Side__End ();

		// Getting the tissue uses the side-sit helper's Action, and the brush, up, down and drop
		// steps follow. Brush and up both show the up image. Drop passes false, so its handheld is
		// switched off and its depth and handheld state are not written.
		sit_Side.Action (state._id.defecate.side.tissue.get);
		Defecate__Side__Tissue__Brush (state._id.defecate.side.tissue.brush, _Image.state.defecate.side.tissue.up);
		Defecate__Side__Tissue__Brush (state._id.defecate.side.tissue.up, _Image.state.defecate.side.tissue.up);
		Defecate__Side__Tissue__Brush (state._id.defecate.side.tissue.down, _Image.state.defecate.side.tissue.down);
		Defecate__Side__Tissue__Brush (state._id.defecate.side.tissue.drop, _Image.state.defecate.side.tissue.drop, false);

		// The front sequence mirrors the side one, using the front-sit helper and the front
		// images.
		sit_Front.Idle (state._id.defecate.front.sit);
		Defecate__Front__Shy ();
		Defecate__Front__Piss ();
		Defecate__Front__Action ();
		Defecate__Front__End ();

		sit_Front.Action (state._id.defecate.front.tissue.get);
		Defecate__Front__Tissue__Brush (state._id.defecate.front.tissue.brush, _Image.state.defecate.front.tissue.up);
		Defecate__Front__Tissue__Brush (state._id.defecate.front.tissue.up, _Image.state.defecate.front.tissue.up);
		Defecate__Front__Tissue__Brush (state._id.defecate.front.tissue.down, _Image.state.defecate.front.tissue.down);
		Defecate__Front__Tissue__Brush (state._id.defecate.front.tissue.drop, _Image.state.defecate.front.tissue.drop, false);

		Swing ();

		Hide__Climb ();
		Hide__Ready ();
		// Hidden and move both map to the hidden image; each call also clears that image's enable
		// flag in chr._images, so the second call writes the same flag again.
		Hide__Hidden (state._id.hide.hidden);
		Hide__Hidden (state._id.hide.move);

		Tourist_Train__Standard ();
		Tourist_Train__Action ();

		// Idle and the first key share frame 0, and the second key uses frame 1; the side piano
		// below has the same layout.
		Piano__Front (state._id.piano.front.idle, _Image.state.piano.front[0]);
		Piano__Front (state._id.piano.front._1, _Image.state.piano.front[0]);
		Piano__Front (state._id.piano.front._2, _Image.state.piano.front[1]);

		Piano__Side (state._id.piano.side.idle, _Image.state.piano.side[0]);
		Piano__Side (state._id.piano.side._1, _Image.state.piano.side[0]);
		Piano__Side (state._id.piano.side._2, _Image.state.piano.side[1]);

		Vibraphone (state._id.vibraphone.idle, _Image.state.vibraphone.idle);
		// Instruments whose images are arrays register only the first frame ([0]) of each hit as
		// the state's image.
		Vibraphone (state._id.vibraphone.right, _Image.state.vibraphone.right[0]);
		Vibraphone (state._id.vibraphone.left, _Image.state.vibraphone.left[0]);

		Drum_Kit (state._id.drum_Kit.idle, _Image.state.drum_Kit.idle);
		Drum_Kit (state._id.drum_Kit.hi_Hats, _Image.state.drum_Kit.hi_Hats[0]);
		Drum_Kit (state._id.drum_Kit.crash, _Image.state.drum_Kit.crash[0]);
		Drum_Kit (state._id.drum_Kit.snare, _Image.state.drum_Kit.snare[0]);
		Drum_Kit (state._id.drum_Kit.floor, _Image.state.drum_Kit.floor[0]);
		Drum_Kit (state._id.drum_Kit.ride, _Image.state.drum_Kit.ride[0]);

		Temple_Block (state._id.temple_Block.idle, _Image.state.temple_Block.idle);
		Temple_Block (state._id.temple_Block.hit._1, _Image.state.temple_Block.hit[0]);
		Temple_Block (state._id.temple_Block.hit._2, _Image.state.temple_Block.hit[1]);

		Taiko (state._id.taiko.idle, _Image.state.taiko.idle);
		Taiko (state._id.taiko.dong._1, _Image.state.taiko.dong[0]);
		Taiko (state._id.taiko.dong._2, _Image.state.taiko.dong[1]);
		Taiko (state._id.taiko.ka._1, _Image.state.taiko.ka[0]);
		Taiko (state._id.taiko.ka._2, _Image.state.taiko.ka[1]);

	}

	/// <summary>
	/// Shared base for side sleep poses: the image, a side head with mouth argument 0, and the
	/// third side hat variant. It leaves the handheld alone, so each caller decides whether the
	/// item stays enabled.
	/// </summary>
	void Sleep__Side (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Side (State, 0);
		init.Hat__Trilinear__Side__Third (State);
	}
	void Sleep__Side__Static (int State, int Image_State) {
		Sleep__Side (State, Image_State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}
	void Sleep__Side__Standard () {
		Sleep__Side__Static (state._id.sleep.side.standard, _Image.state.sleep.side.standard);
		MyBehaviour.Set (ref chr._states[state._id.sleep.side.standard].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
	void Sleep__Side__Shy () {
		// Shy side sleep reuses the standard side sleep image and changes only the face through
		// init.Face__Shy.
		Sleep__Side__Static (state._id.sleep.side.shy, _Image.state.sleep.side.standard);
		init.Face__Shy (state._id.sleep.side.shy);
	}
	/// <summary>
	/// Unlike the static variants, this keeps the handheld enabled. It pivots the item on the right
	/// arm with the large action state and shows frame 0 of the action images.
	/// </summary>
	void Sleep__Side__Action () {
		Sleep__Side (state._id.sleep.side.action, _Image.state.sleep.side.action[0]);
		MyBehaviour.Set (ref chr._states[state._id.sleep.side.action].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.Set (ref chr._states[state._id.sleep.side.action].handheld.pivot, state._handheld.pivot.arm_Right);
		MyBehaviour.Set (ref chr._states[state._id.sleep.side.action].handheld.state, _Dressing._handheld.states.action.large);
	}

	/// <summary>
	/// Every front sleep state starts here with its image and the handheld disabled; each caller
	/// chooses the head pose.
	/// </summary>
	void Sleep__Front (int State, int Image_State) {
		init.Image (State, Image_State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}
	void Sleep__Front__Front__Standard () {
		Sleep__Front (state._id.sleep.front._front.standard, _Image.state.sleep.front.standard);
		init.Head__Front__Down (state._id.sleep.front._front.standard);
		MyBehaviour.Set (ref chr._states[state._id.sleep.front._front.standard].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
	void Sleep__Front__Front__Shy () {
		Sleep__Front (state._id.sleep.front._front.shy, _Image.state.sleep.front.standard);
		init.Head__Front (state._id.sleep.front._front.shy);
		init.Face__Shy (state._id.sleep.front._front.shy);
	}
	void Sleep__Front__Front__Action () {
		Sleep__Front (state._id.sleep.front._front.action, _Image.state.sleep.front.action);
		init.Head__Front (state._id.sleep.front._front.action);
	}
	/// <summary>
	/// Front sleep body with a side head: applies Sleep__Front, then a side head and the half side
	/// hat. The kiss states build on this.
	/// </summary>
	void Sleep__Front__Side (int State, int Image_State) {
		Sleep__Front (State, Image_State);
		init.Head__Side (State, 0);
		init.Hat__Trilinear__Side__Half (State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}
	void Sleep__Front__Side__Standard () {
		Sleep__Front__Side (state._id.sleep.front.side.standard, _Image.state.sleep.front.standard);
		MyBehaviour.Set (ref chr._states[state._id.sleep.front.side.standard].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
	void Sleep__Front__Side__Shy () {
		Sleep__Front__Side (state._id.sleep.front.side.shy, _Image.state.sleep.front.standard);
		init.Face__Shy (state._id.sleep.front.side.shy);
	}
	void Sleep__Front__Side__Action () {
		Sleep__Front__Side (state._id.sleep.front.side.action, _Image.state.sleep.front.action);
	}
	void Sleep__Front__Roll () {
		Sleep__Front (state._id.sleep.front.roll, _Image.state.sleep.front.standard);
		init.Head__Front__Down (state._id.sleep.front.roll);
		MyBehaviour.Set (ref chr._states[state._id.sleep.front.roll].face.state.eyes, _Dressing._face.eyes.state.sleep);
	}
	/// <summary>
	/// Head__Kiss runs after the side head setup, so whatever it sets is applied last.
	/// </summary>
	void Sleep__Front__Kiss (int State, int Image_State) {
		Sleep__Front__Side (State, Image_State);
		init.Head__Kiss (State);
	}

	void Defecate__Side__Shy () {
		sit_Side.Idle (state._id.defecate.side.shy);
		init.Face__Shy (state._id.defecate.side.shy);
	}
	/// <summary>
	/// Piss and action share the side head and the defecate.side.action handheld state. They differ
	/// in image and in eyes, sleep for piss and defecate for action.
	/// </summary>
	void Defecate__Side__Piss () {
		init.Image (state._id.defecate.side.piss, _Image.state.defecate.side.piss);
		init.Head__Side (state._id.defecate.side.piss, 0);
		MyBehaviour.Set (ref chr._states[state._id.defecate.side.piss].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.Set (ref chr._states[state._id.defecate.side.piss].handheld.state, _Dressing._handheld.states.defecate.side.action);
	}
	void Defecate__Side__Action () {
		init.Image (state._id.defecate.side.action, _Image.state.defecate.side.action);
		init.Head__Side (state._id.defecate.side.action, 0);
		MyBehaviour.Set (ref chr._states[state._id.defecate.side.action].face.state.eyes, _Dressing._face.eyes.state.defecate);
		MyBehaviour.Set (ref chr._states[state._id.defecate.side.action].handheld.state, _Dressing._handheld.states.defecate.side.action);
	}
	/// <summary>
	/// Ending side defecation borrows the sit side jump image and handheld state. It passes
	/// state._mouth.open_2 as the mouth argument, where the other side heads here pass 0.
	/// </summary>
	void Defecate__Side__End () {
		init.Image (state._id.defecate.side.end, _Image.state.sit.side.jump);
		init.Head__Side (state._id.defecate.side.end, state._mouth.open_2);
		MyBehaviour.Set (ref chr._states[state._id.defecate.side.end].handheld.state, _Dressing._handheld.states.sit.side.jump);
	}
	/// <summary>
	/// Configures one side tissue step. With Is_Handheld true, the handheld is enabled, drawn at
	/// front depth and given the side tissue state. With false, only the enable flag is written, so
	/// depth and state keep whatever they held.
	/// </summary>
	void Defecate__Side__Tissue__Brush (int State, int Image_State,
		bool Is_Handheld = true) {
		init.Image (State, Image_State);
		init.Head__Side (State, 0);
		MyBehaviour.Active (
			ref chr._states[State].handheld.enable,
			Is_Handheld);
		if (Is_Handheld) {
			MyBehaviour.Set (ref chr._states[State].handheld.depth,
				state._handheld.depth.front);
			MyBehaviour.Set (ref chr._states[State].handheld.state,
				_Dressing._handheld.states.tissue.defecate.side);
		}
	}

	void Defecate__Front__Shy () {
		sit_Front.Idle (state._id.defecate.front.shy);
		init.Face__Shy (state._id.defecate.front.shy);
	}
	/// <summary>
	/// Front piss and action write the same fields: front depth and the defecate.front.action
	/// handheld state. They differ only in image, eyes and mouth values.
	/// </summary>
	void Defecate__Front__Piss () {
		init.Image (state._id.defecate.front.piss, _Image.state.defecate.front.piss);
		init.Head__Front (state._id.defecate.front.piss);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.piss].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.piss].face.state.mouth, _Dressing._face.mouth.state.piss);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.piss].handheld.depth, state._handheld.depth.front);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.piss].handheld.state, _Dressing._handheld.states.defecate.front.action);
	}
	void Defecate__Front__Action () {
		init.Image (state._id.defecate.front.action, _Image.state.defecate.front.action);
		init.Head__Front (state._id.defecate.front.action);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.action].face.state.eyes, _Dressing._face.eyes.state.defecate);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.action].face.state.mouth, _Dressing._face.mouth.state.defecate);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.action].handheld.depth, state._handheld.depth.front);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.action].handheld.state, _Dressing._handheld.states.defecate.front.action);
	}
	/// <summary>
	/// The end pose uses the long front head and sets both beard and mouth to their vertical
	/// states.
	/// </summary>
	void Defecate__Front__End () {
		init.Image (state._id.defecate.front.end, _Image.state.defecate.front.end);
		init.Head__Front__Long (state._id.defecate.front.end);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.end].face.state.beard, _Dressing._face.beard.state.vertical);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.end].face.state.mouth, _Dressing._face.mouth.state.vertical);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.end].handheld.depth, state._handheld.depth.front);
		MyBehaviour.Set (ref chr._states[state._id.defecate.front.end].handheld.state, _Dressing._handheld.states.defecate.front.end);
	}
	/// <summary>
	/// Front counterpart of the side tissue step, with the same enable rule. It tilts the head down
	/// and uses the front tissue handheld state.
	/// </summary>
	void Defecate__Front__Tissue__Brush (int State, int Image_State,
		bool Is_Handheld = true) {
		init.Image (State, Image_State);
		init.Head__Front__Down (State);
		MyBehaviour.Active (
			ref chr._states[State].handheld.enable,
			Is_Handheld);
		if (Is_Handheld) {
			MyBehaviour.Set (ref chr._states[State].handheld.depth,
				state._handheld.depth.front);
			MyBehaviour.Set (ref chr._states[State].handheld.state,
				_Dressing._handheld.states.tissue.defecate.front);
		}
	}

	/// <summary>
	/// Swing shows frame 0 of its image array with the item hidden.
	/// </summary>
	void Swing () {
		init.Image (state._id.swing, _Image.state.swing[0]);
		init.Head__Front (state._id.swing);
		MyBehaviour.False (ref chr._states[state._id.swing].handheld.enable);
	}

	/// <summary>
	/// Climbing uses the raised back head and holds the item in the back walking state.
	/// </summary>
	void Hide__Climb () {
		init.Image (state._id.hide.climb, _Image.state.hide.climb);
		init.Head__Back__Up (state._id.hide.climb);
		MyBehaviour.Set (ref chr._states[state._id.hide.climb].handheld.state, _Dressing._handheld.states.walk.back);
	}
	/// <summary>
	/// Ready reuses the front defecate action handheld state, pivoted on the right arm at front
	/// depth.
	/// </summary>
	void Hide__Ready () {
		init.Image (state._id.hide.ready, _Image.state.hide.ready);
		init.Head__Front (state._id.hide.ready);
		MyBehaviour.Set (ref chr._states[state._id.hide.ready].handheld.depth, state._handheld.depth.front);
		MyBehaviour.Set (ref chr._states[state._id.hide.ready].handheld.pivot, state._handheld.pivot.arm_Right);
		MyBehaviour.Set (ref chr._states[state._id.hide.ready].handheld.state, _Dressing._handheld.states.defecate.front.action);
	}
	/// <summary>
	/// Assigns the hidden image to the given state, then disables that image entry itself rather
	/// than a state field, so the state points at a switched-off image.
	/// </summary>
	void Hide__Hidden (int State) {
		init.Image (State, _Image.state.hide.hidden);
		MyBehaviour.False (ref chr._images[_Image.state.hide.hidden].enable);
	}

	/// <summary>
	/// The standard train pose pivots the handheld on the body. The action pose sets no pivot and
	/// uses frame 0 with the large action state.
	/// </summary>
	void Tourist_Train__Standard () {
		init.Image (state._id.tourist_Train.standard, _Image.state.tourist_Train.standard);
		init.Head__Standard (state._id.tourist_Train.standard);
		MyBehaviour.Set (ref chr._states[state._id.tourist_Train.standard].handheld.pivot, state._handheld.pivot.body);
		MyBehaviour.Set (ref chr._states[state._id.tourist_Train.standard].handheld.state, _Dressing._handheld.states.tourist_Train);
	}
	void Tourist_Train__Action () {
		init.Image (state._id.tourist_Train.action, _Image.state.tourist_Train.action[0]);
		init.Head__Standard (state._id.tourist_Train.action);
		MyBehaviour.Set (ref chr._states[state._id.tourist_Train.action].handheld.state, _Dressing._handheld.states.action.large);
	}

	/// <summary>
	/// Front piano uses the back head with the item hidden.
	/// </summary>
	void Piano__Front (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Back (State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}
	/// <summary>
	/// Side piano differs from front piano only in using a side head with mouth argument 0.
	/// </summary>
	void Piano__Side (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Side (State, 0);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

	/// <summary>
	/// Vibraphone and drum kit use the same settings as front piano; only the image differs.
	/// </summary>
	void Vibraphone (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Back (State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

	void Drum_Kit (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Back (State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

	/// <summary>
	/// Temple block uses a side head and sleep eyes, with the item hidden.
	/// </summary>
	void Temple_Block (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Side (State, 0);
		MyBehaviour.Set (ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

	/// <summary>
	/// Taiko uses the raised back head with the item hidden.
	/// </summary>
	void Taiko (int State, int Image_State) {
		init.Image (State, Image_State);
		init.Head__Back__Up (State);
		MyBehaviour.False (ref chr._states[State].handheld.enable);
	}

}
