/*
 * Drives one guest's shared actions (blinking, shyness, eating, kissing, clapping, bubbles,
 * whistling, shooting and the like) by handing the guest's own fields to routines under mag and to
 * the sibling state, sprite, standard and special components. Most actions come in pairs: an entry
 * method sets the guest state with a timing through state._Set or Set__Speed_Zero, and an Update
 * or Term method called later advances guest._sprite.step and timer, swaps the image and may spawn
 * an effect or play a sound. The per-action counters live in guest._sprite and guest.states, so an
 * entry method must run before its matching update. None of the six references is null-checked, so
 * all must be assigned before any call.
 */
using UnityEngine;

public class Guest__State__Common : MyBehaviour { //공통 상태
	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	public Guest__State__Standard standard;
	public Guest__State__Special special;

// Common // --------------------

	public void Blink__Reset () { //깜박임 초기화
		// The step and timer go by ref, so the shared routine resets this guest's own blink
		// counters rather than a copy.
		mag.character.state.common.Blink_Reset (ref guest._sprite.blink.step, ref guest._sprite.blink.timer);		
	}
	/// <summary>
	/// Meant to be called repeatedly; each call passes the current eye state, facing and dressing
	/// so the blink frame written into guest.image.head matches the outfit.
	/// </summary>
	public void Blink__Update () { //깜박임 업데이트
		mag.character.state.common.Blink_Run (
			ref guest.image.head, ref guest._sprite.blink.step, ref guest._sprite.blink.timer,
			guest._sprite.face.state.eyes, guest._sprite.face.direction, guest.dressing_Id
		);
	}

// Shy // --------------------

	public void Shy () { //수줍어하기
		// Picks the shy variant that matches the current pose; the branches are checked in order
		// and the first match wins. A standard or special state that matches no listed pose leaves
		// the guest unchanged, and so does a state in neither group.
		if (mag.character.state.term.Standard (guest.state)) {
			if (mag.character.state.term.standard.Idle__Static (guest.state))				standard.ground._static.Idle_Shy ();
			else if (mag.character.state.term.standard.Idle__Carry (guest.state))			standard.ground._static.Idle_Carry_Shy ();
			else if (mag.character.state.term.standard.Squat__Static (guest.state))			standard.ground._static.squat.Idle__Shy ();
			else if (mag.character.state.term.standard.Look_Up__Static (guest.state))		standard.ground._static.Look_Up_Shy ();
			else if (mag.character.state.term.standard.Look_Up__Carry (guest.state))		standard.ground._static.Look_Up_Carry_Shy ();
			else if (mag.character.state.term.standard.Umberlla__Together__Standard (guest.state))	standard.action.handheld.Umberlla__Together__Standard__Shy ();
			else if (mag.character.state.term.standard.Umberlla__Together__Down (guest.state))		standard.action.handheld.Umberlla__Together__Down__Shy ();
		} else if (mag.character.state.term.Special (guest.state)) {
			// Special poses are tile-bound (sitting, kneeling, sleeping, defecating), so their shy
			// variants come from special.tile rather than standard.
			if (mag.character.state.term.special.sit_Side.Idle__Static (guest.state))		special.tile.sit_Side.Idle__Shy ();
			else if (mag.character.state.term.special.sit_Front.Idle__Static (guest.state))	special.tile.sit_Front.Idle__Shy ();
			else if (mag.character.state.term.special.kneel.Idle__Common (guest.state))		special.tile.kneel.Idle__Shy ();
			else if (mag.character.state.term.special.Sleep__Side__Static (guest.state))	special.tile.Sleep__Side__Shy ();
			else if (mag.character.state.term.special.Sleep__Front__Front__Static (guest.state)) 	special.tile.Sleep__Front__Front__Shy ();
			else if (mag.character.state.term.special.Sleep__Front__Side__Static (guest.state)) 	special.tile.Sleep__Front__Side__Shy ();
			else if (mag.character.state.term.special.Defecate__Side__Static (guest.state))	special.tile.Defecate__Side__Shy ();
			else if (mag.character.state.term.special.Defecate__Front__Static (guest.state))	special.tile.Defecate__Front__Shy ();
		}
	}

// Action // --------------------

