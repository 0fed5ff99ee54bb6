/*
 * Drives one player character in a Unity scene. It holds links to helper components (physics,
 * state, sprite, effect, input, image export) and a set of nested data records that those helpers
 * read and write. Init_First sets up the helpers and the dressing slots. Init_Second then places
 * the character, picks a random facing and starts a jump. _Update runs once per frame: input, then
 * clearing the speed accumulators, then state, physics, sprite and effect, skipping all of these
 * while debug.pause is set. The remaining methods edit the shared phy record and copy values onto
 * the image transforms, or manage the handheld item and a bound scene object.
 */
using UnityEngine;

public class Player__Manager : MyBehaviour
{
    /// <summary>
    /// Central manager, used here for the start-position offset, saving dressing data, the handheld
    /// catalogue, multiplayer messages and the object scripts.
    /// </summary>
    public Manager              mag;
    public Player__Physics      physics;
    public Player__State        _state;
    public Player__Sprite       sprite;
    public Player__Effect       effect;
    public Player__Sound        sound;
    public Player__Input        input;
    /// <summary>
    /// Updated at the end of every _Update call, even while debug.pause stops the rest of the
    /// simulation.
    /// </summary>
    public Player__Image__Export        image_Export;
    public GameObject           root;
    public GameObject           image_Pivot;
    [System.NonSerialized]
    public GameObject           image_Obj;
    [System.NonSerialized]
    public Player__Image        image;
    public GameObject           arrow_Pivot;
    public UISprite             arrow_Sprite;
    public GameObject           name_Obj;
    public UILabel              name_Label;
    [System.NonSerialized]
    public int[]                dressing_Id;
    [System.NonSerialized]
    public int                  handheld_Tile_Id;
    [System.NonSerialized]
    public int                  handheld_Hand_Id;
    [System.NonSerialized]
    public int                  state;
    [System.NonSerialized]
    public bool                 is_Tile_Change;
    [System.NonSerialized]
    public int                  image_State;
    public Character__Manager._Effects[]    _effects;
    

    #region Class

    /// <summary>
    /// Holds earlier state, direction, position, speed and root values; nothing in this class
    /// writes them.
    /// </summary>
    public Prev                 prev = new Prev();
    public _Physics             _physics = new _Physics();
    /// <summary>
    /// Shared physics record: direction, world position, speed with its per-frame add accumulator,
    /// root pose and the is_Refresh flag. The methods below write it first and then mirror it onto
    /// the image.
    /// </summary>
    public Physics__Manager.Physics phy = new Physics__Manager.Physics();

    /// <summary>
    /// Working data kept per player state; each nested class holds only the counters, timers and
    /// curves that its state needs.
    /// </summary>
    public States               states = new States();
    /// <summary>
    /// Which scene object, if any, is attached to this player; script_Id and object_Id of -1 mean
    /// none.
    /// </summary>
    public Objects              objects = new Objects();

    public __Sprite             _sprite = new __Sprite();

    public _Animation           _animation = new _Animation();

    public Character__Effect.Effect     eff = new Character__Effect.Effect();

    /// <summary>
    /// While pause is true, _Update skips input, state, physics, sprite and effect.
    /// </summary>
    public Debug                debug = new Debug();

    public class Prev
    {
        public int              state;
        public int              direction;
        public Position         position = new Position();
        public Speed            speed = new Speed();
        public Root             root = new Root();

        public class Position
        {
            public Vector2      world;
            public Vector2      physics = Vector2.zero;
        }

        public class Speed
        {
            public float        x;
            public float        y;
        }

        public class Root
        {
            public float        position_Y;
            public float        angle;
        }
    }

    public class _Physics
    {
        /// <summary>
        /// Holds the flag and contact data that the physics helper uses; no method in this class
        /// reads these fields.
        /// </summary>
        public bool             is_Auto_Save;
        public Lock             _lock = new Lock();
        public Stair            stair = new Stair();
        public Climb            climb = new Climb();

        public class Lock
        {
            public Position     position = new Position();

            public class Position
            {
                public int      x;
                public int      y;
            }
        }

