/*
 * Routes a guest character's integer state id to per-state behaviour held in the common, standard
 * and special handler objects, using the id table (_id) and the term predicates reached through
 * mag.character.state. Each frame _Update walks those predicates to choose the per-frame update
 * for guest.state, with extra independent chains inside Special Tile, and then checks blinking.
 * To(State) is the entry path: it skips a repeated request, runs cleanup tied to the state being
 * left, calls the entry method of each chain that matches, and refreshes visibility around
 * invisible hide states. To never assigns guest.state itself; in this class the _Set helpers at
 * the end are the only writers, and they also reset the blink and apply the sprite.
 */
using UnityEngine;
/// <summary>
/// Drives a guest character's state machine. To() enters a new state by calling the matching entry
/// method once; _Update() runs the per-frame method for the current state; the _Set family writes
/// the state and resets blink and sprite timing.
/// </summary>
public class Guest__State : MyBehaviour {
	/// <summary>
	/// Shared manager. Every state id (_id), state predicate (term), physics call, collider size
	/// and character image table used here is reached through it, so it must be assigned before
	/// _Update or To runs.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// The guest whose state is read and written. Every branch in this class compares against
	/// guest.state or the incoming State, and the _Set family writes guest.state through this
	/// reference.
	/// </summary>
	public Guest__Main guest;
	/// <summary>
	/// Receives the step, time and state from the _Set overloads; no other member of this class
	/// uses it.
	/// </summary>
	public Guest__Sprite sprite;
	/// <summary>
	/// Handlers shared across postures: the generic action update, the drink update, the tile-eat
	/// update, and blinking through Blink__Update and Blink__Reset.
	/// </summary>
	public Guest__State__Common common;
	/// <summary>
	/// Handlers for ids under the Standard predicate, reached through ground (_static, its squat
	/// part, and dynamic), interact, air, and action (hand, handheld and objects).
	/// </summary>
	public Guest__State__Standard standard;
	/// <summary>
	/// Handlers for ids under the Special predicate: tile (sit_Side, sit_Front, kneel, instrument),
	/// objects.vehicle (bicycle, motorcycle, car) and handheld.
	/// </summary>
	public Guest__State__Special special;
	/// <summary>
	/// Per-frame dispatch on guest.state. The category tests (Standard, Special, and the
	/// Ground/Interact/Air/Action groups under them) are checked first, so a state runs only
	/// through the branch of the first group that accepts it. A state that matches no branch gets
	/// no per-state update and only reaches the blink check at the end.
	/// </summary>
	public void _Update(){
		// Standard is tested first and Special only in the else, so an id that both predicates
		// accepted would be handled as Standard and never reach the Special branch.
		if(mag.character.state.term.Standard( guest.state)){
			// Inside Standard the groups are Ground, Interact, Air and Action, tried in that order
			// with else-if, so only the first group whose predicate accepts the state is entered.
			if(mag.character.state.term.Standard__Ground( guest.state)){
				// Ground splits into Static and Dynamic. An id accepted by Ground but by neither
				// of those two predicates falls through both and gets no per-frame update.
				if(mag.character.state.term.Standard__Ground__Static( guest.state)){
					// Idle__Static is a predicate, not a single id compare, so every id it accepts
					// shares Idle__Update even though To gives the standard and shy idles separate
					// entry methods. The carry and look-up tests below work the same way.
					if(mag.character.state.term.standard.Idle__Static( guest.state)){
						standard.ground._static.Idle__Update();
					}else if(mag.character.state.term.standard.Idle__Carry( guest.state)){
						standard.ground._static.Idle__Carry__Update();
					}else if(mag.character.state.term.standard.Look_Up__Static( guest.state)){
						standard.ground._static.Look_Up__Update();
					}else if(mag.character.state.term.standard.Look_Up__Carry( guest.state)){
						standard.ground._static.Look_Up__Carry__Update();
					}else if( guest.state == mag.character.state._id.squat.action){
						common.Action__Update();
					}else if( guest.state == mag.character.state._id.squat.kneel_Give.action){
						standard.ground._static.squat.Kneel_Give__Action__Update();
					}else if( guest.state == mag.character.state._id.squat.fart.ready){
						standard.ground._static.squat.Fart__Ready__Update();
					}else if( guest.state == mag.character.state._id.squat.rock_Paper_Scissors.ready.animation){
						standard.ground._static.squat.Rock_Paper_Scissors__Ready__Animation__Update();
					}
				}else if(mag.character.state.term.Standard__Ground__Dynamic( guest.state)){
					// Dynamic ids are all exact compares. Run standard, run carry and run throw
					// charge each have their own update method.
					if( guest.state == mag.character.state._id.run.standard){
						standard.ground.dynamic.Run__Standard__Update();
					}else if( guest.state == mag.character.state._id.run.carry){
						standard.ground.dynamic.Run__Carry__Update();
					}else if( guest.state == mag.character.state._id.run.throw_Charge){
						standard.ground.dynamic.Run__Throw_Charge__Update();
					}else if( guest.state == mag.character.state._id.run.blow_Bubble.action){
						standard.ground.dynamic.Run__Blow_Bubble__Action__Update();
					}else if( guest.state == mag.character.state._id.run.blow_Bubble.end){
						standard.ground.dynamic.Run__Blow_Bubble__End__Update();
					}else if( guest.state == mag.character.state._id.dash.standard){
						standard.ground.dynamic.Dash__Update();
					}else if( guest.state == mag.character.state._id.dash.carry){
						standard.ground.dynamic.Dash__Update();
					}else if( guest.state == mag.character.state._id.dash.slash){
						standard.ground.dynamic.Dash__Slash__Update();
					}else if( guest.state == mag.character.state._id.dash.gun_Shoot.shoot){
						standard.ground.dynamic.Dash__Gun_Shoot__Shoot__Update();
					}else if( guest.state == mag.character.state._id.dash.gun_Shoot.end){
						standard.ground.dynamic.Dash__Gun_Shoot__End__Update();
					}else if( Term_Update_Brake()){
						standard.ground.dynamic.Brake__Update();
					}else if( guest.state == mag.character.state._id.brake.gun_Shoot){
						standard.ground.dynamic.Brake__Gun_Shoot__Update();
					}else if( guest.state == mag.character.state._id.slide){
						standard.ground.dynamic.Slide__Update();
					}
				}
			}else if(mag.character.state.term.Standard__Interact( guest.state)){
				// Stair states split by direction and then by idle, walk and run, each with its
				// own update, and the same six ids have matching entry methods in To.
				if( guest.state == mag.character.state._id.stair.up.idle){
					standard.interact.Stair__Up__Idle__Update();
				}else if( guest.state == mag.character.state._id.stair.up.walk){
					standard.interact.Stair__Up__Walk__Update();
				}else if( guest.state == mag.character.state._id.stair.up.run){
					standard.interact.Stair__Up__Run__Update();
				}else if( guest.state == mag.character.state._id.stair.down.idle){
					standard.interact.Stair__Down__Idle__Update();
				}else if( guest.state == mag.character.state._id.stair.down.walk){
					standard.interact.Stair__Down__Walk__Update();
				}else if( guest.state == mag.character.state._id.stair.down.run){
					standard.interact.Stair__Down__Run__Update();
				}else if( guest.state == mag.character.state._id.climb.idle){
					// Climb idle and both climb move speeds update here. Climb action has an entry
					// method in To but no case in this chain.
					standard.interact.Climb__Idle__Update();
				}else if( guest.state == mag.character.state._id.climb.move.standard){
					standard.interact.Climb__Move__Standard__Update();
				}else if( guest.state == mag.character.state._id.climb.move.fast){
					standard.interact.Climb__Move__Fast__Update();
				}else if( guest.state == mag.character.state._id.climb.blow_Bubble.idle.action){
					// On a ladder, blow-bubble updates in its idle action, its move action and its
					// move end; the ready and idle end ids have entry methods only.
					standard.interact.Climb__Blow_Bubble__Idle__Action__Update();
				}else if( guest.state == mag.character.state._id.climb.blow_Bubble.move.action){
					standard.interact.Climb__Blow_Bubble__Move__Action__Update();
				}else if( guest.state == mag.character.state._id.climb.blow_Bubble.move.end){
					standard.interact.Climb__Blow_Bubble__Move__End__Update();
				}else if( guest.state == mag.character.state._id.climb.slash.action){
					// Climb slash and climb gun shoot update only in their action or shoot phase;
					// their end ids are entered in To and have no case here.
					standard.interact.Climb__Slash__Action__Update();
				}else if( guest.state == mag.character.state._id.climb.gun_Shoot.shoot){
					standard.interact.Climb__Gun_Shoot__Shoot__Update();
				}
			}else if(mag.character.state.term.Standard__Air( guest.state)){
				// Jump__Standard is a predicate, so every id it accepts shares Jump__Update; the
				// bubble, slash and gun-shoot jump ids below are exact compares.
				if(mag.character.state.term.standard.Jump__Standard( guest.state)){
					standard.air.Jump__Update();
				}else if( guest.state == mag.character.state._id.jump.blow_Bubble.action){
					// Jump blow-bubble has separate updates for action and end, unlike slash and
					// gun shoot, whose end ids reuse the plain jump update.
					standard.air.Jump__Blow_Bubble__Action__Update();
				}else if( guest.state == mag.character.state._id.jump.blow_Bubble.end){
					standard.air.Jump__Blow_Bubble__End__Update();
				}else if( guest.state == mag.character.state._id.jump.slash.action){
					standard.air.Jump__Slash__Action__Update();
				}else if( guest.state == mag.character.state._id.jump.slash.end){
					// Slash end, and the gun-shoot end below, fall back to the plain jump update,
					// so the character keeps moving as in a normal jump while the end pose plays.
					standard.air.Jump__Update();
				}else if( guest.state == mag.character.state._id.jump.gun_Shoot.shoot){
					standard.air.Jump__Gun_Shoot__Shoot__Update();
				}else if( guest.state == mag.character.state._id.jump.gun_Shoot.end){
					standard.air.Jump__Update();
				}else if(mag.character.state.term.standard.Fly__Standard( guest.state)){
					standard.air.Fly__Update();
				}else if( guest.state == mag.character.state._id.fly.slash.action){
					standard.air.Fly__Slash__Action__Update();
				}else if( guest.state == mag.character.state._id.fly.slash.end){
					// The fly slash end and fly gun-shoot end states reuse the plain fly update in
					// the same way.
					standard.air.Fly__Update();
				}else if( guest.state == mag.character.state._id.fly.gun_Shoot.shoot){
					standard.air.Fly__Gun_Shoot__Shoot__Update();
				}else if( guest.state == mag.character.state._id.fly.gun_Shoot.end){
					standard.air.Fly__Update();
				}else if( guest.state == mag.character.state._id.press_Down.ready){
					// Press-down ready, down and spring each update here; press-down end has an
					// entry method in To and nothing in this chain.
					standard.air.Press_Down__Ready__Update();
				}else if( guest.state == mag.character.state._id.press_Down.down){
					standard.air.Press_Down__Down__Update();
				}else if( guest.state == mag.character.state._id.press_Down.spring){
					standard.air.Press_Down__Spring__Update();
				}else if( guest.state == mag.character.state._id.tumble){
					// Tumble and the umbrella float are single ids; the broom fly ids below go
					// through the Broom_Fly predicate and share one update.
					standard.air.Tumble__Update();
				}else if( guest.state == mag.character.state._id.umberlla_Float){
					standard.air.Umberlla_Float__Update();
				}else if(mag.character.state.term.standard.Broom_Fly( guest.state)){
					standard.air.Broom_Fly__Update();
				}
			}else if(mag.character.state.term.Standard__Action( guest.state)){
				if(mag.character.state.term.Standard__Action__Hand( guest.state)){
					// Term_Update_Action is checked before the eat, clapping and
					// rock-paper-scissors states. Any state it accepts runs common.Action__Update
					// here, even if a later branch also matches it.
					if(Term_Update_Action()){
						common.Action__Update();
					}else if( guest.state == mag.character.state._id.eat.action){
						// The standing eat action uses the common tile-eat update, the same method
						// the kneel eat action uses in Special Tile.
						common.Term__Eat__Tile__Action__Update();
					}else if( guest.state == mag.character.state._id.clapping.action){
						// To lets clapping re-run its entry while the state is unchanged, so this
						// per-frame update keeps running for the same id across repeated claps.
						standard.action.hand.Clapping__Action__Update();
					}else if( guest.state == mag.character.state._id.rock_Paper_Scissors.ready.animation){
						// This is the hand variant of the rock-paper-scissors ready animation; the
						// squat variant is matched earlier in Ground Static with its own method.
						standard.action.hand.Rock_Paper_Scissors__Ready__Animation__Update();
					}
				}else if(mag.character.state.term.Standard__Action__Handheld( guest.state)){
					// Handheld states compare one id each, except the drink and clink actions,
					// which go through Term_Update_Drink_Action and Term_Update_Drink_Clink.
					if( guest.state == mag.character.state._id.give.action){
						standard.action.handheld.Give__Action__Update();
					}else if( guest.state == mag.character.state._id.smell_Flower){
						standard.action.handheld.Smell_Flower__Update();
					}else if(Term_Update_Drink_Action()){
						// The drink update is shared with the sit and kneel drink states, which
						// reach the same method through the same helper in Special Tile.
						common.Drink__Update();
					}else if(Term_Update_Drink_Clink()){
						// Both clink action ids, standard and combo, run Clink__Action__Update
						// here, just as To enters both through Clink__Action__Standard.
						standard.action.handheld.Clink__Action__Update();
					}else if( guest.state == mag.character.state._id.broom_Sweep.action){
						// Broom sweep updates only in its action id; broom sweep combo and idle
						// have entry methods in To and nothing here.
						standard.action.handheld.Broom_Sweep__Action__Update();
					}else if( guest.state == mag.character.state._id.umberlla.close.open){
						// Only the umbrella transitions close.open and open.close update per
						// frame; the up, shelter and together ids are entry-only.
						standard.action.handheld.Umberlla__Close__Open__Update();
					}else if( guest.state == mag.character.state._id.umberlla.open.close){
						standard.action.handheld.Umberlla__Open__Close__Update();
					}else if( guest.state == mag.character.state._id.blow_Bubble.action){
						// Blow bubble updates in its action id; blow bubble ready and end are
						// entry-only.
						standard.action.handheld.Blow_Bubble__Action__Update();
					}else if( guest.state == mag.character.state._id.whistle.action){
						// Whistle updates in its action id; whistle ready and end are entry-only.
						standard.action.handheld.Whistle__Action__Update();
					}else if( guest.state == mag.character.state._id.slash.down.action.standard){
						// Each of the four slash actions, down or up and standard or forward, has
						// its own update; the slash ready and end ids are entry-only.
						standard.action.handheld.Slash__Down__Action__Standard__Update();
					}else if( guest.state == mag.character.state._id.slash.down.action.forward){
						standard.action.handheld.Slash__Down__Action__Forward__Update();
					}else if( guest.state == mag.character.state._id.slash.up.action.standard){
						standard.action.handheld.Slash__Up__Action__Standard__Update();
					}else if( guest.state == mag.character.state._id.slash.up.action.forward){
						standard.action.handheld.Slash__Up__Action__Forward__Update();
					}else if( guest.state == mag.character.state._id.gun_Shoot.shoot){
						// Gun shoot updates in its shoot id; gun shoot end has only its entry
						// method.
						standard.action.handheld.Gun_Shoot__Shoot__Update();
					}
				}else if(mag.character.state.term.Standard__Action__Objects( guest.state)){
					// Only the two throw action states have a per-frame update. Throw charge gets
					// no per-frame update from this method.
					if(Term_Update_Throw_Action()){
						// One sprite update serves both throw action ids, while their entry
						// methods in To differ, Throw__Action__Standard and Throw__Action__Up.
						standard.action.objects.Throw__Action__Update__Sprite();
					}
				}
			}
		}else if(mag.character.state.term.Special( guest.state)){
			// Special tile states can run more than one update in a frame. The shared action or
			// drink update runs first, then the pose-specific chain (sit side, sit front or
			// kneel), then the defecate, sleep, swing, train and instrument chain. These are
			// separate if statements, not else-ifs.
			if(mag.character.state.term.Special__Tile( guest.state)){
				// This covers the sit, kneel, sleep and tissue-get action ids in
				// Term_Update_Action. Those states also fall through to the pose chains below.
				if(Term_Update_Action()){
					// The shared action update is tried before the drink update, so an id in both
					// helpers would run only the action update.
					common.Action__Update();
				}else if(Term_Update_Drink_Action()){
					common.Drink__Update();
				}
				// The three posture predicates are exclusive by else-if: sit side first, then sit
				// front, then kneel.
				if(mag.character.state.term.Special__Tile__Sit_Side( guest.state)){
					if(mag.character.state.term.special.sit_Side.Idle__Static( guest.state)){
						// Idle__Static for sit side is a predicate, so every sit-side id it
						// accepts shares Idle__Update.
						special.tile.sit_Side.Idle__Update();
					}else if( guest.state == mag.character.state._id.sit.side.eat.action){
						// Sit-side eat action has its own update; sit front has no eat ids in
						// either method, and kneel eat reuses the common tile-eat update.
						special.tile.sit_Side.Eat__Tile__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.side.clapping.action){
						special.tile.sit_Side.Clapping__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation){
						special.tile.sit_Side.Rock_Paper_Scissors__Ready__Animation__Update();
					}else if( guest.state == mag.character.state._id.sit.side.smell_Flower){
						special.tile.sit_Side.Smell_Flower__Update();
					}else if( guest.state == mag.character.state._id.sit.side.blow_Bubble.action){
						special.tile.sit_Side.Blow_Bubble__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.side.whistle.action){
						special.tile.sit_Side.Whistle__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.side.slash.action){
						// Sit-side slash and gun shoot update only in their action or shoot phase,
						// as the standing versions do.
						special.tile.sit_Side.Slash__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.side.gun_Shoot.shoot){
						special.tile.sit_Side.Gun_Shoot__Shoot__Update();
					}
				}else if(mag.character.state.term.Special__Tile__Sit_Front( guest.state)){
					// Sit front follows sit side here, without eat; its kiss ids are entered in To
					// but have no per-frame update.
					if(mag.character.state.term.special.sit_Front.Idle__Static( guest.state)){
						special.tile.sit_Front.Idle__Update();
					}else if( guest.state == mag.character.state._id.sit.front.clapping.action){
						special.tile.sit_Front.Clapping__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation){
						special.tile.sit_Front.Rock_Paper_Scissors__Ready__Animation__Update();
					}else if( guest.state == mag.character.state._id.sit.front.smell_Flower){
						special.tile.sit_Front.Smell_Flower__Update();
					}else if( guest.state == mag.character.state._id.sit.front.blow_Bubble.action){
						special.tile.sit_Front.Blow_Bubble__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.front.whistle.action){
						special.tile.sit_Front.Whistle__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.front.slash.action){
						special.tile.sit_Front.Slash__Action__Update();
					}else if( guest.state == mag.character.state._id.sit.front.gun_Shoot.shoot){
						special.tile.sit_Front.Gun_Shoot__Shoot__Update();
					}
				}else if(mag.character.state.term.Special__Tile__Kneel( guest.state)){
					// Kneel sleep is the first kneel case here; kneel standard and kneel shy have
					// entry methods in To but no case in this chain.
					if( guest.state == mag.character.state._id.kneel.sleep){
						special.tile.kneel.Sleep__Update();
					}else if( guest.state == mag.character.state._id.kneel.eat.action){
						// The kneel eat action reuses the common tile-eat update rather than a
						// kneel-specific method.
						common.Term__Eat__Tile__Action__Update();
					}else if( guest.state == mag.character.state._id.kneel.clapping.action){
						special.tile.kneel.Clapping__Action__Update();
					}else if( guest.state == mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation){
						special.tile.kneel.Rock_Paper_Scissors__Ready__Animation__Update();
					}else if( guest.state == mag.character.state._id.kneel.smell_Flower){
						special.tile.kneel.Smell_Flower__Update();
					}else if( guest.state == mag.character.state._id.kneel.blow_Bubble.action){
						special.tile.kneel.Blow_Bubble__Action__Update();
					}else if( guest.state == mag.character.state._id.kneel.whistle.action){
						special.tile.kneel.Whistle__Action__Update();
					}else if( guest.state == mag.character.state._id.kneel.slash.action){
						special.tile.kneel.Slash__Action__Update();
					}else if( guest.state == mag.character.state._id.kneel.gun_Shoot.shoot){
						// Kneel gun shoot updates only while shooting; kneel gun shoot end is
						// entry-only.
						special.tile.kneel.Gun_Shoot__Shoot__Update();
					}
				}
				// This chain is independent of the sit and kneel chain above, so a state accepted
				// by both gets both updates in the same frame.
				if(mag.character.state.term.special.Defecate__Side__Static( guest.state)){
					// Defecate__Side__Static is a predicate; after it, the side action, end and
					// tissue brush ids each have their own update.
					special.tile.Defecate__Side__Update();
				}else if( guest.state == mag.character.state._id.defecate.side.action){
					special.tile.Defecate__Side__Action__Update();
				}else if( guest.state == mag.character.state._id.defecate.side.end){
					special.tile.Defecate__Side__End__Update();
				}else if( guest.state == mag.character.state._id.defecate.side.tissue.brush){
					special.tile.Defecate__Side__Tissue__Brush__Update();
				}else if(mag.character.state.term.special.Defecate__Front__Static( guest.state)){
					// The front defecate ids mirror the side ones, in the same order and with
					// matching methods.
					special.tile.Defecate__Front__Update();
				}else if( guest.state == mag.character.state._id.defecate.front.action){
					special.tile.Defecate__Front__Action__Update();
				}else if( guest.state == mag.character.state._id.defecate.front.end){
					special.tile.Defecate__Front__End__Update();
				}else if( guest.state == mag.character.state._id.defecate.front.tissue.brush){
					special.tile.Defecate__Front__Tissue__Brush__Update();
				}else if( guest.state == mag.character.state._id.sleep.side.standard){
					special.tile.Sleep__Side__Update();
				}else if( guest.state == mag.character.state._id.sleep.front.roll){
					special.tile.Sleep__Front__Roll__Update();
				}else if( guest.state == mag.character.state._id.swing){
					// Swing and the tourist train action update; tourist train standard has an
					// entry method only.
					special.tile.Swing__Update();
				}else if( guest.state == mag.character.state._id.tourist_Train.action){
					special.tile.Tourist_Train__Action__Update();
				}else if(mag.character.state.term.special.Vibraphone__Hit( guest.state)){
					// Vibraphone and drum kit hits are picked by predicates; taiko idle is an
					// exact compare, and the taiko dong and ka ids, the piano and the temple block
					// have no case here.
					special.tile.instrument.Vibraphone__Update();
				}else if(mag.character.state.term.special.Drum_Kit__Hit( guest.state)){
					special.tile.instrument.Drum_Kit__Update();
				}else if( guest.state == mag.character.state._id.taiko.idle){
					special.tile.instrument.Taiko__Idle__Update();
				}
			}else if(mag.character.state.term.Special__Objects( guest.state)){
				// Each vehicle group chooses its sub-update through term predicates. Side and
				// standard variants of the same phase share one update method.
				if(mag.character.state.term.special.Bicycle( guest.state)){
					// Bicycle uses the Idle, Normal, Lean, Brake and Jump predicates; motorcycle
					// and car below use Idle__Ground and Idle__Air in place of Idle, and Operate
					// in place of Normal and Lean.
					if(mag.character.state.term.special.Bicycle__Idle( guest.state)){
						special.objects.vehicle.bicycle.Idle__Update();
					}else if(mag.character.state.term.special.Bicycle__Normal( guest.state)){
						special.objects.vehicle.bicycle.Normal__Update();
					}else if(mag.character.state.term.special.Bicycle__Lean( guest.state)){
						special.objects.vehicle.bicycle.Lean__Update();
					}else if(mag.character.state.term.special.Bicycle__Brake( guest.state)){
						special.objects.vehicle.bicycle.Brake__Update();
					}else if(mag.character.state.term.special.Bicycle__Jump( guest.state)){
						special.objects.vehicle.bicycle.Jump__Update();
					}
				}else if(mag.character.state.term.special.Motorcycle( guest.state)){
					if(mag.character.state.term.special.Motorcycle__Idle__Ground( guest.state)){
						// Motorcycle idle is split by whether the machine is on the ground or in
						// the air, each with its own update.
						special.objects.vehicle.motorcycle.Idle__Ground__Update();
					}else if(mag.character.state.term.special.Motorcycle__Idle__Air( guest.state)){
						special.objects.vehicle.motorcycle.Idle__Air__Update();
					}else if(mag.character.state.term.special.Motorcycle__Brake( guest.state)){
						special.objects.vehicle.motorcycle.Brake__Update();
					}else if(mag.character.state.term.special.Motorcycle__Operate( guest.state)){
						special.objects.vehicle.motorcycle.Operate__Update();
					}else if(mag.character.state.term.special.Motorcycle__Jump( guest.state)){
						special.objects.vehicle.motorcycle.Jump__Update();
					}
				}else if(mag.character.state.term.special.Car( guest.state)){
					if(mag.character.state.term.special.Car__Idle__Ground( guest.state)){
						// Car has the same five-way split as the motorcycle, through its own
						// predicates and methods.
						special.objects.vehicle.car.Idle__Ground__Update();
					}else if(mag.character.state.term.special.Car__Idle__Air( guest.state)){
						special.objects.vehicle.car.Idle__Air__Update();
					}else if(mag.character.state.term.special.Car__Brake( guest.state)){
						special.objects.vehicle.car.Brake__Update();
					}else if(mag.character.state.term.special.Car__Operate( guest.state)){
						special.objects.vehicle.car.Operate__Update();
					}else if(mag.character.state.term.special.Car__Jump( guest.state)){
						special.objects.vehicle.car.Jump__Update();
					}
				}
			}else if(mag.character.state.term.Special__Handheld( guest.state)){
				// The trumpet runs a per-frame update only during the blow-effect states. The idle
				// and end states have none.
				if(mag.character.state.term.special.Trumpet__Blow_Effect( guest.state)){
					special.handheld.Trumpet__Effect__Update();
				}
			}
		}
		// Blink runs after every state branch and is controlled only by Term_Blink_Update, not by
		// which branch above ran.
		if(mag.character.state.common.Term_Blink_Update( guest.state)){
			common.Blink__Update();
		}
	}
	/// <summary>
	/// True for the brake states that share Brake__Update. The gun-shoot brake is left out because
	/// it has its own update.
	/// </summary>
	bool Term_Update_Brake(){
		// Example: guest.state equal to brake.slash fails the first two compares, matches the
		// third, and true is returned; brake.gun_Shoot matches none and the caller goes on to the
		// next else-if.
		if( guest.state == mag.character.state._id.brake.standard ||  guest.state == mag.character.state._id.brake.carry ||  guest.state == mag.character.state._id.brake.slash){
			return true;
		}
		return false;
	}
	/// <summary>
	/// These are the action ids that use common.Action__Update. It is checked in both the Standard
	/// Hand branch and the Special Tile branch, and the squat id is also handled directly in the
	/// Ground Static branch.
	/// </summary>
	bool Term_Update_Action(){
		// The first four tests cover squat, the Action predicate, climb and jump. Because the
		// Action predicate is included, every id that predicate accepts also routes to
		// common.Action__Update wherever this helper is used.
		if( guest.state == mag.character.state._id.squat.action || mag.character.state.term.standard.Action( guest.state) ||  guest.state == mag.character.state._id.climb.action ||  guest.state == mag.character.state._id.jump.action ||  guest.state == mag.character.state._id.sit.side.action ||  guest.state == mag.character.state._id.sit.front.action ||  guest.state == mag.character.state._id.kneel.action ||  guest.state == mag.character.state._id.sleep.side.action ||  guest.state == mag.character.state._id.defecate.side.tissue.get ||  guest.state == mag.character.state._id.defecate.front.tissue.get){
			return true;
		}
		return false;
	}
	/// <summary>
	/// The standard-posture drink ids for standing, sit side, sit front and kneel. All of them
	/// share common.Drink__Update.
	/// </summary>
	bool Term_Update_Drink_Action(){
		// Example: kneel.drink.standard.action fails the first three compares and matches the
		// fourth, so true is returned. No drink ready id is listed, so ready states get no drink
		// update.
		if( guest.state == mag.character.state._id.drink.standard.action ||  guest.state == mag.character.state._id.sit.side.drink.standard.action ||  guest.state == mag.character.state._id.sit.front.drink.standard.action ||  guest.state == mag.character.state._id.kneel.drink.standard.action){
			return true;
		}
		return false;
	}
	/// <summary>
	/// The clink action ids that use the handheld clink update each frame.
	/// </summary>
	bool Term_Update_Drink_Clink(){
		// Clink ready is not listed, so only the two action ids update each frame.
		if( guest.state == mag.character.state._id.drink.clink.action.standard ||  guest.state == mag.character.state._id.drink.clink.action.combo){
			return true;
		}
		return false;
	}
	/// <summary>
	/// The throw action ids that update the throw sprite each frame.
	/// </summary>
	bool Term_Update_Throw_Action(){
		// True for exactly these two ids; every other id in the Objects group returns false here.
		if( guest.state == mag.character.state._id._throw.action.standard ||  guest.state == mag.character.state._id._throw.action.up){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Enters State and runs its one-time entry method. Asking for the current state again does
	/// nothing unless Is_Init is set or the state is one of the four clapping actions; clapping can
	/// be re-entered so each clap starts over. The entry methods are expected to write guest.state
	/// themselves through the _Set family, because the hide/visibility check at the end reads
	/// guest.state after dispatch.
	/// </summary>
	public void To(int State, bool Is_Init = false){
		// Example: guest.state is run.standard and To(run.standard) is called with Is_Init false;
		// no clapping compare matches, so everything below, cleanup and visibility refresh
		// included, is skipped. To(clapping.action) while already clapping passes through the
		// second compare.
		if( guest.state != State ||  State == mag.character.state._id.clapping.action ||  State == mag.character.state._id.sit.side.clapping.action ||  State == mag.character.state._id.sit.front.clapping.action ||  State == mag.character.state._id.kneel.clapping.action || Is_Init){
			// The previous state is saved before dispatch. The cleanup steps below and the
			// rock-paper-scissors ready entries use it.
			int Pre_State = guest.state;
			
			// Leaving watering for any other state ends the guest's effect. Without this the
			// watering effect would keep playing after the pose changes.
			if(mag.character.state.term.Standard( Pre_State) && Pre_State== mag.character.state._id.watering && State!= mag.character.state._id.watering){guest.effect.End();}
			// When the guest leaves any bicycle state for a non-bicycle one, the standard collider
			// is set again.
			if(mag.character.state.term.Special( Pre_State) && mag.character.state.term.special.Bicycle( Pre_State) && !mag.character.state.term.special.Bicycle( State)){
				// Collider_Set receives the physics data by ref with the standard pivot, width and
				// height. Moving from one bicycle id to another does not reset the collider,
				// because the third test requires State to be outside Bicycle.
				mag.physics.Collider_Set(ref guest.phy,
					mag.character.collider.standard.pivot,
					mag.character.collider.standard.size.width,
					mag.character.collider.standard.size.height);
			}
			// This dispatch mirrors the grouping in _Update. Groups use else-if, but some inner
			// chains below are separate ifs, so a state belongs to exactly one branch only as long
			// as the id sets do not overlap.
			if(mag.character.state.term.Standard( State)){
				// Dispatch tests the incoming State, not guest.state, since guest.state still
				// holds the previous id at this point.
				if(mag.character.state.term.Standard__Ground( State)){
					if(mag.character.state.term.Standard__Ground__Static( State)){
						// Idle, shy idle and the carry variants each get their own entry method,
						// even though _Update picks idle updates through shared predicates.
						if(State == mag.character.state._id.idle.standard){
							standard.ground._static.Idle();
						}else if(State == mag.character.state._id.idle.shy){
							standard.ground._static.Idle_Shy();
						}else if(State == mag.character.state._id.idle.carry){
							standard.ground._static.Idle_Carry();
						}else if(State == mag.character.state._id.idle.carry_Shy){
							standard.ground._static.Idle_Carry_Shy();
						}else if(State == mag.character.state._id.stun.standard._1){
							standard.ground._static.Stun_Standard_1();
						}else if(State == mag.character.state._id.stun.standard._2){
							standard.ground._static.Stun_Standard_2();
						}else if(State == mag.character.state._id.stun.carry._1){
							standard.ground._static.Stun_Carry_1();
						}else if(State == mag.character.state._id.stun.carry._2){
							standard.ground._static.Stun_Carry_2();
						}else if(State == mag.character.state._id.pick.handheld.up){
							standard.ground._static.Pick_Handheld_Up();
						}else if(State == mag.character.state._id.pick.handheld.down){
							standard.ground._static.Pick_Handheld_Down();
						}else if(State == mag.character.state._id.pick.handheld.change){
							standard.ground._static.Pick_Handheld_Change();
						}else if(State == mag.character.state._id.pick.objects.up){
							standard.ground._static.Pick_Objects_Up();
						}else if(State == mag.character.state._id.pick.objects.down){
							standard.ground._static.Pick_Objects_Down();
						}
						// The squat chain is a separate if inside Ground Static, after the idle,
						// stun and pick chain. A squat id that also matched that chain would run
						// both entry methods.
						if(mag.character.state.term.Standard__Ground__Static__Squat( State)){
							if(State == mag.character.state._id.squat.standard){
								// Both squat idles and every squat sub-state, including the six
								// sneeze end directions, are dispatched in this chain.
								standard.ground._static.squat.Idle();
							}else if(State == mag.character.state._id.squat.shy){
								standard.ground._static.squat.Idle__Shy();
							}else if(State == mag.character.state._id.squat.action){
								// Squat action has its own entry method here, while its per-frame
								// work is the shared action update in _Update.
								standard.ground._static.squat.Action();
							}else if(State == mag.character.state._id.squat.fart.ready){
								standard.ground._static.squat.Fart__Ready();
							}else if(State == mag.character.state._id.squat.fart.action){
								standard.ground._static.squat.Fart__Action();
							}else if(State == mag.character.state._id.squat.rock_Paper_Scissors.ready._static){
								// Ready static receives the previous state, so entering it can
								// depend on where the character came from. The other
								// rock-paper-scissors ready entries below do the same.
								standard.ground._static.squat.Rock_Paper_Scissors__Ready__Static( Pre_State);
							}else if(State == mag.character.state._id.squat.rock_Paper_Scissors.ready.animation){
								standard.ground._static.squat.Rock_Paper_Scissors__Ready__Animation();
							}else if(State == mag.character.state._id.squat.rock_Paper_Scissors.rock){
								standard.ground._static.squat.Rock_Paper_Scissors__Rock();
							}else if(State == mag.character.state._id.squat.rock_Paper_Scissors.paper){
								standard.ground._static.squat.Rock_Paper_Scissors__Paper();
							}else if(State == mag.character.state._id.squat.rock_Paper_Scissors.scissors){
								standard.ground._static.squat.Rock_Paper_Scissors__Scissors();
							}else if(State == mag.character.state._id.squat.kneel_Give.ready){
								standard.ground._static.squat.Kneel_Give__Ready();
							}else if(State == mag.character.state._id.squat.kneel_Give.action){
								standard.ground._static.squat.Kneel_Give__Action();
							}else if(State == mag.character.state._id.squat.sneeze.ready){
								standard.ground._static.squat.Sneeze__Ready();
							}else if(State == mag.character.state._id.squat.sneeze.action){
								standard.ground._static.squat.Sneeze__Action();
							}else if(State == mag.character.state._id.squat.sneeze.end.standard){
								standard.ground._static.squat.Sneeze__End__Standard();
							}else if(State == mag.character.state._id.squat.sneeze.end.middle){
								standard.ground._static.squat.Sneeze__End__Middle();
							}else if(State == mag.character.state._id.squat.sneeze.end.left){
								standard.ground._static.squat.Sneeze__End__Left();
							}else if(State == mag.character.state._id.squat.sneeze.end.right){
								standard.ground._static.squat.Sneeze__End__Right();
							}else if(State == mag.character.state._id.squat.sneeze.end.up){
								standard.ground._static.squat.Sneeze__End__Up();
							}else if(State == mag.character.state._id.squat.sneeze.end.down){
								standard.ground._static.squat.Sneeze__End__Down();
							}
						}
						// Look-up and down form a third independent chain in Ground Static,
						// checked after the squat chain.
						if(State == mag.character.state._id.look_Up.standard){
							standard.ground._static.Look_Up();
						}else if(State == mag.character.state._id.look_Up.shy){
							standard.ground._static.Look_Up_Shy();
						}else if(State == mag.character.state._id.look_Up.carry){
							standard.ground._static.Look_Up_Carry();
						}else if(State == mag.character.state._id.look_Up.carry_Shy){
							standard.ground._static.Look_Up_Carry_Shy();
						}else if(State == mag.character.state._id.look_Up.throw_Charge){
							standard.ground._static.Look_Up_Throw_Charge();
						}else if(State == mag.character.state._id.down){
							standard.ground._static.Down();
						}
					}else if(mag.character.state.term.Standard__Ground__Dynamic( State)){
						// Dynamic entries map one to one to ids, unlike _Update, where the two
						// dashes share an update and three brakes share one.
						if(State == mag.character.state._id.run.standard){
							standard.ground.dynamic.Run__Standard();
						}else if(State == mag.character.state._id.run.carry){
							standard.ground.dynamic.Run__Carry();
						}else if(State == mag.character.state._id.run.throw_Charge){
							standard.ground.dynamic.Run__Throw_Charge();
						}else if(State == mag.character.state._id.dash.standard){
							standard.ground.dynamic.Dash();
						}else if(State == mag.character.state._id.dash.carry){
							standard.ground.dynamic.Dash__Carry();
						}else if(State == mag.character.state._id.dash.slash){
							standard.ground.dynamic.Dash__Slash();
						}else if(State == mag.character.state._id.dash.gun_Shoot.shoot){
							standard.ground.dynamic.Dash__Gun_Shoot__Shoot();
						}else if(State == mag.character.state._id.dash.gun_Shoot.end){
							standard.ground.dynamic.Dash__Gun_Shoot__End();
						}else if(State == mag.character.state._id.brake.standard){
							standard.ground.dynamic.Brake__Standard();
						}else if(State == mag.character.state._id.brake.carry){
							standard.ground.dynamic.Brake__Carry();
						}else if(State == mag.character.state._id.brake.slash){
							standard.ground.dynamic.Brake__Slash();
						}else if(State == mag.character.state._id.brake.gun_Shoot){
							standard.ground.dynamic.Brake__Gun_Shoot();
						}else if(State == mag.character.state._id.slide){
							standard.ground.dynamic.Slide();
						}
					}
				}else if(mag.character.state.term.Standard__Interact( State)){
					// Interact covers stairs and climbing; climb action and the climb ready and
					// end ids have entries here but no per-frame update in _Update.
					if(State == mag.character.state._id.stair.up.idle){
						standard.interact.Stair__Up__Idle();
					}else if(State == mag.character.state._id.stair.up.walk){
						standard.interact.Stair__Up__Walk();
					}else if(State == mag.character.state._id.stair.up.run){
						standard.interact.Stair__Up__Run();
					}else if(State == mag.character.state._id.stair.down.idle){
						standard.interact.Stair__Down__Idle();
					}else if(State == mag.character.state._id.stair.down.walk){
						standard.interact.Stair__Down__Walk();
					}else if(State == mag.character.state._id.stair.down.run){
						standard.interact.Stair__Down__Run();
					}else if(State == mag.character.state._id.climb.idle){
						standard.interact.Climb__Idle();
					}else if(State == mag.character.state._id.climb.move.standard){
						standard.interact.Climb__Move__Standard();
					}else if(State == mag.character.state._id.climb.move.fast){
						standard.interact.Climb__Move__Fast();
					}else if(State == mag.character.state._id.climb.action){
						standard.interact.Climb__Action();
					}else if(State == mag.character.state._id.climb.blow_Bubble.ready){
						standard.interact.Climb__Blow_Bubble__Ready();
					}else if(State == mag.character.state._id.climb.blow_Bubble.idle.action){
						standard.interact.Climb__Blow_Bubble__Idle__Action();
					}else if(State == mag.character.state._id.climb.blow_Bubble.idle.end){
						standard.interact.Climb__Blow_Bubble__Idle__End();
					}else if(State == mag.character.state._id.climb.blow_Bubble.move.action){
						standard.interact.Climb__Blow_Bubble__Move__Action();
					}else if(State == mag.character.state._id.climb.blow_Bubble.move.end){
						standard.interact.Climb__Blow_Bubble__Move__End();
					}else if(State == mag.character.state._id.climb.slash.action){
						standard.interact.Climb__Slash__Action();
					}else if(State == mag.character.state._id.climb.slash.end){
						standard.interact.Climb__Slash__End();
					}else if(State == mag.character.state._id.climb.gun_Shoot.shoot){
						standard.interact.Climb__Gun_Shoot__Shoot();
					}else if(State == mag.character.state._id.climb.gun_Shoot.end){
						standard.interact.Climb__Gun_Shoot__End();
					}
				}else if(mag.character.state.term.Standard__Air( State)){
					// Jump entries are one per id, even where _Update lets the Jump__Standard
					// predicate share one update among several of them.
					if(State == mag.character.state._id.jump.standard){
						standard.air.Jump();
					}else if(State == mag.character.state._id.jump.carry){
						standard.air.Jump__Carry();
					}else if(State == mag.character.state._id.jump.throw_Charge){
						standard.air.Jump__Throw_Charge();
					}else if(State == mag.character.state._id.jump.action){
						standard.air.Jump__Action();
					}else if(State == mag.character.state._id.jump.blow_Bubble.action){
						standard.air.Jump__Blow_Bubble__Action();
					}else if(State == mag.character.state._id.jump.blow_Bubble.end){
						standard.air.Jump__Blow_Bubble__End();
					}else if(State == mag.character.state._id.jump.slash.action){
						standard.air.Jump__Slash__Action();
					}else if(State == mag.character.state._id.jump.slash.end){
						standard.air.Jump__Slash__End();
					}else if(State == mag.character.state._id.jump.gun_Shoot.shoot){
						standard.air.Jump__Gun_Shoot__Shoot();
					}else if(State == mag.character.state._id.jump.gun_Shoot.end){
						standard.air.Jump__Gun_Shoot__End();
					}else if(State == mag.character.state._id.fly.standard){
						standard.air.Fly();
					}else if(State == mag.character.state._id.fly.carry){
						standard.air.Fly__Carry();
					}else if(State == mag.character.state._id.fly.throw_Charge){
						standard.air.Fly__Throw_Charge();
					}else if(State == mag.character.state._id.fly.slash.action){
						standard.air.Fly__Slash__Action();
					}else if(State == mag.character.state._id.fly.slash.end){
						standard.air.Fly__Slash__End();
					}else if(State == mag.character.state._id.fly.gun_Shoot.shoot){
						standard.air.Fly__Gun_Shoot__Shoot();
					}else if(State == mag.character.state._id.fly.gun_Shoot.end){
						standard.air.Fly__Gun_Shoot__End();
					}else if(State == mag.character.state._id.press_Down.ready){
						standard.air.Press_Down__Ready();
					}else if(State == mag.character.state._id.press_Down.down){
						standard.air.Press_Down__Down();
					}else if(State == mag.character.state._id.press_Down.spring){
						standard.air.Press_Down__Spring();
					}else if(State == mag.character.state._id.press_Down.end){
						// Press-down end is entered here only; _Update has no case for it.
						standard.air.Press_Down__End();
					}else if(State == mag.character.state._id.tumble){
						standard.air.Tumble();
					}else if(State == mag.character.state._id.umberlla_Float){
						standard.air.Umberlla_Float();
					}else if(State == mag.character.state._id.broom_Fly.start){
						// Broom fly has start, move standard and side, and float standard and
						// side; in _Update every id the Broom_Fly predicate accepts shares one
						// update.
						standard.air.Broom_Fly__Start();
					}else if(State == mag.character.state._id.broom_Fly.move.standard){
						standard.air.Broom_Fly__Move__Standard();
					}else if(State == mag.character.state._id.broom_Fly.move.side){
						standard.air.Broom_Fly__Move__Side();
					}else if(State == mag.character.state._id.broom_Fly._float.standard){
						standard.air.Broom_Fly__Float__Standard();
					}else if(State == mag.character.state._id.broom_Fly._float.side){
						standard.air.Broom_Fly__Float__Side();
					}
				}else if(mag.character.state.term.Standard__Action( State)){
					if(mag.character.state.term.Standard__Action__Hand( State)){
						if(State == mag.character.state._id.action.standard){
							// Action standard, carry and up are separate entries here.
							standard.action.hand.Action__Standard();
						}else if(State == mag.character.state._id.action.carry){
							standard.action.hand.Action__Carry();
						}else if(State == mag.character.state._id.action.up){
							standard.action.hand.Action__Up();
						}else if(State == mag.character.state._id.eat.ready){
							standard.action.hand.Eat__Tile__Ready();
						}else if(State == mag.character.state._id.eat.action){
							standard.action.hand.Eat__Tile__Action();
						}else if(State == mag.character.state._id.kiss.ready){
							standard.action.hand.Kiss__Ready();
						}else if(State == mag.character.state._id.kiss.action){
							standard.action.hand.Kiss__Action();
						}else if(State == mag.character.state._id.kiss.end){
							standard.action.hand.Kiss__End();
						}else if(State == mag.character.state._id.kiss.combo){
							standard.action.hand.Kiss__Combo();
						}else if(State == mag.character.state._id.clapping.action){
							standard.action.hand.Clapping__Action();
						}else if(State == mag.character.state._id.clapping.end){
							standard.action.hand.Clapping__End();
						}else if(State == mag.character.state._id.rock_Paper_Scissors.ready._static){
							standard.action.hand.Rock_Paper_Scissors__Ready__Static( Pre_State);
						}else if(State == mag.character.state._id.rock_Paper_Scissors.ready.animation){
							standard.action.hand.Rock_Paper_Scissors__Ready__Animation();
						}else if(State == mag.character.state._id.rock_Paper_Scissors.rock){
							standard.action.hand.Rock_Paper_Scissors__Rock();
						}else if(State == mag.character.state._id.rock_Paper_Scissors.paper){
							standard.action.hand.Rock_Paper_Scissors__Paper();
						}else if(State == mag.character.state._id.rock_Paper_Scissors.scissors){
							standard.action.hand.Rock_Paper_Scissors__Scissors();
						}
					}else if(mag.character.state.term.Standard__Action__Handheld( State)){
						// Handheld entries are exact compares except the clink action, which goes
						// through Term__To__Clink__Action so both clink action ids reach
						// Clink__Action__Standard.
						if(State == mag.character.state._id.give.ready){
							standard.action.handheld.Give__Ready();
						}else if(State == mag.character.state._id.give.action){
							standard.action.handheld.Give__Action();
						}else if(State == mag.character.state._id.smell_Flower){
							standard.action.handheld.Smell_Flower();
						}else if(State == mag.character.state._id.drink.standard.ready){
							standard.action.handheld.Drink__Ready();
						}else if(State == mag.character.state._id.drink.standard.action){
							standard.action.handheld.Drink__Action();
						}else if(State == mag.character.state._id.drink.clink.ready){
							standard.action.handheld.Clink__Ready();
						}else if(Term__To__Clink__Action( State)){
							standard.action.handheld.Clink__Action__Standard();
						}else if(State == mag.character.state._id.sneeze.ready){
							standard.action.handheld.Sneeze__Ready();
						}else if(State == mag.character.state._id.sneeze.action){
							standard.action.handheld.Sneeze__Action();
						}else if(State == mag.character.state._id.sneeze.end.standard){
							standard.action.handheld.Sneeze__End__Standard();
						}else if(State == mag.character.state._id.sneeze.end.middle){
							standard.action.handheld.Sneeze__End__Middle();
						}else if(State == mag.character.state._id.sneeze.end.left){
							standard.action.handheld.Sneeze__End__Left();
						}else if(State == mag.character.state._id.sneeze.end.right){
							standard.action.handheld.Sneeze__End__Right();
						}else if(State == mag.character.state._id.sneeze.end.up){
							standard.action.handheld.Sneeze__End__Up();
						}else if(State == mag.character.state._id.sneeze.end.down){
							standard.action.handheld.Sneeze__End__Down();
						}else if(State == mag.character.state._id.broom_Sweep.action){
							standard.action.handheld.Broom_Sweep__Action();
						}else if(State == mag.character.state._id.broom_Sweep.combo){
							standard.action.handheld.Broom_Sweep__Combo();
						}else if(State == mag.character.state._id.broom_Sweep.idle){
							standard.action.handheld.Broom_Sweep__Idle();
						}else if(State == mag.character.state._id.umberlla.close.up){
							standard.action.handheld.Umberlla__Close__Up();
						}else if(State == mag.character.state._id.umberlla.close.open){
							standard.action.handheld.Umberlla__Close__Open();
						}else if(State == mag.character.state._id.umberlla.open.up){
							standard.action.handheld.Umberlla__Open__Up();
						}else if(State == mag.character.state._id.umberlla.open.close){
							standard.action.handheld.Umberlla__Open__Close();
						}else if(State == mag.character.state._id.umberlla.open.shelter){
							standard.action.handheld.Umberlla__Shelter();
						}else if(State == mag.character.state._id.umberlla.together.standard){
							standard.action.handheld.Umberlla__Together__Standard();
						}else if(State == mag.character.state._id.umberlla.together.standard_Shy){
							standard.action.handheld.Umberlla__Together__Standard__Shy();
						}else if(State == mag.character.state._id.umberlla.together.down){
							standard.action.handheld.Umberlla__Together__Down();
						}else if(State == mag.character.state._id.umberlla.together.down_Shy){
							standard.action.handheld.Umberlla__Together__Down__Shy();
						}else if(State == mag.character.state._id.umberlla.together.kiss.action){
							standard.action.handheld.Umberlla__Together__Kiss__Action();
						}else if(State == mag.character.state._id.umberlla.together.kiss.end){
							standard.action.handheld.Umberlla__Together__Kiss__End();
						}else if(State == mag.character.state._id.watering){
							// Watering is entered here; leaving it is handled before dispatch,
							// where guest.effect.End is called.
							standard.action.handheld.Watering();
						}else if(State == mag.character.state._id.blow_Bubble.ready){
							standard.action.handheld.Blow_Bubble__Ready();
						}else if(State == mag.character.state._id.blow_Bubble.action){
							standard.action.handheld.Blow_Bubble__Action();
						}else if(State == mag.character.state._id.blow_Bubble.end){
							standard.action.handheld.Blow_Bubble__End();
						}else if(State == mag.character.state._id.whistle.ready){
							standard.action.handheld.Whistle__Ready();
						}else if(State == mag.character.state._id.whistle.action){
							standard.action.handheld.Whistle__Action();
						}else if(State == mag.character.state._id.whistle.end){
							standard.action.handheld.Whistle__End();
						}else if(State == mag.character.state._id.slash.down.ready){
							standard.action.handheld.Slash__Down__Ready();
						}else if(State == mag.character.state._id.slash.down.action.standard){
							standard.action.handheld.Slash__Down__Action__Standard();
						}else if(State == mag.character.state._id.slash.down.action.forward){
							standard.action.handheld.Slash__Down__Action__Forward();
						}else if(State == mag.character.state._id.slash.down.end){
							standard.action.handheld.Slash__Down__End();
						}else if(State == mag.character.state._id.slash.up.ready){
							standard.action.handheld.Slash__Up__Ready();
						}else if(State == mag.character.state._id.slash.up.action.standard){
							standard.action.handheld.Slash__Up__Action__Standard();
						}else if(State == mag.character.state._id.slash.up.action.forward){
							standard.action.handheld.Slash__Up__Action__Forward();
						}else if(State == mag.character.state._id.slash.up.end){
							standard.action.handheld.Slash__Up__End();
						}else if(State == mag.character.state._id.gun_Shoot.shoot){
							standard.action.handheld.Gun_Shoot__Shoot();
						}else if(State == mag.character.state._id.gun_Shoot.end){
							standard.action.handheld.Gun_Shoot__End();
						}
					}else if(mag.character.state.term.Standard__Action__Objects( State)){
						// Throw charge and the standard and up throw actions are the three Objects
						// entries.
						if(State == mag.character.state._id._throw.charge){
							standard.action.objects.Throw__Charge();
						}else if(State == mag.character.state._id._throw.action.standard){
							standard.action.objects.Throw__Action__Standard();
						}else if(State == mag.character.state._id._throw.action.up){
							standard.action.objects.Throw__Action__Up();
						}
					}
				}
			}else if(mag.character.state.term.Special( State)){
				// Special Tile is entered for the sit, kneel, sleep, defecate, swing, hide,
				// tourist train and instrument ids, all dispatched by the chains below.
				if(mag.character.state.term.Special__Tile( State)){
					if(mag.character.state.term.Special__Tile__Sit_Side( State)){
						// Sit side has whistle action and end but no whistle ready entry, and a
						// single clink action id.
						if(State == mag.character.state._id.sit.side.standard){
							special.tile.sit_Side.Idle();
						}else if(State == mag.character.state._id.sit.side.shy){
							special.tile.sit_Side.Idle__Shy();
						}else if(State == mag.character.state._id.sit.side.jump){
							special.tile.sit_Side.Jump();
						}else if(State == mag.character.state._id.sit.side.action){
							special.tile.sit_Side.Action();
						}else if(State == mag.character.state._id.sit.side.eat.ready){
							special.tile.sit_Side.Eat__Tile__Ready();
						}else if(State == mag.character.state._id.sit.side.eat.action){
							special.tile.sit_Side.Eat__Tile__Action();
						}else if(State == mag.character.state._id.sit.side.clapping.action){
							special.tile.sit_Side.Clapping__Action();
						}else if(State == mag.character.state._id.sit.side.clapping.end){
							special.tile.sit_Side.Clapping__End();
						}else if(State == mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static){
							// As with the other ready static entries, Pre_State is passed so the
							// entry sees the state the guest came from.
							special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static( Pre_State);
						}else if(State == mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation){
							special.tile.sit_Side.Rock_Paper_Scissors__Ready__Animation();
						}else if(State == mag.character.state._id.sit.side.rock_Paper_Scissors.rock){
							special.tile.sit_Side.Rock_Paper_Scissors__Rock();
						}else if(State == mag.character.state._id.sit.side.rock_Paper_Scissors.paper){
							special.tile.sit_Side.Rock_Paper_Scissors__Paper();
						}else if(State == mag.character.state._id.sit.side.rock_Paper_Scissors.scissors){
							special.tile.sit_Side.Rock_Paper_Scissors__Scissors();
						}else if(State == mag.character.state._id.sit.side.smell_Flower){
							special.tile.sit_Side.Smell_Flower();
						}else if(State == mag.character.state._id.sit.side.drink.standard.ready){
							special.tile.sit_Side.Drink__Ready();
						}else if(State == mag.character.state._id.sit.side.drink.standard.action){
							special.tile.sit_Side.Drink__Action();
						}else if(State == mag.character.state._id.sit.side.drink.clink.ready){
							special.tile.sit_Side.Clink__Ready();
						}else if(State == mag.character.state._id.sit.side.drink.clink.action){
							// Sit side clink action is a single id, unlike the standing clink,
							// which has standard and combo.
							special.tile.sit_Side.Clink__Action();
						}else if(State == mag.character.state._id.sit.side.sneeze.ready){
							special.tile.sit_Side.Sneeze__Ready();
						}else if(State == mag.character.state._id.sit.side.sneeze.action){
							special.tile.sit_Side.Sneeze__Action();
						}else if(State == mag.character.state._id.sit.side.sneeze.end.standard){
							special.tile.sit_Side.Sneeze__End__Standard();
						}else if(State == mag.character.state._id.sit.side.sneeze.end.up){
							special.tile.sit_Side.Sneeze__End__Up();
						}else if(State == mag.character.state._id.sit.side.sneeze.end.down){
							// Sit side sneeze end down passes true, and the kneel one below does
							// too. The sit front version takes no argument.
							special.tile.sit_Side.Sneeze__End__Down( true);
						}else if(State == mag.character.state._id.sit.side.blow_Bubble.ready){
							special.tile.sit_Side.Blow_Bubble__Ready();
						}else if(State == mag.character.state._id.sit.side.blow_Bubble.action){
							special.tile.sit_Side.Blow_Bubble__Action();
						}else if(State == mag.character.state._id.sit.side.blow_Bubble.end){
							special.tile.sit_Side.Blow_Bubble__End();
						}else if(State == mag.character.state._id.sit.side.whistle.action){
							special.tile.sit_Side.Whistle__Action();
						}else if(State == mag.character.state._id.sit.side.whistle.end){
							special.tile.sit_Side.Whistle__End();
						}else if(State == mag.character.state._id.sit.side.slash.ready){
							special.tile.sit_Side.Slash__Ready();
						}else if(State == mag.character.state._id.sit.side.slash.action){
							special.tile.sit_Side.Slash__Action();
						}else if(State == mag.character.state._id.sit.side.slash.end){
							special.tile.sit_Side.Slash__End();
						}else if(State == mag.character.state._id.sit.side.gun_Shoot.shoot){
							special.tile.sit_Side.Gun_Shoot__Shoot();
						}else if(State == mag.character.state._id.sit.side.gun_Shoot.end){
							special.tile.sit_Side.Gun_Shoot__End();
						}
					}else if(mag.character.state.term.Special__Tile__Sit_Front( State)){
						// Sit front adds kiss action, end and combo, which sit side lacks, and has
						// no eat ids.
						if(State == mag.character.state._id.sit.front.standard){
							special.tile.sit_Front.Idle();
						}else if(State == mag.character.state._id.sit.front.shy){
							special.tile.sit_Front.Idle__Shy();
						}else if(State == mag.character.state._id.sit.front.jump){
							special.tile.sit_Front.Jump();
						}else if(State == mag.character.state._id.sit.front.action){
							special.tile.sit_Front.Action();
						}else if(State == mag.character.state._id.sit.front.kiss.action){
							special.tile.sit_Front.Kiss__Action();
						}else if(State == mag.character.state._id.sit.front.kiss.end){
							special.tile.sit_Front.Kiss__End();
						}else if(State == mag.character.state._id.sit.front.kiss.combo){
							special.tile.sit_Front.Kiss__Combo();
						}else if(State == mag.character.state._id.sit.front.clapping.action){
							special.tile.sit_Front.Clapping__Action();
						}else if(State == mag.character.state._id.sit.front.clapping.end){
							special.tile.sit_Front.Clapping__End();
						}else if(State == mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static){
							special.tile.sit_Front.Rock_Paper_Scissors__Ready__Static( Pre_State);
						}else if(State == mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation){
							special.tile.sit_Front.Rock_Paper_Scissors__Ready__Animation();
						}else if(State == mag.character.state._id.sit.front.rock_Paper_Scissors.rock){
							special.tile.sit_Front.Rock_Paper_Scissors__Rock();
						}else if(State == mag.character.state._id.sit.front.rock_Paper_Scissors.paper){
							special.tile.sit_Front.Rock_Paper_Scissors__Paper();
						}else if(State == mag.character.state._id.sit.front.rock_Paper_Scissors.scissors){
							special.tile.sit_Front.Rock_Paper_Scissors__Scissors();
						}else if(State == mag.character.state._id.sit.front.smell_Flower){
							special.tile.sit_Front.Smell_Flower();
						}else if(State == mag.character.state._id.sit.front.drink.standard.ready.front){
							// Sit front drink ready has front and side variants, each with its own
							// entry; sit side and kneel have one drink ready.
							special.tile.sit_Front.Drink__Ready__Front();
						}else if(State == mag.character.state._id.sit.front.drink.standard.ready.side){
							special.tile.sit_Front.Drink__Ready__Side();
						}else if(State == mag.character.state._id.sit.front.drink.standard.action){
							special.tile.sit_Front.Drink__Action();
						}else if(State == mag.character.state._id.sit.front.drink.clink.ready){
							special.tile.sit_Front.Clink__Ready();
						}else if(State == mag.character.state._id.sit.front.drink.clink.action){
							special.tile.sit_Front.Clink__Action();
						}else if(State == mag.character.state._id.sit.front.sneeze.ready){
							special.tile.sit_Front.Sneeze__Ready();
						}else if(State == mag.character.state._id.sit.front.sneeze.action){
							special.tile.sit_Front.Sneeze__Action();
						}else if(State == mag.character.state._id.sit.front.sneeze.end.standard){
							special.tile.sit_Front.Sneeze__End__Standard();
						}else if(State == mag.character.state._id.sit.front.sneeze.end.middle){
							special.tile.sit_Front.Sneeze__End__Middle();
						}else if(State == mag.character.state._id.sit.front.sneeze.end.left){
							special.tile.sit_Front.Sneeze__End__Left();
						}else if(State == mag.character.state._id.sit.front.sneeze.end.right){
							special.tile.sit_Front.Sneeze__End__Right();
						}else if(State == mag.character.state._id.sit.front.sneeze.end.up){
							special.tile.sit_Front.Sneeze__End__Up();
						}else if(State == mag.character.state._id.sit.front.sneeze.end.down){
							special.tile.sit_Front.Sneeze__End__Down();
						}else if(State == mag.character.state._id.sit.front.blow_Bubble.ready){
							special.tile.sit_Front.Blow_Bubble__Ready();
						}else if(State == mag.character.state._id.sit.front.blow_Bubble.action){
							special.tile.sit_Front.Blow_Bubble__Action();
						}else if(State == mag.character.state._id.sit.front.blow_Bubble.end){
							special.tile.sit_Front.Blow_Bubble__End();
						}else if(State == mag.character.state._id.sit.front.whistle.action){
							special.tile.sit_Front.Whistle__Action();
						}else if(State == mag.character.state._id.sit.front.whistle.end){
							special.tile.sit_Front.Whistle__End();
						}else if(State == mag.character.state._id.sit.front.slash.ready){
							special.tile.sit_Front.Slash__Ready();
						}else if(State == mag.character.state._id.sit.front.slash.action){
							special.tile.sit_Front.Slash__Action();
						}else if(State == mag.character.state._id.sit.front.slash.end){
							special.tile.sit_Front.Slash__End();
						}else if(State == mag.character.state._id.sit.front.gun_Shoot.shoot){
							special.tile.sit_Front.Gun_Shoot__Shoot();
						}else if(State == mag.character.state._id.sit.front.gun_Shoot.end){
							special.tile.sit_Front.Gun_Shoot__End();
						}
					}else if(mag.character.state.term.Special__Tile__Kneel( State)){
						// Kneel also holds kowtow standard and action, which appear in no other
						// posture chain.
						if(State == mag.character.state._id.kneel.standard){
							special.tile.kneel.Idle();
						}else if(State == mag.character.state._id.kneel.shy){
							special.tile.kneel.Idle__Shy();
						}else if(State == mag.character.state._id.kneel.sleep){
							special.tile.kneel.Sleep();
						}else if(State == mag.character.state._id.kneel.action){
							special.tile.kneel.Action();
						}else if(State == mag.character.state._id.kneel.eat.ready){
							special.tile.kneel.Eat__Tile__Ready();
						}else if(State == mag.character.state._id.kneel.eat.action){
							special.tile.kneel.Eat__Tile__Action();
						}else if(State == mag.character.state._id.kneel.clapping.action){
							special.tile.kneel.Clapping__Action();
						}else if(State == mag.character.state._id.kneel.clapping.end){
							special.tile.kneel.Clapping__End();
						}else if(State == mag.character.state._id.kneel.rock_Paper_Scissors.ready._static){
							special.tile.kneel.Rock_Paper_Scissors__Ready__Static( Pre_State);
						}else if(State == mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation){
							special.tile.kneel.Rock_Paper_Scissors__Ready__Animation();
						}else if(State == mag.character.state._id.kneel.rock_Paper_Scissors.rock){
							special.tile.kneel.Rock_Paper_Scissors__Rock();
						}else if(State == mag.character.state._id.kneel.rock_Paper_Scissors.paper){
							special.tile.kneel.Rock_Paper_Scissors__Paper();
						}else if(State == mag.character.state._id.kneel.rock_Paper_Scissors.scissors){
							special.tile.kneel.Rock_Paper_Scissors__Scissors();
						}else if(State == mag.character.state._id.kneel.smell_Flower){
							special.tile.kneel.Smell_Flower();
						}else if(State == mag.character.state._id.kneel.drink.standard.ready){
							special.tile.kneel.Drink__Ready();
						}else if(State == mag.character.state._id.kneel.drink.standard.action){
							special.tile.kneel.Drink__Action();
						}else if(State == mag.character.state._id.kneel.drink.clink.ready){
							special.tile.kneel.Clink__Ready();
						}else if(State == mag.character.state._id.kneel.drink.clink.action){
							special.tile.kneel.Clink__Action();
						}else if(State == mag.character.state._id.kneel.sneeze.ready){
							special.tile.kneel.Sneeze__Ready();
						}else if(State == mag.character.state._id.kneel.sneeze.action){
							special.tile.kneel.Sneeze__Action();
						}else if(State == mag.character.state._id.kneel.sneeze.end.standard){
							special.tile.kneel.Sneeze__End__Standard();
						}else if(State == mag.character.state._id.kneel.sneeze.end.up){
							special.tile.kneel.Sneeze__End__Up();
						}else if(State == mag.character.state._id.kneel.sneeze.end.down){
							special.tile.kneel.Sneeze__End__Down( true);
						}else if(State == mag.character.state._id.kneel.blow_Bubble.ready){
							special.tile.kneel.Blow_Bubble__Ready();
						}else if(State == mag.character.state._id.kneel.blow_Bubble.action){
							special.tile.kneel.Blow_Bubble__Action();
						}else if(State == mag.character.state._id.kneel.blow_Bubble.end){
							special.tile.kneel.Blow_Bubble__End();
						}else if(State == mag.character.state._id.kneel.whistle.action){
							special.tile.kneel.Whistle__Action();
						}else if(State == mag.character.state._id.kneel.whistle.end){
							special.tile.kneel.Whistle__End();
						}else if(State == mag.character.state._id.kneel.slash.ready){
							special.tile.kneel.Slash__Ready();
						}else if(State == mag.character.state._id.kneel.slash.action){
							special.tile.kneel.Slash__Action();
						}else if(State == mag.character.state._id.kneel.slash.end){
							special.tile.kneel.Slash__End();
						}else if(State == mag.character.state._id.kneel.gun_Shoot.shoot){
							special.tile.kneel.Gun_Shoot__Shoot();
						}else if(State == mag.character.state._id.kneel.gun_Shoot.end){
							special.tile.kneel.Gun_Shoot__End();
						}else if(State == mag.character.state._id.kowtow.standard){
							special.tile.kneel.Kowtow();
						}else if(State == mag.character.state._id.kowtow.action){
							special.tile.kneel.Kowtow__Action();
						}
					}
					// The sleep, defecate, swing and hide chain runs after the pose chain for
					// every Special Tile state, not just those outside sit and kneel. This and the
					// train and instrument chains are separate ifs.
					if(State == mag.character.state._id.sleep.side.standard){
						// Sleep has side and front families; the front family splits into
						// front-facing and side-facing ids, each with standard, shy and action,
						// plus roll and kiss ids.
						special.tile.Sleep__Side();
					}else if(State == mag.character.state._id.sleep.side.shy){
						special.tile.Sleep__Side__Shy();
					}else if(State == mag.character.state._id.sleep.side.action){
						special.tile.Sleep__Side__Action();
					}else if(State == mag.character.state._id.sleep.front._front.standard){
						special.tile.Sleep__Front__Front();
					}else if(State == mag.character.state._id.sleep.front._front.shy){
						special.tile.Sleep__Front__Front__Shy();
					}else if(State == mag.character.state._id.sleep.front._front.action){
						special.tile.Sleep__Front__Front__Action();
					}else if(State == mag.character.state._id.sleep.front.side.standard){
						special.tile.Sleep__Front__Side();
					}else if(State == mag.character.state._id.sleep.front.side.shy){
						special.tile.Sleep__Front__Side__Shy();
					}else if(State == mag.character.state._id.sleep.front.side.action){
						special.tile.Sleep__Front__Side__Action();
					}else if(State == mag.character.state._id.sleep.front.roll){
						special.tile.Sleep__Front__Roll();
					}else if(State == mag.character.state._id.sleep.front.kiss.action){
						special.tile.Sleep__Front__Kiss__Action();
					}else if(State == mag.character.state._id.sleep.front.kiss.end){
						special.tile.Sleep__Front__Kiss__End();
					}else if(State == mag.character.state._id.sleep.front.kiss.combo){
						special.tile.Sleep__Front__Kiss__Combo();
					}else if(State == mag.character.state._id.defecate.side.sit){
						// Defecate side and front each have sit, shy, piss, action and end ids
						// plus five tissue ids: get, brush, up, down and drop.
						special.tile.Defecate__Side();
					}else if(State == mag.character.state._id.defecate.side.shy){
						special.tile.Defecate__Side__Shy();
					}else if(State == mag.character.state._id.defecate.side.piss){
						special.tile.Defecate__Side__Piss();
					}else if(State == mag.character.state._id.defecate.side.action){
						special.tile.Defecate__Side__Action();
					}else if(State == mag.character.state._id.defecate.side.end){
						special.tile.Defecate__Side__End();
					}else if(State == mag.character.state._id.defecate.side.tissue.get){
						special.tile.Defecate__Side__Tissue__Get();
					}else if(State == mag.character.state._id.defecate.side.tissue.brush){
						special.tile.Defecate__Side__Tissue__Brush();
					}else if(State == mag.character.state._id.defecate.side.tissue.up){
						special.tile.Defecate__Side__Tissue__Up();
					}else if(State == mag.character.state._id.defecate.side.tissue.down){
						special.tile.Defecate__Side__Tissue__Down();
					}else if(State == mag.character.state._id.defecate.side.tissue.drop){
						special.tile.Defecate__Side__Tissue__Drop();
					}else if(State == mag.character.state._id.defecate.front.sit){
						special.tile.Defecate__Front();
					}else if(State == mag.character.state._id.defecate.front.shy){
						special.tile.Defecate__Front__Shy();
					}else if(State == mag.character.state._id.defecate.front.piss){
						special.tile.Defecate__Front__Piss();
					}else if(State == mag.character.state._id.defecate.front.action){
						special.tile.Defecate__Front__Action();
					}else if(State == mag.character.state._id.defecate.front.end){
						special.tile.Defecate__Front__End();
					}else if(State == mag.character.state._id.defecate.front.tissue.get){
						special.tile.Defecate__Front__Tissue__Get();
					}else if(State == mag.character.state._id.defecate.front.tissue.brush){
						special.tile.Defecate__Front__Tissue__Brush();
					}else if(State == mag.character.state._id.defecate.front.tissue.up){
						special.tile.Defecate__Front__Tissue__Up();
					}else if(State == mag.character.state._id.defecate.front.tissue.down){
						special.tile.Defecate__Front__Tissue__Down();
					}else if(State == mag.character.state._id.defecate.front.tissue.drop){
						special.tile.Defecate__Front__Tissue__Drop();
					}else if(State == mag.character.state._id.swing){
						special.tile.Swing();
					}else if(State == mag.character.state._id.hide.climb){
						// Hide climb and hide ready are exact compares, while the hidden and
						// moving hide states go through predicates, so every id those predicates
						// accept shares Hide__Hidden or Hide__Move.
						special.tile.Hide__Climb();
					}else if(State == mag.character.state._id.hide.ready){
						special.tile.Hide__Ready();
					}else if(mag.character.state.term.special.Hide__Hidden( State)){
						special.tile.Hide__Hidden();
					}else if(mag.character.state.term.special.Hide__Move( State)){
						special.tile.Hide__Move();
					}
					// Tourist train standard and action are tested for every Special Tile state
					// after the previous chain, even when that chain already matched.
					if(State == mag.character.state._id.tourist_Train.standard){
						special.tile.Tourist_Train();
					}else if(State == mag.character.state._id.tourist_Train.action){
						special.tile.Tourist_Train__Action();
					}
					if(mag.character.state.term.Special__Tile__Instrument( State)){
						// Instrument entries cover piano front and side, vibraphone, drum kit,
						// temple block and taiko, with one entry per hit or note id.
						if(State == mag.character.state._id.piano.front.idle){
							special.tile.instrument.Piano__Front__Idle();
						}else if(State == mag.character.state._id.piano.front._1){
							special.tile.instrument.Piano__Front__1();
						}else if(State == mag.character.state._id.piano.front._2){
							special.tile.instrument.Piano__Front__2();
						}else if(State == mag.character.state._id.piano.side.idle){
							special.tile.instrument.Piano__Side__Idle();
						}else if(State == mag.character.state._id.piano.side._1){
							special.tile.instrument.Piano__Side__1();
						}else if(State == mag.character.state._id.piano.side._2){
							special.tile.instrument.Piano__Side__2();
						}else if(State == mag.character.state._id.vibraphone.idle){
							special.tile.instrument.Vibraphone__Idle();
						}else if(State == mag.character.state._id.vibraphone.right){
							special.tile.instrument.Vibraphone__Hit__Right();
						}else if(State == mag.character.state._id.vibraphone.left){
							special.tile.instrument.Vibraphone__Hit__Left();
						}else if(State == mag.character.state._id.drum_Kit.idle){
							special.tile.instrument.Drum_Kit__Idle();
						}else if(State == mag.character.state._id.drum_Kit.hi_Hats){
							special.tile.instrument.Drum_Kit__Hit__Hi_Hats();
						}else if(State == mag.character.state._id.drum_Kit.crash){
							special.tile.instrument.Drum_Kit__Hit__Cymbal_Crash();
						}else if(State == mag.character.state._id.drum_Kit.snare){
							special.tile.instrument.Drum_Kit__Hit__Tom_Snare();
						}else if(State == mag.character.state._id.drum_Kit.floor){
							special.tile.instrument.Drum_Kit__Hit__Tom_Floor();
						}else if(State == mag.character.state._id.drum_Kit.ride){
							special.tile.instrument.Drum_Kit__Hit__Cymbal_Ride();
						}else if(State == mag.character.state._id.temple_Block.idle){
							special.tile.instrument.Temple_Block__Idle();
						}else if(State == mag.character.state._id.temple_Block.hit._1){
							special.tile.instrument.Temple_Block__Hit__1();
						}else if(State == mag.character.state._id.temple_Block.hit._2){
							special.tile.instrument.Temple_Block__Hit__2();
						}else if(State == mag.character.state._id.taiko.idle){
							special.tile.instrument.Taiko__Idle();
						}else if(State == mag.character.state._id.taiko.dong._1){
							special.tile.instrument.Taiko__Dong__1();
						}else if(State == mag.character.state._id.taiko.dong._2){
							special.tile.instrument.Taiko__Dong__2();
						}else if(State == mag.character.state._id.taiko.ka._1){
							special.tile.instrument.Taiko__Ka__1();
						}else if(State == mag.character.state._id.taiko.ka._2){
							special.tile.instrument.Taiko__Ka__2();
						}
					}
				}else if(mag.character.state.term.Special__Objects( State)){
					if(mag.character.state.term.special.Bicycle( State)){
						// Bicycle entries are one per id, side and standard variants separate,
						// whereas _Update reaches them through shared predicates.
						if(State == mag.character.state._id.bicycle.side.idle){
							special.objects.vehicle.bicycle.Side__Idle();
						}else if(State == mag.character.state._id.bicycle.side.normal){
							special.objects.vehicle.bicycle.Side__Normal();
						}else if(State == mag.character.state._id.bicycle.side.lean){
							special.objects.vehicle.bicycle.Side__Lean();
						}else if(State == mag.character.state._id.bicycle.side.brake){
							special.objects.vehicle.bicycle.Side__Brake();
						}else if(State == mag.character.state._id.bicycle.side.jump){
							special.objects.vehicle.bicycle.Side__Jump();
						}else if(State == mag.character.state._id.bicycle.standard.idle){
							special.objects.vehicle.bicycle.Standard__Idle();
						}else if(State == mag.character.state._id.bicycle.standard.normal){
							special.objects.vehicle.bicycle.Standard__Normal();
						}else if(State == mag.character.state._id.bicycle.standard.lean){
							special.objects.vehicle.bicycle.Standard__Lean();
						}else if(State == mag.character.state._id.bicycle.standard.brake){
							special.objects.vehicle.bicycle.Standard__Brake();
						}else if(State == mag.character.state._id.bicycle.standard.jump){
							special.objects.vehicle.bicycle.Standard__Jump();
						}
					}else if(mag.character.state.term.special.Motorcycle( State)){
						// Motorcycle entries split side and standard, then idle on ground or in
						// air, brake, operate normal or turbo, and jump idle, normal or turbo.
						if(State == mag.character.state._id.motorcycle.side.idle.ground){
							special.objects.vehicle.motorcycle.Side__Idle__Ground();
						}else if(State == mag.character.state._id.motorcycle.side.idle.air){
							special.objects.vehicle.motorcycle.Side__Idle__Air();
						}else if(State == mag.character.state._id.motorcycle.side.brake){
							special.objects.vehicle.motorcycle.Side__Brake();
						}else if(State == mag.character.state._id.motorcycle.side.operate.normal){
							special.objects.vehicle.motorcycle.Side__Operate__Normal();
						}else if(State == mag.character.state._id.motorcycle.side.operate.turbo){
							special.objects.vehicle.motorcycle.Side__Operate__Turbo();
						}else if(State == mag.character.state._id.motorcycle.side.jump.idle){
							special.objects.vehicle.motorcycle.Side__Jump__Idle();
						}else if(State == mag.character.state._id.motorcycle.side.jump.normal){
							special.objects.vehicle.motorcycle.Side__Jump__Normal();
						}else if(State == mag.character.state._id.motorcycle.side.jump.turbo){
							special.objects.vehicle.motorcycle.Side__Jump__Turbo();
						}else if(State == mag.character.state._id.motorcycle.standard.idle.ground){
							special.objects.vehicle.motorcycle.Standard__Idle__Ground();
						}else if(State == mag.character.state._id.motorcycle.standard.idle.air){
							special.objects.vehicle.motorcycle.Standard__Idle__Air();
						}else if(State == mag.character.state._id.motorcycle.standard.brake){
							special.objects.vehicle.motorcycle.Standard__Brake();
						}else if(State == mag.character.state._id.motorcycle.standard.operate.normal){
							special.objects.vehicle.motorcycle.Standard__Operate__Normal();
						}else if(State == mag.character.state._id.motorcycle.standard.operate.turbo){
							special.objects.vehicle.motorcycle.Standard__Operate__Turbo();
						}else if(State == mag.character.state._id.motorcycle.standard.jump.idle){
							special.objects.vehicle.motorcycle.Standard__Jump__Idle();
						}else if(State == mag.character.state._id.motorcycle.standard.jump.normal){
							special.objects.vehicle.motorcycle.Standard__Jump__Normal();
						}else if(State == mag.character.state._id.motorcycle.standard.jump.turbo){
							special.objects.vehicle.motorcycle.Standard__Jump__Turbo();
						}
					}else if(mag.character.state.term.special.Car( State)){
						// Car side entries add forward and backward variants for operate and jump;
						// the car standard entries have no direction.
						if(State == mag.character.state._id.car.side.idle.ground){
							special.objects.vehicle.car.Side__Idle__Ground();
						}else if(State == mag.character.state._id.car.side.idle.air){
							special.objects.vehicle.car.Side__Idle__Air();
						}else if(State == mag.character.state._id.car.side.brake){
							special.objects.vehicle.car.Side__Brake();
						}else if(State == mag.character.state._id.car.side.operate.forward.normal){
							special.objects.vehicle.car.Side__Operate__Forward__Normal();
						}else if(State == mag.character.state._id.car.side.operate.forward.turbo){
							special.objects.vehicle.car.Side__Operate__Forward__Turbo();
						}else if(State == mag.character.state._id.car.side.operate.backward.normal){
							special.objects.vehicle.car.Side__Operate__Backward__Normal();
						}else if(State == mag.character.state._id.car.side.operate.backward.turbo){
							special.objects.vehicle.car.Side__Operate__Backward__Turbo();
						}else if(State == mag.character.state._id.car.side.jump.idle){
							special.objects.vehicle.car.Side__Jump__Idle();
						}else if(State == mag.character.state._id.car.side.jump.forward.normal){
							special.objects.vehicle.car.Side__Jump__Forward__Normal();
						}else if(State == mag.character.state._id.car.side.jump.forward.turbo){
							special.objects.vehicle.car.Side__Jump__Forward__Turbo();
						}else if(State == mag.character.state._id.car.side.jump.backward.normal){
							special.objects.vehicle.car.Side__Jump__Backward__Normal();
						}else if(State == mag.character.state._id.car.side.jump.backward.turbo){
							special.objects.vehicle.car.Side__Jump__Backward__Turbo();
						}else if(State == mag.character.state._id.car.standard.idle.ground){
							special.objects.vehicle.car.Standard__Idle__Ground();
						}else if(State == mag.character.state._id.car.standard.idle.air){
							special.objects.vehicle.car.Standard__Idle__Air();
						}else if(State == mag.character.state._id.car.standard.brake){
							special.objects.vehicle.car.Standard__Brake();
						}else if(State == mag.character.state._id.car.standard.operate.normal){
							special.objects.vehicle.car.Standard__Operate__Normal();
						}else if(State == mag.character.state._id.car.standard.operate.turbo){
							special.objects.vehicle.car.Standard__Operate__Turbo();
						}else if(State == mag.character.state._id.car.standard.jump.idle){
							special.objects.vehicle.car.Standard__Jump__Idle();
						}else if(State == mag.character.state._id.car.standard.jump.normal){
							special.objects.vehicle.car.Standard__Jump__Normal();
						}else if(State == mag.character.state._id.car.standard.jump.turbo){
							special.objects.vehicle.car.Standard__Jump__Turbo();
						}
					}
				}else if(mag.character.state.term.Special__Handheld( State)){
					// Trumpet has idle, two blow steps and a blow end, each with its own entry.
					if(State == mag.character.state._id.trumpet.idle){
						special.handheld.Trumpet__Idle();
					}else if(State == mag.character.state._id.trumpet.blow._1){
						special.handheld.Trumpet__Blow__1();
					}else if(State == mag.character.state._id.trumpet.blow._2){
						special.handheld.Trumpet__Blow__2();
					}else if(State == mag.character.state._id.trumpet.blow.end){
						special.handheld.Trumpet__Blow__End();
					}
				}
			}
			// Visibility is refreshed only on a change into or out of an invisible hide state.
			// guest.state here is the value after dispatch, so it depends on the entry method
			// having set it.
			if(mag.character.state.term.special.Hide__Invisible( Pre_State) || mag.character.state.term.special.Hide__Invisible(guest.state)){
				// The sprite root and the hat are re-enabled only when the guest ends up visible.
				// Going invisible leaves that to the hide entry methods.
				if(
					!mag.character.state.term.special.Hide__Invisible( guest.state)
				){
					// Root activity follows the enable flag of the current image entry rather than
					// being forced on.
					MyBehaviour.Active(guest.image.root, mag.character._images[guest.image_State].enable);
					// Hat_Trilinear_Active receives the head image, the dressing id and the hat
					// alpha field by ref, so it can change that alpha in place.
					mag.character.sprite.part.Hat_Trilinear_Active(ref guest.image.head, guest.dressing_Id, ref guest._sprite.hat_Trilinear.alpha);
				}
				// The name and cursor are refreshed on both transitions, so their display follows
				// the new visibility.
				guest.Name_Refresh();
				// Example: moving from an invisible hide state to idle re-enables the root and
				// hat, then refreshes name and cursor; moving from idle into an invisible hide
				// state skips the root and hat and refreshes only these two.
				guest.Cursor_Refresh();
			}
		}
	}//end,To
	/// <summary>
	/// The same clink action ids as Term_Update_Drink_Clink, but tested against the incoming State
	/// because guest.state still holds the old value during dispatch.
	/// </summary>
	bool Term__To__Clink__Action(int State){
		// Example: State equal to drink.clink.action.combo fails the first compare and matches the
		// second, so true is returned and To calls Clink__Action__Standard.
		if( State == mag.character.state._id.drink.clink.action.standard ||  State == mag.character.state._id.drink.clink.action.combo){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Writes the state, restarts blinking so the new pose does not continue an earlier blink, then
	/// applies the sprite for the new state. The sprite call reads guest.state, so the write must
	/// come first.
	/// </summary>
	public void _Set(int State){
		// Set is passed guest.state by ref, so the new id is written into the guest's own field.
		MyBehaviour.Set(ref guest.state, State);
		// Blink__Reset runs after the write and before the sprite call.
		common.Blink__Reset();
		sprite._Set( guest.state);
	}
	/// <summary>
	/// The same as _Set(State), but the animation step and timer are set before the sprite is
	/// applied, so the sprite starts at that step.
	/// </summary>
	public void _Set(int State, int Step, float Time){
		MyBehaviour.Set(ref guest.state, State);
		common.Blink__Reset();
		// Example: Set__Action passes step 0 and MyBehaviour.time_Interval_Action through this
		// call.
		sprite.Step_Set( Step, Time);
		sprite._Set( guest.state);
	}
	/// <summary>
	/// Re-applies the physics direction after the state is set, then stops movement.
	/// </summary>
	public void Set__Direction__Speed_Zero(int State){
		// _Set runs first, so the new state, blink reset and sprite are in place before direction
		// and speed change.
		_Set( State);
		guest.Direction( guest.phy.direction);
		guest.Speed_Zero();
	}
	/// <summary>
	/// Like _Set, then stops movement; direction is left as it is.
	/// </summary>
	public void Set__Speed_Zero(int State){
		_Set( State);
		guest.Speed_Zero();
	}
	/// <summary>
	/// Overload that also sets the sprite step and time before the sprite is applied, then stops
	/// movement.
	/// </summary>
	public void Set__Speed_Zero(int State, int Step, float Time){
		_Set( State, Step, Time);
		guest.Speed_Zero();
	}
	/// <summary>
	/// Action states start at step 0 with the shared action time interval.
	/// </summary>
	public void Set__Action(int State){
		// Example: Set__Action(kiss.action) writes kiss.action, resets blinking, sets step 0 with
		// time_Interval_Action and then applies the sprite.
		_Set(State, 0, MyBehaviour.time_Interval_Action);
	}
	/// <summary>
	/// Same steps as Set__Action, followed by Speed_Zero to stop movement.
	/// </summary>
	public void Set__Action__Speed_Zero(int State){
		_Set(State, 0, MyBehaviour.time_Interval_Action);
		guest.Speed_Zero();
	}
}//end, Guest__State
