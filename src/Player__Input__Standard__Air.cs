/*
 * Reads player input each frame while the player is airborne and turns it into state changes.
 * _Update compares the current state id (or a term predicate for gun-shoot and broom states)
 * against each jump, fly, press-down, tumble, umbrella-float and broom case. Within a case,
 * conditions are tried in priority order; the first that starts a transition on state.standard.air
 * returns at once. Combo cases only set flags and direction on ply.states and do not return, so
 * later cases are still checked. Touch input goes through helpers that scan touch indices and
 * usually call input.Touch__Direction__Negative on the touch they use.
 */
using UnityEngine;

public class Player__Input__Standard__Air : MyBehaviour
{
    /// <summary>
    /// These references are read here but never assigned in this class, so they must be set before
    /// _Update runs.
    /// </summary>
    public Manager mag;
    public Player__Manager ply;
    public Player__State state;
    public Player__Input input;
    public Player__Input__Common common;
    public Player__Input__Standard standard;
    public Player__Input__Standard__Ground ground;
    public Player__Input__Standard__Action action;

    /// <summary>
    /// This is not Unity's Update message, so it only runs when another component calls it each
    /// frame.
    /// </summary>
    public void _Update()
    {
        if (ply.state == mag.character.state._id.jump.standard)
        {
            // The down-jump check runs before the plain jump check, so pressing down with jump
            // starts press-down instead of flying.
            if (Term_To_Press_Down())
                return;
            if (mag.input.jump.start)
            {
                state.standard.air.Fly();
                return;
            }
            // An air dash needs both a new direction input and ground's dash condition; it uses
            // the ground dash state with false.
            if (input.Term__Direction__Start() && ground.Term__Dash())
            {
                state.standard.ground.dynamic.Dash(false);
                return;
            }
            // Air actions and touch handling only run if no button transition happened this frame.
            if (action.Term_To_Action_Air(ply.state))
                return;
            if (Term__Touch__Common())
                return;
        }
        if (ply.state == mag.character.state._id.jump.carry)
        {
            // While carrying in a jump, action starts a throw charge before jump is checked, so
            // pressing both at once throws.
            if (mag.input.action.start)
            {
                state.standard.air.Jump__Throw_Charge(ply.states._jump.from.other, true);
                return;
            }
            if (mag.input.jump.start)
            {
                state.standard.air.Fly__Carry();
                return;
            }
            if (Term__Touch__Carry())
                return;
        }
        if (ply.state == mag.character.state._id.jump.throw_Charge)
        {
            if (mag.input.jump.start)
            {
                state.standard.air.Fly__Throw_Charge(false);
                return;
            }
            // Releasing action throws only once the charge is active; releasing earlier does
            // nothing in this case.
            if (ply.states._throw.charge.active && !mag.input.action.keep)
            {
                action.Throw_Action();
                return;
            }
        }
        if (ply.state == mag.character.state._id.jump.slash.action)
        {
            // An action press during a slash queues the next combo hit with the current facing; a
            // touch can also queue it, and the touch helper sets its own combo direction.
            if (mag.input.action.start)
            {
                True(ref ply.states._slash.combo);
                Set(ref ply.states._slash.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Slash__Continue())
            {
                True(ref ply.states._slash.combo);
            }
        }
        if (ply.state == mag.character.state._id.jump.slash.end)
        {
            // In the slash end state, a new press or touch starts another slash; passing true
            // makes the touch path also negate the touch direction.
            if (mag.input.action.start)
            {
                state.standard.air.Jump__Slash__Action();
                return;
            }
            if (Term__Touch__Slash__Continue(true))
            {
                state.standard.air.Jump__Slash__Action();
                return;
            }
        }
        // Membership is decided by the term predicate instead of a single id comparison; the combo
        // logic matches the slash case.
        if (mag.character.state.term.standard.Jump__Gun_Shoot__Shoot(ply.state))
        {
            if (mag.input.action.start)
            {
                True(ref ply.states._gun_Shoot.combo);
                Set(ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Gun_Shoot__Continue())
            {
                True(ref ply.states._gun_Shoot.combo);
            }
        }
        if (mag.character.state.term.standard.Jump__Gun_Shoot__End(ply.state))
        {
            if (mag.input.action.start)
            {
                state.standard.air.Jump__Gun_Shoot__Shoot();
                return;
            }
            if (Term__Touch__Gun_Shoot__Continue(true))
            {
                state.standard.air.Jump__Gun_Shoot__Shoot();
                return;
            }
        }
        if (ply.state == mag.character.state._id.fly.standard)
        {
            if (Term_To_Press_Down())
                return;
            // Flying lasts only while jump is held; on release the player drops back to the jump
            // state, marked as coming from fly.
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump(ply.states._jump.from.fly, true);
                return;
            }
            if (action.Term_To_Action_Air(ply.state))
                return;
            if (Term__Touch__Common())
                return;
        }
        if (ply.state == mag.character.state._id.fly.carry)
        {
            // Unlike the jump carry case, releasing jump is checked before action here, so it wins
            // when both happen together.
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump__Carry(ply.states._jump.from.fly, true);
                return;
            }
            if (mag.input.action.start)
            {
                state.standard.air.Fly__Throw_Charge(true);
                return;
            }
            if (Term__Touch__Carry())
                return;
        }
        if (ply.state == mag.character.state._id.fly.throw_Charge)
        {
            if (!mag.input.jump.keep)
            {
                // The second argument is false here but true when the charge starts from the jump
                // carry case.
                state.standard.air.Jump__Throw_Charge(ply.states._jump.from.fly, false);
                return;
            }
            if (ply.states._throw.charge.active && !mag.input.action.keep)
            {
                action.Throw_Action();
                return;
            }
        }
        if (ply.state == mag.character.state._id.fly.slash.action)
        {
            if (mag.input.action.start)
            {
                True(ref ply.states._slash.combo);
                Set(ref ply.states._slash.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Slash__Continue())
            {
                True(ref ply.states._slash.combo);
            }
        }
        if (ply.state == mag.character.state._id.fly.slash.end)
        {
            // In fly states, releasing jump always takes priority over starting the next slash.
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump(ply.states._jump.from.fly, true);
                return;
            }
            if (mag.input.action.start)
            {
                state.standard.air.Fly__Slash__Action();
                return;
            }
            if (Term__Touch__Slash__Continue(true))
            {
                state.standard.air.Fly__Slash__Action();
                return;
            }
        }
        if (mag.character.state.term.standard.Fly__Gun_Shoot__Shoot(ply.state))
        {
            if (mag.input.action.start)
            {
                True(ref ply.states._gun_Shoot.combo);
                Set(ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction);
            }
            if (Term__Touch__Gun_Shoot__Continue())
            {
                True(ref ply.states._gun_Shoot.combo);
            }
        }
        if (mag.character.state.term.standard.Fly__Gun_Shoot__End(ply.state))
        {
            // Same priority as the fly slash end case: a jump release comes before any new shot.
            if (!mag.input.jump.keep)
            {
                state.standard.air.Jump(ply.states._jump.from.fly, true);
                return;
            }
            if (mag.input.action.start)
            {
                state.standard.air.Fly__Gun_Shoot__Shoot();
                return;
            }
            if (Term__Touch__Gun_Shoot__Continue(true))
            {
                state.standard.air.Fly__Gun_Shoot__Shoot();
                return;
            }
        }
        // Leaving the down stage needs down released and jump pressed in the same frame.
        if (ply.state == mag.character.state._id.press_Down.down && !mag.input._down.keep && mag.input.jump.start)
        {
            state.standard.air.Jump(ply.states._jump.from.jump, true);
            return;
        }
        // In the spring and end stages, press-down can be triggered again before the jump check.
        if (ply.state == mag.character.state._id.press_Down.spring || ply.state == mag.character.state._id.press_Down.end)
        {
            if (Term_To_Press_Down())
                return;
            if (!mag.input._down.keep && mag.input.jump.start)
            {
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
        if (ply.state == mag.character.state._id.tumble)
        {
            // A jump out of tumble is allowed only when nothing touches the top.
            if (Term_Input_Jump())
            {
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
        if (ply.state == mag.character.state._id.umberlla_Float)
        {
            // The float lasts only while action is held; releasing it returns to a normal jump.
            if (!mag.input.action.keep)
            {
                state.standard.air.Jump(ply.states._jump.from.other, true);
                return;
            }
            if (mag.input._up.start)
            {
                // The capped fall speed is the fall limit times the float ratio. For example, with
                // a limit of -10 and a ratio of 0.5 it is -5; a speed of -8 is raised to -5 and a
                // speed of -3 is left as it is.
                float fall_Speed = mag.character.speed.y.fall_limit * mag.character.state.standard.air._umberlla_Float.speed.y.fall_Ratio;
                if (ply.phy.speed.y < fall_Speed)
                {
                    Set(ref ply.phy.speed.y, fall_Speed);
                }
            }
        }
        if (mag.character.state.term.standard.Broom_Fly(ply.state))
        {
            // Down plus jump leaves the broom with a level jump without the flag; a plain jump
            // press leaves it with a normal jump.
            if (standard.Term__Down__Jump())
            {
                state.standard.air.Jump(ply.states._jump.from.level, false);
                return;
            }
            if (mag.input.jump.start)
            {
                state.standard.air.Jump(ply.states._jump.from.jump, true);
                return;
            }
        }
    }

    /// <summary>
    /// Returns true only on the frame jump is pressed, and only if the player has no contact at the
    /// top.
    /// </summary>
    public bool Term_Input_Jump()
    {
        if (!ply.phy.contact.top && mag.input.jump.start)
            return true;
        return false;
    }

    /// <summary>
    /// When standard's down-jump condition holds, this moves to press-down ready and returns true
    /// so the caller stops checking.
    /// </summary>
    bool Term_To_Press_Down()
    {
        if (standard.Term__Down__Jump())
        {
            state.standard.air.Press_Down__Ready();//상태전이
            return true;
        }
        return false;
    }

    //터치가 진행 됐는지 체크
    bool Term__Touch__Common()
    {
        // The checks in order are object pickup, door, broom, slash, gun shoot, and then the four
        // interaction checks.
        if (input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 Position_World = Vector2.zero;
                Vector2 Position_World_Tile = Vector2.zero;
                // Only the first touch that has a start position is evaluated: its block returns
                // in every case, so later touch indices are never looked at.
                if (input.Term__Touch__Start__Position_World__Position_Tile_World(ref Position_World, ref Position_World_Tile, i))
                {
                    int Direction = input.Touch__Direction__Face(Position_World);
                    Vector2 Player_Position = ground.Term__Touch__Player_Position();
                    Tile__Manager.Tile_Origin origin = mag.tile.Origin(Position_World_Tile, _Tile.depth.front);

                    // A pickup needs empty hands; the ref arguments write the chosen ids into
                    // ply.objects.temp before Pick__Objects__Up reads them.
                    if (ply.Term_Handheld_Empty() && action.Term_Pick_Objects_Up(ref ply.objects.temp.script_Id, ref ply.objects.temp.object_Id, true))//물건 줍기
                    {
                        state.standard.ground._static.Pick__Objects__Up(true);
                        return true;
                    }

                    if (Term__Touch__Door(Player_Position, Position_World_Tile, origin.id))//문 확인
                        return true;
                    if (Term__Touch__Broom(Position_World))//빗자루 확인
                        return true;
                    if (Term__Touch__Slash(Position_World, Direction))//베기 공격 확인
                        return true;
                    if (Term__Touch__Gun_Shoot(Position_World, Direction, i))//총알 쏘기 공격 확인
                        return true;

                    //행동 체크
                    Vector2 Action_Position = new Vector2(mag.character.state.standard.action._action.position.toggle.standard.x * Direction, mag.character.state.standard.action._action.position.toggle.standard.y);
                    bool is_Touch_Action = false;

                    // Action_Position is the toggle offset with x multiplied by Direction, so an
                    // offset of (0.5, 1) with Direction -1 gives (-0.5, 1). The four checks do not
                    // exclude one another, so each one that matches calls Touch__Action again.
                    if (ground.Term__Touch__Action__Interact__Toogle(Action_Position))
                    { Touch__Action(Direction); True(ref is_Touch_Action); }

                    if (ground.Term__Touch__Action__Interact__Action__Tile(Action_Position))
                    { Touch__Action(Direction); True(ref is_Touch_Action); }

                    if (ground.Term__Touch__Action__Interact__Action__Objects(Action_Position))
                    { Touch__Action(Direction);  True(ref is_Touch_Action); }

                    if (ground.Term__Touch__Action__Interact__Action__Effect(Action_Position))
                    { Touch__Action(Direction); True(ref is_Touch_Action); }

                    //행동했는지 반환
                    return is_Touch_Action;
                }
            }
        }
        return false;
    }

    //문과 입력 체크
    bool Term__Touch__Door(Vector2 Player_Position, Vector2 Touch_Position_Tile, int Touch_Origin_Id)
    {
        //얼굴 방향 확인
        int Direction = input.Touch__Direction__Face(Player_Position, Touch_Position_Tile);
        //터치 오프셋 확인
        Vector2 Action_Position = new Vector2(mag.character.state.standard.action._action.position.toggle.standard.x * Direction, mag.character.state.standard.action._action.position.toggle.standard.y);
        //플레이어 위치 하단 타일
        Vector2 Player_Bottom_Position = mag.physics.Position_Offset_Tile(ply.phy, Action_Position, 1, 1);
        // The touched tile's origin must equal the origin of the tile at the player's offset
        // position and must also be a home door; only then does the player get the action jump
        // with true.
        int Player_Bottom_Origin_Id = mag.tile.Origin_Id(Player_Bottom_Position, _Tile.depth.front);
        //누른 문 있는지 확인
        if (Touch_Origin_Id == Player_Bottom_Origin_Id && mag.tile_Sprite._home_Door.Term_Door(Touch_Origin_Id))
        {
            input.Touch__Direction__Negative(Direction);
            state.standard.air.Jump__Action(true);
            return true;
        }
        return false;
    }
    //빗자루 입력 체크
    bool Term__Touch__Broom(Vector2 Touch_Position_World)
    {
        // Needs a broom in hand and a touch on the player itself.
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.broom) && input.Term__Touch__Player(Touch_Position_World))
        {
            state.standard.air.Broom_Fly__Start();
            return true;
        }
        return false;
    }
    //베기 공격 입력 체크
    bool Term__Touch__Slash(Vector2 Touch_Position_World, int Direction_Face)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
        {
            // The slash zone center is x = player x + offset_X * facing * Direction_Face, at the
            // collider's middle height. For example, x 10, offset 1.5, facing 1 and face -1 give
            // 8.5. The zone extends half of slash.range around that point.
            float Position_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * ply.phy.direction * Direction_Face;
            float Position_Y = ply.phy.position.world.y + ply.phy.collider.middle;
            Vector2 Position = new Vector2(Position_X, Position_Y);

            if (Position_Inside_Range(Touch_Position_World, Position, MyExtension.Half(input._touch.slash.range)))
            {
                input.Touch__Direction__Negative(Direction_Face);
                if (ply.state == mag.character.state._id.jump.standard)
                    state.standard.air.Jump__Slash__Action();
                else if (ply.state == mag.character.state._id.fly.standard)
                    state.standard.air.Fly__Slash__Action();
                return true;
            }
        }
        return false;
    }
    //쏘기 공격 입력 체크
    bool Term__Touch__Gun_Shoot(Vector2 Touch_Position_World, int Direction_Face, int Input_Touch_Id)
    {
        // Whether the touch counts as a shot is decided by common.Term__Gun_Shoot, which gets the
        // touch index.
        if (common.Term__Gun_Shoot(Touch_Position_World, Input_Touch_Id))
        {
            input.Touch__Direction__Negative(Direction_Face);
            if (ply.state == mag.character.state._id.jump.standard)
                state.standard.air.Jump__Gun_Shoot__Shoot();
            else if (ply.state == mag.character.state._id.fly.standard)
                state.standard.air.Fly__Gun_Shoot__Shoot();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Used by the interaction touches; it passes false to Jump__Action where the door path passes
    /// true.
    /// </summary>
    void Touch__Action(int Direction_Face)
    {
        input.Touch__Direction__Negative(Direction_Face);
        state.standard.air.Jump__Action(false);
    }

    //터치가 진행됐는지 체크
    bool Term__Touch__Carry()
    {
        // Unlike the common touch scan, a touch that fails the throw check moves the loop on to
        // the next index.
        if (input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 Position_World = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref Position_World, i))
                {
                    if (Term__Touch__Throw(Position_World, i))
                        return true;
                }
            }
        }
        return false;
    }
    //던지기 공격 입력 체크
    bool Term__Touch__Throw(Vector2 Touch_Position_World, int Input_Touch_Id)
    {
        // A throw needs a side touch; the facing from the touch is negated on input before the
        // charge starts.
        if (input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
        {
            int Direction = input.Touch__Direction__Face(Touch_Position_World);
            input.Touch__Direction__Negative(Direction);
            if (ply.state == mag.character.state._id.jump.carry)
                state.standard.air.Jump__Throw_Charge(ply.states._jump.from.other, true);
            else if (ply.state == mag.character.state._id.fly.carry)
                state.standard.air.Fly__Throw_Charge(true);
            return true;
        }
        return false;
    }

    //터치가 진행됐는지 체크
    bool Term__Touch__Slash__Continue(bool Is_Direction_Negative = false)
    {
        // Requires a slash in hand; the first touch inside the slash zone queues the combo
        // direction.
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash) && input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 Position_World = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref Position_World, i))
                {
                    if (Term__Touch__Slash__Continue_(Position_World, i, Is_Direction_Negative))
                        return true;
                }
            }
        }
        return false;
    }
    //베기 공격 입력 체크
    bool Term__Touch__Slash__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative = false)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.slash))
        {
            int Direction = input.Touch__Direction__Face(Touch_Position_World);
            // Direction_Update combines the facing with the side of the touch. For example, facing
            // 1 and touch side -1 give -1, which moves the zone to the other side and becomes the
            // combo direction.
            int Direction_Update = ply.phy.direction * Direction;
            float Position_X = ply.phy.position.world.x + input._touch.slash.position_Offset_X * Direction_Update;
            float Position_Y = ply.phy.position.world.y + ply.phy.collider.middle;
            Vector2 Position = new Vector2(Position_X, Position_Y);
            if (Position_Inside_Range(Touch_Position_World, Position, MyExtension.Half(input._touch.slash.range)))
            {
                // Only the end states ask for the negation; during the action states the touch
                // direction is left as it is.
                if (Is_Direction_Negative)
                    input.Touch__Direction__Negative(Direction);
                Set(ref ply.states._slash.combo_Direction, Direction_Update);
                return true;
            }
        }
        return false;
    }

    //터치가 진행됐는지 체크
    bool Term__Touch__Gun_Shoot__Continue(bool Is_Direction_Negative = false)
    {
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch())
        {
            for (int i = 0; i < mag.input._touch.number; i++)
            {
                Vector2 Position_World = Vector2.zero;
                if (input.Term__Touch__Start__Position_World(ref Position_World, i))
                {
                    if (Term__Touch__Gun_Shoot__Continue_(Position_World, i, Is_Direction_Negative))
                        return true;
                }
            }
        }
        return false;
    }
    //쏘기 공격 입력 체크
    bool Term__Touch__Gun_Shoot__Continue_(Vector2 Touch_Position_World, int Input_Touch_Id, bool Is_Direction_Negative = false)
    {
        // Unlike the slash path, a continued shot needs only a side touch and no distance check;
        // the combo direction is facing times the touch side.
        if (ply.Term_Handheld_Action(_Dressing._handheld.actions.gun_Shoot) && input.Term__Touch__Side(Touch_Position_World, Input_Touch_Id))
        {
            int Direction = input.Touch__Direction__Face(Touch_Position_World);
            Set(ref ply.states._gun_Shoot.combo_Direction, ply.phy.direction * Direction);
            if (Is_Direction_Negative)
                input.Touch__Direction__Negative(Direction);
            return true;
        }
        return false;
    }
}
