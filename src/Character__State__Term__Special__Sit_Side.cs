/*
 * Classifies an integer character state for the side-sitting pose by comparing it against ids read
 * from the shared Character__State's _id.sit.side tree. Each predicate returns true when the value
 * equals one of its listed ids. Grouped predicates such as Rock_Paper_Scissors, Sneeze,
 * Blow_Bubble, Slash and Gun_Shoot are built by OR-ing narrower ones, and All ORs twelve groups
 * together. The methods only read state and change nothing, so they can be called in any order.
 */
using UnityEngine;

public class Character__State__Term__Special__Sit_Side : MyBehaviour
{
    /// <summary>
    /// Source of every id compared here. It must be assigned before any predicate runs, because
    /// each one dereferences state._id and a null reference throws on the first call.
    /// </summary>
    public Character__State state;

    /// <summary>
    /// True for any side-sitting state these predicates know. The checks short-circuit left to
    /// right, so the first match ends the scan. Narrower helpers such as Clapping__End or
    /// Sneeze__End__Control are not listed because their parents already include them. For example,
    /// a State equal to sit.side.clapping.end makes Clapping__End, Clapping and All all true.
    /// </summary>
    public bool All (int State)
    {
        if (Idle__Static (State) || Action (State) || Eat (State) || Clapping (State) || Rock_Paper_Scissors (State) || Smell_Flower (State) || Drink (State) || Sneeze (State) || Blow_Bubble (State) || Whistle (State) || Slash (State) || Gun_Shoot (State))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the resting variants, standard and shy. The animated sit.side.action id is checked
    /// by Action instead.
    /// </summary>
    public bool Idle__Static (int State)
    {
        if (State == state._id.sit.side.standard || State == state._id.sit.side.shy)
        {
            return true;
        }
        return false;
    }

    public bool Action (int State)
    {
        if (State == state._id.sit.side.action)
        {
            return true;
        }
        return false;
    }

    public bool Eat (int State)
    {
        if (State == state._id.sit.side.eat.ready || State == state._id.sit.side.eat.action)
        {
            return true;
        }
        return false;
    }

    public bool Clapping (int State)
    {
        if (State == state._id.sit.side.clapping.action || State == state._id.sit.side.clapping.end)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Narrower than Clapping because it checks only the end id. A state at clapping.action is
    /// false here but true from Clapping.
    /// </summary>
    public bool Clapping__End (int State)
    {
        if (State == state._id.sit.side.clapping.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Union of the two ready ids (_static and animation) and the three hand ids rock, paper and
    /// scissors.
    /// </summary>
    public bool Rock_Paper_Scissors (int State)
    {
        if (Rock_Paper_Scissors__Ready (State) || Rock_Paper_Scissors__Action (State))
        {
            return true;
        }
        return false;
    }
    public bool Rock_Paper_Scissors__Ready (int State)
    {
        if (State == state._id.sit.side.rock_Paper_Scissors.ready._static || State == state._id.sit.side.rock_Paper_Scissors.ready.animation)
        {
            return true;
        }
        return false;
    }
    public bool Rock_Paper_Scissors__Action (int State)
    {
        if (State == state._id.sit.side.rock_Paper_Scissors.rock || State == state._id.sit.side.rock_Paper_Scissors.paper || State == state._id.sit.side.rock_Paper_Scissors.scissors)
        {
            return true;
        }
        return false;
    }

    public bool Smell_Flower (int State)
    {
        if (State == state._id.sit.side.smell_Flower)
        {
            return true;
        }
        return false;
    }

    public bool Drink (int State)
    {
        // Covers both the standard and clink drink flows, with ready and action for each. This
        // pose has no separate per-step helpers.
        if (State == state._id.sit.side.drink.standard.ready || State == state._id.sit.side.drink.standard.action || State == state._id.sit.side.drink.clink.ready || State == state._id.sit.side.drink.clink.action)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Accepts ready, action and end.standard inline, plus the two directional end ids from
    /// Sneeze__End__Control, which are up and down only.
    /// </summary>
    public bool Sneeze (int State)
    {
        if (State == state._id.sit.side.sneeze.ready || State == state._id.sit.side.sneeze.action || State == state._id.sit.side.sneeze.end.standard || Sneeze__End__Control (State))
        {
            return true;
        }
        return false;
    }
    public bool Sneeze__End__Control (int State)
    {
        if (State == state._id.sit.side.sneeze.end.up || State == state._id.sit.side.sneeze.end.down)
        {
            return true;
        }
        return false;
    }

    public bool Blow_Bubble (int State)
    {
        if (State == state._id.sit.side.blow_Bubble.ready || Blow_Bubble__Action (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Holds the action and end ids. Blow_Bubble adds ready on top of these.
    /// </summary>
    public bool Blow_Bubble__Action (int State)
    {
        if (State == state._id.sit.side.blow_Bubble.action || State == state._id.sit.side.blow_Bubble.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Accepts only action and end, because this pose has no ready id. Whistle__End narrows the
    /// check to end alone.
    /// </summary>
    public bool Whistle (int State)
    {
        if (State == state._id.sit.side.whistle.action || State == state._id.sit.side.whistle.end)
        {
            return true;
        }
        return false;
    }
    public bool Whistle__End (int State)
    {
        if (State == state._id.sit.side.whistle.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ready is compared inline, while action and end go through their own helpers so callers can
    /// test a single phase.
    /// </summary>
    public bool Slash (int State)
    {
        if (State == state._id.sit.side.slash.ready || Slash__Action (State) || Slash__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Slash__Action (int State)
    {
        if (State == state._id.sit.side.slash.action)
        {
            return true;
        }
        return false;
    }
    public bool Slash__End (int State)
    {
        if (State == state._id.sit.side.slash.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Has no ready phase, only shoot and end.
    /// </summary>
    public bool Gun_Shoot (int State)
    {
        if (Gun_Shoot__Shoot (State) || Gun_Shoot__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Gun_Shoot__Shoot (int State)
    {
        if (State == state._id.sit.side.gun_Shoot.shoot)
        {
            return true;
        }
        return false;
    }
    public bool Gun_Shoot__End (int State)
    {
        if (State == state._id.sit.side.gun_Shoot.end)
        {
            return true;
        }
        return false;
    }
}
