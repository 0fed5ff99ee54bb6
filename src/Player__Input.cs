/*
 * Turns per-frame player input into facing, speed and state changes while gameplay is active, and
 * supplies the input tests that the standard, special and common handlers call. _Update first cuts
 * rising speed when jump is released. It then lets the player turn or stop horizontally only in
 * the states accepted by Term__State__Direction__Change. Finally it hands control to either the
 * standard handler, along with the facing from before this frame, or the special handler.
 * Move_Combo keeps countdown timers that Move_Combo__Update runs down, so double-press checks such
 * as Term__Platform__Down__Down depend on that method being called between presses. The touch
 * tests convert screen touches to world or tile-world positions and compare them with the player's
 * body box, a horizontal screen band, or nearby interactive tiles.
 */
using UnityEngine;

public class Player__Input : MyBehaviour
{
    [Header("Component")]
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input__Common common;
    public Player__Input__Standard standard;
    public Player__Input__Special special;

    /// <summary>
    /// Countdown timers for repeated-press detection; Move_Combo__Update runs each one down, and a
    /// check treats a value of zero or below as an expired window.
    /// </summary>
    public Move_Combo move_Combo = new Move_Combo();
    public class Move_Combo
    {
        public readonly float time = 0.2f;

        public Run run = new Run();
        public class Run
        {
            public int direction;
            public float timer;
        }

        public Stair stair = new Stair();
        public class Stair
        {
            public Up up = new Up();
            public class Up
            {
                public float timer;
            }
            public Down down = new Down();
            public class Down
            {
                public float timer;
            }
        }

        public Climb climb = new Climb();
        public class Climb
        {
            public float timer;
            public int direction;
        }

        public Down down = new Down();
        public class Down
        {
            public float timer;
            /// <summary>
            /// Window for the down double-press: Term__Platform__Down__Down loads the timer with
            /// this value, so a second down press on the ground within 0.4 seconds counts.
            /// </summary>
            public readonly float time = 0.4f;
        }
    }

    public _Touch _touch = new _Touch();
    public class _Touch
    {
        /// <summary>
        /// Full width and height of the touch box around the player's body; Term__Touch__Player
        /// passes it through MyExtension.Half before use.
        /// </summary>
        public readonly Vector2 player_Range = new Vector2(16f, 20f);

        public Side side = new Side();
        public class Side
        {
            /// <summary>
            /// Compared against the raw touch input x, not a world x, by the side checks.
            /// </summary>
            public readonly float input_Position_Offset_X = 80f;
        }

        public Slash slash = new Slash();
        public class Slash
        {
            public readonly float position_Offset_X = 24f;
            public readonly Vector2 range = new Vector2(48f, 48f);
        }
    }

    // ----------------------------------------------------------

