/*
 * Touch checks for handheld actions: clapping and tissue respond to a touch started this frame on
 * the player, and gun shooting responds to a touch in the side band. The plural forms scan every
 * touch, after Term__Touch confirms touches are usable, and return true on the first hit.
 */
using UnityEngine;

public class Player__Input__Common : MyBehaviour
{
    [Header("Component")]
    public Manager mag;
    public Player__Manager ply;
    public Player__Input input;

    // ----------------------------------------------------------

    public bool Term__Touchs__Clapping()
    {
        if (input.Term__Touch() == true)
        {
            for (int i = 0; i < mag.input._touch.number; ++i)
            {
                if (mag.input._touch._default[i].start == true)
                {
                    // Converted to world space because Term__Touch__Player compares against the
                    // player's world position.
                    Vector2 Touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

                    if (Term__Touch__Clapping(Touch_Position_World) == true) return true;
                }
            }
        }

        return false;
    }
    public bool Term__Touch__Clapping(Vector2 Touch_Position_World)
    {
        // Without the clapping handheld action, the touch is ignored and false is returned.
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.clapping))
            return input.Term__Touch__Player(Touch_Position_World);

        return false;
    }

    public bool Term__Touchs__Tissue()
    {
        if (input.Term__Touch() == true)
        {
            for (int i = 0; i < mag.input._touch.number; ++i)
            {
                if (mag.input._touch._default[i].start == true)
                {
                    Vector2 Touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);

                    if (Term__Touch__Tissue(Touch_Position_World) == true)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }
    public bool Term__Touch__Tissue(Vector2 Touch_Position_World)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.tissue))
            return input.Term__Touch__Player(Touch_Position_World);

        return false;
    }

    public bool Term__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        // Needs the gun_Shoot handheld action and a touch inside the side band.
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) &&
            input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id) == true) return true;

        return false;
    }
}
