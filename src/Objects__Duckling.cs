/*
 * Runs a small duck-like critter as a state machine with five top-level states (idle, walk, swim,
 * water, fly) and three fly sub-states (fall, forward, throw). Init must run first: it caches the
 * manager, numbers the states, creates the physics body, places the pivot and enters idle. Each
 * frame, _Update either runs the current state, then physics, then saves the position, or, while
 * carried, only animates. Physics_State_Renew reads contact and liquid results after the physics
 * check and moves between states. Most state entries pick a random speed and a random duration,
 * and share the timer/time pair and the sprite animation fields.
 */
using UnityEngine;
using System; // NonSerialized
using Random = UnityEngine.Random;

/// <summary>
/// Every movement choice goes through om (the shared object helper) and its phy body, so om must be
/// assigned before Init is called.
/// </summary>
public class Objects__Duckling : MyBehaviour {

    // Main
    public Manager mag;
    public Objects__Main om;

        [NonSerialized]
        public int step;
        [NonSerialized]
        public float timer;
        [NonSerialized]
        public float time;
    public Display display = new Display();
        public class Display {
            public readonly int offset = 10;
        }
    /// <summary>
    /// Tuning values for each state; each min/max pair is passed to Random.Range as a float range,
    /// so both ends can be picked.
    /// </summary>
    public States states = new States();
        public class States {
            public Id id = new Id();
            public Idle idle = new Idle();
            public Walk walk = new Walk();
            public Swim swim = new Swim();
            public Water water = new Water();
            public Fly fly = new Fly();
            public _Throw _throw = new _Throw();
            public class Id {
                /// <summary>
                /// Filled at runtime by Init_State and compared against om.state; all stay at zero
                /// until Init runs.
                /// </summary>
                public int idle, walk, swim, water, fly;
            }
            public class Idle{
                public Times times = new Times();
                    public class Times {
                        public readonly float min = 0.5f;
                        public readonly float max = 3.0f;
                    }
                public Sprite sprite = new Sprite();
                    public class Sprite {
                        public readonly int step = 2;
                        public readonly float interval = 0.1f;
                    }
            }
            public class Walk {
                public Speeds speeds = new Speeds();
                    public class Speeds {
                        public readonly float min = 5.0f;
                        public readonly float max = 30.0f;
                    }
                public Times times = new Times();
                    public class Times {
                        public readonly float min = 0.5f;
                        public readonly float max = 3.0f;
                    }
                public Sprite sprite = new Sprite();
                    public class Sprite {
                        public readonly int step = 2;
                        public readonly float interval = 0.1f;
                    }
            }
            public class Swim {
                public Speeds speeds = new Speeds();
                    /// <summary>
                    /// Swim drifts slowly sideways (0 to 20, times direction) but always gets an
                    /// upward component of 20 to 40 on entry.
                    /// </summary>
                    public class Speeds {
                        public X x = new X();
                            public class X {
                                public readonly float min = 0;
                                public readonly float max = 20.0f;
                            }
                        public Y y = new Y();
                            public class Y {
                                public readonly float min = 20.0f;
                                public readonly float max = 40.0f;
                            }
                    }
                public Times times = new Times();
                    public class Times {
                        public readonly float min = 1.0f;
                        public readonly float max = 3.0f;
                    }
                public Sprite sprite = new Sprite();
                    public class Sprite {
                        public readonly int step = 2;
                        public readonly float interval = 0.1f;
                    }
            }
            public class Water {
                public Speeds speeds = new Speeds();
                    public class Speeds {
                        public readonly float min = 5.0f;
                        public readonly float max = 20.0f;
                    }
            }
            public class Fly {
                public int state;
                /// <summary>
                /// Fly sub-state ids, numbered by Init_State_Fly from a counter that starts at 0 in
                /// the order fall, forward, _throw; they are independent of the top-level ids.
                /// </summary>
                public States states = new States();
                    public class States {
                        public int fall;
                        public int forward;
                        public int _throw;
                    }
                public Speeds speeds = new Speeds();
                    public class Speeds {
                        public Vertical vertical = new Vertical();
                            public class Vertical {
                                public X x = new X();
                                    public class X {
                                        public readonly float min = 0;
                                        public readonly float max = 20.0f;
                                    }
                            }
                        public Forward forward = new Forward();
                            public class Forward {
                                public X x = new X();
                                    public class X {
                                        public readonly float min = 40.0f;
                                        public readonly float max = 60.0f;
                                    }
                                public Y y = new Y();
                                    public class Y {
                                        public readonly float min = 10.0f;
                                        public readonly float max = 60.0f;
                                    }
                            }
                    }
                public Times times = new Times();
                    public class Times {
                        public readonly float min = 1.0f;
                        public readonly float max = 3.0f;
                    }
                public Sprite sprite = new Sprite();
                    public class Sprite {
                        public readonly int step = 2;
                        public readonly float interval = 0.075f;
                    }
            }
            public class _Throw {
                /// <summary>
                /// Factor applied to the horizontal speed on a throw, e.g. 40 becomes 10.
                /// </summary>
                public readonly float speed_Down_Rate = 1.0f / 4.0f;
            }
        }
    /// <summary>
    /// Prefix joined to each state's suffix to form the sprite name held in om.sprite_Names[0].
    /// </summary>
    readonly string sprite_Name = "Objects_Duckling";
    /// <summary>
    /// Runtime animation cursor shared by every state; _Sprite_Set resets it and _Sprite_Loop
    /// advances it.
    /// </summary>
    public Sprite sprite = new Sprite();
        public class Sprite {
            public int step, step_Min, step_Max;
            public float timer, time;
            public Position position = new Position();
                public class Position {
                    /// <summary>
                    /// Pivot Y values: standard while free, carry while held; State_Carry switches
                    /// to carry and both pick-down and throw switch back.
                    /// </summary>
                    public readonly int standard = 4;
                    public readonly int carry = 3;
                }
        }
    public Size size = new Size();
        public class Size {
            public readonly float width = 5.0f;
            public readonly float height = 7.0f;
        }
    public Speeds speeds = new Speeds();
        /// <summary>
        /// Fall is the target passed to Speed_Y_Heading after each physics check; gravity and
        /// fall_limit feed Gravity_Run.
        /// </summary>
        public class Speeds {
            public readonly float heading = 0f;
            public readonly float fall = 0f;
            public readonly float fall_limit = -100.0f;
            public readonly float gravity = 100.0f;
        }