    public void _Update()
    {
        // Outside active gameplay, turning, stopping and dispatch to the standard and special
        // handlers are all skipped.
        if (mag.main.Term__State(_State.gameplay.active) == false) return;

        // Facing before this frame's turn; compared below to detect a turn, and passed to
        // standard._Update.
        int Backup_Direction = ply.phy.direction;

        // Releasing jump while still rising faster than input_Out sets vertical speed to
        // input_Out, so a short press gives a lower jump; jumps flagged is_Client_Start are left
        // alone. For example, speed.y 8 with input_Out 3 becomes 3, while speed.y 2 is already
        // below it and stays unchanged.
        if (mag.character.state.term.standard.Jump(ply.state) &&
            Term__Jump_To_Fall() == true)
            Set(ref ply.phy.speed.y, mag.character.state.standard.air._jump.speed.input_Out);

        // Turning and stopping are only handled in the states accepted by
        // Term__State__Direction__Change.
        if (Term__State__Direction__Change() == true)
        {
            // The input points opposite to the current facing: turn toward the input and set
            // can_Speed_X_Stop, so that air speed may now be stopped.
            if (Term__Direction__Change() == true)
            {
                ply.Direction(mag.input.direction.horizontal);

                True(ref ply.states._air.can_Speed_X_Stop);
            }

            // Horizontal motion with no horizontal input. Outside jump, tumble and airborne slide,
            // speed x is zeroed at once. In those air cases it is only zeroed when
            // can_Speed_X_Stop is set, as the turn above does, so airborne momentum is kept unless
            // that flag is set.
            if (ply.phy.speed.x != 0 &&
                Term__Direction__Null() == true)
            {
                if (mag.character.state.term.standard.Jump(ply.state) == false &&
                    mag.character.state.term.standard.Tumble(ply.state) == false &&

                    Term__Slide__Air() == false)
                    Zero(ref ply.phy.speed.x);
                else if (ply.states._air.can_Speed_X_Stop == true)
                    Zero(ref ply.phy.speed.x);
            }

            if (Backup_Direction != ply.phy.direction)
            {
                // Turning while kneeling toward a temple block plays it and the Sit sound. It then
                // returns early, skipping the slide turn and the standard/special dispatch for
                // this frame.
                if (mag.character.state.term.special.kneel.Kneel(ply.state) &&
                    state.special.tile.instrument.Term__Check__Temple_Block(ply.phy.direction))
                {
                    state.special.tile.instrument.Temple_Block(ply.phy.direction);

                    mag.sound.Sit();

                    return;
                }
            }
            else
            {
                // No turn this frame: when tourist_Train reports ready, the arrow pivot's x scale
                // and x position are set from the current facing.
                if (state.special.tile.tourist_Train.Term_Ready() == true)
                {
                    ScaleSetX(ply.arrow_Pivot, ply.phy.direction);
                    PosSetX(ply.arrow_Pivot, (float)MyExtension.TPS(ply.phy.direction));
                }
            }
        }

        // Sliding also turns toward opposite input here, but without the speed stop of the block
        // above.
        if (ply.state == mag.character.state._id.slide &&
            Term__Direction__Change() == true)
            ply.Direction(mag.input.direction.horizontal);

        // At most one handler runs, and only the standard one receives the pre-turn facing.
        if (mag.character.state.term.Standard(ply.state)) standard._Update(Backup_Direction);
        else if (mag.character.state.term.Special(ply.state)) special._Update();
    }

    // ----------------------------------------------------------

    public void Move_Combo__Update()
    {
        // Each combo timer runs down by the frame time; the timers only advance when this method
        // is called.
        Move_Combo__Update_(ref move_Combo.run.timer);
        Move_Combo__Update_(ref move_Combo.stair.up.timer);
        Move_Combo__Update_(ref move_Combo.stair.down.timer);
        Move_Combo__Update_(ref move_Combo.climb.timer);
        Move_Combo__Update_(ref move_Combo.down.timer);
    }
    private void Move_Combo__Update_(ref float Timer)
    {
        // Subtracts only while positive, so a timer can stop just below zero. For example, 0.05
        // minus a 0.1 frame leaves -0.05, which the checks treat as expired, the same as 0.
        if (Timer > 0)
            Timer -= Time.deltaTime;
    }

    // ----------------------------------------------------------

