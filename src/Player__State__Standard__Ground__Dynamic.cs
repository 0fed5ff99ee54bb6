/*
 * Runs the player's ground states: running (standard, carry, throw charge, bubble blowing),
 * dashing (standard, carry, slash, gun shoot), braking and sliding. Each state has a start method
 * that sets the state id through `state` and resets the fields it needs in `ply.states`,
 * `ply._sprite`, `ply.phy` and `ply._effects`. Its matching Update method is then called
 * repeatedly: it pushes movement into `ply.phy.speed.add`, advances sprites and footsteps, spawns
 * effects and moves on to other states. The dash effects read timer slots 0 and 1 of
 * `ply._effects`, so `Dash` or `Dash__Carry` must create those slots before `Dash__Update` runs.
 */
using System;
using UnityEngine;

public class Player__State__Standard__Ground__Dynamic : MyBehaviour
{
    /// <summary>
    /// Manager through which tuning values, tile queries, physics helpers, sounds, effects and the
    /// tutorial are reached.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// Player whose physics, state counters, sprite counters and image every method here reads and
    /// writes.
    /// </summary>
    public Player__Manager ply;

    /// <summary>
    /// Used to enter state ids, either through `_Set` or through the `Set__Direction` variants.
    /// </summary>
    public Player__State state;
    /// <summary>
    /// Used here for held-object placement and depth, and for the right-arm angle during the slash
    /// dash.
    /// </summary>
    public Player__Sprite sprite;

    /// <summary>
    /// Supplies the bubble-blowing and gun-shooting helpers and the timer checks that also take
    /// input into account.
    /// </summary>
    public Player__State__Common common;

    /// <summary>
    /// Gives access to the air states (jump guide, gravity) and the action states (throw charge,
    /// slash interaction).
    /// </summary>
    public Player__State__Standard standard;

    // 상태 Static //
    public Player__State__Standard__Ground__Static _static;

    ////* Method *////
    // 발소리 시작 메서드 //
    public void Footstep_Start(bool Is_Check_Contact_Bottom = false)
    {
        // Restarts the footstep counter at 1 and its timer at 0, so the per-frame
        // `Run__Sound__Footstep` calls count from this moment.
        One(ref ply.states._run.step);
        Zero(ref ply.states._run.timer);

        // Plays the first footstep right away. Dash starts pass true for the contact check, while
        // run starts pass the default false.
        mag.character.state.standard.ground.Run__Sound__Footstep__Play(ply.phy, ply.dressing_Id, ply.states._run.step, Is_Check_Contact_Bottom);
    }

    /// <summary>
    /// Shared start for the standard, carry and throw-charge runs. Only the state id differs; the
    /// run sprite step and `time_Interval_Action` are the same for all three.
    /// </summary>
    void Run_(int State)
    {
        // The state is set before the footstep restarts, so the restart happens inside the new
        // state.
        state.Set__Direction__Speed_Zero(State, mag.character.state.standard.ground._run.sprite.step, time_Interval_Action);

        Footstep_Start();

        Run__Guide();
    }

