/*
 * Drives one crab creature as a state machine with idle, walk, claw, shrink, swim and dive states,
 * running on the shared Objects__Main (om) body. Init must run first: it takes mag from om,
 * numbers the states, creates the physics body and sprite names, then enters idle. Each frame
 * _Update calls the current state's update, which sets speeds, timers and animation, and then
 * Physics, whose Physics_State_Renew can switch state on liquid, wall and ground contact. The
 * step, timer, time and sprite fields are shared by all states, and every state entry resets the
 * ones it reads. State_Carry, State_Pick_Down and State_Throw are the entry points for being held,
 * dropped or thrown.
 */
using UnityEngine;

/// <summary>
/// Every behaviour value lives in readonly nested settings objects; only the per-crab runtime
/// fields (timers, targets, counters) change after construction.
/// </summary>
public class Objects__Crab : MyBehaviour
{
    /// <summary>
    /// Copied from om.mag at the start of Init; Init_State and Init_Physics read it, so it must be
    /// set before them.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Owns the physics body (phy), the current state id, the sprites and the sprite name array;
    /// this class only reads and writes its fields.
    /// </summary>
    public Objects__Main om;

    // 동작 순서
    [System.NonSerialized]
    public int step;
    /// <summary>
    /// timer and time are passed together to Term_Timer, whose true result ends the current phase;
    /// idle, walk, the claw pause, swim and dive all reuse this one pair, and each entry refills it
    /// through Timer_Random or Zero.
    /// </summary>
    [System.NonSerialized]
    public float timer;

    // 동작 시간
    [System.NonSerialized]
    public float time;

    // 스프라이트
    string[] sprite_Names;

    // 화면 표시
    public Display display = new Display();
    public class Display
    {
        public readonly int offset = 10;
    }

    // 상태
    public States states = new States();
    /// <summary>
    /// Tuning per state; min/max pairs are handed to Random.Range or Timer_Random when a state is
    /// entered.
    /// </summary>
    public class States
    {
        public Id id = new Id();
        /// <summary>
        /// All six stay 0 until Init_State gives each one a value from a running counter;
        /// State_Update and the physics checks compare om.state against them.
        /// </summary>
        public class Id
        {
            public int idle;
            public int walk;
            public int claw;
            public int shrink;
            public int swim;
            public int dive;
        }

        // 대기
        public Idle idle = new Idle();
        public class Idle
        {
            public Times times = new Times();
            public class Times
            {
                /// <summary>
                /// Idle lasts a random time in this range, after which State_Idle_Update picks walk
                /// or claw.
                /// </summary>
                public readonly float min = 0.5f;
                public readonly float max = 3.0f;
            }
        }

        // 이동
        public Walk walk = new Walk();
        public class Walk
        {
            public Speeds speeds = new Speeds();
            public class Speeds
            {
                /// <summary>
                /// Walk speed is rolled in this range and multiplied by om.phy.direction, e.g. a
                /// roll of 25 gives 25 or -25 depending on direction.
                /// </summary>
                public readonly float min = 10f;
                public readonly float max = 40f;
            }
            public Times times = new Times();
            public class Times
            {
                public readonly float min = 0.5f;
                public readonly float max = 3.0f;
            }
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                /// <summary>
                /// This 4-frame, 0.075-interval animation is also reused by the shrink recovery,
                /// swim and carry.
                /// </summary>
                public readonly int step = 4;
                public readonly float interval = 0.075f;
            }
        }