    // Function
        public void Init (int Direction) {
            // The order matters: the state ids must be numbered before State_Idle compares them,
            // the physics body must exist before any state reads om.phy, and the direction is set
            // before the first state starts.
            mag = om.mag;
            Init_State();
            Init_State_Fly();
            Init_Physics();
            Set (ref om._effect.position_Y_Offset, MyExtension.Half (size.height));
            PosSetY (om.pivot, sprite.position.standard);
            om._Sprite_Depth_Array (_Sprite.depth.objects_Back); // Depth
            om.Direction_Init (Direction); // Init
            State_Idle (); // Init
        }

        /// <summary>
        /// Runs the state logic only while om allows updates and the object is on screen; off
        /// screen it only checks for removal. Speed_Add_Zero runs before State_Update, so the added
        /// speed each state writes covers only the current frame. A carried object skips physics
        /// and just animates.
        /// </summary>
        public void _Update () {
            if (om.Term_Update ()) { // UpdateTerm
                if (om.Term_Is_Display ()) { // DisplayTerm
                    om.Speed_Add_Zero (); // SpeedZero
                    State_Update (); // State
                    Physics (); // Physics
                    om.Position_Save (); // position.Save
                } else { // DisplayOutSide
                    om.Display_Outside_Check_Remove (); // Remove
                }
            } else if (om.Term_Carry ()) { // Carry
                State_Carry_Update (); // State
            }
        }

