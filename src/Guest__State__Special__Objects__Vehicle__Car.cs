/*
 * Runs a guest's car ride. Start_ binds the car object, swaps to the car collider, sets slope tilt
 * and starts a looping body shake. It also opens the effect timer used for driving smoke. Public
 * entry methods each set a state id and then a visual mode: idle (wheels and fire off), normal
 * (wheels on) or turbo (wheels and fire on, turbo shake interval). They also pick the side or
 * standard facing. The update methods run speed physics, shake and smoke each frame, and End__Idle
 * and End__Moving hand the car back and restore the guest.
 */
using UnityEngine;


//______________
public class Guest__State__Special__Objects__Vehicle__Car : MyBehaviour
{
    public Manager mag;

    public Guest__Main guest;

    public Guest__State state;

    public Guest__Sprite sprite;


    /// <summary>
    /// Used for the uphill and downhill slope tests when the ride starts.
    /// </summary>
    public Guest__State__Special__Objects__Vehicle vehicle;


    //______________
    public void Start_(int Script_Id, int Object_Id, string Parent_Name, int Parent_Id)
    {
        // Nothing below runs unless the bind succeeds.
        if (guest.Objects_Bind(Script_Id, Object_Id, Parent_Name, Parent_Id))
        {
            // The car component is cached for the sprite, wheel, fire and horn calls; each of
            // those first checks that it is set.
            guest.objects.car = guest.objects.cls.car;

            guest.Objects_Bind_Position(mag.character.state.special.objects._car.objects.position.sprite);

            mag.objects.Ride(guest.objects.script_Id, guest.objects.object_Id);


            // Ride depth is set right after caching, so the car draws in order with the rider from
            // the first frame.
            guest.objects.car.Sprite_Depth_Ride(guest._sprite.depth_Id);

            // The car collider replaces the standard one until End restores it.
            mag.physics.Collider_Set(ref guest.phy,
                                     mag.character.collider.car.pivot,
                                     mag.character.collider.car.size.width,
                                     mag.character.collider.car.size.height,
                                     0);

            // Start__Root also starts the shake loop, so the step and timer are fresh before any
            // update runs.
            Start__Root();

            // The effect timer is opened once per ride; Update__Effect polls it from then on for
            // smoke.
            mag.character.effect.State__New__and__Time(ref guest._effects, mag.character.state.standard.ground._brake.effect.time_Interval);
        }
    }