    private bool Term__State__Direction__Change()
    {
        // Standard states: turning is allowed in this list of idle, movement, air and
        // handheld-action states, plus a few specific state ids compared directly.
        if (mag.character.state.term.Standard(ply.state) == true)
        {
            if (mag.character.state.term.standard.Idle(ply.state) == true ||
                mag.character.state.term.standard.Squat__Static(ply.state) == true ||
                mag.character.state.term.standard.Squat__Action(ply.state) == true ||
                mag.character.state.term.standard.Look_Up(ply.state) == true ||
                mag.character.state.term.standard.Down(ply.state) == true ||
                mag.character.state.term.standard.Run(ply.state) == true ||
                mag.character.state.term.standard.Climb__Movable(ply.state) == true ||
                mag.character.state.term.standard.Jump(ply.state) == true ||
                mag.character.state.term.standard.Fly(ply.state) == true ||
                mag.character.state.term.standard.Press_Down(ply.state) == true ||
                mag.character.state.term.standard.Tumble(ply.state) == true ||
                mag.character.state.term.standard.Umberlla_Float(ply.state) == true ||
                mag.character.state.term.standard.Action(ply.state) == true ||
                mag.character.state.term.standard.Action__Carry(ply.state) == true ||
                mag.character.state.term.standard.Clapping(ply.state) == true ||
                mag.character.state.term.standard.Smell_Flower(ply.state) == true ||
                ply.state == mag.character.state._id.drink.standard.ready ||
                mag.character.state.term.standard.Blow_Bubble__Action(ply.state) == true ||
                mag.character.state.term.standard.Whistle__Action(ply.state) == true ||
                mag.character.state.term.standard.Slash__Ready(ply.state) == true ||
                mag.character.state.term.standard.Slash__End(ply.state) == true ||
                ply.state == mag.character.state._id.gun_Shoot.end ||
                ply.state == mag.character.state._id._throw.charge) return true;
        }
        else if (mag.character.state.term.Special(ply.state) == true)
        {
            // Special states: front sitting, kneeling, defecating, sleeping, piano and trumpet
            // poses also allow turning, as does a ready tourist train.
            if (mag.character.state.term.special.sit_Front.Idle__Static(ply.state) == true ||
                ply.state == mag.character.state._id.sit.front.action ||
                mag.character.state.term.special.sit_Front.Clapping(ply.state) == true ||
                mag.character.state.term.special.sit_Front.Smell_Flower(ply.state) == true ||
                ply.state == mag.character.state._id.sit.front.drink.standard.ready.front ||
                mag.character.state.term.special.sit_Front.Whistle(ply.state) == true ||

                ply.state == mag.character.state._id.kneel.standard ||
                mag.character.state.term.special.kneel.Clapping(ply.state) == true ||
                mag.character.state.term.special.kneel.Blow_Bubble__Action(ply.state) == true ||
                mag.character.state.term.special.kneel.Blow_Bubble__End(ply.state) == true ||
                mag.character.state.term.special.kneel.Whistle(ply.state) == true ||

                mag.character.state.term.special.Defecate__Front__Static(ply.state) == true ||
                ply.state == mag.character.state._id.defecate.front.piss ||
                ply.state == mag.character.state._id.defecate.front.action ||

                mag.character.state.term.special.Sleep__Front__Side__Static(ply.state) == true ||

                mag.character.state.term.special.Piano__Front(ply.state) == true ||

                state.special.tile.tourist_Train.Term_Ready() == true ||

                mag.character.state.term.special.Trumpet(ply.state) == true) return true;
        }

        // Any other state, including one that is neither standard nor special, blocks turning and
        // stopping in _Update.
        return false;
    }
    public bool Term__Direction__Change()
    {
        // True when the facing equals the Opposite of the held horizontal direction, meaning the
        // input asks for a turn.
        if (ply.phy.direction == MyExtension.Opposite(mag.input.direction.horizontal)) return true;

        return false;
    }
    public bool Term__Direction__Change__Start()
    {
        // Uses a press starting this frame on the side away from the facing, rather than the held
        // direction that Term__Direction__Change reads.
        if (ply.phy.direction == right)
        {
            if (mag.input._left.start) return true;
        }
        else if (ply.phy.direction == left)
        {
            if (mag.input._right.start) return true;
        }

        return false;
    }

    public bool Term__Direction__Same__Start()
    {
        // A press starting this frame on the side already faced.
        if (ply.phy.direction == left)
        {
            if (mag.input._left.start) return true;
        }
        else if (ply.phy.direction == right)
        {
            if (mag.input._right.start) return true;
        }

        return false;
    }
    public bool Term__Direction__Same__Start(int Direction)
    {
        // Same test against a given direction instead of the facing; a value equal to neither left
        // nor right gives false.
        if (Direction == left)
        {
            if (mag.input._left.start) return true;
        }
        else if (Direction == right)
        {
            if (mag.input._right.start) return true;
        }

        return false;
    }
    public bool Term__Direction__Same__Keep()
    {
        // The faced side's key is held, not just pressed this frame.
        if (ply.phy.direction == left)
        {
            if (mag.input._left.keep) return true;
        }
        else if (ply.phy.direction == right)
        {
            if (mag.input._right.keep) return true;
        }

        return false;
    }

    public bool Term__Direction__Opposite__Start()
    {
        if (ply.phy.direction == left)
        {
            if (mag.input._right.start) return true;
        }
        else if (ply.phy.direction == right)
        {
            if (mag.input._left.start) return true;
        }

        return false;
    }
    public bool Term__Direction__Opposite__Keep()
    {
        if (ply.phy.direction == left)
        {
            if (mag.input._right.keep) return true;
        }
        else if (ply.phy.direction == right)
        {
            if (mag.input._left.keep) return true;
        }

        return false;
    }
    public bool Term__Direction__Start()
    {
        // A new press of either horizontal key this frame.
        if (mag.input._left.start == true ||
            mag.input._right.start == true) return true;

        return false;
    }

