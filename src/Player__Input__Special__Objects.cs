/*
 * Handles input while the player rides a bicycle, motorcycle or car, mapping presses to the
 * vehicle state methods for dismounting, moving, jumping out, jumping, braking and sounding a horn
 * or bell. Within each vehicle's block the conditions are tested in a fixed order, and the block
 * returns after the first action. The order matters: the stopped dismount comes before the
 * jump-out, and the jump-out comes before the ground jump, which reads the same jump input.
 */
using UnityEngine;

public class Player__Input__Special__Objects : MyBehaviour
{
    [Header("Component")]
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input input;
    public Player__Input__Standard standard;
    public Player__Input__Special special;

    // ----------------------------------------------------------

    public void _Update()
    {
        if (mag.character.state.term.special.Bicycle(ply.state))
        {
            // Stopped on the ground and pressing down dismounts. False is applied to the down
            // press flag, the Y offset is moved by the Opposite of position_Y_Offset, and the
            // player goes idle.
            if (Term__Vehicle__Down() == true)
            {
                False(ref mag.input._down.start);

                state.special.objects.vehicle.bicycle.End__Idle();
                ply.Position_Y_offset(MyExtension.Opposite(mag.character.state.special.objects._bicycle.position_Y_Offset));

                state.standard.ground._static.Idle(false, 0);

                return;
            }

            // From bicycle idle, any horizontal direction starts pedaling.
            if (mag.character.state.term.special.Bicycle__Idle(ply.state) == true &&
                mag.input.direction.horizontal != mag.input.directions._null)
            {
                state.special.objects.vehicle.bicycle.Move__Start();

                return;
            }

            // Down with jump and no horizontal direction leaves the vehicle from any riding state.
            // The end call depends on whether speed x is zero, and speed x is then scaled by
            // jump_Out_Ratio; for example, a ratio of 0.5 would turn 6 into 3.
            if (Term__Vehicle__Jump_Out() == true)
            {
                if (ply.phy.speed.x == 0) state.special.objects.vehicle.bicycle.End__Idle();
                else state.special.objects.vehicle.bicycle.End__Moving();
                Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._bicycle.speed.x.jump_Out_Ratio);

                state.standard.air.Jump(ply.states._jump.from.jump, false);

                return;
            }

            // The ground jump is only allowed from these states, and the jump-out above has
            // already handled down plus jump.
            if (mag.character.state.term.special.Bicycle__Idle(ply.state) == true ||
                mag.character.state.term.special.Bicycle__Normal(ply.state) == true ||
                mag.character.state.term.special.Bicycle__Lean(ply.state) == true ||
                mag.character.state.term.special.Bicycle__Brake(ply.state) == true)
            {
                if (Term__Vehicle__Jump() == true)
                {
                    state.special.objects.vehicle.bicycle.Jump();

                    return;
                }
            }

            // Releasing jump during a bicycle jump switches to the falling phase.
            if (mag.character.state.term.special.Bicycle__Jump(ply.state) == true &&
                mag.input.jump.keep == false)
            {
                state.special.objects.vehicle.bicycle.Jump__Fall();

                return;
            }

            // While braking, releasing action ends the brake; in any other bicycle state, a new
            // action press starts one.
            if (mag.character.state.term.special.Bicycle__Brake(ply.state) == true)
            {
                if (mag.input.action.keep == false)
                {
                    state.special.objects.vehicle.bicycle.Brake__Out();

                    return;
                }
            }
            else
            {
                if (mag.input.action.start == true)
                {
                    state.special.objects.vehicle.bicycle.Brake();

                    return;
                }
            }

            // The bell rings on an up press or on a touch on the player.
            if (Term__Bicycle__Sound__Horn() == true)
            {
                state.special.objects.vehicle.bicycle.Sound__Bell();

                return;
            }
        }

        if (mag.character.state.term.special.Motorcycle(ply.state))
        {
            if (Term__Vehicle__Down() == true)
            {
                False(ref mag.input._down.start);

                state.special.objects.vehicle.motorcycle.End__Idle();
                ply.Position_Y_offset(MyExtension.Opposite(mag.character.state.special.objects._motorcycle.position_Y_Offset));

                state.standard.ground._static.Idle(false, 0);

                return;
            }

            // Idle, brake or jump idle switches to operating on any horizontal direction or a held
            // action.
            if ((mag.character.state.term.special.Motorcycle__Idle(ply.state) == true || mag.character.state.term.special.Motorcycle__Brake(ply.state) == true || mag.character.state.term.special.Motorcycle__Jump__Idle(ply.state) == true) &&
                (mag.input.direction.horizontal != mag.input.directions._null || mag.input.action.keep == true))
            {
                state.special.objects.vehicle.motorcycle.Operate();

                return;
            }

            if (Term__Vehicle__Jump_Out() == true)
            {
                if (ply.phy.speed.x == 0) state.special.objects.vehicle.motorcycle.End__Idle();
                else state.special.objects.vehicle.motorcycle.End__Moving();
                Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._motorcycle.speed.x.jump_Out_Ratio);

                state.standard.air.Jump(ply.states._jump.from.jump, false);

                return;
            }

