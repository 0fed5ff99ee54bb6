/*
 * Drives a guest's interaction states: walking, running and idling on stairs, climbing, and the
 * climbing forms of action, bubble blowing, slashing and gun shooting. Entry methods set a state
 * id through `state`, usually with zero speed plus a starting step and time interval, and then
 * prepare sprites or arm animation. The `__Update` methods run each frame: stair updates push the
 * guest vertically and play footsteps, while climbing updates loop the sprite step between 1 and 2
 * on a timer and redraw. Entries must precede updates, because updates read the sprite step, timer
 * and time that the entries set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guest__State__Standard__Interact : MyBehaviour {
    new public Manager mag;
    new public Guest__Main guest;
    new public Guest__State state;
    new public Guest__Sprite sprite;
    new public Guest__State__Common common;


    #region Stair
    void Stair_(int State, int Step, float Time) {
        // Shared by the four stair walk/run entries: it sets the state with the given step and
        // interval, then starts footsteps with `false`.
        state.Set__Speed_Zero(State, Step, Time);
        state.standard.ground.@dynamic.Footstep_Start(false);
    }
    void Stair__Update(float Speed_Y_Offset, float Footstep_Time, bool Effect = false) {
        // Adds vertical speed each frame: the standard x speed scaled by `TiMe()`, times the
        // offset. For example, with `TiMe()` giving 2 and `x_Rate` 0.5, walking up adds 1 and
        // walking down adds -1. Running with `ratio` 2 adds 2 or -2.
        guest.phy.speed.@add.y += mag.character.speed.x.standard.TiMe() * Speed_Y_Offset;

        // Moving up draws the stair-up sprites; otherwise the stair-down sprites are drawn.
        if (mag.character.state.term.standard.Stair__Up__Move(guest.state)) {
            mag.character.state.standard.interact.Stair_Up_Sprite_Run(ref guest.image, ref guest._sprite.step, ref guest._sprite.timer, guest.dressing_Id, guest._sprite.depth_Id);
        } else mag.character.state.standard.interact.Stair_Down_Sprite_Run(ref guest.image, ref guest._sprite.step, ref guest._sprite.timer, guest.dressing_Id, guest._sprite.depth_Id);

        // Footstep timing comes from the caller: walking uses the run footstep time and running
        // uses the dash footstep time.
        mag.character.state.standard.ground.Run__Sound__Footstep(guest.phy, guest.dressing_Id, ref guest.states._run.step, ref guest.states._run.timer, Footstep_Time, false);
        // Only the run updates pass `true`, adding the fast-move effect on the stair effect
        // interval.
        if (Effect) mag.character.state.common.Move_Fast_Effect_Run(ref guest.states._move_Fast.timer, mag.character.state.common._move_Fast.effect.time.stair, guest.phy);
    }

    public void Stair__Up__Idle() {
        // Stair idle sets the state directly, without starting footsteps, and its arm animation
        // stores only the two root angles.
        state.Set__Speed_Zero(mag.character.state._id.stair.up.idle, mag.character.state.standard.interact._stair.step, time_Interval_Action);
        mag.character.state.standard.interact.Stair_Up_Idle_Animation_Setup(guest.image, guest.dressing_Id, ref guest.states._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle);
    }
    public void Stair__Up__Idle__Update() {
        mag.character.state.standard.interact.Stair_Up_Idle_Animation_Run(guest.image, guest.dressing_Id, guest.states._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle);
    }

    public void Stair__Up__Walk() {
        Stair_(mag.character.state._id.stair.up.walk, mag.character.state.standard.interact._stair.step, time_Interval_Action);
    }
    public void Stair__Up__Walk__Update() {
        Stair__Update(mag.character.state.standard.interact._stair.speed.x_Rate, mag.character.state.standard.ground._run.sound.footstep.time);
    }

    public void Stair__Up__Run() {
        // Running differs from walking only in starting with the instant time interval instead of
        // the action interval.
        Stair_(mag.character.state._id.stair.up.run, mag.character.state.standard.interact._stair.step, time_Interval_Instant);
    }
    public void Stair__Up__Run__Update() {
        float Speed_Y_Offset = mag.character.state.standard.interact._stair.speed.x_Rate * mag.character.state.standard.interact._stair.speed.ratio;
        Stair__Update(Speed_Y_Offset, mag.character.state.standard.ground._dash.sound.footstep.time, true);
    }


    public void Stair__Down__Idle() {
        // Unlike stair-up idle, stair-down idle first forces stair-down sprite frame 3 before the
        // arm animation is set up.
        state.Set__Speed_Zero(mag.character.state._id.stair.down.idle, mag.character.state.standard.interact._stair.step, time_Interval_Action); mag.character.state.standard.interact.Stair_Down_Sprite_Refresh(ref guest.image, 3, guest.dressing_Id, guest._sprite.depth_Id);
        mag.character.state.standard.interact.Stair_Down_Idle_Animation_Setup(guest.image, guest.dressing_Id, ref guest.states._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle);
    }
    public void Stair__Down__Idle__Update() {
        mag.character.state.standard.interact.Stair_Down_Idle_Animation_Run(guest.image, guest.dressing_Id, guest.states._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle);
    }

    public void Stair__Down__Walk() {
        Stair_(mag.character.state._id.stair.down.walk, mag.character.state.standard.interact._stair.step, time_Interval_Action);
    }
    public void Stair__Down__Walk__Update() {
        Stair__Update(mag.character.state.standard.interact._stair.speed.x_Rate.Opposite(), mag.character.state.standard.ground._run.sound.footstep.time);
    }

    public void Stair__Down__Run() {
        Stair_(mag.character.state._id.stair.down.run, mag.character.state.standard.interact._stair.step, time_Interval_Instant);
    }
    public void Stair__Down__Run__Update() {
        float Speed_Y_Offset = (mag.character.state.standard.interact._stair.speed.x_Rate * mag.character.state.standard.interact._stair.speed.ratio).Opposite();
        Stair__Update(Speed_Y_Offset, mag.character.state.standard.ground._dash.sound.footstep.time, true);
    }
    #endregion


    #region Climb
    void Climb__Set(int State) {
        // Starts climbing with sprite step 0 and the climb sprite time, then draws that frame
        // right away.
        state.Set__Speed_Zero(State, 0, mag.character.state.standard.interact._climb.sprite.time);
        Climb__Refresh();
    }
    void Climb__Refresh() {
        mag.character.state.standard.interact.Climb__Sprite__Refresh(ref guest.image, guest._sprite.step, guest.dressing_Id, guest._sprite.depth_Id);
    }

    public void Climb__Idle() {
        Climb__Set(mag.character.state._id.climb.idle);
        mag.character.state.standard.interact.Climb_Idle_Animation_Setup(guest.image, guest.dressing_Id, ref guest.states._idle.animation, ref guest._animation.timer, ref guest._animation.arm.right.root.angle, ref guest._animation.arm.left.root.angle);
    }
    public void Climb__Idle__Update() {
        mag.character.state.standard.interact.Climb_Idle_Animation_Run(guest.image, guest.dressing_Id, guest.states._idle.animation, ref guest._animation.timer, guest._animation.arm.right.root.angle, guest._animation.arm.left.root.angle);
    }

    void Climb__Move__Update() {
        // Cycles the sprite step between 1 and 2 using the per-state time stored on entry. It
        // redraws only when the step function reports a change, so the frame is not rebuilt every
        // tick.
        if (Term_Timer_Step_Loop(ref guest._sprite.step, 1, 2, ref guest._sprite.timer, guest._sprite.time)) {
            Climb__Refresh();
        }
    }

    public void Climb__Move__Standard() {
        Climb__Set(mag.character.state._id.climb.move.standard);
    }
    public void Climb__Move__Standard__Update() {
        Climb__Move__Update();
    }

    public void Climb__Move__Fast() {
        // Fast climbing sets the state directly, with half the climb sprite time, so the same
        // update loop alternates frames twice as often.
        state.Set__Speed_Zero(mag.character.state._id.climb.move.fast, 0, mag.character.state.standard.interact._climb.sprite.time.Half());  Climb__Refresh();
    }
    public void Climb__Move__Fast__Update() {
        Climb__Move__Update();
        // Fast climbing also emits the fast-move effect on the climb interval.
        mag.character.state.common.Move_Fast_Effect_Run(ref guest.states._move_Fast.timer, mag.character.state.common._move_Fast.effect.time.climb, guest.phy);
    }
    #endregion


    public void Climb__Action() {
        state.Set__Speed_Zero(mag.character.state._id.climb.action, 0, time_Interval_Action);
        // The climbing action shows the effect at the standard toggle position.
        common.Action__Effect(mag.character.state.standard.action._action.position.toggle.standard);
    }


    #region Blow_ Bubble
    public void Climb__Blow_Bubble__Ready() {
        state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.ready, 0, 0f);
        // Bubble ready shows handheld frame 1 and plays the inhale sound.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);

        guest.sound.Play(_Sound._id.se.inhale);
    }

    public void Climb__Blow_Bubble__Idle__Action() {
        state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.idle.action, 0, 0f); common.Blow_Bubble__Start();
        // The handheld frame comes from `guest.states._blow_Bubble.step`, read after
        // `common.Blow_Bubble__Start` has run.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.states._blow_Bubble.step);
    }
    public void Climb__Blow_Bubble__Idle__Action__Update() {
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);
    }

    public void Climb__Blow_Bubble__Idle__End() {
        state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.idle.end, 0, 0f);
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
    }
    #endregion


    #region Blow_Bubble__Move
    void Climb__Blow_Bubble__Move__Refresh() {
        mag.character.state.standard.interact.Climb_Blow_Bubble_Move_Refresh(ref guest.image, guest._sprite.step, guest.dressing_Id, guest._sprite.depth_Id);
    }

    public void Climb__Blow_Bubble__Move__Action() {
        // Moving while blowing keeps the climb body cycling: step 0 and the climb sprite time,
        // like `Climb__Set`. The handheld sprite is drawn from the bubble step.
        state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.move.action, 0, mag.character.state.standard.interact._climb.sprite.time);
        Climb__Blow_Bubble__Move__Refresh();
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, guest.states._blow_Bubble.step);
    }
    public void Climb__Blow_Bubble__Move__Action__Update() {
        // The body frames loop as in climbing, and the bubble effect is emitted every frame, not
        // only on frame changes.
        if (Term_Timer_Step_Loop(ref guest._sprite.step, 1, 2, ref guest._sprite.timer, guest._sprite.time)) {
            Climb__Blow_Bubble__Move__Refresh();
        }
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.standard);
    }

    public void Climb__Blow_Bubble__Move__End() {
        state.Set__Speed_Zero(mag.character.state._id.climb.blow_Bubble.move.end, 0, mag.character.state.standard.interact._climb.sprite.time);
        Climb__Blow_Bubble__Move__Refresh();
        // On ending, the handheld returns to frame 1, while the body keeps cycling in the end
        // update.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref guest.image, 1);
    }
    public void Climb__Blow_Bubble__Move__End__Update() {
        if (Term_Timer_Step_Loop(ref guest._sprite.step, 1, 2, ref guest._sprite.timer, guest._sprite.time)) {
            Climb__Blow_Bubble__Move__Refresh();
        }
    }
    #endregion


    #region Slash
    public void Climb__Slash__Action() {
        state.Set__Speed_Zero(mag.character.state._id.climb.slash.action, 0, 0f); common.Slash__Action();

        // The swing sound is chosen by the handheld dressing id.
        guest.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(guest.dressing_Id[_Dressing._type.handheld]));
    }
    public void Climb__Slash__Action__Update() {
        // During the start step, the right arm follows the angle curve evaluated at the slash
        // timer until the climb slash time is reached. At that point the step advances and the arm
        // resets to 0. During the end step it waits the action end time, then switches to the
        // slash end state.
        if (guest.states.step == mag.character.state.standard.action._action.step.start) {
            if (Term_Timer_Step(ref guest.states.step, ref guest.states._slash.timer, mag.character.state.standard.interact._climb.slash.time)) sprite.Arm_Right_Root_Angle(0f);
            else sprite.Arm_Right_Root_Angle(mag.character.state.standard.interact._climb.slash.arm_Angle_Anim.Evaluate(guest.states._slash.timer));
        } else if (guest.states.step == mag.character.state.standard.action._action.step.end) {
            if (Term_Timer(ref guest.states._slash.timer, mag.character.state.standard.action._slash._time.action.end)) Climb__Slash__End();
        }
    }

    public void Climb__Slash__End() {
        state._Set(mag.character.state._id.climb.slash.end);
    }
    #endregion


    #region Gun_Shoot
    public void Climb__Gun_Shoot__Shoot() {
        // Shooting while climbing passes 0f to the common shoot routine. Its update hands over the
        // climb gun end image.
        state.Set__Speed_Zero(mag.character.state._id.climb.gun_Shoot.shoot, 0, 0f); common.Gun_Shoot__Shoot(0f);
    }
    public void Climb__Gun_Shoot__Shoot__Update() {
        common.Gun_Shoot__Shoot__Update(_Image.state.climb.gun_Shoot.end);
    }

    public void Climb__Gun_Shoot__End() {
        state._Set(mag.character.state._id.climb.gun_Shoot.end);
    }
    #endregion
}
