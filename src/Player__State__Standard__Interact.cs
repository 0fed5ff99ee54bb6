/*
 * Runs the player's stair and climb states. Each entry method sets the state id and its timing,
 * and may clear speed or timers. Its paired "__Update" method runs while that state holds: it adds
 * speed from input, steps sprites and animations, and starts sounds and effects. Most work is
 * passed to shared helpers reached through mag, while per-player data such as physics, sprite,
 * animation and timers lives on ply. Update methods switch to the next state themselves when a
 * timer ends, for example slash action to slash end to climb idle, so each entry has to run before
 * its update reads the timers it resets.
 */
using UnityEngine;

public class Player__State__Standard__Interact : MyBehaviour {

    //Behaviour
    public Manager mag;
    /// <summary>
    /// ply holds the per-player physics, sprite, animation, input-combo and timer data that almost
    /// every method here reads or writes through ref arguments.
    /// </summary>
    public Player__Manager ply;
    public Player__State state;
    public Player__Sprite sprite;
    public Player__Input input;
    public Player__State__Common common;
    public Player__State__Standard__Action action;

    // Stair
    private void Stair_(int State, float Time_) {
        // Enters the given stair state through the setter that also clears speed, passing the
        // configured stair step and the caller's interval: time_Interval_Action for idle and walk,
        // time_Interval_Instant for run.
        state.Set__Speed_Zero(

            State,
            mag.character.state.standard.interact._stair.step,
            Time_
        );
        // Called with false on every stair entry, idle included, so each stair state starts the
        // ground footstep handling again.
        state.standard.ground.dynamic.Footstep_Start(false);
    }
    private void Stair__Idle_(int State, float Time_, ref float Move_Combo_Timer, bool Move_Combo) {
        Stair_(State, Time_);
        Stair__Move_Combo(ref Move_Combo_Timer, Move_Combo);
    }
    private void Stair__Move_Combo(ref float Timer, bool Move_Combo) {
        // A true flag arms this stair direction's combo timer with the shared combo window;
        // otherwise the timer is zeroed, so an earlier window does not carry into this idle.
        if (Move_Combo) {
            Set(ref Timer, ply.input.move_Combo.time);
        } else {
            Zero(ref Timer);
        }
    }
    /// <summary>
    /// Per-frame body shared by stair walk and run: physics first, then the up or down sprite, then
    /// footstep sound at the given interval, then the fast-move effect when Effect is set.
    /// </summary>
    private void Stair__Update(float Speed_Y_Offset, float Footstep_Time, bool Effect = false) {

        // Physics
        Stair__Update__Physics(Speed_Y_Offset);

        // Transform
        if (mag.character.state.term.standard.Stair__Up__Move(ply.state)) {
            // The up or down runner is chosen from the current state through the term check, not
            // from input, so walk and run use the same branch.
            mag.character.state.standard.interact.Stair_Up_Sprite_Run(
                ref ply.image,
                ref ply._sprite.step,
                ref ply._sprite.timer,
                ply.dressing_Id,
                ply._sprite.depth_Id
            );
        } else {
            mag.character.state.standard.interact.Stair_Down_Sprite_Run(
                ref ply.image,
                ref ply._sprite.step,
                ref ply._sprite.timer,
                ply.dressing_Id,
                ply._sprite.depth_Id
            );
        }

        // Sound
        mag.character.state.standard.ground.Run__Sound__Footstep(
            ply.phy,
            ply.dressing_Id,
            ref ply.states._run.step,
            ref ply.states._run.timer,
            Footstep_Time
        );

        // Effect
        if (Effect) {
            // Only the run updates pass Effect true. This uses the stair-specific effect interval
            // and the move-fast timer that the run entries zeroed.
            mag.character.state.common.Move_Fast_Effect_Run(
                ref ply.states._move_Fast.timer,
                mag.character.state.common._move_Fast.effect.time.stair,
                ply.phy
            );
        }
    }

