/*
 * Classifies an integer character state into named groups for the standing, moving and acting
 * poses by comparing it with ids from the shared Character__State's _id tree. Leaf predicates test
 * one or a few ids, and group predicates OR leaves together. Cross-cutting predicates such as
 * Carry__Objects, Image__Idle, Give__Action, Stair__Static and Broom_Fly__Sprite__Side pick ids
 * from several groups. Many ids therefore belong to more than one predicate, so callers can get
 * true from overlapping checks. Nothing here writes state, so call order does not matter, but
 * state must be assigned first.
 */
using UnityEngine;

public class Character__State__Term__Standard : MyBehaviour
{
    /// <summary>
    /// Holds the _id table that every predicate reads on each call. The comparisons follow whatever
    /// values the table holds at that moment, and a null field throws on first use.
    /// </summary>
    public Character__State state;

    /// <summary>
    /// True for any state in which an object is held: the idle, stun, look-up, run, dash, brake,
    /// jump, fly and action carry variants, plus the pick.objects.up and _throw.charge ids.
    /// Run__Carry, Jump__Carry and Fly__Carry also count their throw_Charge ids. For example, a
    /// State equal to run.throw_Charge returns true here through Run__Carry. pick.objects.down is
    /// not included.
    /// </summary>
    public bool Carry__Objects (int State)
    {
        if (Idle__Carry (State) || Stun__Carry (State) || State == state._id.pick.objects.up || Look_Up__Carry (State) || Run__Carry (State) || Dash__Carry (State) || Brake__Carry (State) || Jump__Carry (State) || Fly__Carry (State) || Action__Carry (State) || State == state._id._throw.charge)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Mixes two groups: the kneeling hand-over action under squat and the standing give.action.
    /// The ready ids of both are excluded.
    /// </summary>
    public bool Give__Action (int State)
    {
        if (State == state._id.squat.kneel_Give.action || State == state._id.give.action)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Covers the idle states plus static and carrying look-up. look_Up.throw_Charge is left out,
    /// so Look_Up can be true while this returns false.
    /// </summary>
    public bool Image__Idle (int State)
    {
        if (Idle (State) || Look_Up__Static (State) || Look_Up__Carry (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Union of the standard/shy idle set and the carrying idle set. Idle__Carry also feeds
    /// Carry__Objects.
    /// </summary>
    public bool Idle (int State)
    {
        if (Idle__Static (State) || Idle__Carry (State))
        {
            return true;
        }
        return false;
    }
    public bool Idle__Static (int State)
    {
        if (State == state._id.idle.standard || State == state._id.idle.shy)
        {
            return true;
        }
        return false;
    }
    public bool Idle__Carry (int State)
    {
        if (State == state._id.idle.carry || State == state._id.idle.carry_Shy)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each stun variant has two numbered ids, _1 and _2. Stun__Carry is also part of
    /// Carry__Objects.
    /// </summary>
    public bool Stun (int State)
    {
        if (Stun__Standard (State) || Stun__Carry (State))
        {
            return true;
        }
        return false;
    }
    public bool Stun__Standard (int State)
    {
        if (State == state._id.stun.standard._1 || State == state._id.stun.standard._2)
        {
            return true;
        }
        return false;
    }
    public bool Stun__Carry (int State)
    {
        if (State == state._id.stun.carry._1 || State == state._id.stun.carry._2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Union of the two private helpers below. Handheld matches up, down and change, while objects
    /// matches up and down.
    /// </summary>
    public bool Pick (int State)
    {
        if (Pick__Handheld (State) || Pick__Objects (State))
        {
            return true;
        }
        return false;
    }
    private bool Pick__Handheld (int State)
    {
        if (State == state._id.pick.handheld.up || State == state._id.pick.handheld.down || State == state._id.pick.handheld.change)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reached only through Pick. pick.objects.up is also counted separately by Carry__Objects.
    /// </summary>
    private bool Pick__Objects (int State)
    {
        if (State == state._id.pick.objects.up || State == state._id.pick.objects.down)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Any squatting state: static, action, fart, rock-paper-scissors, kneel-give and sneeze.
    /// Squat__Fart is private, so only this union exposes the fart ids.
    /// </summary>
    public bool Squat (int State)
    {
        if (Squat__Static (State) || Squat__Action (State) || Squat__Fart (State) || Squat__Rock_Paper_Scissors (State) || Squat__Kneel_Give (State) || Squat__Sneeze (State))
        {
            return true;
        }
        return false;
    }
    public bool Squat__Static (int State)
    {
        if (State == state._id.squat.standard || State == state._id.squat.shy)
        {
            return true;
        }
        return false;
    }
    public bool Squat__Action (int State)
    {
        if (State == state._id.squat.action)
        {
            return true;
        }
        return false;
    }
    private bool Squat__Fart (int State)
    {
        if (State == state._id.squat.fart.ready || State == state._id.squat.fart.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches ready (_static or animation) or one of rock, paper and scissors under the squat
    /// branch of the id tree.
    /// </summary>
    public bool Squat__Rock_Paper_Scissors (int State)
    {
        if (Squat__Rock_Paper_Scissors__Ready (State) || Squat__Rock_Paper_Scissors__Action (State))
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Ready (int State)
    {
        if (State == state._id.squat.rock_Paper_Scissors.ready._static || State == state._id.squat.rock_Paper_Scissors.ready.animation)
        {
            return true;
        }
        return false;
    }
    public bool Squat__Rock_Paper_Scissors__Action (int State)
    {
        if (State == state._id.squat.rock_Paper_Scissors.rock || State == state._id.squat.rock_Paper_Scissors.paper || State == state._id.squat.rock_Paper_Scissors.scissors)
        {
            return true;
        }
        return false;
    }
    public bool Squat__Kneel_Give (int State)
    {
        if (State == state._id.squat.kneel_Give.ready || State == state._id.squat.kneel_Give.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches ready, action and end.standard inline, plus the five directional end ids from
    /// Squat__Sneeze__End__Control.
    /// </summary>
    public bool Squat__Sneeze (int State)
    {
        if (State == state._id.squat.sneeze.ready || State == state._id.squat.sneeze.action || State == state._id.squat.sneeze.end.standard || Squat__Sneeze__End__Control (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the middle, left, right, up and down end ids. end.standard is not among them and is
    /// matched only by Squat__Sneeze.
    /// </summary>
    public bool Squat__Sneeze__End__Control (int State)
    {
        if (State == state._id.squat.sneeze.end.middle || State == state._id.squat.sneeze.end.left || State == state._id.squat.sneeze.end.right || State == state._id.squat.sneeze.end.up || State == state._id.squat.sneeze.end.down)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Covers the static, carrying and throw_Charge look-up ids. throw_Charge belongs to no
    /// narrower helper.
    /// </summary>
    public bool Look_Up (int State)
    {
        if (Look_Up__Static (State) || Look_Up__Carry (State) || State == state._id.look_Up.throw_Charge)
        {
            return true;
        }
        return false;
    }
    public bool Look_Up__Static (int State)
    {
        if (State == state._id.look_Up.standard || State == state._id.look_Up.shy)
        {
            return true;
        }
        return false;
    }
    public bool Look_Up__Carry (int State)
    {
        if (State == state._id.look_Up.carry || State == state._id.look_Up.carry_Shy)
        {
            return true;
        }
        return false;
    }

    public bool Down (int State)
    {
        if (State == state._id.down)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the standard, carry and throw_Charge run ids inline, plus the blow-bubble action and
    /// end. Run__Carry matches the same carry and throw_Charge pair, but it is private and used
    /// only by Carry__Objects.
    /// </summary>
    public bool Run (int State)
    {
        if (State == state._id.run.standard || State == state._id.run.carry || State == state._id.run.throw_Charge || Run__Blow_Bubble (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches only the plain run id, so carry, throw-charge and blow-bubble runs return false.
    /// </summary>
    public bool Run__Standard (int State)
    {
        if (State == state._id.run.standard)
        {
            return true;
        }
        return false;
    }
    private bool Run__Carry (int State)
    {
        if (State == state._id.run.carry || State == state._id.run.throw_Charge)
        {
            return true;
        }
        return false;
    }
    public bool Run__Blow_Bubble (int State)
    {
        if (Run__Blow_Bubble__Action (State) || Run__Blow_Bubble__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Run__Blow_Bubble__Action (int State)
    {
        if (State == state._id.run.blow_Bubble.action)
        {
            return true;
        }
        return false;
    }
    public bool Run__Blow_Bubble__End (int State)
    {
        if (State == state._id.run.blow_Bubble.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Union of standard, carry, slash and both gun-shoot phases (shoot and end).
    /// </summary>
    public bool Dash (int State)
    {
        if (Dash__Standard (State) || Dash__Carry (State) || Dash__Slash (State) || Dash__Gun_Shoot (State))
        {
            return true;
        }
        return false;
    }
    public bool Dash__Standard (int State)
    {
        if (State == state._id.dash.standard)
        {
            return true;
        }
        return false;
    }
    public bool Dash__Carry (int State)
    {
        if (State == state._id.dash.carry)
        {
            return true;
        }
        return false;
    }
    public bool Dash__Slash (int State)
    {
        if (State == state._id.dash.slash)
        {
            return true;
        }
        return false;
    }
    public bool Dash__Gun_Shoot (int State)
    {
        if (Dash__Gun_Shoot__Shoot (State) || Dash__Gun_Shoot__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Dash__Gun_Shoot__Shoot (int State)
    {
        if (State == state._id.dash.gun_Shoot.shoot)
        {
            return true;
        }
        return false;
    }
    public bool Dash__Gun_Shoot__End (int State)
    {
        if (State == state._id.dash.gun_Shoot.end)
        {
            return true;
        }
        return false;
    }

    public bool Brake (int State)
    {
        if (Brake__Common (State) || Brake__Carry (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches every brake variant except carry: standard, slash and gun_Shoot. Brake adds
    /// Brake__Carry on top, and Carry__Objects uses only Brake__Carry.
    /// </summary>
    public bool Brake__Common (int State)
    {
        if (Brake__Standard (State) || Brake__Slash (State) || Brake__Gun_Shoot (State))
        {
            return true;
        }
        return false;
    }
    public bool Brake__Standard (int State)
    {
        if (State == state._id.brake.standard)
        {
            return true;
        }
        return false;
    }
    public bool Brake__Carry (int State)
    {
        if (State == state._id.brake.carry)
        {
            return true;
        }
        return false;
    }
    public bool Brake__Slash (int State)
    {
        if (State == state._id.brake.slash)
        {
            return true;
        }
        return false;
    }
    public bool Brake__Gun_Shoot (int State)
    {
        if (State == state._id.brake.gun_Shoot)
        {
            return true;
        }
        return false;
    }

    public bool Slide (int State)
    {
        if (State == state._id.slide)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the same ids as Stair__Up (up.idle, up.walk and up.run) plus climb.idle and the two
    /// climb.move ids. It excludes stairs going down, climb.action, and the blow-bubble, slash and
    /// gun-shoot climbs.
    /// </summary>
    public bool Umberlla__Open__Back_Up (int State)
    {
        if (State == state._id.stair.up.idle || State == state._id.stair.up.walk || State == state._id.stair.up.run || State == state._id.climb.idle || Climb__Move (State))
        {
            return true;
        }
        return false;
    }

    public bool Stair (int State)
    {
        if (Stair__Up (State) || Stair__Down (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Cuts across direction by matching the idle id of both up and down stairs. Stair__Run does
    /// the same for the run ids. Stair__Up__Move and Stair__Down__Move instead pair walk with run
    /// for a single direction.
    /// </summary>
    public bool Stair__Static (int State)
    {
        if (State == state._id.stair.up.idle || State == state._id.stair.down.idle)
        {
            return true;
        }
        return false;
    }
    public bool Stair__Run (int State)
    {
        if (State == state._id.stair.up.run || State == state._id.stair.down.run)
        {
            return true;
        }
        return false;
    }
    public bool Stair__Up (int State)
    {
        if (State == state._id.stair.up.idle || Stair__Up__Move (State))
        {
            return true;
        }
        return false;
    }
    public bool Stair__Up__Move (int State)
    {
        if (State == state._id.stair.up.walk || State == state._id.stair.up.run)
        {
            return true;
        }
        return false;
    }
    public bool Stair__Down (int State)
    {
        if (State == state._id.stair.down.idle || Stair__Down__Move (State))
        {
            return true;
        }
        return false;
    }
    public bool Stair__Down__Move (int State)
    {
        if (State == state._id.stair.down.walk || State == state._id.stair.down.run)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Union of standard, blow-bubble, slash and gun-shoot climbing. Climb__Movable drops slash and
    /// gun-shoot, and Climb__Movement keeps only the moving ids.
    /// </summary>
    public bool Climb (int State)
    {
        if (Climb__Standard (State) || Climb__Blow_Bubble (State) || Climb__Slash (State) || Climb__Gun_Shoot (State))
        {
            return true;
        }
        return false;
    }
    public bool Climb__Movable (int State)
    {
        if (Climb__Standard (State) || Climb__Blow_Bubble (State))
        {
            return true;
        }
        return false;
    }
    public bool Climb__Standard (int State)
    {
        if (Climb__Static (State) || Climb__Move (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Treats idle and climb.action as static. Only move.standard and move.fast count as movement.
    /// </summary>
    public bool Climb__Static (int State)
    {
        if (State == state._id.climb.idle || State == state._id.climb.action)
        {
            return true;
        }
        return false;
    }
    public bool Climb__Move (int State)
    {
        if (State == state._id.climb.move.standard || State == state._id.climb.move.fast)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the idle-phase bubble ids (idle.action and idle.end) plus the moving ones. It is
    /// private, so outside code reaches it only through Climb or Climb__Movable.
    /// </summary>
    private bool Climb__Blow_Bubble (int State)
    {
        if (State == state._id.climb.blow_Bubble.idle.action || State == state._id.climb.blow_Bubble.idle.end || Climb__Blow_Bubble__Move (State))
        {
            return true;
        }
        return false;
    }
    public bool Climb__Blow_Bubble__Move (int State)
    {
        if (State == state._id.climb.blow_Bubble.move.action || State == state._id.climb.blow_Bubble.move.end)
        {
            return true;
        }
        return false;
    }
    private bool Climb__Slash (int State)
    {
        if (State == state._id.climb.slash.action || State == state._id.climb.slash.end)
        {
            return true;
        }
        return false;
    }
    private bool Climb__Gun_Shoot (int State)
    {
        if (Climb__Gun_Shoot__Shoot (State) || Climb__Gun_Shoot__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Climb__Gun_Shoot__Shoot (int State)
    {
        if (State == state._id.climb.gun_Shoot.shoot)
        {
            return true;
        }
        return false;
    }
    public bool Climb__Gun_Shoot__End (int State)
    {
        if (State == state._id.climb.gun_Shoot.end)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches moving climb ids only: move.standard, move.fast, and the moving blow-bubble action
    /// and end. For example, climb.blow_Bubble.idle.action is true for Climb__Movable but false
    /// here.
    /// </summary>
    public bool Climb__Movement (int State)
    {
        if (Climb__Move (State) || Climb__Blow_Bubble__Move (State))
        {
            return true;
        }
        return false;
    }

    public bool Jump (int State)
    {
        if (Jump__Standard (State) || Jump__Blow_Bubble (State) || Jump__Slash (State) || Jump__Gun_Shoot (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the standard, carry, throw_Charge and action jump ids. Jump__Carry's two ids are a
    /// subset of these, so a carrying jump is both Jump__Standard and part of Carry__Objects.
    /// </summary>
    public bool Jump__Standard (int State)
    {
        if (State == state._id.jump.standard || State == state._id.jump.carry || State == state._id.jump.throw_Charge || State == state._id.jump.action)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Private and used only by Carry__Objects.
    /// </summary>
    private bool Jump__Carry (int State)
    {
        if (State == state._id.jump.carry || State == state._id.jump.throw_Charge)
        {
            return true;
        }
        return false;
    }
    public bool Jump__Blow_Bubble (int State)
    {
        if (State == state._id.jump.blow_Bubble.action || State == state._id.jump.blow_Bubble.end)
        {
            return true;
        }
        return false;
    }
    public bool Jump__Slash (int State)
    {
        if (State == state._id.jump.slash.action || State == state._id.jump.slash.end)
        {
            return true;
        }
        return false;
    }
    public bool Jump__Gun_Shoot (int State)
    {
        if (Jump__Gun_Shoot__Shoot (State) || Jump__Gun_Shoot__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Jump__Gun_Shoot__Shoot (int State)
    {
        if (State == state._id.jump.gun_Shoot.shoot)
        {
            return true;
        }
        return false;
    }
    public bool Jump__Gun_Shoot__End (int State)
    {
        if (State == state._id.jump.gun_Shoot.end)
        {
            return true;
        }
        return false;
    }

    public bool Fly (int State)
    {
        if (Fly__Standard (State) || Fly__Slash (State) || Fly__Gun_Shoot (State))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Includes the carry and throw_Charge fly ids. Fly__Carry, which is private and used by
    /// Carry__Objects, matches those same two ids.
    /// </summary>
    public bool Fly__Standard (int State)
    {
        if (State == state._id.fly.standard || State == state._id.fly.carry || State == state._id.fly.throw_Charge)
        {
            return true;
        }
        return false;
    }
    private bool Fly__Carry (int State)
    {
        if (State == state._id.fly.carry || State == state._id.fly.throw_Charge)
        {
            return true;
        }
        return false;
    }
    public bool Fly__Slash (int State)
    {
        if (State == state._id.fly.slash.action || State == state._id.fly.slash.end)
        {
            return true;
        }
        return false;
    }
    public bool Fly__Gun_Shoot (int State)
    {
        if (Fly__Gun_Shoot__Shoot (State) || Fly__Gun_Shoot__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Fly__Gun_Shoot__Shoot (int State)
    {
        if (State == state._id.fly.gun_Shoot.shoot)
        {
            return true;
        }
        return false;
    }
    public bool Fly__Gun_Shoot__End (int State)
    {
        if (State == state._id.fly.gun_Shoot.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the four press-down phases ready, down, spring and end. Press_Down__Down and
    /// Press_Down__End each single out one of them.
    /// </summary>
    public bool Press_Down (int State)
    {
        if (State == state._id.press_Down.ready || State == state._id.press_Down.down || State == state._id.press_Down.spring || State == state._id.press_Down.end)
        {
            return true;
        }
        return false;
    }
    public bool Press_Down__Down (int State)
    {
        if (State == state._id.press_Down.down)
        {
            return true;
        }
        return false;
    }
    public bool Press_Down__End (int State)
    {
        if (State == state._id.press_Down.end)
        {
            return true;
        }
        return false;
    }

    public bool Tumble (int State)
    {
        if (State == state._id.tumble)
        {
            return true;
        }
        return false;
    }

    public bool Umberlla_Float (int State)
    {
        if (State == state._id.umberlla_Float)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches start plus the two move ids and the two float ids. The Sprite predicates below split
    /// these same five ids differently: start, move.standard and float.standard on one side,
    /// move.side and float.side on the other.
    /// </summary>
    public bool Broom_Fly (int State)
    {
        if (Broom_Fly__Start (State) || Broom_Fly__Move (State) || Broom_Fly__Float (State))
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Start (int State)
    {
        if (State == state._id.broom_Fly.start)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Move (int State)
    {
        if (Broom_Fly__Move__Standard (State) || Broom_Fly__Move__Side (State))
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Move__Standard (int State)
    {
        if (State == state._id.broom_Fly.move.standard)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Move__Side (int State)
    {
        if (State == state._id.broom_Fly.move.side)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Float (int State)
    {
        if (Broom_Fly__Float__Standard (State) || Broom_Fly__Float__Side (State))
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Float__Standard (int State)
    {
        if (State == state._id.broom_Fly._float.standard)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Float__Side (int State)
    {
        if (State == state._id.broom_Fly._float.side)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// start falls on the standard side, so a state at broom_Fly.start is true here and false from
    /// Broom_Fly__Sprite__Side.
    /// </summary>
    public bool Broom_Fly__Sprite__Standard (int State)
    {
        if (State == state._id.broom_Fly.start || State == state._id.broom_Fly.move.standard || State == state._id.broom_Fly._float.standard)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Fly__Sprite__Side (int State)
    {
        if (Broom_Fly__Move__Side (State) || Broom_Fly__Float__Side (State))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches standard and up only. action.carry is left out and is reached through Action__Carry,
    /// which Carry__Objects uses.
    /// </summary>
    public bool Action (int State)
    {
        if (State == state._id.action.standard || State == state._id.action.up)
        {
            return true;
        }
        return false;
    }
    public bool Action__Standard (int State)
    {
        if (State == state._id.action.standard)
        {
            return true;
        }
        return false;
    }
    public bool Action__Carry (int State)
    {
        if (State == state._id.action.carry)
        {
            return true;
        }
        return false;
    }

    public bool Eat (int State)
    {
        if (State == state._id.eat.ready || State == state._id.eat.action)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches ready, action and end. The umbrella kiss ids are not included and are checked by
    /// Umberlla__Together__Kiss.
    /// </summary>
    public bool Kiss (int State)
    {
        if (State == state._id.kiss.ready || State == state._id.kiss.action || State == state._id.kiss.end)
        {
            return true;
        }
        return false;
    }

    public bool Clapping (int State)
    {
        if (State == state._id.clapping.action || State == state._id.clapping.end)
        {
            return true;
        }
        return false;
    }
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
        if (State == state._id.rock_Paper_Scissors.ready._static || State == state._id.rock_Paper_Scissors.ready.animation)
        {
            return true;
        }
        return false;
    }
    public bool Rock_Paper_Scissors__Action (int State)
    {
        if (State == state._id.rock_Paper_Scissors.rock || State == state._id.rock_Paper_Scissors.paper || State == state._id.rock_Paper_Scissors.scissors)
        {
            return true;
        }
        return false;
    }

    public bool Give (int State)
    {
        if (State == state._id.give.ready || State == state._id.give.action)
        {
            return true;
        }
        return false;
    }

    public bool Smell_Flower (int State)
    {
        if (State == state._id.smell_Flower)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Combines four helpers: standard ready, standard action, clink ready and clink action.
    /// Clink__Action itself accepts two ids, standard and combo, so this compares against five ids
    /// in all.
    /// </summary>
    public bool Drink (int State)
    {
        if (Drink__Ready (State) || Drink__Action (State) || Clink__Ready (State) || Clink__Action (State))
        {
            return true;
        }
        return false;
    }
    public bool Drink__Ready (int State)
    {
        if (State == state._id.drink.standard.ready)
        {
            return true;
        }
        return false;
    }
    public bool Drink__Action (int State)
    {
        if (State == state._id.drink.standard.action)
        {
            return true;
        }
        return false;
    }
    public bool Clink__Ready (int State)
    {
        if (State == state._id.drink.clink.ready)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A combo clink counts as a clink action alongside the standard one.
    /// </summary>
    public bool Clink__Action (int State)
    {
        if (State == state._id.drink.clink.action.standard || State == state._id.drink.clink.action.combo)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches ready, action and end.standard plus the five directional end ids, following the same
    /// layout as Squat__Sneeze.
    /// </summary>
    public bool Sneeze (int State)
    {
        if (State == state._id.sneeze.ready || State == state._id.sneeze.action || State == state._id.sneeze.end.standard || Sneeze__End__Control (State))
        {
            return true;
        }
        return false;
    }
    public bool Sneeze__End__Control (int State)
    {
        if (State == state._id.sneeze.end.middle || State == state._id.sneeze.end.left || State == state._id.sneeze.end.right || State == state._id.sneeze.end.up || State == state._id.sneeze.end.down)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Union of action, combo and idle, each of which can also be tested alone.
    /// </summary>
    public bool Broom_Sweep (int State)
    {
        if (Broom_Sweep__Action (State) || Broom_Sweep__Combo (State) || Broom_Sweep__Idle (State))
        {
            return true;
        }
        return false;
    }
    public bool Broom_Sweep__Action (int State)
    {
        if (State == state._id.broom_Sweep.action)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Sweep__Combo (int State)
    {
        if (State == state._id.broom_Sweep.combo)
        {
            return true;
        }
        return false;
    }
    public bool Broom_Sweep__Idle (int State)
    {
        if (State == state._id.broom_Sweep.idle)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Built as a three-level tree: Up__Image (close.up and open.up, plus the change ids close.open
    /// and open.close), Shelter (open.shelter), and Together. For example, open.close is true
    /// through Umberlla__Change, Umberlla__Up__Image and this method.
    /// </summary>
    public bool Umberlla__Ground (int State)
    {
        if (Umberlla__Up__Image (State) || Umberlla__Shelter (State) || Umberlla__Together (State))
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Up__Image (int State)
    {
        if (Umberlla__Up (State) || Umberlla__Change (State))
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Up (int State)
    {
        if (State == state._id.umberlla.close.up || State == state._id.umberlla.open.up)
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Change (int State)
    {
        if (State == state._id.umberlla.close.open || State == state._id.umberlla.open.close)
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Shelter (int State)
    {
        if (State == state._id.umberlla.open.shelter)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the standard and down postures in both plain and shy form, plus the kiss action and
    /// end.
    /// </summary>
    public bool Umberlla__Together (int State)
    {
        if (Umberlla__Together__Standard__Static (State) || Umberlla__Together__Down__Static (State) || Umberlla__Together__Kiss (State))
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Together__Standard__Static (int State)
    {
        if (State == state._id.umberlla.together.standard || State == state._id.umberlla.together.standard_Shy)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Matches the plain standard id only. The shy variant is matched by
    /// Umberlla__Together__Standard__Static but not here, and Umberlla__Together__Down treats the
    /// down posture the same way.
    /// </summary>
    public bool Umberlla__Together__Standard (int State)
    {
        if (State == state._id.umberlla.together.standard)
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Together__Down__Static (int State)
    {
        if (State == state._id.umberlla.together.down || State == state._id.umberlla.together.down_Shy)
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Together__Down (int State)
    {
        if (State == state._id.umberlla.together.down)
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Together__Kiss (int State)
    {
        if (Umberlla__Together__Kiss__Action (State) || Umberlla__Together__Kiss__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Together__Kiss__Action (int State)
    {
        if (State == state._id.umberlla.together.kiss.action)
        {
            return true;
        }
        return false;
    }
    public bool Umberlla__Together__Kiss__End (int State)
    {
        if (State == state._id.umberlla.together.kiss.end)
        {
            return true;
        }
        return false;
    }

    public bool Watering (int State)
    {
        if (State == state._id.watering)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches ready inline, plus action and end through Blow_Bubble__Action. The run, jump and
    /// climb bubble ids are separate and not included.
    /// </summary>
    public bool Blow_Bubble (int State)
    {
        if (State == state._id.blow_Bubble.ready || Blow_Bubble__Action (State))
        {
            return true;
        }
        return false;
    }
    public bool Blow_Bubble__Action (int State)
    {
        if (State == state._id.blow_Bubble.action || State == state._id.blow_Bubble.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches ready plus action and end. Whistle__Ready and Whistle__Action let a caller test
    /// either phase alone.
    /// </summary>
    public bool Whistle (int State)
    {
        if (State == state._id.whistle.ready || Whistle__Action (State))
        {
            return true;
        }
        return false;
    }
    public bool Whistle__Ready (int State)
    {
        if (State == state._id.whistle.ready)
        {
            return true;
        }
        return false;
    }
    public bool Whistle__Action (int State)
    {
        if (State == state._id.whistle.action || State == state._id.whistle.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Covers three phases, each in a down and an up form: ready, action (standard or forward per
    /// direction) and end. For example, a State equal to slash.up.action.forward is true through
    /// Slash__Action__Up, Slash__Action and Slash. Dash, brake, jump, fly and climb slashes are not
    /// counted.
    /// </summary>
    public bool Slash (int State)
    {
        if (Slash__Ready (State) || Slash__Action (State) || Slash__End (State))
        {
            return true;
        }
        return false;
    }
    public bool Slash__Ready (int State)
    {
        if (State == state._id.slash.down.ready || State == state._id.slash.up.ready)
        {
            return true;
        }
        return false;
    }
    public bool Slash__Action (int State)
    {
        if (Slash__Action__Down (State) || Slash__Action__Up (State))
        {
            return true;
        }
        return false;
    }
    private bool Slash__Action__Down (int State)
    {
        if (State == state._id.slash.down.action.standard || State == state._id.slash.down.action.forward)
        {
            return true;
        }
        return false;
    }
    private bool Slash__Action__Up (int State)
    {
        if (State == state._id.slash.up.action.standard || State == state._id.slash.up.action.forward)
        {
            return true;
        }
        return false;
    }
    public bool Slash__End (int State)
    {
        if (State == state._id.slash.down.end || State == state._id.slash.up.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the standing shoot and end ids only. The dash, jump, fly and climb gun-shoot ids
    /// have their own predicates.
    /// </summary>
    public bool Gun_Shoot (int State)
    {
        if (State == state._id.gun_Shoot.shoot || State == state._id.gun_Shoot.end)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches charge and both throw actions, standard and up. _throw.charge also counts as
    /// carrying in Carry__Objects. The run, jump, fly and look-up throw_Charge ids are not part of
    /// this check.
    /// </summary>
    public bool Throw (int State)
    {
        if (State == state._id._throw.charge || State == state._id._throw.action.standard || State == state._id._throw.action.up)
        {
            return true;
        }
        return false;
    }
}