    public bool Term__Direction__Keep()
    {
        // True if the combined horizontal direction is set or if either key is held; either
        // condition alone is enough.
        if (mag.input.direction.horizontal != mag.input.directions._null) return true;
        if (mag.input._left.keep == true || mag.input._right.keep == true) return true;

        return false;
    }
    public bool Term__Direction__Null()
    {
        // True if the combined direction is null or if neither key is held; either condition alone
        // is enough.
        if (mag.input.direction.horizontal == mag.input.directions._null) return true;
        if (mag.input._left.keep == false &&
            mag.input._right.keep == false) return true;

        return false;
    }

    public bool Term__Vertical__Keep()
    {
        // Vertical counterpart of Term__Direction__Keep, using the up and down keys.
        if (mag.input.direction.vertical != mag.input.directions._null) return true;
        if (mag.input._up.keep == true || mag.input._down.keep == true) return true;

        return false;
    }
    public bool Term__Vertical__Null()
    {
        if (mag.input.direction.vertical == mag.input.directions._null) return true;
        if (mag.input._up.keep == false && mag.input._down.keep == false) return true;

        return false;
    }

    public bool Term__Orientation__Keep()
    {
        // True when either axis has input.
        if (Term__Direction__Keep() == true || Term__Vertical__Keep() == true) return true;

        return false;
    }
    public bool Term__Orientation__Null()
    {
        // True only when both axes report no input.
        if (Term__Direction__Null() == true && Term__Vertical__Null() == true) return true;

        return false;
    }

    public bool Term__Platform__Down__Down()
    {
        // Down double-press on the ground. The first press loads the timer with down.time, and a
        // second press while the timer is still positive zeroes it and returns true. Presses 0.3 s
        // apart succeed, while presses 0.5 s apart only restart the window; a press without ground
        // contact zeroes the timer.
        if (mag.input._down.start)
        {
            if (ply.phy.contact.bottom == true)
            {
                if (move_Combo.down.timer <= 0) Set(ref move_Combo.down.timer, ply.input.move_Combo.down.time);
                else
                {
                    Zero(ref move_Combo.down.timer);

                    return true;
                }
            }
            else
                Zero(ref move_Combo.down.timer);
        }

        return false;
    }
    public bool Term__Platform__Down__Jump()
    {
        // Drop-through by jumping requires ground contact and a held down key when jump starts;
        // the tiles below then decide.
        if (ply.phy.contact.bottom == true && mag.input._down.keep == true)
        {
            if (mag.input.jump.start == true)
                return Term__Platform__Down_();
        }

        return false;
    }
    private bool Term__Platform__Down_()
    {
        // Reads the lower bottom tile row at the newest physics timing. When the first and last
        // tiles share one column, that tile must be a platform.
        if (Term__Platform__Down__Tile_Same() == true)
        {
            if (ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[0].collider[mag.tile._collider.platform] == false) return false;
        }
        else
        {
            // The row spans columns: with no left margin remaining, list[1] must be a platform,
            // and with no right margin, list[0] must be. This branch only runs when the first and
            // last x differ, so list has at least two entries.
            if (ply.phy.margin[mag.physics._timeing._new].remain.left == 0)
            {
                if (ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[1].collider[mag.tile._collider.platform] == false) return false;
            }
            else if (ply.phy.margin[mag.physics._timeing._new].remain.right == 0)
            {
                if (ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[0].collider[mag.tile._collider.platform] == false) return false;
            }
            else
            {
                // Otherwise both end tiles are checked. An end with a top border that is not a
                // platform blocks the drop, while an end without a top border does not.
                if (ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[0].collider[mag.tile._collider.border.top] == true &&
                    ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[0].collider[mag.tile._collider.platform] == false) return false;

                int __ = ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list.Count - 1;
                if (ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[__].collider[mag.tile._collider.border.top] == true &&
                    ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[__].collider[mag.tile._collider.platform] == false) return false;
            }
        }

        // No blocking tile was found, so the drop is allowed.
        return true;
    }
    private bool Term__Platform__Down__Tile_Same()
    {
        // The row is one column when the first and last tiles share x. With a single tile, Count -
        // 1 is 0, so the result is true; the list must not be empty.
        int __ = ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list.Count - 1;
        if (ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[0].x == ply.phy.tiles[mag.physics._timeing._new][(int)mag.physics.tile.bottom.lower].list[__].x) return true;

        return false;
    }

    public bool Term__Input_To_State(int State, bool Input)
    {
        // True only for a new entry: the input is on and the player is not already in State, so a
        // held input does not re-enter the state.
        if (ply.state != State && Input == true) return true;

        return false;
    }

