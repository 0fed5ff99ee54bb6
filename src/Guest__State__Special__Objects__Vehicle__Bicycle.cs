/*
 * Runs a guest's bicycle ride from mounting to dismount. Start_ binds the bicycle object, swaps to
 * the bicycle collider and tilts the rider for any slope. Paired Side and Standard methods set a
 * state id and prime the sprites, and the matching update methods run each frame for speed, pedal
 * animation and the bicycle's own sprite speed. The pedal step and timer in guest.states._bicycle
 * are shared by idle, pedalling, brake and jump. End__Idle and End__Moving hand the bicycle back
 * and restore the standard collider and root.
 */
using UnityEngine;


//______________
public class Guest__State__Special__Objects__Vehicle__Bicycle : MyBehaviour
{
    public Manager mag;

    public Guest__Main guest;

    public Guest__State state;

    public Guest__Sprite sprite;


    /// <summary>
    /// Used only for the uphill and downhill slope tests when the ride starts.
    /// </summary>
    public Guest__State__Special__Objects__Vehicle vehicle;


    //______________
    public void Start_(int Script_Id, int Object_Id, string Parent_Name, int Parent_Id)
    {
        // Nothing below runs unless the bind succeeds, so a failed bind leaves the collider and
        // root untouched.
        if (guest.Objects_Bind(Script_Id, Object_Id, Parent_Name, Parent_Id))
        {
            // The bicycle component is cached so later sprite, bell and pedal calls can test it
            // for null instead of going through cls.
            guest.objects.bicycle = guest.objects.cls.bicycle;

            guest.Objects_Bind_Position(mag.character.state.special.objects._bicycle.objects.position.sprite);

            mag.objects.Ride(guest.objects.script_Id, guest.objects.object_Id);

            // The bicycle collider replaces the standard one for the whole ride; End puts the
            // standard shape back.
            mag.physics.Collider_Set(ref guest.phy,
                                     mag.character.collider.bicycle.pivot,
                                     mag.character.collider.bicycle.size.width,
                                     mag.character.collider.bicycle.size.height,
                                     0);

            // The tilt is chosen last, once the rider is bound, positioned and given the bicycle
            // collider.
            Start__Angle();
        }
    }

