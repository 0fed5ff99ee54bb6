/*
 * Runs one turtle object in a Unity scene: it builds six layered sprite names and colours from the
 * object's script id, then moves the turtle through a state machine of walking, shell, spin,
 * tumble, flounder, swim, dive and air behaviours. Each frame, _Update calls State_Update to
 * advance the current state's timers and animation, then Physics, whose Physics_State_Renew step
 * reads liquid, contact and wall results and may switch to another state. The active state is
 * om.state, and the fields timer, time and step are reused by whichever state is current, so each
 * State_X entry method must reset them before its State_X_Update reads them. Init must run first,
 * because it copies mag from om, assigns every state id, builds the physics body and sprites, and
 * finally enters idle.
 */
using UnityEngine;

/// <summary>
/// Every State_X method enters a state by setting om.state, the sprites and the timers, and its
/// State_X_Update counterpart is what State_Update dispatches to each frame.
/// </summary>
public class Objects__Turtle : MyBehaviour {

	/// <summary>
	/// Init overwrites this with om.mag, so any value assigned earlier is replaced.
	/// </summary>
	public Manager mag;
	public Objects__Main om;

    /// <summary>
    /// Sub-step counter used by stretch, flounder and turn over; each of those states zeroes or
    /// sets it on entry.
    /// </summary>
    [System.NonSerialized]
    public int step;
    /// <summary>
    /// Countdown shared by the current state; entry methods reload it through Timer_Set or
    /// Timer_Random, or assign time directly.
    /// </summary>
    [System.NonSerialized]
    public float timer, time;

    /// <summary>
    /// Per-layer base names: the "Objects_Turtle" prefix plus the layer part, built once in
    /// Init_Sprite and copied back into om.sprite_Names each time the state suffix changes.
    /// </summary>
    private string[] sprite_Names;
    /// <summary>
    /// Runtime state ids and flags, plus read-only tuning values, grouped per behaviour.
    /// </summary>
    public States states = new States();
    public Sprite sprite = new Sprite();
    readonly string sprite_Name = "Objects_Turtle";
    /// <summary>
    /// Countdown for bubble spawning while diving; it is separate from timer so that the bubbles
    /// and the dive retarget run on independent clocks.
    /// </summary>
    public _Effect _effect = new _Effect();
    public _Physics _physics = new _Physics();



    /// <summary>
    /// The order matters: mag must be set before Init_State reads mag.objects, the state ids must
    /// exist before State_Idle runs, and Init_State_Tumble must run before any tumble.
    /// </summary>
    public void Init (int Direction) {
        this.mag = om.mag;

        Init_State();
        Init_State_Perk();
        Init_State_Shell();
        Init_State_Tumble();
        Init_Physics();

        Init_Sprite();

        om.Direction_Init(Direction);// 0 == random

        // The effect Y offset is derived from the physics body height, which is 10f here, passed
        // through Half().
        Set (ref om._effect.position_Y_Offset, (_physics.size.height).Half());
        // Idle is the starting state; it sets the walk sprites and an idle timer of 1 to 5
        // seconds.
        State_Idle();
    }
    void Init_Sprite () {
        // The pivot starts at sprite.position.standard (5), the same height State_Body_Refresh
        // restores on every state change.
        PosSetY (om.pivot, sprite.position.standard);

        // essential
        Actives(om.objs, true, 0, -1);
        PosSetX_Array (om.objs, 0.5f);

        // The array has the same length as om.sprite_Names, and each entry starts as
        // "Objects_Turtle". The six String_Add calls below fill indices 0 to 5 in the layer order
        // that the refresh methods rely on: body back, shell bottom, shell top back, shell top
        // front, body front, eyes. om.sprite_Names therefore needs at least six entries.
        sprite_Names = new string[om.sprite_Names.Length];
        Sets(ref sprite_Names, sprite_Name);
        int i = 0;
        String_Add(ref sprite_Names[i], str_Body + str_Back); i++;

        String_Add(ref sprite_Names[i], str_Shell + str_Bottom); i++;

        String_Add(ref sprite_Names[i], str_Shell + str_Top + str_Back); i++;
        String_Add(ref sprite_Names[i], str_Shell + str_Top + str_Front); i++;

        String_Add(ref sprite_Names[i], str_Body + str_Front); i++;
        String_Add(ref sprite_Names[i], str_Eyes); i++;

        // color
        int id = om.script_Id;
        // The body colour defaults to white and is replaced by the first matching id group. It is
        // applied to both body layers, 0 (back) and 4 (front), so the two halves always match.
        Color a = _Palette.white;
        if (Term_Color_Body_Green_A(id)) {
            Set (ref a, _Palette._green.a._3);
        } else if (Term_Color_Body_Brown_A(id)) {
            Set (ref a, _Palette._brown.a._1);
        } else if (Term_Color_Body_Skin(id)) {
            Set (ref a, _Palette.skin);
        } else if (Term_Color_Body_Grey(id)) {
            Set (ref a, _Palette._grey._30);
        }
        om._Sprite_Color (a, 0);
        om._Sprite_Color (a, 4);

        // i_2 starts at layer 1 (shell bottom). If no bottom-colour group matches, that layer gets
        // no colour call here.
        int i_2 = 1;
        if (Term_Color_Shell_Bottom_Brown_B(id)) {
            om._Sprite_Color (_Palette._brown.b._2, i_2);
        } else if (Term_Color_Shell_Bottom_Brown_A(id)) {
            om._Sprite_Color (_Palette._brown.a._2, i_2);
        } else if (Term_Color_Shell_Bottom_Grey(id)) {
            om._Sprite_Color (_Palette._grey._60, i_2);
        }

        // i_2 moves to layer 2 (shell top back), which receives a two-colour call. Layer 3 gets no
        // colour call in this method.
        Set (ref i_2, i_2 + 1);
        if (Term_Color_Shell_Top_Brown_B(id)) {
            om._Sprite_Color (_Palette._brown.b._4, _Palette._brown.b._3, i_2);
        } else if (Term_Color_Shell_Top_Brown_A(id)) {
            om._Sprite_Color (_Palette._brown.a._4, _Palette._brown.a._3, i_2);
        } else if (Term_Color_Shell_Top_Green_B(id)) {
            om._Sprite_Color (_Palette._green.b._4, _Palette._green.b._3, i_2);
        } else if (Term_Color_Shell_Top_Red(id)) {
            om._Sprite_Color (_Palette._red._3, _Palette._red._2, i_2);
        } else if (Term_Color_Shell_Top_Orange(id)) {
            om._Sprite_Color (_Palette._orange.a._3, _Palette._orange.a._2, i_2);
        } else if (Term_Color_Shell_Top_Yellow(id)) {
            om._Sprite_Color (_Palette._orange.b._3, _Palette._yellow._3, i_2);
        } else if (Term_Color_Shell_Top_Blue(id)) {
            om._Sprite_Color (_Palette._blue.a._4, _Palette._blue.a._3, i_2);
        } else if (Term_Color_Shell_Top_Purple(id)) {
            om._Sprite_Color (_Palette._purple.b._3, _Palette._purple.b._2, i_2);
        } else if (Term_Color_Shell_Top_Pink(id)) {
            om._Sprite_Color (_Palette._pink.a._3, _Palette._pink.a._2, i_2);
        } else if (Term_Color_Shell_Top_Grey(id)) {
            om._Sprite_Color (_Palette._grey._75, _Palette._grey._60, i_2);
        }

        // The eyes are layer 5 and are always black, whatever the id.
        om._Sprite_Color (_Palette.black, 5);
        om._Sprite_Depth_Array(_Sprite.depth.objects_Back);
    }

    /// <summary>
    /// The turtle only runs when om.Term_Update allows it. While it is displayed, the added speed
    /// is cleared, then the state logic runs before physics, so physics sees this frame's state,
    /// and the position is saved last. While it is not displayed, it only checks for removal.
    /// </summary>
    public void _Update () {
        if (om.Term_Update()) {
            if (om.Term_Is_Display()) {
                om.Speed_Add_Zero();
                State_Update();
                Physics();
                om.Position_Save();
            } else {
                om.Display_Outside_Check_Remove();
            }
        }
    }