        // 집게발 살펴보기 연출
        public Claw claw = new Claw();
        public class Claw
        {
            /// <summary>
            /// Snaps still to play; rolled with Random.Range(2, 4 + 1), so 2, 3 or 4 because the
            /// integer upper bound is exclusive.
            /// </summary>
            public int number;
            public Numbers numbers = new Numbers();
            public class Numbers
            {
                public readonly int min = 2;
                public readonly int max = 4;
            }
            public readonly float time = 0.5f;
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                public readonly int step = 2;
                public Interval interval = new Interval();
                public class Interval
                {
                    /// <summary>
                    /// _1 is the hold after switching to frame 2 and _2 the hold after switching
                    /// back to frame 1.
                    /// </summary>
                    public readonly float _1 = 0.1f;
                    public readonly float _2 = 0.15f;
                }
            }
            /// <summary>
            /// Length of the pause in step 2 after the last snap, before choosing idle or walk.
            /// </summary>
            public Times times = new Times();
            public class Times
            {
                public readonly float min = 0.5f;
                public readonly float max = 2.0f;
            }
            public Effect effect = new Effect();
            public class Effect
            {
                /// <summary>
                /// Added to the crab's world position to place the sharp effect on each snap.
                /// </summary>
                public readonly Vector2 position = new Vector2(-5f, 9.5f);
            }
        }

        // 숨기
        public Shrink shrink = new Shrink();
        public class Shrink
        {
            public Times times = new Times();
            public class Times
            {
                public readonly float min = 1f;
                public readonly float max = 3f;
            }
            public Rotate rotate = new Rotate();
            public class Rotate
            {
                /// <summary>
                /// The return rotation uses this magnitude; State_Shrink_Update gives it a sign
                /// depending on which half-turn the body ended in.
                /// </summary>
                public readonly float speed_Standard = 180f;
                public float speed;
            }
        }

        // 수영
        public Swim swim = new Swim();
        public class Swim
        {
            public Speed speed = new Speed();
            public class Speed
            {
                public Target target = new Target();
                public class Target
                {
                    /// <summary>
                    /// Speeds that Speed_Accelerate moves om.phy.speed toward during swim and dive.
                    /// </summary>
                    public float x;
                    public float y;
                }
                /// <summary>
                /// Filled at state entry with target minus current speed, so the ramp size depends
                /// on the gap at that moment.
                /// </summary>
                public Accelerate accelerate = new Accelerate();
                public class Accelerate
                {
                    public float x;
                    public float y;
                }

                /// <summary>
                /// Base horizontal swim speed; dive rolls its target.x in -30..30 from it.
                /// </summary>
                public readonly float x = 30f;
                public readonly float x_Swim_Min_Ratio = 0.5f;
                public readonly float y = 20f;
                public readonly float y_Ratio_By_Margin = 2f;

                /// <summary>
                /// Entering liquid outside swim and dive multiplies speed.x by this, e.g. 40
                /// becomes 10.
                /// </summary>
                public readonly float in_Water_Rate = 0.25f;
            }
            public Times times = new Times();
            public class Times
            {
                /// <summary>
                /// Both swim and dive durations are rolled from this range; when a dive ends, a new
                /// dive starts.
                /// </summary>
                public readonly float min = 2f;
                public readonly float max = 5f;
            }
            public Sprite sprite = new Sprite();
            public class Sprite
            {
                /// <summary>
                /// Dive, not swim, uses this 4-frame, 0.05-interval animation.
                /// </summary>
                public readonly int step = 4;
                public readonly float interval = 0.05f;
            }
            public Effect effect = new Effect();
            public class Effect
            {
                public readonly Vector2 position = new Vector2(0, 5f);
                /// <summary>
                /// Set when a dive arms the bubble timer and cleared by State_Set and State_Carry;
                /// State_Dive re-arms only when this is false.
                /// </summary>
                public bool is_Active;
                public Interval interval = new Interval();
                public class Interval
                {
                    public readonly float min = 2f;
                    public readonly float max = 3f;
                }
            }
        }

        public _Throw _throw = new _Throw();
        public class _Throw
        {
            /// <summary>
            /// State_Throw multiplies the thrown speed.x by this, e.g. 80 becomes 20.
            /// </summary>
            public readonly float speed_Down_Rate = 0.25f;
        }
    }

    // 스프라이트
    public Sprite sprite = new Sprite();
    /// <summary>
    /// Animation cursor: step is the current frame, step_Min/step_Max the loop range, and
    /// timer/time the hold before the next frame.
    /// </summary>
    public class Sprite
    {
        // 스프라이트 단계
        public int step;
        public int step_Min;
        public int step_Max;

        // 스프라이트 전환 시간
        public float timer;
        public float time;

        // 스프라이트 위치
        public Position position = new Position();
        public class Position
        {
            /// <summary>
            /// Pivot Y offsets: standard while free, carry while held; State_Pick_Down and
            /// State_Throw restore standard.
            /// </summary>
            public readonly int standard = 4;
            public readonly int carry = 3;
        }
    }
    // ReSharper disable once InconsistentNaming
    readonly string sprite_Name = "Objects_Crab";

    // 동작 이펙트
    // ReSharper disable once InconsistentNaming
    public _Effect _effect = new _Effect();
    /// <summary>
    /// Bubble timer for dive, armed by Effect_Time and re-rolled each time it fires.
    /// </summary>
    public class _Effect
    {
        // 동작 이펙트 시간
        public float timer;
        public float time;
    }

    // 크기
    public Size size = new Size();
    public class Size
    {
        /// <summary>
        /// Physics body size given to mag.physics._New; the height also sets the effect Y offset in
        /// Init.
        /// </summary>
        public readonly float width = 11;
        public readonly float height = 7;
    }

    // 이동
    // 회전 속도 비율
    public readonly float rotate_Rate = 10f;
    // 속도
    public Speeds speeds = new Speeds();
    public class Speeds
    {
        public readonly float heading = 0;
        public readonly float fall = 0;

        /// <summary>
        /// Ground friction applied only while shrinking.
        /// </summary>
        public readonly float friction = 100;
        /// <summary>
        /// gravity is applied only in the air and out of liquid, and fall speed is capped at
        /// fall_limit.
        /// </summary>
        public readonly float fall_limit = -200;
        public readonly float gravity = 200;
        /// <summary>
        /// Shrink bounces reverse a speed axis and halve it.
        /// </summary>
        public readonly float bounce_Decelerate_Rate = 0.5f;

        /// <summary>
        /// Shrink bounces happen only while some axis speed is beyond ±5, so a slow shell can come
        /// to rest against a wall.
        /// </summary>
        public readonly float min = 5f;
    }

    // 개체별 초기화.
    public void Init(int Direction)
    {
        // mag must be set before Init_State and Init_Physics, which both read it.
        mag = om.mag;

        Init_State();
        // Creates om.phy, which every later direction and speed write goes to.
        Init_Physics();

        Init_Sprite();

        om.Direction_Init(Direction);

        // The effect Y offset is MyExtension.Half of size.height (7).
        Set(ref om._effect.position_Y_Offset, MyExtension.Half(size.height));

        // Entered last because State_Idle needs the state ids and sprite name prefixes built
        // above.
        State_Idle();
    }
    void Init_Sprite()
    {
        // The pivot starts unflipped at the standard height of 4.
        ScaleSetX(om.pivot, 1f);
        PosSetY(om.pivot, sprite.position.standard);
        Actives(om.objs, true);
        PosSetX_Array(om.objs, 0.5f);
        // Every local prefix starts as the base name; entries 0 to 2 then get the back, front and
        // eyes suffixes that _Sprite_Name_Set later extends.
        sprite_Names = new string[om.sprite_Names.Length];
        Sets(ref sprite_Names, sprite_Name);
        String_Add(ref sprite_Names[0], str_Back);
        String_Add(ref sprite_Names[1], str_Front);
        String_Add(ref sprite_Names[2], str_Eyes);

        // 팔레트 설정.
        int Id = om.script_Id;
        // Picks a colour pair by crab variant id; an id matching none of these branches leaves the
        // colours as they were.
        if (Id == _Objects.id.animal.crab.orange_A)
        {
            om._Sprite_Color(_Palette._orange.a._4, _Palette._orange.a._3, 0);
        }
        else if (Id == _Objects.id.animal.crab.red)
        {
            om._Sprite_Color(_Palette._red._4, _Palette.red, 0);
        }
        else if (Id == _Objects.id.animal.crab.orange_B)
        {
            om._Sprite_Color(_Palette._orange.b._4, _Palette._orange.b._3, 0);
        }
        else if (Id == _Objects.id.animal.crab.yellow)
        {
            om._Sprite_Color(_Palette._orange.b._3, _Palette._yellow._3, 0);
        }
        else if (Id == _Objects.id.animal.crab.green_A)
        {
            om._Sprite_Color(_Palette._green.a._4, _Palette._green.a._3, 0);
        }
        else if (Id == _Objects.id.animal.crab.green_B)
        {
            om._Sprite_Color(_Palette._green.b._4, _Palette._green.b._3, 0);
        }
        else if (Id == _Objects.id.animal.crab.greenblue)
        {
            om._Sprite_Color(_Palette._greenblue._4, _Palette._greenblue._3, 0);
        }
        else if (Id == _Objects.id.animal.crab.blue)
        {
            om._Sprite_Color(_Palette._blue.b._3, _Palette._blue.b._2_25, 0);
        }
        else if (Id == _Objects.id.animal.crab.purple)
        {
            om._Sprite_Color(_Palette._purple.b._3, _Palette._purple.b._2_25, 0);
        }
        else if (Id == _Objects.id.animal.crab.pink)
        {
            om._Sprite_Color(_Palette._pink.b._2_75, _Palette._pink.b._2, 0);
        }
        else if (Id == _Objects.id.animal.crab.brown_A)
        {
            om._Sprite_Color(_Palette._brown.a._3, _Palette._brown.a._2, 0);
        }
        else if (Id == _Objects.id.animal.crab.brown_B)
        {
            om._Sprite_Color(_Palette._brown.b._3, _Palette._brown.b._2, 0);
        }
        else if (Id == _Objects.id.animal.crab.black)
        {
            om._Sprite_Color(_Palette._grey._85, _Palette._grey._75, 0);
        }
        else if (Id == _Objects.id.animal.crab.white)
        {
            om._Sprite_Color(_Palette._grey._30, _Palette.white, 0);
        }

        // 눈 스프라이트 색상 고정.
        om._Sprite_Color(_Palette.white, 2);

        // 스프라이트 깊이 설정.
        om._Sprite_Depth_Array(_Sprite.depth.objects_Back);
    }

    // 실행.
    public void _Update()
    {
        // Only when om allows updating and the crab is on screen does the full step run, in order:
        // Speed_Add_Zero, State_Update (which adds to om.phy.speed.add.x or calls
        // Speed_Add_Timer), Physics, then Position_Save.
        if (om.Term_Update())
        {
            if (om.Term_Is_Display(false))
            {
                // 정지 시 미끄러짐 제거.
                om.Speed_Add_Zero();

                State_Update();
                Physics();

                // 현재 위치 저장.
                om.Position_Save(false);
            }
            else
            {
                // 화면 밖이면 개체 삭제.
                om.Display_Outside_Check_Remove();
            }
        }
        else if (om.Term_Carry())
        {
            // While carried, no state or physics runs; only the animation advances.
            State_Carry_Update();
        }
    }

    // 상태 초기화.
    void Init_State()
    {
        // Each Order call takes the next value from the counter, so the call order fixes the ids;
        // a new state needs an Order call here and a branch in State_Update.
        int State_Id = mag.objects._states.id.standard;
        Order(ref State_Id, ref states.id.idle);
        Order(ref State_Id, ref states.id.walk);
        Order(ref State_Id, ref states.id.claw);
        Order(ref State_Id, ref states.id.shrink);
        Order(ref State_Id, ref states.id.swim);
        Order(ref State_Id, ref states.id.dive);
    }
    // 상태 갱신.
    void State_Update()
    {
        // An om.state matching none of the ids does nothing for that frame.
        if (om.state == states.id.idle)
        {
            State_Idle_Update();
        }
        else if (om.state == states.id.walk)
        {
            State_Walk_Update();
        }
        else if (om.state == states.id.claw)
        {
            State_Claw_Update();
        }
        else if (om.state == states.id.shrink)
        {
            State_Shrink_Update();
        }
        else if (om.state == states.id.swim)
        {
            State_Swim_Update();
        }
        else if (om.state == states.id.dive)
        {
            State_Dive_Update();
        }
    }
    /// <summary>
    /// Clearing is_Active here means the next State_Dive after any other state re-arms the bubble
    /// interval.
    /// </summary>
    void State_Set(int State)
    {
        Set(ref om.state, State);
        Active(ref states.swim.effect.is_Active, false);
    }
    void State_Wall()
    {
        // Random.Range(0, 2) yields 0 or 1 with equal chance.
        int r = Random.Range(0, 2);
        if (r == 0)
        {
            State_Idle();
        }
        else if (r == 1)
        {
            Direction_Change();
            State_Walk();
        }
    }

    // 상태 - 대기
    void State_Idle()
    {
        State_Set(states.id.idle);

        om.Speed_Zero();

        // 스프라이트 재생.
        _Sprite_Name_Set(str_Idle);
        _Sprites_Refresh();

        // 시간 설정.
        om.Timer_Random(ref timer, ref time, states.idle.times.min, states.idle.times.max);
    }
    void State_Idle_Update()
    {
        // 움직임.
        om.Speed_Add_Timer();

        // 시간 갱신.
        if (Term_Timer(ref timer, time))
        {
            // r is 0 to 3, so walk follows 3 times in 4 and claw once in 4.
            int r = Random.Range(0, 4);
            if (r <= 2)
            {
                State_Walk();
            }
            else
            {
                State_Claw();
            }
        }
    }

    // 상태 - 이동
    void State_Walk()
    {
        State_Set(states.id.walk);

        Direction_Random();

        om.Speed_Zero();

        // 이동 속도 설정.
        om.phy.speed.x = Random.Range(states.walk.speeds.min, states.walk.speeds.max) * om.phy.direction;

        _Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);

        // 스프라이트 재생.
        _Sprite_Name_Set(str_Walk);
        _Sprites_Refresh(sprite.step);

        // 시간 설정.
        om.Timer_Random(ref timer, ref time, states.walk.times.min, states.walk.times.max);
    }
    void State_Walk_Update()
    {
        // Adds this frame's movement, scaled by MyExtension.TiMe, to the additive speed that
        // Speed_Add_Zero handles at the start of the next frame.
        om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);

        _Sprites_Loop();

        // 시간 갱신.
        if (Term_Timer(ref timer, time))
        {
            int r = Random.Range(0, 2);
            if (r == 0)
            {
                State_Idle();
            }
            else if (r == 1)
            {
                // A new walk re-rolls direction, speed and duration.
                State_Walk();
            }
        }
    }

    // 상태 - 집게 발 살펴보기
    void State_Claw()
    {
        State_Set(states.id.claw);

        _Sprite_Name_Set(str_Claw);

        // Claw starts on frame 1 with sub-step 0, and timer is zeroed for the 0.5 s
        // Term_Timer_Step wait.
        One(ref sprite.step);
        _Sprites_Refresh(sprite.step);

        Zero(ref step);
        Zero(ref timer);
    }
    void State_Claw_Update()
    {
        // 살펴보기 횟수 설정.
        if (step == 0)
        {
            // When the wait ends, Term_Timer_Step moves step to 1, which is the only way sub-step
            // 1 is reached.
            if (Term_Timer_Step(ref step, ref timer, states.claw.time))
            {
                // Example: a roll of 3 is cut to 2 here while frame 2 is shown; in step 1 frame 2
                // shows twice more, each decrement spawns an effect, and the second reaches 0 and
                // moves to step 2.
                states.claw.number = Random.Range(states.claw.numbers.min, states.claw.numbers.max + 1);

                sprite.step++;
                _Sprites_Refresh(sprite.step);

                // 스프라이트 반복 시간 설정.
                Zero(ref sprite.timer);
                sprite.time = states.claw.sprite.interval._1;

                states.claw.number--;
            }
        }
        // 집게 발 살펴보기.
        else if (step == 1)
        {
            // Alternates sprite.step between 1 and 2; each switch gets the hold time set below for
            // the next frame.
            if (Term_Timer_Step_Loop(ref sprite.step, 1, states.claw.sprite.step, ref sprite.timer, sprite.time))
            {
                _Sprites_Refresh(sprite.step);

                // 스프라이트 반복 시간 설정.
                if (sprite.step == 1)
                {
                    sprite.time = states.claw.sprite.interval._2;
                }
                else
                {
                    sprite.time = states.claw.sprite.interval._1;

                    // Counts down on every switch to frame 2 only.
                    states.claw.number--;

                    // 살펴보기를 모두 반복한 경우.
                    if (states.claw.number <= 0)
                    {
                        // 다음 단계.
                        step++;

                        // 시간 설정.
                        om.Timer_Random(ref timer, ref time, states.claw.times.min, states.claw.times.max);
                    }

                    // 화면 표시 중이면.
                    if (mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard))
                    {
                        // 이펙트 발생 위치 계산.
                        Vector2 Position = om.phy.position.world + states.claw.effect.position;

                        // 이펙트 발생 위치 설정.
                        mag.effect._Set(mag.effect._id.sharp, Position, 0);
                    }
                }
            }
        }
        // 대기.
        else if (step == 2)
        {
            // 시간 갱신.
            if (Term_Timer(ref timer, time))
            {
                // After the pause, idle and walk are equally likely.
                int r = Random.Range(0, 2);
                if (r == 0)
                {
                    State_Idle();
                }
                else
                {
                    State_Walk();
                }
            }
        }
    }

    // 상태 - 숨기
    void State_Shrink()
    {
        State_Set(states.id.shrink);

        // Shrink shows frame 0 of the shrink sprites; step 0 is tumbling and any other value is
        // the return rotation.
        _Sprite_Name_Set(str_Shrink);
        _Sprites_Refresh();

        // 동작 순서 초기화.
        Set(ref step, 0);

        // 시간 설정.
        om.Timer_Random(ref timer, ref time, states.shrink.times.min, states.shrink.times.max);
    }
    void State_Shrink_Update()
    {
        om.Speed_Add_Timer();

        // 몸체 회전.
        if (step == 0)
        {
            // 이동 중이면 진행 방향 기준으로 회전.
            if (om.phy.speed.x != 0)
            {
                // Rotation is proportional to speed.x times rotate_Rate, and its sign is the
                // opposite of the pivot's X scale.
                AngleAdd(om.pivot, MyExtension.TiMe(om.phy.speed.x * rotate_Rate) * MyExtension.Opposite(MyExtension.ScaleX(om.pivot)));
            }

            // 지면에 있거나 액체 진입 시 회전 멈춤.
            if ((om.phy.contact.bottom && om.phy.speed.x == 0) || om.Term_Contact_Interact_Liquid())
            {
                // 시간 갱신.
                if (Term_Timer_Step(ref step, ref timer, states.claw.time))
                {
                    _Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);

                    // 스프라이트 재생.
                    _Sprite_Name_Set(str_Walk);
                    _Sprites_Refresh(sprite.step);

                    // 회전 속도 방향 설정.
                    AngleSet(om.pivot, MyExtension.AngleZ(om.pivot) % 360);
                    if (MyExtension.AngleZ(om.pivot) < 180)
                    {
                        Set(ref states.shrink.rotate.speed, MyExtension.Opposite(states.shrink.rotate.speed_Standard));
                    }
                    else
                    {
                        Set(ref states.shrink.rotate.speed, states.shrink.rotate.speed_Standard);
                    }
                }
            }
        }
        // 복귀 회전.
        else
        {
            bool Check = false;
            // Next angle after this frame's rotation; finishing is detected when it passes 360
            // (positive speed) or 0 (negative).
            float angle = MyExtension.AngleZ(om.pivot) + MyExtension.TiMe(states.shrink.rotate.speed);

            // 회전 완료 확인.
            if (states.shrink.rotate.speed > 0)
            {
                if (angle >= 360)
                {
                    Active(ref Check, true);
                }
            }
            else
            {
                if (angle <= 0)
                {
                    Active(ref Check, true);
                }
            }

            // 회전 진행.
            if (!Check)
            {
                AngleSet(om.pivot, angle);
                _Sprites_Loop();
            }
            // 회전 완료.
            else
            {
                // 회전 초기화.
                AngleZero(om.pivot);

                // 액체 진입 중이 아니면.
                if (!om.Term_Contact_Interact_Liquid())
                {
                    int r = Random.Range(0, 2);
                    if (r == 0)
                    {
                        State_Idle();
                    }
                    else if (r == 1)
                    {
                        State_Walk();
                    }
                }
                // 액체 진입 중이면.
                else
                {
                    State_Dive();
                }
            }
        }
    }

    // 상태 - 수영
    void State_Swim()
    {
        // Swim uses walk frames; speed.y is zeroed so the only vertical motion comes from physics.
        State_Set(states.id.swim);

        AngleZero(om.pivot);

        // 속도 설정.
        om.Speed_X_Swim_Set(ref states.swim.speed.target.x, states.swim.speed.x, states.swim.speed.x_Swim_Min_Ratio);
        Set(ref om.phy.speed.y, 0);

        // 가속도 설정.
        Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);

        // 스프라이트 재생.
        _Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);
        _Sprite_Name_Set(str_Walk);
        _Sprites_Refresh(sprite.step);

        // 시간 설정.
        om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);
    }
    void State_Swim_Update()
    {
        // 가속.
        om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);

        om.phy.speed.add.x += MyExtension.TiMe(om.phy.speed.x);

        _Sprites_Loop();

        // 시간 갱신.
        if (Term_Timer(ref timer, time))
        {
            // Swim always ends in a dive when its time runs out.
            State_Dive();
        }
    }

    // 상태 - 잠수
    void State_Dive()
    {
        // 상태 설정.
        Set(ref om.state, states.id.dive);

        // 속도 설정.
        states.swim.speed.target.x = Random.Range(MyExtension.Opposite(states.swim.speed.x), states.swim.speed.x);
        om.Speed_Y_Dive_Set(ref states.swim.speed.target.y, states.swim.speed.y, states.swim.speed.y_Ratio_By_Margin);

        // 가속도 설정.
        Set(ref states.swim.speed.accelerate.x, states.swim.speed.target.x - om.phy.speed.x);
        Set(ref states.swim.speed.accelerate.y, states.swim.speed.target.y - om.phy.speed.y);

        // 스프라이트 재생.
        _Sprite_Set(states.swim.sprite.step, states.swim.sprite.interval);
        _Sprite_Name_Set(str_Swim);
        _Sprites_Refresh(sprite.step);

        // 시간 설정.
        om.Timer_Random(ref timer, ref time, states.swim.times.min, states.swim.times.max);

        // 잠수 이펙트 발생 중이 아니면 이펙트 발생 시간 설정.
        if (!states.swim.effect.is_Active)
        {
            True(ref states.swim.effect.is_Active);
            // Effect_Time zeroes _effect.timer and sets a 2 to 3 s wait before the first bubble.
            Effect_Time(Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));
        }
    }
    void State_Dive_Update()
    {
        // 가속.
        om.Speed_Accelerate(ref om.phy.speed.x, states.swim.speed.target.x, states.swim.speed.accelerate.x);
        om.Speed_Accelerate(ref om.phy.speed.y, states.swim.speed.target.y, states.swim.speed.accelerate.y);

        // 움직임.
        om.Speed_Add_Timer();

        _Sprites_Loop();

        // 이펙트 시간 갱신.
        if (Term_Timer(ref _effect.timer, _effect.time))
        {
            // 이펙트 발생 시간 설정.
            Set(ref _effect.time, Random.Range(states.swim.effect.interval.min, states.swim.effect.interval.max));

            // 화면 표시 중이면.
            if (mag.camera.Term__Display(om.phy.position.world, display_Offset_Standard))
            {
                // 이펙트 발생 위치 계산.
                Vector2 Position = om.phy.position.world + states.swim.effect.position;

                // 이펙트 발생 위치 설정.
                mag.effect.Set__Type(mag.effect._id.liquid.bubble, Position, mag.physics._interact.liquid.type.water, 0);
            }
        }

        // 시간 갱신.
        if (Term_Timer(ref timer, time))
        {
            // Re-entering dive rolls new targets and a new duration without leaving the state.
            State_Dive();
        }
    }

    // 액션 - 들기.
    public void State_Carry()
    {
        // om.state is left as it was; the carry branch of _Update only loops the walk animation
        // set here.
        PosSetY(om.pivot, sprite.position.carry);

        // 회전 초기화.
        AngleZero(om.pivot);

        // 이펙트 발생 중지.
        Active(ref states.swim.effect.is_Active, false);

        // 스프라이트 재생.
        _Sprite_Set(states.walk.sprite.step, states.walk.sprite.interval);
        _Sprite_Name_Set(str_Walk);
        _Sprites_Refresh(sprite.step);
    }
    // 액션 - 들기.
    void State_Carry_Update()
    {
        _Sprites_Loop();
    }
    // 액션 - 내려놓기.
    public void State_Pick_Down()
    {
        PosSetY(om.pivot, sprite.position.standard);
        ScaleSetX(om.pivot, 1);

        // After restoring the pivot height and unflipping, the crab goes to idle, which zeroes
        // speed.
        State_Idle();
    }
    // 액션 - 던지기.
    public void State_Throw()
    {
        // 스프라이트 위치 설정.
        PosSetY(om.pivot, sprite.position.standard);
        ScaleSetX(om.pivot, 1);

        // Shrink keeps the thrown speed, which is then cut to a quarter, so the shell tumbles and
        // bounces before settling.
        State_Shrink();

        // 이동 속도 감소.
        Set(ref om.phy.speed.x, om.phy.speed.x * states._throw.speed_Down_Rate);
    }

    // 개체 초기화.
    void Init_Physics()
    {
        // 개체 초기화.
        mag.physics._New(ref om.phy, Vector2.zero, size.width, size.height, _Objects.objects[om.script_Id].position_Pivot_Type);
    }

    // 실행.
    void Physics()
    {
        // 이전 위치 저장.
        om.Physics_Prev();

        // 유효한 위치이면.
        if (om.Term_Physics())
        {
            // 액체 진입 확인을 위해 연산 전에 미리 확인해서 설정.
            om.Physics_Prev_Liquid();

            // 이동 계산.
            Physics_Liquid_Speed_Offset();
            // Physics_Prev_Liquid runs before these calculations so that the liquid enter and
            // leave checks in Physics_State_Renew can see this frame's change.
            om.Physics_Speed_Limit();

            Physics_Slope();
            // Physics_Check runs after the speed changes above and before Physics_After reads
            // border contacts.
            om.Physics_Check();

            // 이동 처리.
            Physics_After();

            // Physics_Update (friction and gravity) runs afterwards even when Term_Physics is
            // false.
            Physics_State_Renew();
        }

        // 공통 처리.
        Physics_Update();
    }
    void Physics_Liquid_Speed_Offset()
    {
        // 수영 중, 잠수 중 제외.
        if (om.state != states.id.swim && om.state != states.id.dive)
        {
            // Swim and dive are skipped because their speeds come from the acceleration targets.
            mag.physics.Liquid_Speed_Offset(ref om.phy);
        }
    }
    void Physics_Slope()
    {
        // 이동 중일 때만 경사 적용.
        if (om.state == states.id.walk)
        {
            // Only walking follows slopes; the other states ignore them.
            mag.physics.Slope(ref om.phy, true);
        }
    }
    void Physics_After()
    {
        if (om.state == states.id.shrink)
        {
            // 속도가 일정치보다 높을 경우.
            if (om.phy.speed.x < MyExtension.Opposite(speeds.min) || om.phy.speed.x > speeds.min
             || om.phy.speed.y < MyExtension.Opposite(speeds.min) || om.phy.speed.y > speeds.min)
            {
                // 벽과 충돌 시.
                if (mag.physics.Term_Movement_Border_Horizontal(om.phy))
                {
                    // 속도 되튐 처리.
                    om.phy.speed.x *= MyExtension.Opposite(speeds.bounce_Decelerate_Rate);

                    om.Sound_Play(_Sound._id.se.shell_Impact);
                }
                if (mag.physics.Term_Movement_Border_Vertical(om.phy))
                {
                    // 속도 되튐 처리.
                    om.phy.speed.y *= MyExtension.Opposite(speeds.bounce_Decelerate_Rate);
                }
            }
        }

        // Runs in every state, not just shrink.
        om.Speed_Y_Heading(speeds.fall);
    }
    void Physics_State_Renew()
    {
        // 액체 진입.
        if (om.Term_Effect_Liquid_In())
        {
            // 물과 충돌 시 이동 속도 감소.
            if (om.state != states.id.swim && om.state != states.id.dive)
            {
                // Example: a walk speed of 40 becomes 10 on entering water.
                Set(ref om.phy.speed.x, om.phy.speed.x * states.swim.speed.in_Water_Rate);
            }

            // 숨기 중이 아니면 일정 확률로 수영.
            if (om.state != states.id.shrink)
            {
                // Half the time the crab swims and returns; otherwise it keeps its state and the
                // contact checks below may still start a dive.
                int r = Random.Range(0, 2);
                if (r == 0)
                {
                    // 수면 위(벽) 위치 보정.
                    om.Position_Water_In();

                    State_Swim();
                    return;
                }
            }
        }
        // 액체 이탈.
        if (om.Term_Effect_Liquid_Out())
        {
            // 수면 위(벽) 위치 보정.
            om.Position_Water_Out();

            // 수면 위로 떠오르기.
            Set(ref om.phy.speed.y, 0);

            // 숨기 중이 아니면 수영.
            if (om.state != states.id.shrink)
            {
                // Leaving liquid sets speed.y to 0 and starts a swim unless shrinking; a shrinking
                // crab falls through to the checks below.
                State_Swim();
                return;
            }
        }
        // 액체 오브젝트 충돌.
        if (om.Term_Contact_Interact_Liquid())
        {
            // 숨기, 수영, 잠수 중 제외.
            if (om.state != states.id.shrink && om.state != states.id.swim && om.state != states.id.dive)
            {
                // Idle, walk or claw crabs touching liquid start diving; each branch returns so at
                // most one state change happens per frame.
                State_Dive();
                return;
            }
            if (om.state == states.id.swim && mag.physics.Term_Movement_Border_Horizontal(om.phy))
            {
                // 수영 중 충돌.
                Physics_State_Renew_Swim_Direction_Change();
                return;
            }
        }
        // 수영 중일 때.
        else if (om.state == states.id.swim)
        {
            // 벽 충돌 확인.
            if (mag.physics.Term_Movement_Border_Horizontal(om.phy))
            {
                // A swim with no liquid contact either turns at a wall or becomes a walk.
                Physics_State_Renew_Swim_Direction_Change();
            }
            // 상태 설정.
            else
            {
                State_Walk();
            }
            return;
        }
        // 이동 중.
        if (om.state == states.id.walk && mag.physics.Term_Movement_Border_Horizontal(om.phy))
        {
            // Only a walking crab reacts to a side wall here.
            State_Wall();
            return;
        }
        // 대기 중.
        if (om.state == states.id.idle)
        {
            // 낙하 중, 지면에 있으면 낙하 속도 제거.
            if (om.phy.speed.y < 0 && om.phy.contact.bottom)
            {
                // An idle crab that lands loses its downward speed.
                Zero(ref om.phy.speed.y);
            }
        }
        // 이동 중.
        else if (om.state == states.id.walk && !om.phy.contact.bottom)
        {
            // Walking off an edge drops to idle until ground is found again.
            State_Idle();
        }
    }
    void Physics_State_Renew_Swim_Direction_Change()
    {
        // 수면 위(벽) 위치 보정.
        om.Position_Swim_Wall();

        // Speed is zeroed before State_Swim, so accelerate.x equals the new target.x.
        Zero(ref om.phy.speed.x);
        Direction_Change();
        State_Swim();
    }
    void Physics_Update()
    {
        Friction();
        Gravity();
    }

    // 마찰력.
    void Friction()
    {
        // Only the shrinking shell slides to a stop; other states set speed themselves.
        if (om.state == states.id.shrink && om.phy.contact.bottom)
        {
            mag.physics.Friction_Run(ref om.phy, speeds.friction);
        }
    }
    // 중력.
    void Gravity()
    {
        // No gravity on ground or while in liquid, so swim and dive vertical motion comes only
        // from their own speeds.
        if (!om.phy.contact.bottom && !mag.physics.Term_Contact_Liquid(om.phy))
        {
            mag.physics.Gravity_Run(ref om.phy, speeds.gravity, speeds.fall_limit);
        }
    }

    // 방향 설정.
    void Direction_Random()
    {
        int r = Random.Range(0, 2);
        if (r == 0)
        {
            // Even odds of right or left.
            Set(ref om.phy.direction, right);
        }
        else
        {
            Set(ref om.phy.direction, left);
        }
    }
    void Direction_Change()
    {
        // Any direction that isn't right becomes right.
        if (om.phy.direction == right)
        {
            Set(ref om.phy.direction, left);
        }
        else
        {
            Set(ref om.phy.direction, right);
        }
    }

    // 스프라이트 재생.
    // 스프라이트 설정.
    void _Sprite_Set(int Step, float Interval)
    {
        // Frame range 1..Step and the interval go to MyBehaviour.Sprite_Set, which gets
        // sprite.step, timer and time by ref.
        MyBehaviour.Sprite_Set(ref sprite.step_Min, 1, ref sprite.step_Max, Step, ref sprite.step, ref sprite.timer, ref sprite.time, Interval);
    }
    // 스프라이트 이름 설정
    void _Sprite_Name_Set(string Sprite_Name)
    {
        int i = 0;
        // Each name is built from the fixed prefix from Init_Sprite, not from om's current name,
        // so repeated state changes never stack suffixes; only entries 0 to 2 are rewritten.
        Set(ref om.sprite_Names[i], sprite_Names[i] + Sprite_Name); i++;
        Set(ref om.sprite_Names[i], sprite_Names[i] + Sprite_Name); i++;
        Set(ref om.sprite_Names[i], sprite_Names[i] + Sprite_Name); i++;
    }
    void _Sprites_Refresh(int Step = 0)
    {
        // Step defaults to 0, the single frame idle and shrink show.
        MyBehaviour.Sprites_Refresh(ref om.sprites, om.sprite_Names, Step, 0, 0);
    }
    void _Sprites_Loop()
    {
        // Loops within step_Min..step_Max as set by _Sprite_Set; claw uses its own
        // Term_Timer_Step_Loop instead.
        MyBehaviour.Sprites_Loop(ref sprite.timer, sprite.time, ref sprite.step, sprite.step_Min, sprite.step_Max, ref om.sprites, om.sprite_Names);
    }

    // 이펙트 발생 시간 설정.
    void Effect_Time(float Time)
    {
        // Restarts the bubble countdown from zero with the given wait.
        Zero(ref _effect.timer);
        Set(ref _effect.time, Time);
    }
}