        public class Stair
        {
            /// <summary>
            /// Per-contact upper and lower flags for the middle, left and right probes. The array
            /// is not allocated in this class, so it stays null until the physics code assigns it.
            /// </summary>
            public Contact[]    contact;
            public int          margin_Bottom;

            public class Contact
            {
                public Middle   middle = new Middle();
                public Left     left = new Left();
                public Right    right = new Right();

                public class Middle
                {
                    public bool upper;
                    public bool lower;
                }

                public class Left
                {
                    public bool upper;
                    public bool lower;
                }

                public class Right
                {
                    public bool upper;
                    public bool lower;
                }
            }
        }

        public class Climb
        {
            /// <summary>
            /// Same layout as Stair.contact, kept separately for climbing; it is also unallocated
            /// here.
            /// </summary>
            public Contact[]    contact;
            public int          margin_Bottom;

            public class Contact
            {
                public Middle   middle = new Middle();
                public Left     left = new Left();
                public Right    right = new Right();

                public class Middle
                {
                    public bool upper;
                    public bool lower;
                }

                public class Left
                {
                    public bool upper;
                    public bool lower;
                }

                public class Right
                {
                    public bool upper;
                    public bool lower;
                }
            }
        }
    }

    public class States
    {
        /// <summary>
        /// Generic step counter and timer shared by states that have no record of their own.
        /// </summary>
        public int              step;
        public float            timer;
        public int              special;
        public int              standard;
        public _Idle            _idle = new _Idle();
        public _Fart            _fart = new _Fart();
        public _Pick            _pick = new _Pick();
        public _Run             _run = new _Run();
        public _Dash            _dash = new _Dash();
        public _Air             _air = new _Air();
        public _Jump            _jump = new _Jump();
        public _Tumble          _tumble = new _Tumble();
        public _Umberlla_Float      _umberlla_Float = new _Umberlla_Float();
        public _Broom_Fly       _broom_Fly = new _Broom_Fly();
        public _Action          _action = new _Action();
        public _Kiss            _kiss = new _Kiss();
        public _Clapping        _clapping = new _Clapping();
        public _Broom_Sweep     _broom_Sweep = new _Broom_Sweep();
        public _Umberlla        _umberlla = new _Umberlla();
        public _Blow_Bubble     _blow_Bubble = new _Blow_Bubble();
        public _Whistle         _whistle = new _Whistle();
        public _Slash           _slash = new _Slash();
        public _Gun_Shoot       _gun_Shoot = new _Gun_Shoot();
        public _Throw           _throw = new _Throw();
        public Sit              sit = new Sit();
        public _Defecate        _defecate = new _Defecate();
        public _Sleep           _sleep = new _Sleep();
        public _Swing           _swing = new _Swing();
        public _Hide            _hide = new _Hide();
        public _Vibraphone      _vibraphone = new _Vibraphone();
        public _Drum_Kit        _drum_Kit = new _Drum_Kit();
        public _Trumpet         _trumpet = new _Trumpet();
        public _Tourist_Train   _tourist_Train = new _Tourist_Train();
        public _Ride            _ride = new _Ride();
        public _Bicycle         _bicycle = new _Bicycle();
        public _Motorcycle      _motorcycle = new _Motorcycle();
        public _Car             _car = new _Car();
        public _Move_Fast       _move_Fast = new _Move_Fast();

        public class _Idle
        {
            public int          animation;
        }

        public class _Fart
        {
            public Charge       charge = new Charge();
            public Shake        shake = new Shake();

            public class Charge
            {
                public float    timer;
            }

            public class Shake
            {
                public int      step;
                public float    timer;
            }
        }

        public class _Pick
        {
            public int          id;
        }

        public class _Run
        {
            public int          step;
            public float        timer;
        }

        public class _Dash
        {
            public bool         fall;
        }

        public class _Air
        {
            /// <summary>
            /// Starts true, so a fresh record allows the horizontal speed to be stopped in the air.
            /// </summary>
            public bool         can_Speed_X_Stop = true;
        }