    private bool Term__Slide__Air()
    {
        // Sliding without ground contact; _Update keeps air momentum in this case.
        if (mag.character.state.term.standard.Slide(ply.state) == true &&
            ply.phy.contact.bottom == false) return true;

        return false;
    }
    private bool Term__Jump_To_Fall()
    {
        // Jump is released while the player rises faster than input_Out, outside a client-started
        // jump.
        if (mag.input.jump.keep == false && ply.phy.speed.y > mag.character.state.standard.air._jump.speed.input_Out &&
            ply.states._jump.is_Client_Start == false) return true;

        return false;
    }

    // ----------------------------------------------------------

    /*
    player_range_width  : 16 (width_half : 8)
    player_range_height : 20 (height_half : 10)
    */

    public bool Term__Touch()
    {
        // Touches count only when at least one exists and none is on the UI. During a tile change,
        // the camera must also pass Term_Is_Not_Max and the shovel UI must be inactive.
        if (mag.input._touch.number > 0 &&
            mag.input._touch.touch_UI == false)
        {
            if (mag.player.is_Tile_Change == false) return true;
            else
            {
                if (mag.camera.Term_Is_Not_Max() == true &&
                    mag.ui.gameplay._shovel.is_Active == false) return true;
            }
        }

        return false;
    }

    public bool Term__Touch__Start__Position_World(ref Vector2 Position__World, int Input_Touch_Id)
    {
        // Acts only on the frame a touch starts. Position__World is written before the y check, so
        // the caller receives it even when false is returned because the tile-world y lies outside
        // the world.
        if (mag.input._touch._default[Input_Touch_Id].start == true)
        {
            Vector2 Touch_Position = mag.input._touch._default[Input_Touch_Id].position;

            Position__World = mag.converter.Position__Input__To__World(Touch_Position);

            Vector2 Position__Tile_World = mag.converter.Position__Input__To__Tile_World(Touch_Position);
            if (mag.tile.Inside_World_Y(Position__Tile_World.y) == true) return true;
        }

        return false;
    }
    /// <summary>
    /// Same test as above, but hands back the tile-world position instead.
    /// </summary>
    public bool Term__Touch__Start__Position_Tile_World(ref Vector2 Position__Tile_World, int Input_Touch_Id)
    {
        if (mag.input._touch._default[Input_Touch_Id].start == true)
        {
            Vector2 Touch_Position = mag.input._touch._default[Input_Touch_Id].position;

            Vector2 Position__World = mag.converter.Position__Input__To__World(Touch_Position);

            Position__Tile_World = mag.converter.Position__Input__To__Tile_World(Touch_Position);
            if (mag.tile.Inside_World_Y(Position__Tile_World.y) == true) return true;
        }

        return false;
    }
    /// <summary>
    /// Same test, handing back both the world and the tile-world positions.
    /// </summary>
    public bool Term__Touch__Start__Position_World__Position_Tile_World(ref Vector2 Position__World, ref Vector2 Position__Tile_World, int Input_Touch_Id)
    {
        if (mag.input._touch._default[Input_Touch_Id].start == true)
        {
            Vector2 Touch_Position = mag.input._touch._default[Input_Touch_Id].position;

            Position__World = mag.converter.Position__Input__To__World(Touch_Position);

            Position__Tile_World = mag.converter.Position__Input__To__Tile_World(Touch_Position);
            if (mag.tile.Inside_World_Y(Position__Tile_World.y) == true) return true;
        }

        return false;
    }

    public int Touch__Direction__Face(Vector2 Player_Position, Vector2 Touch_Position)
    {
        // Returns positive when the touch is on the faced side or at the same x, and negative when
        // it is behind. For example, facing right at x 10, a touch at x 4 gives negative.
        int Direction_Face = positive;

        if (ply.phy.direction == right)
        {
            if (Touch_Position.x < Player_Position.x) Set(ref Direction_Face, negative);
        }
        else
        {
            if (Touch_Position.x > Player_Position.x) Set(ref Direction_Face, negative);
        }

        return Direction_Face;
    }
    public int Touch__Direction__Face(Vector2 Touch_Position_World)
    {
        // Same rule, measured from the player's own world position.
        int Direction_Face = positive;

        if (ply.phy.direction == right)
        {
            if (Touch_Position_World.x < ply.phy.position.world.x) Set(ref Direction_Face, negative);
        }
        else
        {
            if (Touch_Position_World.x > ply.phy.position.world.x) Set(ref Direction_Face, negative);
        }

        return Direction_Face;
    }

