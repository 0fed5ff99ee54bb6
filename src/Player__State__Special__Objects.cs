/*
 * Answers slope and jump questions about the player's physics body for object and vehicle states.
 * It combines which slope side is touched with the facing direction or horizontal speed sign.
 */
using UnityEngine;

public class Player__State__Special__Objects : MyBehaviour
{
        public Manager               mag;
        public Player__Manager       ply;

        public Player__State__Special__Objects__Vehicle vehicle;

        public Player__State__Special__Objects() { }

        /// <summary>
        /// Touching a left slope while facing right, or a right slope while facing left, counts as
        /// climbing.
        /// </summary>
        public bool Term__Angle__Slope_Up()
        {                
                if (mag.physics.Term_Contact_Slope_Left (ply.phy) && ply.phy.direction == right) 
                        return true;
                if (mag.physics.Term_Contact_Slope_Right(ply.phy) && ply.phy.direction ==  left) 
                        return true;
                
                return false;
        }
        /// <summary>
        /// These are the mirror cases of the up test, so on a slope at most one of the two returns
        /// true.
        /// </summary>
        public bool Term__Angle__Slope_Down()
        {     
                if (mag.physics.Term_Contact_Slope_Left (ply.phy) && ply.phy.direction ==  left) 
                        return true;        
                if (mag.physics.Term_Contact_Slope_Right(ply.phy) && ply.phy.direction == right) 
                        return true;
               
                return false;
        }
        /// <summary>
        /// On flat ground a jump is allowed. On a slope it is refused only when the speed points
        /// toward that slope's side, for example a right slope with speed.x -1. Every other case,
        /// including no contact at all, returns true.
        /// </summary>
        public bool Term__Jump()
        {  
                if  (ply.phy.contact.bottom == true && !mag.physics.Term_Contact_Slope(ply.phy))
                     return true;

                if  (mag.physics.Term_Contact_Slope_Right(ply.phy) && ply.phy.speed.x < 0.0F) return false;
                if  (mag.physics.Term_Contact_Slope_Left (ply.phy) && ply.phy.speed.x > 0.0F) return false;

                return true;
        }
}