    void Init_State () {
        // j starts at the shared base id from mag.objects and is threaded by ref through every
        // Order call. State_Update tells states apart only by these values, so the sixteen ids
        // must end up distinct.
        int j = mag.objects._states.id.standard;
        Order (ref j, ref states.id.idle);
        Order (ref j, ref states.id.perk);
        Order (ref j, ref states.id.observe);
        Order (ref j, ref states.id.walk);
        Order (ref j, ref states.id.shrink);
        Order (ref j, ref states.id.stretch);
        Order (ref j, ref states.id.probe);
        Order (ref j, ref states.id.shell);
        Order (ref j, ref states.id.spin);
        Order (ref j, ref states.id.tumble);
        Order (ref j, ref states.id.flounder);
        Order (ref j, ref states.id.turn_Over);
        Order (ref j, ref states.id.swim);
        Order (ref j, ref states.id.dive);
        Order (ref j, ref states.id.air);
        Order (ref j, ref states.id.grounded);
    }

    void State_Update () {
        // Each branch compares om.state against one id. A state value that matches none of them
        // does nothing this frame.
        if (om.state == states.id.idle) {
            State_Idle_Update();
        } else if (om.state == states.id.perk) {
            State_Perk_Update();
        } else if (om.state == states.id.observe) {
            State_Observe_Update();
        } else if (om.state == states.id.walk) {
            State_Walk_Update();
        } else if (om.state == states.id.shrink) {
            State_Shrink_Update();
        } else if (om.state == states.id.stretch) {
            State_Stretch_Update();
        } else if (om.state == states.id.probe) {
            State_Probe_Update();
        } else if (om.state == states.id.shell) {
            State_Shell_Update();
        } else if (om.state == states.id.spin) {
            State_Spin_Update();
        } else if (om.state == states.id.tumble) {
            State_Tumble_Update();
        } else if (om.state == states.id.flounder) {
            State_Flounder_Update();
        } else if (om.state == states.id.turn_Over) {
            State_Turn_Over_Update();
        } else if (om.state == states.id.swim) {
            State_Swim_Update();
        } else if (om.state == states.id.dive) {
            State_Dive_Update();
        } else if (om.state == states.id.air) {
            State_Air_Update();
        } else if (om.state == states.id.grounded) {
            State_Grounded_Update();
        }
    }

    // state_1 (common)
    void State_Set (int State) {
        // This is the entry path for upright states. State_Body_Set with its default true puts the
        // body back to positive (not flipped), and the bubble flag is cleared so that a later dive
        // restarts its effect timer. States that must keep the current flip (shell, spin, tumble,
        // flounder, turn over) set om.state directly instead.
        Set(ref om.state, State);
        State_Body_Set();
        Active(ref states.swim.effect.is_Active, false);
    }
    void State_Body_Set (bool Enable = true) {
        Active(ref states.body.positive, Enable);
        State_Body_Refresh();
    }
    /// <summary>
    /// Resets the pivot to x 0, y standard (5) and angle 0, undoing any tumble pose. The
    /// upside-down look is produced only by a Y scale of -1 when body.positive is false.
    /// </summary>
    void State_Body_Refresh () {
        PosSetX (om.pivot, 0f);
        PosSetY (om.pivot, sprite.position.standard);
        AngleSet(om.pivot, 0f);
        if (states.body.positive) {
            ScaleSetY(om.pivot, 1f);
        } else {
            ScaleSetY(om.pivot, -1f);
        }
    }
    /// <summary>
    /// Used from outside while the turtle is carried. It redraws the shell sprites at frame 1
    /// without changing om.state, so the state the turtle had before pickup remains in om.state.
    /// </summary>
    public void State_Carry () {
        State_Body_Refresh();
        Active(ref states.swim.effect.is_Active, false);

        _Sprite_Name_Set (str_Shell);
        State_Shell_Sprite_Refresh (1);
    }
    void State_Body_Random () {
        // Range(0, 2) returns 0 or 1, so the body flips with a 50% chance.
        int rnd = UnityEngine.Random.Range(0, 2);
        if (rnd == 0) {
            Switch(ref states.body.positive);
        }
    }