	public void Action__Update () { //액션
		// Only acts while the sprite is still on the start step; once Term_Timer_Step has fired,
		// later calls skip the whole block.
		if (guest._sprite.step == mag.character.state.standard.action._action.step.start) {
			if (Term_Timer_Step (ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true)) {								
				// Fixed frame index 1 is used for every pose below, so each table lookup picks the
				// second frame of that pose.
				int _face = 1;
				// Compared one by one against the state ids; a state missing from this chain keeps
				// its current image. The two tissue-get states reuse the sit side and sit front
				// action frames.
				if (		guest.state == mag.character.state._id.squat.action)					this.sprite.Image_Set (_Image.state.squat.action[_face]);
				else if (	guest.state == mag.character.state._id.climb.action)					this.sprite.Image_Set (_Image.state.climb.action[_face]);
				else if (	guest.state == mag.character.state._id.jump.action)					this.sprite.Image_Set (_Image.state.jump.action[_face]);
				else if (	guest.state == mag.character.state._id.action.standard)					this.sprite.Image_Set (mag.character.image.step.Action (guest.dressing_Id[_Dressing._type.body], _face));
				else if (	guest.state == mag.character.state._id.action.up)						this.sprite.Image_Set (_Image.state.action.up[_face]);
				else if (	guest.state == mag.character.state._id.sit.side.action)					this.sprite.Image_Set (_Image.state.sit.side.action[_face]);
				else if (	guest.state == mag.character.state._id.sit.front.action)				this.sprite.Image_Set (_Image.state.sit.front.action[_face]);
				else if (	guest.state == mag.character.state._id.kneel.action)					this.sprite.Image_Set (_Image.state.kneel.action[_face]);
				else if (	guest.state == mag.character.state._id.sleep.side.action)				this.sprite.Image_Set (_Image.state.sleep.side.action[_face]);
				else if (	guest.state == mag.character.state._id.defecate.side.tissue.get)		this.sprite.Image_Set (_Image.state.sit.side.action[_face]);
				else if (	guest.state == mag.character.state._id.defecate.front.tissue.get)		this.sprite.Image_Set (_Image.state.sit.front.action[_face]);
				else if (	guest.state == mag.character.state._id.tourist_Train.action)			this.sprite.Image_Set (_Image.state.tourist_Train.action[_face]);
			}
		}
	}
	/// <summary>
	/// Applies the tile interaction first, then the effect, both at the same position.
	/// </summary>
	public void Action__Interact (Vector2 Position) { //상호작용하기
		Action__Tile (Position);
		Action__Effect (Position);
	}
	void Action__Tile (Vector2 Position) { //상호작용하기 : 타일
		// The false flag is passed through unchanged to the manager's tile routine.
		mag.character.Action__Tile (guest.phy, Position, false);
	}
	void Action__Objects (Vector2 Position) { //상호작용하기 : 오브젝트
		mag.character.Action__Objects (guest.phy, Position, false);
	}
	public void Action__Effect (Vector2 Position) { //상호작용하기 : 효과	
		mag.character.Action__Effect (guest.phy, Position);
	}

// Eat // --------------------