        public class _Jump
        {
            /// <summary>
            /// Set by Init_Client_Start to mark a jump that began on client start.
            /// </summary>
            public bool         is_Client_Start;
            public From         from = new From();

            /// <summary>
            /// Integer codes passed to the air Jump call as the origin of a jump; Init_Second uses
            /// other and Init_Client_Start uses client_Start.
            /// </summary>
            public class From
            {
                public int      other;
                public int      jump;
                public int      level;
                public int      fall;
                public int      fly;
                public int      client_Start;
            }
        }

        public class _Tumble
        {
            public bool         can_Idle;
            public float        position_Y;
        }

        public class _Umberlla_Float
        {
            public float        timer;
        }

        public class _Broom_Fly
        {
            public _Float       _float = new _Float();
            public Effect       effect = new Effect();

            public class _Float
            {
                public int      direction;
            }

            public class Effect
            {
                public float    timer;
            }
        }

        public class _Action
        {
            public int          hand;
            public Position     position = new Position();

            public class Position
            {
                public bool     is_Same;
                public Vector2  start;
                public Vector2  now;
                public Vector2  toggle;
            }
        }

        public class _Kiss
        {
            public string       id_Name;
        }

        public class _Clapping
        {
            public bool         combo;
        }

        public class _Broom_Sweep
        {
            public bool         combo;
        }

        public class _Umberlla
        {
            public Together     together = new Together();
            public Effect       effect = new Effect();

            public class Together
            {
                public string   guest_Name;
            }

            public class Effect
            {
                public float    timer;
            }
        }

        public class _Blow_Bubble
        {
            public int          step;
            public Timer        timer = new Timer();

            public class Timer
            {
                public float    state;
                public float    sprite;
            }
        }

        public class _Whistle
        {
            public float        timer;
        }

        public class _Slash
        {
            public float        timer;
            public bool         combo;
            public int          combo_Direction;
            public float        speed;
        }

        public class _Gun_Shoot
        {
            public int          id;
            public bool         combo;
            public int          combo_Direction;
            public int          step;
            public float        timer;
        }

        public class _Throw
        {
            public Charge       charge = new Charge();
            public Speed        speed = new Speed();

            public class Charge
            {
                public bool     active;
                public float    timer;
            }

            public class Speed
            {
                public float    x;
                public float    y;
            }
        }

        public class Sit
        {
            public Jump         jump = new Jump();

            public class Jump
            {
                public int      target_Id;
                public int      direction;
                public float    timer;
                public Target   target = new Target();
                /// <summary>
                /// Curves for the x and y path of the jump onto a seat; they are not created here
                /// and stay null until assigned.
                /// </summary>
                public Animation        animation = new Animation();

                public class Target
                {
                    public int          tile_X;
                    public World        world = new World();

                    public class World
                    {
                        public float    x;
                        public float    y;
                    }
                }

                public class Animation
                {
                    public Position     position = new Position();
                    
                    public class Position
                    {
                        public AnimationCurve   x;
                        public AnimationCurve   y;
                    }
                }
            }
        }

        public class _Defecate
        {
            public int          step;
            public AnimationCurve   animation;
            public Shake        shake = new Shake();

            public class Shake
            {
                public int      step;
                public float    timer;
            }
        }

        public class _Sleep
        {
            public int          step;
            public Front        front = new Front();
            
            public class Front
            {
                public Roll     roll = new Roll();

                public class Roll
                {
                    public int      direction;
                    public int      target_Tile_X;
                    public float    target_World_X;
                    public float    timer;
                    public AnimationCurve   animation;
                }
            }
        }

        public class _Swing
        {
            public int          step;
            public float        speed;
            public float        position;
        }

        public class _Hide
        {
            public Hidden       hidden = new Hidden();
            public Move         move = new Move();

            public class Hidden
            {
                public bool     down_Lock;
            }

            public class Move
            {
                public int      type;
                public float    position;
                public AnimationCurve   anim;
                public float    timer;
            }
        }

        public class _Vibraphone
        {
            public int          step;
        }

        public class _Drum_Kit
        {
            public int          step;
        }

        public class _Trumpet
        {
            public float        timer;
            public Effect       effect = new Effect();