    public void Touch__Direction__Negative(int Direction_Face)
    {
        // A negative result turns the player around to face the touch.
        if (Direction_Face == negative) ply.Direction_Opposite();
    }

    public bool Term__Touch__Player(Vector2 Position_Touch)
    {
        // The box centre is raised by collider.middle above the player's world position and
        // extends half of player_Range in each direction.
        Vector2 Position = new Vector2(ply.phy.position.world.x, ply.phy.position.world.y + ply.phy.collider.middle);
        if (Position_Inside_Range(Position_Touch, Position, MyExtension.Half(_touch.player_Range))) return true;

        return false;
    }

    public bool Term__Touch__Side(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        // True for a touch not at the player's exact world x whose raw input x lies between the
        // Opposite of input_Position_Offset_X and the offset itself, inclusive.
        if (Touch_Position_World.x != ply.phy.position.world.x &&
            MyExtension.Inside_Equal(mag.input._touch._default[Input_Touch_Id].position.x, MyExtension.Opposite(_touch.side.input_Position_Offset_X), _touch.side.input_Position_Offset_X) == true) return true;

        return false;
    }
    public bool Term__Touch__Side__Direction(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        // Like Term__Touch__Side, but only part of the band counts: facing right needs input x
        // from 0 to the offset, and otherwise from the Opposite of the offset to 0.
        if (Touch_Position_World.x != ply.phy.position.world.x)
        {
            if (ply.phy.direction == right)
            {
                if (MyExtension.Inside_Equal(mag.input._touch._default[Input_Touch_Id].position.x, 0, _touch.side.input_Position_Offset_X) == true) return true;
            }
            else
            {
                if (MyExtension.Inside_Equal(mag.input._touch._default[Input_Touch_Id].position.x, MyExtension.Opposite(_touch.side.input_Position_Offset_X), 0) == true) return true;
            }
        }

        return false;
    }

    public bool Term__Touch__UI_Gameplay__Look(Vector2 Player_Position, Vector2 Touch_Position)
    {
        // Applies only during active gameplay and only near the player: y from 1 below to 2 above
        // and x within 2 on either side, inclusive, in the units of the positions passed in.
        if (mag.main.Term__State(_State.gameplay.active) == true &&
            MyExtension.Inside_Equal(Touch_Position.y, Player_Position.y - 1, Player_Position.y + 2) == true && MyExtension.Inside_Equal(Touch_Position.x, Player_Position.x - 2, Player_Position.x + 2) == true)
        {
            // Looks up the front-depth tile origin at the touch. Interactions are tried in the
            // order below, and the first flag found opens its UI, so a tile with several flags
            // only opens the first.
            Tile__Manager.Tile_Origin Tile = mag.tile.Origin(Touch_Position, _Tile.depth.front);
            if (_Tile.tiles[Tile.id].interacts[_Tile.interact.clock] == true)
            {
                mag.ui.gameplay.clock.Open(Tile.id);

                return true;
            }
            else if (_Tile.tiles[Tile.id].interacts[_Tile.interact.calendar] == true)
            {
                mag.ui.gameplay.calendar.Open(Tile.id);

                return true;
            }
            else if (_Tile.tiles[Tile.id].interacts[_Tile.interact.compass] == true)
            {
                mag.ui.gameplay.compass.Open(Tile.id);

                return true;
            }
            else if (_Tile.tiles[Tile.id].interacts[_Tile.interact.eye_Test_Paper] == true)
            {
                mag.ui.gameplay.eye_Test_Paper.Open();

                return true;
            }
            else if (_Tile.tiles[Tile.id].interacts[_Tile.interact.crocodile_Dentist] == true)
            {
                mag.ui.gameplay.crocodile_Dentist._Start(Tile.position);

                return true;
            }
            else if (_Tile.tiles[Tile.id].interacts[_Tile.interact.penguin_Trap] == true)
            {
                mag.ui.gameplay.penguin_Trap._Start(Tile.position);

                return true;
            }
            else if (_Tile.tiles[Tile.id].interacts[_Tile.interact.connect_Four] == true)
            {
                mag.ui.gameplay.connect_Four._Start(Tile.position, Tile.id);

                return true;
            }
        }

        // The touch was outside the area or hit no interactive tile, so nothing is opened.
        return false;
    }
}
