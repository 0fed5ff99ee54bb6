/*
 * While playing the trumpet, ends it on an action press, a jump input or a new touch on the
 * player. The action press and the touch lead to idle, while the jump input leads to a jump.
 */
using UnityEngine;

public class Player__Input__Special__Handheld : MyBehaviour
{
    [Header("Component")]
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;

    public Player__Input input;
    public Player__Input__Standard standard;

    // ----------------------------------------------------------

    public void _Update()
    {
        if (mag.character.state.term.special.Trumpet(ply.state) == true)
        {
            // Each exit ends the trumpet before starting the next state and then returns, so at
            // most one exit happens per frame, with action checked first.
            if (mag.input.action.start == true)
            {
                state.special.handheld.Trumpet__End();
                state.standard.ground._static.Idle(false, 0);

                return;
            }

            if (standard.air.Term_Input_Jump() == true)
            {
                state.special.handheld.Trumpet__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);

                return;
            }

            if (input.Term__Touch() == true)
            {
                // Every touch starting this frame is tried, and a hit anywhere in the player's
                // touch box is enough.
                for (int i = 0; i < mag.input._touch.number; ++i)
                {
                    Vector2 Position__World = Vector2.zero;
                    if (input.Term__Touch__Start__Position_World(ref Position__World, i) == true)
                    {
                        if (input.Term__Touch__Player(Position__World) == true)
                        {
                            state.special.handheld.Trumpet__End();
                            state.standard.ground._static.Idle(false, 0);

                            return;
                        }
                    }
                }
            }
        }
    }
}