            public class Effect
            {
                public float    timer;
                public float    time;
            }
        }

        public class _Tourist_Train
        {
            public int          step;
            public float        timer;
            public bool         is_Cross;
            public bool         is_Started;
            /// <summary>
            /// Timing, tile, position and in/out direction data for the current and next leg of the
            /// train ride.
            /// </summary>
            public Time         time = new Time();
            public Position     position = new Position();
            public Tile         tile = new Tile();
            public _Direction   _direction = new _Direction();

            public class Time
            {
                public int      step;
                public float    speed;
                public float    rate;
            }

            public class Position
            {
                public int      x;
                public int      y;
                public Station  station = new Station();
                public Next     next = new Next();
                public _Anim    _anim = new _Anim();

                public class Station
                {
                    public int      x;
                    public int      y;
                }

                public class Next
                {
                    public int      x;
                    public int      y;
                }

                public class _Anim
                {
                    public AnimationCurve   x;
                    public AnimationCurve   y;
                }
            }

            public class Tile
            {
                public int      id;
                public int      id_Next;
            }

            public class _Direction
            {
                public int      _in;
                public int      _out;
                public Next     next = new Next();
                
                public class Next
                {
                    public int      _in;
                    public int      _out;
                }
            }
        }

        public class _Ride
        {
            public int          id;
        }

        public class _Bicycle
        {
            public bool         sound;
            public int          step;
            public float        timer;
        }

        public class _Motorcycle
        {
            public int          sound;
            public int          step;
            public float        timer;
            public float        time;
        }

        public class _Car
        {
            public int          sound;
            public int          step;
            public float        timer;
            public float        time;
        }

        public class _Move_Fast
        {
            public float        timer;
        }
    }

    public class Objects
    {
        /// <summary>
        /// Both ids start at -1 so a fresh player has no bound object; Objects_Clear restores -1.
        /// </summary>
        public int              script_Id = -1;
        public int              object_Id = -1;
        public string           parent_Name = string.Empty;
        /// <summary>
        /// Starts at 0, while Objects_Clear sets it to -1.
        /// </summary>
        public int              parent_Id;
        /// <summary>
        /// Second pair of ids, which no method here touches; Objects_Clear leaves it as it is.
        /// </summary>
        public Temp             temp = new Temp();
        public Objects__Main            cls;
        public Objects__Bicycle         bicycle;
        public Objects__Motorcycle      motorcycle;
        public Objects__Car             car;

        public class Temp
        {
            public int              script_Id;
            public int              object_Id;
        }
    }

    public class __Sprite
    {
        public int              depth_Id;
        public bool             is_Active;
        public int              step;
        public int              step_Max;
        public float            timer;
        public float            time;
        public int              direction;
        public Blink            blink = new Blink();
        public Hat_Trilinear    hat_Trilinear = new Hat_Trilinear();
        public Face             face = new Face();

        public class Blink
        {
            public int              step;
            public float            timer;
        }

        public class Hat_Trilinear
        {
            public float            alpha;
            public float            timer;
            public float            time;
            public int              scale_Type;
            /// <summary>
            /// Starts at 1, unlike the other counters, which start at 0.
            /// </summary>
            public int              step = 1;
        }

        public class Face
        {
            public int              direction;
            public State            state = new State();

            public class State
            {
                public int              eyes;
                public int              nose;
                public int              face_Plus;
                public int              beard;
                public int              mouth;
            }
        }
    }

    public class _Animation
    {
        public float            timer;
        public Head             head = new Head();
        public Arm              arm = new Arm();

        public class Head
        {
            public AnimationCurve   angle;
        }

        public class Arm
        {
            public Right            right = new Right();
            public Left             left = new Left();

            public class Right
            {
                public Root             root = new Root();
                public Lower            lower = new Lower();

                public class Root
                {
                    public AnimationCurve   angle;
                }

                public class Lower
                {
                    public AnimationCurve   angle;
                }
            }

            public class Left
            {
                public Root             root = new Root();
                public Lower            lower = new Lower();

                public class Root
                {
                    public AnimationCurve   angle;
                }