    void Start__Angle()
    {
        // Off a slope, the root offset and angle are both reset to zero.
        if (mag.physics.Term_Contact_Slope(guest.phy) == false) { guest.Root_Position_Angle(0, 0); }

        else
        {
            // On a slope the root is first raised by the body offset, then tilted by +max uphill
            // or by max.Opposite() downhill; if neither test holds, only the Y offset is applied.
            guest.Root_Position_Y(mag.character.state.special.objects._bicycle.sprite.body.position_Y_Offset);


            if (vehicle.Term__Vehicle__Angle_Slope__Up()) { guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max); }

            else if (vehicle.Term__Vehicle__Angle_Slope__Down())
            {
                guest.Root_Angle(mag.character.state.special.objects._bicycle.sprite.body.angle.max.Opposite());
            }
        }
    }

    void End()
    {
        // Teardown is shared by both dismount paths and runs even when no object was bound.
        guest.Objects_Clear();

        if (guest.objects.bicycle != null) { guest.objects.bicycle = null; }

        mag.physics.Collider_Set(ref guest.phy,
                                 mag.character.collider.standard.pivot,
                                 mag.character.collider.standard.size.width,
                                 mag.character.collider.standard.size.height,
                                 0);

        // Root offset and angle are cleared so any slope tilt from riding does not carry over to
        // walking.
        guest.Root_Position_Angle(0, 0);
    }

    public void End__Idle(Vector2 Position, int Direction)
    {
        // The hand-off runs only while the guest still has a bound object; End below runs
        // regardless.
        if (guest.objects.cls)
        {
            guest.Objects_Unbind();

            // The bicycle object takes over at the given position and direction in its idle
            // ride-out state.
            guest.objects.cls.bicycle.State_Ride_Out_Idle(Position, Direction);
        }

        End();
    }

    public void End__Moving(Vector2 Position, int Direction, float Speed_X, float Speed_Y)
    {
        if (guest.objects.cls)
        {
            guest.Objects_Unbind();

            // The moving variant also passes the speeds, so the bicycle keeps the rider's momentum
            // after dismount.
            guest.objects.cls.bicycle.State_Ride_Out_Move(Position, Direction, Speed_X, Speed_Y);
        }

        End();
    }

    public void Sound__Bell()
    {
        // The bicycle object rings only if it is cached, but the guest's bell sound plays either
        // way.
        if (guest.objects.bicycle != null) { guest.objects.bicycle.Bell(); }


        guest.sound.Play(_Sound._id.se.bicycle.bell);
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
        // Hitting a horizontal border either bounces or stops; the speed is then applied through
        // Speed_Add_X in both cases.
        if (mag.physics.Term_Border_Bounce_Horizontal(guest.phy))
        {
            // The bounce needs ground contact on both this frame and the previous one and no
            // slope, so airborne or slope hits just stop.
            if (guest.phy.contact.bottom_Prev && guest.phy.contact.bottom && (mag.physics.Term_Contact_Slope(guest.phy) == false))
            {
                // The speed is scaled by bounce_Ratio, then Opposite() is applied; with speed 4
                // and ratio 0.5 the product is 2 before Opposite().
                Set(ref guest.phy.speed.x, (guest.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.bounce_Ratio).Opposite());
            }

            else { Zero(ref guest.phy.speed.x); }
        }


        guest.Speed_Add_X();
    }

    void Update__Speed_Y()
    {
        // Vertical physics is skipped entirely while grounded on a slope, leaving that case to the
        // slope contact.
        if ((guest.phy.contact.bottom && mag.physics.Term_Contact_Slope(guest.phy)) == false)
        {
            // Gravity is only applied while the speed is still above fall_limit.
            if (guest.phy.speed.y > mag.character.speed.y.fall_limit)
            {
                float y = 0;


                // While rising during a bicycle jump, full gravity applies; otherwise gravity is
                // scaled by decelerate_Rate.
                if (mag.character.state.term.special.Bicycle__Jump(guest.state) && guest.phy.speed.y >= 0)
                {
                    Set(ref y, guest.phy.speed.y - mag.character.speed.y.gravity.TiMe());
                }

                else
                {
                    Set(ref y,
                        guest.phy.speed.y - mag.character.speed.y.gravity.TiMe() * mag.character.state.special.objects._bicycle.speed.y.decelerate_Rate);
                }


                // The new speed y is written with fall_limit passed as the bound.
                Check_Target_Bigger(ref guest.phy.speed.y, y, mag.character.speed.y.fall_limit);
            }


            guest.Speed_Add_Y();
        }
    }

    void Update__Sprite()
    {
        // The pedal frame time shrinks as speed rises: with min 0.05, range 0.15, max 10 and speed
        // 5 it is 0.05 + 0.15 × 0.5 = 0.125; at rest it is 0.2 and at max speed 0.05.
        float time_ =
            mag.character.state.special.objects._bicycle.sprite.foot._time.min
            +
            mag.character.state.special.objects._bicycle.sprite.foot._time.range * (1 - Mathf.Abs(guest.phy.speed.x) / mag.character.state.special.objects._bicycle.speed.x.max);

        // The step loops from 1 to step_Max, and sprites are refreshed only when this call returns
        // true.
        if (Term_Timer_Step_Loop(ref guest.states._bicycle.step,
                                 1,
                                 mag.character.state.special.objects._bicycle.sprite.foot.step_Max,
                                 ref guest.states._bicycle.timer,
                                 time_,
                                 true))
        {
            Update__Sprite_Refresh();
        }
    }

    void Update__Sprite_Refresh()
    {
        // Steps are 1-based while the image arrays are 0-based, so step 1 picks element 0.
        int i = guest.states._bicycle.step - 1;

        // The image set is chosen from guest.state; if none of the side, standard, normal or lean
        // tests match, the guest image is left as it was.
        if (mag.character.state.term.special.Bicycle__Side(guest.state))
        {
            if (mag.character.state.term.special.Bicycle__Sprite__Normal(guest.state)) { sprite.Image_Set(_Image.state.bicycle.side.normal[i]); }

            else if (mag.character.state.term.special.Bicycle__Sprite__Lean(guest.state)) { sprite.Image_Set(_Image.state.bicycle.side.lean[i]); }
        }

        else if (mag.character.state.term.special.Bicycle__Standard(guest.state))
        {
            if (mag.character.state.term.special.Bicycle__Sprite__Normal(guest.state)) { sprite.Image_Set(_Image.state.bicycle.standard.normal[i]); }

            else if (mag.character.state.term.special.Bicycle__Sprite__Lean(guest.state))
            {
                sprite.Image_Set(_Image.state.bicycle.standard.lean[i]);
            }
        }


        // The bicycle pedals get the 1-based step itself, not the array index.
        if (guest.objects.bicycle) { guest.objects.bicycle.Sprite_Pedal(guest.states._bicycle.step); }
    }

    void Update__Bicycle_Sprite_Speed()
    {
        // The bicycle sprite speed takes the size of the horizontal speed, ignoring direction.
        if (guest.objects.bicycle) { Set(ref guest.objects.bicycle.__sprite.speed, Mathf.Abs(guest.phy.speed.x)); }
    }

    void Sprite__Side()
    {
        if (guest.objects.bicycle)
        {
            guest.objects.bicycle.Sprite_Direction(guest.objects.bicycle.__sprite._direction.side);

            // Ride depth is derived from the guest's sprite depth so the bicycle keeps drawing in
            // order relative to the rider.
            guest.objects.bicycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
        }
    }

    void Sprite__Standard()
    {
        if (guest.objects.bicycle)
        {
            guest.objects.bicycle.Sprite_Direction(guest.objects.bicycle.__sprite._direction.standard);

            guest.objects.bicycle.Sprite_Depth_Ride(guest._sprite.depth_Id);
        }
    }

    void Idle()
    {
        // Idle stops the guest and puts the pedals back at step 1 with a fresh timer.
        guest.Speed_Zero();

        One(ref guest.states._bicycle.step);

        Zero(ref guest.states._bicycle.timer);

        // The refresh shows the step-1 frame at once instead of waiting for a timer tick.
        Update__Sprite_Refresh();
    }

    public void Side__Idle()
    {
        // The state id is set before Idle, whose sprite refresh picks its image set by testing
        // guest.state.
        state._Set(mag.character.state._id.bicycle.side.idle);


        Idle();


        Sprite__Side();
    }

    public void Standard__Idle()
    {
        state._Set(mag.character.state._id.bicycle.standard.idle);


        Idle();


        Sprite__Standard();
    }

    public void Idle__Update()
    {
        // Idle has no physics or pedal animation; only the bicycle sprite speed is kept current.
        Update__Bicycle_Sprite_Speed();
    }

    public void Side__Normal()
    {
        state._Set(mag.character.state._id.bicycle.side.normal);


        Sprite__Side();
    }

    public void Standard__Normal()
    {
        state._Set(mag.character.state._id.bicycle.standard.normal);


        Sprite__Standard();
    }

    public void Normal__Update()
    {
        // Pedalling runs the full order each frame: speed physics, then the pedal frame, then the
        // bicycle sprite speed, which reads the speed just updated.
        Update__Standard();

        Update__Sprite();

        Update__Bicycle_Sprite_Speed();
    }

    public void Side__Lean()
    {
        state._Set(mag.character.state._id.bicycle.side.lean);


        Sprite__Side();
    }

    public void Standard__Lean()
    {
        state._Set(mag.character.state._id.bicycle.standard.lean);


        Sprite__Standard();
    }

    public void Lean__Update()
    {
        // Leaning uses the same per-frame steps as normal pedalling; only the state id and the
        // image set chosen in the refresh differ.
        Update__Standard();

        Update__Sprite();

        Update__Bicycle_Sprite_Speed();
    }

    void Brake()
    {
        // Braking holds the pedal on step 2 with a reset timer; brake updates do not advance the
        // step.
        Set(ref guest.states._bicycle.step, 2);

        Zero(ref guest.states._bicycle.timer);


        Update__Sprite_Refresh();


        // The guest's general state step is zeroed here, separate from the bicycle's own pedal
        // step.
        Zero(ref guest.states.step);


        // A new effect timer is started with the ground brake interval, which
        // Brake__Update__Effect polls for smoke.
        mag.character.effect.State__New__and__Time(ref guest._effects,
                                                   mag.character.state.standard.ground._brake.effect.time_Interval);


        // The brake sound plays only if the guest is on the ground when braking starts.
        if (guest.phy.contact.bottom) { guest.sound.Play(_Sound._id.se.bicycle.brake); }
    }

    public void Side__Brake()
    {
        state._Set(mag.character.state._id.bicycle.side.brake);


        Brake();


        Update__Sprite_Refresh();
    }

    public void Standard__Brake()
    {
        state._Set(mag.character.state._id.bicycle.standard.brake);


        Brake();


        Update__Sprite_Refresh();
    }

    public void Brake__Update()
    {
        // Braking keeps the usual speed physics and adds a deceleration plus smoke each frame.
        Update__Standard();


        Brake__Update__Movement();


        Brake__Update__Effect();

        Update__Bicycle_Sprite_Speed();
    }

    void Brake__Update__Movement()
    {
        // Deceleration only acts on the ground and while there is horizontal speed left.
        if (guest.phy.contact.bottom && (guest.phy.speed.x != 0f))
        {
            // The brake deceleration is the normal bicycle deceleration times
            // decelerate_Brake_Ratio; 10 and 2 give 20 before TiMe() is applied.
            float value = mag.character.state.special.objects._bicycle.speed.x.decelerate * mag.character.state.special.objects._bicycle.speed.x.decelerate_Brake_Ratio;


            // d is the sign of travel from the speed, with facing direction passed as well, so the
            // subtraction always works against the motion.
            int d = mag.physics.Speed_To_Direction(guest.phy.speed.x, guest.phy.direction);


            float speed_ = guest.phy.speed.x - value.TiMe() * d;


            // The decelerated speed is written with 0 passed as the target.
            Check_Target_Across(ref guest.phy.speed.x, speed_, 0);
        }
    }

    void Brake__Update__Effect()
    {
        // Smoke needs ground contact and speed at least speed_Limit, and then only when the effect
        // timer started by Brake fires.
        if (guest.phy.contact.bottom == true
            &&
            Mathf.Abs(guest.phy.speed.x) >= mag.character.state.standard.ground._brake.effect.speed_Limit)
        {
            if (mag.character.effect.Term__State__Timer(ref guest._effects, 0))
            {
                Vector2 offset = Vector2.zero;


                if (mag.physics.Term_Contact_Slope_Up(guest.phy))
                {
                    // On an up slope, the smoke y follows the raised root: brake.y 0.1 plus root Y
                    // 0.2 times ratio 0.5 gives 0.2, while x stays brake.x.
                    float y = mag.character.state.special.objects._bicycle.effect.position_Offset.brake.y + guest.phy.root.position_Y *
                              mag.character.state.special.objects._bicycle.effect.position_Offset.slope_Position_Y_Ratio;

                    Set(ref offset, new Vector2(mag.character.state.special.objects._bicycle.effect.position_Offset.brake.x, y));
                }

                else { Set(ref offset, mag.character.state.special.objects._bicycle.effect.position_Offset.brake); }


                // The offset is converted to a position from the guest's physics, and the smoke is
                // spawned facing the guest's direction.
                Vector2 position_ = mag.physics.Position_Offset(guest.phy, offset, 1, 1);

                mag.effect._Set(mag.effect._id.brake_Smoke, position_, guest.phy.direction);
            }
        }
    }

    void Jump()
    {
        // The jump gives the standard jump speed; the bicycle-jump rule in Update__Speed_Y then
        // applies full gravity while it rises.
        Set(ref guest.phy.speed.y, mag.character.state.standard.air._jump.speed.jump);


        One(ref guest.states._bicycle.step);

        Zero(ref guest.states._bicycle.timer);

        // The body is tilted to the maximum angle for the jump, with zero root offset.
        guest.Root_Position_Angle(0, mag.character.state.special.objects._bicycle.sprite.body.angle.max);


        // The jump sound goes through the shared sound manager, not the guest's own sound source.
        mag.sound.Play(_Sound._id.se.jump);
    }

    public void Side__Jump()
    {
        state._Set(mag.character.state._id.bicycle.side.jump);


        Jump();
    }

    public void Standard__Jump()
    {
        state._Set(mag.character.state._id.bicycle.standard.jump);


        Jump();
    }

    public void Jump__Update()
    {
        // No pedal animation runs while jumping; only physics and the bicycle sprite speed update.
        Update__Standard();

        Update__Bicycle_Sprite_Speed();
    }
}
