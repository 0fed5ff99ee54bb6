/*
 * Turns key and touch input into the next state while the player sits side-on on a tile. _Update
 * checks ply.state against a series of state tests and reads mag.input. Only calls on
 * state.special.tile.sit_Side or state.common change the state. In the idle-static state each
 * possible action is tried in a fixed order and the method returns on the first match, so the
 * order of the blocks decides which action wins. Touch checks compare a touched world position
 * with the player's locked tile position, and some of them flip the player's facing before they
 * report success. Combo states only set flags in ply.states and do not change the state.
 */
using UnityEngine;

public class Player__Input__Special__Tile__Sit_Side : MyBehaviour
{  
    #region "Door : Manager > Player > Input & Character > State"

    /// <summary>
    /// These references are public and null by default, so they must be assigned before _Update
    /// runs. Every branch dereferences mag, ply, state or input without a null check.
    /// </summary>
    public Manager mag = null;
        public Player__Manager ply = null;
            public Player__State state = null;
            public Player__Input input = null;
                public Player__Input__Common common = null;
                    public Player__Input__Special special = null;
                        public Player__Input__Special__Tile tile = null;
    #endregion

    #region "Update"

        /// <summary>
        /// Runs one pass of sit-side input handling. A branch that issues a state call returns at
        /// once, so at most one transition happens per call. The combo branches (clapping, slash,
        /// gun) only set flags and do not return, so control falls through to the later state
        /// tests.
        /// </summary>
        public void _Update()
        {
                // The key and touch actions below are looked at only while the player sits idle
                // and static. The other states are handled by the separate blocks after this one.
                if(mag.character.state.term.special.sit_Side.Idle__Static(ply.state))
                {
                    // Start
                        if(mag.input.action.start)
                        {
                            // Eat__Tile
                                if(input.Term__Direction__Same__Keep() && state.common.Term__Eat__Tile__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
                                {
                                    // Eating needs the held direction to match the facing and the
                                    // common check to allow eating at the sit-side interact
                                    // position. It is tested before every handheld action, so a
                                    // food tile in front wins over whatever is held.
                                    state.special.tile.sit_Side.Eat__Tile__Ready();
                                    return;
                                }
                            // Jump
                                if(input.Term__Direction__Keep() && state.special.tile.sit_Side.Term__Jump(ply.phy.direction))
                                {
                                    // Jump needs any direction held and Term__Jump to allow a jump
                                    // toward the current facing, ply.phy.direction.
                                    state.special.tile.sit_Side.Jump();
                                    return;
                                }
                            // Smell_Flower
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.smell_Flower))
                                {
                                    // From here on the held item picks the action. Each
                                    // Term_Handheld_Action test returns after its own state call,
                                    // so only the first matching item counts.
                                    state.special.tile.sit_Side.Smell_Flower();
                                    return;
                                }
                            // Drink
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.drink))
                                {
                                    // Clink
                                        if(state.common.Term__Drink__Clink__Sit(false))
                                        {
                                            // With a drink in hand, a clink is tried first. Only
                                            // if Term__Drink__Clink__Sit(false) fails does the
                                            // set-down path get a chance.
                                            state.special.tile.sit_Side.Clink__Ready();
                                            return;
                                        }
                                    // Key
                                        if (input.Term__Direction__Same__Keep() && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
                                        {
                                            // Sets the drink down at the interact position when
                                            // the held direction matches the facing and
                                            // Drink__Handheld__Down__Key succeeds, then enters the
                                            // generic Action state.
                                            state.special.tile.sit_Side.Action();
                                            return;
                                        }
                                    // Ready
                                        state.special.tile.sit_Side.Drink__Ready();
                                    // A drink in hand with neither clink nor set-down possible
                                    // falls to Drink__Ready. This return also keeps the later
                                    // handheld checks from running for a drink.
                                    return;
                                }
                            // Sneeze
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.tissue))
                                {
                                    // The tissue item starts the sneeze sequence, which is later
                                    // steered by the Sneeze__End__Control block.
                                    state.special.tile.sit_Side.Sneeze__Ready();
                                    return;
                                }
                            // Blow_Bubble
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.blow_Bubble))
                                {
                                    state.special.tile.sit_Side.Blow_Bubble__Ready();
                                    return;
                                }
                            // Whistle
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.whistle))
                                {
                                    // Whistle and Gun_Shoot go straight to their action or shoot
                                    // call with no ready stage, unlike Sneeze, Slash and
                                    // Blow_Bubble.
                                    state.special.tile.sit_Side.Whistle__Action();
                                    return;
                                }
                            // Slash
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
                                {
                                    state.special.tile.sit_Side.Slash__Ready();
                                    return;
                                }
                            // Gun_Shoot
                                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot))
                                {
                                    state.special.tile.sit_Side.Gun_Shoot__Shoot();
                                    return;
                                }
                            // Empty
                                // Drink_Detect
                                    if(ply.Term_Handheld_Empty() && input.Term__Direction__Same__Keep())
                                    {
                                        // The return value of Drink__Handheld__Up__Key is not
                                        // read, and Action follows whether or not the pick-up
                                        // happened. This path needs empty hands and the held
                                        // direction matching the facing.
                                        state.common.Drink__Handheld__Up__Key(mag.character.state.special.tile._sit.side.eat.interact.position);
                                        state.special.tile.sit_Side.Action();
                                        return;
                                    }
                                // Clapping
                                    if(ply.Term_Handheld_Action(_Dressing._handheld.actions.clapping))
                                    {
                                        state.special.tile.sit_Side.Clapping__Action();
                                        return;
                                    }
                                // Rock_Paper_Scissors
                                    if(ply.Term_Handheld_Action(_Dressing._handheld.actions.rock_Paper_Scissors))
                                    {
                                        // Rock_Paper_Scissors enters its ready state with false.
                                        // The release path in the Rock_Paper_Scissors block passes
                                        // true to the same call.
                                        state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static(false);
                                        return;
                                    }
                            // Ready
                                state.special.tile.sit_Side.Action();
                            // A press that matched nothing above still leaves idle and enters the
                            // generic sit-side Action state.
                            return;
                        }
                        // Touch
                        if(input.Term__Touch())
                        {
                            // Each active touch is examined in index order. The first touch that
                            // satisfies any check issues its state call and returns, so later
                            // touches are ignored for that frame.
                            for (int i = 0; i < mag.input._touch.number; ++i) 
                            {
                                // Both vectors start at zero because they are passed by ref and
                                // must be definitely assigned before the call fills them.
                                Vector2 touch_Position_Input = Vector2.zero, touch_Position_World = Vector2.zero;
                                if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref touch_Position_Input, ref touch_Position_World, i)) 
                                {
                                    // Check_Touch
                                        Vector2 player_Position = new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);
                                        // The tile id comes from the player's own locked position,
                                        // not from the touch. is_Direction_Change therefore asks
                                        // whether the tile the player sits on also supports
                                        // sitting the other way.
                                        int touch_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                                        bool is_Direction_Change = Term__Tile__Direction_Change(touch_Tile_Id);
                                        // The tile under the touch is looked up separately. Its id
                                        // feeds the food test and the sit/defecate test in the eat
                                        // and jump checks.
                                        Tile__Manager.Tile_Origin touch_Tile = mag.tile.Origin(touch_Position_World, _Tile.depth.front);
                                    // Eat__Tile
                                        if(Term__Touch__Eat__Tile(player_Position, touch_Position_World, touch_Tile.id, is_Direction_Change))
                                        {
                                            // The touch order is eat, jump, clapping, drink down,
                                            // sneeze, slash, gun, then the empty-hand cases. A
                                            // touch that fits several of them takes the earliest
                                            // one.
                                            state.special.tile.sit_Side.Eat__Tile__Ready();
                                            return;
                                        }
                                    // Jump
                                        if(Term__Touch__Jump(player_Position, touch_Position_World, touch_Tile.id, is_Direction_Change))
                                        {
                                            state.special.tile.sit_Side.Jump();
                                            return;
                                        }
                                    // Clapping
                                        if(common.Term__Touch__Clapping(touch_Position_Input))
                                        {
                                            state.special.tile.sit_Side.Clapping__Action();
                                            return;
                                        }
                                    // Drink
                                        if(Term__Touch__Drink_Handheld_Down(player_Position, touch_Position_World, is_Direction_Change))
                                        {
                                            // Term__Touch__Drink_Handheld_Down checks that a drink
                                            // is held and the touch is diagonal-above the player.
                                            // It may also flip the facing before returning true.
                                            state.special.tile.sit_Side.Action();
                                            return;
                                        }
                                    // Sneeze
                                        if(common.Term__Touch__Tissue(touch_Position_Input))
                                        {
                                            state.special.tile.sit_Side.Sneeze__Ready();
                                            return;
                                        }
                                    // Slash
                                        if(Term__Touch__Slash(touch_Position_Input, is_Direction_Change))
                                        {
                                            state.special.tile.sit_Side.Slash__Ready();
                                            return;
                                        }
                                    // Gun_Shoot
                                        if(Term__Touch__Gun_Shoot(touch_Position_Input, is_Direction_Change, i))
                                        {
                                            state.special.tile.sit_Side.Gun_Shoot__Shoot();
                                            return;
                                        }
                                    // Free_Drink
                                        if(ply.Term_Handheld_Empty())
                                        {
                                            // Drink_Up
                                                if(Term__Touch__Drink__Handheld__Up(player_Position, touch_Position_World, is_Direction_Change))
                                                {
                                                    // Only with empty hands: first try picking a drink
                                                    // up at the touched diagonal-above tile, then accept
                                                    // any neighbouring tile as a plain Action. If
                                                    // Term__Touch__UI_Gameplay__Look is true, _Update
                                                    // returns without any state change.
                                                    state.special.tile.sit_Side.Action();
                                                    return;
                                                }
                                            // Ready
                                                if(Term__Touch__Action(player_Position, touch_Position_World, is_Direction_Change))
                                                {
                                                    state.special.tile.sit_Side.Action();
                                                    return;
                                                }
                                            // Eat__Plate__UI
                                                if(input.Term__Touch__UI_Gameplay__Look(player_Position, touch_Position_World))
                                                    return;
                                        }
                                }
                            }
                        }
                }
                // Drinks
                if(ply.state == mag.character.state._id.sit.side.action && ply.Term_Handheld_Action(_Dressing._handheld.actions.drink))
                {
                    // Start
                    if(mag.input._up.start) // Key
                    {
                        // While in the sit-side action state holding a drink, pressing up this
                        // frame drinks. A same-direction press is checked second and clinks, if
                        // the clink check allows it.
                        state.special.tile.sit_Side.Drink__Action();
                        return;
                    }
                    else if(input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Sit(false)) // Clink
                    {
                        state.special.tile.sit_Side.Clink__Action();
                        return;
                    }
                }
                // Clapping
                if(ply.state == mag.character.state._id.sit.side.clapping.action)
                {
                    // Start
                        if(mag.input.action.start)
                        {
                            // During the clapping action a key press or a clapping touch passes
                            // the combo flag to True by reference. The state itself is not changed
                            // here.
                            True(ref ply.states._clapping.combo);
                        }
                        // Touch
                        if(common.Term__Touchs__Clapping())
                        {
                            True(ref ply.states._clapping.combo);
                        }
                }
                // In the clapping end state a new press or clapping touch restarts
                // Clapping__Action, so repeated input chains claps.
                if(ply.state == mag.character.state._id.sit.side.clapping.end)
                {
                    // Start
                        if(mag.input.action.start)
                        {
                            state.special.tile.sit_Side.Clapping__Action();
                            return;
                        }
                        // Touch
                        if(common.Term__Touchs__Clapping())
                        {
                            state.special.tile.sit_Side.Clapping__Action();
                            return;
                        }
                }
                // Rock_Paper_Scissors
                if(mag.character.state.term.special.sit_Side.Rock_Paper_Scissors(ply.state))
                {
                    // From the ready state the action key must stay held. Releasing it returns to
                    // idle before any hand is read. Same-direction, up and down presses then
                    // choose rock, paper or scissors.
                    if(mag.character.state.term.special.sit_Side.Rock_Paper_Scissors__Ready(ply.state))
                    {
                        // Keep__False
                            if (!mag.input.action.keep) 
                            {
                                state.special.tile.sit_Side.Idle(ply.phy.direction);
                                return;
                            }
                        // Rock
                            if(input.Term__Direction__Same__Start())
                            {
                                state.special.tile.sit_Side.Rock_Paper_Scissors__Rock();
                                return;
                            }
                        // Paper
                            if(mag.input._up.start)
                            {
                                state.special.tile.sit_Side.Rock_Paper_Scissors__Paper();
                                return;
                            }
                        // Scissors
                            if(mag.input._down.start)
                            {
                                state.special.tile.sit_Side.Rock_Paper_Scissors__Scissors();
                                return;
                            }
                    }
                    // Ready
                        // Static -> Animation
                            if(ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.ready._static && input.Term__Direction__Opposite__Keep())
                            {
                                // Holding the opposite direction switches the ready pose from
                                // static to animated. Releasing that direction switches it back
                                // through Ready__Static(true).
                                state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Animation();
                                return;
                            }
                        // Animation -> Static
                            else if(ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation && !input.Term__Direction__Opposite__Keep())
                            {
                                state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static(true);
                                return;
                            }
                    // Action
                        // Rock__Direction
                            else if(ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.rock && !input.Term__Direction__Same__Keep())
                            {
                                // Rock lasts while the same direction is held, paper while up is
                                // held, scissors while down is held. Releasing the key for the
                                // current hand goes through Rock_Paper_Scissors__Action_End.
                                Rock_Paper_Scissors__Action_End();
                                return;
                            }
                        // Paper__Up
                            if(ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.paper && !mag.input._up.keep)
                            {
                                Rock_Paper_Scissors__Action_End();
                                return;
                            }
                        // Scissors__Down
                            if(ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.scissors && !mag.input._down.keep)
                            {
                                Rock_Paper_Scissors__Action_End();
                                return;
                            }
                }
                // Smell_Flower__Keep__False
                if (mag.character.state.term.special.sit_Side.Smell_Flower(ply.state) && !mag.input.action.keep) 
                {
                    // Smelling a flower lasts only while the action key is held. On release the
                    // player goes back to idle with the current facing.
                    state.special.tile.sit_Side.Idle(ply.phy.direction);
                    return;
                }
                // Drink__Standard
                if (ply.state == mag.character.state._id.sit.side.drink.standard.ready) 
                {
                    // Keep__False
                        if (!mag.input.action.keep) 
                        {
                            // The standard drink-ready pose also needs the action key held. On
                            // release it returns to idle before the up, down or clink keys are
                            // read.
                            state.special.tile.sit_Side.Idle(ply.phy.direction);
                            return;
                        }
                    // Key
                        if (mag.input._up.start) 
                        {
                            // Up drinks. Down sets the drink down at the interact position, but
                            // only when Drink__Handheld__Down__Key succeeds. A same-direction
                            // press tries a clink.
                            state.special.tile.sit_Side.Drink__Action();
                            return;
                        } 
                        else if(mag.input._down.start && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
                        {
                            state.special.tile.sit_Side.Action();
                            return;
                        }
                    // Clink
                        else if(input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Sit(false)) 
                        {
                            state.special.tile.sit_Side.Clink__Action();
                            return;
                        }  
                } 
                // This block runs once up is no longer held during the drink action. A still-held
                // action key returns to Drink__Ready, and otherwise the player goes to idle.
                if (ply.state == mag.character.state._id.sit.side.drink.standard.action && !mag.input._up.keep) 
                {
                    // Ready
                        if (mag.input.action.keep) 
                        {
                            state.special.tile.sit_Side.Drink__Ready();
                            return;
                        }
                    // Idle
                        state.special.tile.sit_Side.Idle(ply.phy.direction);
                    return;
                }
                // Sneeze__End__Control
                if(mag.character.state.term.special.sit_Side.Sneeze__End__Control(ply.state))
                {
                    // Keep__False
                        if (!mag.input.action.keep) 
                        {
                            // During the controllable end of a sneeze, releasing the action key
                            // goes to idle. Otherwise Term__Input_To_State pairs each target state
                            // with its key press, up or down.
                            state.special.tile.sit_Side.Idle(ply.phy.direction);
                            return;
                        }
                    // Control
                        if(input.Term__Input_To_State(mag.character.state._id.sit.side.sneeze.end.up, mag.input._up.start))
                        {
                            state.special.tile.sit_Side.Sneeze__End__Up();
                            return;
                        }
                        else if(input.Term__Input_To_State(mag.character.state._id.sit.side.sneeze.end.down, mag.input._down.start))
                        {
                            state.special.tile.sit_Side.Sneeze__End__Down(true);
                            return;
                        }
                }
                // Blow_Bubble__Keep__False
                if(mag.character.state.term.special.sit_Side.Blow_Bubble__Action(ply.state) && !mag.input.action.keep)
                {
                    // Blowing bubbles continues only while the action key is held.
                    state.special.tile.sit_Side.Idle(ply.phy.direction);
                    return;
                }
                // Whistle
                if(ply.state == mag.character.state._id.sit.side.whistle.end && mag.input.action.start)
                {
                    // In the whistle end state another press starts Whistle__Action again.
                    state.special.tile.sit_Side.Whistle__Action();
                    return;
                }
                // Slash
                    // Action
                        if(mag.character.state.term.special.sit_Side.Slash__Action(ply.state))
                        {
                            // Start
                                if(mag.input.action.start)
                                {
                                    // During a slash action a key press or a valid touch only
                                    // marks the combo flag. The slash end state below turns that
                                    // into a new Slash__Ready on fresh input.
                                    True(ref ply.states._slash.combo);
                                }
                                // Touch
                                if(input.Term__Touch())
                                {
                                    for (int i = 0; i < mag.input._touch.number; ++i) 
                                    {
                                        if(mag.input._touch._default[i].start)
                                        {
                                            // Convert
                                                // Position_World
                                                Vector2 touch_Position_Input = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                                            // Check_Touch
                                                Vector2 player_Position = new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);
                                                // touch_Position_Input here already holds the
                                                // converted world position and is checked as one.
                                                // The player position and direction-change test are
                                                // worked out the same way as in the idle touch
                                                // branch.
                                                int touch_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                                                bool is_Direction_Change = Term__Tile__Direction_Change(touch_Tile_Id);
                                            // Ready
                                                if(Term__Touch__Slash__Action__Combo(touch_Position_Input, is_Direction_Change))
                                                {
                                                    // The first touch that passes stops the loop, so
                                                    // only that touch's combo direction is stored in
                                                    // ply.states._slash.
                                                    True(ref ply.states._slash.combo);
                                                    break;
                                                }
                                        }
                                    }
                                }
                        }
                    // End
                        if(mag.character.state.term.special.sit_Side.Slash__End(ply.state))
                        {
                            // Start
                                if(mag.input.action.start)
                                {
                                    // From the slash end state a key press starts a new slash at
                                    // once. A touch must pass the full Term__Touch__Slash check,
                                    // which can also flip facing.
                                    state.special.tile.sit_Side.Slash__Ready(); 
                                    return;   
                                }
                                // Touch
                                if(input.Term__Touch())
                                {
                                    for (int i = 0; i < mag.input._touch.number; ++i) 
                                    {
                                        if(mag.input._touch._default[i].start)
                                        {
                                            // Convert
                                                // Position_World
                                                Vector2 touch_Position_Input = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                                            // Check_Touch
                                                Vector2 player_Position = new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);
                                                int touch_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                                                bool is_Direction_Change = Term__Tile__Direction_Change(touch_Tile_Id);
                                            // Ready
                                                if(Term__Touch__Slash(touch_Position_Input, is_Direction_Change)) 
                                                {
                                                    state.special.tile.sit_Side.Slash__Ready(); 
                                                    return;   
                                                }
                                        }
                                    }
                                } 
                        }
                // Gun_Shoot
                    // Shoot
                        if(mag.character.state.term.special.sit_Side.Gun_Shoot__Shoot(ply.state))
                        {
                            // Start
                                if(mag.input.action.start)
                                {
                                    // The gun-shoot action mirrors slash: input during the shoot
                                    // only sets the gun combo flag, and the combo check records a
                                    // direction.
                                    True(ref ply.states._gun_Shoot.combo);
                                }
                                // Touch
                                if(input.Term__Touch())
                                {
                                    for (int i = 0; i < mag.input._touch.number; ++i) 
                                    {
                                        if(mag.input._touch._default[i].start)
                                        {
                                            // Convert
                                                // Position_World
                                                Vector2 touch_Position_Input = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                                            // Check_Touch
                                                Vector2 player_Position = new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);
                                                int touch_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                                                bool is_Direction_Change = Term__Tile__Direction_Change(touch_Tile_Id);
                                            // Ready
                                                if(Term__Touch__Gun_Shoot__Shoot__Combo(touch_Position_Input, is_Direction_Change, i))
                                                {
                                                    // As with slash, break ends the scan after the first
                                                    // passing touch.
                                                    True(ref ply.states._gun_Shoot.combo);
                                                    break;
                                                }
                                        }
                                    }
                                }
                        }
                    // End
                        if(mag.character.state.term.special.sit_Side.Gun_Shoot__End(ply.state))
                        {
                            // Start
                                if(mag.input.action.start)
                                {
                                    // From the gun end state a press shoots again. A touch must
                                    // pass Term__Touch__Gun_Shoot for its own index.
                                    state.special.tile.sit_Side.Gun_Shoot__Shoot(); 
                                    return;   
                                }
                                // Touch
                                if(input.Term__Touch())
                                {
                                    for (int i = 0; i < mag.input._touch.number; ++i) 
                                    {
                                        if(mag.input._touch._default[i].start)
                                        {
                                            // Convert
                                                // Position_World
                                                Vector2 touch_Position_Input = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                                            // Check_Touch
                                                Vector2 player_Position = new Vector2((float)ply._physics._lock.position.x, (float)ply._physics._lock.position.y);
                                                int touch_Tile_Id = mag.tile.Origin_Id(player_Position, _Tile.depth.front);
                                                bool is_Direction_Change = Term__Tile__Direction_Change(touch_Tile_Id);
                                            // Ready
                                                if(Term__Touch__Gun_Shoot(touch_Position_Input, is_Direction_Change, i)) 
                                                {
                                                    state.special.tile.sit_Side.Gun_Shoot__Shoot(); 
                                                    return;   
                                                }
                                        }
                                    }
                                } 
                        }
        }
            
            // ---
            // --- General
            // ---
            
            // --- Direction
            bool Term__Tile__Direction_Change(int Tile_Id)
            {
                // Interact__Sit__Direction_Front
                if(ply.phy.direction == right)
                {
                    // Facing right, turning is allowed when the tile has the sit-left interact. In
                    // any other facing it needs sit-right. Tile_Id must be a valid index into
                    // _Tile.tiles.
                    if(_Tile.tiles[Tile_Id].interacts[_Tile.interact.sit.left])
                    {
                        return true;
                    }
                }
                else 
                {
                    if(_Tile.tiles[Tile_Id].interacts[_Tile.interact.sit.right])
                    {
                        return true;
                    }
                }
                return false;
            }

            // --- Rock_Paper_Scissors
            void Rock_Paper_Scissors__Action_End()
            {
                // Keep__False
                    if (!mag.input.action.keep) 
                    {
                        // Shared exit for rock, paper and scissors. If the action key is no longer
                        // held the player goes to idle. Otherwise the hand returns to the static
                        // ready pose with false.
                        state.special.tile.sit_Side.Idle(ply.phy.direction);
                    }
                // Action
                    else
                    {
                        state.special.tile.sit_Side.Rock_Paper_Scissors__Ready__Static(false);
                    } 
            }

            // ---
            // --- Touch
            // ---
            
            // --- Direction
            bool Term__Touch__Direction (Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change)
            {
                // Check_Direction
                    int direction = input.Touch__Direction__Face(Player_Position, Touch_Position);
                // Positive
                    if(direction == positive)
                    {
                        // Touch__Direction__Face compares the touch with the player, and a
                        // positive result passes. Any other result passes only when turning is
                        // allowed, and then the facing is flipped here, so calling this check
                        // changes state.
                        return true;
                    }
                // Negative
                    else if(Is_Direction_Change)
                    {
                        ply.Direction_Opposite(); // Change__Direction 
                        return true;
                    }
                return false;
            }
            /// <summary>
            /// Same decision as the overload above, but Touch__Direction__Face works from the touch
            /// world position alone.
            /// </summary>
            bool Term__Touch__Direction (Vector2 Touch_Position_World, bool Is_Direction_Change)
            {
                // Check_Direction
                    int direction = input.Touch__Direction__Face(Touch_Position_World);
                // Positive
                    if(direction == positive)
                    {
                        return true;
                    }
                // Negative
                    else if(Is_Direction_Change)
                    {
                        ply.Direction_Opposite(); // Change__Direction 
                        return true;
                    }
                return false;
            }

            // --- Eat__Tile
            bool Term__Touch__Eat__Tile (Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id, bool Is_Direction_Change)
            {
                // Eat__Plate_Detect
                if(_Tile.tiles[Touch_Tile_Id].interacts[_Tile.interact.food])
                {
                    // Y := Player_Position_Y + 1
                        if(Touch_Position.y == Player_Position.y + 1)
                        {
                            // X := Player_Position_X +- 1
                                if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                                {
                                    // Check_Direction
                                        int direction = input.Touch__Direction__Face(Player_Position, Touch_Position);
                                    // Positive
                                        if(direction == positive)
                                        {
                                            // The touch must hit a food tile exactly one row above
                                            // the player and one column to either side. For a
                                            // player at (5,3), only (4,4) or (6,4) pass. The
                                            // comparisons use exact float equality on these
                                            // positions.
                                            if(state.common.Term__Eat__Tile__Touch(Touch_Position))
                                            {
                                                return true;
                                            }
                                        }
                                    // Negative
                                        else if(Is_Direction_Change && state.common.Term__Eat__Tile__Touch(Touch_Position))
                                        {
                                            // On the non-facing side, the eat check runs before
                                            // the flip. The facing therefore changes only when
                                            // eating at that tile will succeed.
                                            ply.Direction_Opposite(); // Change__Direction 
                                            return true;
                                        }
                                }
                        }
                }
                return false;
            }

            // --- Jump
            bool Term__Touch__Jump(Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id, bool Is_Direction_Change)
            {
                // Find__Interact__Sit_Or__Interact__Defecate
                if(mag.tile.term.Interact__Sit__All(Touch_Tile_Id) || mag.tile.term.Interact__Defecate__All(Touch_Tile_Id))
                {
                    // Y := Player_Position_Y
                        if(Touch_Position.y == Player_Position.y)
                        {
                            // X := Player_Position_X +- 1
                                if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                                {
                                    // Check_Direction
                                        int direction = input.Touch__Direction__Face(Player_Position, Touch_Position);
                                    // Positive
                                        if(direction == positive)
                                        {
                                            // The touched neighbour on the same row must support
                                            // sitting or defecating. For a player at (5,3) that
                                            // means (4,3) or (6,3). Term__Jump is asked about the
                                            // current facing.
                                            if(state.special.tile.sit_Side.Term__Jump(ply.phy.direction))
                                            {
                                                return true;
                                            }
                                        }
                                    // Negative
                                        else if(Is_Direction_Change && state.special.tile.sit_Side.Term__Jump(MyExtension.Opposite(ply.phy.direction)))
                                        {
                                            // For a touch behind the player, Term__Jump is asked
                                            // about the opposite direction first, and the facing
                                            // is flipped only if that jump is allowed.
                                            ply.Direction_Opposite(); // Change__Direction 
                                            return true;
                                        }
                                }
                        }
                }
                return false;
            }

            // --- Drink__Handheld
                // Down
                    bool Term__Touch__Drink_Handheld_Down (Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change)
                    {
                        // Detect_Drink
                        if(ply.Term_Handheld_Action(_Dressing._handheld.actions.drink))
                        {
                            // Y := Player_Position_Y + 1
                                if(Touch_Position.y == Player_Position.y + 1)
                                {
                                    // X := Player_Position_X +- 1
                                        if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                                        {
                                            // Check_Direction
                                                int direction = input.Touch__Direction__Face(Player_Position, Touch_Position);
                                            // Positive
                                                if(direction == positive)
                                                {
                                                    // Same diagonal-above rule as eating, for a player
                                                    // at (5,3) the tiles (4,4) or (6,4), but it also
                                                    // requires a drink in hand.
                                                    // Drink__Handheld__Down__Touch must succeed before
                                                    // the facing flips.
                                                    if(state.common.Drink__Handheld__Down__Touch(Touch_Position))
                                                    {
                                                        return true;
                                                    }
                                                }
                                            // Negative
                                                else if(Is_Direction_Change && state.common.Drink__Handheld__Down__Touch(Touch_Position))
                                                {
                                                    ply.Direction_Opposite(); // Change__Direction 
                                                    return true;
                                                }
                                        }
                                }
                        }
                        return false;
                    }

            // --- Slash
            bool Term__Touch__Slash (Vector2 Touch_Position_World, bool Is_Direction_Change)
            {
                // Handheld__Slash_Detect
                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
                {
                    // Slash__Direction
                        int direction = input.Touch__Direction__Face(Touch_Position_World);
                    // Touch__Box
                        float x = ply.phy.position.world.x + input._touch.slash.position_Offset_X*ply.phy.direction*direction;
                        // The hit box is centred beside the player at collider middle height. Its
                        // x is player x + offset × facing × face-result, so it sits on whichever
                        // side was touched. For example, facing 1 with a face result of -1 gives
                        // player x − offset.
                        float y = ply.phy.position.world.y + ply.phy.collider.middle;
                    // Range
                        Vector2 range_Position = new Vector2(x, y);
                        // The touch must lie within half the configured slash range of that
                        // centre. The direction rule then applies, and it can flip facing.
                        if(Position_Inside_Range(Touch_Position_World, range_Position, input._touch.slash.range.Half()))
                        {
                            // Direction
                                if(direction == positive)
                                {
                                    return true;
                                }
                                else if(Is_Direction_Change)
                                {
                                    ply.Direction_Opposite(); // Change__Direction 
                                    return true;
                                }
                        }
                }
                return false;
            }

            // --- Gun_Shoot
            bool Term__Touch__Gun_Shoot (Vector2 Touch_Position_World, bool Is_Direction_Change, int Input_Touch_Id)
            {
                if(common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
                {
                    // The common gun check for this touch index must pass first. The shared
                    // direction rule then decides, and it may flip facing.
                    return Term__Touch__Direction(Touch_Position_World, Is_Direction_Change);
                }
                return false;
            }
            
            // --- Free_Drink__Handheld
                // Up
                    bool Term__Touch__Drink__Handheld__Up (Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change)
                    {
                        // Y := Player_Position_Y + 1
                            if(Touch_Position.y == Player_Position.y + 1)
                            {
                                // X := Player_Position_X +- 1
                                    if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                                    {
                                        // Check_Direction
                                            int direction = input.Touch__Direction__Face(Player_Position, Touch_Position);
                                        // Positive
                                            if(direction == positive)
                                            {
                                                // Picking a drink up uses the diagonal-above tiles.
                                                // Drink__Handheld__Up must succeed before the facing
                                                // is allowed to flip.
                                                if(state.common.Drink__Handheld__Up(Touch_Position))
                                                {
                                                    return true;
                                                }
                                            }
                                        // Negative
                                            else if(Is_Direction_Change && state.common.Drink__Handheld__Up(Touch_Position))
                                            {
                                                ply.Direction_Opposite(); // Change__Direction 
                                                return true;
                                            }
                                    }
                            }
                        return false;
                    }
            // --- Free_Action
            bool Term__Touch__Action (Vector2 Player_Position, Vector2 Touch_Position, bool Is_Direction_Change)
            {
                // Y := Player_Position_Y | Player_Position_Y + 1
                    if(Touch_Position.y == Player_Position.y || Touch_Position.y == Player_Position.y + 1)
                    {
                        // X := Player_Position_X +- 1
                            if(Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                            {
                                // Accepts the four side neighbours on the player's row and the row
                                // above. For a player at (5,3) these are (4,3), (6,3), (4,4) and
                                // (6,4). The direction rule decides, and it may flip facing.
                                return Term__Touch__Direction(Player_Position, Touch_Position, Is_Direction_Change);
                            }
                    }
                    
                return false;
            }
            
        // --- Combo
            // --- Slash
            bool Term__Touch__Slash__Action__Combo (Vector2 Touch_Position_World, bool Is_Direction_Change)
            {
                // Handheld__Slash_Detect
                if(ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
                {
                    // Slash__Direction
                        int direction = input.Touch__Direction__Face(Touch_Position_World);
                        // combo_Direction is the facing times the face result, which gives the
                        // side where the next slash should land.
                        int combo_Direction = ply.phy.direction * direction;
                    // Touch__Box
                        float x = ply.phy.position.world.x + input._touch.slash.position_Offset_X*combo_Direction;
                        float y = ply.phy.position.world.y + ply.phy.collider.middle;
                    // Range
                        Vector2 range_Position = new Vector2(x, y);
                        if(Position_Inside_Range(Touch_Position_World, range_Position, input._touch.slash.range.Half()))
                        {
                            // Direction
                                if(direction == positive)
                                {
                                    // Both passing branches store the same combo_Direction. Unlike
                                    // Term__Touch__Slash, this combo check never flips the facing,
                                    // and a touch behind counts only when turning is allowed.
                                    Set(ref ply.states._slash.combo_Direction, combo_Direction);
                                    return true;
                                }
                                else if(Is_Direction_Change)
                                {
                                    Set(ref ply.states._slash.combo_Direction, combo_Direction);
                                    return true;
                                }
                        }
                }
                return false;
            }

            // --- Gun_Shoot
            bool Term__Touch__Gun_Shoot__Shoot__Combo (Vector2 Input_Position, bool Is_Direction_Change, int Input_Touch_Id)
            {
                if(common.Term__Gun_Shoot(Input_Position, Input_Touch_Id))
                {
                    // Shoot__Direction
                        int direction = input.Touch__Direction__Face(Input_Position);
                        // Same combo rule for the gun. The sign of facing × face result goes into
                        // ply.states._gun_Shoot.combo_Direction.
                        int combo_Direction = ply.phy.direction * direction;
                    // Direction
                        if(direction == positive)
                        {
                            Set(ref ply.states._gun_Shoot.combo_Direction, combo_Direction);
                            return true;
                        }
                        else if(Is_Direction_Change)
                        {
                            // As with the slash combo, a touch behind the player records the
                            // direction without flipping facing.
                            Set(ref ply.states._gun_Shoot.combo_Direction, combo_Direction);
                            return true;
                        }
                }
                return false;
            }
    #endregion
}
