/*
 * Turns the player around in vehicle states and keeps the body angle consistent on slopes. It
 * holds the three vehicle handlers.
 */
using UnityEngine;

public class Player__State__Special__Objects__Vehicle : MyBehaviour
{
        public Manager               mag;
        public Player__Manager       ply;

        public Player__State__Special__Objects__Vehicle__Bicycle bicycle;
        public Player__State__Special__Objects__Vehicle__Motorcycle      motorcycle;
        public Player__State__Special__Objects__Vehicle__Car             car;

        public Player__State__Special__Objects__Vehicle() { }

        public void Update__State__Change_Direction_To__Left()
        {
                // The turn needs both held input and speed already in the new direction, so
                // pressing left while still rolling right does not flip the player.
                if (mag.input.direction.horizontal == mag.input.directions.left && ply.phy.speed.x < 0.0F)
                {
                        ply.Direction(left);

                        if (mag.physics.Term_Contact_Slope(ply.phy))
                        {
                                // On a slope the root angle is replaced by MyExtension.Opposite of
                                // itself, so the tilt matches the new facing.
                                ply.Root_Angle(MyExtension.Opposite(ply.phy.root.angle));
                        }
                }
        }
        public void Update__State__Change_Direction_To__Right()
        {	
                // This is the mirror of the left turn: right input and positive speed.x are both
                // required.
                if (mag.input.direction.horizontal == mag.input.directions.right && ply.phy.speed.x > 0.0F)
                {
                        ply.Direction(right);
			
                        if (mag.physics.Term_Contact_Slope(ply.phy))
                        {
                                ply.Root_Angle(MyExtension.Opposite(ply.phy.root.angle));
                        }
                }
        }
}
