/*
 * Runs a player character's states while seated facing front on a tile, covering idle and shy
 * poses, jumping between seats, tile interaction, and a set of seated actions such as kissing,
 * clapping, drinking, sneezing and slashing. Most states have an entry method that sets the state
 * id through `state`, often with a timer length, and an Update method, called each frame from
 * elsewhere, that advances a timer on `ply` and then moves on to the next state. Most chains end
 * by returning to Idle. Per-state data lives on `ply`, such as the sprite timer and step, the
 * state step and per-action sub-states, and most behaviour is delegated to `common`, `tile` and
 * the `mag.character.state` helpers.
 */
using UnityEngine;
using DG.Tweening;


/// <summary>
/// Holds no data of its own beyond references to its collaborators; every transition reads and
/// writes fields on ply.
/// </summary>
public class Player__State__Special__Tile__Sit_Front : MyBehaviour {

	/// <summary>
	/// These references are used without null checks, so all of them must be assigned before any
	/// state method runs.
	/// </summary>
	public Manager mag;
	public Player__Manager  ply;
	public Player__State 	state;
	public Player__Sprite	sprite;
	public Player__Input	input;
	public Player__State__Common common;
	public Player__State__Standard standard;
	public Player__State__Special special;
	public Player__State__Special__Tile tile;




	/// <summary>
	/// Passes the idle animation, the animation timer and both arm root angles by ref, so the tile
	/// helper can initialise them on ply for Idle__Update to run from.
	/// </summary>
	public void Idle__Animation_Setup(){
		mag.character.state.special.tile.Sit_Front_Idle_Animation_Setup(
			ply.image, 
			ply.dressing_Id, 
			ref ply.states._idle.animation,
			ref ply._animation.timer,
			ref ply._animation.arm.right.root.angle,
			ref ply._animation.arm.left.root.angle
		);
	}

	/// <summary>
	/// The animation setup runs last, so the values it writes into ply are the ones Idle__Update
	/// starts from.
	/// </summary>
	public void Idle(){		
		state.Set__Direction( mag.character.state._id.sit.front.standard );

		special.Idle();

		Idle__Animation_Setup();
	}

	/// <summary>
	/// Only the timer is passed by ref here, so only the timer advances each frame while the
	/// animation and arm angles set at setup stay fixed.
	/// </summary>
	public void Idle__Update(){
		mag.character.state.special.tile.Sit_Front_Idle_Animation_Run(
			ply.image, 
			ply.dressing_Id, 
			ply.states._idle.animation,
			ref ply._animation.timer,
			ply._animation.arm.right.root.angle,
			ply._animation.arm.left.root.angle
		);
	}

	/// <summary>
	/// Uses the shared shy duration as the state's time and reuses the idle animation, so shy looks
	/// like idle until the timer runs out.
	/// </summary>
	public void Idle__Shy() {
		state._Set( mag.character.state._id.sit.front.shy, 0, mag.character.state.common._shy.time );

		Idle__Animation_Setup();
	}

	/// <summary>
	/// Keeps the idle animation running, and once Term_Timer reports that ply._sprite.timer has
	/// reached ply._sprite.time, the player returns to plain Idle.
	/// </summary>
	public void Idle__Shy__Update(){
		Idle__Update();

		if( Term_Timer( ref ply._sprite.timer, ply._sprite.time ) ){
			Idle();
		}
	}