	public void Eat__Tile__Action (int State, Vector2 Position) { //먹기 실행 : 타일
		// Zeroes the guest's speed and passes the eat action time into the state so the later
		// update knows how long to wait.
		state.Set__Speed_Zero (State, 0, mag.character.state.standard.action._eat._time.action);
		// Position_Offset with guest.phy turns the caller's offset into a point relative to the
		// guest.
		Vector2 _p = mag.physics.Position_Offset (guest.phy, Position, 1, 1);
		// The effect and sound are skipped when the point is off screen by
		// display_Offset_Standard, but the state change above still happens.
		if (mag.camera.Term__Display (_p, display_Offset_Standard)) {				
			mag.effect._Set (mag.effect._id.eat, _p, guest.phy.direction);
			guest.sound.Play (_Sound._id.se.eat);
		}
	}
	/// <summary>
	/// Returns true only on the call where the step-1 timer fires and the image switches to eat
	/// frame 1; returns false before that, and also on any later call once the step is no longer 1.
	/// </summary>
	public bool Term__Eat__Tile__Action__Update () { //먹는 동작 업데이트
		if (guest._sprite.step == 1 && Term_Timer_Step (ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true)) {
			this.sprite.Image_Set (_Image.state.eat.action[1]);
			return true;
		}
		return false;
	}

// Kiss // --------------------

	public void Kiss__Action (int State, Vector2 Position) { //뽀뽀하기 실행
		// Like eating: speed is zeroed and the kiss action time is passed in.
		state.Set__Speed_Zero (State, 0, mag.character.state.standard.action._kiss._time.action);
		// Kiss__End sets depth 0 again, so both ends of the kiss leave the sprite at the same
		// depth.
		sprite.Depth_Set (0);
		Vector2 _p = mag.physics.Position_Offset (guest.phy, Position, 1, 1);
		if (mag.camera.Term__Display (_p, display_Offset_Standard)) {				
			mag.effect._Set (mag.effect._id.heart, _p, guest.phy.direction);
			guest.sound.Play (_Sound._id.se.kiss);
		}
	}
	public void Kiss__End (int State) { //뽀뽀하기 끝
		state._Set (State);
		sprite.Depth_Set (0);
	}

// Clapping // --------------------

	public void Clapping__Action (int State) { //박수 실행
		// Starts with the _1 interval; Term__Clapping__Action__Update swaps between _1 and _2 as
		// the steps go by.
		state._Set (State, 0, mag.character.state.standard.action._clapping._time.action._1);
	}
	/// <summary>
	/// Returns true for each intermediate step change and false otherwise, including the final one.
	/// Steps 2 and 4 switch the wait to _2 and back to _1 respectively, giving an uneven rhythm.
	/// </summary>
	public bool Term__Clapping__Action__Update (Vector2 Effect_Position) { //박수 치는 동작 업데이트
		if (guest._sprite.step < 5 && Term_Timer_Step (ref guest._sprite.step, ref guest._sprite.timer, guest._sprite.time, true)) {
			// Read after Term_Timer_Step, so this sees the step as that call left it; reaching 5
			// ends the clap with an effect and sound, and the outer step < 5 test stops further
			// calls from doing anything.
			if (guest._sprite.step >= 5) {
				Vector2 _p = mag.physics.Position_Offset (guest.phy, Effect_Position, 1, 1);
				// Direction 0 is passed here instead of guest.phy.direction, unlike the other
				// effects in this class.
				mag.effect._Set (mag.effect._id.clapping, _p, 0);
				// Unity's integer Random.Range excludes the upper bound, so any index into
				// clappings can be chosen and none past its end.
				int _type = Random.Range (0, _Sound._id.se.clappings.Length);
				guest.sound.Play (_Sound._id.se.clappings[_type]);
				return false;
			}
			if (guest._sprite.step == 2)		Set (ref guest._sprite.time, mag.character.state.standard.action._clapping._time.action._2);
			else if (guest._sprite.step == 4)	Set (ref guest._sprite.time, mag.character.state.standard.action._clapping._time.action._1);
			return true;
		}
		return false;
	}
	public void Clapping__End (int State) { //박수 끝
		state._Set (State, 0, 0);
	}

// Rock Paper Scissors // --------------------