                public class Lower
                {
                    public AnimationCurve   angle;
                }
            }
        }
    }

    public class Debug
    {
        /// <summary>
        /// Freezes the simulation in _Update. The image-export step still runs while it is set.
        /// </summary>
        public bool                 pause;
        /// <summary>
        /// Index stepped by the debug key handler within 0 to _Image.state.number - 1.
        /// </summary>
        public int                  state;
    }

    #endregion

    #region Init
    /// <summary>
    /// Must run before Init_Second and before any handheld method, because it creates dressing_Id,
    /// which those methods index. Physics is initialised first, then the dressing array, then
    /// state, sprite and effect.
    /// </summary>
    public void Init_First ()
    {
        // _Physics
        physics.Init();
        // _Dressing
        dressing_Id = new int[_Dressing._type.number];
        // _State
        _state.Init();
        // _Sprite
        sprite.Init();
        // _Effect
        effect.Init();
    }

    /// <summary>
    /// Places a freshly spawned character. It refreshes the name label, raises the tile-change and
    /// physics-refresh flags, faces a random way, clears the velocity, applies the start-position
    /// offset on phy, and starts an air jump flagged with from.other. It then hides the arrow.
    /// Direction_Random goes through Direction, so image must already be set.
    /// </summary>
    public void Init_Second ()
    {
        // Name_Refresh
        Name_Refresh();
        // is_Tile_Change
        True(ref is_Tile_Change);
        // is_Refresh
        True(ref phy.is_Refresh);
        // Direction_Random
        Direction_Random();
        // Speed_Zero
        Speed_Zero();
        // State_Start_Position_Offset
        mag.physics.State_Start_Position_Offset(ref phy, 2);
        // Jump
        _state.standard.air.Jump(states._jump.from.other, true);
        // arrow_Pivot
        Active(arrow_Pivot, false);
    }

    /// <summary>
    /// Alternative start for the client: it always faces right, marks the jump as a client start
    /// and begins the air jump with the client_Start origin code.
    /// </summary>
    public void Init_Client_Start ()
    {
        // Direction
        Direction(right);
        // is_Client_Start
        True(ref states._jump.is_Client_Start);
        // Jump
        _state.standard.air.Jump(states._jump.from.client_Start, true);
    }
    #endregion

    #region Update
    /// <summary>
    /// Per-frame entry point. The order matters: input is read first, and the speed accumulators
    /// are cleared before the state runs, so additions made during this frame start from zero.
    /// Physics runs after the state so it sees the speeds the state chose. Sprite and effect run
    /// last so they show the result.
    /// </summary>
    public void _Update ()
    {
        // Update_Debug
        Update_Debug();

        // Debug
        if(!debug.pause)
        {
            // _Input
            input._Update();
            // Add_Zero
            Speed_Add_Zero();
            // _State
            _state._Update();
            // _Physics
            physics._Update();
            // _Sprite
            sprite._Update();
            // _Effect
            effect._Update();
        }

        // _Image_Export
        image_Export._Update();
    }
    #endregion

    #region Update Debug
    /// <summary>
    /// Called at the start of each _Update, before the pause check; its body is empty.
    /// </summary>
    void Update_Debug ()
    {
    }

