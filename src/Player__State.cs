/*
 * Runs the player's behaviour as a state machine keyed on the integer ply.state, whose ids and
 * grouping predicates come from mag.character.state. Each frame, _Update refreshes movement-combo
 * input and narrows the state through nested predicate tests: Standard or Special, then ground,
 * interact, air, action, tile, objects or handheld. It calls the matching handler held by
 * standard, special or common, then checks blinking against whatever state is current by then.
 * State changes go through the _Set overloads. The Set__ wrappers add direction, zero speed or an
 * action-step reset on top. Init orders the state containers before the handler groups initialise.
 */
using UnityEngine;


/// <summary>
/// Declares no state of its own beyond these collaborator references. The current state id, the
/// action step and the client jump-start flag that it changes all live on ply. The ids and
/// predicates it compares against all live on mag.
/// </summary>
public class Player__State : MyBehaviour
{
    /// <summary>
    /// Supplies every state id compared in _Update (mag.character.state._id) and the grouping
    /// predicates (term, term.standard, term.special). It also supplies the blink predicate, the
    /// action start step used by Set__Action, and the sound member whose Fly__Stop is called on
    /// non-fly state changes.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Owns the mutable data this class drives. ply.state is the id dispatched on and overwritten
    /// by _Set. ply.states holds the standard and special containers, the action step and the jump
    /// flag. ply.phy.direction is the default direction reused by the Set__Direction overloads.
    /// Direction and Speed_Zero are applied after a state change.
    /// </summary>
    public Player__Manager ply;
    /// <summary>
    /// Told about every state change by _Set, after ply.state has been written; the three-argument
    /// _Set hands it a step and time before that.
    /// </summary>
    public Player__Sprite sprite;
    /// <summary>
    /// Its Move_Combo__Update is the first call of every _Update frame, ahead of any branch test or
    /// state handler.
    /// </summary>
    public Player__Input input;
    /// <summary>
    /// Handlers shared across branches. Drink__Update serves the standing drink and the drink on
    /// all three seated or kneeling tile poses. Blink__Update runs at the end of any frame the
    /// blink predicate allows, and Blink__Reset is called on every state change.
    /// </summary>
    public Player__State__Common common;
    /// <summary>
    /// Per-state handlers for the Standard branch, grouped as ground (static with a squat subgroup,
    /// and dynamic), interact, air and action (hand, handheld, objects); its Init runs after
    /// Init__Array.
    /// </summary>
    public Player__State__Standard standard;
    /// <summary>
    /// Per-state handlers for the Special branch. They are grouped as tile (sit side, sit front,
    /// kneel, sleep, defecate, swing, hide, tourist train, instruments), objects.vehicle (bicycle,
    /// motorcycle, car) and handheld (trumpet). Its Init runs last in Init.
    /// </summary>
    public Player__State__Special special;


    /// <summary>
    /// Does no work; every reference the class uses is a public field, and preparation happens in
    /// Init.
    /// </summary>
    public Player__State()
    {

    }

    /// <summary>
    /// Prepares the state machine in a fixed order: Init__Array first, then the standard handler
    /// group, then the special one. Nothing in this class calls Init. _Update dereferences mag,
    /// ply, input, standard, special and common without null checks, so those fields have to be
    /// filled before the first frame.
    /// </summary>
    public void Init()
    {
        Init__Array();
        standard.Init();
        special.Init();
    }


    /// <summary>
    /// Passes the standard and special containers of ply.states, in that order, through the
    /// inherited Order helper, sharing a single counter between the two calls.
    /// </summary>
    void Init__Array() //순서 바꾸지 말것.
    {
        // The counter starts at -1 and is passed by ref, so whatever value the first Order call
        // leaves in it is where the second call starts. Swapping the two calls below would hand
        // the special container the starting value instead of the standard one.
        int a = -1;
        Order(ref a, ref ply.states.standard);
        // Runs second, so it sees the counter exactly as the standard container's call left it.
        Order(ref a, ref ply.states.special);
    }