	public void Rock_Paper_Scissors__Ready__Step (int State_Prev, int State_Target) { //가위바위보 : 준비 전환 단계 실행
		// Resets the shared step only when the target state differs, so calling again with the
		// same target keeps the progress already made.
		if (State_Prev != State_Target)		Zero (ref guest.states.step);
	}
	public void Rock_Paper_Scissors__Effect (Vector2 Position) { //가위바위보 : 효과 설정
		Vector2 _p = mag.physics.Position_Offset (guest.phy, Position, 1, 1);
		mag.effect._Set (mag.effect._id.rock_Paper_Scissors, _p, guest.phy.direction);
		guest.sound.Play (_Sound._id.se.rock_Paper_Scissors);
	}

// Give // --------------------

	public void Give__Action__Update (int Image_State) { //주기 실행 업데이트
		// Waits on the shared action sprite time, not guest._sprite.time, then shows the caller's
		// image once the step-1 timer fires.
		if (guest._sprite.step == 1 && Term_Timer_Step (ref guest._sprite.step, ref guest._sprite.timer, mag.character.state.standard.action._action.sprite.time, true))		sprite.Image_Set (Image_State);
	}

// Smell Flower // --------------------

	public void Smell_Flower (int State) { //꽃향기 맡기
		state.Set__Speed_Zero (State);
		// The setup writes the starting timer and head angle into the guest; the update below
		// passes the angle by value, so only the timer moves frame to frame.
		mag.character.state.common.Smell_Flower__Animation__Setup (guest.image, ref guest._animation.timer, ref guest._animation.head.angle);			
	}
	public void Smell_Flower__Update () { //꽃향기 맡기 업데이트
		mag.character.state.common.Smell_Flower__Animation__Run (guest.image, ref guest._animation.timer, guest._animation.head.angle);
	}

// Drink // --------------------

	public void Drink__Action (int State) { //마시기 실행
		// The drink loop time is passed in as the state's timing, which Drink__Update then uses as
		// the gap between repeats of the drink sound.
		state.Set__Speed_Zero (State, 0, mag.character.state.standard.action._drink.sound.loop_Time);
		guest.sound.Play (_Sound._id.se.drink);
	}
	public void Drink__Update () {
		// Replays the drink sound each time the timer fires for as long as this is called.
		if (Term_Timer (ref guest._sprite.timer, guest._sprite.time, true))			guest.sound.Play (_Sound._id.se.drink);
	}

// Sneeze // --------------------

	public void Sneeze__Ready (int State) { //기침 준비
		state.Set__Speed_Zero (State);
		guest.sound.Play (_Sound._id.se.sneeze);
	}
	public void Sneeze__Action (int State, int Effect_Id, Vector2 Effect_Position) { //기침 실행
		// Reuses Sneeze__End with no tissue sound, so the action step ends the state and sets
		// handheld sprite 2 immediately, then adds the sneeze effect.
		Sneeze__End (State, false);
		mag.effect.Position_Offset (Effect_Id, guest.phy, Effect_Position);
	}
	public void Sneeze__End (int State, bool Is_Sound = true) { //기침 끝내기
		state._Set (State, 0, 0);
		mag.character.state.standard.action.Sneeze_Handheld_Sprite (ref guest.image, 2);
		if (Is_Sound)	guest.sound.Play (_Sound._id.se.tissue_Brush);
	}

// Blow Bubble // --------------------

