/*
 * Fills in a character's per-state appearance table. For each state id taken from state._id, it
 * records which body image to show, how the head, face and hat are posed, and where and how the
 * held item sits. Init is the only public method: it visits every state group in a fixed order,
 * and each private helper writes into chr._states at the id it is given. The writes go mostly
 * through init's posing helpers and MyBehaviour.Set. Many helpers are reused for several ids, so
 * one body of code describes, for example, the standard, carry and throw-charge jump. Init ends
 * with action.Init, so that component's setup runs only after every state configured here.
 */
using UnityEngine;

/// <summary>
/// Keeps no data of its own beyond the four references below; its whole effect is the values it
/// leaves in chr._states.
/// </summary>
public class Character__Init__State__Standard : MyBehaviour
{
    // --- Refer ---
    public Character__Manager chr;
    /// <summary>
    /// Read-only source of the state ids (state._id) and of the handheld depth, pivot, hair and hat
    /// values passed to the helpers.
    /// </summary>
    public Character__State state;

    // --- Use ---
    public Character__Init__State init;
    /// <summary>
    /// Provides the bubble-blowing head poses used by the climb and jump states, and is itself
    /// initialised at the end of Init.
    /// </summary>
    public Character__Init__State__Standard__Action action;

    /// <summary>
    /// Needs chr, state, init and action assigned before it runs, because every line below
    /// dereferences at least one of them.
    /// </summary>
    public void Init()
    {
        // Standard and carry idle share the Idle helper and differ only in the image. Each shy
        // variant rebuilds its base pose under its own shy id and then adds the shy face.
        Idle__Standard(state._id.idle.standard);
        Idle__Standard__Shy();
        Idle__Carry(state._id.idle.carry);
        Idle__Carry__Shy();

        // The standard and carry stun ids go through the same two helpers, so a carried stun is
        // posed exactly like a standard one: frame 0 for Stun_1, frame 1 for Stun_2.
        Stun_1(state._id.stun.standard._1);
        Stun_2(state._id.stun.standard._2);
        Stun_1(state._id.stun.carry._1);
        Stun_2(state._id.stun.carry._2);

        // All five pick ids (handheld up, down, change and object up, down) receive the identical
        // pose from Pick.
        Pick(state._id.pick.handheld.up);
        Pick(state._id.pick.handheld.down);
        Pick(state._id.pick.handheld.change);
        Pick(state._id.pick.objects.up);
        Pick(state._id.pick.objects.down);

        Squat__Standard();
        Squat__Standard__Shy();
        Squat__Action();
        Squat__Fart__Ready();
        Squat__Fart__Action();
        // Ready is configured before the three hands; rock, paper and scissors each pair their
        // state id with the image of the same name.
        Squat__Rock_Paper_Scissors__Ready();
        Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.rock, _Image.state.squat.rock_Paper_Scissors.rock);
        Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.paper, _Image.state.squat.rock_Paper_Scissors.paper);
        Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.scissors, _Image.state.squat.rock_Paper_Scissors.scissors);
        Squat__Give__Ready();
        Squat__Give__Action();
        Squat__Sneeze__Ready();
        // The sneeze action and every sneeze end direction use the same helper, differing only in
        // the id and image passed.
        Squat__Sneeze__End(state._id.squat.sneeze.action, _Image.state.squat.sneeze.action);
        Squat__Sneeze__End(state._id.squat.sneeze.end.standard, _Image.state.squat.sneeze.end.middle);
        Squat__Sneeze__End(state._id.squat.sneeze.end.middle, _Image.state.squat.sneeze.end.middle);
        Squat__Sneeze__End(state._id.squat.sneeze.end.left, _Image.state.squat.sneeze.end.left);
        Squat__Sneeze__End(state._id.squat.sneeze.end.right, _Image.state.squat.sneeze.end.right);
        Squat__Sneeze__End(state._id.squat.sneeze.end.up, _Image.state.squat.sneeze.end.up);
        Squat__Sneeze__End(state._id.squat.sneeze.end.down, _Image.state.squat.sneeze.end.down);

        // Standard and carry look-up mirror the idle pair above, each with a shy variant built on
        // its base.
        Look_Up__Standard(state._id.look_Up.standard);
        Look_Up__Standard__Shy();
        Look_Up__Carry(state._id.look_Up.carry);
        Look_Up__Carry__Shy();
        Look_Up__Throw_Charge();

        Down();

        // Run, carry run and throw-charge run all use Run__Standard with frame [0] of their own
        // image array; the bubble action and end both start from the first bubble frame.
        Run__Standard(state._id.run.standard, _Image.state.run.standard[0]);
        Run__Standard(state._id.run.carry, _Image.state.run.carry[0]);
        Run__Standard(state._id.run.throw_Charge, _Image.state.run.throw_Charge[0]);
        Run__Blow_Bubble(state._id.run.blow_Bubble.action, _Image.state.run.blow_Bubble[0]);
        Run__Blow_Bubble(state._id.run.blow_Bubble.end, _Image.state.run.blow_Bubble[0]);

        // Standard and slash dash both go through Dash, which always shows the standard dash
        // image, so the two ids are posed alike.
        Dash(state._id.dash.standard);
        Dash__Carry();
        Dash(state._id.dash.slash);
        Dash__Gun_Shoot(state._id.dash.gun_Shoot.shoot, _Image.state.dash.gun_Shoot.shoot[0]);
        Dash__Gun_Shoot(state._id.dash.gun_Shoot.end, _Image.state.dash.gun_Shoot.end[0]);

        Brake__Standard();
        Brake__Carry();
        Brake__Slash();
        Brake__Gun_Shoot();

        Slide();

        // The three stair-up ids (idle, walk, run) all show back-walk frame 0; stair-down idle
        // shows front-walk frame 2 while walk and run show frame 0.
        Stair__Up(state._id.stair.up.idle, _Image.state.walk.back[0]);
        Stair__Up(state._id.stair.up.walk, _Image.state.walk.back[0]);
        Stair__Up(state._id.stair.up.run, _Image.state.walk.back[0]);
        Stair__Down(state._id.stair.down.idle, _Image.state.walk.front[2]);
        Stair__Down(state._id.stair.down.walk, _Image.state.walk.front[0]);
        Stair__Down(state._id.stair.down.run, _Image.state.walk.front[0]);

        // Climb idle, normal move and fast move share Climb__Standard and therefore the same first
        // climb-move frame.
        Climb__Standard(state._id.climb.idle);
        Climb__Standard(state._id.climb.move.standard);
        Climb__Standard(state._id.climb.move.fast);
        Climb__Action();
        Climb__Blow_Bubble__Ready();
        Climb__Blow_Bubble__Idle__Action(state._id.climb.blow_Bubble.idle.action);
        Climb__Blow_Bubble__Idle__Action(state._id.climb.blow_Bubble.idle.end);
        Climb__Blow_Bubble__Move__Action(state._id.climb.blow_Bubble.move.action);
        Climb__Blow_Bubble__Move__Action(state._id.climb.blow_Bubble.move.end);
        Climb__Slash(state._id.climb.slash.action, _Image.state.climb.slash.action);
        Climb__Slash(state._id.climb.slash.end, _Image.state.climb.slash.end);
        Climb__Gun_Shoot(state._id.climb.gun_Shoot.shoot, _Image.state.climb.gun_Shoot.shoot);
        Climb__Gun_Shoot(state._id.climb.gun_Shoot.end, _Image.state.climb.gun_Shoot.end);

        Jump__Standard(state._id.jump.standard, _Image.state.jump.standard);
        Jump__Standard(state._id.jump.carry, _Image.state.jump.carry);
        Jump__Standard(state._id.jump.throw_Charge, _Image.state.jump.throw_Charge);
        Jump__Action();
        Jump__Blow_Bubble(state._id.jump.blow_Bubble.action);
        Jump__Blow_Bubble(state._id.jump.blow_Bubble.end);
        Jump__Slash(state._id.jump.slash.action, _Image.state.jump.slash.action);
        Jump__Slash(state._id.jump.slash.end, _Image.state.jump.slash.end);
        Jump__Gun_Shoot(state._id.jump.gun_Shoot.shoot, _Image.state.jump.gun_Shoot.shoot);
        Jump__Gun_Shoot(state._id.jump.gun_Shoot.end, _Image.state.jump.gun_Shoot.end);

        // Standard fly takes frame [0] of its array, while carry and throw-charge fly pass a
        // single standard image from their own groups.
        Fly__Standard(state._id.fly.standard, _Image.state.fly.standard[0]);
        Fly__Standard(state._id.fly.carry, _Image.state.fly.carry.standard);
        Fly__Standard(state._id.fly.throw_Charge, _Image.state.fly.throw_Charge.standard);
        Fly__Slash(state._id.fly.slash.action, _Image.state.fly.slash.action);
        Fly__Slash(state._id.fly.slash.end, _Image.state.fly.slash.end);
        Fly__Gun_Shoot(state._id.fly.gun_Shoot.shoot, _Image.state.fly.gun_Shoot.shoot);
        Fly__Gun_Shoot(state._id.fly.gun_Shoot.end, _Image.state.fly.gun_Shoot.end);

        Press_Down__Ready();
        // Down, spring and end share one pose from Press_Down__Down; only ready is configured
        // separately.
        Press_Down__Down(state._id.press_Down.down);
        Press_Down__Down(state._id.press_Down.spring);
        Press_Down__Down(state._id.press_Down.end);

        Tumble();

        Umberlla_Float(state._id.umberlla_Float);

        // The broom start and standard float ids reuse the standard move pose with the turn image;
        // only the side move and side float ids use the side-facing helpers.
        Broom_Fly__Move__Standard(state._id.broom_Fly.start);
        Broom_Fly__Move__Standard(state._id.broom_Fly.move.standard);
        Broom_Fly__Move__Side(state._id.broom_Fly.move.side);
        Broom_Fly__Move__Standard(state._id.broom_Fly._float.standard);
        Broom_Fly__Float__Side(state._id.broom_Fly._float.side);

        // Runs last, after every standard state above has been filled in.
        action.Init();
    }

    /// <summary>
    /// Base idle pose shared by standard and carry idle: standard head, then idle body. Callers set
    /// the image before calling it.
    /// </summary>
    void Idle(int State)
    {
        init.Head__Standard(State);
        init.Body__Idle(State);
    }
    void Idle__Standard(int State)
    {
        init.Image(State, _Image.state.idle.standard.standard);
        Idle(State);
    }
    void Idle__Standard__Shy()
    {
        // Builds the full standard idle under the shy id first, so Face__Shy is applied after the
        // base head pose for that id.
        Idle__Standard(state._id.idle.shy);
        init.Face__Shy(state._id.idle.shy);
    }
    void Idle__Carry(int State)
    {
        init.Image(State, _Image.state.idle.carry.standard);
        Idle(State);
    }
    void Idle__Carry__Shy()
    {
        Idle__Carry(state._id.idle.carry_Shy);
        init.Face__Shy(state._id.idle.carry_Shy);
    }

    void Pick(int State)
    {
        // Side-facing head and a hat pose, with the held item at middle-middle depth in its pick
        // state.
        init.Image(State, _Image.state.pick);
        init.Head__Side(State, 0);
        init.Hat__Trilinear__Side__Down__Full(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Middle);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.pick);
    }

    void Stun_1(int State)
    {
        // Dazed face (tumble eyes, horizontal beard and mouth) with stun frame 0 and handheld stun
        // state 1; Stun_2 below differs only in using frame 1 and handheld stun state 2.
        init.Image(State, _Image.state.stun[0]);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.tumble);
        MyBehaviour.Set(ref chr._states[State].face.state.beard, _Dressing._face.beard.state.horizontal);
        MyBehaviour.Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.stun._1);
    }
    void Stun_2(int State)
    {
        init.Image(State, _Image.state.stun[1]);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.tumble);
        MyBehaviour.Set(ref chr._states[State].face.state.beard, _Dressing._face.beard.state.horizontal);
        MyBehaviour.Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.stun._2);
    }

    // --- Squat ---

    void Squat(int State)
    {
        // Shared by the standard and shy squat: a lowered standard head and the squat handheld
        // state. The image is set by the caller.
        init.Head__Standard__Down(State);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.squat);
    }
    void Squat__Standard()
    {
        init.Image(state._id.squat.standard, _Image.state.squat.standard);
        Squat(state._id.squat.standard);
    }
    void Squat__Standard__Shy()
    {
        init.Image(state._id.squat.shy, _Image.state.squat.standard);
        Squat(state._id.squat.shy);
        init.Face__Shy(state._id.squat.shy);
    }
    void Squat__Action()
    {
        // Unlike the other squats, this uses an upright standard head, the first action frame and
        // the large action handheld state.
        init.Image(state._id.squat.action, _Image.state.squat.action[0]);
        init.Head__Standard(state._id.squat.action);
        MyBehaviour.Set(ref chr._states[state._id.squat.action].handheld.state, _Dressing._handheld.states.action.large);
    }

    void Squat__Fart__Ready()
    {
        // Fart ready and action share the lowered head, standard hat, piss mouth and squat
        // handheld state; only ready also sets the eyes.
        init.Image(state._id.squat.fart.ready, _Image.state.squat.fart.ready);
        init.Head__Standard__Down(state._id.squat.fart.ready);
        init.Hat__Trilinear__Standard(state._id.squat.fart.ready);
        MyBehaviour.Set(ref chr._states[state._id.squat.fart.ready].face.state.eyes, _Dressing._face.eyes.state.defecate);
        MyBehaviour.Set(ref chr._states[state._id.squat.fart.ready].face.state.mouth, _Dressing._face.mouth.state.piss);
        MyBehaviour.Set(ref chr._states[state._id.squat.fart.ready].handheld.state, _Dressing._handheld.states.squat);
    }
    void Squat__Fart__Action()
    {
        init.Image(state._id.squat.fart.action, _Image.state.squat.fart.action);
        init.Head__Standard__Down(state._id.squat.fart.action);
        init.Hat__Trilinear__Standard(state._id.squat.fart.action);
        MyBehaviour.Set(ref chr._states[state._id.squat.fart.action].face.state.mouth, _Dressing._face.mouth.state.piss);
        MyBehaviour.Set(ref chr._states[state._id.squat.fart.action].handheld.state, _Dressing._handheld.states.squat);
    }

    // --- Squat : Rock Papper Scissors ---

    void Squat__Rock_Paper_Scissors(int State, int Image)
    {
        // The hand is hidden rather than posed: the handheld enable flag is passed to
        // MyBehaviour.False by reference for this id.
        init.Image(State, Image);
        init.Head__Standard(State);
        MyBehaviour.False(ref chr._states[State].handheld.enable);
    }
    void Squat__Rock_Paper_Scissors__Ready()
    {
        // Every ready image is applied to the single ready._static id, one call per array element.
        // Whether those Image calls add frames or replace one another depends on init.Image, and
        // an empty array means this method writes nothing for that id.
        for (int a = 0; a < _Image.state.squat.rock_Paper_Scissors.ready.Length; a++)
        {
            Squat__Rock_Paper_Scissors(state._id.squat.rock_Paper_Scissors.ready._static, _Image.state.squat.rock_Paper_Scissors.ready[a]);
        }
    }

    // --- Squat : Give ---

    void Squat__Give__Ready()
    {
        // Side-facing head with the kneel-give ready handheld state; the pivot is left as it is.
        init.Image(state._id.squat.kneel_Give.ready, _Image.state.squat.kneel_Give.ready);
        init.Head__Side(state._id.squat.kneel_Give.ready, 0);
        MyBehaviour.Set(ref chr._states[state._id.squat.kneel_Give.ready].handheld.state, _Dressing._handheld.states.give.squat_Kneel_Ready);
    }
    void Squat__Give__Action()
    {
        init.Image(state._id.squat.kneel_Give.action, _Image.state.squat.kneel_Give.action[0]);
        init.Head__Side(state._id.squat.kneel_Give.action, 0);
        // The action differs from ready by pinning the held item to the right arm and using the
        // small action state.
        MyBehaviour.Set(ref chr._states[state._id.squat.kneel_Give.action].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[state._id.squat.kneel_Give.action].handheld.state, _Dressing._handheld.states.action.small);
    }

    // --- Squat : Sneeze ---

    void Squat__Sneeze__Ready()
    {
        init.Image(state._id.squat.sneeze.ready, _Image.state.squat.sneeze.ready);
        // Head__Standard__Long receives 0 for both trailing arguments here, whereas Slide passes
        // dedicated slide hair and hat values.
        init.Head__Standard__Long(state._id.squat.sneeze.ready, 0, 0);
        MyBehaviour.Set(ref chr._states[state._id.squat.sneeze.ready].face.state.eyes, _Dressing._face.eyes.state.sneeze);
        MyBehaviour.Set(ref chr._states[state._id.squat.sneeze.ready].face.state.beard, _Dressing._face.beard.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.squat.sneeze.ready].face.state.mouth, _Dressing._face.mouth.state.sneeze);
        MyBehaviour.Set(ref chr._states[state._id.squat.sneeze.ready].handheld.depth, state._handheld.depth.front);
        MyBehaviour.Set(ref chr._states[state._id.squat.sneeze.ready].handheld.state, _Dressing._handheld.states.squat);
    }
    void Squat__Sneeze__End(int State, int Image_State)
    {
        // Defecate eyes, front depth and the tissue sneeze handheld state are the same for the
        // action and all six end directions; only the id and image change.
        init.Image(State, Image_State);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.tissue.sneeze.standard.action);
    }

    // --- Look Up ---

    void Look_Up__Standard(int State)
    {
        // Uses the idle image and idle body with an upward head; the carry version below skips
        // Body__Idle.
        init.Image(State, _Image.state.idle.standard.standard);
        init.Head__Standard__Up(State);
        init.Body__Idle(State);
    }
    void Look_Up__Standard__Shy()
    {
        Look_Up__Standard(state._id.look_Up.shy);
        init.Face__Shy(state._id.look_Up.shy);
    }
    void Look_Up__Carry(int State)
    {
        // Sets only the image and the upward head, leaving the body and handheld fields for this
        // id untouched.
        init.Image(State, _Image.state.idle.carry.standard);
        init.Head__Standard__Up(State);
    }
    void Look_Up__Carry__Shy()
    {
        Look_Up__Carry(state._id.look_Up.carry_Shy);
        init.Face__Shy(state._id.look_Up.carry_Shy);
    }
    void Look_Up__Throw_Charge()
    {
        // Shows the throw-charge image with the head raised; no handheld field is written.
        init.Image(state._id.look_Up.throw_Charge, _Image.state._throw.charge);
        init.Head__Standard__Up(state._id.look_Up.throw_Charge);
    }

    // --- Down ---

    void Down()
    {
        // Dazed face like the stun states, with the hat lowered and the down handheld state.
        init.Image(state._id.down, _Image.state.down);
        init.Head__Standard(state._id.down);
        init.Hat__Trilinear__Standard__Down(state._id.down);
        MyBehaviour.Set(ref chr._states[state._id.down].face.state.eyes, _Dressing._face.eyes.state.tumble);
        MyBehaviour.Set(ref chr._states[state._id.down].face.state.beard, _Dressing._face.beard.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.down].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.down].handheld.state, _Dressing._handheld.states.down);
    }

    // --- Run ---

    void Run__Standard(int State, int Image_State)
    {
        // Only the head and middle-back depth are set; the handheld state and pivot stay as they
        // were for these ids.
        init.Image(State, Image_State);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
    }
    void Run__Blow_Bubble(int State, int Image_State)
    {
        // Sleep eyes, no mouth, and a side head, with the small action item held at back depth.
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.sleep);
        MyBehaviour.Set(ref chr._states[State].face.state.mouth, _Dressing._face.mouth.state._null);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.back);
    }

    // --- Dash ---

    void Dash(int State)
    {
        // Ignores any per-id image choice and always shows the first standard dash frame, pinning
        // the item to the right arm.
        init.Image(State, _Image.state.dash.standard[0]);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.dash);
    }
    void Dash__Carry()
    {
        // Carry dash sets only the image and side head; no handheld field is written.
        init.Image(state._id.dash.carry, _Image.state.dash.carry[0]);
        init.Head__Side(state._id.dash.carry, 0);
    }
    void Dash__Gun_Shoot(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.gun_Shoot);
    }

    // --- Brake ---

    void Brake__Standard()
    {
        // The standard brake is the only brake that also sets handheld depth, placing the item at
        // the front.
        init.Image(state._id.brake.standard, _Image.state.brake.standard);
        init.Head__Standard(state._id.brake.standard);
        MyBehaviour.Set(ref chr._states[state._id.brake.standard].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[state._id.brake.standard].handheld.state, _Dressing._handheld.states.brake);
        MyBehaviour.Set(ref chr._states[state._id.brake.standard].handheld.depth, state._handheld.depth.front);
    }
    void Brake__Carry()
    {
        init.Image(state._id.brake.carry, _Image.state.brake.carry);
        init.Head__Standard(state._id.brake.carry);
    }
    void Brake__Slash()
    {
        init.Image(state._id.brake.slash, _Image.state.brake.slash);
        init.Head__Side(state._id.brake.slash, 0);
        MyBehaviour.Set(ref chr._states[state._id.brake.slash].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[state._id.brake.slash].handheld.state, _Dressing._handheld.states.slash.brake);
    }
    void Brake__Gun_Shoot()
    {
        init.Image(state._id.brake.gun_Shoot, _Image.state.brake.gun_Shoot.shoot);
        init.Head__Standard(state._id.brake.gun_Shoot);
        // Gun-shoot brake is the only brake that pins the held item to the left arm instead of the
        // right.
        MyBehaviour.Set(ref chr._states[state._id.brake.gun_Shoot].handheld.pivot, state._handheld.pivot.arm_Left);
        MyBehaviour.Set(ref chr._states[state._id.brake.gun_Shoot].handheld.state, _Dressing._handheld.states.gun_Shoot);
    }

    // --- Slide ---

    void Slide()
    {
        init.Image(state._id.slide, _Image.state.slide.standard);
        // The slide-specific hair and hat values go to the long head helper, and the beard and
        // mouth turn horizontal.
        init.Head__Standard__Long(state._id.slide, state._hair.standard_Slide, state._hat.standard_Slide);
        MyBehaviour.Set(ref chr._states[state._id.slide].face.state.beard, _Dressing._face.beard.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.slide].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.slide].handheld.state, _Dressing._handheld.states.slide);
    }

    // --- Stair ---

    void Stair__Up(int State, int Image_State)
    {
        // Back-facing raised head, with the item on the right arm in the back-walk state;
        // Climb__Standard writes the same handheld fields.
        init.Image(State, Image_State);
        init.Head__Back__Up(State);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.walk.back);
    }
    void Stair__Down(int State, int Image_State)
    {
        // Front-facing head, with the item in the front-walk state at front depth; no pivot is
        // set.
        init.Image(State, Image_State);
        init.Head__Front(State);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.walk.front);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
    }

    // --- Climb ---

    void Climb__Standard(int State)
    {
        // The image is always climb-move frame 0 whichever climb id is passed.
        init.Image(State, _Image.state.climb.move[0]);
        init.Head__Back__Up(State);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.walk.back);
    }
    void Climb__Action()
    {
        init.Image(state._id.climb.action, _Image.state.climb.action[0]);
        init.Head__Side(state._id.climb.action, 0);
        MyBehaviour.Set(ref chr._states[state._id.climb.action].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[state._id.climb.action].handheld.state, _Dressing._handheld.states.action.large);
    }

    void Climb__Blow_Bubble__Ready()
    {
        // The head comes from action's ready helper rather than init; the item is at back depth on
        // the right arm in the small action state.
        init.Image(state._id.climb.blow_Bubble.ready, _Image.state.climb.blow_Bubble.ready);
        action.Blow_Bubble__Ready__Head(state._id.climb.blow_Bubble.ready);
        MyBehaviour.Set(ref chr._states[state._id.climb.blow_Bubble.ready].handheld.depth, state._handheld.depth.back);
        MyBehaviour.Set(ref chr._states[state._id.climb.blow_Bubble.ready].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[state._id.climb.blow_Bubble.ready].handheld.state, _Dressing._handheld.states.action.small);
    }
    void Climb__Blow_Bubble__Idle__Action(int State)
    {
        // Identical in effect to the move version below: both show the first bubble-move frame and
        // use the same action head and handheld settings.
        init.Image(State, _Image.state.climb.blow_Bubble.move[0]);
        action.Blow_Bubble__Action__Head(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.back);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
    }
    void Climb__Blow_Bubble__Move__Action(int State)
    {
        init.Image(State, _Image.state.climb.blow_Bubble.move[0]);
        action.Blow_Bubble__Action__Head(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.back);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
    }
    void Climb__Slash(int State, int Image_State)
    {
        // Side head with the item on the right arm in the downward slash state, shared by the
        // slash action and end ids.
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slash.down.action);
    }
    void Climb__Gun_Shoot(int State, int Image_State)
    {
        // Same as the climb slash except that the handheld state is gun_Shoot.
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.gun_Shoot);
    }

    // --- Jump ---

    void Jump__Standard(int State, int Image_State)
    {
        // Middle-back depth and the jump handheld state, with the caller's image; shared by the
        // standard, carry and throw-charge jump.
        init.Image(State, Image_State);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.jump);
    }
    void Jump__Action()
    {
        init.Image(state._id.jump.action, _Image.state.jump.action[0]);
        init.Head__Standard(state._id.jump.action);
        MyBehaviour.Set(ref chr._states[state._id.jump.action].handheld.state, _Dressing._handheld.states.action.large);
    }
    void Jump__Blow_Bubble(int State)
    {
        // Both bubble ids show the same single jump bubble image; only depth and pivot are left
        // unset.
        init.Image(State, _Image.state.jump.blow_Bubble);
        action.Blow_Bubble__Action__Head(State);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.action.small);
    }
    void Jump__Slash(int State, int Image_State)
    {
        // Jump slash and gun shoot below differ only in the handheld state they set.
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slash.down.action);
    }
    void Jump__Gun_Shoot(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.gun_Shoot);
    }

    // --- Fly ---

    void Fly__Standard(int State, int Image_State)
    {
        // Fly, fly slash and fly gun shoot all keep a standard head at middle-back depth and
        // differ only in the handheld state.
        init.Image(State, Image_State);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.fly);
    }
    void Fly__Slash(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.slash.down.action);
    }
    void Fly__Gun_Shoot(int State, int Image_State)
    {
        init.Image(State, Image_State);
        init.Head__Standard(State);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.middle_Back);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.gun_Shoot);
    }

    // --- Press_Down ---

    void Press_Down__Ready()
    {
        init.Image(state._id.press_Down.ready, _Image.state.press_Down.ready);
        // Long front head with a vertical beard and mouth, and the item at front depth in the
        // press-down ready state.
        init.Head__Front__Long(state._id.press_Down.ready);
        MyBehaviour.Set(ref chr._states[state._id.press_Down.ready].face.state.beard, _Dressing._face.beard.state.vertical);
        MyBehaviour.Set(ref chr._states[state._id.press_Down.ready].face.state.mouth, _Dressing._face.mouth.state.vertical);
        MyBehaviour.Set(ref chr._states[state._id.press_Down.ready].handheld.depth, state._handheld.depth.front);
        MyBehaviour.Set(ref chr._states[state._id.press_Down.ready].handheld.state, _Dressing._handheld.states.press_Down.ready);
    }
    void Press_Down__Down(int State)
    {
        // All three ids show the one press-down image with defecate eyes; the handheld state is
        // press_Down.down for each of them.
        init.Image(State, _Image.state.press_Down.down);
        init.Head__Front(State);
        MyBehaviour.Set(ref chr._states[State].face.state.eyes, _Dressing._face.eyes.state.defecate);
        MyBehaviour.Set(ref chr._states[State].handheld.depth, state._handheld.depth.front);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.press_Down.down);
    }

    // --- Tumble ---

    void Tumble()
    {
        // Same dazed face and lowered hat as Down, plus middle-middle depth and the tumble
        // handheld state.
        init.Image(state._id.tumble, _Image.state.tumble);
        init.Head__Standard(state._id.tumble);
        init.Hat__Trilinear__Standard__Down(state._id.tumble);
        MyBehaviour.Set(ref chr._states[state._id.tumble].face.state.eyes, _Dressing._face.eyes.state.tumble);
        MyBehaviour.Set(ref chr._states[state._id.tumble].face.state.beard, _Dressing._face.beard.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.tumble].face.state.mouth, _Dressing._face.mouth.state.horizontal);
        MyBehaviour.Set(ref chr._states[state._id.tumble].handheld.depth, state._handheld.depth.middle_Middle);
        MyBehaviour.Set(ref chr._states[state._id.tumble].handheld.state, _Dressing._handheld.states.tumble);
    }

    // --- Umberlla ---

    void Umberlla_Float(int State)
    {
        // Idle-style standard head and body, with the umbrella air-float handheld state.
        init.Image(State, _Image.state.umberlla_Float);
        init.Head__Standard(State);
        init.Body__Idle(State);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.umberlla.air_Float);
    }

    // --- Broom ---

    void Broom_Fly__Float__Side(int State)
    {
        // Side head, right-arm pivot and the broom float state; the move version below differs
        // only in the image and the move state.
        init.Image(State, _Image.state.broom_Fly._float);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.broom.fly._float);
    }
    void Broom_Fly__Move__Side(int State)
    {
        init.Image(State, _Image.state.broom_Fly.move);
        init.Head__Side(State, 0);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.broom.fly.move);
    }
    void Broom_Fly__Move__Standard(int State)
    {
        // Standard head with a half hat pose, the turn image and the broom turn state, shared by
        // the start, standard move and standard float ids.
        init.Image(State, _Image.state.broom_Fly.turn);
        init.Head__Standard(State);
        init.Hat__Trilinear__Standard__Half(State);
        MyBehaviour.Set(ref chr._states[State].handheld.pivot, state._handheld.pivot.arm_Right);
        MyBehaviour.Set(ref chr._states[State].handheld.state, _Dressing._handheld.states.broom.fly.turn);
    }
}
