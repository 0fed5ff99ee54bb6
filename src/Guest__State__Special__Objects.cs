/*
 * Holds the vehicle handler used for the guest's ridden-object states.
 */
using UnityEngine;


//______________
public class Guest__State__Special__Objects : MyBehaviour
{
    public Guest__State__Special__Objects__Vehicle vehicle;
}