    /// <summary>
    /// Looks at the front-depth tile one column away in Direction, with the column passed through
    /// Value_Loop against the world width. On a seat or toilet-type target it stores the target id
    /// and column and works out the landing height. For example, lock x 5 with Direction -1 checks
    /// column 4.
    /// </summary>
    public bool Term__Jump(int Direction) {
        int sit_x = ply._physics._lock.position.x + Direction;

        Value_Loop(ref sit_x, mag.tile.world_Size.width);

        // The row is the player's current locked row, so seated jumps only move sideways.
        int id = mag.tile.tiles[sit_x, ply._physics._lock.position.y, _Tile.depth.front].id;
        
        if( Term__Jump__Sit(id) || Term__Jump__Defecate(id) ){
            Set(ref ply.states.sit.jump.target_Id, id);
	
			Set(ref ply.states.sit.jump.target.tile_X, sit_x);

            // lock_id is the tile the player sits on now. Its offset is removed first and the
            // target's offset added next. For example, a sit offset of 0.2 and a defecate offset
            // of 0.1 give y - 0.2 + 0.1 when moving from a seat to a defecate tile.
            int lock_id = mag.tile.tiles[ ply._physics._lock.position.x, ply._physics._lock.position.y, _Tile.depth.front ].id;

            if(Term__Jump__Sit(lock_id)){
                Set(ref ply.states.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset);
            }else{
                Set(ref ply.states.sit.jump.target.world.y, ply.phy.position.world.y - mag.physics._interact.defecate.position_Y_Offset);
            }

            if(Term__Jump__Sit(id)){
                ply.states.sit.jump.target.world.y += mag.physics._interact.sit.position_Y_Offset;
            }else{
                ply.states.sit.jump.target.world.y += mag.physics._interact.defecate.position_Y_Offset;
            }

            return true;
		}

        return false;
    }

    /// <summary>
    /// A tile counts as a seat if it allows sitting from the front or from all sides.
    /// </summary>
    private bool Term__Jump__Sit(int Id){
        if( mag.tile.term.Interact__Sit__Front(Id) 
			|| mag.tile.term.Interact__Sit__All(Id) )
		{
            return true;
		}

        return false;
    }

    /// <summary>
    /// Same test as Term__Jump__Sit but for the defecate interaction.
    /// </summary>
    private bool Term__Jump__Defecate(int Id){
		if( mag.tile.term.Interact__Defecate__Front(Id) 
			|| mag.tile.term.Interact__Defecate__All(Id) ) 
		{
            return true;
		}

        return false;
    }




	/// <summary>
	/// Speed is zeroed before tile.Sit__Jump starts the jump, so no leftover movement carries into
	/// it.
	/// </summary>
	public void Jump(){
		state.Set__Speed_Zero( mag.character.state._id.sit.front.jump );

        tile.Sit__Jump();
	}

	/// <summary>
	/// When the jump ends, the stored target id decides the landing state. If the id matches
	/// neither a seat nor a defecate tile, no state change happens here.
	/// </summary>
	public void Jump__Update(){
		if( tile.Term__Sit__Jump__Update__End() ){
            if( Term__Jump__Sit( ply.states.sit.jump.target_Id ) ){
				Idle();
			}else if( Term__Jump__Defecate( ply.states.sit.jump.target_Id ) )
			{
                tile.Defecate__Front();
			}
		}
	}
	
	
	

	
	/// <summary>
	/// Tries the tile in front first, then the tile one row higher, flagged as upper, but only if
	/// that row is inside the world. The first success wins and the other is not tried.
	/// </summary>
	private bool Term__Action__Interact() {
		Vector2 position__front = mag.physics.Position_Offset_Tile( ply.phy, mag.character.state.standard.action._action.position.toggle.standard, 1, 1 );

		if( Term__Action__Interact_( position__front, false ) ){
			return true;
		}


		// The float y is truncated to a tile row before adding 1.
		int y = (int)position__front.y + 1;

		if( mag.tile.Inside_World_Y( y ) ){
			Set( ref position__front, new Vector2( position__front.x, y ) );

			if( Term__Action__Interact_( position__front, true ) ){
				return true;
			}
		}


	
		return false;
	}

    /// <summary>
    /// On a successful tile interaction the player is put back into Idle, so the caller does not
    /// switch to the hand action.
    /// </summary>
    private bool Term__Action__Interact_( Vector2 Position, bool Is_Upper=false ) {
		if( tile.Term__Action__Interact( Position, Is_Upper ) ){
			Idle();
			return true;
		}

        return false;
    }

