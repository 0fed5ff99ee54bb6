/*
 * Handles a guest's states while using a tile or fixture: sleeping side-on or front-on, defecating
 * with the tissue sequence, riding a swing, hiding, and the tourist train. Each entry method sets
 * a state id through Guest__State, often with speed zeroed, plus an image step and a timer length.
 * Its Update partner then advances that state each frame. Progress is kept in fields shared with
 * other code: guest.states (_sleep, _defecate, _swing, step) and the sprite step, timer and time.
 * The swing also writes its frame back into the tile grid so the tile and the guest animate
 * together.
 */
using System;
using UnityEngine;

public class Guest__State__Special__Tile : MyBehaviour {
	public Manager mag;
	public Guest__Main guest;
	public Guest__State state;
	public Guest__Sprite sprite;
	public Guest__State__Common common;
	public Guest__State__Standard standard;
	public Guest__State__Special__Tile__Sit_Side sit_Side;
	public Guest__State__Special__Tile__Sit_Front sit_Front;
	public Guest__State__Special__Tile__Kneel kneel;
	public Guest__State__Special__Tile__Instrument instrument;
	
	/// <summary>
	/// The state starts with the to_Start timer and the sleep step at start. Sleep__Side__Update
	/// waits for that timer before switching to the bubble phase.
	/// </summary>
	public void Sleep__Side() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.side.standard,
		/*   Image   */MyBehaviour.zero,
		/*   Time    */mag.character.state.special.tile._sleep.side._time.sleep_Bubble.to_Start);
		
		MyBehaviour.Set(ref guest.states._sleep.step, mag.character.state.special.tile._sleep.side._step.start);
	}
	/// <summary>
	/// Switching steps re-arms the sprite for the bubble's step_Max frames with the swell time. The
	/// bubble sprite is drawn at once.
	/// </summary>
	private void Sleep__Side__Sleep_Bubble() {
		MyBehaviour.Set(ref guest.states._sleep.step, mag.character.state.special.tile._sleep.side._step.sleep_Bubble);
		
		sprite.Step_Set(mag.character.state.special.tile._sleep.side.sprite.step_Max, mag.character.state.special.tile._sleep.side._time.sleep_Bubble.swell);
		
		mag.character.state.special.tile.Sleep_Side_Bubble_Sprite(ref guest.image);
	}
	/// <summary>
	/// This runs two phases: waiting for the start timer, then every later frame handed to
	/// Sleep_Side_Bubble_Run with the sprite step, timer and time.
	/// </summary>
	public void Sleep__Side__Update() {
		if(guest.states._sleep.step == mag.character.state.special.tile._sleep.side._step.start) {
			if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
				Sleep__Side__Sleep_Bubble();
			}
		} else {
			mag.character.state.special.tile.Sleep_Side_Bubble_Run(ref guest.image,
			/*   Step    */ref guest._sprite.step,
			/*  Timer    */ref guest._sprite.timer,
			/*   Time    */ref guest._sprite.time);
		}
	}
	
	public void Sleep__Side__Shy() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.side.shy);
	}
	
	public void Sleep__Side__Action() {
		state.Set__Action__Speed_Zero(mag.character.state._id.sleep.side.action);
		
		common.Action__Effect(mag.character.state.standard.action._action.position.toggle.sleep);
	}
	
	public void Sleep__Front__Front() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.standard);
	}
	public void Sleep__Front__Front__Shy() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.shy);
	}
	public void Sleep__Front__Front__Action() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.front._front.action);
	}
	public void Sleep__Front__Side() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.front.side.standard);
	}
	public void Sleep__Front__Side__Shy() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.front.side.shy);
	}
	public void Sleep__Front__Side__Action() {
		state.Set__Direction__Speed_Zero(mag.character.state._id.sleep.front.side.action);
	}
	
	/// <summary>
	/// The step starts at one with its own roll timer, and the first frame is drawn before any
	/// update runs.
	/// </summary>
	public void Sleep__Front__Roll() {
		state.Set__Speed_Zero(mag.character.state._id.sleep.front.roll);
		
		MyBehaviour.One(ref guest.states._sleep.step);
		
		MyBehaviour.Zero(ref guest.states._sleep.front.roll.timer);
		
		Sleep__Front__Roll__Sprite();
		
		guest.sound.Play(_Sound._id.se.jump);
	}
	/// <summary>
	/// Each step gets an equal slice of roll.time. For example, time 1.0 and step_Max 10 give 0.1 s
	/// per step, so step 3 advances once the timer reaches 0.3. At most one step advances per
	/// frame.
	/// </summary>
	public void Sleep__Front__Roll__Update() {
		guest.states._sleep.front.roll.timer += Time.deltaTime;
		
		float step_Timer = guest.states._sleep.step * (mag.character.state.special.tile._sleep.front.roll.time / mag.character.state.special.tile._sleep.front.roll.step_Max);
		if(guest.states._sleep.front.roll.timer >= step_Timer) {
			guest.states._sleep.step++;
			
			Sleep__Front__Roll__Sprite();
		}
	}
	/// <summary>
	/// The frame index is the step modulo roll.step, so a rising step cycles through the frames.
	/// For example, roll.step 4 and step 5 give frame 1.
	/// </summary>
	private void Sleep__Front__Roll__Sprite() {
		mag.character.state.special.tile.Sleep_Front_Roll_Sprite(ref guest.image,
		/*   Step    */guest.states._sleep.step % mag.character.state.special.tile._sleep.front.roll.step,
		/*Dressing_Id*/guest.dressing_Id,
		/*Direction_Id*/guest.phy.direction,
		/*  Depth_Id  */guest._sprite.depth_Id);
	}
	
	public void Sleep__Front__Kiss__Action() {
		common.Kiss__Action(mag.character.state._id.sleep.front.kiss.action, mag.character.state.special.tile._sleep.front.kiss.effect.position);
	}
	public void Sleep__Front__Kiss__End() {
		common.Kiss__End(mag.character.state._id.sleep.front.kiss.end);
	}
	public void Sleep__Front__Kiss__Combo() {
		common.Kiss__End(mag.character.state._id.sleep.front.kiss.combo);
	}
	
	/// <summary>
	/// Moves the defecate state from charge to shake and restarts the shake sub-step and its timer.
	/// Both action updates call Defecate__Action__Shake straight after this, so the first offset is
	/// applied on the frame the charge ends.
	/// </summary>
	private void Defecate__Action__Shake__Start() {
		MyBehaviour.Set(ref guest.states._defecate.step, mag.character.state.special.tile._defecate._step.shake);
		
		MyBehaviour.One(ref guest.states._defecate.shake.step);
		
		MyBehaviour.Zero(ref guest.states._defecate.shake.timer);
	}
	/// <summary>
	/// The shake step is advanced with Add_Loop over the zero-to-one range. The image pivot's X
	/// goes to minus position_Offset when the step is zero and to plus position_Offset otherwise,
	/// so the sprite jitters left and right.
	/// </summary>
	private void Defecate__Action__Shake() {
		MyBehaviour.Add_Loop(ref guest.states._defecate.shake.step, MyBehaviour.zero, MyBehaviour.one, MyBehaviour.one, MyBehaviour.one);
		
		if(guest.states._defecate.shake.step == MyBehaviour.zero) {
			MyBehaviour.PosSetX(guest.image_Pivot, MyExtension.Opposite(mag.character.state.special.tile._defecate.shake.position_Offset));
		} else {
			MyBehaviour.PosSetX(guest.image_Pivot, mag.character.state.special.tile._defecate.shake.position_Offset);
		}
	}
	
	public void Defecate__Tissue__Get(int State, int Hand) {
		state.Set__Action(State);
		
		guest.sound.Play(_Sound._id.se.tissue_Get);
	}
	/// <summary>
	/// The image step starts at zero, and the action step is set to start, which the brush updates
	/// require before they do anything.
	/// </summary>
	public void Defecate__Tissue__Brush(int State) {
		state._Set(State,
		/*   Image   */MyBehaviour.zero,
		/*   Time    */mag.character.state.special.tile._defecate.tissue._time.brush_Interval);
		
		MyBehaviour.Set(ref guest.states.step, mag.character.state.standard.action._action.step.start);
	}
	/// <summary>
	/// Each timer tick adds one to the sprite step. Even steps play the brush sound and show the
	/// down image, and odd steps show the up image. For example, with tissue.step 6, ticks give
	/// steps 1 to 6, three sounds, and the last image is down. Reaching tissue.step sets the action
	/// step to end, which stops the callers from ticking.
	/// </summary>
	private void Defecate__Tissue__Brush__Update__Brush(bool Is_Hand = false) {
		guest._sprite.step++;
		
		int step_Brush = guest._sprite.step % 2;
		if(step_Brush == 0) {
			guest.sound.Play(_Sound._id.se.tissue_Brush);
			
			// Only the side and front brush states pick an image. In any other state only the
			// sound and step counting happen.
			if(guest.state == mag.character.state._id.defecate.side.tissue.brush) {
				sprite.Image_Set(_Image.state.defecate.side.tissue.down);
			} else if(guest.state == mag.character.state._id.defecate.front.tissue.brush) {
				sprite.Image_Set(_Image.state.defecate.front.tissue.down);
			}
		} else {
			if(guest.state == mag.character.state._id.defecate.side.tissue.brush) {
				sprite.Image_Set(_Image.state.defecate.side.tissue.up);
			} else if(guest.state == mag.character.state._id.defecate.front.tissue.brush) {
				sprite.Image_Set(_Image.state.defecate.front.tissue.up);
			}
		}
		
		if(guest._sprite.step >= mag.character.state.special.tile._defecate.tissue.step) {
			MyBehaviour.Set(ref guest.states.step, mag.character.state.standard.action._action.step.end);
		}
	}
	private void Defecate__Tissue__Control(int State, bool Is_Sound = true) {
		state._Set(State);
		
		if(Is_Sound) {
			guest.sound.Play(_Sound._id.se.tissue_Brush);
		}
	}
	private void Defecate__Tissue__Drop(int State) {
		state._Set(State);
		
		guest.sound.Play(_Sound._id.se.tissue_Brush);
	}
	
	public void Defecate__Side() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.side.sit);
		
		sit_Side.Idle__Animation_Setup();
	}
	public void Defecate__Side__Update() {
		sit_Side.Idle__Update();
	}
	public void Defecate__Side__Shy() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.side.shy);
		
		sit_Side.Idle__Animation_Setup();
	}
	public void Defecate__Side__Piss() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.side.piss);
	}
	/// <summary>
	/// Charging uses the sprite timer set to the charge time. Once it fires, the step becomes
	/// shake, and from then on the separate shake timer drives the jitter.
	/// </summary>
	public void Defecate__Side__Action() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.side.action,
		/*   Image   */MyBehaviour.zero,
		/*   Time    */mag.character.state.special.tile._defecate._time.charge);
		
		MyBehaviour.Set(ref guest.states._defecate.step, mag.character.state.special.tile._defecate._step.charge);
	}
	public void Defecate__Side__Action__Update() {
		if(guest.states._defecate.step == mag.character.state.special.tile._defecate._step.charge) {
			// Timer
			if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
				Defecate__Action__Shake__Start();
				Defecate__Action__Shake();
			}
		} else if(guest.states._defecate.step == mag.character.state.special.tile._defecate._step.shake) {
			// Timer
			if(MyBehaviour.Term_Timer(ref guest.states._defecate.shake.timer, mag.character.state.special.tile._defecate.shake.time)) {
				Defecate__Action__Shake();
			}
		}
	}
	public void Defecate__Side__End() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.side.end,
		/*   Image   */MyBehaviour.zero,
		/*   Time    */mag.character.state.special.tile._defecate._time.defecate);
		
		guest.sound.Play(_Sound._id.se.defecate);
	}
	/// <summary>
	/// While the timer runs, the image pivot's Y follows the animation evaluated at the elapsed
	/// time. When it expires, the guest returns to the sitting state, which sets up the idle
	/// animation again.
	/// </summary>
	public void Defecate__Side__End__Update() {
		if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
			Defecate__Side();
		} else {
			MyBehaviour.PosSetY(guest.image_Pivot, mag.character.state.special.tile._defecate.animation.Evaluate(guest._sprite.timer));
		}
	}
	
	/// <summary>
	/// The side variant passes right as the hand and the front variant passes left.
	/// </summary>
	public void Defecate__Side__Tissue__Get() {
		Defecate__Tissue__Get(mag.character.state._id.defecate.side.tissue.get, MyBehaviour.right);
	}
	public void Defecate__Side__Tissue__Brush() {
		Defecate__Tissue__Brush(mag.character.state._id.defecate.side.tissue.brush);
	}
	public void Defecate__Side__Tissue__Brush__Update() {
		if(guest.states.step == mag.character.state.standard.action._action.step.start) {
			if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
				Defecate__Tissue__Brush__Update__Brush();
			}
		}
	}
	public void Defecate__Side__Tissue__Up() {
		Defecate__Tissue__Control(mag.character.state._id.defecate.side.tissue.up);
	}
	public void Defecate__Side__Tissue__Down() {
		Defecate__Tissue__Control(mag.character.state._id.defecate.side.tissue.down);
	}
	public void Defecate__Side__Tissue__Drop() {
		Defecate__Tissue__Drop(mag.character.state._id.defecate.side.tissue.drop);
	}
	
	public void Defecate__Front() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.front.sit);
		
		sit_Front.Idle__Animation_Setup();
	}
	public void Defecate__Front__Update() {
		sit_Front.Idle__Update();
	}
	public void Defecate__Front__Shy() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.front.shy);
		
		sit_Front.Idle__Animation_Setup();
	}
	public void Defecate__Front__Piss() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.front.piss);
	}
	public void Defecate__Front__Action() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.front.action,
		/*   Image   */MyBehaviour.zero,
		/*   Time    */mag.character.state.special.tile._defecate._time.charge);
		
		MyBehaviour.Set(ref guest.states._defecate.step, mag.character.state.special.tile._defecate._step.charge);
	}
	public void Defecate__Front__Action__Update() {
		if(guest.states._defecate.step == mag.character.state.special.tile._defecate._step.charge) {
			// Timer
			if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
				Defecate__Action__Shake__Start();
				Defecate__Action__Shake();
			}
		} else if(guest.states._defecate.step == mag.character.state.special.tile._defecate._step.shake) {
			// Timer
			if(MyBehaviour.Term_Timer(ref guest.states._defecate.shake.timer, mag.character.state.special.tile._defecate.shake.time)) {
				Defecate__Action__Shake();
			}
		}
	}
	public void Defecate__Front__End() {
		state.Set__Speed_Zero(mag.character.state._id.defecate.front.end,
		/*   Image   */MyBehaviour.zero,
		/*   Time    */mag.character.state.special.tile._defecate._time.defecate);
		
		guest.sound.Play(_Sound._id.se.defecate);
	}
	public void Defecate__Front__End__Update() {
		if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
			Defecate__Front();
		} else {
			MyBehaviour.PosSetY(guest.image_Pivot, mag.character.state.special.tile._defecate.animation.Evaluate(guest._sprite.timer));
		}
	}
	
	public void Defecate__Front__Tissue__Get() {
		Defecate__Tissue__Get(mag.character.state._id.defecate.front.tissue.get, MyBehaviour.left);
	}
	public void Defecate__Front__Tissue__Brush() {
		Defecate__Tissue__Brush(mag.character.state._id.defecate.front.tissue.brush);
	}
	public void Defecate__Front__Tissue__Brush__Update() {
		if(guest.states.step == mag.character.state.standard.action._action.step.start) {
			if(MyBehaviour.Term_Timer(ref guest._sprite.timer, guest._sprite.time)) {
				Defecate__Tissue__Brush__Update__Brush(true);
			}
		}
	}
	public void Defecate__Front__Tissue__Up() {
		Defecate__Tissue__Control(mag.character.state._id.defecate.front.tissue.up);
	}
	public void Defecate__Front__Tissue__Down() {
		Defecate__Tissue__Control(mag.character.state._id.defecate.front.tissue.down);
	}
	public void Defecate__Front__Tissue__Drop() {
		Defecate__Tissue__Drop(mag.character.state._id.defecate.front.tissue.drop);
	}
	
	/// <summary>
	/// The swing tile is found one unit above the guest's world position and cleared at the
	/// orange_B swing depth. While the guest rides, the guest sprite draws the swing.
	/// </summary>
	public void Swing() {
		state.Set__Direction__Speed_Zero(mag.character.state._id.swing);
		
		Vector2 position_World = new Vector2(guest.phy.position.world.x, guest.phy.position.world.y + MyBehaviour.one);
		Vector2 position = mag.converter.Position__World__To__Tile_World(position_World);
		
		int depth_Id = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
		mag.tile_Sprite.state.Tile_Clear(mag.tile.tiles, (int)position.x, (int)position.y, depth_Id);
		
		Swing__Reset();
	}
	/// <summary>
	/// Zeroes the swing position and speed. It redraws the sprite even when Swing__Refresh saw no
	/// step change, so the pose is always current after a reset.
	/// </summary>
	private void Swing__Reset() {
		MyBehaviour.Zero(ref guest.states._swing.position);
		MyBehaviour.Zero(ref guest.states._swing.speed);
		
		Swing__Refresh();
		
		mag.character.state.special.tile.Swing_Refresh(ref guest.image, guest.dressing_Id, guest.states._swing.step, guest._sprite.depth_Id, guest.phy.direction);
	}
	/// <summary>
	/// The frame is one plus the whole part of the position, capped at step_Max. For example,
	/// position 3.7 gives step 4. All of the work below happens only when that frame changes.
	/// </summary>
	private void Swing__Refresh() {
		int step = MyBehaviour.one + (int)guest.states._swing.position;
		if(step > mag.character.state.special.tile._swing.step_Max) {
			MyBehaviour.Set(ref step, mag.character.state.special.tile._swing.step_Max);
		}
		
		if(guest.states._swing.step != step) {
			MyBehaviour.Set(ref guest.states._swing.step, step);
			mag.character.state.special.tile.Swing_Refresh(ref guest.image, guest.dressing_Id, guest.states._swing.step, guest._sprite.depth_Id, guest.phy.direction);
			
			Vector2 position_World = new Vector2(guest.phy.position.world.x, guest.phy.position.world.y + MyBehaviour.one);
			Vector2 position = mag.converter.Position__World__To__Tile_World(position_World);
			
			int depth_Id = _Tile.tiles[_Tile.id.park.swing.orange_B].depth;
			// The tile's step is kept one below the guest frame, and the tile is looked up one unit
			// above the guest's position.
			MyBehaviour.Set(ref mag.tile.tiles[(int)position.x, (int)position.y, depth_Id].state.step, step - MyBehaviour.one);
			
			// The tile step was just written, so the graphics are refreshed at once and the tile's
			// step is read back for the sound check.
			mag.graphic.Refresh_Now();
			
			int sound_Id = mag.tile.tiles[(int)position.x, (int)position.y, depth_Id].state.step;
			// The swing sound plays only when the tile step becomes 6 or 16.
			if(sound_Id == 6 || sound_Id == 16) {
				mag.sound.Play(_Sound._id.se.swing);
			}
		}
	}
	/// <summary>
	/// The position wraps by subtracting step_Max. For example, step_Max 20 and position 20.5 give
	/// 0.5, which is frame 1. Deceleration only runs while speed is at least speed.min. Holding
	/// action raises the floor to speed.middle and halves the slowdown.
	/// </summary>
	public void Swing__Update() {
		guest.states._swing.position += MyExtension.TiMe(guest.states._swing.speed);
		if(guest.states._swing.position > mag.character.state.special.tile._swing.step_Max) {
			guest.states._swing.position -= mag.character.state.special.tile._swing.step_Max;
		}
		
		Swing__Refresh();
		
		if(guest.states._swing.speed >= mag.character.state.special.tile._swing.speed.min) {
			float speed_Limit = MyBehaviour.zero_Float;
			
			if(mag.input.action.keep) {
				MyBehaviour.Set(ref speed_Limit, mag.character.state.special.tile._swing.speed.middle);
			} else {
				MyBehaviour.Set(ref speed_Limit, mag.character.state.special.tile._swing.speed.min);
			}
			
			if(guest.states._swing.speed > speed_Limit) {
				float decelerate = mag.character.state.special.tile._swing.speed.decelerate;
				
				if(mag.input.action.keep) {
					MyBehaviour.Set(ref decelerate, MyExtension.Half(decelerate));
				}
				
				float target = guest.states._swing.speed - MyExtension.TiMe(decelerate);
				MyBehaviour.Check_Target_Bigger(ref guest.states._swing.speed, target, speed_Limit);
			}
		}
		
		Term__Swing__Stop();
	}
	/// <summary>
	/// Stopping requires speed to equal speed.min exactly and the frame to be 1 or 10. When both
	/// hold, position and speed go back to zero.
	/// </summary>
	private bool Term__Swing__Stop() {
		if(guest.states._swing.speed == mag.character.state.special.tile._swing.speed.min) {
			if(guest.states._swing.step == MyBehaviour.one || guest.states._swing.step == MyBehaviour.ten) {
				Swing__Reset();
				return true;
			}
		}
		
		return false;
	}
	
	public void Hide__Climb() {
		state.Set__Speed_Zero(mag.character.state._id.hide.climb);
	}
	public void Hide__Ready() {
		state._Set(mag.character.state._id.hide.ready);
	}
	public void Hide__Hidden() {
		state._Set(mag.character.state._id.hide.hidden);
	}
	public void Hide__Move() {
		state._Set(mag.character.state._id.hide.move);
	}
	
	public void Tourist_Train() {
		state.Set__Speed_Zero(mag.character.state._id.tourist_Train.standard);
	}
	/// <summary>
	/// The action runs for the standard action interval and plays the train sound. Its update
	/// returns to the plain train state once the sprite step passes the action's end step.
	/// </summary>
	public void Tourist_Train__Action() {
		state.Set__Speed_Zero(mag.character.state._id.tourist_Train.action, MyBehaviour.zero, MyBehaviour.time_Interval_Action);
		
		guest.sound.Play(_Sound._id.se.tourist_Train);
	}
	public void Tourist_Train__Action__Update() {
		common.Action__Update();
		
		if(guest._sprite.step > mag.character.state.standard.action._action.step.end) {
			Tourist_Train();
		}
	}
}
