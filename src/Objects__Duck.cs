/*
 * Drives one duck object frame by frame as a state machine over idle, walk, swim, water and fly
 * states, with physics, position, direction and the current state id kept on the shared
 * Objects__Main instance om. Init must run first: it copies mag from om, numbers the states,
 * builds the physics body and enters idle. After that, _Update either runs the full per-frame
 * chain (state behaviour, physics, state transitions, quack timer) or, while carried, only the
 * flapping animation. Transitions from contact and liquid checks all happen in
 * Physics_State_Renew, after the physics step for that frame.
 */
using UnityEngine;

public class Objects__Duck : MyBehaviour
{
    /// <summary>
    /// Copied from om.mag in Init, so every use of mag.physics, mag.sound or mag.camera needs Init
    /// to have run first.
    /// </summary>
    public Manager mag;
    public Objects__Main om;
    [System.NonSerialized]
    public int step;
    [System.NonSerialized]
    public float timer;
    [System.NonSerialized]
    public float time;
    /// <summary>
    /// Prefix for every sprite name this duck builds: root plus a colour suffix, chosen in Init
    /// from om.script_Id.
    /// </summary>
    string sprite_Name;
    public Display display = new Display();
    public States states = new States();
    public Sprite sprite = new Sprite();
    public Sprite_Names sprite_Names = new Sprite_Names();
    public Size size = new Size();
    public Speeds speeds = new Speeds();
    public __Sound __sound = new __Sound();
    public class Display
    {
        public readonly int offset = 10;
    }
    public class States
    {
        /// <summary>
        /// Filled in by Init_State at runtime, so all five ids are 0 until Init runs.
        /// </summary>
        public Id id = new Id();
        public Idle idle = new Idle();
        public Walk walk = new Walk();
        public Swim swim = new Swim();
        public Water water = new Water();
        public Fly fly = new Fly();
        public _Throw _throw = new _Throw();
        public class Id
        {
            public int idle, walk, swim, water, fly;
        }
        public class Idle
        {
            public Times times = new Times();
            public Sprite sprite = new Sprite();
            public class Times
            {
                public readonly float min = 0.5f;
                public readonly float max = 2;
            }
            public class Sprite
            {
                public readonly int step = 2;
            }
        }
        public class Walk
        {
            public Speeds speeds = new Speeds();
            public Times times = new Times();
            public Sprite sprite = new Sprite();
            public class Speeds
            {
                public readonly float min = 5;
                public readonly float max = 20;
            }
            public class Times
            {
                public readonly float min = 0.5f;
                public readonly float max = 3;
            }
            public class Sprite
            {
                public readonly int step = 6;
                public readonly float interval = 0.1f;
            }
        }
        public class Swim
        {
            public Speeds speeds = new Speeds();
            public Times times = new Times();
            public Sprite sprite = new Sprite();
            public class Speeds
            {
                public X x = new X();
                public Y y = new Y();
                public class X
                {
                    public readonly float min = 0;
                    public readonly float max = 20;
                }
                public class Y
                {
                    public readonly float min = 20;
                    public readonly float max = 40;
                }
            }
            public class Times
            {
                public readonly float min = 1;
                public readonly float max = 3;
            }
            public class Sprite
            {
                public readonly int step = 3;
                public readonly float interval = 0.075f;
            }
        }
        public class Water
        {
            public Speeds speeds = new Speeds();
            public class Speeds
            {
                public readonly float min = 5;
                public readonly float max = 20;
            }
        }
        public class Fly
        {
            /// <summary>
            /// Fly sub-state, compared against the ids from Init_State_Fly. It is numbered
            /// separately from om.state, which stays on states.id.fly for all three sub-states.
            /// </summary>
            public int state;
            public States states = new States();
            public Speeds speeds = new Speeds();
            public Times times = new Times();
            public Sprite sprite = new Sprite();
            public class States
            {
                public int fall, forward, _throw;
            }
            public class Speeds
            {
                public Vertical vertical = new Vertical();
                public Forward forward = new Forward();
                public class Vertical
                {
                    public X x = new X();
                    public class X
                    {
                        public readonly float min = 0;
                        public readonly float max = 20;
                    }
                }
                public class Forward
                {
                    public X x = new X();
                    public Y y = new Y();
                    public class X
                    {
                        public readonly float min = 40;
                        public readonly float max = 60;
                    }
                    public class Y
                    {
                        public readonly float min = 10;
                        public readonly float max = 60;
                    }
                }
            }
            public class Times
            {
                public readonly float min = 1;
                public readonly float max = 10;
            }
            public class Sprite
            {
                public readonly int step = 3;
                public Interval interval = new Interval();
                public class Interval
                {
                    public readonly float _1 = 0.075f;
                    public readonly float _2 = 0.05f;
                }
            }
        }
        public class _Throw
        {
            /// <summary>
            /// Multiplies whatever horizontal speed om.phy already has when thrown, because the
            /// _throw sub-state sets no speed of its own. For example, 40 becomes 10.
            /// </summary>
            public readonly float speed_Down_Rate = 0.25f;
        }
    }
    public class Sprite
    {
        /// <summary>
        /// Frame range and frame timer for the current animation; _Sprite_Set sets step_Min to 1
        /// and step_Max to the state's frame count.
        /// </summary>
        public int step, step_Min, step_Max;
        public float timer, time;
        public Position position = new Position();
        public class Position
        {
            /// <summary>
            /// Pivot Y for standing (7) and for being carried (5), applied through PosSetY.
            /// </summary>
            public readonly int standard = 7;
            public readonly int carry = 5;
        }
    }
    public class Sprite_Names
    {
        public string root = "Objects_Duck";
        public readonly string mallard = "_Mallard";
    }
    public class Size
    {
        public readonly float width = 10;
        public readonly float height = 10;
    }
    public class Speeds
    {
        /// <summary>
        /// fall feeds Speed_Y_Heading each physics step; gravity 50 and the cap fall_limit of -50
        /// feed Gravity_Run.
        /// </summary>
        public readonly float heading = 0;
        public readonly float fall = 0;
        public readonly float fall_limit = -50;
        public readonly float gravity = 50;
    }
    public class __Sound
    {
        /// <summary>
        /// Quack countdown, re-armed by Sound_Reset with a random length of 5 to 20.
        /// </summary>
        public float timer, time;
        public Times times = new Times();
        public class Times
        {
            public readonly float min = 5;
            public readonly float max = 20;
        }
    }
    public void Init(int Direction)
    {
        // Taken from om before anything else, because the state, physics and sound setup all read
        // mag.
        mag = om.mag;
        Init_State();
        Init_State_Fly();
        Init_Physics();

        // Raises the effect offset by half the body height, 10 / 2 = 5.
        Set(ref om._effect.position_Y_Offset, MyExtension.Half(size.height));
        PosSetY(om.pivot, sprite.position.standard);
        int Script_Id = om.script_Id;
        // The white and mallard ids each append their own suffix to root; any other script id
        // leaves sprite_Name unchanged.
        if (Script_Id == _Objects.id.animal.duck.white) Set(ref sprite_Name, sprite_Names.root + str_White);
        else if (Script_Id == _Objects.id.animal.duck.mallard) Set(ref sprite_Name, sprite_Names.root + sprite_Names.mallard);

        om._Sprite_Depth_Array(_Sprite.depth.objects_Back);
        om.Direction_Init(Direction);
        // Entered only after the state ids exist, since State_Idle stores states.id.idle into
        // om.state.
        State_Idle();
        Sound_Reset();
    }
    public void Init_Effect()
    {
        om.Effect_Self(); // Effect : Particle
        om.Sound_Play(_Sound._id.se.tile_Add);
        Sound_Random(); // Sound
    }
    public void _Update()
    {
        // When updates are off, only a carried duck still animates, and it runs no physics. A duck
        // that is updating but not displayed goes to the removal check instead of the state and
        // physics chain.
        if (om.Term_Update())
        {
            if (om.Term_Is_Display(false))
            {
                // Runs before State_Update, which is where walk and water add their per-frame
                // movement into speed.add.x.
                om.Speed_Add_Zero();
                State_Update();
                Physics();
                om.Position_Save(false);
                Sound_Run();
                return;
            }
            else om.Display_Outside_Check_Remove(); // Remove
        }
        else if (om.Term_Carry()) { State_Carry_Update(); return; }
    }
    void Init_State()
    {
        // Each Order call gives one state its id from the running counter a, starting at the
        // shared standard id. The sequence fixes which id belongs to which state.
        int a = mag.objects._states.id.standard;
        Order(ref a, ref states.id.idle);
        Order(ref a, ref states.id.walk);
        Order(ref a, ref states.id.swim);
        Order(ref a, ref states.id.water);
        Order(ref a, ref states.id.fly);
    }
    void State_Update()
    {
        // Fly sub-states are not dispatched here; State_Fly_Update checks states.fly.state itself.
        if (om.state == states.id.idle) { State_Idle_Update(); return; }
        else if (om.state == states.id.walk) { State_Walk_Update(); return; }
        else if (om.state == states.id.swim) { State_Swim_Update(); return; }
        else if (om.state == states.id.water) { State_Water_Update(); return; }
        else if (om.state == states.id.fly) { State_Fly_Update(); return; }
    }
    void State_Set(int State)
    {
        Set(ref om.state, State);
    }
    void State_Wall()
    {
        // Integer Random.Range excludes its upper bound, so each of the four wall reactions has a
        // 1 in 4 chance. Two of them turn the duck around first.
        int step = UnityEngine.Random.Range(0, 4 /* 0~3 */);
        if (step == 0) State_Idle();
        else if (step == 1) { om.Direction_Change(); State_Walk(); }
        else if (step == 2) { om.Direction_Change(); State_Fly(states.fly.states.forward); }
        else if (step == 3) State_Fly(states.fly.states.forward);
    }
    // Idle
    public void State_Idle(bool Is_Sprite_Step_Change = false)
    {
        State_Set(states.id.idle);
        // Frame 1 of the walk strip is the default standing pose. With the flag set, the pose
        // toggles between the two idle poses instead.
        if (Is_Sprite_Step_Change == false) sprite.step = 1; // Default
        else State_Idle_Sprite_Step_Change();
        State_Idle_Sprite();
        om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max);
    }
    void State_Idle_Sprite_Step_Change()
    {
        // Steps within 1..2 by 1, so 1 becomes 2 and 2 wraps back to 1.
        Add_Loop(ref sprite.step, 1, 2, 1, 1); // 1~2, 1
    }
    void State_Idle_Sprite()
    {
        // Step 1 shows the walk sprite at frame 1. Step 2 shows the idle sprite through a refresh
        // with the default step 0.
        if (sprite.step == 1) { _Sprite_Name_Set(str_Walk); _Sprite_Refresh(sprite.step); } // Default, Stop Middle
        else { _Sprite_Name_Set(str_Idle); _Sprite_Refresh(); }
    }
    void State_Idle_Update()
    {
        if (Term_Timer(ref timer, time))
        {
            // Each of the three outcomes (new idle pose, walk in a random direction, take off
            // forward) has a 1 in 3 chance.
            int Step = UnityEngine.Random.Range(0, 3); // 0~2
            if (Step == 0) State_Idle(true); // Sprite Step Change
            else if (Step == 1) State_Walk(true);
            else if (Step == 2) State_Fly(states.fly.states.forward, true);
        }
    }
    // Walk
    public void State_Walk(bool Is_Direction = false)
    {
        State_Set(states.id.walk);
        // Only the random-direction walk from idle passes true; walks from other states keep the
        // current facing.
        if (Is_Direction) om.Direction_Random();
        om.Speed_Zero();
        // Signed by facing. For example, a roll of 12 with direction -1 gives -12.
        om.phy.speed.x = UnityEngine.Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;
        _Sprite_Set(str_Walk, states.walk.sprite.step, states.walk.sprite.interval);
        om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max);
    }
    void State_Walk_Update()
    {
        // Walk speed is not integrated by Speed_Add_Timer; it is added into the per-frame
        // accumulator here on every update.
        om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
        _Sprite_Loop();
        if (Term_Timer(ref timer, time))
        {
            int Step = UnityEngine.Random.Range(0, 2); // 0~1
            if (Step == 0) State_Idle();
            else if (Step == 1) State_Fly(states.fly.states.forward);
        }
    }
    // Swim
    void State_Swim(bool Is_Direction = false)
    {
        State_Set(states.id.swim);
        if (Is_Direction)
            om.Direction_Random();
        // Float Random.Range includes both bounds. x is 0..20 signed by facing, and y is 20..40
        // with no sign.
        om.phy.speed.x = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
        om.phy.speed.y = UnityEngine.Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max);
        _Sprite_Set(str_Swim, states.swim.sprite.step, states.swim.sprite.interval);
        om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
    }
    void State_Swim_Update()
    {
        // Unlike walk and water, swim and fly move through om's timer-based integration of
        // phy.speed.
        om.Speed_Add_Timer();
        _Sprite_Loop();
        if (Term_Timer(ref timer, time))
        {
            // Only direction and horizontal speed are re-rolled; vertical speed keeps its value
            // from State_Swim.
            om.Direction_Random();
            om.phy.speed.x = UnityEngine.Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction;
            // Assigned directly rather than through Timer_Random; timer itself is left as
            // Term_Timer leaves it.
            time = UnityEngine.Random.Range(states.swim.times.min, states.swim.times.max);
        }
    }
    // Water
    void State_Water()
    {
        State_Set(states.id.water);
        // Horizontal drift is 5..20 with facing, and vertical speed is zeroed so the duck sits on
        // the surface.
        om.phy.speed.x = UnityEngine.Random.Range(states.water.speeds.min, states.water.speeds.max) * om.phy.direction;
        Zero(ref om.phy.speed.y);
        _Sprite_Name_Set(str_Water);
        _Sprite_Refresh();
    }
    void State_Water_Update()
    {
        om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);
    }
    // Fly
    void Init_State_Fly()
    {
        // Seeded at 0 rather than at the shared standard id, because these ids are only compared
        // with states.fly.state.
        int a = 0;
        Order(ref a, ref states.fly.states.fall);
        Order(ref a, ref states.fly.states.forward);
        Order(ref a, ref states.fly.states._throw);
    }
    void State_Fly(int State, bool Is_Direction = false)
    {
        State_Set(states.id.fly);
        if (Is_Direction) om.Direction_Random();
        states.fly.state = State;
        // Fall keeps a small drift of 0..20, starts with no vertical speed and arms the re-roll
        // timer. Forward sets a fast 40..60 horizontal speed plus 10..60 vertical. The _throw
        // sub-state changes neither, so current speeds stay.
        if (states.fly.state == states.fly.states.fall)
        {
            om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
            Set(ref om.phy.speed.y, 0);
            om.Timer_Random(ref timer, ref time, states.fly.times.min, states.fly.times.max);
        }
        else if (states.fly.state == states.fly.states.forward)
        {
            om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction;
            om.phy.speed.y = UnityEngine.Random.Range(states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max);
        }
        // All sub-states start the flap animation at the slower interval _1.
        _Sprite_Set(str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
    }
    void State_Fly_Update()
    {
        om.Speed_Add_Timer();
        State_Fly_Sprite_Run();
        // The timer runs only while falling; forward and throw flight keep their speeds until a
        // contact changes the state.
        if (states.fly.state == states.fly.states.fall && Term_Timer(ref timer, time))
        {
            om.Direction_Random();
            om.phy.speed.x = UnityEngine.Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction;
            time = UnityEngine.Random.Range(states.fly.times.min, states.fly.times.max);
        }
    }
    void State_Fly_Sprite_Run()
    {
        // When the frame advances, frame 2 gets the shorter 0.05 interval and the others get
        // 0.075, which gives an uneven flap rhythm.
        if (Term_Timer_Step_Loop(ref sprite.step, sprite.step_Min, sprite.step_Max, ref sprite.timer, sprite.time))
        {
            if (sprite.step == 2) Set(ref sprite.time, states.fly.sprite.interval._2);
            else Set(ref sprite.time, states.fly.sprite.interval._1);
            _Sprite_Refresh(sprite.step);
        }
    }
    void State_Fly_Grounded()
    {
        // Landing splits evenly between idle and walk, and both keep the current facing.
        int Step = UnityEngine.Random.Range(0, 2); // 0~1
        if (Step == 0) State_Idle();
        else if (Step == 1) State_Walk();
    }
    public void State_Carry()
    {
        // Lowers the pivot to the carry height and restarts the quack timer with an immediate
        // quack. State_Pick_Down and State_Throw restore the standard height.
        PosSetY(om.pivot, sprite.position.carry);
        _Sprite_Set(str_Fly, states.fly.sprite.step, states.fly.sprite.interval._1);
        Sound_Reset();
        Sound_Random();
    }
    void State_Carry_Update()
    {
        State_Fly_Sprite_Run();
    }
    public void State_Pick_Down()
    {
        PosSetY(om.pivot, sprite.position.standard);
        State_Idle();
    }
    public void State_Throw()
    {
        PosSetY(om.pivot, sprite.position.standard);
        // Must follow State_Fly, because the _throw sub-state keeps the inherited speed that this
        // line then scales.
        State_Fly(states.fly.states._throw);
        om.phy.speed.x *= states._throw.speed_Down_Rate;
        Sound_Reset();
        Sound_Random();
    }
    void Init_Physics()
    {
        // Creates the body at zero position with the duck's 10 by 10 size and the pivot type
        // registered for this script id.
        mag.physics._New(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.script_Id].position_Pivot_Type);
    }
    void Physics()
    {
        // Prev runs every frame and gravity runs after everything else, but the limit, slope,
        // collision and transition steps run only when Term_Physics allows them.
        om.Physics_Prev();
        if (om.Term_Physics())
        {
            om.Physics_Prev_Liquid();
            om.Physics_Speed_Limit();
            Physics_Slope();
            om.Physics_Check();
            Physics_After();
            Physics_State_Renew();
        }
        Physics_Update();
    }
    void Physics_Slope()
    {
        // Only walking ducks follow slopes; other states collide without slope handling.
        if (om.state == states.id.walk)
        {
            mag.physics.Slope(ref om.phy, true);
        }
    }
    void Physics_After()
    {
        om.Speed_Y_Heading(speeds.fall);
    }
    void Physics_State_Renew()
    {
        // Entering liquid takes precedence over every other transition and always turns the duck
        // into the surface water state.
        if (om.Term_Effect_Liquid_In())
        {
            om.Position_Water_In();
            State_Water();
            return;
        }

        // The exit check runs for its side effects, and its result is not used for branching.
        om.Term_Effect_Liquid_Out();

        // A duck floating underwater while in the swim state that meets a horizontal border is
        // pushed out, turned around and put back into the water state.
        if (Term_Water_Float())
        {
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy))
            {
                Physics_State_Renew_Water_Direction_Change();
                return;
            }
        }
        else if (om.Term_Contact_Interact_Liquid())
        {
            // Touching liquid switches any other state to swim. If the duck is already swimming,
            // the checks below still run.
            if (om.state != states.id.swim)
            {
                State_Swim();
                return;
            }
        }
        else
        {
            // Out of liquid, a swimmer takes off forward in a random direction, and a surface duck
            // splits evenly between walking and flying forward.
            if (om.state == states.id.swim)
            {
                State_Fly(states.fly.states.forward, true);
                return;
            }
            else if (om.state == states.id.water)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                    State_Walk();
                else
                    State_Fly(states.fly.states.forward);
                return;
            }
        }

        // A grounded state that has lost its floor switches to the fall sub-state of fly.
        if (om.state == states.id.idle || om.state == states.id.walk)
        {
            if (om.phy.contact.bottom == false)
            {
                State_Fly(states.fly.states.fall);
                return;
            }
        }
        if (om.state == states.id.fly)
        {
            // Touching the floor ends a flight only outside liquid, so a flying duck in water does
            // not land.
            if (!om.Term_Contact_Interact_Liquid())
            {
                if (om.phy.contact.bottom == true)
                {
                    State_Fly_Grounded();
                    return;
                }
            }
        }
        // A walker that reaches a horizontal movement border hands over to State_Wall.
        if (om.state == states.id.walk)
        {
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy))
            {
                State_Wall();
                return;
            }
        }
    }
    void Physics_State_Renew_Water_Direction_Change()
    {
        // The duck is repositioned before its direction flips, and State_Water then sets its speed
        // from the new facing.
        om.Position_Swim_Wall();
        om.Direction_Change();
        State_Water();
    }
    void Physics_Update()
    {
        Gravity();
    }
    void Gravity()
    {
        // Gravity is skipped when the duck stands on something or touches liquid. Otherwise it
        // pulls with 50, capped at -50.
        if (om.phy.contact.bottom == false && !mag.physics.Term_Contact_Liquid(om.phy))
            mag.physics.Gravity_Run(ref om.phy, speeds.gravity, speeds.fall_limit);
    }
    // Sound
    void Sound_Reset()
    {
        Zero(ref __sound.timer);
        // The quack timer restarts at zero with a fresh 5..20 length.
        Set(ref __sound.time, UnityEngine.Random.Range(__sound.times.min, __sound.times.max));
    }
    void Sound_Run()
    {
        // Sound_Random is called each time this timer elapses.
        if (Term_Timer(ref __sound.timer, __sound.time))
        {
            Sound_Random();
        }
    }
    void Sound_Random()
    {
        // Ducks outside the camera view stay silent, while their quack timer keeps running.
        if (mag.camera.Term__Display(om.phy.position.world))
        {
            // Each of the three quack sounds has an equal 1 in 3 chance.
            int a = UnityEngine.Random.Range(0, 3);
            if (a == 0) mag.sound.Duck_A();
            else if (a == 1) mag.sound.Duck_B();
            else if (a == 2) mag.sound.Duck_C();
        }
    }
    // Sprite
    void _Sprite_Set(string Sprite_Name, int Step, float Interval)
    {
        // Builds the full name from the prefix and the state suffix, sets the frame range 1..Step,
        // and resets the frame and its timer with the given interval, all in om's first sprite
        // slot.
        Sprite_Set(ref om.sprites[0], ref om.sprite_Names[0], this.sprite_Name + Sprite_Name, ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
    }
    void _Sprite_Name_Set(string Sprite_Name)
    {
        // Changes only the stored name; the image changes when _Sprite_Refresh is called.
        om.sprite_Names[0] = this.sprite_Name + Sprite_Name;
    }
    void _Sprite_Refresh(int Step = 0)
    {
        Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], Step);
    }
    void _Sprite_Loop()
    {
        // Advances frames within step_Min..step_Max on sprite.timer, using the interval stored by
        // _Sprite_Set.
        Sprite_Loop(ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites[0], om.sprite_Names[0]);
    }
    // Term
    bool Term_Water_Float()
    {
        // Only swimmers count as floating, so the water-border turn-around never fires for other
        // states.
        if (om.state == states.id.swim)
            if (om.Term_New_Middle_Under_Water()) return true;
        return false;
    }
}