	/// <summary>
	/// The hand action is only the fallback, used when neither the front tile nor the one above
	/// accepted an interaction.
	/// </summary>
	public void Action() {		
		if( Term__Action__Interact() == false ) {
            state.Set__Action( mag.character.state._id.sit.front.action );
            common.Action__Interact( mag.character.state.standard.action._action.position.toggle.standard );
		}
	}

	public void Action__Update() {
		if( common.Term__Action__Hand__Update__End() ) {
			Idle();
		}
	}




    /// <summary>
    /// The kiss effect appears at a tile-specific offset from the player's physics position.
    /// </summary>
    public void Kiss__Action() {
		state._Set( mag.character.state._id.sit.front.kiss.action, 0, 0f );

        Vector2 position = mag.physics.Position_Offset( ply.phy, mag.character.state.special.tile._sit.front.kiss.effect.position, 1, 1 );

        common.Kiss( position );
    }

	/// <summary>
	/// Leaves the kiss through common's timer check against the kiss action time, moving to the end
	/// state rather than straight to Idle.
	/// </summary>
	public void Kiss__Action__Update() {
        if( common.Term__Timer__Input_Direction_Same_Keep_False( ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.action ) ) {
            Kiss__End();
		}
	}

    private void Kiss__End() {
		state._Set( mag.character.state._id.sit.front.kiss.end, 0, 0f );
    }

	public void Kiss__End__Update() {
		if( common.Term__Timer__Input_Action_Keep_False( ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.end ) ) {
			Idle();
		}
	}

    /// <summary>
    /// A combo waits one kiss action time with no effect, then starts a fresh Kiss__Action.
    /// </summary>
    public void Kiss__Combo() {
		state._Set( mag.character.state._id.sit.front.kiss.combo, 0, 0f );
    }