    /// <summary>
    /// Per-frame dispatcher: it writes no field itself, only refreshes input and calls handlers,
    /// which may switch states through _Set. Special objects are matched mostly by predicates
    /// (bicycle, motorcycle, car), handheld only by the three trumpet ids. The blink check at the
    /// end reads ply.state as it stands after all branches. If a handler moved to a state the blink
    /// predicate rejects, blinking is skipped that same frame.
    /// </summary>
    public void _Update()
    {
        // Refreshed before any branch test, so every handler below sees this frame's combo input;
        // it runs even when ply.state matches no branch at all.
        input.Move_Combo__Update();

        // Standard is tested first and Special only in its else, so a state satisfying both takes
        // the Standard path. One satisfying neither runs no handler, though the blink check still
        // happens. Ground, Interact, Air and Action are else-if alternatives, so a Standard frame
        // enters only one of them. Several ids share a handler. look_Up.throw_Charge and
        // _throw.charge both call Throw__Charge__Update. The standard and carry dashes both call
        // Dash__Update. Both throw actions call Throw__Action__Update.
        if (mag.character.state.term.Standard(ply.state))
        {
            #region ---------- Standard ----------

            //Ground_____________________________________________________________________________
            if (mag.character.state.term.Standard__Ground(ply.state))
            {
                //Static

                if (mag.character.state.term.Standard__Ground__Static(ply.state))
                {
                    //Idle_____________________
                    if (ply.state == mag.character.state._id.idle.standard)
                        standard.ground._static.Idle__Update();
                    else if (ply.state == mag.character.state._id.idle.shy)
                        standard.ground._static.Idle__Shy__Update();
                    else if (ply.state == mag.character.state._id.idle.carry)
                        standard.ground._static.Idle__Carry__Update();
                    else if (ply.state == mag.character.state._id.idle.carry_Shy)
                        standard.ground._static.Idle__Carry__Shy__Update();
                    else if (mag.character.state.term.standard.Stun(ply.state))
                        standard.ground._static.Stun__Update();

                    //Pick_____________________
                    else if (Term__Update__Pick())
                        standard.ground._static.Pick__Update();
                    else if (ply.state == mag.character.state._id.pick.objects.up)
                        standard.ground._static.Pick__Objects__Up__Update();


                    //Squat____________________
                    if (mag.character.state.term.Standard__Ground__Static__Squat(ply.state))
                    {
                        // The squat block is its own if, separate from the idle/stun/pick chain
                        // above, and the look-up chain after it is another separate if. All three
                        // chains are tested on each static frame against ply.state as it stands at
                        // that point. If a handler in an earlier chain switches the state, a later
                        // chain can call a second handler in the same frame. squat.shy goes to the
                        // squat group's Idle__Shy__Update, not to the static idle handlers.
                        if (ply.state == mag.character.state._id.squat.shy)
                            standard.ground._static.squat.Idle__Shy__Update();

                        else if (ply.state == mag.character.state._id.squat.action)
                            standard.ground._static.squat.Action__Update();
                        else if (ply.state == mag.character.state._id.squat.fart.ready)
                            standard.ground._static.squat.Fart__Ready__Update();
                        else if (ply.state == mag.character.state._id.squat.fart.action)
                            standard.ground._static.squat.Fart__Action__Update();
                        else if (ply.state == mag.character.state._id.squat.rock_Paper_Scissors.ready.animation)
                            standard.ground._static.squat.Rock_Paper_Scissors__Ready__Animation__Update();
                        else if (ply.state == mag.character.state._id.squat.kneel_Give.ready)
                            standard.ground._static.squat.Kneel_Give__Ready__Update();
                        else if (ply.state == mag.character.state._id.squat.kneel_Give.action)
                            standard.ground._static.squat.Kneel_Give__Action__Update();
                        else if (ply.state == mag.character.state._id.squat.sneeze.ready)
                            standard.ground._static.squat.Sneeze__Ready__Update();
                        else if (ply.state == mag.character.state._id.squat.sneeze.action)
                            standard.ground._static.squat.Sneeze__Action__Update();
                        else if (ply.state == mag.character.state._id.squat.sneeze.end.standard)
                            standard.ground._static.squat.Sneeze__End__Standard__Update();

                    }

                    //Look_Up__________________
                    if (ply.state == mag.character.state._id.look_Up.standard)
                        standard.ground._static.Look_Up__Update();
                    else if (ply.state == mag.character.state._id.look_Up.shy)
                        standard.ground._static.Look_Up__Shy__Update();
                    else if (ply.state == mag.character.state._id.look_Up.carry)
                        standard.ground._static.Look_Up__Carry__Update();
                    else if (ply.state == mag.character.state._id.look_Up.carry_Shy)
                        standard.ground._static.Look_Up__Carry__Shy__Update();

                    else if (ply.state == mag.character.state._id.look_Up.throw_Charge)
                        standard.action.objects.Throw__Charge__Update();
                }

                //Dynamic
                else if (mag.character.state.term.Standard__Ground__Dynamic(ply.state))
                {
                    //Run______________________
                    if (ply.state == mag.character.state._id.run.standard)
                        standard.ground.dynamic.Run__Standard__Update();
                    else if (ply.state == mag.character.state._id.run.carry)
                        standard.ground.dynamic.Run__Carry__Update();
                    else if (ply.state == mag.character.state._id.run.throw_Charge)
                        standard.ground.dynamic.Run__Throw_Charge__Update();

                    else if (ply.state == mag.character.state._id.run.blow_Bubble.action)
                        standard.ground.dynamic.Run__Blow_Bubble__Action__Update();
                    else if (ply.state == mag.character.state._id.run.blow_Bubble.end)
                        standard.ground.dynamic.Run__Blow_Bubble__End__Update();

                    //Dash_____________________
                    else if (mag.character.state.term.standard.Dash__Standard(ply.state))
                        standard.ground.dynamic.Dash__Update();
                    else if (mag.character.state.term.standard.Dash__Carry(ply.state))
                        standard.ground.dynamic.Dash__Update();
                    else if (mag.character.state.term.standard.Dash__Slash(ply.state))
                        standard.ground.dynamic.Dash__Slash__Update();
                    else if (mag.character.state.term.standard.Dash__Gun_Shoot__Shoot(ply.state))
                        standard.ground.dynamic.Dash__Gun_Shoot__Shoot__Update();
                    else if (mag.character.state.term.standard.Dash__Gun_Shoot__End(ply.state))
                        standard.ground.dynamic.Dash__Gun_Shoot__End__Update();

                    //Brake____________________
                    else if (mag.character.state.term.standard.Brake__Standard(ply.state))
                        standard.ground.dynamic.Brake__Standard__Update();
                    else if (mag.character.state.term.standard.Brake__Carry(ply.state))
                        standard.ground.dynamic.Brake__Carry__Update();
                    else if (mag.character.state.term.standard.Brake__Slash(ply.state))
                        standard.ground.dynamic.Brake__Slash__Update();
                    else if (mag.character.state.term.standard.Brake__Gun_Shoot(ply.state))
                        standard.ground.dynamic.Brake__Gun_Shoot__Update();

                    //Slide____________________
                    else if (mag.character.state.term.standard.Slide(ply.state))
                        standard.ground.dynamic.Slide__Update();
                }
            }

            //Interact___________________________________________________________________________
            else if (mag.character.state.term.Standard__Interact(ply.state))
            {
                //Stair    _________________
                if (ply.state == mag.character.state._id.stair.up.idle)
                    standard.interact.Stair__Up__Idle__Update();
                else if (ply.state == mag.character.state._id.stair.up.walk)
                    standard.interact.Stair__Up__Walk__Update();
                else if (ply.state == mag.character.state._id.stair.up.run)
                    standard.interact.Stair__Up__Run__Update();

                else if (ply.state == mag.character.state._id.stair.down.idle)
                    standard.interact.Stair__Down__Idle__Update();
                else if (ply.state == mag.character.state._id.stair.down.walk)
                    standard.interact.Stair__Down__Walk__Update();
                else if (ply.state == mag.character.state._id.stair.down.run)
                    standard.interact.Stair__Down__Run__Update();

                //Climb    _________________
                else if (ply.state == mag.character.state._id.climb.idle)
                    standard.interact.Climb__Idle__Update();
                else if (ply.state == mag.character.state._id.climb.move.standard)
                    standard.interact.Climb__Move__Standard__Update();
                else if (ply.state == mag.character.state._id.climb.move.fast)
                    standard.interact.Climb__Move__Fast__Update();

                else if (ply.state == mag.character.state._id.climb.action)
                    standard.interact.Climb__Action__Update();

                else if (ply.state == mag.character.state._id.climb.blow_Bubble.ready)
                    standard.interact.Climb__Blow_Bubble__Ready__Update();
                else if (ply.state == mag.character.state._id.climb.blow_Bubble.idle.action)
                    standard.interact.Climb__Blow_Bubble__Idle__Action__Update();
                else if (ply.state == mag.character.state._id.climb.blow_Bubble.move.action)
                    standard.interact.Climb__Blow_Bubble__Move__Action__Update();
                else if (ply.state == mag.character.state._id.climb.blow_Bubble.move.end)
                    standard.interact.Climb__Blow_Bubble__Move__End__Update();

                else if (ply.state == mag.character.state._id.climb.slash.action)
                    standard.interact.Climb__Slash__Action__Update();
                else if (ply.state == mag.character.state._id.climb.slash.end)
                    standard.interact.Climb__Slash__End__Update();

                else if (ply.state == mag.character.state._id.climb.gun_Shoot.shoot)
                    standard.interact.Climb__Gun_Shoot__Shoot__Update();
                else if (ply.state == mag.character.state._id.climb.gun_Shoot.end)
                    standard.interact.Climb__Gun_Shoot__End__Update();
            }

            //Air________________________________________________________________________________       
            else if (mag.character.state.term.Standard__Air(ply.state))
            {
                //Jump_____________________
                if (ply.state == mag.character.state._id.jump.standard)
                    standard.air.Jump__Standard__Update();
                else if (ply.state == mag.character.state._id.jump.carry)
                    standard.air.Jump__Carry__Update();
                else if (ply.state == mag.character.state._id.jump.throw_Charge)
                    standard.air.Jump__Throw_Charge__Update();

                else if (ply.state == mag.character.state._id.jump.action)
                    standard.air.Jump__Action__Update();

                else if (ply.state == mag.character.state._id.jump.blow_Bubble.action)
                    standard.air.Jump__Blow_Bubble__Action__Update();
                else if (ply.state == mag.character.state._id.jump.blow_Bubble.end)
                    standard.air.Jump__Blow_Bubble__End__Update();

                else if (ply.state == mag.character.state._id.jump.slash.action)
                    standard.air.Jump__Slash__Action__Update();
                else if (ply.state == mag.character.state._id.jump.slash.end)
                    standard.air.Jump__Slash__End__Update();

                else if (ply.state == mag.character.state._id.jump.gun_Shoot.shoot)
                    standard.air.Jump__Gun_Shoot__Shoot__Update();
                else if (ply.state == mag.character.state._id.jump.gun_Shoot.end)
                    standard.air.Jump__Gun_Shoot__End__Update();

                //Fly______________________
                else if (Term__Update__Fly())
                    standard.air.Fly__Update();
                else if (ply.state == mag.character.state._id.fly.throw_Charge)
                    standard.air.Fly__Throw_Charge__Update();

                else if (ply.state == mag.character.state._id.fly.slash.action)
                    standard.air.Fly__Slash__Action__Update();
                else if (ply.state == mag.character.state._id.fly.slash.end)
                    standard.air.Fly__Slash__End__Update();

                else if (ply.state == mag.character.state._id.fly.gun_Shoot.shoot)
                    standard.air.Fly__Gun_Shoot__Shoot__Update();
                else if (ply.state == mag.character.state._id.fly.gun_Shoot.end)
                    standard.air.Fly__Gun_Shoot__End__Update();

                else if (ply.state == mag.character.state._id.press_Down.ready)
                    standard.air.Press_Down__Ready__Update();
                else if (ply.state == mag.character.state._id.press_Down.down)
                    standard.air.Press_Down__Down__Update();
                else if (ply.state == mag.character.state._id.press_Down.spring)
                    standard.air.Press_Down__Spring__Update();
                else if (ply.state == mag.character.state._id.press_Down.end)
                    standard.air.Press_Down__End__Update();

                else if (ply.state == mag.character.state._id.tumble)
                    standard.air.Tumble__Update();
                else if (ply.state == mag.character.state._id.umberlla_Float)
                    standard.air.Umberlla_Float__Update();
                else if (mag.character.state.term.standard.Broom_Fly(ply.state))
                    standard.air.Broom_Fly__Update();

            }

            //Action_____________________________________________________________________________
            else if (mag.character.state.term.Standard__Action(ply.state))
            {
                //Hand______________________
                if (mag.character.state.term.Standard__Action__Hand(ply.state))
                {
                    // The two predicate tests come first, so any id they accept goes to
                    // Action__Update or Action__Carry__Update before the exact-id comparisons
                    // below are reached. The eat ids map to Eat__Tile handlers on
                    // standard.action.hand, the same handler names the sit-side and kneel tiles
                    // use for eating.
                    if (mag.character.state.term.standard.Action(ply.state))
                        standard.action.hand.Action__Update();
                    else if (mag.character.state.term.standard.Action__Carry(ply.state))
                        standard.action.hand.Action__Carry__Update();

                    else if (ply.state == mag.character.state._id.eat.ready)
                        standard.action.hand.Eat__Tile__Ready__Update();
                    else if (ply.state == mag.character.state._id.eat.action)
                        standard.action.hand.Eat__Tile__Action__Update();

                    else if (ply.state == mag.character.state._id.kiss.ready)
                        standard.action.hand.Kiss__Ready__Update();
                    else if (ply.state == mag.character.state._id.kiss.action)
                        standard.action.hand.Kiss__Action__Update();
                    else if (ply.state == mag.character.state._id.kiss.end)
                        standard.action.hand.Kiss__End__Update();
                    else if (ply.state == mag.character.state._id.kiss.combo)
                        standard.action.hand.Kiss__Combo__Update();

                    else if (ply.state == mag.character.state._id.clapping.action)
                        standard.action.hand.Clapping__Action__Update();
                    else if (ply.state == mag.character.state._id.clapping.end)
                        standard.action.hand.Clapping__End__Update();

                    else if (ply.state == mag.character.state._id.rock_Paper_Scissors.ready.animation)
                        standard.action.hand.Rock_Paper_Scissors__Ready__Animation__Update();
                }

                //Handheld__________________
                else if (mag.character.state.term.Standard__Action__Handheld(ply.state))
                {
                    //Give_____________________
                    if (ply.state == mag.character.state._id.give.ready)
                        standard.action.handheld.Give__Ready__Update();
                    else if (ply.state == mag.character.state._id.give.action)
                        standard.action.handheld.Give__Action__Update();

                    //Smell_Flower_____________
                    else if (ply.state == mag.character.state._id.smell_Flower)
                        standard.action.handheld.Smell_Flower__Update();

                    //Drink____________________
                    else if (ply.state == mag.character.state._id.drink.standard.action)
                        common.Drink__Update();

                    else if (ply.state == mag.character.state._id.drink.clink.ready)
                        standard.action.handheld.Clink__Ready__Update();
                    else if (mag.character.state.term.standard.Clink__Action(ply.state))
                        standard.action.handheld.Clink__Action__Update();

                    //Sneeze___________________
                    else if (ply.state == mag.character.state._id.sneeze.ready)
                        standard.action.handheld.Sneeze__Ready__Update();
                    else if (ply.state == mag.character.state._id.sneeze.action)
                        standard.action.handheld.Sneeze__Action__Update();
                    else if (ply.state == mag.character.state._id.sneeze.end.standard)
                        standard.action.handheld.Sneeze__End__Standard__Update();

                    //Broom_Sweep____________
                    else if (ply.state == mag.character.state._id.broom_Sweep.action)
                        standard.action.handheld.Broom_Sweep__Action__Update();
                    else if (ply.state == mag.character.state._id.broom_Sweep.combo)
                        standard.action.handheld.Broom_Sweep__Combo__Update();

                    //Umberlla_________________
                    else if (ply.state == mag.character.state._id.umberlla.close.open)
                        standard.action.handheld.Umberlla__Close__Open__Update();
                    else if (ply.state == mag.character.state._id.umberlla.open.close)
                        standard.action.handheld.Umberlla__Open__Close__Update();

                    else if (ply.state == mag.character.state._id.umberlla.together.standard_Shy)
                        standard.action.handheld.Umberlla__Together__Standard__Shy__Update();
                    else if (ply.state == mag.character.state._id.umberlla.together.down_Shy)
                        standard.action.handheld.Umberlla__Together__Down__Shy__Update();
                    else if (ply.state == mag.character.state._id.umberlla.together.kiss.action)
                        standard.action.handheld.Umberlla__Together__Kiss__Action__Update();
                    else if (ply.state == mag.character.state._id.umberlla.together.kiss.end)
                        standard.action.handheld.Umberlla__Together__Kiss__End__Update();

                    //Watering____________________
                    else if (ply.state == mag.character.state._id.watering)
                        standard.action.handheld.Watering__Update();

                    //Blow_Bubble______________
                    else if (ply.state == mag.character.state._id.blow_Bubble.ready)
                        standard.action.handheld.Blow_Bubble__Ready__Update();
                    else if (ply.state == mag.character.state._id.blow_Bubble.action)
                        standard.action.handheld.Blow_Bubble__Action__Update();

                    //Whistle__________________
                    else if (ply.state == mag.character.state._id.whistle.ready)
                        standard.action.handheld.Whistle__Ready__Update();
                    else if (ply.state == mag.character.state._id.whistle.action)
                        standard.action.handheld.Whistle__Action__Update();
                    else if (ply.state == mag.character.state._id.whistle.end)
                        standard.action.handheld.Whistle__End__Update();

                    //Slash____________________
                    else if (ply.state == mag.character.state._id.slash.down.ready)
                        standard.action.handheld.Slash__Down__Ready__Update();
                    else if (ply.state == mag.character.state._id.slash.down.action.standard)
                        standard.action.handheld.Slash__Down__Action__Standard__Update();
                    else if (ply.state == mag.character.state._id.slash.down.action.forward)
                        standard.action.handheld.Slash__Down__Action__Forward__Update();
                    else if (ply.state == mag.character.state._id.slash.down.end)
                        standard.action.handheld.Slash__Down__End__Update();

                    else if (ply.state == mag.character.state._id.slash.up.ready)
                        standard.action.handheld.Slash__Up__Ready__Update();
                    else if (ply.state == mag.character.state._id.slash.up.action.standard)
                        standard.action.handheld.Slash__Up__Action__Standard__Update();
                    else if (ply.state == mag.character.state._id.slash.up.action.forward)
                        standard.action.handheld.Slash__Up__Action__Forward__Update();
                    else if (ply.state == mag.character.state._id.slash.up.end)
                        standard.action.handheld.Slash__Up__End__Update();

                    //Gun_Shoot________________
                    else if (ply.state == mag.character.state._id.gun_Shoot.shoot)
                        standard.action.handheld.Gun_Shoot__Shoot__Update();
                    else if (ply.state == mag.character.state._id.gun_Shoot.end)
                        standard.action.handheld.Gun_Shoot__End__Update();
                }

                //Objects___________________
                else if (mag.character.state.term.Standard__Action__Objects(ply.state))
                {
                    //Throw____________________
                    if (ply.state == mag.character.state._id._throw.charge)
                        standard.action.objects.Throw__Charge__Update();
                    else if (ply.state == mag.character.state._id._throw.action.standard)
                        standard.action.objects.Throw__Action__Update();
                    else if (ply.state == mag.character.state._id._throw.action.up)
                        standard.action.objects.Throw__Action__Update();
                }
            }

            #endregion
        }

        else if (mag.character.state.term.Special(ply.state))
        {
            #region ---------- Special ----------

            #region ----- Tile -----

            //Tile_______________________________________________________________________________
            if (mag.character.state.term.Special__Tile(ply.state))
            {
                //Sit_Side_________________
                if (mag.character.state.term.Special__Tile__Sit_Side(ply.state))
                {
                    // Sit-side handlers are chosen by exact id only. The drink id goes to the
                    // shared common.Drink__Update, as it does on the standing, sit-front and kneel
                    // branches, while the clink ids stay with sit_Side. Unlike sit-front, this
                    // pose has eat states and no kiss states.
                    if (ply.state == mag.character.state._id.sit.side.standard)
                        special.tile.sit_Side.Idle__Update();
                    else if (ply.state == mag.character.state._id.sit.side.shy)
                        special.tile.sit_Side.Idle__Shy__Update();
                    else if (ply.state == mag.character.state._id.sit.side.jump)
                        special.tile.sit_Side.Jump__Update();
                    else if (ply.state == mag.character.state._id.sit.side.action)
                        special.tile.sit_Side.Action__Update();

                    //Eat______________________
                    else if (ply.state == mag.character.state._id.sit.side.eat.ready)
                        special.tile.sit_Side.Eat__Tile__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.side.eat.action)
                        special.tile.sit_Side.Eat__Tile__Action__Update();

                    //Clapping_________________
                    else if (ply.state == mag.character.state._id.sit.side.clapping.action)
                        special.tile.sit_Side.Clapping__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.side.clapping.end)
                        special.tile.sit_Side.Clapping__End__Update();

                    //Rock_Paper_Scissors________
                    else if (ply.state == mag.character.state._id.sit.side.rock_Paper_Scissors.ready.animation)
                        special.tile.sit_Side.Rock_Paper_Scissors__Ready__Animation__Update();

                    //Smell_Flower_____________
                    else if (ply.state == mag.character.state._id.sit.side.smell_Flower)
                        special.tile.sit_Side.Smell_Flower__Update();

                    //Drink____________________
                    else if (ply.state == mag.character.state._id.sit.side.drink.standard.action)
                        common.Drink__Update();

                    else if (ply.state == mag.character.state._id.sit.side.drink.clink.ready)
                        special.tile.sit_Side.Clink__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.side.drink.clink.action)
                        special.tile.sit_Side.Clink__Action__Update();

                    //Sneeze___________________
                    else if (ply.state == mag.character.state._id.sit.side.sneeze.ready)
                        special.tile.sit_Side.Sneeze__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.side.sneeze.action)
                        special.tile.sit_Side.Sneeze__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.side.sneeze.end.standard)
                        special.tile.sit_Side.Sneeze__End__Standard__Update();

                    //Blow_Bubble______________
                    else if (ply.state == mag.character.state._id.sit.side.blow_Bubble.ready)
                        special.tile.sit_Side.Blow_Bubble__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.side.blow_Bubble.action)
                        special.tile.sit_Side.Blow_Bubble__Action__Update();

                    //Whistle__________________
                    else if (ply.state == mag.character.state._id.sit.side.whistle.action)
                        special.tile.sit_Side.Whistle__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.side.whistle.end)
                        special.tile.sit_Side.Whistle__End__Update();

                    //Slash____________________
                    else if (ply.state == mag.character.state._id.sit.side.slash.ready)
                        special.tile.sit_Side.Slash__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.side.slash.action)
                        special.tile.sit_Side.Slash__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.side.slash.end)
                        special.tile.sit_Side.Slash__End__Update();

                    //Gun_Shoot________________
                    else if (ply.state == mag.character.state._id.sit.side.gun_Shoot.shoot)
                        special.tile.sit_Side.Gun_Shoot__Shoot__Update();
                    else if (ply.state == mag.character.state._id.sit.side.gun_Shoot.end)
                        special.tile.sit_Side.Gun_Shoot__End__Update();
                }

                //Sit_Front________________
                else if (mag.character.state.term.Special__Tile__Sit_Front(ply.state))
                {
                    // Mirrors the sit-side chain id for id, except that it handles kiss action,
                    // end and combo where sit-side handles eating; drink again goes to
                    // common.Drink__Update.
                    if (ply.state == mag.character.state._id.sit.front.standard)
                        special.tile.sit_Front.Idle__Update();
                    else if (ply.state == mag.character.state._id.sit.front.shy)
                        special.tile.sit_Front.Idle__Shy__Update();
                    else if (ply.state == mag.character.state._id.sit.front.jump)
                        special.tile.sit_Front.Jump__Update();
                    else if (ply.state == mag.character.state._id.sit.front.action)
                        special.tile.sit_Front.Action__Update();

                    //Kiss_____________________
                    else if (ply.state == mag.character.state._id.sit.front.kiss.action)
                        special.tile.sit_Front.Kiss__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.front.kiss.end)
                        special.tile.sit_Front.Kiss__End__Update();
                    else if (ply.state == mag.character.state._id.sit.front.kiss.combo)
                        special.tile.sit_Front.Kiss__Combo__Update();

                    //Clapping_________________
                    else if (ply.state == mag.character.state._id.sit.front.clapping.action)
                        special.tile.sit_Front.Clapping__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.front.clapping.end)
                        special.tile.sit_Front.Clapping__End__Update();

                    //Rock_Paper_Scissors________
                    else if (ply.state == mag.character.state._id.sit.front.rock_Paper_Scissors.ready.animation)
                        special.tile.sit_Front.Rock_Paper_Scissors__Ready__Animation__Update();

                    //Smell_Flower_____________
                    else if (ply.state == mag.character.state._id.sit.front.smell_Flower)
                        special.tile.sit_Front.Smell_Flower__Update();

                    //Drink____________________
                    else if (ply.state == mag.character.state._id.sit.front.drink.standard.action)
                        common.Drink__Update();

                    else if (ply.state == mag.character.state._id.sit.front.drink.clink.ready)
                        special.tile.sit_Front.Clink__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.front.drink.clink.action)
                        special.tile.sit_Front.Clink__Action__Update();

                    //Sneeze___________________
                    else if (ply.state == mag.character.state._id.sit.front.sneeze.ready)
                        special.tile.sit_Front.Sneeze__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.front.sneeze.action)
                        special.tile.sit_Front.Sneeze__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.front.sneeze.end.standard)
                        special.tile.sit_Front.Sneeze__End__Standard__Update();

                    //Blow_Bubble______________
                    else if (ply.state == mag.character.state._id.sit.front.blow_Bubble.ready)
                        special.tile.sit_Front.Blow_Bubble__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.front.blow_Bubble.action)
                        special.tile.sit_Front.Blow_Bubble__Action__Update();

                    //Whistle__________________
                    else if (ply.state == mag.character.state._id.sit.front.whistle.action)
                        special.tile.sit_Front.Whistle__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.front.whistle.end)
                        special.tile.sit_Front.Whistle__End__Update();

                    //Slash____________________
                    else if (ply.state == mag.character.state._id.sit.front.slash.ready)
                        special.tile.sit_Front.Slash__Ready__Update();
                    else if (ply.state == mag.character.state._id.sit.front.slash.action)
                        special.tile.sit_Front.Slash__Action__Update();
                    else if (ply.state == mag.character.state._id.sit.front.slash.end)
                        special.tile.sit_Front.Slash__End__Update();

                    //Gun_Shoot________________
                    else if (ply.state == mag.character.state._id.sit.front.gun_Shoot.shoot)
                        special.tile.sit_Front.Gun_Shoot__Shoot__Update();
                    else if (ply.state == mag.character.state._id.sit.front.gun_Shoot.end)
                        special.tile.sit_Front.Gun_Shoot__End__Update();
                }

                //Kneel____________________
                else if (mag.character.state.term.Special__Tile__Kneel(ply.state))
                {
                    // Kneel has a sleep id of its own besides the eat, drink and other ids also
                    // found on sit-side. After this else-if group closes, the chain from sleep
                    // through the instruments begins with a fresh if. It is therefore tested on
                    // every tile frame, including frames where a sit or kneel handler already ran
                    // and possibly changed ply.state.
                    if (ply.state == mag.character.state._id.kneel.standard)
                        special.tile.kneel.Idle__Update();
                    else if (ply.state == mag.character.state._id.kneel.shy)
                        special.tile.kneel.Idle__Shy__Update();
                    else if (ply.state == mag.character.state._id.kneel.sleep)
                        special.tile.kneel.Sleep__Update();
                    else if (ply.state == mag.character.state._id.kneel.action)
                        special.tile.kneel.Action__Update();

                    //Eat______________________
                    else if (ply.state == mag.character.state._id.kneel.eat.ready)
                        special.tile.kneel.Eat__Tile__Ready__Update();
                    else if (ply.state == mag.character.state._id.kneel.eat.action)
                        special.tile.kneel.Eat__Tile__Action__Update();

                    //Clapping_________________
                    else if (ply.state == mag.character.state._id.kneel.clapping.action)
                        special.tile.kneel.Clapping__Action__Update();
                    else if (ply.state == mag.character.state._id.kneel.clapping.end)
                        special.tile.kneel.Clapping__End__Update();

                    //Rock_Paper_Scissors________
                    else if (ply.state == mag.character.state._id.kneel.rock_Paper_Scissors.ready.animation)
                        special.tile.kneel.Rock_Paper_Scissors__Ready__Animation__Update();

                    //Smell_Flower_____________
                    else if (ply.state == mag.character.state._id.kneel.smell_Flower)
                        special.tile.kneel.Smell_Flower__Update();

                    //Drink____________________
                    else if (ply.state == mag.character.state._id.kneel.drink.standard.action)
                        common.Drink__Update();

                    else if (ply.state == mag.character.state._id.kneel.drink.clink.ready)
                        special.tile.kneel.Clink__Ready__Update();
                    else if (ply.state == mag.character.state._id.kneel.drink.clink.action)
                        special.tile.kneel.Clink__Action__Update();

                    //Sneeze___________________
                    else if (ply.state == mag.character.state._id.kneel.sneeze.ready)
                        special.tile.kneel.Sneeze__Ready__Update();
                    else if (ply.state == mag.character.state._id.kneel.sneeze.action)
                        special.tile.kneel.Sneeze__Action__Update();
                    else if (ply.state == mag.character.state._id.kneel.sneeze.end.standard)
                        special.tile.kneel.Sneeze__End__Standard__Update();

                    //Blow_Bubble______________
                    else if (ply.state == mag.character.state._id.kneel.blow_Bubble.ready)
                        special.tile.kneel.Blow_Bubble__Ready__Update();
                    else if (ply.state == mag.character.state._id.kneel.blow_Bubble.action)
                        special.tile.kneel.Blow_Bubble__Action__Update();

                    //Whistle__________________
                    else if (ply.state == mag.character.state._id.kneel.whistle.action)
                        special.tile.kneel.Whistle__Action__Update();
                    else if (ply.state == mag.character.state._id.kneel.whistle.end)
                        special.tile.kneel.Whistle__End__Update();

                    //Slash____________________
                    else if (ply.state == mag.character.state._id.kneel.slash.ready)
                        special.tile.kneel.Slash__Ready__Update();
                    else if (ply.state == mag.character.state._id.kneel.slash.action)
                        special.tile.kneel.Slash__Action__Update();
                    else if (ply.state == mag.character.state._id.kneel.slash.end)
                        special.tile.kneel.Slash__End__Update();

                    //Gun_Shoot________________
                    else if (ply.state == mag.character.state._id.kneel.gun_Shoot.shoot)
                        special.tile.kneel.Gun_Shoot__Shoot__Update();
                    else if (ply.state == mag.character.state._id.kneel.gun_Shoot.end)
                        special.tile.kneel.Gun_Shoot__End__Update();
                }

                //Sleep____________________
                if (ply.state == mag.character.state._id.sleep.side.standard)
                    special.tile.Sleep__Side__Update();
                else if (ply.state == mag.character.state._id.sleep.side.shy)
                    special.tile.Sleep__Side__Shy__Update();
                else if (ply.state == mag.character.state._id.sleep.side.action)
                    special.tile.Sleep__Side__Action__Update();

                //_front
                else if (ply.state == mag.character.state._id.sleep.front._front.shy)
                    special.tile.Sleep__Front__Front__Shy__Update();
                else if (ply.state == mag.character.state._id.sleep.front.side.shy)
                    special.tile.Sleep__Front__Side__Shy__Update();

                //.front
                else if (ply.state == mag.character.state._id.sleep.front.roll)
                    special.tile.Sleep__Front__Roll__Update();

                else if (ply.state == mag.character.state._id.sleep.front.kiss.action)
                    special.tile.Sleep__Front__Kiss__Action__Update();
                else if (ply.state == mag.character.state._id.sleep.front.kiss.end)
                    special.tile.Sleep__Front__Kiss__End__Update();
                else if (ply.state == mag.character.state._id.sleep.front.kiss.combo)
                    special.tile.Sleep__Front__Kiss__Combo__Update();

                //Defecate__________________
                else if (ply.state == mag.character.state._id.defecate.side.sit)
                    special.tile.Defecate__Side__Update();
                else if (ply.state == mag.character.state._id.defecate.side.shy)
                    special.tile.Defecate__Side__Shy__Update();
                else if (ply.state == mag.character.state._id.defecate.side.action)
                    special.tile.Defecate__Side__Action__Update();
                else if (ply.state == mag.character.state._id.defecate.side.end)
                    special.tile.Defecate__Side__End__Update();

                else if (ply.state == mag.character.state._id.defecate.side.tissue.get)
                    special.tile.Defecate__Side__Tissue__Get__Update();
                else if (ply.state == mag.character.state._id.defecate.side.tissue.brush)
                    special.tile.Defecate__Side__Tissue__Brush__Update();
                else if (ply.state == mag.character.state._id.defecate.side.tissue.drop)
                    special.tile.Defecate__Side__Tissue__Drop__Update();


                else if (ply.state == mag.character.state._id.defecate.front.sit)
                    special.tile.Defecate__Front__Update();
                else if (ply.state == mag.character.state._id.defecate.front.shy)
                    special.tile.Defecate__Front__Shy__Update();
                else if (ply.state == mag.character.state._id.defecate.front.action)
                    special.tile.Defecate__Front__Action__Update();
                else if (ply.state == mag.character.state._id.defecate.front.end)
                    special.tile.Defecate__Front__End__Update();

                else if (ply.state == mag.character.state._id.defecate.front.tissue.get)
                    special.tile.Defecate__Front__Tissue__Get__Update();
                else if (ply.state == mag.character.state._id.defecate.front.tissue.brush)
                    special.tile.Defecate__Front__Tissue__Brush__Update();
                else if (ply.state == mag.character.state._id.defecate.front.tissue.drop)
                    special.tile.Defecate__Front__Tissue__Drop__Update();

                //Swing_____________________
                else if (mag.character.state.term.special.Swing(ply.state))
                    special.tile.Swing__Update();

                //Hide______________________
                else if (ply.state == mag.character.state._id.hide.climb)
                    special.tile.Hide__Climb__Update();
                else if (ply.state == mag.character.state._id.hide.ready)
                    special.tile.Hide__Ready__Update();
                else if (mag.character.state.term.special.Hide__Move(ply.state))
                    special.tile.Hide__Move__Update();

                //Tourist_Train_____________
                else if (ply.state == mag.character.state._id.tourist_Train.standard)
                    special.tile.tourist_Train._Update();
                else if (ply.state == mag.character.state._id.tourist_Train.action)
                    Update__Tourist_Train__Action();
                

                //Instrument________________
                //Piano_
                else if (mag.character.state.term.special.Piano__Hand_Up(ply.state))
                    special.tile.instrument.Piano__Update();

                //Vibraphone
                else if (mag.character.state.term.special.Vibraphone__Hit(ply.state))
                    special.tile.instrument.Vibraphone__Update();

                //Drum Set
                else if (mag.character.state.term.special.Drum_Kit__Hit(ply.state))
                    special.tile.instrument.Drum_Kit__Update();

                //Temple_Block_
                else if (ply.state == mag.character.state._id.temple_Block.hit._1)
                    special.tile.instrument.Temple_Block__Hit__1__Update();
                else if (ply.state == mag.character.state._id.temple_Block.hit._2)
                    special.tile.instrument.Temple_Block__Hit__2__Update();

                //Taiko
                else if (ply.state == mag.character.state._id.taiko.idle)
                    special.tile.instrument.Taiko__Idle__Update();
                else if (mag.character.state.term.special.Taiko__Hit(ply.state))
                    special.tile.instrument.Taiko__Update();
            }

            #endregion


            //Objects____________________________________________________________________________
            else if (mag.character.state.term.Special__Objects(ply.state))
            {
                #region ----- Vehicle -----

                //Bicycle__________________
                if (mag.character.state.term.special.Bicycle__Idle(ply.state))
                    special.objects.vehicle.bicycle.Idle__Update();
                else if (mag.character.state.term.special.Bicycle__Normal(ply.state))
                    special.objects.vehicle.bicycle.Normal__Update();
                else if (mag.character.state.term.special.Bicycle__Lean(ply.state))
                    special.objects.vehicle.bicycle.Lean__Update();
                else if (mag.character.state.term.special.Bicycle__Brake(ply.state))
                    special.objects.vehicle.bicycle.Brake__Update();
                else if (mag.character.state.term.special.Bicycle__Jump(ply.state))
                    special.objects.vehicle.bicycle.Jump__Update();

                //Motorcycle_______________
                else if (mag.character.state.term.special.Motorcycle__Idle__Ground(ply.state))
                    special.objects.vehicle.motorcycle.Idle__Ground__Update();
                else if (mag.character.state.term.special.Motorcycle__Idle__Air(ply.state))
                    special.objects.vehicle.motorcycle.Idle__Air__Update();
                else if (mag.character.state.term.special.Motorcycle__Brake(ply.state))
                    special.objects.vehicle.motorcycle.Brake__Update();
                else if (mag.character.state.term.special.Motorcycle__Operate(ply.state))
                    special.objects.vehicle.motorcycle.Operate__Update();
                else if (mag.character.state.term.special.Motorcycle__Jump(ply.state))
                    special.objects.vehicle.motorcycle.Jump__Update();

                //Car______________________
                else if (mag.character.state.term.special.Car__Idle__Ground(ply.state))
                    special.objects.vehicle.car.Idle__Ground__Update();
                else if (mag.character.state.term.special.Car__Idle__Air(ply.state))
                    special.objects.vehicle.car.Idle__Air__Update();
                else if (mag.character.state.term.special.Car__Brake(ply.state))
                    special.objects.vehicle.car.Brake__Update();
                else if (mag.character.state.term.special.Car__Operate(ply.state))
                    special.objects.vehicle.car.Operate__Update();
                else if (mag.character.state.term.special.Car__Jump(ply.state))
                    special.objects.vehicle.car.Jump__Update();

                #endregion
            }

            #region ----- Handheld -----

            //Handheld___________________________________________________________________________
            else if (mag.character.state.term.Special__Handheld(ply.state))
            {
                //Trumpet__________________
                if (ply.state == mag.character.state._id.trumpet.blow._1)
                    special.handheld.Trumpet__Blow__1__Update();
                else if (ply.state == mag.character.state._id.trumpet.blow._2)
                    special.handheld.Trumpet__Blow__2__Update();
                else if (ply.state == mag.character.state._id.trumpet.blow.end)
                    special.handheld.Trumpet__Blow__End__Update();
            }

            #endregion

            #endregion
        }

        //Blink______________________________________________________________________________
        if (mag.character.state.common.Term_Blink_Update(ply.state))
            common.Blink__Update();
    }
    /// <summary>
    /// Groups the pick ids that share standard.ground._static.Pick__Update. Example: with ply.state
    /// equal to pick.handheld.change it returns true. With pick.objects.up it returns false, and
    /// _Update's next else-if sends that id to Pick__Objects__Up__Update instead.
    /// </summary>
    bool Term__Update__Pick()
    {
        // Exactly four ids qualify: handheld up, handheld down, handheld change and objects down.
        if (ply.state == mag.character.state._id.pick.handheld.up || ply.state == mag.character.state._id.pick.handheld.down || ply.state == mag.character.state._id.pick.handheld.change || ply.state == mag.character.state._id.pick.objects.down)
            return true;

        // Every other id lands here; the idle and stun ids never reach this call, since earlier
        // else-if tests in _Update already took them.
        return false;
    }
    /// <summary>
    /// Groups the two fly ids that share standard.air.Fly__Update: fly.standard and fly.carry.
    /// fly.throw_Charge and the fly slash and gun ids return false here and are matched by their
    /// own tests in _Update.
    /// </summary>
    bool Term__Update__Fly()
    {
        if (ply.state == mag.character.state._id.fly.standard || ply.state == mag.character.state._id.fly.carry)
            return true;

        return false;
    }
    /// <summary>
    /// Tourist-train action frames run the train's regular _Update and then its Action_Update,
    /// whereas tourist_Train.standard calls only _Update. Putting Action_Update first would run the
    /// action part before the regular one within that frame.
    /// </summary>
    void Update__Tourist_Train__Action()
    {
        special.tile.tourist_Train._Update();
        // Reached only for the tourist_Train.action id, never for the standard one.
        special.tile.tourist_Train.Action_Update();
    }





    //Set_________________________________________________________
    public void _Set(int State)
    {
        // Set writes through a ref to ply.state. The sprite call below passes ply.state rather
        // than State, so it sees whatever Set left there.
        Set(ref ply.state, State);
        // Blinking restarts on every call, including one that passes the state already in
        // ply.state, since nothing here compares the old and new values.
        common.Blink__Reset();
        // The sprite is switched only after the state write and the blink reset are done.
        sprite._Set(ply.state);

        // Both follow-up checks take the State argument, not ply.state, so they judge the state
        // being requested.
        Client_Start_Jump_Disable(State);
        Set_Check_Sound_Fly(State);
    }
    /// <summary>
    /// Same sequence as the one-argument overload, with Step and Time given to the sprite first.
    /// Set__Action enters through this overload with step 0.
    /// </summary>
    public void _Set(int State, int Step, float Time)
    {
        Set(ref ply.state, State);
        common.Blink__Reset();
        // Called before sprite._Set, so the step and time are already in place when the sprite
        // picks up the new state.
        sprite.Step_Set(Step, Time);
        sprite._Set(ply.state);

        Client_Start_Jump_Disable(State);
        Set_Check_Sound_Fly(State);
    }

    /// <summary>
    /// Enters State, then calls ply.Direction with the value already held in ply.phy.direction.
    /// </summary>
    public void Set__Direction(int State)
    {
        _Set(State);
        // Applied after _Set, so the direction call comes once the sprite, the blink reset and the
        // fly-sound check have all run.
        ply.Direction(ply.phy.direction);
    }
    /// <summary>
    /// Takes the caller's Direction in place of ply.phy.direction.
    /// </summary>
    public void Set__Direction(int State, int Direction)
    {
        _Set(State);
        ply.Direction(Direction);
    }
    /// <summary>
    /// Step-and-time form of the first Set__Direction, again reusing ply.phy.direction.
    /// </summary>
    public void Set__Direction(int State, int Step, float Time)
    {
        _Set(State, Step, Time);
        ply.Direction(ply.phy.direction);
    }
    /// <summary>
    /// Combines a step, a time and an explicit direction; the direction is applied only after the
    /// sprite has been switched.
    /// </summary>
    public void Set__Direction(int State, int Step, float Time, int Direction)
    {
        _Set(State, Step, Time);
        ply.Direction(Direction);
    }
    /// <summary>
    /// Enters State and then calls ply.Speed_Zero, so zeroing comes after the state change and its
    /// jump-flag and fly-sound checks.
    /// </summary>
    public void Set__Speed_Zero(int State)
    {
        _Set(State);
        ply.Speed_Zero();
    }
    /// <summary>
    /// Step-and-time form of Set__Speed_Zero, with the same order: state first, then zero speed.
    /// </summary>
    public void Set__Speed_Zero(int State, int Step, float Time)
    {
        _Set(State, Step, Time);
        ply.Speed_Zero();
    }
    /// <summary>
    /// Runs the step-and-time _Set, then direction from ply.phy.direction, then Speed_Zero, in that
    /// order.
    /// </summary>
    public void Set__Direction__Speed_Zero(int State, int Step, float Time)
    {
        _Set(State, Step, Time);
        ply.Direction(ply.phy.direction);
        ply.Speed_Zero();
    }
    /// <summary>
    /// Same three steps as the overload above, with the caller's Direction in place of
    /// ply.phy.direction.
    /// </summary>
    public void Set__Direction__Speed_Zero(int State, int Step, float Time, int Direction)
    {
        _Set(State, Step, Time);
        ply.Direction(Direction);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Starts an action state at sprite step 0 with time_Interval_Action as the time, then resets
    /// ply.states.step to the action start value from mag. Example: Set__Action(s) runs _Set(s, 0,
    /// time_Interval_Action), which resets blinking and switches the sprite; only afterwards is the
    /// step reset.
    /// </summary>
    public void Set__Action(int State)
    {
        _Set(State, 0, time_Interval_Action);
        // The action step is a separate field from ply.state. _Set has no line writing it, so the
        // other Set__ overloads leave it as it was.
        Set(ref ply.states.step, mag.character.state.standard.action._action.step.start);
    }
    /// <summary>
    /// Action start, followed by ply.Direction with the value in ply.phy.direction.
    /// </summary>
    public void Set__Action__Direction(int State)
    {
        Set__Action(State);
        ply.Direction(ply.phy.direction);
    }
    /// <summary>
    /// Action start, then direction from ply.phy.direction, then zero speed; the step reset inside
    /// Set__Action happens before both.
    /// </summary>
    public void Set__Action__Direction__Speed_Zero(int State)
    {
        Set__Action(State);
        ply.Direction(ply.phy.direction);
        ply.Speed_Zero();
    }

    /// <summary>
    /// Clears ply.states._jump.is_Client_Start for every state except jump.standard. Example:
    /// _Set(jump.standard) leaves the flag as it is, while _Set(jump.carry) or _Set(fly.standard)
    /// clears it.
    /// </summary>
    void Client_Start_Jump_Disable(int State)
    {
        if (State != mag.character.state._id.jump.standard)
            False(ref ply.states._jump.is_Client_Start);
    }

    /// <summary>
    /// Stops the fly sound whenever the requested state is not one the Fly predicate accepts.
    /// Entering a fly state leaves the sound alone, and nothing in this class starts it.
    /// </summary>
    void Set_Check_Sound_Fly(int State)
    {
        if (!mag.character.state.term.standard.Fly(State))
            mag.sound.Fly__Stop();
    }
}
