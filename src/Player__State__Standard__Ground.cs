/*
 * Groups the static and dynamic ground-state components as two public references on one behaviour.
 */
using UnityEngine;

public class Player__State__Standard__Ground : MyBehaviour
{
    // 상태 Static //
    public Player__State__Standard__Ground__Static _static;

    // 상태 Dynamic //
    public Player__State__Standard__Ground__Dynamic @dynamic;
}