    // 달리기 상태 업데이트 메서드 //
    void Run__Update_()
    {
        // Running accumulates into `speed.add.x` rather than setting `speed.x`: standard speed
        // scaled by `TiMe`, with the sign taken from the ±1 direction.
        ply.phy.speed.add.x += MyExtension.TiMe(mag.character.speed.x.standard) * ply.phy.direction;

        // Advances the footstep step and timer that `Footstep_Start` reset, using the run footstep
        // interval.
        mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ref ply.states._run.step, ref ply.states._run.timer, mag.character.state.standard.ground._run.sound.footstep.time);
    }

    // 기본 달리기 상태 시작 메서드 //
    public void Run__Standard()
        => Run_(mag.character.state._id.run.standard);
    // 기본 달리기 상태 업데이트 메서드 //
    public void Run__Standard__Update()
    {
        // Movement and footsteps come first, then the sprite frame is advanced through
        // `ply._sprite` by ref.
        Run__Update_();

        mag.character.state.standard.ground.Run_Sprite_Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
    }

    // 운반 달리기 상태 시작 메서드 //
    public void Run__Carry()
        => Run_(mag.character.state._id.run.carry);
    // 운반 달리기 상태 업데이트 메서드 //
    public void Run__Carry__Update()
    {
        Run__Update_();

        // The held object's script and object ids are passed so the carried object is drawn with
        // each run frame.
        mag.character.state.standard.ground.Run_Carry_Sprite_Run(ref ply.image, ply.objects.script_Id, ply.objects.object_Id, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
    }

    // 던지기 충전 주체 달리기 상태 시작 메서드 //
    public void Run__Throw_Charge()
    {
        Run_(mag.character.state._id.run.throw_Charge);

        // Reads `ply._sprite.step` as it stands after `Run_` has set the new state, so the charged
        // objects are placed for that frame.
        mag.character.state.standard.ground.Run_Throw_Charge_Objects_Position(ply.objects.script_Id, ply.objects.object_Id, ply._sprite.step);
    }
    // 던지기 충전 주체 달리기 상태 업데이트 메서드 //
    public void Run__Throw_Charge__Update()
    {
        Run__Update_();

        mag.character.state.standard.ground.Run_Throw_Charge_Sprite_Run(ref ply.image, ply.objects.script_Id, ply.objects.object_Id, ref ply._sprite.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);

        // Keeps the throw charge progressing while the player runs.
        standard.action.objects.Throw__Charge__Run();
    }

    // 버블 불기 달리기 상태 시작 메서드 //
    void Run__Blow_Bubble(int State, bool Is_Continue_Run = false)
    {
        // Passes 0 and 0f where the other run starts pass the run sprite step and
        // `time_Interval_Action`.
        state._Set(State, 0, 0f);

        // Is_Continue_Run
        if (Is_Continue_Run == false)
        {
            // On a fresh start, the bubble run animation takes over the frame the previous run
            // sprite had reached. It then advances `ply.states.step` rather than
            // `ply._sprite.step`. When the run is continued, both this step and the footstep
            // counter carry on unchanged.
            Set(ref ply.states.step, ply._sprite.step);

            Footstep_Start();
        }
    }
    // 버블 불기 달리기 상태 행동 시작 메서드 //
    public void Run__Blow_Bubble__Action(bool Is_Continue_Run = false, bool Is_Continue_Blow_Bubble = false)
    {
        Run__Blow_Bubble(mag.character.state._id.run.blow_Bubble.action, Is_Continue_Run);

        // Clears speed on entry; `Run__Update_` adds the run speed back on each update.
        ply.Speed_Zero();

        // Passes the continue flag through so `common` can decide whether the bubble blow
        // restarts.
        common.Blow_Bubble__Check_Is_Continue(Is_Continue_Blow_Bubble);

        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.states._blow_Bubble.step);
    }
    // 버블 불기 달리기 상태 행동 업데이트 메서드 //
    public void Run__Blow_Bubble__Action__Update()
    {
        Run__Update_();

        // Animates from `ply.states.step`, which `Run__Blow_Bubble` seeded from the sprite step.
        mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(ref ply.image, ref ply.states.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);

        // Uses the standing effect position even though the player is running.
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);

        // Is_Action_End
        if (Term_Timer(ref ply.states._blow_Bubble.timer.state, mag.character.state.standard.action._blow_Bubble.times.action, true))
            Run__Blow_Bubble__End(true);
    }

    // 버블 불기 달리기 상태 끝 메서드 //
    public void Run__Blow_Bubble__End(bool Is_Continue_Run = false)
    {
        // The end phase goes through the same start path; only the state id differs.
        Run__Blow_Bubble(mag.character.state._id.run.blow_Bubble.end, Is_Continue_Run);

        // Shows handheld frame 1 for the end phase, where the action phase shows
        // `ply.states._blow_Bubble.step`.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
    }
    // 버블 불기 달리기 상태 끝 업데이트 메서드 //
    public void Run__Blow_Bubble__End__Update()
    {
        Run__Update_();

        mag.character.state.standard.ground.Run_Blow_Bubble_Sprite_Run(ref ply.image, ref ply.states.step, ref ply._sprite.timer, ply.dressing_Id, ply._sprite.depth_Id);
    }

    // 달리기 관련 튜토리얼 가이드 메서드 //
    void Run__Guide()
    {
        // Tutorial prompts are only sent while the tutorial is active. Any direction other than
        // right counts as left.
        if (mag.tutorial.active == true)
        {
            // Term_Right
            if (ply.phy.direction == right)
                mag.tutorial.Input_Control_Move_Right();
            // Term_Left
            else
                mag.tutorial.Input_Control_Move_Left();
        }
    }


    /// <summary>
    /// Called each grounded dash frame: clears the fall flag and vertical speed so no gravity
    /// builds up on the ground.
    /// </summary>
    void Dash__Fall__False()
    {
        False(ref ply.states._dash.fall);

        Zero(ref ply.phy.speed.y);
    }
    // 기본 & 운반 & 베기 & 총 쏘기 #1 상태 업데이트 메서드 //
    public void Dash__Update()
    {
        // Movement runs before the sprite, effects and footstep, so they see this frame's contact
        // and fall state. The footstep uses the dash interval and passes true for the contact
        // check.
        Dash__Update__Movement();

        // `ply.state` and `ply.states.step` are passed so the frame matches the current dash
        // variant.
        mag.character.state.standard.ground.Dash_Sprite_Run(ref ply.image, ref ply._sprite.step, ref ply._sprite.timer, ply.state, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);

        Dash__Update__Effect();

        mag.character.state.standard.ground.Run__Sound__Footstep(ply.phy, ply.dressing_Id, ref ply.states._run.step, ref ply.states._run.timer, mag.character.state.standard.ground._dash.sound.footstep.time, true);
    }
    /// <summary>
    /// Re-derives horizontal dash speed every frame, then picks one vertical case in priority
    /// order: jump input, end of an upslope, airborne, grounded.
    /// </summary>
    void Dash__Update__Movement()
    {
        // Set
        Set(ref ply.phy.speed.x, mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio * ply.phy.direction);

        ply.phy.speed.add.x += MyExtension.TiMe(ply.phy.speed.x);

        // Term_Action
        if (ply.input.standard.air.Term_Input_Jump())
        {
            // Marks the dash as falling so later airborne frames apply gravity instead of probing
            // for ground.
            True(ref ply.states._dash.fall);

            Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);

            ply.phy.speed.add.y += MyExtension.TiMe(ply.phy.speed.y);

            // Is_Sound_Play
            if (ply.phy.contact.bottom == true)
                mag.sound.Play(_Sound._id.se.jump);

            standard.air.Jump__Guide(ply.states._jump.from.jump);
        }
        // Term_Fall
        else if (ply.phy.slope.up_End == true)
        {
            // Leaving the top of an upslope launches the player with the `slope_Up_End` vertical
            // speed and counts as falling.
            True(ref ply.states._dash.fall);

            Set(ref ply.phy.speed.y, mag.character.state.standard.ground._dash.speed.y.slope_Up_End);

            ply.phy.speed.add.y += MyExtension.TiMe(ply.phy.speed.y);
        }
        // Term_Bottom
        else if (ply.phy.contact.bottom == false)
        {
            //* Term_Fall_False *//
            if (ply.states._dash.fall == false)
            {
                // Down
                int position_Tile_Y = (int)ply.phy.position.tile.y - 1;

                // Guards the row index; if the row lies outside the world, only the position check
                // below can start the fall.
                if (mag.tile.Inside_World_Y(position_Tile_Y) == true)
                {
                    int position_Tile_X = (int)ply.phy.position.tile.x + ply.phy.direction;

                    // `Value_Loop` is applied with the world width before the column indexes
                    // `mag.tile.colliders`.
                    Value_Loop(ref position_Tile_X, mag.tile.world_Size.width);

                    if (mag.tile.colliders[position_Tile_X, position_Tile_Y][mag.tile._collider.border.top] == false)
                        True(ref ply.states._dash.fall);
                }

                // 대쉬가 불가해지는 순간, 시작점과 끝점의 월드 좌표가 같음 //
                if (ply.phy.position.world_Prev.x == ply.phy.position.world.x)
                    True(ref ply.states._dash.fall);
            }

            // Term_Fall
            if (ply.states._dash.fall == true)
            {
                // Once falling, air gravity is applied and vertical speed is added each frame
                // until bottom contact returns.
                standard.air.Air__Transform__Gravity();

                ply.phy.speed.add.y += MyExtension.TiMe(ply.phy.speed.y);
            }
        }
        // Bottom
        else
            Dash__Fall__False();
    }
    void Dash__Update__Effect()
    {
        // All three effects are evaluated every dash frame, each with its own condition.
        Dash__Update__Effect__Ground();
        Dash__Update__Effect__Liquid();
        Dash__Update__Effect__Speed_Line();
    }
    void Dash__Update__Effect__Ground()
    {
        // Term_Effect
        if (mag.character.state.standard.ground.Term_Dash_Effect_Ground(ply.phy) == true)
        {
            // Term_Timer //
            if (mag.character.effect.Term__State__Timer(ref ply._effects, 0) == true)
            {
                mag.effect._Set(mag.effect._id.brake_Smoke, ply.phy.position.world, ply.phy.direction);
            }
        }
    }
    void Dash__Update__Effect__Liquid()
    {
        // `Term_Tile_Liquid` fills `liquid` by ref; it is then passed as the ripple type.
        int liquid = 0;
        Vector2 position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.ground._dash.effect.liquid.position_Offset, 1, 1);

        // Term_Effect
        if (mag.tile.Term_Tile_Liquid(ref liquid, position) == true && mag.character.state.standard.ground.Term_Dash_Effect_Direction(ply.phy))
        {
            // Term_Effect(Timer) //
            if (mag.character.effect.Term__State__Timer(ref ply._effects, 1) == true)
                mag.effect.Set__Type(mag.effect._id.liquid.ripple, position, liquid, 0);
        }
    }
    void Dash__Update__Effect__Speed_Line()
    {
        // Term_Left
        if (Term__Dash__Update__Effect__Speed_Line() == true && mag.effect._movement.Term__Speed_Line__Instantiate() == true)
            mag.effect.Set__Type(mag.effect._id.speed_Line.horizontal, Vector2.zero, mag.effect._movement._speed_Line.type.horizontal.dash, MyExtension.Opposite(ply.phy.direction));
    }
    /// <summary>
    /// Returns false only when the player is touching a wall on the facing side; otherwise it
    /// returns true.
    /// </summary>
    bool Term__Dash__Update__Effect__Speed_Line()
    {
        // Term_Right
        if (ply.phy.direction == right)
        {
            // Term_Contact
            if (ply.phy.contact.right == true)
                return false;
        }
        // Term_Left
        else
        {
            // Term_Contact
            if (ply.phy.contact.left == true)
                return false;
        }

        return true;
    }
    // 기본 & 운반 & 베기 & 총 쏘기 #1 시작, 계속하기 메서드 //
    public void Dash(bool Keep = false)
    {
        // The sprite step and timer are saved before `state._Set`, so that with `Keep` the
        // animation resumes on the same frame.
        int sprite = ply._sprite.step;
        float timer = ply._sprite.timer;

        // Both paths re-enter the standard dash state. `Keep` is true when returning from a slash
        // or gun-shoot dash.
        state._Set(mag.character.state._id.dash.standard, mag.character.state.standard.ground._dash.step, time_Interval_Action);

        // Is_Keep
        if (Keep == false)
        {
            // A fresh dash re-applies the current facing and clears speed.
            // `Dash__Update__Movement` sets the dash speed again on the next update.
            ply.Direction(ply.phy.direction);
            ply.Speed_Zero();

            // Term_Faill
            if (ply.phy.contact.bottom == true)
                False(ref ply.states._dash.fall);
            else
                True(ref ply.states._dash.fall);

            // Starting in the air sets the fall flag, so gravity begins from zero vertical speed.
            Zero(ref ply.phy.speed.y);

            // Effect
            mag.character.effect.State__New(ref ply._effects, 2);
            mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.ground._dash.effect.ground.interval, 0);
            mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.air._fly.effect.interval, 1);
            mag.effect._movement.Speed_Line__Instantiate__Start();

            // Footstep
            Footstep_Start(true);

            // Sound
            mag.sound.Fly();
        }
        else
        {
            // The keep path skips the setup above, so the fall flag, effect timers and footsteps
            // carry over from the slash or shot.
            Set(ref ply._sprite.step, sprite);
            Set(ref ply._sprite.timer, timer);

            // Redraws the image, since the state changed without a sprite tick.
            mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
        }
    }
    // 운반 대쉬 상태 시작 메서드 //
    public void Dash__Carry()
    {
        // Same setup as a fresh `Dash`, except that direction and speed are handled by
        // `Set__Direction__Speed_Zero` and the carried object is placed at the middle depth.
        state.Set__Direction__Speed_Zero(mag.character.state._id.dash.carry, mag.character.state.standard.ground._dash.step, time_Interval_Action);

        sprite.Objects_Position_Depth(mag.character.part.objects.position.dash_Carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Middles);

        // Term_Faill
        if (ply.phy.contact.bottom == true)
            False(ref ply.states._dash.fall);
        else
            True(ref ply.states._dash.fall);

        Zero(ref ply.phy.speed.y);

        // Effect
        mag.character.effect.State__New(ref ply._effects, 2);
        mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.ground._dash.effect.ground.interval, 0);
        mag.character.effect.State__Time__Set(ref ply._effects, mag.character.state.standard.air._fly.effect.interval, 1);
        mag.effect._movement.Speed_Line__Instantiate__Start();

        // Footstep
        Footstep_Start(true);

        // Sound
        mag.sound.Fly();
    }

    // 베기 대쉬 상태 시작 메서드 //
    public void Dash__Slash()
    {
        // Keep_Sprite
        int sprite = ply._sprite.step;
        // The frame is kept across the state change, as in the `Keep` path of `Dash`.
        float timer = ply._sprite.timer;

        state._Set(mag.character.state._id.dash.slash, mag.character.state.standard.ground._dash.step, time_Interval_Action);

        // Reset_Sprite
        Set(ref ply._sprite.step, sprite);
        Set(ref ply._sprite.timer, timer);

        mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);

        // Reset_Timer
        Zero(ref ply.states._slash.timer);
        // Restarts the slash timer and clears the combo flag, which `Dash__Slash__Update` checks
        // when the timer ends.
        False(ref ply.states._slash.combo);

        // Sound //
        mag.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(ply.dressing_Id[_Dressing._type.handheld]));
    }
    // 베기 대쉬 상태 업데이트 메서드 //
    public void Dash__Slash__Update()
    {
        // The dash keeps moving while the slash plays.
        Dash__Update();

        // Keep_Sound_Swing_Timer
        float swing_Timer = ply.states._slash.timer;

        // Term_Timer
        if (Term_Timer(ref ply.states._slash.timer, mag.character.state.standard.ground._dash.slash.time, true))
        {
            // Term_Combo
            if (ply.states._slash.combo == false)
                Dash(true);
            else
                Dash__Slash();
        }
        // Animation
        else
        {
            // Keep_Sound_Swing_Interact_Time
            float swing_Interact_Time = MyExtension.Half(mag.character.state.standard.ground._dash.slash.time);

            // Sound [Swing]
            if (swing_Timer < swing_Interact_Time && ply.states._slash.timer >= swing_Interact_Time)
                standard.action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);

            // Sprite
            sprite.Arm_Right_Root_Angle(mag.character.state.standard.ground._dash.slash.arm_Angle_Anim.Evaluate(ply.states._slash.timer));
        }
    }

    // 총 쏘기 대쉬 상태 시작 메서드 //
    public void Dash__Gun_Shoot__Shoot()
    {
        // Keep_Sprite
        int sprite = ply._sprite.step;
        // Keeps the current frame across the state change, as `Dash__Slash` does.
        float timer = ply._sprite.timer;

        state._Set(mag.character.state._id.dash.gun_Shoot.shoot, mag.character.state.standard.ground._dash.step, time_Interval_Action);

        // Reset_Sprite
        Set(ref ply._sprite.step, sprite);
        Set(ref ply._sprite.timer, timer);

        // Effect_X_Offset
        float effect_Position_X_Offset = 0;

        // Term_Offset
        if (Term__Dash__Gun_Shoot__Effect__Position_X_Offset())
            Set(ref effect_Position_X_Offset, MyExtension.TiMe(mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio * ply.phy.direction));

        // Gun_Shoot
        common.Gun_Shoot__Shoot(effect_Position_X_Offset);

        // Redraws after the shot so the image matches the gun-shoot dash state.
        mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
    }
    /// <summary>
    /// True when facing right with no right contact, or facing left with no left contact. Any other
    /// direction value gives false.
    /// </summary>
    bool Term__Dash__Gun_Shoot__Effect__Position_X_Offset()
    {
        if (ply.phy.direction == right)
        {
            if (ply.phy.contact.right == false)
                return true;
        }
        else if (ply.phy.direction == left && ply.phy.contact.left == false)
            return true;

        return false;
    }
    // 총 쏘기 대쉬 상태 #Action 업데이트 메서드 //
    public void Dash__Gun_Shoot__Shoot__Update()
    {
        // The dash movement continues in both phases of the shot.
        Dash__Update();

        // Action_Start
        if (ply.states._gun_Shoot.step == mag.character.state.standard.action._action.step.start)
        {
            // Term_Time
            if (Term_Timer_Step(ref ply.states._gun_Shoot.step, ref ply.states._gun_Shoot.timer, time_Interval_Action, true))
                mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
        }
        // Action_End
        else if (ply.states._gun_Shoot.step == mag.character.state.standard.action._action.step.end)
        {
            // Term_Time
            if (Term_Timer(ref ply.states._gun_Shoot.timer, mag.character.state.standard.action._gun_Shoot._time.shoot, true))
            {
                // Term_Combo
                if (ply.states._gun_Shoot.combo == true)
                    Dash__Gun_Shoot__Shoot();
                else
                    Dash__Gun_Shoot__End();
            }
        }
    }

    // 총 쏘기 대쉬 상태 끝 메서드 //
    void Dash__Gun_Shoot__End()
    {
        // Keep_Sprite
        int sprite = ply._sprite.step;
        // Same keep-frame pattern as the other dash variants, with the end state id.
        float timer = ply._sprite.timer;

        state._Set(mag.character.state._id.dash.gun_Shoot.end, mag.character.state.standard.ground._dash.step, time_Interval_Action);

        // Reset_Sprite
        Set(ref ply._sprite.step, sprite);
        Set(ref ply._sprite.timer, timer);

        mag.character.state.standard.ground.Dash_Refresh(ref ply.image, ply._sprite.step, ply.state, ply.states.step, ply.dressing_Id, ply._sprite.depth_Id);
    }
    // 총 쏘기 대쉬 상태 끝 #Animation 업데이트 메서드 //
    public void Dash__Gun_Shoot__End__Update()
    {
        // The dash continues during the end phase.
        Dash__Update();

        // Term_Input(Animation_Time)
        if (common.Term__Timer__Input_Action_Keep_False(ref ply.states._gun_Shoot.timer, mag.character.state.standard.action._gun_Shoot._time.end))
            Dash(true);
    }


    // 기본 & 운반 & 베기 & 총 쏘기 #2 상태 업데이트 메서드 //
    void Brake__Update()
    {
        // Movement runs first, so the effect check sees the speed after this frame's deceleration.
        Brake__Update__Movement();

        Brake__Update__Effect();
    }
    void Brake__Update__Movement()
    {
        // The current speed is applied before it is reduced, so each frame moves at the speed it
        // began with.
        ply.phy.speed.add.x += MyExtension.TiMe(ply.phy.speed.x);

        // 일부러 나눔
        float speed = Mathf.Abs(ply.phy.speed.x);
        // Deceleration works on the magnitude and is scaled by dash speed. For example, a speed of
        // 10, a dash speed of 10 and a `TiMe` result of 0.05 leave 9.5.
        speed -= mag.character.speed.x.standard * mag.character.state.standard.ground._dash.speed.x.ratio * MyExtension.TiMe(mag.character.state.standard.ground._brake.decelerate_Ratio);

        // Term_Stop
        if (speed <= 0)
        {
            // Reaching zero stops the player and moves the step from 0 to 1, the stop-delay phase.
            Zero(ref ply.phy.speed.x);

            ply.states.step++;
        }
        else
            Set(ref ply.phy.speed.x, speed * ply.phy.direction);
    }
    void Brake__Update__Effect()
    {
        // Term_Effect
        if (Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit)
        {
            // Term_Timer //
            if (mag.character.effect.Term__State__Timer(ref ply._effects, 0) == true)
            {
                // Slope
                Vector2 position_Offset = Vector2.zero;

                // Term_Slope
                if (mag.physics.Term_Contact_Slope_Up(ply.phy))
                {
                    // On an upslope, the offset is pushed further along x by the collider width
                    // times the slope ratio.
                    float x = mag.character.state.standard.ground._brake.effect.position_Offset.x + (ply.phy.collider._size.width * mag.character.state.standard.ground._brake.effect.slope_Position_X_Ratio);

                    Set(ref position_Offset, new Vector2(x, mag.character.state.standard.ground._brake.effect.position_Offset.y));
                }
                else
                    Set(ref position_Offset, mag.character.state.standard.ground._brake.effect.position_Offset);

                // Set
                Vector2 position = mag.physics.Position_Offset(ply.phy, position_Offset, 1, 1);

                // The smoke is spawned at the offset position, facing the player's direction.
                mag.effect._Set(mag.effect._id.brake_Smoke, position, ply.phy.direction);
            }
        }
    }
    // 기본 & 운반 & 베기 & 총 쏘기 #2 상태 시작 메서드 //
    void Brake__Standard__Carry__Slash_(int State, float Speed_X_Ratio)
    {
        // The state is set with only its id here, unlike the dash starts.
        state._Set(State);

        // Even Landing, Force direction.
        Set(ref ply.phy.speed.x, mag.character.speed.x.standard * Speed_X_Ratio * ply.phy.direction);

        // Zero
        Zero(ref ply.states.step);
        Zero(ref ply.states.timer);

        // Starts the effect timer that `Brake__Update__Effect` checks at slot 0.
        mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
    }
    void Brake__Standard__Carry_(int State)
    {
        // Standard and carry brakes start at full dash speed; the slash brake passes its own ratio
        // instead.
        Brake__Standard__Carry__Slash_(State, mag.character.state.standard.ground._dash.speed.x.ratio);

        // Sound
        mag.sound.Brake();
    }
    /// <summary>
    /// Returns true only after the player has stopped and the stop delay has elapsed in step 1;
    /// otherwise it keeps decelerating in step 0.
    /// </summary>
    bool Term__Brake__Standard__Carry__Update()
    {
        // Step_0
        if (ply.states.step == 0)
            Brake__Update();
        // Step_1
        else if (ply.states.step == 1)
        {
            // Term_Timer
            if (Term_Timer(ref ply.states.timer, mag.character.state.standard.ground._brake.time_Stop_Delay, true) == true)
                return true;
        }

        return false;
    }

    // 기본 상태 시작 메서드 //
    public void Brake__Standard()
        => Brake__Standard__Carry_(mag.character.state._id.brake.standard);
    // 기본 상태 업데이트 메서드 //
    public void Brake__Standard__Update()
    {
        // Term_Term
        if (Term__Brake__Standard__Carry__Update())
            // Idle
            _static.Idle();
    }

    // 운반 상태 시작 메서드 //
    public void Brake__Carry()
    {
        Brake__Standard__Carry_(mag.character.state._id.brake.carry);

        // The carried object is drawn behind the player while braking.
        sprite.Objects_Position_Depth(mag.character.part.objects.position.brake_Carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs);
    }
    // 운반 상태 업데이트 메서드 //
    public void Brake__Carry__Update()
    {
        // Term_Term
        if (Term__Brake__Standard__Carry__Update())
            // Idle
            _static.Idle__Carry();
    }

    // 베기 상태 시작 메서드 //
    public void Brake__Slash()
    {
        // Starts at the slash brake ratio rather than dash speed.
        Brake__Standard__Carry__Slash_(mag.character.state._id.brake.slash, mag.character.state.standard.ground._brake.slash.speed_Ratio);

        // The slash timer is zeroed so repeated interactions are counted from this first one.
        Zero(ref ply.states._slash.timer);

        // Slash
        standard.action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);

        // Sound_Swing
        mag.sound.Play(mag.character.state.standard.action.Slash_Sound_Swing(ply.dressing_Id[_Dressing._type.handheld]));
    }
    // 베기 상태 업데이트 메서드 //
    public void Brake__Slash__Update()
    {
        // Step_0
        if (ply.states.step == 0)
        {
            // While decelerating, another slash interaction fires each time the interval timer
            // elapses.
            Brake__Update();

            // Term_Interact_Time
            if (Term_Timer(ref ply.states._slash.timer, mag.character.state.standard.ground._brake.slash.interact_Time_Interval, true) == true)
                // Slash
                standard.action.handheld.Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
        }
        // Step_1
        else if (ply.states.step == 1 && common.Term__Timer__Input_Action_Keep_False(ref ply.states.timer, mag.character.state.standard.ground._brake.time_Stop_Delay) == true)
            // Idle
            _static.Idle();
    }

    // 총 쏘기 상태 시작 메서드 //
    public void Brake__Gun_Shoot()
    {
        // Neither speed nor the step counters are set here, so the brake continues from the
        // current `speed.x`.
        state._Set(mag.character.state._id.brake.gun_Shoot);

        // Shoot
        common.Gun_Shoot__Shoot(0);
    }
    // 총 쏘기 상태 업데이트 메서드 //
    public void Brake__Gun_Shoot__Update()
    {
        // Step_0
        if (ply.states.step == 0)
        {
            // Deceleration continues while the shot animation plays.
            Brake__Update();

            // #Sprite Term_End && Term_Combo
            if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.brake.gun_Shoot.end) == true
                && ply.states._gun_Shoot.combo == true)
                // Re_Shoot
                Brake__Gun_Shoot();
        }
        // Step_1
        else if (ply.states.step == 1 && common.Term__Timer__Input_Action_Keep_False(ref ply.states.timer, mag.character.state.standard.ground._brake.time_Stop_Delay) == true)
            // Idle
            _static.Idle();
    }


    // 미끄러짐 상태 시작 메서드 //
    public void Slide(bool Is_Speed_Reset = true)
    {
        // The slide keeps the state-setting call that takes direction but not speed.
        state.Set__Direction(mag.character.state._id.slide);

        // Stays 0 unless the player touches a slope. The right-slope check runs second, so right
        // wins if both report contact.
        int direction__Speed = 0;

        // Term_Slope_Contact
        if (mag.physics.Term_Contact_Slope_Left(ply.phy))
            Set(ref direction__Speed, left);
        if (mag.physics.Term_Contact_Slope_Right(ply.phy))
            Set(ref direction__Speed, right);

        if (Is_Speed_Reset == true)
        {
            // When reset, horizontal speed starts at the slide start speed toward the slope side,
            // or at 0 with no slope contact.
            Set(ref ply.phy.speed.x, mag.character.state.standard.ground._slide.speed.x.start * direction__Speed);
            Zero(ref ply.phy.speed.y);
        }

        // Effect_On [Yield X]
        mag.character.effect.State__New__and__Time(ref ply._effects, mag.character.state.standard.ground._brake.effect.time_Interval);

        // Sound
        mag.sound.Brake();
    }
    // 미끄러짐 상태 업데이트 메서드 //
    public void Slide__Update()
    {
        // Movement runs before the effect, so the effect reads the updated speed.
        Slide__Update__Movement();

        Slide__Update__Effect();
    }
    void Slide__Update__Movement()
    {
        // Term_Side_Contact
        if (mag.physics.Term_Contact_Slope_Smooth(ply.phy))
        {
            // Term_Left
            if (mag.physics.Term_Contact_Slope_Left(ply.phy))
            {
                // On a left slope speed is pushed negative toward -max. Acceleration is multiplied
                // by the rate when already moving negative.
                if (ply.phy.speed.x > MyExtension.Opposite(mag.character.state.standard.ground._slide.speed.x.max))
                {
                    // After
                    float a = mag.character.state.standard.ground._slide.speed.x.accelerate;

                    // Term
                    if (ply.phy.speed.x < 0)
                        a *= mag.character.state.standard.ground._slide.speed.x.accelerate_Rate;

                    // The new value and the -max limit are handed to `Check_Target_Bigger`.
                    float b = ply.phy.speed.x - MyExtension.TiMe(a);
                    float limit = MyExtension.Opposite(mag.character.state.standard.ground._slide.speed.x.max);

                    Check_Target_Bigger(ref ply.phy.speed.x, b, limit);
                }
            }
            // Term_Right
            else if (mag.physics.Term_Contact_Slope_Right(ply.phy))
            {
                // Mirror of the left-slope case: speed is pushed positive toward +max.
                if (ply.phy.speed.x < mag.character.state.standard.ground._slide.speed.x.max)
                {
                    // After
                    float a = mag.character.state.standard.ground._slide.speed.x.accelerate;

                    // Term
                    if (ply.phy.speed.x > 0)
                        a *= mag.character.state.standard.ground._slide.speed.x.accelerate_Rate;

                    float b = ply.phy.speed.x + MyExtension.TiMe(a);
                    float limit = mag.character.state.standard.ground._slide.speed.x.max;

                    Check_Target_Smaller(ref ply.phy.speed.x, b, limit);
                }
            }

            // Term_Side_Sharp
            if (ply.prev.position.physics.y < ply.phy.position.world.y)
                Set(ref ply.phy.speed.y, Mathf.Abs(ply.phy.speed.x) * mag.character.state.standard.ground._slide.speed.x_To_Y_Rate);
            else
                Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.fall);
        }
        else
        {
            // 기본 감속
            float standard_Decelerate = 0;

            // Term_Contact_Bottom
            if (ply.phy.contact.bottom == true)
                Set(ref standard_Decelerate, mag.character.state.standard.ground._slide.speed.x.decelerate);
            // Term_Contact_Bottom_False
            else
                Set(ref standard_Decelerate, mag.character.state.standard.ground._slide.speed.x.decelerate * mag.character.state.standard.ground._slide.speed.x.decelerate_Rate_Air);

            // A side wall stops horizontal motion before deceleration is applied.
            if (mag.physics.Term_Contact_Horizontal(ply.phy) == true)
                Zero(ref ply.phy.speed.x);

            // Tile_Slope or Air 이동 가속
            float standard_Accelerate = mag.physics.Speed_To_Direction(ply.phy.speed.x, ply.phy.direction);

            // Deceleration is scaled by the value `Speed_To_Direction` returns for the current
            // speed and facing; `Check_Target_Across` then receives the result.
            float x = ply.phy.speed.x - MyExtension.TiMe(standard_Decelerate * standard_Accelerate);

            Check_Target_Across(ref ply.phy.speed.x, x);

            // Air 이동 처리
            if (ply.phy.speed.y > mag.character.speed.y.fall_limit)
            {
                float y = ply.phy.speed.y - MyExtension.TiMe(mag.character.speed.y.gravity) * mag.character.state.standard.ground._slide.speed.y.decelerate_Rate;

                Check_Target_Bigger(ref ply.phy.speed.y, y, mag.character.speed.y.fall_limit);
            }

            // Vertical speed is only added in this branch.
            ply.Speed_Add_Y();
        }

        // Horizontal speed is added in both branches.
        ply.Speed_Add_X();

        // Term_Ahead_Stop
        if (ply.phy.slope.change)
        {
            if (mag.physics.Term_Contact_Slope_Right(ply.phy))
                Check_Limit_Bigger(ref ply.phy.speed.x, MyExtension.Opposite(mag.character.state.standard.ground._slide.speed.x.min));
            else if (mag.physics.Term_Contact_Slope_Left(ply.phy))
                Check_Limit_Smaller(ref ply.phy.speed.x, mag.character.state.standard.ground._slide.speed.x.min);
        }
    }
    void Slide__Update__Effect()
    {
        // Term_Effect
        if (Term__Slide__Effect())
        {
            // The offset side depends on both facing and slope side, while the smoke direction
            // depends on the speed sign.
            int position_Offset_Direction = Slide__Effect__Position_Offset_Direction();
            Vector2 position_Offset = mag.character.state.standard.ground._slide.effect.position_Offset;

            Vector2 position = mag.physics.Position_Offset(ply.phy, position_Offset, position_Offset_Direction, 1);
            int direction = Slide__Effect__Direction();

            mag.effect._Set(mag.effect._id.brake_Smoke, position, direction);
        }
    }
    /// <summary>
    /// The effect timer is checked last, so by short-circuit it is only consulted when ground,
    /// slope and speed conditions all hold.
    /// </summary>
    bool Term__Slide__Effect()
    {
        // Term_Effect
        // Term_Timer //
        if (ply.phy.contact.bottom == true
            && mag.physics.Term_Contact_Slope(ply.phy) == true
            && Mathf.Abs(ply.phy.speed.x) >= mag.character.state.standard.ground._slide.effect.speed_Limit
            && mag.character.effect.Term__State__Timer(ref ply._effects, 0) == true)
            return true;

        return false;
    }
    int Slide__Effect__Position_Offset_Direction()
    {
        // The starting value is always replaced below. Facing right on a right slope, or left on a
        // left slope, gives right; otherwise left. For example, facing left on a right slope gives
        // left.
        int direction = ply.phy.direction;

        if (ply.phy.direction == right)
        {
            // Slope_Left
            if (mag.physics.Term_Contact_Slope_Right(ply.phy))
                Set(ref direction, right);
            // Slope_Right
            else
                Set(ref direction, left);
        }
        else
        {
            // Slope_Left
            if (mag.physics.Term_Contact_Slope_Left(ply.phy))
                Set(ref direction, right);
            // Slope_Right
            else
                Set(ref direction, left);
        }

        return direction;
    }
    int Slide__Effect__Direction()
    {
        int direction = ply.phy.direction;

        // Smoke faces against the motion: positive speed gives left, and zero or negative gives
        // right.
        if (ply.phy.speed.x > 0)
            Set(ref direction, left);
        else
            Set(ref direction, right);

        return direction;
    }
}
