/*
 * Sends each frame's standard-state input to one of four sub-handlers, ground, interact, air or
 * action, depending on which state group ply.state belongs to. Also holds shared checks that start
 * squat, look-up, run or jump from standing, either on a fresh press or while a key is held.
 */
using UnityEngine;

public class Player__Input__Standard : MyBehaviour
{  
    #region "Door : Manager > Player > Input & Character > State"

    public Manager mag = null;
        public Player__Manager ply = null;
            public Player__State state = null;
            public Player__Input input = null;
                public Player__Input__Standard__Ground ground = null;
                public Player__Input__Standard__Interact interact = null;
                public Player__Input__Standard__Air air = null;
                public Player__Input__Standard__Action action = null;
    #endregion

    #region "Update"

        /// <summary>
        /// The state groups are tested in order and the first match runs. Only the ground handler
        /// receives Direction_Prev. A state outside all four groups gets no input handling here.
        /// </summary>
        public void _Update(int Direction_Prev)
        {
            if(mag.character.state.term.Standard__Ground(ply.state))
            {
                ground._Update(Direction_Prev);
            }
            else if(mag.character.state.term.Standard__Interact(ply.state))
            {
                interact._Update();
            }
            else if (mag.character.state.term.Standard__Air(ply.state))
            {
                air._Update();
            }
            else if(mag.character.state.term.Standard__Action(ply.state))
            {
                action._Update();
            } 
        }

        /// <summary>
        /// Uses first-frame presses. The priority runs squat, look up, run, down-jump, jump, and
        /// the method returns true as soon as one of them changes state.
        /// </summary>
        public bool Term__Stand__Common_Action__Start()
        {
            // Squat
                if(mag.input._down.start)
                {
                    state.standard.ground._static.squat.Idle();
                    return true;
                }
            // Look_Up
                else if(ground.Term__Look_Up__Start())
                {
                    state.standard.ground._static.Look_Up();
                    return true;
                }
            // Run
                else
                if(input.Term__Direction__Start())
                {
                    state.standard.ground.dynamic.Run__Standard();
                    return true;
                }
            // Jump
                // Down__Jump
                    else if(input.Term__Platform__Down__Jump())
                    {
                        // The platform down-jump is tested before the normal jump and starts the
                        // jump with from.fall. The normal jump uses from.jump.
                        state.standard.air.Jump(ply.states._jump.from.fall, true);
                        return true;
                    }
                // Jump
                    else if(air.Term_Input_Jump())
                    {
                        state.standard.air.Jump(ply.states._jump.from.jump, true);
                        return true;
                    }
            return false;
        }
        /// <summary>
        /// Held-key variant: squat, look up and run react to keys kept down rather than just
        /// pressed. The two jump checks are the same as in the start variant.
        /// </summary>
        public bool Term__Stand__Common_Action__Keep()
        {
            // Squat
                if(mag.input._down.keep)
                {
                    state.standard.ground._static.squat.Idle();
                    return true;
                }
            // Look_Up
                else if(ground.Term__Look_Up())
                {
                    state.standard.ground._static.Look_Up();
                    return true;
                }
            // Run
                else
                if(input.Term__Direction__Keep())
                {
                    state.standard.ground.dynamic.Run__Standard();
                    return true;
                }
            // Jump
                // Down__Jump
                    else if(input.Term__Platform__Down__Jump())
                    {
                        state.standard.air.Jump(ply.states._jump.from.fall, true);
                        return true;
                    }
                // Jump
                    else if(air.Term_Input_Jump())
                    {
                        state.standard.air.Jump(ply.states._jump.from.jump, true);
                        return true;
                    }
            return false;
        }
        public bool Term__Down__Action()
        {
            // Drink, Fight, ...
            if(mag.input._down.keep && mag.input.action.start)
            {
                // Needs down held and the action key pressed this frame. Holding action alone or
                // tapping down alone does not count.
                return true;
            }
            return false;
        }
        public bool Term__Down__Jump()
        {
            // Down_Jump
            if(mag.input._down.keep && mag.input.jump.start)
            {
                // Needs down held together with a fresh jump press.
                return true;
            }
            return false;
        }
    #endregion
}