            // The motorcycle ground jump is only allowed from ground idle, brake or operating.
            if (mag.character.state.term.special.Motorcycle__Idle__Ground(ply.state) == true ||
                mag.character.state.term.special.Motorcycle__Brake(ply.state) == true ||
                mag.character.state.term.special.Motorcycle__Operate(ply.state) == true)
            {
                if (Term__Vehicle__Jump() == true)
                {
                    state.special.objects.vehicle.motorcycle.Jump();

                    return;
                }
            }

            if (mag.character.state.term.special.Motorcycle__Jump(ply.state) == true &&
                mag.input.jump.keep == false)
            {
                state.special.objects.vehicle.motorcycle.Jump__Fall();

                return;
            }

            if (Term__Vehicle__Sound__Horn() == true)
            {
                state.special.objects.vehicle.motorcycle.Sound__Horn();

                return;
            }
        }

        if (mag.character.state.term.special.Car(ply.state))
        {
            if (Term__Vehicle__Down() == true)
            {
                False(ref mag.input._down.start);

                state.special.objects.vehicle.car.End__Idle();
                ply.Position_Y_offset(MyExtension.Opposite(mag.character.state.special.objects._car.position_Y_Offset));

                state.standard.ground._static.Idle(false, 0);

                return;
            }

            // Same as for the motorcycle, except that a held action only starts operating the car
            // while up is not held.
            if ((mag.character.state.term.special.Car__Idle(ply.state) == true || mag.character.state.term.special.Car__Brake(ply.state) == true || mag.character.state.term.special.Car__Jump__Idle(ply.state) == true) &&
                (mag.input.direction.horizontal != mag.input.directions._null || (mag.input.action.keep == true && mag.input._up.keep == false)))
            {
                state.special.objects.vehicle.car.Operate();

                return;
            }

            if (Term__Vehicle__Jump_Out() == true)
            {
                if (ply.phy.speed.x == 0) state.special.objects.vehicle.car.End__Idle();
                else state.special.objects.vehicle.car.End__Moving();
                Set(ref ply.phy.speed.x, ply.phy.speed.x * mag.character.state.special.objects._car.speed.x.jump_Out_Ratio);

                state.standard.air.Jump(ply.states._jump.from.jump, false);

                return;
            }

            if (mag.character.state.term.special.Car__Idle__Ground(ply.state) == true ||
                mag.character.state.term.special.Car__Brake(ply.state) == true ||
                mag.character.state.term.special.Car__Operate(ply.state) == true)
            {
                if (Term__Vehicle__Jump() == true)
                {
                    state.special.objects.vehicle.car.Jump();

                    return;
                }
            }

            if (mag.character.state.term.special.Car__Jump(ply.state) == true &&
                mag.input.jump.keep == false)
            {
                state.special.objects.vehicle.car.Jump__Fall();

                return;
            }

            // An up press sounds the horn; unlike the bicycle bell, a touch does not trigger it.
            if (Term__Vehicle__Sound__Horn() == true)
            {
                state.special.objects.vehicle.car.Sound__Horn();

                return;
            }
        }
    }

    private bool Term__Vehicle__Down()
    {
        // Requires ground contact, a down press starting this frame and zero horizontal speed, so
        // a moving vehicle is not dismounted this way.
        if (ply.phy.contact.bottom == true &&
            mag.input._down.start == true && ply.phy.speed.x == 0) return true;

        return false;
    }
    private bool Term__Vehicle__Jump()
    {
        // The ground jump needs contact below plus the standard air jump input test.
        if (ply.phy.contact.bottom == true &&
            standard.air.Term_Input_Jump() == true) return true;

        return false;
    }
    private bool Term__Vehicle__Jump_Out()
    {
        // Down as the vertical direction, no horizontal direction, and jump input; ground contact
        // is not required.
        if (mag.input.direction.vertical == mag.input.directions.down &&
            mag.input.direction.horizontal == mag.input.directions._null &&
            standard.air.Term_Input_Jump() == true) return true;

        return false;
    }

    private bool Term__Vehicle__Sound__Horn()
    {
        if (mag.input._up.start == true) return true;

        return false;
    }
    private bool Term__Bicycle__Sound__Horn()
    {
        // The bell also rings when touches are usable and a touch starts on the player's touch box
        // this frame.
        if (Term__Vehicle__Sound__Horn() == true) return true;

        if (input.Term__Touch() == true)
        {
            for (int i = 0; i < mag.input._touch.number; ++i)
            {
                Vector2 Position__World = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref Position__World, i) == true)
                {
                    if (input.Term__Touch__Player(Position__World) == true) return true;
                }
            }
        }

        return false;
    }
}
