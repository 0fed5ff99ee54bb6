/*
 * Picks the image state a character is drawn with. It starts from the image state stored for the
 * character's current state, then overrides it by body idle kind, open umbrella and pose. Image
 * walks an else-if ladder in which the first matching state test chooses the branch. Inside that
 * branch, the body's idle kind from the dressing body table picks a variant. Branches with no case
 * for the current body or handheld leave the stored default untouched. Rock-paper-scissors states
 * go to Image__Rock_Paper_Scissors, which translates the stored standard image into the set for
 * the body.
 */
using UnityEngine;

public class Character__Image__State : MyBehaviour {

	public Manager mag;

	public Character__Manager chr;

	public Character__Image image;

	/// <summary>
	/// Returns the image state for State given the body and handheld ids. Body_Id indexes
	/// _Dressing.bodys and must be in range for every branch that reads the idle kind. Handheld_Id
	/// defaults to 0 and is only passed to the umbrella-open test. chr._states supplies the
	/// default, and the chr.state.term predicates choose the branch, so the same State value
	/// decides both.
	/// </summary>
	public int Image (int State, int Body_Id, int Handheld_Id = 0) {
		// Default result: the image state the state table gives this State. Any path below that
		// sets nothing returns this value.
		int _Image_State = chr._states[State].image_State;
		// Standard and Special states are tested in separate ladders; a State matching neither
		// keeps the default.
		if (chr.state.term.Standard (State)) {
			// Static idle and look-up share one mapping. These are tested before the carry forms,
			// and the ladder stops at the first test that matches.
			if (chr.state.term.standard.Idle__Static (State) || chr.state.term.standard.Look_Up__Static (State)) {
				// With an open umbrella, each idle kind maps to its umbrella idle image; for
				// example, a pocket body gets idle.umberlla.pocket.
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
						Set (ref _Image_State, _Image.state.idle.umberlla.standard);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
						Set (ref _Image_State, _Image.state.idle.umberlla.droop.standard);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
						Set (ref _Image_State, _Image.state.idle.umberlla.droop.close);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
						Set (ref _Image_State, _Image.state.idle.umberlla.pocket);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
						Set (ref _Image_State, _Image.state.idle.umberlla.slim);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
						Set (ref _Image_State, _Image.state.idle.umberlla.kimono);
					}
					else {
						// An idle kind with no umbrella variant falls back to the plain standard
						// idle image, not an umbrella one.
						Set (ref _Image_State, _Image.state.idle.standard.standard);
					}
				}
				else {
					// Without an open umbrella, the same six idle kinds map to their plain idle
					// images.
					if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
						Set (ref _Image_State, _Image.state.idle.standard.standard);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
						Set (ref _Image_State, _Image.state.idle.standard.droop.standard);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
						Set (ref _Image_State, _Image.state.idle.standard.droop.close);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
						Set (ref _Image_State, _Image.state.idle.standard.pocket);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
						Set (ref _Image_State, _Image.state.idle.standard.slim);
					}
					else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
						Set (ref _Image_State, _Image.state.idle.standard.kimono);
					}
					else {
						Set (ref _Image_State, _Image.state.idle.standard.standard);
					}
				}
			}
			else if (chr.state.term.standard.Idle__Carry (State) || chr.state.term.standard.Look_Up__Carry (State)) {
				// Carry idles ignore the umbrella, and unlisted idle kinds fall back to the carry
				// standard image rather than the plain idle.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.idle.carry.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.idle.carry.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.idle.carry.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.idle.carry.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.idle.carry.slim);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.idle.carry.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.idle.carry.standard);
				}
			}
			else if (chr.state.term.standard.Squat__Static (State)) {
				// Squat, run and slide change image only while an umbrella is open. Otherwise the
				// state's own default is kept, whatever the body.
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					Set (ref _Image_State, _Image.state.squat.umberlla);
				}
			}
			else if (State == chr.state._id.run.standard) {
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					// Run takes the first umbrella-run frame, index 0; later frames are not chosen
					// here.
					Set (ref _Image_State, _Image.state.run.umberlla[0]);
				}
			}
			else if (chr.state.term.standard.Slide (State)) {
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					Set (ref _Image_State, _Image.state.slide.umberlla);
				}
			}
			else if (State == chr.state._id.fly.standard) {
				// Plain fly with an open umbrella picks the pocket or the standard umbrella image.
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
						Set (ref _Image_State, _Image.state.fly.umberlla.pocket);
					}
					else {
						Set (ref _Image_State, _Image.state.fly.umberlla.standard);
					}
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					// Without an umbrella, only a pocket body differs; every other body keeps the
					// default.
					Set (ref _Image_State, _Image.state.fly.pocket);
				}
			}
			else if (State == chr.state._id.fly.carry) {
				// Carry and throw-charge flights have only a pocket variant; other bodies keep the
				// default.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.fly.carry.pocket);
				}
			}
			else if (State == chr.state._id.fly.throw_Charge) {
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.fly.throw_Charge.pocket);
				}
			}
			else if (chr.state.term.standard.Action__Standard (State)) {
				// Action states use frame 0 of the pocket or kimono set, and
				// Character__Image__Step.Action returns other frames. Standard and other bodies
				// keep the default.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.action.standard.pocket[0]);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.action.standard.kimono[0]);
				}
			}
			else if (chr.state.term.standard.Action__Carry (State)) {
				// Carry actions override only for pocket and kimono bodies, with a single image
				// each.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.action.carry.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.action.carry.kimono);
				}
			}
			else if (chr.state.term.standard.Clapping (State)) {
				// The clapping step is 0 for the action state and the last index of the standard
				// sequence for the end state; any other clapping state also stays at 0. For
				// example, a standard sequence of 4 images gives step 3 on end.
				int _Step = 0;
				if (State == mag.character.state._id.clapping.action) {
					Zero (ref _Step);
				}
				else if (State == mag.character.state._id.clapping.end) {
					Set (ref _Step, _Image.state.clapping.standard.Length - 1);
				}
				// The same step indexes either the close or the standard sequence, chosen by
				// whether the body's idle keeps the legs close.
				if (image.Term__Body_Idle__Leg_Close (Body_Id)) {
					Set (ref _Image_State, _Image.state.clapping.close[_Step]);
				}
				else {
					Set (ref _Image_State, _Image.state.clapping.standard[_Step]);
				}
			}
			else if (chr.state.term.standard.Rock_Paper_Scissors (State)) {
				// Pocket and kimono bodies use their own rock-paper-scissors sets. Every other
				// kind uses the standard set, which maps the stored image onto itself.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Image__Rock_Paper_Scissors (ref _Image_State, State, _Image.state.rock_Paper_Scissors.pocket.ready, _Image.state.rock_Paper_Scissors.pocket.rock, _Image.state.rock_Paper_Scissors.pocket.paper, _Image.state.rock_Paper_Scissors.pocket.scissors);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Image__Rock_Paper_Scissors (ref _Image_State, State, _Image.state.rock_Paper_Scissors.kimono.ready, _Image.state.rock_Paper_Scissors.kimono.rock, _Image.state.rock_Paper_Scissors.kimono.paper, _Image.state.rock_Paper_Scissors.kimono.scissors);
				}
				else {
					Image__Rock_Paper_Scissors (ref _Image_State, State, _Image.state.rock_Paper_Scissors.standard.ready, _Image.state.rock_Paper_Scissors.standard.rock, _Image.state.rock_Paper_Scissors.standard.paper, _Image.state.rock_Paper_Scissors.standard.scissors);
				}
			}
			else if (chr.state.term.standard.Smell_Flower (State)) {
				// Smell flower groups the kinds: standard and droop standard share the standard
				// image, droop close, slim and kimono share close, and pocket has its own.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard ||_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.smell_Flower.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.smell_Flower.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.smell_Flower.pocket);
				}
				else {
					Set (ref _Image_State, _Image.state.smell_Flower.standard);
				}
			}
			else if (chr.state.term.standard.Drink__Ready (State)) {
				// Drink ready, drink action, clink ready and clink action each map the six idle
				// kinds one to one, with the standard image for anything else.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.drink.standard.ready.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.drink.standard.ready.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.drink.standard.ready.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.drink.standard.ready.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.drink.standard.ready.slim);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.drink.standard.ready.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.drink.standard.ready.standard);
				}
			}
			else if (chr.state.term.standard.Drink__Action (State)) {
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.drink.standard.action.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.drink.standard.action.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.drink.standard.action.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.drink.standard.action.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.drink.standard.action.slim);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.drink.standard.action.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.drink.standard.action.standard);
				}
			}
			else if (chr.state.term.standard.Clink__Ready (State)) {
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.drink.clink.ready.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.drink.clink.ready.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.drink.clink.ready.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.drink.clink.ready.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.drink.clink.ready.slim);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.drink.clink.ready.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.drink.clink.ready.standard);
				}
			}
			else if (chr.state.term.standard.Clink__Action (State)) {
				// Clink action picks frame 0 of the per-body sequence, and
				// Character__Image__Step.Clink__Action serves later steps.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.drink.clink.action.standard[0]);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.drink.clink.action.droop.standard[0]);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.drink.clink.action.droop.close[0]);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.drink.clink.action.pocket[0]);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.drink.clink.action.slim[0]);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.drink.clink.action.kimono[0]);
				}
				else {
					Set (ref _Image_State, _Image.state.drink.clink.action.standard[0]);
				}
			}
			else if (chr.state.term.standard.Umberlla__Up__Image (State)) {
				// Umbrella-up maps all six idle kinds one to one, with the standard image for
				// anything else.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.umberlla.up.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.umberlla.up.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.umberlla.up.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.umberlla.up.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.umberlla.up.slim);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.umberlla.up.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.umberlla.up.standard);
				}
			}
			else if (chr.state.term.standard.Umberlla__Shelter (State)) {
				// Shelter has only pocket and kimono variants; all other kinds use the standard
				// shelter image.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.umberlla.shelter.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.umberlla.shelter.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.umberlla.shelter.standard);
				}
			}
			else if (chr.state.term.standard.Umberlla__Together__Standard (State)) {
				// Together-standard maps all six idle kinds one to one.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close) {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.slim);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.umberlla.together.standard.standard);
				}
			}
			else if (chr.state.term.standard.Umberlla__Together__Down (State)) {
				// Unlike together-standard, together-down gives slim no image of its own; slim
				// shares the droop close image.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard) {
					Set (ref _Image_State, _Image.state.umberlla.together.down.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.umberlla.together.down.droop.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.umberlla.together.down.droop.close);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.umberlla.together.down.pocket);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.umberlla.together.down.kimono);
				}
				else {
					Set (ref _Image_State, _Image.state.umberlla.together.down.standard);
				}
			}
			else if (chr.state.term.standard.Umberlla__Together__Kiss__Action (State)) {
				// Kiss action and end use four sets. Standard and droop standard share standard,
				// droop close and slim share close, and pocket and kimono have their own.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.standard.action);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.pocket.action);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.kimono.action);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.close.action);
				}
				else {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.standard.action);
				}
			}
			else if (chr.state.term.standard.Umberlla__Together__Kiss__End (State)) {
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.standard.end);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.pocket.end);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.kimono.end);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.close.end);
				}
				else {
					Set (ref _Image_State, _Image.state.umberlla.together.kiss.standard.end);
				}
			}
			else if (chr.state.term.standard.Whistle (State)) {
				// Whistle picks ready or action, each close or standard by the leg-close test. A
				// whistle state that is neither keeps the default.
				if (chr.state.term.standard.Whistle__Ready (State)) {
					if (image.Term__Body_Idle__Leg_Close (Body_Id)) {
						Set (ref _Image_State, _Image.state.whistle.close.ready);
					}
					else {
						Set (ref _Image_State, _Image.state.whistle.standard.ready);
					}
				}
				else if (chr.state.term.standard.Whistle__Action (State)) {
					if (image.Term__Body_Idle__Leg_Close (Body_Id)) {
						Set (ref _Image_State, _Image.state.whistle.close.action);
					}
					else {
						Set (ref _Image_State, _Image.state.whistle.standard.action);
					}
				}
			}
		}
		else if (chr.state.term.Special (State)) {
			// Side sitting and side defecating share one image, as do the front forms below. Sit
			// and kneel states change only while an umbrella is open.
			if (chr.state.term.special.sit_Side.Idle__Static (State) || chr.state.term.special.Defecate__Side__Static (State)) {
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					Set (ref _Image_State, _Image.state.sit.side.umberlla);
				}
			}
			else if (chr.state.term.special.sit_Front.Idle__Static (State) || chr.state.term.special.Defecate__Front__Static (State)) {
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					Set (ref _Image_State, _Image.state.sit.front.umberlla);
				}
			}
			else if (chr.state.term.special.kneel.Idle__Static (State)) {
				if (mag.dressing.handheld.Term__Umberlla__Open (Handheld_Id)) {
					Set (ref _Image_State, _Image.state.kneel.umberlla);
				}
			}
			else if (chr.state.term.special.Trumpet (State)) {
				// Trumpet has two images: close for droop close and slim, and standard for all
				// others, including kimono. These are the two states
				// Character__Image__Special__Handheld prepares.
				if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) {
					Set (ref _Image_State, _Image.state.trumpet.standard);
				}
				else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close || _Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim) {
					Set (ref _Image_State, _Image.state.trumpet.close);
				}
				else {
					Set (ref _Image_State, _Image.state.trumpet.standard);
				}
			}
		}
		// Returns the default, or the single override set by the first matching branch.
		return _Image_State;
	}

	/// <summary>
	/// Replaces Image_State with the body-specific image matching the stored standard
	/// rock-paper-scissors image of State. Ready is indexed in step with the standard ready array,
	/// so it must be at least that long.
	/// </summary>
	public void Image__Rock_Paper_Scissors (ref int Image_State, int State, int[] Ready, int Rock, int Paper, int Scissors) {
		// The loop does not stop at a match, so if the standard ready array held a value twice,
		// the later index would win.
		for (int i = 0; i < _Image.state.rock_Paper_Scissors.standard.ready.Length; i++) {
			// Example: if the stored image equals standard.ready[2], a pocket body gets
			// pocket.ready[2].
			if (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.ready[i]) {
				Set (ref Image_State, Ready[i]);
			}
		}
		// Rock, paper and scissors are compared with the stored image too. If nothing matches,
		// Image_State keeps whatever the caller passed in, which from Image is the default.
		if (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.rock) {
			Set (ref Image_State, Rock);
		}
		else if (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.paper) {
			Set (ref Image_State, Paper);
		}
		else if (chr._states[State].image_State == _Image.state.rock_Paper_Scissors.standard.scissors) {
			Set (ref Image_State, Scissors);
		}
	}

}