    // Stair // Physics
    private void Stair__Update__Physics(float Speed_Y_Offset) {
        // Horizontal speed is added only while horizontal input is not middle, scaled by the stair
        // x rate and by the input direction value.
        if (mag.input.direction.horizontal != middle) {
            ply.phy.speed.add.x += mag.character.speed.x.standard.TiMe()
                * mag.character.state.standard.interact._stair.speed.x_Rate
                * mag.input.direction.horizontal;
        }
        // The vertical push is added every frame whether or not there is input. Walk up passes
        // x_Rate, so with x_Rate 0.5 and a TiMe() base of 4 it adds 2 per frame; the down updates
        // pass the Opposite() value.
        ply.phy.speed.add.y += mag.character.speed.x.standard.TiMe() * Speed_Y_Offset;
    }

    // Stair // Up
    public void Stair__Up__Idle(bool Move_Combo = false) {
        Stair__Idle_(
            mag.character.state._id.stair.up.idle,
            time_Interval_Action,
            ref ply.input.move_Combo.stair.up.timer,
            Move_Combo
        );
        // Setup writes the idle animation choice, the animation timer and both arm root angles
        // back into ply. Stair__Up__Idle__Update then passes those same fields to the run helper,
        // so setup has to happen on entry.
        mag.character.state.standard.interact.Stair_Up_Idle_Animation_Setup(
            ply.image,
            ply.dressing_Id,
            ref ply.states._idle.animation,
            ref ply._animation.timer,
            ref ply._animation.arm.right.root.angle,
            ref ply._animation.arm.left.root.angle
        );
    }
    public void Stair__Up__Idle__Update() {
        mag.character.state.standard.interact.Stair_Up_Idle_Animation_Run(
            ply.image,
            ply.dressing_Id,
            ply.states._idle.animation,
            ref ply._animation.timer,
            ply._animation.arm.right.root.angle,
            ply._animation.arm.left.root.angle
        );
    }
    public void Stair__Up__Walk() {
        Stair_(mag.character.state._id.stair.up.walk, time_Interval_Action);
    }
    public void Stair__Up__Walk__Update() {
        Stair__Update(
            mag.character.state.standard.interact._stair.speed.x_Rate,
            mag.character.state.standard.ground._run.sound.footstep.time
        );
    }
    public void Stair__Up__Run() {
        // Run uses the instant interval and zeroes the move-fast timer, so the stair effect timing
        // in the update starts from zero on each run entry.
        Stair_(mag.character.state._id.stair.up.run, time_Interval_Instant);
        Zero(ref ply.states._move_Fast.timer);
    }
    /// <summary>
    /// The vertical offset is x_Rate times ratio, e.g. 0.5 × 1.5 = 0.75. This is passed with the
    /// dash footstep interval and Effect true, while walk passes plain x_Rate with the run footstep
    /// interval.
    /// </summary>
    public void Stair__Up__Run__Update() {

        // Variable
        float _Speed_Y_Offset_ = mag.character.state.standard.interact._stair.speed.x_Rate
            * mag.character.state.standard.interact._stair.speed.ratio;

        // Function
        Stair__Update(
            _Speed_Y_Offset_,
            mag.character.state.standard.ground._dash.sound.footstep.time,
            true
        );
    }

