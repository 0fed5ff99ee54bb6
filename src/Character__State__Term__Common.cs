/*
 * Reports whether a state id counts as flower smelling in any of the standard, side sitting, front
 * sitting or kneeling state groups.
 */
using UnityEngine;

public class Character__State__Term__Common : MyBehaviour
{//============================================================
    public Character__State__Term term;
    /// <summary>
    /// Stops at the first group that returns true.
    /// </summary>
    public bool Smell_Flower(int State)
    {//------------------------------------------------
        if (   term.standard.Smell_Flower(State) 
            || term.special.sit_Side.Smell_Flower(State) 
            || term.special.sit_Front.Smell_Flower(State) 
            || term.special.kneel.Smell_Flower(State)) return true;
        return false;
    }
}
