/*
 * Handles player input each frame while the player is held in a tile-bound special state: sitting,
 * kneeling, sleeping, defecating, swinging, hiding, riding the tourist train or playing an
 * instrument. _Update calls one handler per activity in a fixed order. Each handler first tests
 * ply.state through the predicates under mag.character.state.term. It then reads button
 * start/keep/end flags and touch positions from mag.input, and calls a transition on state.special
 * or state.standard. Most leave paths lower the world Y by an interaction offset, switch to ground
 * Idle or an air Jump, end the tile lock and call UI_Enable(true). Touch checks compare tile-world
 * touch positions with the locked tile position ply._physics._lock.position.
 */
using UnityEngine;

public class Player__Input__Special__Tile : MyBehaviour
{
    /// <summary>
    /// Central manager that gives access to input flags, the tile grid, physics offsets, graphics
    /// and the character state ids and predicates.
    /// </summary>
    public Manager mag;

    /// <summary>
    /// The player being controlled; its state, phy, _physics._lock and states fields are read and
    /// written throughout.
    /// </summary>
    public Player__Manager ply;

    /// <summary>
    /// Transition entry points: state.special and state.standard are called to switch ply.state.
    /// </summary>
    public Player__State state;

    /// <summary>
    /// Shared input helpers: touch detection, touch-to-position conversion, direction tests and the
    /// gameplay "look" touch.
    /// </summary>
    public Player__Input input;

    public Player__Input__Common common;

    public Player__Input__Standard standard;

    public Player__Input__Special special;

    /// <summary>
    /// Per-state sub-handlers: sit_Side and sit_Front are driven from Sit__Update, kneel and
    /// instrument from _Update, each only while its state predicate holds.
    /// </summary>
    public Player__Input__Special__Tile__Sit_Side sit_Side;

    public Player__Input__Special__Tile__Sit_Front sit_Front;

    public Player__Input__Special__Tile__Kneel kneel;

    public Player__Input__Special__Tile__Instrument instrument;

    /// <summary>
    /// Runs every activity handler in turn, with no early exit between them. A handler that changes
    /// ply.state affects which predicates hold in the handlers after it in the same call, so the
    /// order matters when one press could satisfy several handlers.
    /// </summary>
    public void _Update ()
    {
        Sit__Update ();
        // Kneel input is delegated only while the kneel predicate holds for the state left after
        // Sit__Update.
        if (mag.character.state.term.Special__Tile__Kneel (ply.state)) { kneel._Update (); }

        Sleep__Update ();

        Defecate__Update ();

        Swing__Update ();

        Hide__Update ();

        Tourist_Train__Update ();

        if (mag.character.state.term.Special__Tile__Instrument (ply.state)) { instrument._Update (); }
    }

    /// <summary>
    /// Works in three stages: leaving the seat (down or jump), changing the sitting direction, then
    /// delegating to the side or front sit handler. The two leave branches return, so the
    /// delegation never runs for a state that was just replaced.
    /// </summary>
    void Sit__Update ()
    {
        // Leaving is allowed from the idle, action, clapping-end, bubble and whistle-end states of
        // both sitting kinds.
        if (mag.character.state.term.special.sit_Side.Idle__Static (ply.state)
            || mag.character.state.term.special.sit_Side.Action (ply.state)
            || mag.character.state.term.special.sit_Side.Clapping__End (ply.state)
            || mag.character.state.term.special.sit_Side.Blow_Bubble__Action (ply.state)
            || mag.character.state.term.special.sit_Side.Whistle__End (ply.state)
            || mag.character.state.term.special.sit_Front.Idle__Static (ply.state)
            || mag.character.state.term.special.sit_Front.Action (ply.state)
            || mag.character.state.term.special.sit_Front.Clapping__End (ply.state)
            || mag.character.state.term.special.sit_Front.Blow_Bubble__Action (ply.state)
            || mag.character.state.term.special.sit_Front.Whistle__End (ply.state))
        {
            // Pressing down stands the player up on the ground below the seat.
            if (mag.input._down.start)
            {
                // The seat offset is subtracted from world Y to put the feet back on the ground
                // tile. For example, with Y 10.5 and an offset of 0.5, Y becomes 10.
                float _position_Y_World = ply.phy.position.world.y - mag.physics._interact.sit.position_Y_Offset;
                Set (ref ply.phy.position.world, new Vector2 (ply.phy.position.world.x, _position_Y_World));
                Sit__Down ();
                // UI_Enable(true) runs on every leave path in this class, which turns the gameplay
                // UI back on when the special state ends.
                state.special.UI_Enable (true);

                // Consumes the press so that any later reader of mag.input._down.start in this
                // frame does not act on it again.
                False (ref mag.input._down.start);
                state.special.Tile_Lock__End ();
                return;
            }
            else if (mag.input.jump.start)
            {
                state.special.Tile_Lock__End ();
                // Jumping ends the tile lock first and leaves the seat without any Y correction.
                state.standard.air.Jump (ply.states._jump.from.jump, true);
                state.special.UI_Enable (true);
                return;
            }
        }
        // The states that allow a direction change differ from the leave list: clapping and
        // whistle count here while they are in progress, and the sit Action states do not count.
        if (mag.character.state.term.special.sit_Side.Idle__Static (ply.state)
            || mag.character.state.term.special.sit_Side.Clapping (ply.state)
            || mag.character.state.term.special.sit_Side.Blow_Bubble__Action (ply.state)
            || mag.character.state.term.special.sit_Side.Whistle (ply.state)
            || mag.character.state.term.special.sit_Front.Idle__Static (ply.state)
            || mag.character.state.term.special.sit_Front.Clapping (ply.state)
            || mag.character.state.term.special.sit_Front.Blow_Bubble__Action (ply.state)
            || mag.character.state.term.special.sit_Front.Whistle (ply.state))
        {
            // The seat tile is read at the locked tile position on the front depth. Only tiles
            // that allow every sitting direction, or allow changing direction, accept the turn.
            if (Term__Sit__Direction_Change ())
            {
                int _tile_Id = mag.tile.tiles[
                    ply._physics._lock.position.x,
                    ply._physics._lock.position.y,
                    _Tile.depth.front].id;
                if (mag.tile.term.Interact__Sit__All (_tile_Id)
                    || mag.tile.term.Interact__Sit__Change_Direction (_tile_Id))
                {
                    // The requested direction comes from the freshly pressed key, using the same
                    // left, right, up priority that Term__Sit__Direction_Change uses.
                    state.special.tile.Sit__Change_Direction (_tile_Id, Sit__Input_Direction__Start ());
                }
            }
        }

        // Sub-handler delegation is reached only when no leave branch returned, and at most one of
        // the two runs.
        if (mag.character.state.term.Special__Tile__Sit_Side (ply.state))
        {
            sit_Side._Update ();
        }
        else if (mag.character.state.term.Special__Tile__Sit_Front (ply.state))
        {
            sit_Front._Update ();
        }
    }

