/*
 * Reads input each time _Update is called and moves a player between states while on stairs or
 * climbing. _Update tests the current state id against a fixed series of cases, and on the first
 * matching input it asks the state controller for a transition (idle, run, jump, climb movement or
 * a handheld attack), usually returning at once. The last blocks only keep combo bookkeeping for
 * slash and gun attacks already in progress. The touch helpers scan active touches and compare
 * each world position with a zone beside the player, then either start an attack or record a combo
 * direction on the player's slash or gun state. Every public field is dereferenced without a null
 * check, so all of them must be assigned before _Update runs.
 */
using UnityEngine;

public class Player__Input__Standard__Interact : MyBehaviour
{
    public Manager mag;

    public Player__Manager ply;

    public Player__State state;

    public Player__Input input;

    public Player__Input__Standard standard;

    public Player__Input__Standard__Ground ground;

    public Player__Input__Standard__Air air;

    public Player__Input__Standard__Action action;

    /// <summary>
    /// Block order is a priority list, because most matching branches return. For example, climb
    /// idle with orientation held starts climb movement in the block at 52, so the action, jump and
    /// touch tests at 66 are never reached that call.
    /// </summary>
    public void _Update()
    {
        // On stairs with no vertical input, the candidates are tried in this order: keep running,
        // jump, ground action, ground touch. If none fires, control falls through to the climb
        // checks below.
        if (mag.character.state.term.standard.Stair(ply.state))
        {
            if (input.Term__Vertical__Null())
            {
                if (input.Term__Direction__Keep()) { state.standard.ground.dynamic.Run__Standard(); return; }
                else if (air.Term_Input_Jump()) { state.standard.air.Jump(ply.states._jump.from.jump, true); return; }
                else if (action.Term_To_Action_Ground()) return;
                else if (ground.Term__Touch__Common()) return;
            }
        }
        if (mag.character.state.term.standard.Stair__Up__Move(ply.state))
        {
            if (input.Term__Vertical__Null())
            {
                // Walk passes true and run passes false. The return below also fires when the
                // state matches Stair__Up__Move but is neither walk nor run, which ends the call
                // with no transition.
                if (ply.state == mag.character.state._id.stair.up.walk) state.standard.interact.Stair__Up__Idle(true);
                else if (ply.state == mag.character.state._id.stair.up.run) state.standard.interact.Stair__Up__Idle(false);
                return;
            }
        }
        if (mag.character.state.term.standard.Stair__Down__Move(ply.state))
        {
            if (input.Term__Vertical__Null())
            {
                if (ply.state == mag.character.state._id.stair.down.walk) state.standard.interact.Stair__Down__Idle(true);
                else if (ply.state == mag.character.state._id.stair.down.run) state.standard.interact.Stair__Down__Idle(false);
                return;
            }
        }
        if (ply.state == mag.character.state._id.climb.idle)
        {
            if (input.Term__Orientation__Keep())
            {
                // A live move combo in the matching direction picks the fast climb, otherwise the
                // standard one.
                if (Term_Climb_Combo()) state.standard.interact.Climb__Move__Fast();
                else state.standard.interact.Climb__Move__Standard();
                return;
            }
        }
        if (mag.character.state.term.standard.Climb__Move(ply.state))
        {
            if (input.Term__Orientation__Null()) { state.standard.interact.Climb__Idle(); return; }
        }

        // This is only reached when no earlier block returned, for example climb idle with no
        // orientation input. The handheld item is tested in the order bubble, slash, gun, and with
        // none of them the plain climb action runs.
        if (ply.state == mag.character.state._id.climb.idle || mag.character.state.term.standard.Climb__Move(ply.state))
        {
            if (mag.input.action.start)
            {
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.blow_Bubble)) state.standard.interact.Climb__Blow_Bubble__Ready();
                else if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash)) state.standard.interact.Climb__Slash__Action(ply.phy.direction);
                else if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot)) state.standard.interact.Climb__Gun_Shoot__Shoot(ply.phy.direction);
                else state.standard.interact.Climb__Action();
                return;
            }
            else if (air.Term_Input_Jump()) { state.standard.air.Jump(ply.states._jump.from.jump, true); return; }
            else if (Term__Touch__Climb()) return;
        }

        // Releasing the action button leaves either bubble idle state for climb idle. This is
        // checked before the orientation blocks below, so a release wins over movement in the same
        // call.
        if (ply.state == mag.character.state._id.climb.blow_Bubble.idle.action || ply.state == mag.character.state._id.climb.blow_Bubble.idle.end)
        {
            if (!mag.input.action.keep) { state.standard.interact.Climb__Idle(); return; }
        }
        if (ply.state == mag.character.state._id.climb.blow_Bubble.idle.action)
        {
            if (input.Term__Orientation__Keep()) { state.standard.interact.Climb__Blow_Bubble__Move__Action(); return; }
        }
        if (ply.state == mag.character.state._id.climb.blow_Bubble.idle.end)
        {
            if (input.Term__Orientation__Keep()) { state.standard.interact.Climb__Move__Standard(); return; }
        }
        if (ply.state == mag.character.state._id.climb.blow_Bubble.move.action)
        {
            if (input.Term__Orientation__Null()) { state.standard.interact.Climb__Blow_Bubble__Idle__Action(true); return; }
        }
        // Releasing the button during any bubble move state returns to standard climb movement.
        if (mag.character.state.term.standard.Climb__Blow_Bubble__Move(ply.state))
        {
            if (!mag.input.action.keep) { state.standard.interact.Climb__Move__Standard(); return; }
        }

        // During an active slash, the button or a touch in the slash zone only sets the combo flag
        // and changes no state. The touch check runs second, so when both happen, its
        // combo_Direction replaces the facing stored at 106.
        if (ply.state == mag.character.state._id.climb.slash.action)
        {
            if (mag.input.action.start)
            {
                ply.states._slash.combo = true;
                ply.states._slash.combo_Direction = ply.phy.direction;
            }
            if (Term__Touch__Climb__Slash__Continue()) ply.states._slash.combo = true;
        }
        else if (ply.state == mag.character.state._id.climb.slash.end)
        {
            // In slash end, either input starts a new slash, aimed by Slash__End__Direction rather
            // than by current facing.
            if (mag.input.action.start) { state.standard.interact.Climb__Slash__Action(state.common.Slash__End__Direction()); return; }
            else if (Term__Touch__Climb__Slash__Continue()) { state.standard.interact.Climb__Slash__Action(state.common.Slash__End__Direction()); return; }
        }

        // Same combo bookkeeping as the slash block, for gun shooting.
        if (mag.character.state.term.standard.Climb__Gun_Shoot__Shoot(ply.state))
        {
            if (mag.input.action.start)
            {
                ply.states._gun_Shoot.combo = true;
                ply.states._gun_Shoot.combo_Direction = ply.phy.direction;
            }
            if (Term__Touch__Climb__Gun_Shoot__Continue()) ply.states._gun_Shoot.combo = true;
        }
        if (mag.character.state.term.standard.Climb__Gun_Shoot__End(ply.state))
        {
            // These blocks do not return, but nothing runs after them.
            if (mag.input.action.start) state.standard.interact.Climb__Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction());
            else if (Term__Touch__Climb__Gun_Shoot__Continue()) state.standard.interact.Climb__Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction());
        }
    }












    /// <summary>
    /// True only while the climb combo timer is positive and the key for the stored combo direction
    /// is still held. For example, timer 0.2 with direction up and up held gives true. Timer 0, or
    /// any other key, gives false.
    /// </summary>
    bool Term_Climb_Combo()
    {
        if (input.move_Combo.climb.timer > 0)
        {
            if (input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.up)
            {
                if (mag.input._up.keep) return true;
            }
            else if (input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.down)
            {
                if (mag.input._down.keep) return true;
            }
            else if (input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.left)
            {
                if (mag.input._left.keep) return true;
            }
            else if (input.move_Combo.climb.direction == mag.character.state.standard.interact._climb.direction.right)
            {
                if (mag.input._right.keep) return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Touches are scanned by index from 0 to number minus 1. The first touch whose start position
    /// is read and which hits the slash zone, or passes the gun test, ends the scan. For each
    /// touch, slash is tried before gun.
    /// </summary>
    bool Term__Touch__Climb()
    {
        if (input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 position = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref position, i))
                {
                    if (Term__Touch__Climb__Slash(position)) return true;
                    else if (Term__Touch__Climb__Gun_Shoot(position, i)) return true;
                }
            }
        }
        return false;
    }

    bool Term__Touch__Climb__Slash(Vector2 Touch_Position_World)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
        {
            // direction_0 is the touch's side. Multiplied by the facing, it puts the zone on that
            // side. For example, facing 1 with a touch on side -1 centres the zone at x minus
            // position_Offset_X, at the height of the collider middle.
            int direction_0 = input.Touch__Direction__Face(Touch_Position_World);
            int direction_1 = ply.phy.direction * direction_0;
            float position_X = ply.phy.position.world.x + (input._touch.slash.position_Offset_X * direction_1);
            float position_Y = ply.phy.position.world.y + ply.phy.collider.middle;
            Vector2 position = new Vector2(position_X, position_Y);
            // Hit if the touch lies within MyExtension.Half of the slash range around the zone
            // centre.
            if (Position_Inside_Range(Touch_Position_World, position, MyExtension.Half(input._touch.slash.range)))
            {
                // This runs before Climb__Slash__Action reads ply.phy.direction, so any change it
                // makes to facing is seen by the slash.
                input.Touch__Direction__Negative(direction_0);
                state.standard.interact.Climb__Slash__Action(ply.phy.direction);
                return true;
            }
        }
        return false;
    }
    bool Term__Touch__Climb__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        // The gun needs no distance zone, only the gun item and the side test for this touch id.
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
        {
            int direction = input.Touch__Direction__Face(Touch_Position_World);
            input.Touch__Direction__Negative(direction);
            state.standard.interact.Climb__Gun_Shoot__Shoot(ply.phy.direction);
            return true;
        }
        return false;
    }



    /// <summary>
    /// Same scan as Term__Touch__Climb, but it only reports whether a continuing slash touch
    /// exists. The helper records the direction.
    /// </summary>
    bool Term__Touch__Climb__Slash__Continue()
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
        {
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 position = Vector2.zero;
                    if (input.Term__Touch__Start__Position_World(ref position, i))
                    {
                        if (Term__Touch__Climb__Slash__Continue_(position, i)) return true;
                    }
                }
            }
        }
        return false;
    }

    bool Term__Touch__Climb__Slash__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
        {
            int direction_0_0 = input.Touch__Direction__Face(Touch_Position_World);
            int direction_0_1 = ply.phy.direction * direction_0_0;
            float position_X = ply.phy.position.world.x + (input._touch.slash.position_Offset_X * direction_0_1);
            float position_Y = ply.phy.position.world.y + ply.phy.collider.middle;
            Vector2 position = new Vector2(position_X, position_Y);
            if (Position_Inside_Range(Touch_Position_World, position, MyExtension.Half(input._touch.slash.range)))
            {
                // Stores the zone direction (facing times touch side), not the plain facing that
                // the button path stores.
                ply.states._slash.combo_Direction = direction_0_1;
                return true;
            }
        }
        return false;
    }

    bool Term__Touch__Climb__Gun_Shoot__Continue()
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot))
        {
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 position = Vector2.zero;
                    if (input.Term__Touch__Start__Position_World(ref position, i))
                    {
                        if (Term__Touch__Climb__Gun_Shoot__Continue_(position, i)) return true;
                    }
                }
            }
        }
        return false;
    }

    bool Term__Touch__Climb__Gun_Shoot__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
        {
            // Mirrors the slash helper without a zone check. Input_Touch_Id is used only by the
            // side test.
            int direction = ply.phy.direction * input.Touch__Direction__Face(Touch_Position_World);
            ply.states._gun_Shoot.combo_Direction = direction;
            return true;
        }
        return false;
    }
}