    // Stair // Down
    public void Stair__Down__Idle(bool Move_Combo = false) {
        Stair__Idle_(
            mag.character.state._id.stair.down.idle,
            time_Interval_Action,
            ref ply.input.move_Combo.stair.down.timer,
            Move_Combo
        );
        // Down idle forces the down-stair sprite to step 3 before its animation setup; the up idle
        // has no matching refresh.
        mag.character.state.standard.interact.Stair_Down_Sprite_Refresh(
            ref ply.image,
            3,
            ply.dressing_Id,
            ply._sprite.depth_Id
        );
        mag.character.state.standard.interact.Stair_Down_Idle_Animation_Setup(
            ply.image,
            ply.dressing_Id,
            ref ply.states._idle.animation,
            ref ply._animation.timer,
            ref ply._animation.arm.right.root.angle,
            ref ply._animation.arm.left.root.angle
        );
    }
    public void Stair__Down__Idle__Update() {
        mag.character.state.standard.interact.Stair_Down_Idle_Animation_Run(
            ply.image,
            ply.dressing_Id,
            ply.states._idle.animation,
            ref ply._animation.timer,
            ply._animation.arm.right.root.angle,
            ply._animation.arm.left.root.angle
        );
    }
    public void Stair__Down__Walk() {
        Stair_(mag.character.state._id.stair.down.walk, time_Interval_Action);
    }
    public void Stair__Down__Walk__Update() {
        // Same as the up walk, except the vertical offset goes through Opposite().
        Stair__Update(
            mag.character.state.standard.interact._stair.speed.x_Rate.Opposite(),
            mag.character.state.standard.ground._run.sound.footstep.time
        );
    }
    public void Stair__Down__Run() {
        Stair_(mag.character.state._id.stair.down.run, time_Interval_Instant);
        Zero(ref ply.states._move_Fast.timer);
    }
    /// <summary>
    /// Opposite() is applied to the whole product x_Rate × ratio, so with 0.5 and 1.5 the offset
    /// passed is the Opposite() of 0.75.
    /// </summary>
    public void Stair__Down__Run__Update() {

        // Variable
        float _Speed_Y_Offset_ = (
            mag.character.state.standard.interact._stair.speed.x_Rate
            * mag.character.state.standard.interact._stair.speed.ratio
        ).Opposite();

        // Function
        Stair__Update(
            _Speed_Y_Offset_,
            mag.character.state.standard.ground._dash.sound.footstep.time,
            true
        );
    }

    // Climb
    private void Climb_() {
        // Speed is cleared before the redraw. Idle and standard move go through here, but fast
        // move only calls the refresh.
        ply.Speed_Zero();
        Climb__Sprite__Refresh();
    }
    private void Climb__Sprite__Refresh() {
        // Draws the climb sprite at the current ply._sprite.step, so any change to the step must
        // come before this call.
        mag.character.state.standard.interact.Climb__Sprite__Refresh(
            ref ply.image,
            ply._sprite.step,
            ply.dressing_Id,
            ply._sprite.depth_Id
        );
    }
    public void Climb__Move__Update__Movement(float Speed_Rate = 1f) {
        // One amount serves both axes: base speed × climb x rate × Speed_Rate. Standard move
        // passes 1, and fast move passes fast_Rate, so a fast_Rate of 2 doubles each axis' push.
        float _Speed_Add_ = mag.character.speed.x.standard.TiMe()
            * mag.character.state.standard.interact._climb.speed.x_Rate
            * Speed_Rate;
        // Each axis is pushed only while its input is not middle. Diagonal input adds the full
        // amount to both axes.
        if (mag.input.direction.horizontal != middle) {
            ply.phy.speed.add.x += _Speed_Add_ * mag.input.direction.horizontal;
        }
        if (mag.input.direction.vertical != middle) {
            ply.phy.speed.add.y += _Speed_Add_ * mag.input.direction.vertical;
        }
    }

    // Climb // Idle
    public void Climb__Idle() {
        // Coming from a climb move or the climb action, idle is set with the plain overload. From
        // any other state it uses the overload with 0 and the climb sprite time.
        if (mag.character.state.term.standard.Climb__Move(ply.prev.state) || ply.prev.state == mag.character.state._id.climb.action) {
            state._Set(mag.character.state._id.climb.idle);
        } else {
            state._Set(mag.character.state._id.climb.idle, 0, mag.character.state.standard.interact._climb.sprite.time);
        }
        Climb_();
        mag.character.state.standard.interact.Climb_Idle_Animation_Setup(
            ply.image,
            ply.dressing_Id,
            ref ply.states._idle.animation,
            ref ply._animation.timer,
            ref ply._animation.arm.right.root.angle,
            ref ply._animation.arm.left.root.angle
        );
    }
    public void Climb__Idle__Update() {
        mag.character.state.standard.interact.Climb_Idle_Animation_Run(
            ply.image,
            ply.dressing_Id,
            ply.states._idle.animation,
            ref ply._animation.timer,
            ply._animation.arm.right.root.angle,
            ply._animation.arm.left.root.angle
        );
    }