    /// <summary>
    /// Maps the key pressed this frame to left, right or middle, checking left before right before
    /// up. Returns 0 when none of them was pressed.
    /// </summary>
    int Sit__Input_Direction__Start ()
    {
        if (mag.input._left.start) { return left; }
        if (mag.input._right.start) { return right; }
        if (mag.input._up.start) { return middle; }
        return 0;
    }

    /// <summary>
    /// Same mapping as Sit__Input_Direction__Start but uses the held (keep) flags; it is used for
    /// the toilet direction change.
    /// </summary>
    int Sit__Input_Direction__Keep ()
    {
        if (mag.input._left.keep) { return left; }
        if (mag.input._right.keep) { return right; }
        if (mag.input._up.keep) { return middle; }
        return 0;
    }

    /// <summary>
    /// When leaving while blowing a bubble (side or front), the bubble action continues as a
    /// standing action; every other sit state leaves into plain idle.
    /// </summary>
    void Sit__Down ()
    {
        if (ply.state == mag.character.state._id.sit.side.blow_Bubble.action
            || ply.state == mag.character.state._id.sit.front.blow_Bubble.action)
        {
            state.standard.action.handheld.Blow_Bubble__Action (true);
        }
        else
        {
            state.standard.ground._static.Idle (false, 0);
        }
    }

