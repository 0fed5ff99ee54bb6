/*
 * Holds references to the guest's standard state handler and its tile, object and handheld
 * special-state handlers.
 */
using UnityEngine;


//______________
public class Guest__State__Special : MyBehaviour
{
    public Guest__State__Standard standard;

    public Guest__State__Special__Tile tile;

    public Guest__State__Special__Objects objects;

    public Guest__State__Special__Handheld handheld;
}
