/*
 * Tells whether a riding guest faces uphill or downhill on the slope it touches, by pairing the
 * slope side reported by physics with the facing direction; the bicycle and car handlers tilt the
 * rider from it.
 */
using UnityEngine;


//______________
public class Guest__State__Special__Objects__Vehicle : MyBehaviour
{
    public Manager mag;

    public Guest__Main guest;


    public Guest__State__Special__Objects__Vehicle__Bicycle bicycle;

    public Guest__State__Special__Objects__Vehicle__Motorcycle motorcycle;

    public Guest__State__Special__Objects__Vehicle__Car car;


    //______________
    public bool Term__Vehicle__Angle_Slope__Up()
    {
        // Touching a left slope while facing right counts as uphill; the right slope pairs with
        // facing left.
        if (mag.physics.Term_Contact_Slope_Left(guest.phy) && guest.phy.direction == MyBehaviour.right) { return true; }

        if (mag.physics.Term_Contact_Slope_Right(guest.phy) && guest.phy.direction == MyBehaviour.left) { return true; }

        return false;
    }

    public bool Term__Vehicle__Angle_Slope__Down()
    {
        // This mirrors the uphill test, so on flat ground both tests return false.
        if (mag.physics.Term_Contact_Slope_Left(guest.phy) && guest.phy.direction == MyBehaviour.left) { return true; }

        if (mag.physics.Term_Contact_Slope_Right(guest.phy) && guest.phy.direction == MyBehaviour.right) { return true; }

        return false;
    }
}