    /// <summary>
    /// Decides whether a fresh left, right or up press asks for a different sitting direction. Only
    /// the first pressed key in left, right, up order is examined.
    /// </summary>
    bool Term__Sit__Direction_Change ()
    {
        if (mag.input._left.start
            || mag.input._right.start
            || mag.input._up.start)
        {
            if (mag.input._left.start)
            {
                // In side idle or side bubble, a left press counts only if the player is not
                // already facing left. For example, facing left and pressing left gives false.
                // From any other sit state, such as sitting front, the press always counts.
                if (mag.character.state.term.special.sit_Side.Idle__Static (ply.state)
                    || mag.character.state.term.special.sit_Side.Blow_Bubble__Action (ply.state))
                {
                    if (ply.phy.direction != left)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (mag.input._right.start)
            {
                if (mag.character.state.term.special.sit_Side.Idle__Static (ply.state)
                    || mag.character.state.term.special.sit_Side.Blow_Bubble__Action (ply.state))
                {
                    if (ply.phy.direction != right)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (mag.input._up.start)
            {
                // Up asks for front sitting, so it counts from every state except front idle.
                if (!mag.character.state.term.special.sit_Front.Idle__Static (ply.state))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Runs the shared leave handling, then side-bed input, then front-bed input. After a leave,
    /// ply.state has changed and the later sleep predicates no longer match.
    /// </summary>
    void Sleep__Update ()
    {
        Sleep__Update__Common ();

        Sleep__Update__Side ();

        Sleep__Update__Front ();
    }

    void Sleep__Update__Common ()
    {
        // Down or jump while in any sleep state leaves the bed; Sleep__End runs before the new
        // state is set.
        if (mag.character.state.term.special.Sleep (ply.state))
        {
            if (mag.input._down.start)
            {
                // Subtracts the bed's Y offset so the player stands on the ground after getting
                // out.
                float _position_Y_World = ply.phy.position.world.y - mag.physics._interact.bed.position_Y_Offset;
                Set (ref ply.phy.position.world, new Vector2 (ply.phy.position.world.x, _position_Y_World));
                state.special.tile.Sleep__End ();
                state.standard.ground._static.Idle (false, 0);
                state.special.UI_Enable (true);

                False (ref mag.input._down.start);
                // This path ends the lock through Tile_Lock_State__End instead of Tile_Lock__End,
                // and the jump path below makes no lock-ending call.
                state.special.Tile_Lock_State__End ();
                return;
            }
            else if (mag.input.jump.start)
            {
                state.special.tile.Sleep__End ();
                state.standard.air.Jump (ply.states._jump.from.jump, true);
                state.special.UI_Enable (true);
                return;
            }
        }
    }

    void Sleep__Update__Side ()
    {
        // In side-bed static, the action button or a matching touch triggers the side action.
        if (mag.character.state.term.special.Sleep__Side__Static (ply.state))
        {
            if (mag.input.action.start)
            {
                state.special.tile.Sleep__Side__Action ();
                return;
            }
            else if (input.Term__Touch ())
            {
                // Each active touch is checked in index order, and the first one that triggers the
                // action or the look returns.
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2
                        _position = Vector2.zero;

                    if (input.Term__Touch__Start__Position_Tile_World (ref _position, _i))
                    {
                        Vector2
                            _player__position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
                        if (Term__Touch__Sleep__Side__Action (_player__position, _position))
                        {
                            state.special.tile.Sleep__Side__Action ();
                            return;
                        }
                        else if (input.Term__Touch__UI_Gameplay__Look (_player__position, _position))
                        {
                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Front-bed handling is ordered: facing changes between front and side, then roll or kiss from
    /// a static pose (keys, then touch), then the kiss states, then the held-action roll states.
    /// Each branch that acts returns, so a single frame applies at most one of them.
    /// </summary>
    void Sleep__Update__Front ()
    {
        // While lying front-facing, a held horizontal direction turns the player to the side,
        // facing that direction. While lying on the side, up turns the player back to front.
        if (mag.character.state.term.special.Sleep__Front__Front__Static (ply.state)
            && input.Term__Direction__Keep ())
        {
            state.special.tile.Sleep__Front__Side (mag.input.direction.horizontal);
            return;
        }
        else if (mag.character.state.term.special.Sleep__Front__Side__Static (ply.state)
            && mag.input.direction.vertical == mag.input.directions.up)
        {
            state.special.tile.Sleep__Front__Front (false);
            return;
        }
        else if (mag.character.state.term.special.Sleep__Front__Static (ply.state))
        {
            // A held direction together with an action press first tries a roll toward that
            // direction, and falls back to a kiss if the roll is refused.
            if (input.Term__Direction__Keep ()
                && mag.input.action.start)
            {
                int _direction_2 = mag.input.direction.horizontal;

                bool _is_Sleep = false;
                bool _is_Toggle = false;
                // The kiss point is the player's position moved by the configured kiss offset with
                // multipliers 1, 1. The branches below use -1 for the first multiplier when the
                // player is about to turn around, so its sign selects the side of the player that
                // is tested.
                Vector2 _kiss_interact_position = mag.physics.Position_Offset (
                    ply.phy,
                    mag.character.state.special.tile._sleep.front.kiss.interact.position,
                    1,
                    1
                );
                // The roll check fills _is_Sleep and _is_Toggle through ref even when it refuses
                // the roll. Those values then choose the kiss test: a guest kiss needs both flags
                // true, and a tile kiss is tried only when _is_Sleep is false.
                if (state.special.tile.Sleep__Front__Roll__Check (ref _is_Sleep, ref _is_Toggle, _direction_2))
                {
                    state.special.tile.Sleep__Front__Roll (_direction_2);
                    return;
                }
                else if (_is_Sleep)
                {
                    if (_is_Toggle
                    && standard.action.Term__Kiss__Guest (_kiss_interact_position))
                    {
                        state.special.tile.Sleep__Front__Kiss__Action (_direction_2);
                        return;
                    }
                }
                else if (standard.action.Term__Kiss__Tile (_kiss_interact_position))
                {
                    state.special.tile.Sleep__Front__Kiss__Action (_direction_2);
                    return;
                }
            }
            // _is_Sleep and _is_Toggle are declared outside the loop. A touch that never reaches
            // the roll check therefore uses the values left by an earlier touch in this loop, or
            // false.
            if (input.Term__Touch ())
            {
                bool _is_Sleep = false;
                bool _is_Toggle = false;
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2
                        _position__world = Vector2.zero,
                        _position__tile__world = Vector2.zero;

                    // Both a world position and a tile-world position are taken for each touch.
                    // The tile coordinates drive the roll and look tests, and the world
                    // coordinates drive the kiss test.
                    if (input.Term__Touch__Start__Position_World__Position_Tile_World (ref _position__world, ref _position__tile__world, _i))
                    {
                        Vector2
                            _player__position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
                        if (Term__Touch__Sleep__Front__Roll (ref _is_Sleep, ref _is_Toggle, _player__position, _position__tile__world))
                        {
                            return;
                        }
                        else if (Term__Touch__Sleep__Front__Kiss (_is_Sleep, _is_Toggle, _position__world))
                        {
                            return;
                        }
                        else if (input.Term__Touch__UI_Gameplay__Look (_player__position, _position__tile__world))
                        {
                            return;
                        }
                    }
                }
            }
        }

        //kiss
        if (ply.state == mag.character.state._id.sleep.front.kiss.action
            && ply._sprite.timer >= mag.character.state.standard.action._kiss._time.action)
        {
            // This block runs only in the kiss action state once the sprite timer has reached the
            // configured kiss action time. Another action press on the same side starts a kiss
            // combo, provided Term__Kiss accepts the point in front.
            if (mag.input.action.start)
            {
                Vector2 _kiss_interact_position = mag.physics.Position_Offset (
                    ply.phy,
                    mag.character.state.special.tile._sleep.front.kiss.interact.position,
                    1,
                    1
                );
                if (standard.action.Term__Kiss (_kiss_interact_position))
                {
                    state.special.tile.Sleep__Front__Kiss__Combo ();
                    return;
                }
            }
            // A direction change tests the mirrored kiss point (multiplier -1). On success the
            // player turns around and the kiss restarts facing the new direction.
            if (input.Term__Direction__Change__Start ())
            {
                Vector2 _kiss_interact_position = mag.physics.Position_Offset (
                    ply.phy,
                    mag.character.state.special.tile._sleep.front.kiss.interact.position,
                    -1,
                    1
                );
                if (standard.action.Term__Kiss (_kiss_interact_position))
                {
                    ply.Direction_Opposite ();
                    state.special.tile.Sleep__Front__Kiss__Action (ply.phy.direction);
                    return;
                }
            }
            // In the kiss action state, touches are handled by the shared kiss-end helper, which
            // can continue the kiss or turn to the other side.
            if (input.Term__Touch ())
            {
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2
                        _position__world = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World (ref _position__world, _i)
                        && Term__Touch__Sleep__Front__Kiss__End (_position__world))
                    {
                        return;
                    }
                }
            }
        }
        if (ply.state == mag.character.state._id.sleep.front.kiss.end)
        {
            // In the kiss end state, pressing the same or the opposite direction starts another
            // kiss on that side. _multiper holds the sign of the kiss-point multiplier: positive,
            // or negative for the change.
            if (input.Term__Direction__Same__Start ()
                || input.Term__Direction__Change__Start ())
            {
                int _multiper = positive;
                if (input.Term__Direction__Change__Start ()) { Set (ref _multiper, negative); }

                Vector2 _kiss_interact_position = mag.physics.Position_Offset (
                    ply.phy,
                    mag.character.state.special.tile._sleep.front.kiss.interact.position,
                    _multiper,
                    1
                );
                if (standard.action.Term__Kiss (_kiss_interact_position))
                {
                    if (_multiper == positive)
                    {
                        state.special.tile.Sleep__Front__Kiss__Action (ply.phy.direction);
                        // Only the same-side continuation calls
                        // mag.multi.passage.Update_State_Now; the turning branch does not.
                        mag.multi.passage.Update_State_Now ();
                        return;
                    }
                    else
                    {
                        ply.Direction_Opposite ();
                        state.special.tile.Sleep__Front__Kiss__Action (ply.phy.direction);
                        return;
                    }
                }
            }
            if (input.Term__Touch ())
            {
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2
                        _position__world = Vector2.zero;

                    if (input.Term__Touch__Start__Position_World (ref _position__world, _i)
                        && Term__Touch__Sleep__Front__Kiss__End (_position__world))
                    {
                        return;
                    }
                }
            }
        }

        //roll
        if (mag.character.state.term.special.Sleep__Front__Front__Static (ply.state)
            && mag.input.action.keep)
        {
            // The roll section is reached only when nothing above returned. Holding action in
            // front or side static starts the roll action in the current pose and direction.
            state.special.tile.Sleep__Front__Front__Action ();
            return;
        }
        else if (mag.character.state.term.special.Sleep__Front__Side__Static (ply.state)
            && mag.input.action.keep)
        {
            state.special.tile.Sleep__Front__Side__Action (ply.phy.direction);
            return;
        }
        else if (ply.state == mag.character.state._id.sleep.front._front.action)
        {
            // During the front roll action, releasing action returns to front static, and a held
            // direction turns the roll sideways.
            if (!mag.input.action.keep)
            {
                state.special.tile.Sleep__Front__Front (false);
                return;
            }
            else if (input.Term__Direction__Keep ())
            {
                state.special.tile.Sleep__Front__Side__Action (mag.input.direction.horizontal);
                return;
            }
        }
        else if (ply.state == mag.character.state._id.sleep.front.side.action)
        {
            // During the side roll action, releasing action returns to side static facing the
            // current direction. Up switches to the front roll, and a direction change re-rolls
            // toward the new horizontal direction.
            if (!mag.input.action.keep)
            {
                state.special.tile.Sleep__Front__Side (ply.phy.direction);
                return;
            }
            else if (mag.input.direction.vertical == mag.input.directions.up)
            {
                state.special.tile.Sleep__Front__Front__Action ();
                return;
            }
            else if (input.Term__Direction__Change ())
            {
                state.special.tile.Sleep__Front__Side__Action (mag.input.direction.horizontal);
                return;
            }
        }
    }

    /// <summary>
    /// Accepts a touch on the row above the player's tile. The column depends on facing: x+1 when
    /// facing right, otherwise x itself. For example, with the player at (10, 5) facing right, only
    /// (11, 6) matches; facing another way, only (10, 6).
    /// </summary>
    bool Term__Touch__Sleep__Side__Action (Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y + 1)
        {
            if (ply.phy.direction == right)
            {
                if (Touch_Position.x == Player_Position.x + 1)
                {
                    return true;
                }
            }
            else if (Touch_Position.x == Player_Position.x)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Accepts only a touch on the tile directly left or right of the player on the same row. The
    /// direction argument for the roll is the Touch__Direction__Face result multiplied by the
    /// current facing. Is_Sleep and Is_Toggle are passed on by ref so that the caller's kiss test
    /// can reuse them.
    /// </summary>
    bool Term__Touch__Sleep__Front__Roll (ref bool Is_Sleep, ref bool Is_Toggle, Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y == Player_Position.y
            && (Touch_Position.x == Player_Position.x - 1
            || Touch_Position.x == Player_Position.x + 1)
        )
        {
            int _direction_1 = input.Touch__Direction__Face (Player_Position, Touch_Position);
            if (state.special.tile.Sleep__Front__Roll__Check (ref Is_Sleep, ref Is_Toggle, ply.phy.direction * _direction_1))
            {
                state.special.tile.Sleep__Front__Roll (ply.phy.direction * _direction_1);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the world-position overload of Touch__Direction__Face. The guest or tile kiss choice
    /// follows the same _is_Sleep/_is_Toggle rule as the key path.
    /// </summary>
    bool Term__Touch__Sleep__Front__Kiss (bool Is_Sleep, bool Is_Toggle, Vector2 Touch_Position_World)
    {
        int _direction_1 = input.Touch__Direction__Face (Touch_Position_World);
        int _direction_2 = ply.phy.direction * _direction_1;
        if (Is_Sleep)
        {
            if (Is_Toggle &&
                standard.action.Term__Kiss__Guest (Touch_Position_World)
                )
            {
                state.special.tile.Sleep__Front__Kiss__Action (_direction_2);
                return true;
            }
        }
        else if (standard.action.Term__Kiss__Tile (Touch_Position_World))
        {
            state.special.tile.Sleep__Front__Kiss__Action (_direction_2);
            return true;
        }
        return false;
    }

    /// <summary>
    /// A touch at exactly the player's world X is ignored, because it lies on neither side. When
    /// Term__Kiss accepts the touch, a positive face result continues in the current direction and
    /// updates the multiplayer passage; otherwise the player turns first.
    /// </summary>
    bool Term__Touch__Sleep__Front__Kiss__End (Vector2 Touch_Position_World)
    {
        if (Touch_Position_World.x != ply.phy.position.world.x)
        {
            int _direction_1 = input.Touch__Direction__Face (Touch_Position_World);
            if (standard.action.Term__Kiss (Touch_Position_World))
            {
                if (_direction_1 == positive)
                {
                    state.special.tile.Sleep__Front__Kiss__Action (ply.phy.direction);
                    mag.multi.passage.Update_State_Now ();
                    return true;
                }
                else
                {
                    ply.Direction_Opposite ();
                    state.special.tile.Sleep__Front__Kiss__Action (ply.phy.direction);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Runs the shared toilet handling, then side-facing and front-facing input, in that order.
    /// </summary>
    void Defecate__Update ()
    {
        Defecate__Update__Common ();

        Defecate__Update__Side ();

        Defecate__Update__Front ();
    }

    /// <summary>
    /// Jump leaves from any defecate state. Down leaves only from a static pose. A held direction
    /// change turns the player when the toilet tile allows every direction.
    /// </summary>
    void Defecate__Update__Common ()
    {
        if (mag.character.state.term.special.Defecate (ply.state)
            && mag.input.jump.start)
        {
            state.special.Tile_Lock__End ();
            state.standard.air.Jump (ply.states._jump.from.jump, true);
            state.special.UI_Enable (true);
            return;
        }
        else if (mag.character.state.term.special.Defecate__Static (ply.state)
            && mag.input._down.start)
        {
            // Subtracts the toilet's Y offset so the player lands on the ground tile after
            // standing up.
            float _position__y__world = ply.phy.position.world.y - mag.physics._interact.defecate.position_Y_Offset;
            Set (ref ply.phy.position.world, new Vector2 (ply.phy.position.world.x, _position__y__world));
            state.standard.ground._static.Idle (false, 0);
            state.special.UI_Enable (true);

            False (ref mag.input._down.start);
            state.special.Tile_Lock__End ();
            return;
        }
        else if (mag.character.state.term.special.Defecate__Static (ply.state)
            && Term__Defecate__Direction_Change ())
        {
            int _tile_Id = mag.tile.tiles[
                ply._physics._lock.position.x,
                ply._physics._lock.position.y,
                _Tile.depth.front].id;
            if (mag.tile.term.Interact__Defecate__All (_tile_Id))
            {
                // Unlike sitting, the new direction comes from the held keys, which matches
                // Term__Defecate__Direction_Change also reading the keep flags.
                state.special.tile.Defecate__Change_Direction (Sit__Input_Direction__Keep ());
            }
        }
    }

    void Defecate__Update__Side ()
    {
        // In side static, taking tissue is tried first. Brushing follows only if the player
        // already holds tissue, started by the action button or a tissue touch.
        if (mag.character.state.term.special.Defecate__Side__Static (ply.state))
        {
            if (Term__Defecate__Tissue__Get ())
            {
                state.special.tile.Defecate__Side__Tissue__Get ();
                return;
            }
            else if (ply.Term_Handheld_Action (_Dressing._handheld.actions.tissue))
            {
                if (mag.input.action.start)
                {
                    state.special.tile.Defecate__Side__Tissue__Brush ();
                    return;
                }
                else if (common.Term__Touchs__Tissue ())
                {
                    state.special.tile.Defecate__Side__Tissue__Brush ();
                    return;
                }
            }
        }
        if (mag.character.state.term.special.Defecate__Side__Static (ply.state)
            || ply.state == mag.character.state._id.defecate.side.action)
        {
            if (mag.input.action.start)
            {
                // An action press with a held direction jumps to the neighbouring seat when
                // sit_Side.Term__Jump allows it for the current facing. Otherwise it starts the
                // side action.
                if (input.Term__Direction__Keep ()
                    && state.special.tile.sit_Side.Term__Jump (ply.phy.direction)
                    )
                {
                    state.special.tile.sit_Side.Jump ();
                    return;
                }
                state.special.tile.Defecate__Side__Action ();
                return;
            }
            else if (input.Term__Touch ())
            {
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2 _position = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World (ref _position, _i))
                    {
                        Vector2 _player__position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
                        // Despite its name, _touch__tile__id is read at _player__position, so
                        // whether the player may turn is decided by the player's own tile. The
                        // jump target is the touched tile's origin.
                        int _touch__tile__id = mag.tile.Origin_Id (_player__position, _Tile.depth.front);
                        bool _is__direction_change = Term__Defecate__Tile__Direction_Change (_touch__tile__id);

                        Tile__Manager.Tile_Origin _tile_Origin = mag.tile.Origin (
                            _position,
                            _Tile.depth.front);
                        if (Term__Touch__Defecate__Jump (_player__position, _position, _tile_Origin.id, _is__direction_change))
                        {
                            state.special.tile.sit_Side.Jump ();
                            return;
                        }
                        else if (input.Term__Touch__UI_Gameplay__Look (_player__position, _position))
                        {
                            return;
                        }
                    }
                }
            }
        }
        // Down during the side action starts peeing. Peeing stops, with its sound, once neither
        // down nor action is held.
        if (ply.state == mag.character.state._id.defecate.side.action
            && mag.input._down.start)
        {
            state.special.tile.Defecate__Side__Piss ();
            return;
        }
        else if (ply.state == mag.character.state._id.defecate.side.piss
            && !mag.input._down.keep
            && !mag.input.action.keep)
        {
            state.special.tile.Defecate__Side (ply.phy.direction);
            ply.sound.Stop_Piss ();
            return;
        }

        // While brush control is active, releasing action drops the tissue. Otherwise up or down
        // moves the tissue, each tested through Term__Input_To_State against its target state id.
        if (mag.character.state.term.special.Defecate__Side__Tissue__Brush__Control (ply.state))
        {
            if (!mag.input.action.keep)
            {
                state.special.tile.Defecate__Side__Tissue__Drop ();
                return;
            }
            else if (input.Term__Input_To_State (mag.character.state._id.defecate.side.tissue.up, mag.input._up.start))
            {
                state.special.tile.Defecate__Side__Tissue__Up (true);
                return;
            }
            else if (input.Term__Input_To_State (mag.character.state._id.defecate.side.tissue.down, mag.input._down.start))
            {
                state.special.tile.Defecate__Side__Tissue__Down ();
                return;
            }
        }
    }

    void Defecate__Update__Front ()
    {
        // The front static helpers run in the order jump, take tissue, brush. The jump and brush
        // helpers perform their own transition and return true; taking tissue is applied here.
        if (mag.character.state.term.special.Defecate__Front__Static (ply.state))
        {
            if (Term__Defecate__Front__Jump ())
            {
                return;
            }
            else if (Term__Defecate__Tissue__Get ())
            {
                state.special.tile.Defecate__Front__Tissue__Get ();
                return;
            }
            else if (Term__Defecate__Tissue__Brush ())
            {
                return;
            }
        }
        // Action from front static or during the front action (re)starts the front action.
        if (mag.character.state.term.special.Defecate__Front__Static (ply.state)
            || ply.state == mag.character.state._id.defecate.front.action)
        {
            if (mag.input.action.start)
            {
                state.special.tile.Defecate__Front__Action ();
                return;
            }
        }
        if (ply.state == mag.character.state._id.defecate.front.action
            && mag.input._down.start)
        {
            state.special.tile.Defecate__Front__Piss ();
            return;
        }
        else if (ply.state == mag.character.state._id.defecate.front.piss
            && !mag.input._down.keep
            && !mag.input.action.keep)
        {
            state.special.tile.Defecate__Front ();
            ply.sound.Stop_Piss ();
            return;
        }

        // Same release, up and down control as the side brush, using the front state ids and
        // transitions.
        if (mag.character.state.term.special.Defecate__Front__Tissue__Brush__Control (ply.state))
        {
            if (!mag.input.action.keep)
            {
                state.special.tile.Defecate__Front__Tissue__Drop ();
                return;
            }
            else if (input.Term__Input_To_State (mag.character.state._id.defecate.front.tissue.up, mag.input._up.start))
            {
                state.special.tile.Defecate__Front__Tissue__Up (true);
                return;
            }
            else if (input.Term__Input_To_State (mag.character.state._id.defecate.front.tissue.down, mag.input._down.start))
            {
                state.special.tile.Defecate__Front__Tissue__Down ();
                return;
            }
        }
    }

    /// <summary>
    /// Checks held keys in left, right, up order and reports whether any of them asks for a
    /// different pose. Left or right counts unless the player is already side static facing that
    /// way; up counts unless the player is already front static. A key that matches the current
    /// pose falls through to the next key.
    /// </summary>
    bool Term__Defecate__Direction_Change ()
    {
        if (mag.input._left.keep)
        {
            if (!mag.character.state.term.special.Defecate__Side__Static (ply.state)
                || ply.phy.direction != left)
            {
                return true;
            }
        }
        if (mag.input._right.keep)
        {
            if (!mag.character.state.term.special.Defecate__Side__Static (ply.state)
                || ply.phy.direction != right)
            {
                return true;
            }
        }
        if (mag.input._up.keep)
        {
            if (!mag.character.state.term.special.Defecate__Front__Static (ply.state))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True exactly when the tile accepts every defecate direction.
    /// </summary>
    bool Term__Defecate__Tile__Direction_Change (int Tile_Id)
    {
        if (mag.tile.term.Interact__Defecate__All (Tile_Id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Key path: an action press with the same direction held jumps if sit_Front.Term__Jump allows
    /// it for the current facing. Touch path: it reuses Term__Touch__Defecate__Jump and then jumps
    /// with sit_Front.Jump.
    /// </summary>
    bool Term__Defecate__Front__Jump ()
    {
        if (mag.input.action.start
            && input.Term__Direction__Same__Keep ()
            && state.special.tile.sit_Front.Term__Jump (ply.phy.direction)
            )
        {
            state.special.tile.sit_Front.Jump ();
            return true;
        }
        else if (input.Term__Touch ())
        {
            for (int _i = 0; _i < mag.input._touch.number; _i++)
            {
                Vector2 _position = Vector2.zero;
                if (input.Term__Touch__Start__Position_Tile_World (ref _position, _i))
                {
                    Vector2 _player__position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
                    int _player__tile__id = mag.tile.Origin_Id (_player__position, _Tile.depth.front);
                    bool _is__direction_change = Term__Defecate__Tile__Direction_Change (_player__tile__id);
                    int _origin__tile__id = mag.tile.Origin_Id (_position, _Tile.depth.front);
                    if (Term__Touch__Defecate__Jump (_player__position, _position, _origin__tile__id, _is__direction_change))
                    {
                        state.special.tile.sit_Front.Jump ();
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The validation rejects touched tiles that allow neither sitting nor defecating in every
    /// direction, and touches that are not directly left or right on the player's row.
    /// </summary>
    bool Term__Touch__Defecate__Jump (Vector2 Player_Position, Vector2 Touch_Position, int Touch_Tile_Id, bool Is_Direction_Change)
    {
        #region Validate
        if (!mag.tile.term.Interact__Sit__All (Touch_Tile_Id)
            && !mag.tile.term.Interact__Defecate__All (Touch_Tile_Id)
        ) { return false; }

        if (Touch_Position.y != Player_Position.y
            || (Touch_Position.x != Player_Position.x - 1
                && Touch_Position.x != Player_Position.x + 1)
        ) { return false; }
        #endregion

        int _direction = input.Touch__Direction__Face (Player_Position, Touch_Position);
        // A touch on the facing side needs a jump in the current direction. A touch on the other
        // side needs the player's tile to allow a turn and a jump in the opposite direction.
        if (_direction == positive)
        {
            if (state.special.tile.sit_Side.Term__Jump (ply.phy.direction))
            {
                return true;
            }
        }
        else if (Is_Direction_Change)
        {
            if (state.special.tile.sit_Side.Term__Jump (MyExtension.Opposite (ply.phy.direction)))
            {
                // This call turns the player around as a side effect, before the caller performs
                // the jump.
                ply.Direction_Opposite ();
                return true;
            }
        }

        return false;
    }

    bool Term__Defecate__Tissue__Get ()
    {
        // Tissue can be taken only with empty hands or while already holding tissue.
        if (ply.Term_Handheld_Empty ()
            || ply.Term_Handheld_Action (_Dressing._handheld.actions.tissue))
        {
            if (mag.input.action.start
                && input.Term__Direction__Same__Keep ())
            {
                // The toggle point sits at the standard toggle offset in tile units from the
                // player. Its coordinates are cast to int, which truncates, to index the tile
                // grid.
                Vector2 _toggle_position_world = mag.physics.Position_Offset_Tile (ply.phy,
                   mag.character.state.standard.action._action.position.toggle.standard,
                   1, 1);
                // The depth is taken from the right roll-paper tile definition, so the lookup
                // reads the layer that roll paper occupies.
                int _depth = _Tile.tiles[
                    _Tile.id.home.toilet.roll_Paper.right].depth;
                int _tile__id = mag.tile.tiles[(int) _toggle_position_world.x, (int) _toggle_position_world.y, _depth].id;
                if (mag.tile_Sprite._home_Toilet.Term_Roll_Paper (_tile__id))
                {
                    return true;
                }
            }
            else if (input.Term__Touch ())
            {
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2 _position = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World (ref _position, _i))
                    {
                        Vector2 _player__position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
                        if (Term__Touch__Defecate__Tissue__Get (_player__position, _position))
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    bool Term__Touch__Defecate__Tissue__Get (Vector2 Player_Position, Vector2 Touch_Position)
    {
        // A touch on the tile directly left or right on the player's row takes the tissue. A
        // negative face result turns the player toward the paper first.
        if (Touch_Position.y == Player_Position.y
            && (Touch_Position.x == Player_Position.x - 1
            || Touch_Position.x == Player_Position.x + 1)
        )
        {
            int _depth = _Tile.tiles[
                    _Tile.id.home.toilet.roll_Paper.right
                    ].depth;
            int _tile__id = mag.tile.tiles[(int) Touch_Position.x, (int) Touch_Position.y, _depth].id;
            if (mag.tile_Sprite._home_Toilet.Term_Roll_Paper (_tile__id))
            {
                int _direction_1 = input.Touch__Direction__Face (Player_Position, Touch_Position);
                if (_direction_1 == negative) { ply.Direction_Opposite (); }
                return true;
            }
        }
        return false;
    }

    bool Term__Defecate__Tissue__Brush ()
    {
        // Brushing requires tissue in hand and starts on an action press or a tissue touch. The
        // front brush transition is applied here.
        if (ply.Term_Handheld_Action (_Dressing._handheld.actions.tissue))
        {
            if (mag.input.action.start)
            {
                state.special.tile.Defecate__Front__Tissue__Brush ();
                return true;
            }
            else if (common.Term__Touchs__Tissue ())
            {
                state.special.tile.Defecate__Front__Tissue__Brush ();
                return true;
            }
        }
        return false;
    }

    void Swing__Update ()
    {
        // Down or jump leaves the swing. The swing-specific leave call runs before the tile lock
        // ends, and the player's state is replaced only after both.
        if (mag.character.state.term.special.Swing (ply.state))
        {
            if (mag.input._down.start)
            {
                // The swing's Y offset is subtracted so the player stands on the ground after
                // getting off.
                float _position_Y_World = ply.phy.position.world.y - mag.physics._interact.swing.position_Y_Offset;
                Set (ref ply.phy.position.world, new Vector2 (ply.phy.position.world.x, _position_Y_World));
                state.special.tile.Swing__Leave__Idle ();
                state.special.Tile_Lock__End ();
                state.standard.ground._static.Idle (false, 0);
                state.special.UI_Enable (true);
                return;
            }
            else if (mag.input.jump.start)
            {
                state.special.tile.Swing__Leave__Jump ();
                state.special.Tile_Lock__End ();
                state.standard.air.Jump (ply.states._jump.from.jump, true);
                state.special.UI_Enable (true);
                return;
            }
        }
    }

    void Hide__Update ()
    {
        if (mag.character.state.term.special.Hide__Hidden (ply.state))
        {
            // Action tries a move to an adjacent hiding spot in the held direction. If no move is
            // possible, it knocks on the wood and sets down_Lock. Neither knock path returns, so
            // the touch loop below still runs in the same frame.
            if (mag.input.action.start)
            {
                if (Term__Hide__Move__Key ())
                {
                    state.special.tile.Hide__Move ();
                    return;
                }
                else
                {
                    True (ref ply.states._hide.hidden.down_Lock);
                    ply.sound.Play_Send (_Sound._id.se.knock_Wood);
                }
            }
            if (input.Term__Touch ())
            {
                for (int _i = 0; _i < mag.input._touch.number; _i++)
                {
                    Vector2 _position = Vector2.zero;
                    if (input.Term__Touch__Start__Position_Tile_World (ref _position, _i))
                    {
                        Vector2 _player__position = new Vector2 (ply._physics._lock.position.x, ply._physics._lock.position.y);
                        if (Term__Touch__Hide__Move (_player__position, _position))
                        {
                            state.special.tile.Hide__Move ();
                            return;
                        }
                        else if (Term__Touch__Hide__Knock (_player__position, _position))
                        {
                            True (ref ply.states._hide.hidden.down_Lock);
                            ply.sound.Play_Send (_Sound._id.se.knock_Wood);
                        }
                    }
                }
            }
            // down_Lock keeps the down release from leaving the hiding spot. For example, holding
            // down and pressing action with no free spot below causes a knock. Letting go of down
            // then only clears the lock, and a later release of down is needed to leave.
            if (ply.states._hide.hidden.down_Lock)
            {
                if (!mag.input._down.keep) { False (ref ply.states._hide.hidden.down_Lock); }
            }
            else if (mag.input._down.end)
            {
                // Leaving happens on the release of down, not on the press, and it subtracts the
                // hiding spot's Y offset.
                float _position__y__world = ply.phy.position.world.y - mag.physics._interact.hide.position_Y_Offset;
                Set (ref ply.phy.position.world, new Vector2 (
                    ply.phy.position.world.x,
                    _position__y__world));
                // Tile_State__On runs before the lock ends, on both the down exit and the jump
                // exit.
                state.special.Tile_State__On ();
                state.special.Tile_Lock__End ();
                state.standard.ground._static.Idle (false, 0);
                state.special.UI_Enable (true);
                return;
            }
            if (mag.input.jump.start)
            {
                state.special.Tile_State__On ();
                state.special.Tile_Lock__End ();
                state.standard.air.Jump (ply.states._jump.from.jump, true);
                state.special.UI_Enable (true);
                return;
            }
        }
    }

    /// <summary>
    /// A held horizontal direction takes priority over a vertical one, right over left and up over
    /// down. Only the first key in that order is tried.
    /// </summary>
    bool Term__Hide__Move__Key ()
    {
        if (mag.input.direction.horizontal != mag.input.directions._null)
        {
            if (mag.input._right.keep)
            {
                if (Term__Hide__Move__Horizontal (right))
                {
                    return true;
                }
            }
            else if (mag.input._left.keep)
            {
                if (Term__Hide__Move__Horizontal (left))
                {
                    return true;
                }
            }
        }
        else if (mag.input.direction.vertical != mag.input.directions._null)
        {
            if (mag.input._up.keep)
            {
                if (Term__Hide__Move__Vertical (up))
                {
                    return true;
                }
            }
            else if (mag.input._down.keep)
            {
                if (Term__Hide__Move__Vertical (down))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Touch zones are measured from the locked tile. For example, with the player at (10, 5),
    /// horizontal moves take rows 4 to 5, right with x 12 to 13 and left with x 8 to 9. Vertical
    /// moves take columns 10 to 11, up with y 6 to 7 and down with y 2 to 3.
    /// </summary>
    bool Term__Touch__Hide__Move (Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.y.Inside_Equal (Player_Position.y - 1, Player_Position.y))
        {
            if (Touch_Position.x.Inside_Equal (Player_Position.x + 2, Player_Position.x + 3))
            {
                if (Term__Hide__Move__Horizontal (right))
                {
                    return true;
                }
            }
            else if (Touch_Position.x.Inside_Equal (Player_Position.x - 2, Player_Position.x - 1))
            {
                if (Term__Hide__Move__Horizontal (left))
                {
                    return true;
                }
            }
        }
        if (Touch_Position.x.Inside_Equal (Player_Position.x, Player_Position.x + 1))
        {
            if (Touch_Position.y.Inside_Equal (Player_Position.y + 1, Player_Position.y + 2))
            {
                if (Term__Hide__Move__Vertical (up))
                {
                    return true;
                }
            }
            else if (Touch_Position.y.Inside_Equal (Player_Position.y - 3, Player_Position.y - 2))
            {
                if (Term__Hide__Move__Vertical (down))
                {
                    return true;
                }
            }
        }

        return false;
    }

    bool Term__Hide__Move__Horizontal (int Direction)
    {
        // Hiding tiles are looked up on the depth of the brown_B armoire hiding tile.
        int depth = _Tile.tiles[_Tile.id.home.furniture.armoire.hide.brown_B].depth;
        int _position__x = ply._physics._lock.position.x + mag.character.state.special.tile._hide.move.distance * Direction;
        // X wraps through X_Loop, so a move past the world edge lands on the other side instead of
        // indexing outside the grid.
        mag.tile.X_Loop (ref _position__x);
        int tile__id = mag.tile.tiles[_position__x, ply._physics._lock.position.y, depth].id;
        // The target must be a hiding tile whose toggle state is off.
        if (_Tile.tiles[tile__id].interacts[_Tile.interact.hide]
            && mag.tile.tiles[_position__x, ply._physics._lock.position.y, depth].toggle.state == off)
        {
            // The lock is ended while it still holds the old tile, and only then is the lock X
            // overwritten with the target column.
            ply._state.special.Tile_Lock__End ();
            Set (ref ply._physics._lock.position.x, _position__x);
            Set (ref ply.states._hide.move.type, mag.character.state.special.tile._hide.move.type.horizontal);
            // The target world X is the tile distance converted with TPS and signed by Direction.
            // A linear curve from time 0 at the current X to the configured move time at the
            // target animates the slide.
            Set (ref ply.states._hide.move.position, ply.phy.position.world.x + MyExtension.TPS (mag.character.state.special.tile._hide.move.distance) * Direction);
            ply.states._hide.move.anim = AnimationCurve.Linear (0,
                ply.phy.position.world.x,
                mag.character.state.special.tile._hide.move.time,
                ply.states._hide.move.position);
            return true;
        }
        return false;
    }

    bool Term__Hide__Move__Vertical (int Direction)
    {
        int depth = _Tile.tiles[_Tile.id.home.furniture.armoire.hide.brown_B].depth;
        int _position__y = ply._physics._lock.position.y + mag.character.state.special.tile._hide.move.distance * Direction;
        // Vertical moves do not wrap. Inside_World_Y rejects rows outside the world before the
        // grid is indexed.
        if (mag.tile.Inside_World_Y (_position__y))
        {
            int tile__id = mag.tile.tiles[ply._physics._lock.position.x, _position__y, depth].id;
            if (_Tile.tiles[tile__id].interacts[_Tile.interact.hide]
                && mag.tile.tiles[ply._physics._lock.position.x, _position__y, depth].toggle.state == off)
            {
                ply._state.special.Tile_Lock__End ();
                Set (ref ply._physics._lock.position.y, _position__y);
                Set (ref ply.states._hide.move.type, mag.character.state.special.tile._hide.move.type.vertical);
                Set (ref ply.states._hide.move.position, ply.phy.position.world.y + MyExtension.TPS (mag.character.state.special.tile._hide.move.distance) * Direction);
                ply.states._hide.move.anim = AnimationCurve.Linear (0,
                    ply.phy.position.world.y,
                    mag.character.state.special.tile._hide.move.time,
                    ply.states._hide.move.position);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The knock zone is the same two columns and two rows (x to x+1, y-1 to y) around the player's
    /// tile.
    /// </summary>
    bool Term__Touch__Hide__Knock (Vector2 Player_Position, Vector2 Touch_Position)
    {
        if (Touch_Position.x.Inside_Equal (Player_Position.x, Player_Position.x + 1)
            && Touch_Position.y.Inside_Equal (Player_Position.y - 1, Player_Position.y))
        {
            return true;
        }
        return false;
    }

    void Tourist_Train__Update ()
    {
        // Jumping off the train or stepping down when Term_Ready holds both reset the station
        // tile's toggle state to zero, hide the arrow pivot and refresh graphics immediately. Only
        // the down exit consumes the press.
        if (mag.character.state.term.special.Tourist_Train (ply.state)
            && mag.input.jump.start)
        {
            state.standard.air.Jump (ply.states._jump.from.jump, true);
            Active (ply.arrow_Pivot, false);

            int _x = ply.states._tourist_Train.position.station.x;
            int _y = ply.states._tourist_Train.position.station.y;
            // The station position stored when boarding, together with the station tile's depth,
            // locates the tile to reset.
            int _depth = _Tile.tiles[_Tile.id.tourist_Train.station].depth;
            Zero (ref mag.tile.tiles[_x, _y, _depth].toggle.state);
            mag.graphic.Refresh_Now ();
            state.special.UI_Enable (true);
        }
        else if (state.special.tile.tourist_Train.Term_Ready ()
            && mag.input._down.start)
        {
            state.standard.ground._static.Idle (false, 0);
            Active (ply.arrow_Pivot, false);

            int _x = ply.states._tourist_Train.position.station.x;
            int _y = ply.states._tourist_Train.position.station.y;
            int _depth = _Tile.tiles[_Tile.id.tourist_Train.station].depth;
            Zero (ref mag.tile.tiles[_x, _y, _depth].toggle.state);
            mag.graphic.Refresh_Now ();
            state.special.UI_Enable (true);

            False (ref mag.input._down.start);
        }
        else if (ply.state == mag.character.state._id.tourist_Train.standard
            && mag.input.action.start)
        {
            // In the standard train state, an action press starts the run when the train is ready.
            // Action is then triggered in every case, and repeated presses during the action state
            // trigger it again.
            if (ply._state.special.tile.tourist_Train.Term_Ready ())
            {
                state.special.tile.tourist_Train.Run ();
            }
            state.special.tile.tourist_Train.Action ();
        }
        else if (ply.state == mag.character.state._id.tourist_Train.action
            && mag.input.action.start)
        {
            state.special.tile.tourist_Train.Action ();
        }
    }
}