    public void Kiss__Combo__Update() {
        if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._kiss._time.action ) ) {
            Kiss__Action();
        }
    }




	public void Clapping__Action() {		
        common.Clapping__Action( mag.character.state._id.sit.front.clapping.action );
	}

	/// <summary>
	/// Each completed sprite step shows the next clapping frame, indexed by step, for steps below
	/// 5. At step 5 or later, the clap either repeats when combo is set or ends, and then the
	/// effect and sound fire.
	/// </summary>
	public void Clapping__Action__Update() {
        if( Term_Timer_Step( ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time ) ) {
			if(ply._sprite.step >= 5 ) {
				if( ply.states._clapping.combo ) {
					Clapping__Action();
				}else{
					Clapping__End();
				}

                
			    // This runs after Clapping__Action or Clapping__End has already set the next
			    // state.
			    common.Clapping__Action__Update__Effect_Sound( mag.character.state.standard.action._clapping.effect.position.sit_Front );                
			}else{
                common.Clapping__Action__Update__Common( _Image.state.sit.front.clapping[ply._sprite.step] );
			}
		}
	}

	private void Clapping__End() {		
        common.Clapping__End( mag.character.state._id.sit.front.clapping.end );
	}

	public void Clapping__End__Update() {
        if( common.Term__Clapping__End__Update() ){
			Idle();
		}
	}




    /// <summary>
    /// The ready sprite frame is picked from ply.states.step, so every change to step needs this
    /// refresh to show it.
    /// </summary>
    private void Rock_Paper_Scissors__Ready__Sprite_Refresh(){
        mag.character.state.common.Rock_Paper_Scissors__Ready_Sprite( 
            ref ply.image, 
            _Image.state.sit.front.rock_Paper_Scissors.ready,
            ply.states.step,
            ply.dressing_Id,
            ply._sprite.depth_Id
        );
    }

	/// <summary>
	/// From_Animation is passed on to common, which sets the step before the sprite is redrawn.
	/// </summary>
	public void Rock_Paper_Scissors__Ready__Static( bool From_Animation=false ) {		
		state._Set( mag.character.state._id.sit.front.rock_Paper_Scissors.ready._static );
        common.Rock_Paper_Scissors__Ready__Step( From_Animation );
        Rock_Paper_Scissors__Ready__Sprite_Refresh();
	}

	public void Rock_Paper_Scissors__Ready__Animation() {
		state._Set( mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation, 0, 0 );
        Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
	}

	public void Rock_Paper_Scissors__Ready__Animation__Update() {
		if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._rock_Paper_Scissors._time.ready_Animation ) ) {
            Rock_Paper_Scissors__Ready__Animation__Add_Refresh();
		}
	}


    /// <summary>
    /// Advances ply.states.step with Add_Loop and redraws the sprite so it follows the new step. It
    /// is called both on entry and whenever the ready animation timer elapses.
    /// </summary>
    private void Rock_Paper_Scissors__Ready__Animation__Add_Refresh(){
        Add_Loop(ref ply.states.step, 0, 1, 1, 1);

        Rock_Paper_Scissors__Ready__Sprite_Refresh();
    }

	public void Rock_Paper_Scissors__Rock() {
		Rock_Paper_Scissors__Action( mag.character.state._id.sit.front.rock_Paper_Scissors.rock );
	}

	public void Rock_Paper_Scissors__Paper() {
		Rock_Paper_Scissors__Action( mag.character.state._id.sit.front.rock_Paper_Scissors.paper );
	}

	public void Rock_Paper_Scissors__Scissors() {
        Rock_Paper_Scissors__Action( mag.character.state._id.sit.front.rock_Paper_Scissors.scissors );
	}

    /// <summary>
    /// Rock, paper and scissors differ only in the state id. All three share the effect at the
    /// standing effect position.
    /// </summary>
    private void Rock_Paper_Scissors__Action( int State ) {
        state._Set( State );
        common.Rock_Paper_Scissors__Effect( mag.character.state.standard.action._rock_Paper_Scissors.effect.position.stand );
    }




	public void Smell_Flower(){
        common.Smell_Flower( mag.character.state._id.sit.front.smell_Flower );
	}

	public void Smell_Flower__Update(){
        common.Smell_Flower__Update();
	}




	public void Drink__Ready__Front() {
        state._Set( mag.character.state._id.sit.front.drink.standard.ready.front );
	}

	public void Drink__Ready__Side() {
        state._Set( mag.character.state._id.sit.front.drink.standard.ready.side );
	}

    /// <summary>
    /// Switches to the side pose only when the player is in the front ready pose, so a receive in
    /// any other state changes nothing.
    /// </summary>
    public void Drink__Ready__Side__Receive(){
		if( ply.state == mag.character.state._id.sit.front.drink.standard.ready.front ) {
			Drink__Ready__Side();
		}
    }

    /// <summary>
    /// The state time is the drink sound's loop time, and the drink sound is played once on entry.
    /// </summary>
    public void Drink__Action(){
		state._Set( mag.character.state._id.sit.front.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time );
		mag.sound.Play( _Sound._id.se.drink );
    }




	/// <summary>
	/// The clink chain runs from ready to action and then to the side drinking pose, each step
	/// lasting ply._sprite.time as set by its entry method.
	/// </summary>
	public void Clink__Ready() {		
		state._Set( mag.character.state._id.sit.front.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready );
	}

	public void Clink__Ready__Update() {
        if( Term_Timer( ref ply._sprite.timer, ply._sprite.time ) ){
			Clink__Action();
		}
	}

	public void Clink__Action() {		
		state._Set( mag.character.state._id.sit.front.drink.clink.action, 0, mag.character.state.standard.action._drink.clink.times.sit );
        tile.Sit__Clink__Action( mag.character.state.special.tile._sit.front.drink.clink.effect.position );
	}

	public void Clink__Action__Update() {
		if( Term_Timer( ref ply._sprite.timer, ply._sprite.time ) ){		
			Drink__Ready__Side();
		}
	}




    /// <summary>
    /// The sneeze chain runs from ready to action and then to the standard end, each step timed by
    /// its own shared sneeze duration.
    /// </summary>
    public void Sneeze__Ready() {
        common.Sneeze__Ready( mag.character.state._id.sit.front.sneeze.ready );
    }

    public void Sneeze__Ready__Update() {
        if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready ) ){
			Sneeze__Action();
		}
    }

	public void Sneeze__Action() {
        common.Sneeze__Action( mag.character.state._id.sit.front.sneeze.action, mag.effect._id.sneeze.front, mag.character.state.special.tile._sit.front.sneeze.effect.position );
	}

	public void Sneeze__Action__Update() {
		if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action ) ){
			Sneeze__End__Standard();
		}
	}

	public void Sneeze__End__Standard() {
        common.Sneeze__End( mag.character.state._id.sit.front.sneeze.end.standard, false );
	}

	/// <summary>
	/// After the end time, a released action input returns to Idle. A held one moves to the middle
	/// end pose instead.
	/// </summary>
	public void Sneeze__End__Standard__Update() {
        if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end ) ){
			if( mag.input.action.keep == false ){
				Idle();
			}else{
				Sneeze__End__Middle();
			}
		}
	}

	public void Sneeze__End__Middle() {
		common.Sneeze__End( mag.character.state._id.sit.front.sneeze.end.middle, false );
	}

	/// <summary>
	/// The directional end poses pass true to common.Sneeze__End, while the standard and middle
	/// ends pass false.
	/// </summary>
	public void Sneeze__End__Left() {
		common.Sneeze__End( mag.character.state._id.sit.front.sneeze.end.left, true );
	}

	public void Sneeze__End__Right() {
		common.Sneeze__End( mag.character.state._id.sit.front.sneeze.end.right, true );
	}

	public void Sneeze__End__Up() {
		common.Sneeze__End( mag.character.state._id.sit.front.sneeze.end.up, true );
	}

	public void Sneeze__End__Down() {
		common.Sneeze__End( mag.character.state._id.sit.front.sneeze.end.down, true );
	}




    /// <summary>
    /// The handheld sprite is set to frame 1 and the inhale sound plays on entry.
    /// </summary>
    public void Blow_Bubble__Ready() {
        state._Set( mag.character.state._id.sit.front.blow_Bubble.ready, 0, 0f );
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite( ref ply.image, 1 );

        mag.sound.Play( _Sound._id.se.inhale );
    }

    public void Blow_Bubble__Ready__Update() {
        if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready ) ) {
            Blow_Bubble__Action( false );
        }
    }

    /// <summary>
    /// Is_Continue is handed to common before the sprite is drawn, so the handheld frame uses the
    /// bubble step as it stands after that call.
    /// </summary>
    public void Blow_Bubble__Action( bool Is_Continue = false ) {
        state._Set( mag.character.state._id.sit.front.blow_Bubble.action, 0, 0f );        
        common.Blow_Bubble__Check_Is_Continue( Is_Continue );

        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite( ref ply.image, ply.states._blow_Bubble.step );
    }

    /// <summary>
    /// The effect is updated every frame. The action ends on the bubble's own state timer, not the
    /// sprite timer.
    /// </summary>
    public void Blow_Bubble__Action__Update() {
        common.Blow_Bubble__Effect( mag.character.state.standard.action._blow_Bubble.effect.position.standard );

        if( Term_Timer( ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action ) ) {
            Blow_Bubble__End();
        }
    }

    /// <summary>
    /// Returns the handheld sprite to frame 1. No update for this end state is defined here.
    /// </summary>
    private void Blow_Bubble__End() {
        state._Set( mag.character.state._id.sit.front.blow_Bubble.end, 0, 0f );

        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite( ref ply.image, 1 );
    }




    public void Whistle__Action() {
        common.Whistle__Action( mag.character.state._id.sit.front.whistle.action );
    }

    public void Whistle__Action__Update() {
        if( common.Term__Whistle__Action__Update() ) {
            Whistle__End();
        }
    }

    public void Whistle__End() {
        common.Whistle__End( mag.character.state._id.sit.front.whistle.end );
    }

    public void Whistle__End__Update() {
        if( common.Term__Whistle__End__Update() ) {
            Idle();
        }
    }




	/// <summary>
	/// Direction is stored with the ready state. Combos pass the direction that common picks for
	/// the next swing.
	/// </summary>
	public void Slash__Ready( int Direction ) {		
		state.Set__Direction( mag.character.state._id.sit.front.slash.ready, 0, 0f, Direction );
	}

	public void Slash__Ready__Update() {
        if( common.Term__Slash__Ready__Update() ){
			Slash__Action();
		}
	}

	public void Slash__Action() {	
		common.Slash__Action( mag.character.state._id.sit.front.slash.action, 0, 0f );
	}

	/// <summary>
	/// The action has two phases chosen by ply.states.step. In the start phase the slash timer
	/// drives the left arm angle, and the arm is reset to 0 once the step completes. In the end
	/// phase the code waits out the end time, then chains into another swing when combo is set or
	/// ends the slash otherwise.
	/// </summary>
	public void Slash__Action__Update() {
		if( ply.states.step == mag.character.state.standard.action._action.step.start) {

			// t1 keeps the timer from before this frame, so the tile interaction fires only on the
			// frame that crosses the halfway mark. For example, with a slash time of 0.4, t1 0.18
			// and a new timer of 0.21 trigger it once.
			float t1 = ply.states._slash.timer;

			if( Term_Timer_Step( ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash ) ) {
				sprite.Arm_Left_Root_Angle( 0 );
			} else {
				float half = MyExtension.Half( mag.character.state.standard.action._slash._time.action.slash );

				if( t1 < half && ply.states._slash.timer >= half ) {
					tile.Slash__Interact();
				}

				sprite.Arm_Left_Root_Angle( mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate( ply.states._slash.timer ) );
			}
		} else if( ply.states.step == mag.character.state.standard.action._action.step.end ) {
			if( Term_Timer( ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.end ) ) {
				if( ply.states._slash.combo ) {
					Slash__Ready( common.Slash__End__Direction() );
				}else{
					Slash__End();
				}
			}
		}
	}

	public void Slash__End() {
		state._Set( mag.character.state._id.sit.front.slash.end, 0, 0f );
	}

	public void Slash__End__Update() {
        if( Term_Timer( ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false ) ){
			Idle();
		}
	}




	/// <summary>
	/// Direction is stored with the shoot state before common fires the shot.
	/// </summary>
	public void Gun_Shoot__Shoot( int Direction ) {
		state.Set__Direction( mag.character.state._id.sit.front.gun_Shoot.shoot, 0, 0f, Direction );

        common.Gun_Shoot__Shoot(0f);
	}

	/// <summary>
	/// When common reports the shot finished, a combo fires again in the direction common picks.
	/// Otherwise the gun is lowered.
	/// </summary>
	public void Gun_Shoot__Shoot__Update() {
		if( common.Term__Gun_Shoot__Shoot__Update__End( _Image.state.sit.front.gun_Shoot.end ) ) {
			if( ply.states._gun_Shoot.combo ) {
				Gun_Shoot__Shoot( common.Gun_Shoot__End__Direction() );
			}else{
				Gun_Shoot__End();
			}
		}
	}

	private void Gun_Shoot__End() {
		state._Set( mag.character.state._id.sit.front.gun_Shoot.end, 0, 0f );
	}

	public void Gun_Shoot__End__Update() {
        if( common.Term__Gun_Shoot__End__Update__End() ) {
			Idle();
		}
	}
}