    void Start__Root()
    {
        // Off a slope, the root offset and angle are reset to zero.
        if (mag.physics.Term_Contact_Slope(guest.phy) == false) { guest.Root_Position_Angle(0, 0); }

        else
        {
            // On a slope, the root is raised by the car body offset, then tilted by the uphill or
            // downhill angle; if neither test holds, only the Y offset is applied.
            guest.Root_Position_Y(mag.character.state.special.objects._car.sprite.body.position_Y_Offset);


            if (vehicle.Term__Vehicle__Angle_Slope__Up()) { guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max); }

            else if (vehicle.Term__Vehicle__Angle_Slope__Down())
            {
                guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite());
            }
        }


        Shake__Start();
    }

    void End()
    {
        // Teardown is shared by both dismount paths and runs even when no object was bound.
        guest.Objects_Clear();

        if (guest.objects.car != null) { guest.objects.car = null; }

        mag.physics.Collider_Set(ref guest.phy,
                                 mag.character.collider.standard.pivot,
                                 mag.character.collider.standard.size.width,
                                 mag.character.collider.standard.size.height,
                                 0);

        // Root_Zero clears any shake offset and slope tilt left from riding.
        guest.Root_Zero();

        // The horn is stopped at dismount so a held horn does not outlast the ride.
        mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.other);
    }

    public void End__Idle(Vector2 Position, int Direction)
    {
        // The hand-off to the car object's ride-out state runs only while the guest is still
        // bound; End runs regardless.
        if (guest.objects.cls)
        {
            guest.Objects_Unbind();

            guest.objects.car.State_Ride_Out_Idle(Position, Direction);
        }

        End();
    }

    public void End__Moving(Vector2 Position, int Direction, float Speed_X, float Speed_Y)
    {
        if (guest.objects.cls)
        {
            guest.Objects_Unbind();

            // The moving variant passes the speeds so the car keeps the rider's momentum.
            guest.objects.car.State_Ride_Out_Move(Position, Direction, Speed_X, Speed_Y);
        }

        End();
    }

    public void Sound__Horn__Play()
    {
        // The car's own horn visuals start only if it is cached, but the horn sound plays
        // regardless, using the shared horn offset.
        if (guest.objects.car != null) { guest.objects.car.Horn(); }


        guest.sound.Play(_Sound._id.se.car.horn.other, mag.sound._car_Horn.offset);
    }

    public void Sound__Horn__Stop()
    {
        // Stopping mirrors Sound__Horn__Play: car visuals are ended if cached, and the horn sound
        // is always stopped.
        if (guest.objects.car != null) { guest.objects.car.Horn_End(); }


        mag.sound.Car__Horn__Stop(_Sound._id.se.car.horn.other);
    }

    //______________
    void Update__Standard()
    {
        // Horizontal speed is settled before vertical speed on every frame that calls this.
        Update__Speed_X();

        Update__Speed_Y();
    }

    void Update__Speed_X()
    {
        if (mag.physics.Term_Border_Bounce_Horizontal(guest.phy))
        {
            // A border hit bounces only when grounded on this frame and the last one and not on a
            // slope; otherwise the horizontal speed is zeroed.
            if (guest.phy.contact.bottom_Prev && guest.phy.contact.bottom && (mag.physics.Term_Contact_Slope(guest.phy) == false))
            {
                // The speed is scaled by the car bounce_Ratio before Opposite() is applied; speed
                // 6 and ratio 0.5 give 3 before Opposite().
                Set(ref guest.phy.speed.x, (guest.phy.speed.x * mag.character.state.special.objects._car.speed.x.bounce_Ratio).Opposite());
            }

            else { Zero(ref guest.phy.speed.x); }
        }


        guest.Speed_Add_X();
    }

    void Update__Speed_Y()
    {
        // Vertical physics is skipped while grounded on a slope.
        if ((guest.phy.contact.bottom && mag.physics.Term_Contact_Slope(guest.phy)) == false)
        {
            // Gravity is only applied while the speed is still above fall_limit.
            if (guest.phy.speed.y > mag.character.speed.y.fall_limit)
            {
                float y = 0;


                // While rising in a car jump state, full gravity applies; otherwise gravity is
                // scaled by the car decelerate_Rate.
                if (mag.character.state.term.special.Car__Jump(guest.state) && guest.phy.speed.y >= 0)
                {
                    Set(ref y, guest.phy.speed.y - mag.character.speed.y.gravity.TiMe());
                }

                else
                {
                    Set(ref y, guest.phy.speed.y - mag.character.speed.y.gravity.TiMe() * mag.character.state.special.objects._car.speed.y.decelerate_Rate);
                }


                // The new speed y is written with fall_limit passed as the bound.
                Check_Target_Bigger(ref guest.phy.speed.y, y, mag.character.speed.y.fall_limit);
            }


            guest.Speed_Add_Y();
        }
    }

    void Shake__Start()
    {
        // The shake restarts at step 1, which Shake__Refresh treats as the rest position.
        One(ref guest.states._car.step);

        Zero(ref guest.states._car.timer);


        // A new ride shakes at the normal interval until a visual mode changes it.
        Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);


        // The first refresh puts the root at rest straight away instead of waiting a full
        // interval.
        Shake__Refresh();
    }

    void Shake__Time(float Time_)
    {
        // This interval is what Update__Shake passes to the step loop, so changing it changes the
        // shake rate from the next tick.
        Set(ref guest.states._car.time, Time_);
    }

    void Update__Shake()
    {
        // The step cycles 1 to step_Max at the current shake interval, and the root is only moved
        // when the step changes.
        if (Term_Timer_Step_Loop(ref guest.states._car.step,
                                 1,
                                 mag.character.state.special.objects._car.sprite.shake.step_Max,
                                 ref guest.states._car.timer,
                                 guest.states._car.time,
                                 true))
        {
            Shake__Refresh();
        }
    }

    void Shake__Refresh()
    {
        // Step 1 is the rest position and every other step applies the shake offset; with step_Max
        // 2 the body alternates between rest and offset each interval.
        if (guest.states._car.step == 1)
        {
            guest.Root_Offset_Zero();


            if (guest.objects.motorcycle) { PosSet(guest.objects.motorcycle.body_Pivot, Vector2.zero); }
        }

        else
        {
            guest.Root_Offset(mag.character.state.special.objects._car.sprite.shake.position_Offset);


            if (guest.objects.motorcycle)
            {
                PosSet(guest.objects.motorcycle.body_Pivot, mag.character.state.special.objects._car.sprite.shake.position_Offset);
            }
        }
    }

    void Update__Effect()
    {
        // Smoke needs ground contact, no liquid contact and speed at least speed_Limit, and then
        // only when the ride's effect timer fires.
        if ((guest.phy.contact.bottom && mag.physics.Term_Contact_Liquid(guest.phy) == false) &&
            Mathf.Abs(guest.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit)
        {
            if (mag.character.effect.Term__State__Timer(ref guest._effects, 0))
            {
                Vector2 offset = Vector2.zero;


                // Slopes shift the smoke y by the root height times a ratio: offset y 0.1, root Y
                // 0.2 and slope_Up ratio 0.5 give 0.2. Down slopes use their own ratio, and x is
                // unchanged.
                if (mag.physics.Term_Contact_Slope_Up(guest.phy))
                {
                    float value = mag.character.state.special.objects._car.effect.position_Offset.y + guest.phy.root.position_Y *
                                  mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Up;


                    Set(ref offset, new Vector2(mag.character.state.special.objects._car.effect.position_Offset.x, value));
                }

                else if (mag.physics.Term_Contact_Slope_Down(guest.phy))
                {
                    float value = mag.character.state.special.objects._car.effect.position_Offset.y + guest.phy.root.position_Y *
                                  mag.character.state.special.objects._car.effect.position_Y_Ratio.slope_Down;


                    Set(ref offset, new Vector2(mag.character.state.special.objects._car.effect.position_Offset.x, value));
                }

                else { Set(ref offset, mag.character.state.special.objects._car.effect.position_Offset); }


                // The offset is converted to a position from the guest's physics, and the smoke
                // spawns facing the guest's direction.
                Vector2 position_ = mag.physics.Position_Offset(guest.phy, offset, 1, 1);


                mag.effect._Set(mag.effect._id.brake_Smoke, position_, guest.phy.direction);
            }
        }
    }

    void State__Side()
    {
        // The facing and depth are only applied when a car is cached.
        if (guest.objects.car)
        {
            guest.objects.car.Sprite_Direction(guest.objects.car.__sprite._direction.side);

            guest.objects.car.Sprite_Depth_Ride(guest._sprite.depth_Id);
        }
    }

    void State__Standard()
    {
        if (guest.objects.car)
        {
            guest.objects.car.Sprite_Direction(guest.objects.car.__sprite._direction.standard);

            guest.objects.car.Sprite_Depth_Ride(guest._sprite.depth_Id);
        }
    }

    void State__Car__Idle()
    {
        // Each visual mode does nothing without a cached car, so the shake interval also stays as
        // it was.
        if (guest.objects.car)
        {
            Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);

            // Idle turns off both the wheels and the fire at the normal shake interval.
            guest.objects.car.Wheel_Enable(false);

            guest.objects.car.Fire_Enable(false);
        }
    }

    void State__Car__Normal()
    {
        // Normal mode turns the wheels on and the fire off, at the normal shake interval.
        if (guest.objects.car)
        {
            Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.normal);

            guest.objects.car.Wheel_Enable(true);

            guest.objects.car.Fire_Enable(false);
        }
    }

    void State__Car__Turbo()
    {
        if (guest.objects.car)
        {
            // Turbo uses its own shake interval and turns on both the wheels and the fire.
            Shake__Time(mag.character.state.special.objects._car.sprite.shake._time.turbo);

            guest.objects.car.Wheel_Enable(true);

            guest.objects.car.Fire_Enable(true);
        }
    }

    public void Idle__Ground()
    {
        // Only a grounded idle zeroes the speed; an airborne idle keeps the current motion.
        guest.Speed_Zero();


        State__Car__Idle();
    }

    public void Side__Idle__Ground()
    {
        // The state id is set first, then the visual mode, then the side facing.
        state._Set(mag.character.state._id.car.side.idle.ground);


        Idle__Ground();


        State__Side();
    }

    public void Standard__Idle__Ground()
    {
        state._Set(mag.character.state._id.car.standard.idle.ground);


        Idle__Ground();


        State__Standard();
    }

    public void Idle__Ground__Update()
    {
        // A grounded idle only shakes; no speed physics runs.
        Update__Shake();
    }

    public void Idle__Air()
    {
        // Airborne idle keeps speed, so Idle__Air__Update still runs physics while the car falls.
        State__Car__Idle();
    }

    public void Side__Idle__Air()
    {
        state._Set(mag.character.state._id.car.side.idle.air);


        Idle__Air();


        State__Side();
    }

    public void Standard__Idle__Air()
    {
        state._Set(mag.character.state._id.car.standard.idle.air);


        Idle__Air();


        State__Standard();
    }

    public void Idle__Air__Update()
    {
        Update__Standard();

        Update__Shake();
    }

    void Brake()
    {
        // Braking uses the normal visual mode; no extra deceleration is added by this class.
        State__Car__Normal();
    }

    public void Side__Brake()
    {
        state._Set(mag.character.state._id.car.side.brake);


        Brake();


        State__Side();
    }

    public void Standard__Brake()
    {
        state._Set(mag.character.state._id.car.standard.brake);


        Brake();


        State__Standard();
    }

    public void Brake__Update()
    {
        // Brake__Update runs the same steps as Operate__Update: physics, shake, then smoke.
        Update__Standard();

        Update__Shake();


        Update__Effect();
    }

    public void Operate__Update()
    {
        Update__Standard();

        Update__Shake();


        Update__Effect();
    }

    public void Side__Operate__Forward__Normal()
    {
        // The forward, backward and standard operate entries all differ only in state id, normal
        // or turbo visual mode, and facing.
        state._Set(mag.character.state._id.car.side.operate.forward.normal);


        State__Car__Normal();


        State__Side();
    }

    public void Side__Operate__Forward__Turbo()
    {
        state._Set(mag.character.state._id.car.side.operate.forward.turbo);


        State__Car__Turbo();


        State__Side();
    }

    public void Side__Operate__Backward__Normal()
    {
        state._Set(mag.character.state._id.car.side.operate.backward.normal);


        State__Car__Normal();


        State__Side();
    }

    public void Side__Operate__Backward__Turbo()
    {
        state._Set(mag.character.state._id.car.side.operate.backward.turbo);


        State__Car__Turbo();


        State__Side();
    }

    public void Standard__Operate__Normal()
    {
        state._Set(mag.character.state._id.car.standard.operate.normal);


        State__Car__Normal();


        State__Standard();
    }

    public void Standard__Operate__Turbo()
    {
        state._Set(mag.character.state._id.car.standard.operate.turbo);


        State__Car__Turbo();


        State__Standard();
    }

    public void Jump()
    {
        // Unlike the bicycle's jump, this sets no vertical speed; it only tilts the root to the
        // jump angle with zero offset and plays the sound.
        guest.Root_Position_Angle(0, mag.character.state.special.objects._car.sprite.body.angle.jump);

        guest.sound.Play(_Sound._id.se.jump);
    }

    public void Jump__Update()
    {
        // No smoke is produced while jumping; only physics and shake update.
        Update__Standard();

        Update__Shake();
    }

    public void Side__Jump__Idle()
    {
        state._Set(mag.character.state._id.car.side.jump.idle);


        // The visual mode is set before Jump and the facing after it; every jump entry follows
        // this order.
        State__Car__Idle();


        Jump();


        State__Side();
    }

    public void Standard__Jump__Idle()
    {
        state._Set(mag.character.state._id.car.standard.jump.idle);


        State__Car__Idle();


        Jump();


        State__Standard();
    }

    public void Side__Jump__Forward__Normal()
    {
        state._Set(mag.character.state._id.car.side.jump.forward.normal);


        State__Car__Normal();


        Jump();


        State__Side();
    }

    public void Side__Jump__Forward__Turbo()
    {
        state._Set(mag.character.state._id.car.side.jump.forward.turbo);


        State__Car__Turbo();


        Jump();


        State__Side();
    }

    public void Side__Jump__Backward__Normal()
    {
        state._Set(mag.character.state._id.car.side.jump.backward.normal);


        State__Car__Normal();


        Jump();


        State__Side();
    }

    public void Side__Jump__Backward__Turbo()
    {
        state._Set(mag.character.state._id.car.side.jump.backward.turbo);


        State__Car__Turbo();


        Jump();


        State__Side();
    }

    public void Standard__Jump__Normal()
    {
        state._Set(mag.character.state._id.car.standard.jump.normal);


        State__Car__Normal();


        Jump();


        State__Standard();
    }

    public void Standard__Jump__Turbo()
    {
        state._Set(mag.character.state._id.car.standard.jump.turbo);


        State__Car__Turbo();


        Jump();


        State__Standard();
    }
}