	public void Blow_Bubble__Start () { //거품 불기 시작
		// Puts the bubble step back to the start value and clears both bubble timers so a new
		// cycle starts from the beginning.
		Set (ref guest.states._blow_Bubble.step, mag.character.state.standard.action._blow_Bubble.step.start);
		Zero (ref guest.states._blow_Bubble.timer.state);
		Zero (ref guest.states._blow_Bubble.timer.sprite);
	}
	public void Blow_Bubble__Effect (Vector2 Position) { //거품 불기 : 효과
		// Term_Timer_Step_Loop is given the start step and start + 1 as its step bounds and the
		// bubble sprite time as its interval; the handheld sprite is redrawn with the step that
		// results.
		if (Term_Timer_Step_Loop (ref guest.states._blow_Bubble.step, mag.character.state.standard.action._blow_Bubble.step.start, mag.character.state.standard.action._blow_Bubble.step.start + 1, ref guest.states._blow_Bubble.timer.sprite, mag.character.state.standard.action._blow_Bubble.times.sprite, true)) {
			mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite (ref guest.image, guest.states._blow_Bubble.step);
			// Bubbles and sound come out only on the call that leaves the step at 3; the loop then
			// creates the configured number of bubbles at the same point.
			if (guest.states._blow_Bubble.step == 3) {
				Vector2 _p = mag.physics.Position_Offset (guest.phy, Position, 1, 1);
				// Each iteration draws its own random size and possibly colour, so one puff can
				// mix bubble kinds.
				for (int i = 0; i < mag.character.state.standard.action._blow_Bubble.effect.number; i++)		Blow_Bubble__Effect_ (_p);
				guest.sound.Play (_Sound._id.se.bubble);
			}
		}
	}
	void Blow_Bubble__Effect_ (Vector2 Position) { //거품 불기 : 효과
		// Falls back to small yellow if no branch below changes it.
		int effect_Type = mag.effect._id.bubble.size_1.yellow;
		// Yields 0, 1 or 2 (upper bound excluded), matching the three size groups below.
		int size = UnityEngine.Random.Range (0, 3);
		// A handheld item that is not a listed bubble bottle leaves colour 0, so it blows yellow
		// bubbles.
		int color = 0;
		int handheld = guest.dressing_Id[_Dressing._type.handheld];
		// The multicolour bottle draws 0–3, so it picks yellow, green, blue or pink; white comes
		// only from the white bottle.
		if (		handheld == _Dressing._id.handheld.bottle_Bubble._color)		Set (ref color, UnityEngine.Random.Range (0, 4));
		else if (	handheld == _Dressing._id.handheld.bottle_Bubble.yellow)		Set (ref color, 0);
		else if (	handheld == _Dressing._id.handheld.bottle_Bubble.green)			Set (ref color, 1);
		else if (	handheld == _Dressing._id.handheld.bottle_Bubble.blue)			Set (ref color, 2);
		else if (	handheld == _Dressing._id.handheld.bottle_Bubble.pink)			Set (ref color, 3);
		else if (	handheld == _Dressing._id.handheld.bottle_Bubble.white)			Set (ref color, 4);
		// Maps size and colour to an effect id; for example size 2 with colour 3 gives
		// size_3.pink.
		if (size == 0) {
			if (		color == 0)			Set (ref effect_Type, mag.effect._id.bubble.size_1.yellow);
			else if (	color == 1)			Set (ref effect_Type, mag.effect._id.bubble.size_1.green);
			else if (	color == 2)			Set (ref effect_Type, mag.effect._id.bubble.size_1.blue);
			else if (	color == 3)			Set (ref effect_Type, mag.effect._id.bubble.size_1.pink);
			else if (	color == 4)			Set (ref effect_Type, mag.effect._id.bubble.size_1.white);
		} else if (size == 1) {
			if (		color == 0)			Set (ref effect_Type, mag.effect._id.bubble.size_2.yellow);
			else if (	color == 1)			Set (ref effect_Type, mag.effect._id.bubble.size_2.green);
			else if (	color == 2)			Set (ref effect_Type, mag.effect._id.bubble.size_2.blue);
			else if (	color == 3)			Set (ref effect_Type, mag.effect._id.bubble.size_2.pink);
			else if (	color == 4)			Set (ref effect_Type, mag.effect._id.bubble.size_2.white);
		} else if (size == 2) {
			if (		color == 0)			Set (ref effect_Type, mag.effect._id.bubble.size_3.yellow);
			else if (	color == 1)			Set (ref effect_Type, mag.effect._id.bubble.size_3.green);
			else if (	color == 2)			Set (ref effect_Type, mag.effect._id.bubble.size_3.blue);
			else if (	color == 3)			Set (ref effect_Type, mag.effect._id.bubble.size_3.pink);
			else if (	color == 4)			Set (ref effect_Type, mag.effect._id.bubble.size_3.white);
		}
		mag.effect._Set (effect_Type, Position, guest.phy.direction);		
	}

// Whistle // --------------------

