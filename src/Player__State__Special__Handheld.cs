/*
 * Runs the player's trumpet as a chain of states: idle, then blow 1, blow 2 and blow end, which
 * returns to idle. Entry methods call state._Set and reset ply.states._trumpet timers, and the
 * matching __Update methods advance those timers each frame to move to the next state. During both
 * blow states a separate effect timer repeatedly spawns the trumpet effect at a randomised
 * interval. Trumpet opens the trumpet UI and Trumpet__End closes it and restores the UI through
 * special.UI_Enable.
 */
using UnityEngine;

public class Player__State__Special__Handheld : MyBehaviour
{
        public Manager               mag;
        public Player__Manager       ply;                        
        public Player__Sprite        sprite;

        public Player__State         state;
        public Player__State__Special special;

        public Player__State__Special__Handheld() { }

//--------------------------------------

        public void Trumpet__End()
        {
                mag.ui.gameplay.trumpet.Close();

                special.UI_Enable(true);
        }
        /// <summary>
        /// Stops the player first, so the trumpet idle state starts without leftover speed.
        /// </summary>
        public void Trumpet()
        {
                ply.Speed_Zero();

                Trumpet__Idle();

                mag.ui.gameplay.trumpet.Open();
        }

//--------------------------------------

        public void Trumpet__Idle()
        {
                state._Set(mag.character.state._id.trumpet.idle);
        }
        /// <summary>
        /// Each time the effect timer passes its current interval, a new random interval is drawn
        /// before the next effect is spawned.
        /// </summary>
        void Trumpet__Effect__Update()
        {
                if (Term_Timer(ref ply.states._trumpet.effect.timer, ply.states._trumpet.effect.time, true))
                {
                        Trumpet__Time();
               
                        mag.character.state.special.handheld.Trumpet_Effect(ref ply.image, ply.phy.direction);
                }
        }
        void Trumpet__Time()
        {
                // The interval is the standard effect time plus a Random.Range float between
                // MyExtension.Opposite of the offset and the offset itself, so the effects are not
                // spawned at a fixed rhythm.
                float time = mag.character.state.special.handheld._trumpet._time.effect.standard + Random.Range(MyExtension.Opposite(mag.character.state.special.handheld._trumpet._time.effect.offset), mag.character.state.special.handheld._trumpet._time.effect.offset);
		Set(ref ply.states._trumpet.effect.time, time);
        }
        /// <summary>
        /// Sets the blow-1 state and handheld sprite frame 2, and restarts the bell timer that
        /// leads to blow 2.
        /// </summary>
        public void Trumpet__Blow__1(bool Effect_Reset = true)
        {
                state._Set(mag.character.state._id.trumpet.blow._1);
 
                mag.character.state.special.handheld.Trumpet_Handheld_Sprite(ref ply.image, ply.dressing_Id, 2);
      
                Zero(ref ply.states._trumpet.timer);

                // Pass false to keep the running effect timer and interval. For example,
                // re-entering blow 1 then does not spawn an extra effect at once.
                if (Effect_Reset)
                {
                        mag.character.state.special.handheld.Trumpet_Effect(ref ply.image, ply.phy.direction);

                        Zero(ref ply.states._trumpet.effect.timer);
                        Trumpet__Time();
                }
        }
        public void Trumpet__Blow__1__Update()
        {
                Trumpet__Effect__Update();

		// Once the bell time has passed, the state moves to blow 2. Blow 2 keeps spawning effects
		// but has no timer of its own, so something else must end it.
		if (Term_Timer(ref ply.states._trumpet.timer, mag.character.state.special.handheld._trumpet._time.bell, true))
		{
			Trumpet__Blow__2();
		}
        }       

        public void Trumpet__Blow__2()
        {
                state._Set(mag.character.state._id.trumpet.blow._2);
        }
        public void Trumpet__Blow__2__Update()
        {
                Trumpet__Effect__Update();
        }

        public void Trumpet__Blow__End()
        {
                state._Set(mag.character.state._id.trumpet.blow.end);

                // Reuses the same trumpet timer for the end delay. Blow__End__Update returns to
                // idle once _time.end has passed.
                Zero(ref ply.states._trumpet.timer);
        }
        public void Trumpet__Blow__End__Update()
        {
                if(Term_Timer(ref ply.states._trumpet.timer, mag.character.state.special.handheld._trumpet._time.end, true))
                {
                        Trumpet__Idle();
                }
        }
}