    // Climb // Move
    private void Climb__Move__Update__Sprite() {
        // Steps the sprite between 1 and 2 on the shared sprite timer, and redraws only on frames
        // where the step helper returns true.
        if (Term_Timer_Step_Loop(
            ref ply._sprite.step,
            1,
            2,
            ref ply._sprite.timer,
            ply._sprite.time
        )) {
            Climb__Sprite__Refresh();
        }
    }

    // Climb // Move // Standard
    public void Climb__Move__Standard() {
        // The plain overload is used when the previous state is a static climb state; otherwise
        // the state is set with the climb sprite time.
        if (mag.character.state.term.standard.Climb__Static(ply.prev.state)) {
            state._Set(mag.character.state._id.climb.move.standard);
        } else {
            state._Set(mag.character.state._id.climb.move.standard, 0, mag.character.state.standard.interact._climb.sprite.time);
        }
        // Every standard move entry arms the climb combo timer. The recorded direction comes from
        // the first held key in the order up, down, left, right, and falls back to up when none is
        // held.
        Set(ref ply.input.move_Combo.climb.timer, ply.input.move_Combo.time);
        if (mag.input._up.keep) {
            Set(ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.up);
        } else if (mag.input._down.keep) {
            Set(ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.down);
        } else if (mag.input._left.keep) {
            Set(ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.left);
        } else if (mag.input._right.keep) {
            Set(ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.right);
        } else {
            Set(ref ply.input.move_Combo.climb.direction, mag.character.state.standard.interact._climb.direction.up);
        }
        Climb_();
    }
    public void Climb__Move__Standard__Update() {
        Climb__Move__Update__Movement();
        Climb__Move__Update__Sprite();
    }

    // Climb // Move // Fast
    public void Climb__Move__Fast() {
        // The sprite time is the climb sprite time times fast_Rate, e.g. 0.2 × 0.5 = 0.1. Only the
        // sprite is refreshed here, so ply.Speed_Zero from Climb_ is not applied.
        state._Set(mag.character.state._id.climb.move.fast, 0, mag.character.state.standard.interact._climb.sprite.time * mag.character.state.standard.interact._climb.sprite.fast_Rate);
        Climb__Sprite__Refresh();
        Zero(ref ply.states._move_Fast.timer);
    }
    public void Climb__Move__Fast__Update() {
        // Fast update uses the same movement and sprite stepping as standard move, scaled by
        // fast_Rate. It also runs the climb fast effect on the timer that entry zeroed.
        Climb__Move__Update__Movement(mag.character.state.standard.interact._climb.speed.fast_Rate);
        Climb__Move__Update__Sprite();
        mag.character.state.common.Move_Fast_Effect_Run(
            ref ply.states._move_Fast.timer,
            mag.character.state.common._move_Fast.effect.time.climb,
            ply.phy
        );
    }

    // Climb // Action
    public void Climb__Action() {
        // Sets the action state, clears speed, runs the shared hand interact at the standard
        // toggle position, then notifies the tutorial of an action input.
        state.Set__Action__Direction__Speed_Zero(mag.character.state._id.climb.action);
        common.Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
        mag.tutorial.Input_Control_Action();
    }
    public void Climb__Action__Update() {
        // Goes back to climb idle once the common hand check reports the end. Climb__Idle then
        // picks its plain overload if ply.prev.state holds the action id.
        if (common.Term__Action__Hand__Update__End()) {
            Climb__Idle();
        }
    }