	public void Whistle__Ready (int State) { //휘파람 불기 준비
		state.Set__Speed_Zero (State);
	}
	public void Whistle__Action (int State) { //휘파람 불기 실행
		// After the state change, the whistle gets its own step and timer, and the sprite step is
		// forced to 2 so the handheld frame drawn next matches that step.
		state._Set (State, 0, 0);
		Set (ref guest.states.step, mag.character.state.standard.action._action.step.start);
		Zero (ref guest.states._whistle.timer);
		Set (ref guest._sprite.step, 2);
		mag.character.state.standard.action.Whistle__Handheld__Sprite (ref guest.image, guest.state, guest._sprite.step);
	}
	public void Whistle__Action__Update () { //휘파람 불기 실행 업데이트
		// The shared routine advances guest._sprite.step and timer by ref and redraws the handheld
		// sprite for the current state and physics.
		mag.character.state.standard.action.Whistle__Action__Run (ref guest.image, ref guest._sprite.step, ref guest._sprite.timer, guest.state, guest.phy);
	}
	public void Whistle__End (int State) { //휘파람 불기 끝
		state._Set (State);
		// Redraws the handheld with step 1, the frame used outside the whistle action.
		mag.character.state.standard.action.Whistle__Handheld__Sprite (ref guest.image, guest.state, 1);
	}

// Slash // --------------------

	public void Slash__Action () { //베기 실행
		// Only resets the slash step and timer; the state change and the hit happen in the caller
		// and in Slash__Effect.
		Set (ref guest.states.step, mag.character.state.standard.action._action.step.start);
		Zero (ref guest.states._slash.timer);
	}
	public void Slash__Effect () { //베기 : 효과	
		Vector2 _p = mag.physics.Position_Offset (guest.phy, mag.character.state.standard.action._slash.interact.effect.position, 1, 1);
		// Hits whatever Interact__Rect covers around the slash point, with the configured radius.
		mag.effect.Interact__Rect (_p, mag.character.state.standard.action._slash.interact.effect.radius);
	}

// Gun Shoot // --------------------

	public void Gun_Shoot__Shoot (float Position_X_Offset = 0) { //총 쏘기
		// Each shot restarts the gun step and timer, so Gun_Shoot__Shoot__Update runs its timed
		// swap again.
		Set (ref guest.states._gun_Shoot.step, mag.character.state.standard.action._action.step.start);
		Zero (ref guest.states._gun_Shoot.timer);
		// The X offset is added after Position_Offset, so it is a plain world-space shift that
		// does not pass through the guest's physics data.
		Vector2 _p = mag.physics.Position_Offset (guest.phy, mag.character.state.standard.action._gun_Shoot.laser_Gun.effect_Position, 1, 1)
		+ new Vector2 (Position_X_Offset, 0);
		// The effect subtype is chosen from the guest's dressing, so the gun shot effect varies
		// with the equipped outfit.
		mag.effect.Set__Type (mag.effect._id.gun_Shoot, _p, 
			mag.character.state.standard.action.Gun_Shoot_Effect_Type (guest.dressing_Id), guest.phy.direction
		);
		guest.sound.Play (_Sound._id.se.laser);
	}
	public void Gun_Shoot__Shoot__Update (int Image_State) { //총 쏘기 : 실행 업데이트
		// Swaps to the caller's image once, when the start-step timer fires at
		// time_Interval_Action; after that the step is no longer start and the swap is skipped
		// until the next shot.
		if (guest.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start && Term_Timer_Step (ref guest.states._gun_Shoot.step, ref guest.states._gun_Shoot.timer, time_Interval_Action, true))
			sprite.Image_Set (Image_State);
	}
}
