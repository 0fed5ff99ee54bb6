/*
 * Turns key and touch input into state transitions for a player kneeling on a tile, with one
 * _Update call per frame. The method walks one section per kneel sub-state (idle, sleep, action,
 * clapping, rock-paper-scissors, smell flower, drink, sneeze, blow bubble, whistle, slash, gun
 * shoot, kowtow). Each section tests ply.state and calls the matching state.special.tile.kneel
 * transition. Every transition is followed by return, so at most one happens per call, while combo
 * flags are set without returning. Leaving the tile by up, jump or bubble blowing ends the tile
 * lock and re-enables the special UI. The private helpers decide whether a touch lands next to the
 * player or inside a handheld's range, and they may turn the player to face it.
 */
using UnityEngine;
using Photon.Pun;
using Photon.Realtime;

public class Player__Input__Special__Tile__Kneel : MyBehaviour
{
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input input;
    /// <summary>
    /// common supplies the shared touch tests for clapping, tissue and gun shooting.
    /// </summary>
    public Player__Input__Common common;
    public Player__Input__Special special;
    public Player__Input__Special__Tile tile;



    public void _Update()
    {
        //0.0.00.000 ; Idle
        if (mag.character.state.term.special.kneel.Idle__Common(ply.state) ||
            mag.character.state.term.special.kneel.Clapping__End(ply.state) ||
            mag.character.state.term.special.kneel.Blow_Bubble__End(ply.state) ||
            mag.character.state.term.special.kneel.Whistle__End(ply.state))
        {
            if (mag.input._up.start)
            {
                // Lowers world y by the kneel interact offset before standing, e.g. y 7.25 with an
                // offset of 0.25 gives 7.0.
                float Position_y = ply.phy.position.world.y - mag.physics._interact.kneel.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));

                // The tile lock ends before ground idle is entered, and the UI is re-enabled last;
                // the jump exit below keeps the same order.
                state.special.Tile_Lock_State__End();
                state.standard.ground._static.Idle(false, 0);
                state.special.UI_Enable(true);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.Tile_Lock_State__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
            // Down does not leave the tile; it switches to kowtow and sends the sit sound through
            // Play_Send.
            if (mag.input._down.start)
            {
                state.special.tile.kneel.Kowtow();
                ply.sound.Play_Send(_Sound._id.se.sit);
                return;
            }
        }
        if (mag.character.state.term.special.kneel.Idle__Common(ply.state))
        {
            // The action key runs a priority chain: eating from a food key first, then one branch
            // per handheld action, and a plain Action as the fallback when nothing earlier
            // matches.
            if (mag.input.action.start)
            {
                // Eating needs the facing direction held and a food key at the sit-side interact
                // position.
                if (input.Term__Direction__Same__Keep() && state.common.Term__Eat__Tile__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
                {
                    state.special.tile.kneel.Eat__Tile__Ready();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.smell_Flower))
                {
                    state.special.tile.kneel.Smell_Flower();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.drink))
                {
                    // While holding a drink, clinking wins when Term__Drink__Clink__Kneel(false)
                    // holds. Next comes putting the drink down at the interact position while the
                    // facing direction is held, otherwise the drink-ready pose; every path
                    // returns.
                    if (state.common.Term__Drink__Clink__Kneel(false))
                    {
                        state.special.tile.kneel.Clink__Ready();
                        return;
                    }
                    if (input.Term__Direction__Same__Keep() && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
                    {
                        state.special.tile.kneel.Action();
                        return;
                    }
                    state.special.tile.kneel.Drink__Ready();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.tissue))
                {
                    state.special.tile.kneel.Sneeze__Ready();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.blow_Bubble))
                {
                    state.special.tile.kneel.Blow_Bubble__Ready();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.whistle))
                {
                    state.special.tile.kneel.Whistle__Action();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
                {
                    state.special.tile.kneel.Slash__Ready(ply.phy.direction);
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot))
                {
                    state.special.tile.kneel.Gun_Shoot__Shoot(ply.phy.direction);
                    return;
                }
                // With an empty hand and the facing direction held, Drink__Handheld__Up__Key is
                // tried at the interact position, and Action is entered whatever it returns.
                if (ply.Term_Handheld_Empty() && input.Term__Direction__Same__Keep())
                {
                    state.common.Drink__Handheld__Up__Key(mag.character.state.special.tile._sit.side.eat.interact.position);
                    state.special.tile.kneel.Action();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.clapping))
                {
                    state.special.tile.kneel.Clapping__Action();
                    return;
                }
                if (ply.Term_Handheld_Action(_Dressing._handheld.actions.rock_Paper_Scissors))
                {
                    state.special.tile.kneel.Rock_Paper_Scissors__Ready__Static(false);
                    return;
                }
                state.special.tile.kneel.Action();
                return;
            }
            // Touches are scanned in index order. A touch that matches no test falls through to
            // the next index, and the first match wins and returns.
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    Vector2 Input_Touch_Position = Vector2.zero;
                    Vector2 Input_Touch_Position_World = Vector2.zero;
                    // Only touches for which this test returns true are examined; it fills
                    // Input_Touch_Position and Input_Touch_Position_World by ref for index i.
                    if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref Input_Touch_Position, ref Input_Touch_Position_World, i))
                    {
                        // Adjacency tests use the locked position rather than the physics world
                        // position, so distance is measured from where the kneel lock holds the
                        // player.
                        Vector2 Player_Position = new Vector2(ply._physics._lock.position.x, ply._physics._lock.position.y);
                        // The front-depth tile under the touch is looked up so that
                        // Term__Touch__Eat__Tile can check its food flag.
                        int Touch_Tile_Id = mag.tile.Origin_Id(Input_Touch_Position_World, _Tile.depth.front);
                        if (Term__Touch__Eat__Tile(Player_Position, Input_Touch_Position_World, Touch_Tile_Id))
                        {
                            state.special.tile.kneel.Eat__Tile__Ready();
                            return;
                        }
                        if (common.Term__Touch__Clapping(Input_Touch_Position))
                        {
                            state.special.tile.kneel.Clapping__Action();
                            return;
                        }
                        if (Term__Touch__Drink__Handheld__Down(Player_Position, Input_Touch_Position_World))
                        {
                            state.special.tile.kneel.Action(); //keep key
                            return;
                        }
                        if (common.Term__Touch__Tissue(Input_Touch_Position))
                        {
                            state.special.tile.kneel.Sneeze__Ready();
                            return;
                        }
                        if (Term__Touch__Slash(Input_Touch_Position))
                        {
                            state.special.tile.kneel.Slash__Ready(ply.phy.direction);
                            return;
                        }
                        if (Term__Touch__Gun_Shoot(Input_Touch_Position, i))
                        {
                            state.special.tile.kneel.Gun_Shoot__Shoot(ply.phy.direction);
                            return;
                        }
                        // Picking up a drink, a plain action on an adjacent tile and the look
                        // gesture are only tried with an empty hand.
                        if (ply.Term_Handheld_Empty())
                        {
                            if (Term__Touch__Drink__Handheld__Up(Player_Position, Input_Touch_Position_World))
                            {
                                state.special.tile.kneel.Action(); //keep key
                                return;
                            }
                            if (Term__Touch__Action(Player_Position, Input_Touch_Position_World))
                            {
                                state.special.tile.kneel.Action(); //keep key
                                return;
                            }
                            // A look gesture consumes the touch without changing state.
                            if (input.Term__Touch__UI_Gameplay__Look(Player_Position, Input_Touch_Position_World))
                            {
                                return;
                            }
                        }
                    }
                }
            }
        }



        //0.0.10.000 ; Sleep
        if (mag.character.state.term.special.kneel.Sleep(ply.state))
        {
            // Holding an orientation input wakes the player into kneel idle.
            if (input.Term__Orientation__Keep())
            {
                state.special.tile.kneel.Idle();
                return;
            }
        }



        //0.0.20.000 ; Action
        if (ply.state == mag.character.state._id.kneel.action)
        {
            if (mag.input.jump.start)
            {
                state.special.Tile_Lock_State__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
            if (ply.Term_Handheld_Action(_Dressing._handheld.actions.drink))
            {
                if (mag.input._up.start)
                {
                    state.special.tile.kneel.Drink__Action();
                    return;
                }
                if (input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Kneel(false))
                {
                    state.special.tile.kneel.Clink__Action();
                    return;
                }
            }
        }



        //0.0.30.000 ; Clapping ; Action - Combo ; End - Combo
        if (ply.state == mag.character.state._id.kneel.clapping.action)
        {
            // During a clap, a key press or a clapping touch only flags a combo and does not
            // return, so the rest of _Update still runs this frame.
            if (mag.input.action.start) MyBehaviour.True(ref ply.states._clapping.combo);
            if (common.Term__Touchs__Clapping()) MyBehaviour.True(ref ply.states._clapping.combo);
        }
        // At the clap's end pose, a new press or clapping touch restarts the clap action.
        if (ply.state == mag.character.state._id.kneel.clapping.end)
        {
            if (mag.input.action.start)
            {
                state.special.tile.kneel.Clapping__Action();
                return;
            }
            if (common.Term__Touchs__Clapping())
            {
                state.special.tile.kneel.Clapping__Action();
                return;
            }
        }



        //0.0.40.000 ; Rock-Paper-Scissors
        if (mag.character.state.term.special.kneel.Rock_Paper_Scissors(ply.state))
        {
            //0.0.40.001 ; Static
            if (mag.character.state.term.special.kneel.Rock_Paper_Scissors__Ready(ply.state))
            {
                //0.0.40.002 ; Key-Input
                if (!mag.input.action.keep)
                {
                    // Releasing action cancels back to idle while ready, and this is checked
                    // before any gesture key is read.
                    state.special.tile.kneel.Idle();
                    return;
                }
                else
                {
                    // While action is held, a fresh press picks the gesture: the facing direction
                    // for rock, up for paper, down for scissors.
                    if (input.Term__Direction__Same__Start())
                    {
                        state.special.tile.kneel.Rock_Paper_Scissors__Rock();
                        return;
                    }
                    if (mag.input._up.start)
                    {
                        state.special.tile.kneel.Rock_Paper_Scissors__Paper();
                        return;
                    }
                    if (mag.input._down.start)
                    {
                        state.special.tile.kneel.Rock_Paper_Scissors__Scissors();
                        return;
                    }
                }
            }
            //0.0.40.010 ; Animation
            if (ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.ready._static)
            {
                // Holding the opposite direction plays the ready animation, and releasing it
                // returns to the static ready pose with true passed.
                if (input.Term__Direction__Opposite__Keep())
                {
                    state.special.tile.kneel.Rock_Paper_Scissors__Ready__Animation();
                    return;
                }
            }
            if (ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation)
            {
                if (!input.Term__Direction__Opposite__Keep())
                {
                    state.special.tile.kneel.Rock_Paper_Scissors__Ready__Static(true); //continue
                    return;
                }
            }
            // Each gesture lasts as long as its own key is held, and releasing that key calls
            // Rock_Paper_Scissors__Action_End.
            if (ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.rock)
            {
                if (!input.Term__Direction__Same__Keep())
                {
                    Rock_Paper_Scissors__Action_End();
                    return;
                }
            }
            if (ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.paper)
            {
                if (!mag.input._up.keep)
                {
                    Rock_Paper_Scissors__Action_End();
                    return;
                }
            }
            if (ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.scissors)
            {
                if (!mag.input._down.keep)
                {
                    Rock_Paper_Scissors__Action_End();
                    return;
                }
            }
        }



        //0.0.50.000 ; Smell-Flower
        if (mag.character.state.term.special.kneel.Smell_Flower(ply.state))
        {
            // Smelling the flower lasts only while action is held.
            if (!mag.input.action.keep)
            {
                state.special.tile.kneel.Idle();
                return;
            }
        }



        //0.0.60.000 ; Drink - R ; If(Empty Hand : No_Interact) : Action - Keep ; Else : Action - Up - Once
        if (ply.state == mag.character.state._id.kneel.drink.standard.ready)
        {
            // Releasing action leaves the drink-ready pose for idle before any other key is
            // checked.
            if (!mag.input.action.keep)
            {
                state.special.tile.kneel.Idle();
                return;
            }
            if (mag.input._up.start)
            {
                state.special.tile.kneel.Drink__Action();
                return;
            }
            // Down puts the drink back only if Drink__Handheld__Down__Key succeeds at the interact
            // position; if it fails, the clink test below is still tried.
            if (mag.input._down.start && state.common.Drink__Handheld__Down__Key(mag.character.state.special.tile._sit.side.eat.interact.position))
            {
                state.special.tile.kneel.Action(); //keep key
                return;
            }
            if (input.Term__Direction__Same__Start() && state.common.Term__Drink__Clink__Kneel(false))
            {
                state.special.tile.kneel.Clink__Action();
                return;
            }
        }
        // Drinking lasts while up is held. On release, the player returns to drink-ready if action
        // is still held, otherwise to idle.
        if (ply.state == mag.character.state._id.kneel.drink.standard.action && !mag.input._up.keep)
        {
            if (mag.input.action.keep)
            {
                state.special.tile.kneel.Drink__Ready();
                return;
            }
            state.special.tile.kneel.Idle();
            return;
        }



        //0.0.70.000 ; Sneeze ; End : Control - R
        if (mag.character.state.term.special.kneel.Sneeze__End__Control(ply.state))
        {
            // While action is held, up or down picks which sneeze end plays. Each choice is gated
            // by Term__Input_To_State with the sit-side sneeze end state ids.
            if (!mag.input.action.keep)
            {
                state.special.tile.kneel.Idle();
                return;
            }
            if (input.Term__Input_To_State(mag.character.state._id.sit.side.sneeze.end.up, mag.input._up.start))
            {
                state.special.tile.kneel.Sneeze__End__Up();
                return;
            }
            if (input.Term__Input_To_State(mag.character.state._id.sit.side.sneeze.end.down, mag.input._down.start))
            {
                state.special.tile.kneel.Sneeze__End__Down(true);
                return;
            }
        }



        //0.0.80.000 ; Blow-Bubble ; RB/ E : R / Blow-bubble - Up - Once
        if (mag.character.state.term.special.kneel.Blow_Bubble__Action(ply.state) ||
            mag.character.state.term.special.kneel.Blow_Bubble__End(ply.state))
        {
            // Both the bubble action and its end pose drop to idle when action is released.
            if (!mag.input.action.keep)
            {
                state.special.tile.kneel.Idle();
                return;
            }
        }
        if (mag.character.state.term.special.kneel.Blow_Bubble__Action(ply.state))
        {
            if (mag.input._up.start)
            {
                // Pressing up during the bubble action leaves the tile. World y is lowered by the
                // kneel offset, the lock ends, and the standard handheld bubble action continues
                // with true passed.
                float Position_y = ply.phy.position.world.y - mag.physics._interact.kneel.position_Y_Offset;
                MyBehaviour.Set(ref ply.phy.position.world, new Vector2(ply.phy.position.world.x, Position_y));
                state.special.Tile_Lock_State__End();
                state.standard.action.handheld.Blow_Bubble__Action(true);
                state.special.UI_Enable(true);
                return;
            }
        }



        //0.0.90.000 ; Whistle
        if (ply.state == mag.character.state._id.kneel.whistle.end)
        {
            if (mag.input.action.start)
            {
                state.special.tile.kneel.Whistle__Action();
                return;
            }
        }



        //0.0.A0.000 ; Slash ; Action / Combo ; End / Combo
        if (mag.character.state.term.special.kneel.Slash__Action(ply.state))
        {
            //0.0.A0.010 ; Key
            if (mag.input.action.start)
            {
                // A press during the slash only sets the combo flag and does not return.
                MyBehaviour.True(ref ply.states._slash.combo);
            }
            //0.0.A0.020 ; Touch
            if (input.Term__Touch())
            {
                // The loop stops at the first starting touch inside the slash range;
                // Term__Touch__Slash__Action__Combo also records the combo direction.
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    if (mag.input._touch._default[i].start)
                    {
                        Vector2 Input_Touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                        if (Term__Touch__Slash__Action__Combo(Input_Touch_Position_World))
                        {
                            MyBehaviour.True(ref ply.states._slash.combo);
                            break;
                        }
                    }
                }
            }
        }
        if (mag.character.state.term.special.kneel.Slash__End(ply.state))
        {
            if (mag.input.action.start)
            {
                // A key press restarts the slash toward Slash__End__Direction. A touch restarts it
                // toward ply.phy.direction, which Term__Touch__Slash may have just flipped.
                state.special.tile.kneel.Slash__Ready(state.common.Slash__End__Direction());
                return;
            }
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    if (mag.input._touch._default[i].start)
                    {
                        Vector2 Input_Touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                        if (Term__Touch__Slash(Input_Touch_Position_World))
                        {
                            state.special.tile.kneel.Slash__Ready(ply.phy.direction);
                            return;
                        }
                    }
                }
            }
        }



        //0.0.B0.000 ; Gun-Shoot ; Action / Combo ; End / Combo
        if (mag.character.state.term.special.kneel.Gun_Shoot__Shoot(ply.state))
        {
            //0.0.B0.010 ; Key
            if (mag.input.action.start)
            {
                // Mirrors the slash combo handling, using the gun-shoot hit test and combo flag.
                MyBehaviour.True(ref ply.states._gun_Shoot.combo);
            }
            //0.0.B0.020 ; Touch
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    if (mag.input._touch._default[i].start)
                    {
                        Vector2 Input_Touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                        if (Term__Touch__Gun_Shoot__Shoot__Combo(Input_Touch_Position_World, i))
                        {
                            MyBehaviour.True(ref ply.states._gun_Shoot.combo);
                            break;
                        }
                    }
                }
            }
        }
        if (mag.character.state.term.special.kneel.Gun_Shoot__End(ply.state))
        {
            if (mag.input.action.start)
            {
                // Same split as slash: the key uses Gun_Shoot__End__Direction, while a touch uses
                // ply.phy.direction, which may have just been flipped.
                state.special.tile.kneel.Gun_Shoot__Shoot(state.common.Gun_Shoot__End__Direction());
                return;
            }
            if (input.Term__Touch())
            {
                for (int i = 0; i < mag.input._touch.number; i++)
                {
                    if (mag.input._touch._default[i].start)
                    {
                        Vector2 Input_Touch_Position_World = mag.converter.Position__Input__To__World(mag.input._touch._default[i].position);
                        if (Term__Touch__Gun_Shoot(Input_Touch_Position_World, i))
                        {
                            state.special.tile.kneel.Gun_Shoot__Shoot(ply.phy.direction);
                            return;
                        }
                    }
                }
            }
        }



        //0.0.C0.000 ; Kowtow
        if (mag.character.state.term.special.kneel.Kowtow(ply.state))
        {
            // Any kowtow state allows leaving the tile with jump, ending the lock and re-enabling
            // the UI.
            if (mag.input.jump.start)
            {
                state.special.Tile_Lock_State__End();
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                state.special.UI_Enable(true);
                return;
            }
        }
        if (mag.character.state.term.special.kneel.Kowtow__Standard(ply.state))
        {
            // The standard kowtow lasts only while down is held, and pressing action while bowing
            // starts the kowtow action.
            if (!mag.input._down.keep)
            {
                state.special.tile.kneel.Idle();
                return;
            }
            if (mag.input.action.start)
            {
                state.special.tile.kneel.Kowtow__Action();
                return;
            }
        }
        if (mag.character.state.term.special.kneel.Kowtow__Action(ply.state))
        {
            // When action is released, the kowtow action falls back to the kowtow pose if down is
            // still held, otherwise to idle.
            if (!mag.input.action.keep)
            {
                if (mag.input._down.keep)
                {
                    state.special.tile.kneel.Kowtow();
                    return;
                }
                state.special.tile.kneel.Idle();
                return;
            }
        }
    }

    /// <summary>
    /// Ends a rock, paper or scissors gesture. It returns to idle if action is released, otherwise
    /// to the static ready pose with false so another gesture can be picked.
    /// </summary>
    private void Rock_Paper_Scissors__Action_End()
    {
        if (!mag.input.action.keep)
        {
            state.special.tile.kneel.Idle();
            return;
        }
        state.special.tile.kneel.Rock_Paper_Scissors__Ready__Static(false);
        return;
    }



    /// <summary>
    /// Always returns true. Its only effect is turning the player with Direction_Opposite when
    /// Touch__Direction__Face is not MyBehaviour.positive, measured here against the given player
    /// position.
    /// </summary>
    private bool Term__Touch__Direction(Vector2 Player_Position, Vector2 Touch_Position)
    {
        int Touch_Direction_Face = input.Touch__Direction__Face(Player_Position, Touch_Position);
        if (Touch_Direction_Face == MyBehaviour.positive)
        {
            return true;
        }
        ply.Direction_Opposite();
        return true;
    }
    /// <summary>
    /// Same as the overload above, but Touch__Direction__Face takes only the touch world position.
    /// </summary>
    private bool Term__Touch__Direction(Vector2 Touch_Position_World)
    {
        int Touch_Direction_Face = input.Touch__Direction__Face(Touch_Position_World);
        if (Touch_Direction_Face == MyBehaviour.positive)
        {
            return true;
        }
        ply.Direction_Opposite();
        return true;
    }



    /// <summary>
    /// Requires a food tile directly left or right on the player's row. Coordinates are compared
    /// exactly, so a player at (5,3) accepts (4,3) or (6,3) but not (5,4) or (4.5,3). A pass turns
    /// the player to face the touch and returns true.
    /// </summary>
    private bool Term__Touch__Eat__Tile(Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id)
    {
        if (_Tile.tiles[Touch_Tile_Id].interacts[_Tile.interact.food] == true)
        {
            if (Touch_Position.y == Player_Position.y)
            {
                if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                {
                    return Term__Touch__Direction(Player_Position, Touch_Position);
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Uses the same adjacency rule as eating, with a drink in hand. Drink__Handheld__Down__Touch
    /// is called in both facing branches, and the player turns only when that call succeeds and the
    /// touch is not on the facing side.
    /// </summary>
    private bool Term__Touch__Drink__Handheld__Down(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.drink) == true)
        {
            if (Touch_Position.y == Player_Position.y)
            {
                if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
                {
                    int Touch_Direction_Face = input.Touch__Direction__Face(Player_Position, Touch_Position);
                    if (Touch_Direction_Face == MyBehaviour.positive)
                    {
                        if (state.common.Drink__Handheld__Down__Touch(Touch_Position))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (state.common.Drink__Handheld__Down__Touch(Touch_Position))
                        {
                            ply.Direction_Opposite();
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Tests the touch against a box whose half-size is half of input._touch.slash.range. The box
    /// sits at collider-middle height and is offset along x by position_Offset_X times direction
    /// times face; e.g. x 10, offset 1.5 and a product of -1 give a centre x of 8.5. A hit turns
    /// the player toward the touch and returns true.
    /// </summary>
    private bool Term__Touch__Slash(Vector2 Touch_Position_World)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) == true)
        {
            int Touch_Direction_Face = input.Touch__Direction__Face(Touch_Position_World);
            float Touch_Position_Range_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * ply.phy.direction * Touch_Direction_Face;
            float Touch_Position_Range_Y = ply.phy.position.world.y + ply.phy.collider.middle;
            Vector2 Touch_Position_Range = new Vector2(Touch_Position_Range_X, Touch_Position_Range_Y);

            if (MyBehaviour.Position_Inside_Range(Touch_Position_World, Touch_Position_Range, input._touch.slash.range.Half()))
            {
                if (Touch_Direction_Face == MyBehaviour.positive)
                {
                    return true;
                }
                ply.Direction_Opposite();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Leaves the hit test to common.Term__Gun_Shoot, then turns the player toward the touch; the
    /// direction helper always returns true.
    /// </summary>
    private bool Term__Touch__Gun_Shoot(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
        {
            return Term__Touch__Direction(Touch_Position_World);
        }
        return false;
    }
    /// <summary>
    /// Like the drink put-down test, but calls Drink__Handheld__Up and does not check what is held;
    /// the caller only reaches it with an empty hand.
    /// </summary>
    private bool Term__Touch__Drink__Handheld__Up(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y)
        {
            if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
            {
                int Touch_Direction_Face = input.Touch__Direction__Face(Player_Position, Touch_Position);
                if (Touch_Direction_Face == MyBehaviour.positive)
                {
                    if (state.common.Drink__Handheld__Up(Touch_Position))
                    {
                        return true;
                    }
                }
                else
                {
                    if (state.common.Drink__Handheld__Up(Touch_Position))
                    {
                        ply.Direction_Opposite();
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Accepts any touch on the tile just left or right of the player on the same row, and turns
    /// the player to face it.
    /// </summary>
    private bool Term__Touch__Action(Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y)
        {
            if (Touch_Position.x == Player_Position.x - 1 || Touch_Position.x == Player_Position.x + 1)
            {
                return Term__Touch__Direction(Player_Position, Touch_Position);
            }
        }
        return false;
    }



    /// <summary>
    /// Uses the same range box as Term__Touch__Slash but never calls Direction_Opposite. The signed
    /// side, direction times face, is stored in ply.states._slash.combo_Direction instead.
    /// </summary>
    private bool Term__Touch__Slash__Action__Combo(Vector2 Touch_Position_World)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) == true)
        {
            int Touch_Direction_Face = input.Touch__Direction__Face(Touch_Position_World);
            int Touch_Direction = ply.phy.direction * Touch_Direction_Face;
            float Touch_Position_Range_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * Touch_Direction;
            float Touch_Position_Range_Y = ply.phy.position.world.y + ply.phy.collider.middle;
            Vector2 Touch_Position_Range = new Vector2(Touch_Position_Range_X, Touch_Position_Range_Y);

            if (MyBehaviour.Position_Inside_Range(Touch_Position_World, Touch_Position_Range, input._touch.slash.range.Half()))
            {
                MyBehaviour.Set(ref ply.states._slash.combo_Direction, Touch_Direction);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Runs the same gun hit test as Term__Touch__Gun_Shoot, but stores direction times face in
    /// combo_Direction instead of turning the player.
    /// </summary>
    private bool Term__Touch__Gun_Shoot__Shoot__Combo(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
        {
            int Touch_Direction_Face = input.Touch__Direction__Face(Touch_Position_World);
            MyBehaviour.Set(ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction * Touch_Direction_Face);
            return true;
        }
        return false;
    }
}