    // Climb // Blow_Bubble
    private void Climb__Blow_Bubble__Static(int State) {
        // Static bubble states set the state with 0 and 0 and show handheld sprite step 1. Ready
        // and idle end use this, as does move end through its own path.
        state._Set(State, 0, 0);
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(
            ref ply.image,
            1
        );
    }
    // Climb // Blow_Bubble // Idle
    public void Climb__Blow_Bubble__Ready() {
        Climb__Blow_Bubble__Static(mag.character.state._id.climb.blow_Bubble.ready);
        // The inhale sound plays once on entry. Ready update then waits for the ready time and
        // moves to idle action with Is_Continue false.
        mag.sound.Play(_Sound._id.se.inhale);
    }
    public void Climb__Blow_Bubble__Ready__Update() {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready)) {
            Climb__Blow_Bubble__Idle__Action(false);
        }
    }
    public void Climb__Blow_Bubble__Idle__Action(bool Is_Continue = false) {
        state._Set(mag.character.state._id.climb.blow_Bubble.idle.action, 0, 0);
        // Whether this is a continuation is handled by common before the handheld sprite is drawn
        // from ply.states._blow_Bubble.step, which that check can affect.
        common.Blow_Bubble__Check_Is_Continue(Is_Continue);
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.states._blow_Bubble.step);
    }
    public void Climb__Blow_Bubble__Idle__Action__Update() {
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);
        // The bubble effect runs every frame of the action. Once the blow-bubble state timer
        // reaches the action time, the state moves to idle end.
        if (Term_Timer(ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action)) {
            Climb__Blow_Bubble__Idle__End();
        }
    }
    public void Climb__Blow_Bubble__Idle__End() {
        Climb__Blow_Bubble__Static(mag.character.state._id.climb.blow_Bubble.idle.end);
    }

    // Climb // Blow_Bubble // Move
    private void Climb__Blow_Bubble__Move_(int State, int Handheld_Sprite_Step) {
        // Moving bubble states use the climb sprite time like a standard move, redraw the moving
        // bubble sprite, and then the handheld sprite at the given step.
        state._Set(State, 0, mag.character.state.standard.interact._climb.sprite.time);
        Climb__Blow_Bubble__Move__Refresh();
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(
            ref ply.image,
            Handheld_Sprite_Step
        );
    }
    /// <summary>
    /// Same movement and steps 1–2 loop as the plain climb move, but the redraw uses the moving
    /// bubble sprite.
    /// </summary>
    private void Climb__Blow_Bubble__Move__Update() {
        Climb__Move__Update__Movement();
        if (Term_Timer_Step_Loop(
            ref ply._sprite.step,
            1,
            2,
            ref ply._sprite.timer,
            ply._sprite.time
        )) {
            Climb__Blow_Bubble__Move__Refresh();
        }
    }
    private void Climb__Blow_Bubble__Move__Refresh() {
        mag.character.state.standard.interact.Climb_Blow_Bubble_Move_Refresh(
            ref ply.image,
            ply._sprite.step,
            ply.dressing_Id,
            ply._sprite.depth_Id
        );
    }
    // Climb // Blow_Bubble // Move // Action
    public void Climb__Blow_Bubble__Move__Action() {
        // The handheld step comes from the blow-bubble step, while move end always passes step 1.
        Climb__Blow_Bubble__Move_(
            mag.character.state._id.climb.blow_Bubble.move.action,
            ply.states._blow_Bubble.step
        );
    }
    public void Climb__Blow_Bubble__Move__Action__Update() {
        Climb__Blow_Bubble__Move__Update();
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);
        // Has the same timer and effect rule as the idle action; when the action time runs out it
        // switches to the moving end state.
        if (Term_Timer(ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action)) {
            Climb__Blow_Bubble__Move__End();
        }
    }
    // Climb // Blow_Bubble // Move // End
    public void Climb__Blow_Bubble__Move__End() {
        Climb__Blow_Bubble__Move_(mag.character.state._id.climb.blow_Bubble.move.end, 1);
    }
    public void Climb__Blow_Bubble__Move__End__Update() {
        // End update only moves and animates; no timer here leaves this state.
        Climb__Blow_Bubble__Move__Update();
    }

    // Climb // Slash
    // Climb // Slash // Action
    public void Climb__Slash__Action(int Direction) {
        // Combo hits call this again. Each hit resets through the common slash helper with 0 and
        // 0, then sets the new direction and clears speed.
        common.Slash__Action(mag.character.state._id.climb.slash.action, 0, 0);
        ply.Direction(Direction);
        ply.Speed_Zero();
    }
    public void Climb__Slash__Action__Update() {
        // In the start step, the slash timer runs up to the climb slash time. On the frame the
        // step helper reports the change, the arm angle is reset to 0.
        if (ply.states.step == mag.character.state.standard.action._action.step.start) {
            // The timer value from before the advance is kept, so the midpoint can be detected as
            // a crossing and not as a range.
            float _Slash__Timer_Last_ = ply.states._slash.timer;
            if (Term_Timer_Step(
                ref ply.states.step,
                ref ply.states._slash.timer,
                mag.character.state.standard.interact._climb.slash.time
            )) {
                sprite.Arm_Right_Root_Angle(0f);
            } else {
                // Mid
                // Action
                float _Mid_ = mag.character.state.standard.interact._climb.slash.time.Half();
                // The interact fires only on the frame the timer crosses half. With a time of 0.4
                // the mid is 0.2; going from 0.18 to 0.21 fires it, and the next frame does not
                // because 0.21 is not below 0.2.
                if (_Slash__Timer_Last_ < _Mid_ && ply.states._slash.timer >= _Mid_) {
                    action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
                }
                // Arm_Angle_Anim
                sprite.Arm_Right_Root_Angle(mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(ply.states._slash.timer));
            }
        } else if (ply.states.step == mag.character.state.standard.action._action.step.end) {
            // After the end-step time, a queued combo starts another slash in the direction common
            // returns; otherwise the state goes to slash end.
            if (Term_Timer(ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.end)) {
                if (ply.states._slash.combo) {
                    Climb__Slash__Action(common.Slash__End__Direction());
                } else {
                    Climb__Slash__End();
                }
            }
        }
    }
    // Climb // Slash // End
    public void Climb__Slash__End() {
        state._Set(mag.character.state._id.climb.slash.end, 0, 0);
    }
    public void Climb__Slash__End__Update() {
        // Returns to climb idle when common's timer check, using the slash end time, reports true.
        if (common.Term__Timer__Input_Action_Keep_False(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end)) {
            Climb__Idle();
        }
    }

    // Climb // Gun_Shoot
    // Climb // Gun_Shoot // Shoot
    public void Climb__Gun_Shoot__Shoot(int Direction) {
        // Sets the shoot state with the given direction and clears speed, then fires through
        // common with 0f.
        state.Set__Direction__Speed_Zero(mag.character.state._id.climb.gun_Shoot.shoot, 0, 0, Direction);
        common.Gun_Shoot__Shoot(0f);
    }
    public void Climb__Gun_Shoot__Shoot__Update() {
        // The climb gun end image is passed to the common end check. On finish, a queued combo
        // shoots again in common's direction, otherwise the state goes to the gun end state.
        if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.climb.gun_Shoot.end)) {
            if (ply.states._gun_Shoot.combo) {
                Climb__Gun_Shoot__Shoot(common.Gun_Shoot__End__Direction());
            } else {
                Climb__Gun_Shoot__End();
            }
        }
    }
    // Climb // Gun_Shoot // End
    private void Climb__Gun_Shoot__End() {
        state._Set(mag.character.state._id.climb.gun_Shoot.end, 0, 0);
    }
    public void Climb__Gun_Shoot__End__Update() {
        // Goes back to climb idle when common reports that the gun end has finished.
        if (common.Term__Gun_Shoot__End__Update__End()) {
            Climb__Idle();
        }
    }
}
