/*
 * Classifies a character state id by checking whether it falls inside a category's start–end range
 * in state.types. Each public predicate passes one category index from state._type to Term__Type
 * and returns the result. The common, standard and special fields give access to finer checks kept
 * in other components. A state can match a broad predicate such as Standard and a narrower one
 * such as Standard__Ground at the same time when the narrower range lies inside the broader one.
 */
using UnityEngine;

public class Character__State__Term : MyBehaviour
{//============================================================
    /// <summary>
    /// Supplies both the category indices and the table of ranges, so it must be assigned before
    /// any predicate is called.
    /// </summary>
    public Character__State state;
    public Character__State__Term__Common common; public Character__State__Term__Standard standard; public Character__State__Term__Special special;
    /// <summary>
    /// True when State lies in the range of the top-level standard category; the nested predicates
    /// below follow the same pattern one level deeper.
    /// </summary>
    public bool Standard(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type.standard)) return true;
        return false;
    }
    public bool Standard__Ground(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard.ground)) return true;
        return false;
    }
    public bool Standard__Ground__Static(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard._ground._static)) return true;
        return false;
    }
    public bool Standard__Ground__Static__Squat(int State)
    {//------------------------------------------------
        // Reads __static, which is a different member from the _static used by
        // Standard__Ground__Static.
        if (Term__Type(State, state._type._standard._ground.__static.squat)) return true;
        return false;
    }
    public bool Standard__Ground__Dynamic(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard._ground.@dynamic)) return true;
        return false;
    }
    public bool Standard__Interact(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard.interact)) return true;
        return false;
    }
    public bool Standard__Air(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard.air)) return true;
        return false;
    }
    public bool Standard__Action(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard.action)) return true;
        return false;
    }
    public bool Standard__Action__Hand(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard._action.hand)) return true;
        return false;
    }
    public bool Standard__Action__Handheld(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard._action.handheld)) return true;
        return false;
    }
    public bool Standard__Action__Objects(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._standard._action.objects)) return true;
        return false;
    }
    /// <summary>
    /// Top-level special category; the tile, objects and handheld subcategories below narrow it.
    /// </summary>
    public bool Special(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type.special)) return true;
        return false;
    }
    public bool Special__Tile(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special.tile)) return true;
        return false;
    }
    public bool Special__Tile__Sit_Side(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special._tile.sit_Side)) return true;
        return false;
    }
    public bool Special__Tile__Sit_Front(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special._tile.sit_Front)) return true;
        return false;
    }
    public bool Special__Tile__Kneel(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special._tile.kneel)) return true;
        return false;
    }
    public bool Special__Tile__Instrument(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special._tile.instrument)) return true;
        return false;
    }
    public bool Special__Objects(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special.objects)) return true;
        return false;
    }
    public bool Special__Handheld(int State)
    {//------------------------------------------------
        if (Term__Type(State, state._type._special.handheld)) return true;
        return false;
    }

    /// <summary>
    /// Looks up the range for Type and tests State against its start and end: with a range of 10 to
    /// 20, State 15 gives true and 25 gives false. Type must be a valid index into state.types.
    /// </summary>
    public bool Term__Type(int State, int Type)
    {//------------------------------------------------
        if (State.Inside_Equal(state.types [Type].start, state.types [Type].end)) return true;
        return false;
    }
}