        /// <summary>
        /// Numbers the top-level states from the manager's shared standard id, in this fixed order;
        /// adding or reordering calls changes every later id.
        /// </summary>
        void Init_State () {
            int _ID = om.mag.objects._states.id.standard;

            Order (ref _ID, ref states.id.idle);
            Order (ref _ID, ref states.id.walk);
            Order (ref _ID, ref states.id.swim);
            Order (ref _ID, ref states.id.water);
            Order (ref _ID, ref states.id.fly);
        }
        /// <summary>
        /// Dispatches by comparing om.state with the ids; an id that matches none of them does
        /// nothing this frame.
        /// </summary>
        void State_Update () {
            if (om.state == states.id.idle) {
                State_Idle_Update (); // Idle
            } else if (om.state == states.id.walk) {
                State_Walk_Update (); // Walk
            } else if (om.state == states.id.swim) {
                State_Swim_Update (); // Swim
            } else if (om.state == states.id.water) {
                State_Water_Update (); // Water
            } else if (om.state == states.id.fly) {
                State_Fly_Update (); // Fly
            }
        }
        /// <summary>
        /// The single point that writes om.state, used by every state entry.
        /// </summary>
        void State_Set (int State) {
            // Standard
            Set(ref om.state, State);
        }
        /// <summary>
        /// Chosen when a walking duck reaches a horizontal border: Random.Range(0, 4) gives 0 to 3,
        /// so each outcome has a one-in-four chance. Outcome 0 stops, 1 turns and walks, 2 turns
        /// and flies forward, 3 flies forward without turning.
        /// </summary>
        void State_Wall () {
            int _State = Random.Range (0, 4);

            if (_State == 0) { // Idle
                State_Idle ();
            } else if (_State == 1) { // Walk
                om.Direction_Change ();
                State_Walk ();
            } else if (_State == 2) { // Fly
                om.Direction_Change ();
                State_Fly (states.fly.states.forward);
            } else if (_State == 3) { // Fly
                State_Fly (states.fly.states.forward);
            }
        }
    //  State
        public void State_Idle (bool Is_Sprite_Step_Change = false) {
            // Idle leaves om.phy speed untouched; it only sets the idle animation and a 0.5 to 3
            // second duration.
            State_Set (states.id.idle);

            _Sprite_Set(str_Idle, states.idle.sprite.step, states.idle.sprite.interval);
            om.Timer_Random (ref timer, ref time, states.idle.times.min, states.idle.times.max);
        }
        void State_Idle_Update () {
            // When the idle duration ends, the duck always starts walking in a random direction.
            _Sprite_Loop (); // Sprite Loop
            // Run Timer and CheckTerm
            if (Term_Timer(ref timer, time)) {
                // Select Next State
                State_Walk (true);
            }
        }
    //  State
        public void State_Walk (bool Is_Direction = false) {
            // Entering walk resets the whole speed, then sets only x, so any vertical speed is
            // cleared.
            State_Set(states.id.walk);

            if (Is_Direction) { // Is_Direction
                om.Direction_Random (); // Direction
            }
            om.Speed_Zero (); // Speed
            // Random magnitude times the sign of the facing, e.g. 12 with direction -1 gives -12.
            Set(ref om.phy.speed.x, Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction);

            _Sprite_Set(str_Walk, states.walk.sprite.step, states.walk.sprite.interval);
            om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max);
        }
        void State_Walk_Update () {
            // Walking adds speed.x through the add channel every frame; because _Update zeroes add
            // first, it never builds up across frames.
            om.phy.speed.add.x += MyExtension.TiMe (om.phy.speed.x); // Speed

            _Sprite_Loop (); // Sprite Loop
            if (Term_Timer(ref timer, time)) { // TimerTerm
                // Random.Range(0, 2) yields 0 or 1: idle, or a new walk with a fresh random
                // direction and speed.
                int _State = Random.Range (0, 2); // State

                if (_State == 0) { // State_Idle
                    State_Idle ();
                } else if (_State == 1) { // State_Walk
                    State_Walk (true);
                }
            }
        }
    //  State
        void State_Swim (bool Is_Direction = false) {
            // Entered only from Physics_State_Renew when the duck touches liquid without already
            // swimming.
            State_Set(states.id.swim);

            if (Is_Direction) { // Is_Direction
                // Change Direction
                om.Direction_Random();
            }
            // Speed is set once on entry; from then on State_Swim_Update feeds it through
            // Speed_Add_Timer.
            Set(ref om.phy.speed.x, Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction);
            Set(ref om.phy.speed.y, Random.Range(states.swim.speeds.y.min, states.swim.speeds.y.max));

            _Sprite_Set(str_Swim, states.swim.sprite.step, states.swim.sprite.interval);
            om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
        }
        void State_Swim_Update () {
            om.Speed_Add_Timer ();

            _Sprite_Loop (); // Sprite Loop
            // Each time the timer ends, the duck picks a new random direction and x speed and
            // rolls a new duration; y speed keeps its value from entry.
            if (Term_Timer(ref timer, time)) { // TimerTerm
                om.Direction_Random (); // Change Direction

                Set(ref om.phy.speed.x, Random.Range(states.swim.speeds.x.min, states.swim.speeds.x.max) * om.phy.direction);
                Set(ref time, Random.Range(states.swim.times.min, states.swim.times.max));
            }
        }
    //  State
        void State_Water () {
            // Water is the floating-on-surface state: x speed is set from 5 to 20 in the facing
            // direction and vertical speed is zeroed.
            State_Set(states.id.water);

            Set(ref om.phy.speed.x, Random.Range(states.water.speeds.min, states.water.speeds.max) * om.phy.direction);
            Set(ref om.phy.speed.y, 0);
            // Only the name is switched and the sprite redrawn at the default step; the animation
            // cursor is not reset, and State_Water_Update does not loop frames.
            _Sprite_Name_Set(str_Water);
            _Sprite_Refresh();
        }
        /// <summary>
        /// No timer runs here; Physics_State_Renew alone decides when to leave water.
        /// </summary>
        void State_Water_Update () {
            om.phy.speed.add.x += MyExtension.TiMe (om.phy.speed.x); // Speed
        }
    //  State // Fly
        void Init_State_Fly () {
            // Fly sub-states get their own counter starting at 0, independent of the top-level
            // ids.
            int _ID = 0;
            Order(ref _ID, ref states.fly.states.fall);     // Standard State
            Order(ref _ID, ref states.fly.states.forward);  // Standard State
            Order(ref _ID, ref states.fly.states._throw);  // Standard State
        }
        /// <summary>
        /// The sub-state chooses the speeds. Fall keeps a small sideways drift with zero vertical
        /// speed. Forward launches sideways and upward. _throw matches neither branch, so the
        /// existing speed is kept for State_Throw to scale.
        /// </summary>
        void State_Fly (int State, bool Is_Direction = false) {
            State_Set(states.id.fly);

            if (Is_Direction) { // Is Direction
                om.Direction_Random();
            }
            // Stored before the branch so the comparison below and any later check see the new
            // sub-state.
            states.fly.state = State; // State

            if (states.fly.state == states.fly.states.fall) { // Falling
                Set(ref om.phy.speed.x, Random.Range(states.fly.speeds.vertical.x.min, states.fly.speeds.vertical.x.max) * om.phy.direction);
                Set(ref om.phy.speed.y, 0);

                om.Timer_Random(ref timer, ref time, states.fly.times.min, states.fly.times.max); // Timer
            } else if (states.fly.state == states.fly.states.forward) { // Forward
                Set(ref om.phy.speed.x, Random.Range(states.fly.speeds.forward.x.min, states.fly.speeds.forward.x.max) * om.phy.direction);
                Set(ref om.phy.speed.y, Random.Range(states.fly.speeds.forward.y.min, states.fly.speeds.forward.y.max));
            }

            // Flight reuses the idle frames and idle step count but animates at the faster fly
            // interval of 0.075.
            _Sprite_Set(str_Idle, states.idle.sprite.step, states.fly.sprite.interval);
        }
        void State_Fly_Update () {
            om.Speed_Add_Timer (); // Speed
            _Sprite_Loop (); // Sprite Loop
        }
        /// <summary>
        /// Random.Range(0, 2) gives 0 or 1: idle, or walk keeping its current facing, since no
        /// direction flag is passed.
        /// </summary>
        void State_Fly_Grounded () {
            // Random
            int _Random = Random.Range(0, 2);

            if (_Random == 0) {
                // State_Idle
                State_Idle ();
            } else if (_Random == 1) {
                // State_Walk
                State_Walk ();
            }
        }
        /// <summary>
        /// Called while the duck is held: it lowers the pivot to the carry value and animates the
        /// idle frames at fly speed; State_Carry_Update then only loops the sprite.
        /// </summary>
        public void State_Carry () {
            // Set
            PosSetY (om.pivot, sprite.position.carry); // Pivot Position
            _Sprite_Set(str_Idle, states.idle.sprite.step, states.fly.sprite.interval); // Sprite
        }
        void State_Carry_Update () {
            _Sprite_Loop (); // Sprite Loop
        }
        /// <summary>
        /// Restores the standard pivot before idling, so a duck that was carried does not stay
        /// offset.
        /// </summary>
        public void State_Pick_Down () {
            PosSetY (om.pivot, sprite.position.standard); // Pivot Position

            State_Idle (); // State
        }
        /// <summary>
        /// Enters fly with the throw sub-state, which leaves the speed as it was, then cuts x to a
        /// quarter of it.
        /// </summary>
        public void State_Throw () {
            PosSetY (om.pivot, sprite.position.standard); // Pivot Position

            State_Fly (states.fly.states._throw); // State
    
            Set(ref om.phy.speed.x, om.phy.speed.x * states._throw.speed_Down_Rate); // Speed // Speed Down
        }
    //  Physics
        void Init_Physics () {
            // Creates the body with zero initial speed and this object's width and height; the
            // pivot type comes from the shared object table entry for om.script_Id.
            om.mag.physics._New(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.script_Id].position_Pivot_Type);
        }
        /// <summary>
        /// Physics_Prev runs on every frame; the check and the state transitions run only when
        /// Term_Physics passes.
        /// </summary>
        void Physics () {
            om.Physics_Prev ();
            if (om.Term_Physics ()) { // PhysicsTerm
                om.Physics_Prev_Liquid (); // PrevLiquid
                om.Physics_Speed_Limit (); // SpeedLimit
                Physics_Slope (); // Slope
                om.Physics_Check (); // Src.Check
                Physics_After (); // After
                Physics_State_Renew (); // State
            }
            // Gravity is applied even on frames where Term_Physics failed.
            Physics_Update (); // Update
        }
        /// <summary>
        /// Slope handling applies only while walking, so other states do not follow the ground.
        /// </summary>
        void Physics_Slope () {
            if(om.state == states.id.walk) {
                mag.physics.Slope(ref om.phy, true); // Slope
            }
        }
        /// <summary>
        /// After the collision check, vertical speed is steered toward speeds.fall, which is 0.
        /// </summary>
        void Physics_After () { // Src.Check
            om.Speed_Y_Heading (speeds.fall);
        }
        /// <summary>
        /// Transitions run in priority order, and most branches return once a state changes.
        /// Entering liquid from above gives water. A swimmer whose middle is under water turns at a
        /// wall and floats. Other liquid contact gives swim. Leaving liquid gives fly or walk. Then
        /// come falling, landing and wall checks on dry ground.
        /// </summary>
        void Physics_State_Renew () {
            // Entering liquid snaps the position to the water and switches to the floating state.
            if(om.Term_Effect_Liquid_In()) { // Water Terms
                om.Position_Water_In (); // Position
                State_Water (); // State
            } else { // Else
                // Its result is not used here.
                om.Term_Effect_Liquid_Out();

                // Term Float Water
                if (Term_Water_Float()) {
                    // A submerged swimmer switches to floating only after hitting a horizontal
                    // border; it is moved, turned round and given a new water speed.
                    if(om.mag.physics.Term_Movement_Border_Horizontal(om.phy)) { // Wall Check
                        om.Position_Swim_Wall (); // Position_Swim
                        om.Direction_Change (); // Change Direction
                        State_Water (); // Water
                    }
                } else if(om.Term_Contact_Interact_Liquid()) { // Term Liquid
                    // Swim
                    if (om.state != states.id.swim) {
                        // Put in Liquid -> Swim
                        State_Swim ();
                        // Returns so the ground checks below do not override the new swim state on
                        // the same frame.
                        return;
                    }
                } else { // Ground State
                    // No liquid contact: a swimmer jumps out into forward flight with a random
                    // direction, and a floater either walks or flies forward, each with a
                    // one-in-two chance.
                    if (om.state == states.id.swim) { // Swim
                        // Out Liquid -> Fly
                        State_Fly (states.fly.states.forward, true);
                        return;
                    } else if (om.state == states.id.water) { // Water
                        // Select Next
                        int _State = Random.Range (0, 2);
                        if(_State == 0) { State_Walk (); }
                        else { State_Fly (states.fly.states.forward); }
                        return;
                    }
                }

                // State Fly
                if (om.state == states.id.idle || om.state == states.id.walk) {
                    // Idle or walking without ground underneath begins a fall.
                    if (!om.phy.contact.bottom) { // Fall
                        State_Fly (states.fly.states.fall);
                        return;
                    }
                }
                // A flyer that touches ground outside liquid lands and becomes idle or walking.
                if (om.state == states.id.fly) {
                    if(!om.Term_Contact_Interact_Liquid()) {
                        if (om.phy.contact.bottom) {
                            State_Fly_Grounded ();
                            return;
                        }
                    }
                }
                // State Walk
                if (om.state == states.id.walk) {
                    // A walker blocked by a horizontal border chooses among the four State_Wall
                    // outcomes.
                    if(om.mag.physics.Term_Movement_Border_Horizontal(om.phy)) { // Wall Check
                        State_Wall ();
                    }
                }
            }
        }
        /// <summary>
        /// Gravity is currently the only per-frame physics step outside the check.
        /// </summary>
        void Physics_Update () {
            Gravity (); // Gravity
        }
            void Gravity () { // Physics_Update
                // Gravity is skipped while standing on ground or touching liquid, so floating and
                // swimming keep their vertical speed.
                if(!om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid (om.phy)) {
                    om.mag.physics.Gravity_Run(ref om.phy, speeds.gravity, speeds.fall_limit); // Gravity
                }
            }
    //  Sprite
        void _Sprite_Set (string Sprite_Name, int Step, float Interval) {
            // Builds the full name from the prefix and the state suffix, and sets up frames 1 to
            // Step in slot 0, with Interval seconds between frames.
            Sprite_Set(ref om.sprites[0], ref om.sprite_Names[0], sprite_Name + Sprite_Name, ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval); // Sprite
        }
        /// <summary>
        /// Changes only the stored name; the image does not change until _Sprite_Refresh runs.
        /// </summary>
        void _Sprite_Name_Set (string Sprite_Name) {
            om.sprite_Names[0] = sprite_Name + Sprite_Name; // Sprite_Name
        }
        /// <summary>
        /// Redraws slot 0 from the stored name at the given step, 0 by default.
        /// </summary>
        void _Sprite_Refresh (int Step = 0) {
            Sprite_Refresh(ref om.sprites[0], om.sprite_Names[0], Step); // Refresh
        }
        /// <summary>
        /// Advances through frames step_Min to step_Max using the cursor set by the last
        /// _Sprite_Set.
        /// </summary>
        void _Sprite_Loop () {
            Sprite_Loop (ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites[0], om.sprite_Names[0]); // Sprite
        }

    // Term
        bool Term_Water_Float () {
            // True only while swimming with the middle of the body under water; every other state
            // returns false.
            if (om.state == states.id.swim && om.Term_New_Middle_Under_Water()) { // State
                return true;
            }

            return false;
        }
}