    /// <summary>
    /// Debug key handler that steps debug.state only while paused. Left arrow or A steps by 1
    /// toward left, right arrow or D by 1, F by 10 toward left, and G by 10 toward right, each
    /// within 0 to _Image.state.number - 1. It returns true when a key was handled.
    /// </summary>
    bool Term_Update_Debug_Image_Change ()
    {
        // Keys are ignored unless the simulation is paused, so it falls through to false.
        if(debug.pause)
        {
            // left
            if(Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A)) {
                // The else-if chain means only the first matching key is applied in a frame, even
                // if several are pressed.
                Add_Loop(ref debug.state, 0, _Image.state.number - 1, left, 1);
                return true;
            }
            // right
            else if(Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D)) {
                // This branch passes the literal 1 as the direction, where the 10-step right
                // branch passes right.
                Add_Loop(ref debug.state, 0, _Image.state.number - 1, 1, 1);
                return true;
            }
            // left 10
            else if(Input.GetKeyDown(KeyCode.F)) {
                Add_Loop(ref debug.state, 0, _Image.state.number - 1, left, 10);
                return true;
            }
            // right 10
            else if(Input.GetKeyDown(KeyCode.G)) {
                Add_Loop(ref debug.state, 0, _Image.state.number - 1, right, 10);
                return true;
            }
        }

        // Reached when not paused or when none of the four key sets was pressed this frame.
        return false;
    }
    #endregion
    
    #region Refresh
    /// <summary>
    /// 닉네임 정보를 텍스트에 최신화해주는 함수.
    /// </summary>
    public void Name_Refresh ()
    {
        // Shows the name object and writes the account user name into the label when the name
        // setting is on; otherwise it only hides the object and leaves the label text unchanged.
        if(Global.setting.ui.is_Name)
        {
            Active(name_Obj, true);
            Label_Text(ref name_Label, Global.account.user_Name);
        }

        else
            Active(name_Obj, false);
    }
    #endregion
    
    #region Direction
    /// <summary>
    /// 플레이어 캐릭터의 방향을 설정하는 함수.
    /// </summary>
    /// <param name="_Direction">캐릭터의 방향.</param>
    public void Direction (int _Direction)
    {
        // Direction
        Set(ref phy.direction, _Direction);

        // Scale_Setting
        ScaleSetX(image.root, phy.direction);
    }

    /// <summary>
    /// 플레이어 캐릭터의 방향을 반대방향으로 설정하는 함수.
    /// </summary>
    public void Direction_Opposite ()
    {
        // Direction
        Set(ref phy.direction, MyExtension.Opposite((phy.direction)));

        // Scale_Setting
        ScaleSetX(image.root, phy.direction);
    }

    /// <summary>
    /// Picks 0 or 1 with Random.Range(0, 2), whose upper bound is exclusive, so each facing has
    /// about even odds; 0 gives right and 1 gives left. It goes through Direction, so the image
    /// scale is updated as well.
    /// </summary>
    void Direction_Random ()
    {
        // Random_Value
        int _Random_Value = Random.Range(0, 2);

        // Random_Direction
        if(_Random_Value == 0)
            Direction(right);
        else
           Direction(left);
    }

    #endregion

    #region Position
    /// <summary>
    /// Moves the world position vertically by Y and keeps x. For example, a world position of (3,
    /// 5) with Y = -1 becomes (3, 4). A new Vector2 is built because the struct's y cannot be
    /// assigned through the property chain.
    /// </summary>
    public void Position_Y_offset (float Y)
    {
        // target_World_Position_Y
        float target_World_Position_Y = phy.position.world.y + Y;

        // Position
        Set(ref phy.position.world, new Vector2(phy.position.world.x, target_World_Position_Y));
    }
    #endregion

    #region Speed
    /// <summary>
    /// Adds both speed components into the per-frame accumulator, x first and then y.
    /// </summary>
    public void Speed_Add ()
    {
        // Speed_Add_X
        Speed_Add_X();

        // Speed_Add_Y
        Speed_Add_Y();
    }

    /// <summary>
    /// Adds MyExtension.TiMe of the horizontal speed to speed.add.x. When speed.x is exactly 0 the
    /// accumulator is left as it is.
    /// </summary>
    public void Speed_Add_X ()
    {
        if(phy.speed.x != 0)
            phy.speed.add.x += MyExtension.TiMe(phy.speed.x);
    }

    /// <summary>
    /// Same as Speed_Add_X for the vertical axis: a zero speed.y adds nothing.
    /// </summary>
    public void Speed_Add_Y ()
    {
        if(phy.speed.y != 0)
            phy.speed.add.y += MyExtension.TiMe(phy.speed.y);
    }

    /// <summary>
    /// Clears the velocity itself on both axes. The add accumulators are left alone; Speed_Add_Zero
    /// clears those.
    /// </summary>
    public void Speed_Zero ()
    {
        // Speed_Zero_X
        Speed_Zero_X();

        // Speed_Zero_Y
        Speed_Zero_Y();
    }

    public void Speed_Zero_X ()
    {
        Zero(ref phy.speed.x);
    }

    public void Speed_Zero_Y ()
    {
        Zero(ref phy.speed.y);
    }

    /// <summary>
    /// Clears only the accumulators, which _Update does every unpaused frame before the state runs.
    /// </summary>
    public void Speed_Add_Zero ()
    {
        // x
        Zero(ref phy.speed.add.x);
        // y
        Zero(ref phy.speed.add.y);
    }
    
    #endregion
    
    #region Root
    /// <summary>
    /// Resets the whole root pose: vertical position, angle and offset are each set to zero and
    /// copied to the image.
    /// </summary>
    public void Root_Zero ()
    {
        // Root_Position_Y
        Root_Position_Y(0);
        // Root_Angle
        Root_Angle(0);
        // Root_Offset
        Root_Offset_Zero();
    }

    /// <summary>
    /// With no arguments it resets the Y position and angle to 0 but keeps the root offset; call
    /// Root_Zero to reset all three.
    /// </summary>
    public void Root_Position_Angle (float Y = 0, float Angle = 0)
    {
        // Root_Position_Y
        Root_Position_Y(Y);
        // Root_Angle
        Root_Angle(Angle);
    }
    
    /// <summary>
    /// Records the value in phy.root first and then copies it to image.root, so the physics record
    /// and the drawn image stay in step.
    /// </summary>
    public void Root_Position_Y (float Y)
    {
        // Root_Position_Y
        Set(ref phy.root.position_Y, Y);

        // Position_Y
        PosSetY(image.root, phy.root.position_Y);
    }

    /// <summary>
    /// Stores the angle in phy.root and applies it to image.angle, which is also the parent that
    /// Objects_Bind_Position attaches held objects to.
    /// </summary>
    public void Root_Angle (float Angle)
    {
        // Root_Angle
        Set(ref phy.root.angle, Angle);
        
        // Angle
        AngleSet(image.angle, phy.root.angle);
    }
    
    /// <summary>
    /// Stores the offset in phy.root and applies it to image.offset.
    /// </summary>
    public void Root_Offset (Vector2 Offset)
    {
        // Root_Offset
        Set(ref phy.root.offset, Offset);

        // Position
        PosSet(image.offset, phy.root.offset);
    }

    /// <summary>
    /// Same as Root_Offset(Vector2.zero).
    /// </summary>
    public void Root_Offset_Zero ()
    {
        // Root_Offset
        Set(ref phy.root.offset, Vector2.zero);

        // Position
        PosSet(image.offset, phy.root.offset);
    }
    #endregion

    #region Handheld
    /// <summary>
    /// Writes the new id into the handheld dressing slot, saves the dressing data, redraws the
    /// handheld sprite, and then sends the stored id to the multiplayer passage. The id is not
    /// checked here.
    /// </summary>
    public void Handheld_Change (int Id)
    {
        // Handheld_Change
        Set(ref dressing_Id[_Dressing._type.handheld], Id);
        // Save
        mag.data.Save__Dressing();

        // Handheld_Refresh
        sprite.Handheld_Refresh();

        // Sends the slot index and the value just stored, not the argument, so others receive what
        // this player now holds.
        mag.multi.passage.Dressing_Change_Self
        (_Dressing._type.handheld, dressing_Id[_Dressing._type.handheld]);
    }

    // Empty
    public bool Term_Handheld_Empty ()
    {
        // Asks the dressing manager whether the current handheld id counts as empty.
        if(mag.dressing.handheld.Term__Empty(dressing_Id[_Dressing._type.handheld]))
            return true;
        return false;
    }

    // Id
    public bool Term_Handheld_Id (int Id)
    {
        // Compares the current handheld id directly against Id.
        if(dressing_Id[_Dressing._type.handheld] == Id)
            return true;
        return false;
    }

    // Action
    public bool Term_Handheld_Action (int Action_Id)
    {
        // Uses the current handheld id as an index into _Dressing.handhelds and Action_Id as an
        // index into its actions; neither index is range-checked here.
        if(_Dressing.handhelds[dressing_Id[_Dressing._type.handheld]].actions[Action_Id])
            return true;
        return false;
    }
    #endregion
    
    #region Objects
    /// <summary>
    /// Attaches a scene object to this player when the script and object ids pass the manager's
    /// check. It records the ids and this player's network name, looks up the object, and writes
    /// back-references (player parent type, name and Parent_Id) onto the object. It returns false
    /// and changes nothing when the check fails.
    /// </summary>
    public bool Objects_Bind (int Script_Id, int Object_Id, int Parent_Id)
    {
        // The check runs before any field is written, so a refused bind leaves the previous
        // binding in place.
        if(Term_Objects(Script_Id, Object_Id))
        {
            // Script_Id
            Set(ref objects.script_Id, Script_Id);
            // Object_Id
            Set(ref objects.object_Id, Object_Id);
            // Parent_Name
            Set(ref objects.parent_Name, Network_Name());
            // Parent_Id
            Set(ref objects.parent_Id, Parent_Id);
            // cls
            objects.cls = mag.objects.scripts[Script_Id].objects[Object_Id];

            // _Parent_Type
            Set(ref objects.cls._parent.type, mag.objects._parent.type.player);
            // _Parent_Name
            Set(ref objects.cls._parent.name, objects.parent_Name);
            // _Parent_Id
            Set(ref objects.cls._parent.id, Parent_Id);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Reparents the bound object under image.angle so it turns with the root angle, resets its
    /// scale to one and places it at Position. It does nothing when no object is bound.
    /// </summary>
    public void Objects_Bind_Position (Vector2 Position)
    {
        if(objects.cls)
        {
            // Parent
            ParentSet(objects.cls.root, image.angle);
            // Scale_One
            ScaleOne(objects.cls.root);
            // Position
            PosSet(objects.cls.root, Position);
        }
    }

    /// <summary>
    /// Moves the bound object back under the objects manager root and resets its scale. The ids and
    /// cls are kept, so call it before Objects_Clear; once cls is null this method can no longer
    /// find the object.
    /// </summary>
    public void Objects_Unbind ()
    {
        if(objects.cls)
        {
            // Parent
            ParentSet(objects.cls.root, mag.objects.root);
            // Scale_One
            ScaleOne(objects.cls.root);
        }
    }

    /// <summary>
    /// Forgets the binding: both ids go to -1, the name to empty, parent_Id to -1 and cls to null.
    /// It neither reparents the object nor resets the back-references written by Objects_Bind.
    /// </summary>
    public void Objects_Clear ()
    {
        // Script_Id
        Set(ref objects.script_Id, -1);
        // Object_Id
        Set(ref objects.object_Id, -1);
        // Parent_Name
        Set(ref objects.parent_Name, string.Empty);
        // Parent_Id
        Set(ref objects.parent_Id, -1);
        // cls
        objects.cls = null;
    }

    /// <summary>
    /// Checks the id pair with the objects manager; Objects_Bind depends on this before indexing
    /// scripts and objects.
    /// </summary>
    public bool Term_Objects (int Script_Id, int Object_Id)
    {
        if(mag.objects.Term_Script_Object_Id(Script_Id, Object_Id))
            return true;
        return false;
    }

    /// <summary>
    /// Overload that checks by script id plus the parent's network name and id instead of an object
    /// id.
    /// </summary>
    public bool Term_Objects (int Script_Id, string Parent_Name, int Parent_Id)
    {
        if(mag.objects.Term_Script_Parent(Script_Id, Parent_Name, Parent_Id))
            return true;
        return false;
    }

    /// <summary>
    /// Returns the name written into bindings: the local beside-multiplayer network id when that
    /// mode is active, otherwise the Photon player name.
    /// </summary>
    public string Network_Name ()
    {
        if(mag.multi.Term_Multiplay_Beside())
            return Global.multiplayer.beside.network_Id.self;
        return PhotonNetwork.playerName;
    }
    #endregion

    #region State
    // State
    public bool Term_State (int State)
    {
        // True only when the current state code equals State exactly.
        if(state == State)
            return true;
        return false;
    }
    #endregion
}
