/*
 * Drives a player's handheld-item actions: giving, smelling a flower, drinking and clinking,
 * sneezing, sweeping with a broom, opening and closing an umbrella and sharing it, watering,
 * blowing bubbles, whistling, slashing and shooting. Most actions are small state chains. An entry
 * method sets a state id, and often a duration, through Player__State. A matching __Update method
 * polls a timer on ply and calls the next entry method, ending in the ground idle state or in
 * another action for combos. Tile, guest, effect and sound changes go through the shared manager,
 * and most of them are mirrored to other players through mag.multi.passage.
 */
using UnityEngine;

public class Player__State__Standard__Action__Handheld : MyBehaviour
{
    /// <summary>
    /// Shared manager; the shown code reaches tiles, guests, effects, sound, input, camera, data
    /// saving and network messages through it.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// The player being driven; its _sprite timer and time, states substructures, physics and
    /// dressing ids are read and written by every chain below.
    /// </summary>
    public Player__Manager ply;
    public Player__State state;
    public Player__Sprite sprite;
    public Player__Input input;
    public Player__State__Common common;
    public Player__State__Standard standard;

    public void Give__Ready()
    {
        // Stops the player and enters the give-ready state; Give__Ready__Update then waits for the
        // ready time on the sprite timer.
        state.Set__Speed_Zero(mag.character.state._id.give.ready);
    }
    public void Give__Ready__Update()
    {
        // When the ready time has passed, the give action starts and guests around a point offset
        // from the player by the slant position are passed to the common shy interaction, in the
        // same frame.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._give.times.ready))
        {
            Give__Action();
            Vector2 _interact_Shy_Center = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._give.give.position.slant);
            common.Give__Shy__Interact(_interact_Shy_Center);
        }
    }
    public void Give__Action()
    {
        state._Set(mag.character.state._id.give.action);
        // Resets the step counter so the action animation starts from its first step.
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
    }
    public void Give__Action__Update()
    {
        // Waits until common reports the give action finished for the second give-action image,
        // then leaves through the common action-end state.
        if (common.Term__Give__Action__Update__End(_Image.state.give.action[1]))
        {
            common.Action__End__State();
        }
    }
    public void Smell_Flower()
    {
        common.Smell_Flower(mag.character.state._id.smell_Flower);
    }
    public void Smell_Flower__Update()
    {
        common.Smell_Flower__Update();
    }

    public void Drink__Ready()
    {
        // Drink__Ready is also the return point after a clink finishes, so it stops the player as
        // well as setting the state.
        state._Set(mag.character.state._id.drink.standard.ready);
        ply.Speed_Zero();
    }
    public void Drink__Action()
    {
        // The drink action is set with the loop time of the drink sound as its duration, and the
        // drink sound starts at the same moment.
        state._Set(mag.character.state._id.drink.standard.action, 0, mag.character.state.standard.action._drink.sound.loop_Time);
        mag.sound.Play(_Sound._id.se.drink);
    }

    public void Clink__Action__Effect(Vector2 Position)
    {
        // Converts the configured offset into a world position relative to the player, then plays
        // the clink effect locally, sends the same effect to other players and plays and sends the
        // clink sound.
        Vector2 _position_Offset = mag.physics.Position_Offset(ply.phy, Position);
        mag.effect._Set(mag.effect._id.clink, _position_Offset, ply.phy.direction);
        mag.multi.passage.Effect(mag.effect._id.clink, _position_Offset);
        ply.sound.Play_Send(_Sound._id.se.clink);
    }
    public void Clink__Ready()
    {
        // The ready duration given here becomes ply._sprite.time, which Clink__Ready__Update
        // compares against.
        state._Set(mag.character.state._id.drink.clink.ready, 0, mag.character.state.standard.action._drink.clink.times.ready);
    }
    public void Clink__Ready__Update()
    {
        // Uses the duration stored by Clink__Ready rather than a constant, so changing the ready
        // time in that call changes this wait.
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
        {
            Clink__Action__Standard();
        }
    }
    public void Clink__Action__Standard()
    {
        
        // Sets the shared clink action state with the clink action time, then runs the common step
        // reset and effect check.
        state._Set(mag.character.state._id.drink.clink.action.standard, 0, mag.character.state.standard.action._drink.clink.times.action);
        Clink__Action();

    }
    public void Clink__Action__Combo()
    {
        // Uses the same state id and action time as Clink__Action__Standard, so a combo clink
        // plays the standard clink animation.
        state._Set(mag.character.state._id.drink.clink.action.standard, 0, mag.character.state.standard.action._drink.clink.times.action);
        Clink__Action();
        
    }
    void Clink__Action()
    {

        // Step reset must come before the update runs, because Clink__Action__Update compares the
        // step against the end step.
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);

        // The clink effect, its network copy and the sound are played only when
        // common.Term__Drink__Clink__Stand(true) holds; otherwise the animation runs silently.
        if (common.Term__Drink__Clink__Stand(true))
        {
            Clink__Action__Effect(mag.character.state.standard.action._drink.clink.effect.position);
        }
    }
    public void Clink__Action__Update()
    {
        // Each time the step timer fires, the step may move on. On reaching the end step, the end
        // duration and the second Clink action image are set for the last step. When the timer
        // fires again in any other step, the player goes back to Drink__Ready.
        if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time))
        {
            if (ply.states.step == mag.character.state.standard.action._action.step.end)
            {
                Set(ref ply._sprite.time, mag.character.state.standard.action._drink.clink.times.end);
                sprite.Image_Set(mag.character.image.step.Clink__Action(
                    ply.dressing_Id[_Dressing._type.body],
                    1
                ));
            }
            else
            {
                Drink__Ready();
            }
        }
    }

    public void Sneeze__Ready()
    {
        // Sneezing runs ready, action and end states, each timed on the sprite timer with its own
        // entry in _sneeze._time.
        common.Sneeze__Ready(mag.character.state._id.sneeze.ready);
    }
    public void Sneeze__Ready__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.ready))
        {
            Sneeze__Action();
        }
    }

    public void Sneeze__Action()
    {
        // The standard sneeze uses the side effect id and the standard effect position; the shared
        // common method does the state change and the effect.
        common.Sneeze__Action(mag.character.state._id.sneeze.action,
            mag.effect._id.sneeze.side,
            mag.character.state.standard.action._sneeze.effect.position.standard);
    }
    public void Sneeze__Action__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.action))
        {
            Sneeze__End__Standard();
        }
    }
    public void Sneeze__End__Standard()
    {
        // The boolean passed to common.Sneeze__End is false for the standard and middle ends and
        // true for the four direction ends.
        common.Sneeze__End(mag.character.state._id.sneeze.end.standard, false);
    }
    public void Sneeze__End__Standard__Update()
    {
        // After the end time, a released action key sends the player to ground idle. A held key
        // enters the middle end state instead, so holding the key keeps the sneeze pose.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._sneeze._time.end))
        {
            if (!mag.input.action.keep)
            {
                standard.ground._static.Idle();
            }
            else
            {
                Sneeze__End__Middle();
            }
        }
    }
    public void Sneeze__End__Middle()
    {
        common.Sneeze__End(mag.character.state._id.sneeze.end.middle, false);
    }
    public void Sneeze__End__Left()
    {
        common.Sneeze__End(mag.character.state._id.sneeze.end.left, true);
    }
    public void Sneeze__End__Right()
    {
        common.Sneeze__End(mag.character.state._id.sneeze.end.right, true);
    }
    public void Sneeze__End__Up()
    {
        common.Sneeze__End(mag.character.state._id.sneeze.end.up, true);
    }
    public void Sneeze__End__Down()
    {
        common.Sneeze__End(mag.character.state._id.sneeze.end.down, true);
    }

    public void Broom_Sweep__Action()
    {
        // Starts one broom swing, timed by the interval, and clears the combo flag; the judge step
        // later reads that flag to decide whether another swing follows.
        state._Set(mag.character.state._id.broom_Sweep.action, 0, mag.character.state.standard.action._broom_Sweep.time.interval);
        False(ref ply.states._broom_Sweep.combo);

        // The broom interaction point is an offset from the player converted into world space, and
        // it is handed to the effect manager as the sweep interaction.
        Vector2 _interact_Broom_Position = mag.physics.
            Position_Offset(ply.phy, mag.character.state.standard.action._broom_Sweep.interact.position);

        mag.effect.Interact__Broom_Sweep(_interact_Broom_Position);

        mag.sound.Broom__Sweep();
    }
    public void Broom_Sweep__Action__Update()
    {
        // While the sprite step is at or below the end step, the swing animates step by step. Once
        // it passes the end step it can only proceed when it equals the judge step, where input
        // decides what comes next.
        if (ply._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end)
        {
            if (Term_Timer_Step(ref ply._sprite.step, ref ply._sprite.timer, ply._sprite.time))
            {
                // The sweep effect is spawned only on the frame the step becomes the effect step,
                // facing the player's direction.
                if (ply._sprite.step == mag.character.state.standard.action._broom_Sweep.step.effect)
                {
                    Vector2 Position_Offset = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._broom_Sweep.effect.position);
                    mag.effect._Set(mag.effect._id.broom.sweep, Position_Offset, ply.phy.direction);
                }
                if (ply._sprite.step == mag.character.state.standard.action._broom_Sweep.step.end)
                {
                    // The last animation step uses the end time instead of the interval, so the
                    // final frame can hold longer or shorter than the others.
                    Set(ref ply._sprite.time, mag.character.state.standard.action._broom_Sweep.time.end);
                }
                if (ply._sprite.step <= mag.character.state.standard.action._broom_Sweep.step.end)
                {
                    // Steps are counted from one while the image array is indexed from zero, so
                    // step 1 shows broom_Sweep[0] and step 3 shows broom_Sweep[2]; the handheld
                    // broom sprite is updated with the same step.
                    sprite.Image_Set(_Image.state.broom_Sweep[ply._sprite.step - 1]);
                    mag.character.sprite.handheld.Broom__Sweep(
                        ref ply.image, ply.dressing_Id[_Dressing._type.handheld], ply._sprite.step);
                }
            }
        }
        else if (ply._sprite.step == mag.character.state.standard.action._broom_Sweep.step.judge)
        {
            // At the judge step the player may turn to the current horizontal input before the
            // next swing or idle is chosen.
            if (ply.input.Term__Direction__Change())
            {
                ply.Direction(mag.input.direction.horizontal);
            }
            // A set combo flag starts another swing through the combo state. With no combo and the
            // action key released the player goes to broom idle. With the key still held nothing
            // changes and the judge step repeats each frame.
            if (ply.states._broom_Sweep.combo)
            {
                Broom_Sweep__Combo();
            }
            else if (!mag.input.action.keep)
            {
                Broom_Sweep__Idle();
            }
        }
    }
    void Broom_Sweep__Combo()
    {
        // The combo state waits one interval, and Broom_Sweep__Combo__Update then calls
        // Broom_Sweep__Action, which clears the combo flag again.
        state._Set(mag.character.state._id.broom_Sweep.combo, 0, mag.character.state.standard.action._broom_Sweep.time.interval);
    }
    public void Broom_Sweep__Combo__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
        {
            Broom_Sweep__Action();
        }
    }
    public void Broom_Sweep__Idle()
    {
        state._Set(mag.character.state._id.broom_Sweep.idle);
    }

    void Umberlla__Handheld_Id__Change()
    {
        // Replaces the handheld dressing id with the id Umberlla_Change_Handheld_Id returns for
        // the current one, which swaps the item between its open and closed forms. The new
        // dressing is sent to other players and saved to data.
        Set(ref ply.dressing_Id[_Dressing._type.handheld], mag.character.state.standard.action.
            Umberlla_Change_Handheld_Id(ply.dressing_Id[_Dressing._type.handheld]));
        mag.multi.passage.Dressing_Change_Self(_Dressing._type.handheld, mag.player.dressing_Id[_Dressing._type.handheld]);
        mag.data.Save__Dressing();
    }
    public void Umberlla__Close__Up()
    {
        // Closed umbrella held up: the state is set and the player stopped; the open animation
        // starts from Umberlla__Close__Open.
        state._Set(mag.character.state._id.umberlla.close.up);
        ply.Speed_Zero();
    }
    public void Umberlla__Close__Open()
    {
        // Starts the opening animation with the action interval. It shows the umbrella's change
        // sprite, updates its draw depth for the open pose and plays the open sound. The dressing
        // id itself does not change until the end step.
        state._Set(mag.character.state._id.umberlla.close.open, 0, time_Interval_Action);
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
        mag.character.sprite.handheld.Umberlla(
            ref ply.image, ply.dressing_Id[_Dressing._type.handheld],
            mag.character.sprite.handheld._umberlla.type.change);

        mag.character.sprite.handheld.Depth__Umberlla__Open(ref ply.image, ply._sprite.depth_Id);

        mag.sound.Umberlla__Open();
    }
    public void Umberlla__Close__Open__Update()
    {
        // When the step timer fires on the end step, the open sprite and the end time are set and
        // the handheld id is swapped to the open form. The next firing moves to the open-up state.
        if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time))
        {
            if (ply.states.step == mag.character.state.standard.action._action.step.end)
            {
                Set(ref ply._sprite.time, mag.character.state.standard.action._umberlla.change._time.end);
                mag.character.sprite.handheld.Umberlla(ref ply.image,
                    ply.dressing_Id[_Dressing._type.handheld],
                    mag.character.sprite.handheld._umberlla.type.open_Standard);
                Umberlla__Handheld_Id__Change();
            }
            else
            {
                Umberlla__Open__Up();
            }
        }
    }
    public void Umberlla__Open__Up()
    {
        // Open umbrella held up with the player stopped; this is where both the open animation and
        // the together interaction lead.
        state._Set(mag.character.state._id.umberlla.open.up);
        ply.Speed_Zero();
    }
    public void Umberlla__Open__Close()
    {
        // Closing mirrors opening: change sprite, step reset and close sound now; the id swap
        // waits for the end step in Umberlla__Open__Close__Update.
        state._Set(mag.character.state._id.umberlla.open.close, 0, time_Interval_Action);
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
        mag.character.sprite.handheld.Umberlla(
            ref ply.image,
            ply.dressing_Id[_Dressing._type.handheld],
            mag.character.sprite.handheld._umberlla.type.change);

        mag.sound.Umberlla__Close();
    }
    public void Umberlla__Open__Close__Update()
    {
        if (Term_Timer_Step(ref ply.states.step, ref ply._sprite.timer, ply._sprite.time))
        {
            if (ply.states.step == mag.character.state.standard.action._action.step.end)
            {
                Set(ref ply._sprite.time, mag.character.state.standard.action._umberlla.change._time.end);
                mag.character.sprite.handheld.Umberlla(ref ply.image,
                   ply.dressing_Id[_Dressing._type.handheld],
                   mag.character.sprite.handheld._umberlla.type.close);
                // The depth call is given a fixed closed-umbrella dressing id and the close-up
                // state id, not the player's current values.
                mag.character.sprite.handheld.Depth(
                    ref ply.image,
                    _Dressing._id.handheld.umberlla.close.red,
                    mag.character.state._id.umberlla.close.up  , false,
                    ply._sprite.depth_Id
                );

                Umberlla__Handheld_Id__Change();
            }
            else
            {
                Umberlla__Close__Up();
            }
        }
    }
    public void Umberlla__Shelter()
    {
        // Stops the player in the shelter state and makes guests near a point offset from the
        // player shy.
        state.Set__Speed_Zero(mag.character.state._id.umberlla.open.shelter);

        Vector2 _Effect_Position_Pivot = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._umberlla.shelter.position);

        Umberlla__Shelter__Shy__Interact(_Effect_Position_Pivot);
    }
    public void Umberlla__Shelter__Shy__Interact(Vector2 Position)
    {
        // Each guest whose world position lies within half the shelter range of the point becomes
        // shy both locally and through the network. With a range of 4, guests within 2 of the
        // point are affected.
        if (mag.guest.Term_Have_Guest())
        {
            for (int i = 0; i < mag.guest.guests.Count; i++)
            {
                if (Position_Inside_Range(mag.guest.guests[i].phy.position.world,
                    Position, MyExtension.Half(mag.character.state.standard.action._umberlla.shelter.range)))
                {
                    string _Guest_Name = mag.guest.guests[i].name;
                    mag.guest.Shy(_Guest_Name);
                    mag.multi.passage.Shy(_Guest_Name);
                }
            }
        }
    }
    public void Umberlla__Together__Interact()
    {
        int _Guest_Index = 0;
        // Only acts when a guest named in the together state is found; _Guest_Index receives that
        // guest's index.
        if (mag.guest.Term_Have_Guest(ref _Guest_Index, ply.states._umberlla.together.guest_Name))
        {
            // The player moves beside the guest on the side the guest faces: x is the guest's x
            // plus join.x times the guest's direction, and y is the guest's y. With guest x 10,
            // join.x 0.5 and direction -1, the player lands at x 9.5.
            Vector2 _Position = new Vector2(
                mag.guest.guests[_Guest_Index].phy.position.world.x +
                    (mag.character.state.standard.action._umberlla.together.join.position.x * mag.guest.guests[_Guest_Index].phy.direction),
                mag.guest.guests[_Guest_Index].phy.position.world.y);

            Set(ref ply.phy.position.world, _Position);

            // The guest is put into the together-standard state through its own handheld action
            // component, then the pairing is sent to other players.
            mag.guest.guests[_Guest_Index]._state.standard.action.handheld.Umberlla__Together__Standard();

            mag.multi.passage.Umberlla_Together(ply.states._umberlla.together.guest_Name);
        }
    }
    public void Umberlla__Together__Standard()
    {
        state._Set(mag.character.state._id.umberlla.together.standard);
    }
    public void Umberlla__Together__Standard__Shy()
    {
        // The shy variants last for the common shy time and then return to the matching non-shy
        // together state through their update methods.
        state._Set(mag.character.state._id.umberlla.together.standard_Shy, 0, mag.character.state.common._shy.time);
    }
    public void Umberlla__Together__Standard__Shy__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
        {
            Umberlla__Together__Standard();
        }
    }
    public void Umberlla__Together__Down()
    {
        state._Set(mag.character.state._id.umberlla.together.down);
    }
    public void Umberlla__Together__Down__Shy()
    {
        state._Set(mag.character.state._id.umberlla.together.down_Shy, 0, mag.character.state.common._shy.time);
    }
    public void Umberlla__Together__Down__Shy__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, ply._sprite.time))
        {
            Umberlla__Together__Down();
        }
    }

    public void Umberlla__Together__Kiss__Action()
    {
        state._Set(mag.character.state._id.umberlla.together.kiss.action);

        // The kiss puts a heart effect at an offset from the player, plays the kiss sound and
        // makes the partner shy.
        Vector2 _Effect_Pivot_Position = mag.physics.Position_Offset(ply.phy,
            mag.character.state.standard.action._umberlla.together.kiss.effect.position);

        mag.effect._Set(mag.effect._id.heart, _Effect_Pivot_Position, ply.phy.direction);
        mag.sound.Play(_Sound._id.se.kiss);

        Umberlla__Together__Kiss__Action__Interact();
    }
    void Umberlla__Together__Kiss__Action__Interact()
    {
        // Shyness is applied only when a partner name is stored; an empty name skips both the
        // local and the network call.
        if (ply.states._umberlla.together.guest_Name != string.Empty)
        {
            mag.guest.Shy(ply.states._umberlla.together.guest_Name);
            mag.multi.passage.Shy(ply.states._umberlla.together.guest_Name);
        }
    }
    public void Umberlla__Together__Kiss__Action__Update()
    {
        // The kiss lasts until the common check on the sprite timer, the action time and direction
        // input reports true, and then it moves to the kiss end state.
        if (common.Term__Timer__Input_Direction_Same_Keep_False(ref ply._sprite.timer,
            mag.character.state.standard.action._kiss._time.action))
        {
            Umberlla__Together__Kiss__End();
        }
    }

    void Umberlla__Together__Kiss__End()
    {
        state._Set(mag.character.state._id.umberlla.together.kiss.end);
    }
    public void Umberlla__Together__Kiss__End__Update()
    {
        if (common.Term__Timer__Input_Action_Keep_False(ref ply._sprite.timer,
            mag.character.state.standard.action._kiss._time.end))
        {
            // After the kiss end, holding down leads to the crouched together state and anything
            // else to the standing one.
            if (!mag.input._down.keep)
            {
                Umberlla__Together__Standard();
            }
            else
            {
                Umberlla__Together__Down();
            }
        }
    }

    public void Umberlla__Effect__Update()
    {
        if (Term__Umberlla__Effect())
        {
            // Called every frame; the umbrella effect is drawn only when the checks below pass.
            mag.character.state.standard.action.Umberlla_Effect(ply.image);
        }
    }
    bool Term__Umberlla__Effect()
    {
        // Rain must be both active as an effect and raining, the handheld must be an open
        // umbrella, and the current state must allow the handheld. Because && stops at the first
        // false term, the effect timer only advances while all three hold, which spaces the drops
        // by the effect time.
        if ((mag.bg.weather.Term__Effect() && mag.bg.weather.Term__Rain()) &&
            mag.dressing.handheld.Term__Umberlla__Open(ply.dressing_Id[_Dressing._type.handheld]) &&
            mag.character._states[ply.state].handheld.enable &&
            Term_Timer(ref ply.states._umberlla.effect.timer, mag.character.state.standard.action._umberlla.effect.time))
        {
            return true;
        }
        return false;
    }
    public void Watering()
    {
        // Stops the player, starts the watering effect and stores its list id in the player's
        // first effect slot. It plays the self sound locally and sends the other-player watering
        // sound with the player's position.
        state.Set__Speed_Zero(mag.character.state._id.watering);

        Vector2 _Effect_Pivot_Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._watering.effect.position);
        mag.effect._Set(ref ply.eff.array[0].list_Id, mag.effect._id.watering, _Effect_Pivot_Position, ply.phy.direction);

        mag.sound.Watering(_Sound._id.se.watering.self);
        mag.multi.passage.Sound(_Sound._id.se.watering.other, ply.phy.position.world, display_Offset_Standard);
    }
    public void Watering__Update()
    {
        // Once the watering time has passed, the tiles in front are updated. This method sets no
        // new state, so the effect and state stay until something else changes them.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._watering.time))
        {
            Watering__Interact();
        }
    }
    void Watering__Interact()
    {
        Vector2 _Position = Vector2.zero;
        Vector2 _Position_2 = Vector2.zero;

        // Two tile positions are worked out, a near one and one further by the configured offset,
        // both facing positive.
        Watering__Interact__Position(ref _Position, ref _Position_2, positive);
        int _Y = (int)_Position.y;
        int _Depth = _Tile.tiles[_Tile.id.nature._object.flower.single.yellow].depth;
        // Only the first position's row is checked against the world height; the second shares the
        // same y whenever the offset is purely horizontal.
        if (mag.tile.Inside_World_Y(_Y))
        {
            Watering__Interact__Change(_Position, _Depth);
            // The second tile is changed only when it differs from the first, so one tile is not
            // converted twice.
            if (_Position != _Position_2)
            {
                Watering__Interact__Change(_Position_2, _Depth);
            }
        }
    }
    public void Watering__Interact__Position(ref Vector2 Position_1, ref Vector2 Position_2,
        int Direction_Face)
    {
        //near
        Watering__Interact__Position_(ref Position_1, mag.character.state.standard.action._watering.interact.position_Near, Direction_Face);
        //near off
        Vector2 _Near_Off = mag.character.state.standard.action._watering.interact.position_Near + 
            mag.character.state.standard.action._watering.interact.position_Offset;
        Watering__Interact__Position_(ref Position_2, _Near_Off, Direction_Face);
    }
    void Watering__Interact__Position_(ref Vector2 Position, Vector2 Offset,
        int Direction_Face)
    {
        // The tile-space offset is truncated to whole columns and rows, and the column is passed
        // through Value_Loop with the world width so that positions past the horizontal edge are
        // brought into range.
        Vector2 _p = mag.physics.Position_Offset_Tile(ply.phy, Offset, Direction_Face);
        int _X = (int)_p.x;
        Value_Loop(ref _X, mag.tile.world_Size.width);
        Set(ref Position, new Vector2((int)_X, (int)_p.y));
    }
    void Watering__Interact__Change(Vector2 Position, int Depth)
    {
        int _X = (int)Position.x;
        int _Y = (int)Position.y;

        // Reads the tile id at the given depth, here the depth of the yellow flower tile, and asks
        // the tile converter what watering turns it into.
        int _Id = mag.tile.tiles[_X, _Y, Depth].id;
        int _Change = mag.converter.tile.Watering__Change(_Id);
        // Only non-empty tiles with a conversion, meaning a result other than -1, are changed.
        if ((!mag.tile.term.Id__Empty(_Id)) && _Change != -1)
        {
            if (mag.tile.term.Id__Empty(_Id))
            {
                mag.tile.record.Set(mag.tile.record._states.remove, Position, _Id);
                mag.tile.change.Remove(Position, Depth);
                mag.multi.passage.Tile_Remove(Position, Depth, off);
            }
            else
            {
                // The change is recorded for the tile record, the old tile is removed and the
                // converted one added, and the replacement is sent to other players.
                mag.tile.record.Set_Change(Position, _Id, string.Empty, Position, _Change, string.Empty);
                mag.tile.change.Remove(Position, Depth);
                mag.tile.change.Add(Position, _Change, string.Empty);
                mag.multi.passage.Tile_Replace(Position, Depth, _Change, off);
            }
        }
    }

    public void Blow_Bubble__Ready()
    {
        state.Set__Speed_Zero(mag.character.state._id.blow_Bubble.ready);

        // The handheld bubble sprite is set to step 1 for the inhale pose, along with the inhale
        // sound.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);

        mag.sound.Play(_Sound._id.se.inhale);
    }
    public void Blow_Bubble__Ready__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._blow_Bubble.times.ready))
        {
            Blow_Bubble__Action(false);
        }
    }
    public void Blow_Bubble__Action(bool Is_Continue = false)
    {
        state.Set__Speed_Zero(mag.character.state._id.blow_Bubble.action);

        // The continue flag is handed to common before the sprite is set, and the sprite then uses
        // ply.states._blow_Bubble.step as its step.
        common.Blow_Bubble__Check_Is_Continue(Is_Continue);

        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, ply.states._blow_Bubble.step);
    }
    public void Blow_Bubble__Action__Update()
    {
        // The bubble effect is requested every frame of the action, before the timer check.
        common.Blow_Bubble__Effect(mag.character.state.standard.action._blow_Bubble.effect.position.stand);

        // The action length is timed on the bubble state's own timer, not on the sprite timer.
        if (Term_Timer(ref ply.states._blow_Bubble.timer.state,
            mag.character.state.standard.action._blow_Bubble.times.action))
        {
            Blow_Bubble__End();
        }
    }
    public void Blow_Bubble__End()
    {
        state._Set(mag.character.state._id.blow_Bubble.end);
        // The end state puts the bubble sprite back to step 1, the same pose as the ready state.
        mag.character.state.standard.action.Blow_Bubble_Handheld_Sprite(ref ply.image, 1);
    }

    public void Whistle__Ready()
    {
        // Whistling runs ready, action and end states and then returns to ground idle; common
        // handles the action and end states and their exit checks.
        state.Set__Speed_Zero(mag.character.state._id.whistle.ready);
    }
    public void Whistle__Ready__Update()
    {
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._whistle._time.ready))
        {
            Whistle__Action();
        }
    }
    public void Whistle__Action()
    {
        common.Whistle__Action(mag.character.state._id.whistle.action);
    }
    public void Whistle__Action__Update()
    {
        if (common.Term__Whistle__Action__Update())
        {
            Whistle__End();
        }
    }
    public void Whistle__End()
    {
        common.Whistle__End(mag.character.state._id.whistle.end);
    }
    public void Whistle__End__Update()
    {
        if (common.Term__Whistle__End__Update())
        {
            standard.ground._static.Idle();
        }
    }

    void Slash__Ready(int State, int Direction)
    {
        // Sets the ready state with the given facing direction and zero speed; the zeros are
        // passed through unchanged as the extra state arguments.
        state.Set__Direction__Speed_Zero(State, 0, 0f, Direction);
    }
    void Slash__Action(int State, bool is_Forward = false)
    {
        common.Slash__Action(State);

        if (is_Forward)
        {
            // A forward slash gives the player a horizontal speed of the standard x speed times
            // its facing; Slash__Speed__Update then applies it each frame.
            Set(ref ply.phy.speed.x, mag.character.speed.x.standard * ply.phy.direction);
        }
    }
    public void Slash__Action__Interact(Vector2 Position)
    {
        // Runs one slash hit. It may stun guests, set off explosive tiles, break tiles, hit
        // objects, trigger toggles and draw effects, and it shakes the camera with a hit sound
        // when anything was hit.
        int _Dressing_Id = ply.dressing_Id[_Dressing._type.handheld];
        bool _is_Break = false;

        Color _Effect_Color = mag.character.state.standard.action.Slash_Effect_Hit_Color(_Dressing_Id);
        bool _is_Explode = false;
        if (Slash__Guest(mag.character.state.standard.action._slash.interact.effect.position, _Effect_Color))
        {
            _is_Break = true;
        }
        // An explosion takes priority: when one is triggered, tile breaking, object hits, the
        // toggle, the action tile and the slash effect are all skipped for this hit.
        if (Slash__Explode(_Effect_Color))
        {
            _is_Break = true;
            _is_Explode = true;
        }

        if (!_is_Explode)
        {
            if (Slash__Tile_Break(_Effect_Color))
            {
                ply.sound.Play_Send(_Sound._id.se.tile_Break);
                _is_Break = true;
            }
            if (Slash__Objects(mag.character.state.standard.action._slash.interact.effect.position, _Effect_Color))
            {
                _is_Break = true;
            }

            Slash__Toogle(Position);
            common.Action__Tile(Position);
            Slash__Effect();
        }

        // One camera shake and one hit sound cover the whole hit, however many targets were
        // struck; the sound is chosen for the player's handheld id.
        if (_is_Break)
        {
            mag.camera.Shake(mag.camera._shake.common.number, mag.camera._shake.common.position_Offset);
            ply.sound.Play_Send(mag.character.state.standard.action.Slash_Sound_Hit(ply.dressing_Id[_Dressing._type.handheld]));
        }
        
    }
    bool Slash__Explode(Color Effecf_Color)
    {
        bool result = false;
        Vector2 _Position = Vector2.zero;
        Vector2 _Position_2 = Vector2.zero;

        // Uses the same near and further positions as tile breaking. The further tile is tried
        // only if the near one did not explode, so at most one explosion starts per slash.
        Slash__Tile_Break__Position(ref _Position, ref _Position_2);
        if (mag.tile.Inside_World_Y((int)_Position.y))
        {
            if (Slash__Explode__Tile(_Position, Effecf_Color))
            {
                True(ref result);
            }
            if ((!result))
                if (_Position != _Position_2)
                    if (Slash__Explode__Tile(_Position_2, Effecf_Color))
                    {
                        True(ref result);
                    }
        }

        return result;
    }
    bool Slash__Explode__Tile(Vector2 Position, Color Effecf_Color)
    {
        int _X = (int)Position.x;
        int _Y = (int)Position.y;

        // Looks up the origin of the front-depth tile at the position, so a hit on any cell of a
        // large tile refers to its origin cell.
        Tile__Manager.Tile_Origin _Origin = mag.tile.Origin(_X, _Y, _Tile.depth.front);

        if (mag.tile.term.Interact__Explode(_Origin.id))
        {
            mag.tile.explode.Add(_Origin.position);

            int _Size_Width = _Tile.tiles[_Origin.id].size.width;
            int _Size_Height = _Tile.tiles[_Origin.id].size.height;


            // The spark centre starts at the origin column and the row above it (origin.y + 1),
            // then adds half the tile width and the opposite of half its height, each passed
            // through TPS, giving the middle of the tile's area.
            Vector2 _Convert_Size = new Vector2(MyExtension.TPS(_Origin.x),
                                                        MyExtension.TPS(_Origin.y + 1));
            Vector2 _Half_Size_New = new Vector2(MyExtension.TPS(MyExtension.Half(_Size_Width)),
                                                        MyExtension.Opposite(MyExtension.TPS(MyExtension.Half(_Size_Height))));
            Vector2 _Center_Position = _Convert_Size + _Half_Size_New;

            mag.effect._handheld.Hit_Spark_(_Center_Position, Effecf_Color);

            return true;
        }
        return false;
    }
    bool Slash__Tile_Break(Color Effecf_Color)
    {
        bool result = false;
        Vector2 _Position = Vector2.zero;
        Vector2 _Position_2 = Vector2.zero;

        Slash__Tile_Break__Position(ref _Position, ref _Position_2);
        if (mag.tile.Inside_World_Y((int)_Position.y))
        {
            // Unlike explosions, both positions are tried here when they differ, so one slash can
            // break a near and a further tile.
            if (Slash__Tile_Break__Tile(_Position, Effecf_Color))
            {
                True(ref result);
            }
            if (_Position != _Position_2)
                if (Slash__Tile_Break__Tile(_Position_2, Effecf_Color))
                {
                    True(ref result);
                }
        }

        return result;
    }
    void Slash__Tile_Break__Position(ref Vector2 Position_1, ref Vector2 Position_2)
    {
        //near
        Slash__Tile_Break__Position_(ref Position_1, mag.character.state.standard.action._slash.interact._break.position_Near);
        //near off
        Vector2 _Near_Off = mag.character.state.standard.action._slash.interact._break.position_Near + 
            mag.character.state.standard.action._slash.interact._break.position_Offset;
        Slash__Tile_Break__Position_(ref Position_2, _Near_Off);
    }
    void Slash__Tile_Break__Position_(ref Vector2 Position, Vector2 Offset)
    {
        // Slash positions come straight from the tile offset with no column wrapping, unlike the
        // watering positions.
        Vector2 _Position = mag.physics.Position_Offset_Tile(ply.phy, Offset);
        Set(ref Position, _Position);
    }
    public bool Slash__Tile_Break__Tile(Vector2 Position, Color Effecf_Color)
    {
        bool result = false;
        // Every depth from 0 through _Tile.depth.text inclusive is checked, so one cell can lose
        // tiles on several layers in a single slash.
        for (int i = 0; i <= _Tile.depth.text; i++)
        {
            int _X = (int)Position.x;
            int _Y = (int)Position.y;
            // Works from the origin of each layer's tile, so the break check, removal and spark
            // all use the whole tile and not the struck cell.
            int _Tile_Origin_X = mag.tile.tiles[_X, _Y, i].origin.x;
            int _Tile_Origin_Y = mag.tile.tiles[_X, _Y, i].origin.y;
            int _Tile_Id = mag.tile.tiles[_Tile_Origin_X, _Tile_Origin_Y, i].id;

            if (mag.tile.Term_Break_Type(_Tile_Id, _Tile._break.hit.slash))
            {
                Vector2 _Tile_Origin_Position = new Vector2(_Tile_Origin_X, _Tile_Origin_Y);

                mag.tile.change.Change_Check_Remove(
                    _Tile_Origin_Position, i, mag.tile.change._remove.effect_Type._break);


                int _Size_Width = _Tile.tiles[_Tile_Id].size.width;
                int _Size_Height = _Tile.tiles[_Tile_Id].size.height;


                Vector2 _Convert_Size = new Vector2(MyExtension.TPS(_Tile_Origin_Position.x),
                                                        MyExtension.TPS(_Tile_Origin_Position.y + 1));
                Vector2 _Half_Size_New = new Vector2(MyExtension.TPS(MyExtension.Half(_Size_Width)),
                                                        MyExtension.Opposite(MyExtension.TPS(MyExtension.Half(_Size_Height))));
                Vector2 _Center_Position = _Convert_Size + _Half_Size_New;

                mag.effect._handheld.Hit_Spark_(_Center_Position, Effecf_Color);


                True(ref result);
            }


        }
        return result;
    }
    public bool Slash__Guest(Vector2 Position, Color Effecf_Color)
    {
        bool result = false;

        if (mag.guest.Term_Have_Guest())
        {
            Vector2 _Offset_0 = mag.physics.Position_Offset(ply.phy, Position);
            for (int i = 0; i < mag.guest.guests.Count; i++)
            {
                // Hidden guests are ignored. The slash box is a rectangle around the offset point,
                // tested against a rectangle at the guest's collider pivot and middle with half
                // the collider size.
                if (!mag.character.state.term.special.Hide(mag.guest.guests[i].state))
                {
                    Vector2 _Position = mag.guest.guests[i].phy.position.world +
                    new Vector2(mag.guest.guests[i].phy.collider.pivot.x, mag.guest.guests[i].phy.collider.middle);

                    if (Rect_Contact_Rect(_Offset_0, mag.character.state.standard.action._slash.interact.effect.radius,
                        _Position, MyExtension.Half(mag.guest.guests[i].phy.collider.size)))
                    {
                        string _Name = mag.guest.guests[i].name;
                        if (_Name != string.Empty)
                        {
                            // A struck, named guest is stunned locally and over the network, and a
                            // spark in the player's slash colour is shown locally and sent to
                            // others.
                            mag.guest.Stun(_Name);
                            mag.multi.passage.Stun(_Name);

                            mag.effect._handheld.Hit_Spark_(_Position, Effecf_Color);
                            mag.multi.passage.Effect(mag.effect._id.hit.spark, _Position, Effecf_Color, mag.effect._handheld._hit_Spark.number);

                            True(ref result);
                        }
                    }
                    else if (mag.character.state.term.standard.Slash__Action(mag.guest.guests[i].state) &&
                        ply.phy.direction != mag.guest.guests[i].phy.direction)
                    {
                        Vector2 _Offset_1 = mag.physics.Position_Offset(mag.guest.guests[i].phy, Position);
                        if (Rect_Contact_Rect(
                            _Offset_0, mag.character.state.standard.action._slash.interact.effect.radius,
                            _Offset_1, mag.character.state.standard.action._slash.interact.effect.radius))
                        {
                            mag.effect._handheld.Hit_Spark_(_Offset_0, Effecf_Color);

                            Color _Effect_Color = mag.character.state.standard.action.Slash_Effect_Hit_Color(mag.guest.guests[i].dressing_Id[_Dressing._type.handheld]);

                            mag.effect._handheld.Hit_Spark_(_Offset_1, _Effect_Color);
                            mag.sound.Light_Saber__Hit();
                        }
                    }
                }
            }
        }
        return result;
    }
    public bool Slash__Objects(Vector2 Position, Color Effecf_Color)
    {
        Vector2 _Offset_0 = mag.physics.Position_Offset(ply.phy, Position);
        // Object hits use the same slash offset and radius as guests; the object manager reports
        // whether anything was hit.
        return mag.objects.Hit_Slash(_Offset_0, mag.character.state.standard.action._slash.interact.effect.radius, Effecf_Color);
    }
    public void Slash__Toogle(Vector2 Position)
    {
        // Clears is_Same and stores the toggle offset. It then converts the resulting world point
        // to a tile-world position, stores it as the action start and triggers the toggle tile
        // there with the slash hit type.
        False(ref ply.states._action.position.is_Same);
        Set(ref ply.states._action.position.toggle, Position);
        Vector2 _Position = mag.physics.Position_Offset(ply.phy, ply.states._action.position.toggle);
        ply.states._action.position.start = mag.converter.Position__World__To__Tile_World(_Position);

        mag.tile.toggle.Trigger_Origin(ply.states._action.position.start, mag.tile.toggle.type.hit.slash);
    }
    public void Slash__Effect()
    {
        Vector2 _Position = mag.physics.Position_Offset(ply.phy, mag.character.state.standard.action._slash.interact.effect.position);
        mag.effect.Interact__Rect(_Position, mag.character.state.standard.action._slash.interact.effect.radius);
    }
    void Slash__Speed__Update()
    {
        // Adds the TiMe-scaled forward speed to the additive x speed on each frame this runs,
        // which is only during the forward action states.
        ply.phy.speed.add.x += MyExtension.TiMe(ply.phy.speed.x);
    }
    void Slash__End__Update()
    {
        // Waits for the slash end time on the sprite timer, passing false as the third argument,
        // and then returns to ground idle.
        if (Term_Timer(ref ply._sprite.timer, mag.character.state.standard.action._slash._time.end, false))
        {
            standard.ground._static.Idle();
        }
    }

    public void Slash__Down__Ready(int Direction)
    {
        Slash__Ready(mag.character.state._id.slash.down.ready, Direction);
    }
    public void Slash__Down__Ready__Update()
    {
        // When common says the ready phase is over, a held same-direction input picks the forward
        // slash with movement; otherwise the slash stays in place.
        if (common.Term__Slash__Ready__Update())
        {
            if (ply.input.Term__Direction__Same__Keep())
            {
                Slash__Action(mag.character.state._id.slash.down.action.forward, true);
            }
            else
            {
                Slash__Action(mag.character.state._id.slash.down.action.standard);
            }
        }
    }
    public void Slash__Down__Action__Standard__Update()
    {
        Slash__Down__Action__Update();
    }
    public void Slash__Down__Action__Forward__Update()
    {
        Slash__Speed__Update();

        Slash__Down__Action__Update();
    }
    void Slash__Down__Action__Update()
    {
        // The start step swings the arm along the down-slash angle curve using the slash timer.
        // When the step timer fires the arm is reset to angle 0.
        if (ply.states.step == mag.character.state.standard.action._action.step.start)
        {
            float _Timer_Before = ply.states._slash.timer;
            if (Term_Timer_Step(ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash))
            {
                sprite.Arm_Left_Root_Angle(0);
            }
            else
            {
                float _Half = MyExtension.Half(mag.character.state.standard.action._slash._time.action.slash);
                // The hit fires only on the frame the timer crosses half the slash time. With a
                // slash time of 0.4, a frame going from 0.18 to 0.21 triggers it once, and later
                // frames already start at or above 0.2 and do not.
                if (_Timer_Before < _Half && ply.states._slash.timer >= _Half)
                {
                    Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
                }
                sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.down.anim.Evaluate(ply.states._slash.timer));
            }
        }
        else if (ply.states.step == mag.character.state.standard.action._action.step.end)
        {
            if (Term_Timer(ref ply.states._slash.timer,
                mag.character.state.standard.action._slash._time.action.end))
            {
                // After the end pause, a set combo flag chains into an up slash in the direction
                // common returns; without it the down-end state follows.
                if (ply.states._slash.combo)
                {
                    Slash__Up__Ready(common.Slash__End__Direction());
                }
                else
                {
                    Slash__Down__End();
                }
            }
        }
    }
    void Slash__Down__End()
    {
        state._Set(mag.character.state._id.slash.down.end);
    }
    public void Slash__Down__End__Update()
    {
        Slash__End__Update();
    }

    public void Slash__Up__Ready(int Direction)
    {
        Slash__Ready(mag.character.state._id.slash.up.ready, Direction);
    }
    public void Slash__Up__Ready__Update()
    {
        if (common.Term__Slash__Ready__Update())
        {
            if (ply.input.Term__Direction__Same__Keep())
            {
                Slash__Action(mag.character.state._id.slash.up.action.forward, true);
            }
            else
            {
                Slash__Action(mag.character.state._id.slash.up.action.standard);
            }
        }
    }
    public void Slash__Up__Action__Standard__Update()
    {
        Slash__Up__Action__Update();
    }
    public void Slash__Up__Action__Forward__Update()
    {
        Slash__Speed__Update();

        Slash__Up__Action__Update();
    }
    /// <summary>
    /// Mirrors Slash__Down__Action__Update with the up angle curve; its combo leads back to a down
    /// slash, so a held combo keeps alternating down and up.
    /// </summary>
    void Slash__Up__Action__Update()
    {
        if (ply.states.step == mag.character.state.standard.action._action.step.start)
        {
            float _Timer_Before = ply.states._slash.timer;
            if (Term_Timer_Step(ref ply.states.step, ref ply.states._slash.timer, mag.character.state.standard.action._slash._time.action.slash))
            {
                sprite.Arm_Left_Root_Angle(0);
            }
            else
            {
                float _Half = MyExtension.Half(mag.character.state.standard.action._slash._time.action.slash);
                if (_Timer_Before < _Half && ply.states._slash.timer >= _Half)
                {
                    Slash__Action__Interact(mag.character.state.standard.action._action.position.toggle.standard);
                }
                sprite.Arm_Left_Root_Angle(mag.character.state.standard.action._slash.arm_Angle_Animation.up.anim.Evaluate(ply.states._slash.timer));
            }
        }
        else if (ply.states.step == mag.character.state.standard.action._action.step.end)
        {
            if (Term_Timer(ref ply.states._slash.timer,
                mag.character.state.standard.action._slash._time.action.end))
            {
                if (ply.states._slash.combo)
                {

                    Slash__Down__Ready(common.Slash__End__Direction());
                }
                else
                {
                    Slash__Up__End();

                }

            }
        }
    }
    void Slash__Up__End()
    {
        state._Set(mag.character.state._id.slash.up.end);
    }
    public void Slash__Up__End__Update()
    {
        Slash__End__Update();
    }

    public void Gun_Shoot__Shoot(int Direction)
    {
        // Each shot sets the shoot state with the given direction and stopped speed, then common
        // fires the shot.
        state.Set__Direction__Speed_Zero(mag.character.state._id.gun_Shoot.shoot, 0, 0f, Direction);

        common.Gun_Shoot__Shoot();
    }
    public void Gun_Shoot__Shoot__Update()
    {
        // When common reports the shot finished on the gun end image, a set combo flag fires again
        // in the direction common returns; otherwise the gun end state follows and then ground
        // idle.
        if (common.Term__Gun_Shoot__Shoot__Update__End(_Image.state.gun_Shoot.end))
        {
            if (ply.states._gun_Shoot.combo)
            {
                Gun_Shoot__Shoot(common.Gun_Shoot__End__Direction());
            }
            else
            {
                Gun_Shoot__End();

            }
        }
    }
    public void Gun_Shoot__End()
    {
        state._Set(mag.character.state._id.gun_Shoot.end);
    }
    public void Gun_Shoot__End__Update()
    {
        if (common.Term__Gun_Shoot__End__Update__End())
        {
            standard.ground._static.Idle();
        }
    }
}