    void State_Idle () {
        State_Set (states.id.idle);
        // sprite
        _Sprite_Name_Set (str_Walk);
        State_Walk_Sprite_Refresh();
        // The idle duration is drawn between states.idle.times min 1 and max 5 seconds.
        om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max);
    }
    void State_Idle_Update () {
        if (Term_Timer (ref timer, time)) {
            // Range(0, 4) returns 0 to 3. Values 0 and 1 lead to walk with a new random direction
            // (50%), 2 leads to perk (25%) and 3 leads to shrink (25%).
            int rnd = UnityEngine.Random.Range(0, 4);
            if (rnd <= 1) {
                State_Walk(true);
            } else if (rnd <= 2) {
                State_Perk(states.perk.states.start);
            } else {
                State_Shrink();
            }
        }
    }

    //
    void Init_State_Perk () {
        // The perk sub-state ids start from 0 and are only compared with states.perk.state.
        int j = 0;
        Order (ref j, ref states.perk.states.start);
        Order (ref j, ref states.perk.states.end);
    }
    /// <summary>
    /// Both perk sub-states share the same sprite and timer. The State argument only decides what
    /// follows once the timer ends.
    /// </summary>
    void State_Perk (int State) {
        // basic
        State_Set (states.id.perk);

        // sub
        Set(ref states.perk.state, State);

        // sprite
        _Sprite_Name_Set (str_Perk);
        _Sprite_Refresh_Array();

        om.Timer_Random(ref timer, ref time, states.perk.times.min, states.perk.times.max);
    }
    void State_Perk_Update () {
        if (Term_Timer (ref timer, time)) {
            // Perk "start" splits three ways (idle, walk or observe, one third each). Perk "end"
            // is reached only after observe, and it drops observe from the choices, so observe
            // cannot repeat straight away.
            if (states.perk.state == states.perk.states.start) {
                int rnd = UnityEngine.Random.Range(0, 3);
                if (rnd == 0) {
                    State_Idle();
                } else if (rnd == 1) {
                    State_Walk(true);
                } else {
                    State_Observe();
                }
            } else {
                int rnd = UnityEngine.Random.Range(0, 2);
                if (rnd == 0) {
                    State_Idle();
                } else {
                    State_Walk(true);
                }
            }
        }
    }

    void State_Observe () {
        // basic
        State_Set (states.id.observe);

        // sprite
        _Sprite_Name_Set (str_Observe);
        _Sprite_Refresh_Array();

        om.Timer_Random(ref timer, ref time, states.observe.times.min, states.observe.times.max);
    }
    void State_Observe_Update () {
        // When the observe time ends, it always returns to perk with the end sub-state.
        if (Term_Timer (ref timer, time)) {
            State_Perk (states.perk.states.end);
        }
    }

    /// <summary>
    /// Is_Direction picks a new random facing. Walks entered from grounded or swim pass false and
    /// keep their current direction.
    /// </summary>
    void State_Walk (bool Is_Direction = false) {
        // basic
        State_Set (states.id.walk);

        // sub
        if (Is_Direction) {
            om.Direction_Random();
        }
        Active (ref states.walk.is_Wall, false);
        // The int overload of Random.Range excludes max, hence the +1: the step count is 2 to 6
        // inclusive. The speed uses the float overload, 5 to 10.
        states.walk.number = UnityEngine.Random.Range (states.walk.numbers.min, states.walk.numbers.max + 1);
        om.Speed_Zero();
        states.walk.speed = UnityEngine.Random.Range (states.walk.speeds.min, states.walk.speeds.max);
        // The sign of the speed comes from om.phy.direction, so the walk moves the way the turtle
        // faces.
        om.phy.speed.x = states.walk.speed * om.phy.direction;

        // sprite
        _Sprite_Set (states.walk.sprite.step, states.walk.sprite.interval.move);
        _Sprite_Name_Set (str_Walk);
        Set(ref sprite.step, 2); // other states can be up to 1
        State_Walk_Sprite_Refresh(sprite.step);
    }
    /// <summary>
    /// Only the front body layer (index 4) animates with Step. The shell and other layers stay on
    /// frame 0 while walking.
    /// </summary>
    void State_Walk_Sprite_Refresh (int Step = 1) {
        int i = 0;
        Sprite_Refresh (ref om.sprites[i], om.sprite_Names[i], 0); i++; // body back
        Sprite_Refresh (ref om.sprites[i], om.sprite_Names[i], 0); i++; // shell bottom
        Sprite_Refresh (ref om.sprites[i], om.sprite_Names[i], 0); i++; // shell top back
        Sprite_Refresh (ref om.sprites[i], om.sprite_Names[i], 0); i++; // shell top front
        Sprite_Refresh (ref om.sprites[i], om.sprite_Names[i], Step); i++; // body front
        Sprite_Refresh (ref om.sprites[i], om.sprite_Names[i], 0); i++; // eyes
    }
    void State_Walk_Update () {
        // The walk speed is not applied directly. It is accumulated into speed.add each frame, and
        // _Update clears speed.add at the start of every frame.
        om.phy.speed.add.x += om.phy.speed.x.TiMe();
        if (Term_Timer_Step_Loop (ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) {
            State_Walk_Sprite_Refresh(sprite.step);

            // Frames 1 and 4 are the pauses of the six-frame stride. Each pause uses up one step,
            // lengthens the frame to 0.3 s and halves the speed (stay_Ratio 0.5). The walk ends
            // only on frame 1, for example: number 2 becomes 1 at frame 4 and 0 at frame 1, which
            // then enters idle.
            if (sprite.step == 1 || sprite.step == 4) {
                states.walk.number --;
                sprite.time = states.walk.sprite.interval.stay; // free movement
                om.phy.speed.x = om.phy.speed.x * states.walk.speeds.stay_Ratio;

                if (states.walk.number <= 0 && sprite.step == 1) {
                    State_Idle();
                }
            } else if (sprite.step == 2 || sprite.step == 5) {
                sprite.time = states.walk.sprite.interval.move;

                // is_Wall is set by Physics_State_Renew when the turtle meets a horizontal border.
                // The turn is held until the next move phase, so the turtle reverses between
                // strides rather than in mid-pause.
                if (states.walk.is_Wall) {
                    Active (ref states.walk.is_Wall, false);
                    om.Direction_Change();
                }

                om.phy.speed.x = states.walk.speed * om.phy.direction;
            }
        }
    }

    //
    void State_Shrink () {
        // basic
        State_Set (states.id.shrink);

        // sprite
        _Sprite_Name_Set (str_Shrink);
        // Shrink only shows the shrink frame for 0.1 s. After that, it enters the normal shell
        // state with grounded set to true.
        _Sprite_Refresh_Array();
        om.Timer_Set(ref timer, ref time, states.shrink.sprite.interval);
    }
    void State_Shrink_Update () {
        if (Term_Timer (ref timer, time)) {
            State_Shell (states.shell.states.normal, true, true);
        }
    }

    void State_Stretch () {
        // basic
        State_Set (states.id.stretch);

        // sprite
        _Sprite_Name_Set (str_Shrink);
        // Stretch reuses the shrink sprite, and step counts how many 0.1 s intervals have passed.
        _Sprite_Refresh_Array();

        // sub
        Zero(ref step);
        om.Timer_Set(ref timer, ref time, states.shrink.sprite.interval);
    }
    void State_Stretch_Update () {
        if (Term_Timer_Step (ref step, ref timer, time)) {
            // On the first tick, half the time the turtle goes to idle. Otherwise it switches to
            // the walk sprite and waits one more tick, at step 2, before it enters perk.
            if (step == 1) {
                // basic
                int rnd = UnityEngine.Random.Range(0, 2);
                if (rnd == 0) {
                    State_Idle();
                } else {
                    _Sprite_Name_Set (str_Walk);
                    State_Walk_Sprite_Refresh();
                }
            } else if (step == 2) {
                State_Perk (states.perk.states.start);
            }
        }
    }
    /// <summary>
    /// This sets om.state directly, so the body flip and the bubble flag stay as they were.
    /// Starting at step 1 with the walk sprite means the next step tick reaches step 2, which leads
    /// to perk.
    /// </summary>
    void State_Stretch_From_Probe () {
        // basic
        Set (ref om.state, states.id.stretch);

        // sprite
        _Sprite_Name_Set (str_Walk);
        State_Walk_Sprite_Refresh();

        // sub
        step = 1;
        time = states.shrink.sprite.interval;
    }

    void State_Probe () {
        // basic
        State_Set (states.id.probe);

        // sprite
        _Sprite_Name_Set (str_Shrink);
        _Sprite_Refresh_Array();

        // The probe duration is 1 to 5 seconds, and probe ends in idle or in stretch from probe
        // with equal chance.
        om.Timer_Random(ref timer, ref time, states.probe.times.min, states.probe.times.max);
    }
    void State_Probe_Update () {
        if (Term_Timer (ref timer, time)) {
            int rnd = UnityEngine.Random.Range(0, 2);
            if (rnd == 0) {
                State_Idle();
            } else {
                State_Stretch_From_Probe();
            }
        }
    }


    //
    void Init_State_Shell () {
        // The shell sub-state ids start from -1. Their values matter only for comparison with
        // states.shell.state.
        int j = -1;
        Order (ref j, ref states.shell.states.normal);
        Order (ref j, ref states.shell.states.panic);
    }
    /// <summary>
    /// Setting om.state directly keeps the current body flip, so a shell that lands upside down
    /// stays upside down. The grounded flag changes only when Is_Set_Grounded is true, to the value
    /// of Enable. State_Pick_Down passes false so the flag is left as it was.
    /// </summary>
    void State_Shell (int State, bool Is_Set_Grounded = false, bool Enable = false) {
        // basic
        Set (ref om.state, states.id.shell);
        Active(ref states.swim.effect.is_Active, false);

        // sub
        Set(ref states.shell.state, State);
        State_Body_Refresh();
        if (Is_Set_Grounded) {
            Active(ref states.body.grounded, Enable);
        }

        // sprite
        _Sprite_Name_Set (str_Shell);
        State_Shell_Sprite_Refresh();

        // timer
        if (states.shell.state == states.shell.states.normal) {
            om.Timer_Random(ref timer, ref time, states.shell.times.normal.min, states.shell.times.normal.max);
        } else {
            om.Timer_Random(ref timer, ref time, states.shell.times.panic.min, states.shell.times.panic.max);
        }
    }
    /// <summary>
    /// Layers 1 to 4 (the shell parts and the front body) take Step, while the back body and the
    /// eyes stay on frame 0. Spin and tumble use this to animate the shell.
    /// </summary>
    void State_Shell_Sprite_Refresh (int Step = 1) {
        Sprite_Refresh (ref om.sprites[0], om.sprite_Names[0], 0);
        Sprite_Refresh (ref om.sprites[1], om.sprite_Names[1], Step);
        Sprite_Refresh (ref om.sprites[2], om.sprite_Names[2], Step);
        Sprite_Refresh (ref om.sprites[3], om.sprite_Names[3], Step);
        Sprite_Refresh (ref om.sprites[4], om.sprite_Names[4], Step);
        Sprite_Refresh (ref om.sprites[5], om.sprite_Names[5], 0);
    }
    void State_Shell_Update () {
        om.Speed_Add_Timer();

        // The shell timer only advances while the turtle is grounded or touching liquid, so a
        // shell that is still falling does not come out of its shell in mid-air.
        if (states.body.grounded || mag.physics.Term_Contact_Liquid (om.phy)) {
            if (Term_Timer (ref timer, time)) {
                // Upright and normal: Range(0, 3) gives stretch for 0 and 1 (two thirds) and probe
                // for 2. Upright and panic always leads to probe. Upside down always leads to
                // flounder, whatever the sub-state.
                if (states.body.positive) {
                    if (states.shell.state == states.shell.states.normal) {
                        int rnd = UnityEngine.Random.Range(0, 3);
                        if (rnd <= 1) {
                            State_Stretch();
                        } else {
                            State_Probe();
                        }
                    } else {
                        State_Probe();
                    }
                } else {
                    State_Flounder();
                }
            }
        }
    }

    // Spin State
    void State_Spin () {
        // Spin keeps the current body flip. State_Throw may flip it after this call.
        Set (ref om.state, states.id.spin);
        False(ref states.swim.effect.is_Active);

        _Sprite_Name_Set (str_Shell);
        // The spin loop runs over frames 1 to 2 with a 0.075 s interval.
        _Sprite_Set(states.spin.sprite.step, states.spin.sprite.interval);
        State_Shell_Sprite_Refresh(sprite.step);
    }
    void State_Spin_Update () {
        om.Speed_Add_Timer();
        if (Term_Timer_Step_Loop (ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) {
            State_Shell_Sprite_Refresh(sprite.step);
        }
    }

    //
    void Init_State_Tumble () {
        // This copies the four preset poses into the steps array, then sets the preset object
        // _steps to null. A second call would therefore fail on the null _steps, so it must run
        // exactly once, from Init.
        for (int i=0; i<states.tumble.sprite.steps.Length; i++) {
            states.tumble.sprite.steps[i] = new States.Tumble.Sprite.Steps();
        }

        states.tumble.sprite.steps[0].position_X = states.tumble.sprite._steps._1.position_X;
        states.tumble.sprite.steps[0].position_Y = states.tumble.sprite._steps._1.position_Y;
        states.tumble.sprite.steps[0].angle = states.tumble.sprite._steps._1.angle;

        states.tumble.sprite.steps[1].position_X = states.tumble.sprite._steps._2.position_X;
        states.tumble.sprite.steps[1].position_Y = states.tumble.sprite._steps._2.position_Y;
        states.tumble.sprite.steps[1].angle = states.tumble.sprite._steps._2.angle;

        states.tumble.sprite.steps[2].position_X = states.tumble.sprite._steps._3.position_X;
        states.tumble.sprite.steps[2].position_Y = states.tumble.sprite._steps._3.position_Y;
        states.tumble.sprite.steps[2].angle = states.tumble.sprite._steps._3.angle;

        states.tumble.sprite.steps[3].position_X = states.tumble.sprite._steps._4.position_X;
        states.tumble.sprite.steps[3].position_Y = states.tumble.sprite._steps._4.position_Y;
        states.tumble.sprite.steps[3].angle = states.tumble.sprite._steps._4.angle;

        states.tumble.sprite._steps = null;
    }
    void State_Tumble () {
        Set (ref om.state, states.id.tumble);
        // The flip chosen here does not show while tumbling, because the Y scale is forced to 1
        // below. It decides whether the shell lands upright, which leads on to stretch or probe,
        // or upside down, which leads to flounder.
        State_Body_Random();
        Active(ref states.swim.effect.is_Active, false);

        // X speed is halved (ratio 0.5) and Y speed is set to a random upward value from 30 to 60,
        // which gives the bounce.
        om.phy.speed.x = om.phy.speed.x * states.tumble.speeds.x.ratio;
        om.phy.speed.y = UnityEngine.Random.Range(states.tumble.speeds.y.min, states.tumble.speeds.y.max);

        ScaleSetY(om.pivot, 1f);

        _Sprite_Name_Set (str_Shell);
        // The tumble loop covers frames 1 to 4 but uses the spin interval of 0.075 s.
        _Sprite_Set(states.tumble.sprite.step, states.spin.sprite.interval);
        State_Shell_Sprite_Refresh(sprite.step);
        State_Tumble_Sprite_Refresh();
    }
    void State_Tumble_Update () {
        om.Speed_Add_Timer();
        if (Term_Timer_Step_Loop (ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) {
            State_Tumble_Sprite_Refresh();
        }
    }
    void State_Tumble_Sprite_Refresh () {
        // Frames run from 1 while the array starts at 0, hence the -1. For example, frame 1 uses
        // steps[0], which places the pivot at (-0.5, 6.5) with an angle of 90.
        int i = sprite.step - 1;
        PosSet(om.pivot, states.tumble.sprite.steps[i].position_X, states.tumble.sprite.steps[i].position_Y);
        AngleSet(om.pivot, states.tumble.sprite.steps[i].angle);
    }

    //
    void State_Flounder () {
        // basic
        Set (ref om.state, states.id.flounder);
        // Flounder keeps the upside-down body. It runs as four sub-steps held in step: 0 shrink, 1
        // walk, 2 flounder loop, 3 wait for ground.
        Active(ref states.swim.effect.is_Active, false);

        // sprite
        _Sprite_Name_Set (str_Shrink);
        _Sprite_Refresh_Array();

        // sub
        Set (ref step, 0);
        om.Timer_Set(ref timer, ref time, states.flounder.sprite.interval);
    }
    void State_Flounder_Update () {
        if (step == 0) { // shrink
            if (Term_Timer_Step (ref step, ref timer, time)) {
                // After the 0.1 s shrink frame, the pivot is raised to
                // states.flounder.sprite.position (6), and the walk frame is held for a random 0.5
                // to 3 s.
                PosSetY (om.pivot, states.flounder.sprite.position);
                _Sprite_Name_Set (str_Walk);
                State_Walk_Sprite_Refresh();

                time = UnityEngine.Random.Range(states.flounder.times.min, states.flounder.times.max);
            }
        } else if (step == 1) { // walk
            if (Term_Timer_Step (ref step, ref timer, time)) {
                // The number of kicks is 2 to 3 inclusive (int Range with +1). Setting sprite.step
                // to 2 makes the loop below start on the flounder frame.
                states.flounder.number = UnityEngine.Random.Range(states.flounder.numbers.min, states.flounder.numbers.max + 1);
                _Sprite_Name_Set (str_Flounder);
                _Sprite_Refresh_Array();

                sprite.step = 2;
                sprite.time = states.flounder.sprite.interval;
            }
        } else if (step == 2) { // flounder
            // This loops between frames 1 and 2. Each return to frame 1 shows the walk pose and
            // uses up one kick. For example, with number 2 the frames go flounder, walk (1 left),
            // flounder, walk (0 left), and then step moves to 3 with a new random wait.
            if (Term_Timer_Step_Loop (ref sprite.step, 1, 2, ref sprite.timer, sprite.time)) {
                if (sprite.step == 1) {
                    _Sprite_Name_Set (str_Walk);
                    State_Walk_Sprite_Refresh();

                    states.flounder.number --;
                    if (states.flounder.number <= 0) {
                        step ++;
                        time = UnityEngine.Random.Range(states.flounder.times.min, states.flounder.times.max);
                    }
                } else {
                    _Sprite_Name_Set (str_Flounder);
                    _Sprite_Refresh_Array();
                }
            }
        } else if (step == 3) { // ready to turn over
            if (Term_Timer (ref timer, time)) {
                // Turning over also needs bottom contact. If the turtle is not on the ground when
                // the timer ends, it stays in sub-step 3 until it is.
                if (om.phy.contact.bottom) {
                    State_Turn_Over();
                }
            }
        }
    }

    //
    void State_Turn_Over () {
        // Turn over first holds the flounder frame for 1 s. State_Body_Set is called only after
        // that, so the flip back to upright appears at the same moment as the turn-over frame.
        Set(ref om.state, states.id.turn_Over);
        False(ref states.swim.effect.is_Active);

        _Sprite_Name_Set(str_Flounder);
        _Sprite_Refresh_Array();
        Zero(ref step);
        om.Timer_Set(ref timer, ref time, states.turn_Over.times.ready);
    }
    void State_Turn_Over_Update () {
        if (Term_Timer(ref timer, time)) {
            if (step == 0) {
                step ++;
                time = states.turn_Over.sprite.interval;
                State_Body_Set();

                _Sprite_Name_Set(str_Turn_Over);
                _Sprite_Refresh_Array();
            } else if (step == 1) {
                step ++;
                // The grounded frame is held for 0.5 s and then the turtle goes to idle, which
                // completes its recovery from lying upside down.
                time = states.turn_Over.times.grounded;

                _Sprite_Name_Set(str_Grounded);
                _Sprite_Refresh_Array();
            } else if (step == 2) {
                State_Idle();
            }
        }
    }

    //
    void State_Swim_Sprite_Set () {
        // The swim loop covers frames 1 to 10 and starts at frame 2. The stroke count is 1 to 5
        // inclusive, and the rest timer between bursts is 2 to 5 s.
        _Sprite_Name_Set (str_Swim);
        _Sprite_Set(states.swim.sprite.step, states.swim.sprite.interval.action);
        Set(ref sprite.step, 2);
        State_Swim_Sprite_Refresh(sprite.step);

        Set(ref states.swim.sprite.number, UnityEngine.Random.Range (states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1));
        om.Timer_Random (ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max);
    }
    /// <summary>
    /// As with walking, only the front body layer (index 4) animates while swimming.
    /// </summary>
    void State_Swim_Sprite_Refresh (int Step) {
        Sprite_Refresh (ref om.sprites[0], om.sprite_Names[0], 0);
        Sprite_Refresh (ref om.sprites[1], om.sprite_Names[1], 0);
        Sprite_Refresh (ref om.sprites[2], om.sprite_Names[2], 0);
        Sprite_Refresh (ref om.sprites[3], om.sprite_Names[3], 0);
        Sprite_Refresh (ref om.sprites[4], om.sprite_Names[4], Step);
        Sprite_Refresh (ref om.sprites[5], om.sprite_Names[5], 0);
    }
    void State_Swim_Sprite_Run () {
        // While strokes remain, frames 1 and 6 are held for 0.75 s and each one uses up a stroke,
        // while the other frames last 0.15 s. When the count reaches 0, the animation stops on
        // that frame until the rest timer draws a new count.
        if (states.swim.sprite.number > 0) {
            if (Term_Timer_Step_Loop (ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time)) {
                State_Swim_Sprite_Refresh(sprite.step);

                if (sprite.step == 1 || sprite.step == 6) { // action
                    states.swim.sprite.number --;
                    Set(ref sprite.time, states.swim.sprite.interval.stay);
                } else {
                    Set(ref sprite.time, states.swim.sprite.interval.action);
                }
            }
        } else {
            if (Term_Timer (ref states.swim.sprite.timer, states.swim.sprite.time)) {
                states.swim.sprite.number = UnityEngine.Random.Range (states.swim.sprite.numbers.min, states.swim.sprite.numbers.max + 1);
                om.Timer_Random (ref states.swim.sprite.timer, ref states.swim.sprite.time, states.swim.sprite.times.min, states.swim.sprite.times.max);
            }
        }
    }

    //
    void State_Swim (bool Is_Sprite_Keep = true) {
        // Swim runs the upright State_Set, removes vertical speed, and stores the gap between the
        // target X speed and the current X speed in accelerate.x so that Speed_Accelerate closes
        // that gap. With the default Is_Sprite_Keep of true, the current swim animation carries
        // on.
        State_Set (states.id.swim);

        om.Speed_X_Swim_Set (ref states.swim.speed.target.x, states.swim.speed.x, states.swim.speed.x_Swim_Min_Ratio);
        Set (ref om.phy.speed.y, 0f);

        Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
        
        if (Is_Sprite_Keep == false) {
            State_Swim_Sprite_Set();
        }

        // Swim lasts 2 to 8 s and then hands over to dive.
        om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
    }
    void State_Swim_Update () {
        om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
        // As with walking, the eased speed is accumulated into speed.add rather than applied
        // directly.
        om.phy.speed.add.x += om.phy.speed.x.TiMe();

        State_Swim_Sprite_Run();

        if (Term_Timer (ref timer, time)) {
            State_Dive(true);
        }
    }

    //
    void State_Dive (bool Is_Sprite_Keep = true) {
        // Dive sets om.state directly but still turns the body upright. Unlike State_Set, it
        // leaves the bubble flag as it was, so repeated dives do not restart the bubble timer.
        Set (ref om.state, states.id.dive);
        State_Body_Set();

        //
        states.swim.speed.target.x = UnityEngine.Random.Range (-states.swim.speed.x, states.swim.speed.x);
        // The new target X is random within ±30. If its sign points against the current facing,
        // the turtle turns, and the swim animation restarts even when the caller asked to keep it.
        if (om.phy.direction == left) {
            if (states.swim.speed.target.x > 0f) {
                om.Direction_Change();
                Active (ref Is_Sprite_Keep, false);
            }
        } else if (om.phy.direction == right) {
            if (states.swim.speed.target.x < 0f) {
                om.Direction_Change();
                Active (ref Is_Sprite_Keep, false);
            }
        }
        om.Speed_Y_Dive_Set (ref states.swim.speed.target.y, states.swim.speed.y, states.swim.speed.y_Ratio_By_Margin);

        // Both axes store the gap between target and current speed as their acceleration. The same
        // swim times of 2 to 8 s decide when the next retarget happens.
        Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
        Set(ref states.swim.speed.accelerate.y, states.swim.speed.target.y - om.phy.speed.y);

        if (Is_Sprite_Keep == false) {
            State_Swim_Sprite_Set();
        }

        // The bubble timer starts only on the first dive after another state, at a random 2 to 3
        // s.
        if (!states.swim.effect.is_Active) {
            Active (ref states.swim.effect.is_Active, true);
            Effect_Time (UnityEngine.Random.Range (states.swim.effect.interval.min, states.swim.effect.interval.max));
        }

        om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
	}
	void State_Dive_Update () {
		om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
        om.Speed_Accelerate(ref om.phy.speed.y, states.swim.speed.target.y, states.swim.speed.accelerate.y);

        om.Speed_Add_Timer();

        State_Swim_Sprite_Run();

        // After each bubble the interval is redrawn at 2 to 3 s. A bubble is spawned only when the
        // turtle is on camera, at the fixed offset (13.5, 3) from the body, as a water bubble.
        if (Term_Timer (ref _effect.timer, _effect.time)) {
            Set (ref _effect.time, UnityEngine.Random.Range (states.swim.effect.interval.min, states.swim.effect.interval.max));
            if (mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard)) {
                Vector2 position = mag.physics.Position_Offset (om.phy, states.swim.effect.position);
                mag.effect.Set__Type (mag.effect._id.liquid.bubble, position, mag.physics._interact.liquid.type.water);
            }
        }

        if (Term_Timer (ref timer, time)) {
            State_Dive(true);
        }
	}

    //
    void State_Air () {
        // Air clears the turtle's speed and shows the walk pose. Its update only applies speed,
        // and leaving air depends on Physics_State_Renew finding bottom contact outside liquid.
        State_Set (states.id.air);
        om.Speed_Zero();

        // sprite
        _Sprite_Name_Set (str_Walk);
        State_Walk_Sprite_Refresh();
    }
    void State_Air_Update () {
        om.Speed_Add_Timer();
    }

    //
    void State_Grounded () {
        State_Set (states.id.grounded);

        // sprite
        _Sprite_Name_Set (str_Grounded);
        _Sprite_Refresh_Array();

        // Grounded holds its frame for 0.5 s, then goes to idle or walk with equal chance. The
        // walk keeps the current direction because it passes false.
        om.Timer_Set(ref timer, ref time, states.grounded.time);
    }
    void State_Grounded_Update () {
        if (Term_Timer (ref timer, time)) {
            int rnd = UnityEngine.Random.Range(0, 2);
            if (rnd == 0) {
                State_Idle();
            } else {
                State_Walk(false);
            }
        }
    }

    // common
    public void State_Pick_Down(){
        // Putting the turtle down always starts a panic shell and leaves the grounded flag
        // unchanged, so the shell waits 5 to 10 s once grounding is confirmed.
        State_Shell (states.shell.states.panic, false, false);
    }

    /// <summary>
    /// The throw enters spin and scales the X speed by 0.25; for example, 100 becomes 25. An upward
    /// throw also flips the body, so the shell spins upside down and takes half the friction.
    /// </summary>
    public void State_Throw (int Throw_State) {
        State_Spin();
        om.phy.speed.x = om.phy.speed.x * states._throw.speed_Down_Rate;

        if (Throw_State == mag.objects._player._throw.states.up) {
            Switch(ref states.body.positive);
            State_Body_Refresh();
        }
    }


    void Init_Physics () {
        // The physics body is created at the origin with a size of 12 by 10, using the pivot type
        // listed for this script id.
        mag.physics._New (ref om.phy, Vector2.zero, _physics.size.width, _physics.size.height, _Objects.objects[om.script_Id].position_Pivot_Type);
    }

    void Physics () {
        // The liquid adjustment, speed limit, slope, collision check and state renewal run only
        // when om.Term_Physics allows. Friction and gravity in Physics_Update run every displayed
        // frame. The state renewal comes after om.Physics_Check so that it reads this frame's
        // contact results.
        om.Physics_Prev();
        if (om.Term_Physics()) {
            om.Physics_Prev_Liquid();
            Physics_Liquid_Speed_Offset();
            om.Physics_Speed_Limit();
            Physics_Slope();
            om.Physics_Check();
            Physics_After();
            Physics_State_Renew();
        }
        Physics_Update();
    }
    void Physics_Liquid_Speed_Offset () {
        // Swim and dive steer their own speed by acceleration, so they skip the generic liquid
        // speed adjustment.
        if (om.state != states.id.swim && om.state != states.id.dive) {
            mag.physics.Liquid_Speed_Offset (ref om.phy);
        }
    }
    void Physics_Slope () {
        // Only walk and spin follow slopes.
        if (om.state == states.id.walk || om.state == states.id.spin) {
            mag.physics.Slope (ref om.phy, true);
        }
    }
    void Physics_After () {
        // _physics.speed.fall has no initializer, so the value passed here is 0f.
        om.Speed_Y_Heading(_physics.speed.fall);
    }
    /// <summary>
    /// The checks run in a fixed priority order, and each state change returns straight away, so at
    /// most one transition happens per frame. Liquid entry and exit come first, then swim-surface
    /// and liquid contact, then air, then the per-state checks for walls and landing.
    /// </summary>
    void Physics_State_Renew () {
        if (om.Term_Effect_Liquid_In()) {
            // On entering liquid, any state other than swim or dive loses 75% of its X speed
            // (in_Water_Rate 0.25); for example, 40 becomes 10.
            if (om.state != states.id.swim && om.state != states.id.dive) {
                Set(ref om.phy.speed.x, om.phy.speed.x * states.swim.speed.in_Water_Rate);
            }

            // Spin and shell do not start swimming. They carry on to the checks below, where
            // contact with liquid turns a spin into a panic shell. Any other state has an equal
            // chance of starting to swim at the surface or diving.
            if (om.state != states.id.spin && om.state != states.id.shell) {
                int rnd = UnityEngine.Random.Range(0, 2);
                if (rnd == 0) {
                    om.Position_Water_In();
                    State_Swim(false);
                } else {
                    State_Dive(false);
                }

                return;
            }
        }
        // On leaving liquid, the turtle is snapped to the water position and its vertical speed is
        // zeroed. Any non-shell state then swims at the surface with a new animation.
        if (om.Term_Effect_Liquid_Out()) {
            om.Position_Water_Out();
            Zero(ref om.phy.speed.y);

            if (om.state != states.id.shell) {
                State_Swim(false);
                return;
            }
        }

        // Term_Water_Float is true only for swim. A surface swimmer that hits a horizontal border
        // turns around rather than changing state.
        if (Term_Water_Float()) {
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
                Physics_State_Renew_Swim_Direction_Change();
                return;
            }
        } else if (mag.physics.Term_Contact_Liquid(om.phy)) {
            // A shell resting on the bottom in liquid has its X speed zeroed.
            if (om.state == states.id.shell) {
                if (om.phy.contact.bottom) Set(ref om.phy.speed.x, 0f); // it's okay to set "0" as "x" due to having no other state
            } else if (om.state == states.id.spin) {
                State_Shell (states.shell.states.panic);
                return;
            }

            // Any other state that touches liquid and is not already diving starts a dive. This
            // also catches a swim that has gone under, because Term_Water_Float failed above.
            if (om.state != states.id.shell && om.state != states.id.dive) {
                State_Dive(false);
                return;
            }
        } else {
            // A swim with no liquid contact at all has reached land, so it turns into a walk.
            if (om.state == states.id.swim) {
                State_Walk(false);
                return;
            }
        }

        if (om.state == states.id.idle || om.state == states.id.perk || om.state == states.id.observe || om.state == states.id.walk || om.state == states.id.shrink || om.state == states.id.stretch || om.state == states.id.probe || om.state == states.id.turn_Over || om.state == states.id.dive || om.state == states.id.grounded) { // not tumble or shell due to flipping over - frame flashing issue
            // Air starts only with no floating, no liquid contact and no bottom contact.
            if (!Term_Water_Float() && !mag.physics.Term_Contact_Liquid(om.phy) && !om.phy.contact.bottom) {
                State_Air();
                return;
            }
        }
        if (om.state == states.id.walk) {
            // This only records the wall. State_Walk_Update performs the turn at the next move
            // phase, and the flag guards against setting it again.
            if (!states.walk.is_Wall && mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
                Active (ref states.walk.is_Wall, true);
            }
        }
        if (om.state == states.id.spin) {
            // A spinning shell on the ground keeps no vertical speed.
            if (om.phy.contact.bottom) {
                Set(ref om.phy.speed.y, 0f);
            }

            // A wall bounce reverses the X speed and plays the impact sound. If the shell is in
            // the air at that moment, it switches to tumble.
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
                om.phy.speed.x = om.phy.speed.x.Opposite(); // it causes the same sound playing multi times every crashing each other for tumble if using when state == tumble && physics.movement.border_Horizontal().
                om.Sound_Play(_Sound._id.se.shell_Impact);

                if (!om.phy.contact.bottom) { // spin/shell -> tumble
                    State_Tumble();
                    return;
                }
            }

            // A spin settles into a panic shell only once friction has brought the X speed to
            // exactly 0 while on the bottom.
            if (om.phy.speed.x == 0f && om.phy.contact.bottom) {
                State_Shell (states.shell.states.panic, true, true);
                return;
            }
        }
        if (om.state == states.id.tumble) {
            // Tumble bounces off walls in the same way as spin but stays in tumble, and it also
            // settles into a panic shell when X speed is 0 on the bottom.
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy)) {
                om.phy.speed.x = om.phy.speed.x * -1f;
                om.Sound_Play(_Sound._id.se.shell_Impact);
            }

            if (om.phy.speed.x == 0f && om.phy.contact.bottom) {
                State_Shell (states.shell.states.panic, true, true);
                return;
            }
        }

        if (om.state == states.id.air) {
            // Air turns into grounded only on solid bottom contact, not in liquid.
            if (!mag.physics.Term_Contact_Liquid(om.phy) && om.phy.contact.bottom) {
                State_Grounded();
                return;
            }
        } else if (om.state == states.id.shell) {
            if (states.body.grounded == false) { // grounded == ready to shell shape (not on bottom and snake dust), shell could be on the air to turn over
                if (om.phy.contact.bottom == true) {
                    Active (ref states.body.grounded, true);
                    Set(ref om.phy.speed.y, 0f);
                }
            } else {
                // A shell that loses bottom contact after landing restarts as a panic shell with
                // grounded set, which gives a new 5 to 10 s timer.
                if (om.phy.contact.bottom == false) {
                    State_Shell (states.shell.states.panic, true, true);
                    return;
                }
            }
        }
    }
    /// <summary>
    /// This handles the surface swimmer at a wall: it is placed against the wall, stopped, turned
    /// around and swims again while keeping its animation.
    /// </summary>
    void Physics_State_Renew_Swim_Direction_Change () {
        om.Position_Swim_Wall();
        Zero(ref om.phy.speed.x);

        om.Direction_Change();
        State_Swim (true);
    }
    void Physics_Update () {
        // Friction applies only to spin and tumble and only while on the bottom. Gravity is
        // checked every frame for every state.
        if (om.state == states.id.spin || om.state == states.id.tumble) {
            if (om.phy.contact.bottom) {
                Friction();
            }
        }
        Gravity();
    }
    void Friction () {
        // Friction is 100 for an upright spin, 50 for an upside-down spin (ratio 0.5) and 200 for
        // a tumble (ratio 2), so a tumble stops fastest.
        if (om.state == states.id.spin) {
            if (states.body.positive) {
                mag.physics.Friction_Run (ref om.phy, _physics.speed.friction);
            } else {
                mag.physics.Friction_Run (ref om.phy, _physics.speed.friction * _physics.speed.friction_Ratio_By_Reverse);
            }
        } else {
            mag.physics.Friction_Run (ref om.phy, _physics.speed.friction * _physics.speed.friction_Ratio_By_Tumble);
        }
    }
    void Gravity () {
        // Gravity of 300, capped at a fall speed of -300, applies only while the turturtle is
        // neither on the bottom nor touching liquid; liquid motion comes from the swim and dive
        // acceleration instead.
        if (!om.phy.contact.bottom) {
            if (!mag.physics.Term_Contact_Liquid(om.phy)) {
                mag.physics.Gravity_Run (ref om.phy, _physics.speed.gravity, _physics.speed.fall_limit);
            }
        }
    }

    // sprite
    void _Sprite_Set (int Step, float Interval) {
        // Frames always start at 1 and end at Step, and the remaining sprite step, timer and time
        // are passed to Sprite_Set by ref.
        Sprite_Set (ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
    }
    void _Sprite_Name_Set (string Sprite_Name) {
        // Copying the base names back first means each suffix is added to a clean name, so
        // repeated state changes do not pile suffixes on top of each other.
        Sets (ref om.sprite_Names, sprite_Names);
        String_Add_Array (ref om.sprite_Names, Sprite_Name, 0, 0);
    }
    void _Sprite_Refresh_Array (int Step = 0) {
        // Unlike the walk, shell and swim refresh methods, this gives every layer the same frame,
        // 0 by default.
        Sprites_Refresh (ref om.sprites, om.sprite_Names, Step, 0, 0);
    }

    // effect
    void Effect_Time (float Time) {
        // This restarts the bubble countdown from zero with the given interval.
        Zero (ref _effect.timer);
        Set (ref _effect.time, Time);
    }

    // term
    bool Term_Water_Float () {
        // Floating requires the swim state, so a dive that reaches the surface does not count as
        // floating.
        return om.state == states.id.swim && om.Term_New_Middle_Under_Water();
    }
    bool Term_Color_Body_Green_A (int Id) {
        // True when Id passes Inside_Equal between the two green_A ids; the first green_A id is
        // also accepted by direct equality.
        if (Id.Inside_Equal(_Objects.id.animal.turtle.green_A.brown_B__Brown_B, _Objects.id.animal.turtle.green_A.green_B__Brown_B)) {
            return true;
        }
        return Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B;
    }
    bool Term_Color_Body_Brown_A (int Id) {
        return Id.Inside_Equal(_Objects.id.animal.turtle.brown_A.brown_B__Brown_B, _Objects.id.animal.turtle.brown_A.green_B__Brown_B);
    }
    bool Term_Color_Body_Skin (int Id) {
        return Id.Inside_Equal(_Objects.id.animal.turtle.skin.green_B__Brown_B, _Objects.id.animal.turtle.skin.pink__Brown_B);
    }
    bool Term_Color_Body_Grey (int Id) {
        return Id == _Objects.id.animal.turtle.grey.grey__Grey;
    }
    /// <summary>
    /// Groups of ids by shell-bottom colour. Only ids ending in "__Brown_B" are listed here, and
    /// the grey id has its own check.
    /// </summary>
    bool Term_Color_Shell_Bottom_Brown_B (int Id) {
        return Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B
            || Id == _Objects.id.animal.turtle.green_A.green_B__Brown_B
            || Id == _Objects.id.animal.turtle.brown_A.brown_B__Brown_B
            || Id == _Objects.id.animal.turtle.brown_A.green_B__Brown_B
            || Id == _Objects.id.animal.turtle.skin.green_B__Brown_B
            || Id == _Objects.id.animal.turtle.skin.red__Brown_B
            || Id == _Objects.id.animal.turtle.skin.orange__Brown_B
            || Id == _Objects.id.animal.turtle.skin.yellow__Brown_B
            || Id == _Objects.id.animal.turtle.skin.blue__Brown_B
            || Id == _Objects.id.animal.turtle.skin.purple__Brown_B
            || Id == _Objects.id.animal.turtle.skin.pink__Brown_B;
    }
    bool Term_Color_Shell_Bottom_Brown_A (int Id) {
        return Id == _Objects.id.animal.turtle.green_A.brown_A__Brown_A
            || Id == _Objects.id.animal.turtle.brown_A.brown_A__Brown_A;
    }
    bool Term_Color_Shell_Bottom_Grey (int Id) {
        return Id == _Objects.id.animal.turtle.grey.grey__Grey;
    }
    /// <summary>
    /// Each shell-top group lists the ids whose top colour it sets. The first matching group in
    /// Init_Sprite wins.
    /// </summary>
    bool Term_Color_Shell_Top_Brown_B (int Id) {
        return Id == _Objects.id.animal.turtle.green_A.brown_B__Brown_B
            || Id == _Objects.id.animal.turtle.brown_A.brown_B__Brown_B;
    }
    bool Term_Color_Shell_Top_Brown_A (int Id) {
        return Id == _Objects.id.animal.turtle.green_A.brown_A__Brown_A
            || Id == _Objects.id.animal.turtle.brown_A.brown_A__Brown_A;
    }
    bool Term_Color_Shell_Top_Green_B (int Id) {
        return Id == _Objects.id.animal.turtle.green_A.green_B__Brown_B
            || Id == _Objects.id.animal.turtle.brown_A.green_B__Brown_B
            || Id == _Objects.id.animal.turtle.skin.green_B__Brown_B;
    }
    bool Term_Color_Shell_Top_Red (int Id) {
        return Id == _Objects.id.animal.turtle.skin.red__Brown_B;
    }
    bool Term_Color_Shell_Top_Orange (int Id) {
        return Id == _Objects.id.animal.turtle.skin.orange__Brown_B;
    }
    bool Term_Color_Shell_Top_Yellow (int Id) {
        return Id == _Objects.id.animal.turtle.skin.yellow__Brown_B;
    }
    bool Term_Color_Shell_Top_Blue (int Id) {
        return Id == _Objects.id.animal.turtle.skin.blue__Brown_B;
    }
    bool Term_Color_Shell_Top_Purple (int Id) {
        return Id == _Objects.id.animal.turtle.skin.purple__Brown_B;
    }
    bool Term_Color_Shell_Top_Pink (int Id) {
        return Id == _Objects.id.animal.turtle.skin.pink__Brown_B;
    }
    bool Term_Color_Shell_Top_Grey (int Id) {
        return Id == _Objects.id.animal.turtle.grey.grey__Grey;
    }



    /// <summary>
    /// Holds the runtime state ids and per-state flags alongside read-only tuning values. Only the
    /// ids, the flags and a few counters change at runtime.
    /// </summary>
    public class States {
        public States.Id id = new States.Id();
        public States.Body body = new States.Body();

        public States.Grounded grounded = new States.Grounded();
        public States.Idle idle = new States.Idle();
        public States.Perk perk = new States.Perk();
        public States.Observe observe = new States.Observe();
        public States.Walk walk = new States.Walk();
        public States.Shrink shrink = new States.Shrink();
        public States.Probe probe = new States.Probe();
        public States.Shell shell = new States.Shell();
        public States.Spin spin = new States.Spin();
        public States.Tumble tumble = new States.Tumble();
        public States.Flounder flounder = new States.Flounder();
        public States.Turn_Over turn_Over = new States.Turn_Over();
        public States.Swim swim = new States.Swim();
        public States._Throw _throw = new States._Throw();

        /// <summary>
        /// All of these stay at 0 until Init_State assigns them, so State_Update cannot tell the
        /// states apart before Init has run.
        /// </summary>
        public class Id {
            public int
                idle, // basic
                perk,
                observe,
                walk,
                shrink, // ground walk
                stretch,
                probe,
                shell,
                spin,
                tumble,
                flounder, // ground
                turn_Over,
                swim, // liquid state floor
                dive,
                air, // float
                grounded; // bottom
        }
        /// <summary>
        /// positive false means the turtle is drawn and treated as upside down. grounded tells a
        /// shell whether it has landed, which lets its timer run.
        /// </summary>
        public class Body {
            public bool positive, grounded;
        }

        public class Grounded {
            public readonly float
                time = 0.5f;
        }
        public class Idle {
            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 1f,
                    max = 5f;
            }
        }
        public class Perk {
            public int state;

            public readonly States states = new States();
            public class States {
                public int
                    start,
                    end;
            }

            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 0.5f,
                    max = 5f;
            }
        }
        public class Observe {
            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 0.5f,
                    max = 5f;
            }
        }
        /// <summary>
        /// is_Wall, number and speed are per-walk values reset by State_Walk. The read-only members
        /// are the ranges those values are drawn from.
        /// </summary>
        public class Walk {
            public bool is_Wall;
            public int number;
            public float speed;

            public readonly Numbers numbers = new Numbers();
            public class Numbers {
                public readonly int
                    min = 2,
                    max = 6;
            }

            public readonly Speeds speeds = new Speeds();
            public class Speeds {
                public readonly float
                    min = 5f,
                    max = 10f,
                    stay_Ratio = 0.5f;
            }

            /// <summary>
            /// The stride has six frames, and frames 1 and 4 are its pauses.
            /// </summary>
            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                public readonly int
                    step = 6;
                public readonly Interval interval = new Interval();
                public class Interval {
                    public readonly float
                        move = 0.15f,
                        stay = 0.3f;
                }
            }
        }
        public class Shrink {
            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                public readonly float
                    interval = 0.1f;
            }
        }
        public class Probe {
            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 1f,
                    max = 5f;
            }
        }
        /// <summary>
        /// Durations are drawn per sub-state: normal 3 to 5 s, panic 5 to 10 s.
        /// </summary>
        public class Shell {
            public int state;

            public readonly States states = new States();
            public class States {
                public int
                    normal,
                    panic;
            }

            public readonly Times times = new Times();
            public class Times {
                public readonly Normal normal = new Normal();
                public readonly Panic panic = new Panic();
                public class Normal {
                    public readonly float
                        min = 3f,
                        max = 5f;
                }
                public class Panic {
                    public readonly float
                        min = 5f,
                        max = 10f;
                }
            }
        }
        public class Spin {
            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                public readonly int
                    step = 2;
                public readonly float
                    interval = 0.075f;
            }
        }
        public class Tumble {
            public readonly Speeds speeds = new Speeds();
            public class Speeds {
                public readonly X x = new X();
                public readonly Y y = new Y();
                public class X {
                    public readonly float
                        ratio = 0.5f;
                }
                public class Y {
                    public readonly float
                        min = 30f,
                        max = 60f;
                }
            }
            
            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 1f,
                    max = 3f;
            }

            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                public readonly int
                    step = 4;
                public readonly float
                    interval = 0.1f;
                /// <summary>
                /// This is filled once from _steps by Init_State_Tumble and indexed by sprite frame
                /// minus one.
                /// </summary>
                public Steps[] steps = new Steps[4];
                public class Steps {
                    public float
                        position_X,
                        position_Y,
                        angle;
                }

                /// <summary>
                /// This template is used only during Init_State_Tumble, which then sets it to null.
                /// </summary>
                public _Steps _steps = new _Steps();
                public class _Steps {
                    public __1 _1 = new __1(); // start - left, up
                    public __2 _2 = new __2(); // left, bottom
                    public __3 _3 = new __3(); // right, bottom
                    public __4 _4 = new __4(); // right, up
                    public class __1 {
                        public readonly float
                            position_X = -0.5f,
                            position_Y = 0.65f * 10f,
                            angle = 90f;
                    }
                    public class __2 {
                        public readonly float
                            position_X,
                            position_Y = 0.7f * 10f,
                            angle;
                    }
                    public class __3 {
                        public readonly float
                            position_X = 0.5f,
                            position_Y = 0.65f * 10f,
                            angle = 270f;
                    }
                    public class __4 {
                        public readonly float
                            position_X,
                            position_Y = 0.6f * 10f,
                            angle = 180f;
                    }
                }
            }
        }
        /// <summary>
        /// number is the kick count for one flounder. The sprite position value is the raised pivot
        /// height used during flounder.
        /// </summary>
        public class Flounder {
            public int number;

            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 0.5f,
                    max = 3f;
            }
            public readonly Numbers numbers = new Numbers();
            public class Numbers {
                public readonly int
                    min = 2,
                    max = 3;
            }
            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                public readonly int
                    position = 6;
                public readonly float
                    interval = 0.1f;
            }
        }
        public class Turn_Over {
            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    ready = 1f,
                    grounded = 0.5f;
            }

            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                public readonly float
                    interval = 0.1f;
            }
        }
        /// <summary>
        /// The X and Y speed caps, the ratios and in_Water_Rate are fixed. The target and
        /// accelerate values are recomputed on each swim or dive entry.
        /// </summary>
        public class Swim {
            public readonly Speed speed = new Speed();
            public class Speed {
                public readonly float
                    x = 30f,
                    x_Swim_Min_Ratio = 0.5f,
                    y = 20f,
                    y_Ratio_By_Margin = 2f,
                    in_Water_Rate = 0.25f;

                public readonly Target target = new Target();
                public class Target {
                    public float
                        x,
                        y;
                }
                public readonly Accelerate accelerate = new Accelerate();
                public class Accelerate {
                    public float
                        x,
                        y;
                }
            }
            public readonly Times times = new Times();
            public class Times {
                public readonly float
                    min = 2f,
                    max = 8f;
            }
            public readonly Sprite sprite = new Sprite();
            public class Sprite {
                /// <summary>
                /// number, timer and time drive the stroke bursts and rests in
                /// State_Swim_Sprite_Run, separately from the turtle's main timer.
                /// </summary>
                public int
                    number;
                public float
                    timer, time;
                /// <summary>
                /// This is the frame count for the swim loop. Frames 1 and 6 are the held stroke
                /// frames.
                /// </summary>
                public int
                    step = 10;
                
                public readonly Interval interval = new Interval();
                public class Interval {
                    public readonly float
                        action = 0.15f,
                        stay = 0.75f;
                }
                public readonly Numbers numbers = new Numbers();
                public class Numbers {
                    public readonly int
                        min = 1,
                        max = 5;
                }
                public readonly Times times = new Times();
                public class Times {
                    public readonly float
                        min = 2f,
                        max = 5f;
                }
            }
            public readonly Effect effect = new Effect();
            public class Effect {
                public bool is_Active; // start off after dive interval
                /// <summary>
                /// This is the offset from the physics body where dive bubbles spawn.
                /// </summary>
                public readonly Vector2 position = new Vector2(13.5f, 3f);
                public readonly Interval interval = new Interval();
                public class Interval {
                    public readonly float
                        min = 2f,
                        max = 3f;
                }
            }
        }
        public class _Throw {
            /// <summary>
            /// This is the factor applied to X speed when the turtle is thrown.
            /// </summary>
            public readonly float
                speed_Down_Rate = 0.25f;
        }
    }
    /// <summary>
    /// step, step_Min, step_Max, timer and time are the animation loop state set through
    /// _Sprite_Set. Walk, swim and flounder also assign step and time directly.
    /// </summary>
    public class Sprite {
        public int
            step, step_Min, step_Max;
        public float
            timer, time;

        public readonly Position position = new Position();
        public class Position {
            /// <summary>
            /// standard is the pivot Y that State_Body_Refresh and Init_Sprite restore.
            /// </summary>
            public readonly int
                standard = 5,
                carry = 5;
        }
    }
    public class _Effect {
        public float
            timer, time;
    }
    public class _Physics {
        public readonly Size size = new Size();
        public class Size {
            public readonly float
                width = 12f,
                height = 10f;
        }

        public readonly Speed speed = new Speed();
        public class Speed {
            /// <summary>
            /// heading and fall have no initializer and so are 0f. friction is scaled by the two
            /// ratios in Friction, and gravity and fall_limit feed Gravity_Run.
            /// </summary>
            public readonly float
                heading,
                fall,
                friction = 100f,
                friction_Ratio_By_Reverse = 0.5f,
                friction_Ratio_By_Tumble = 2f,
                fall_limit = -300f,
                gravity = 300f;
        }
    }
}
