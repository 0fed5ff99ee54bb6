/*
 * Shows the player's candy total on a button that slides in and out. When the total changes, the
 * shown number counts from the old value to the new one, and on a gain pooled candy sprites first
 * scatter and then fly to the candy icon. Change writes the new total to Global.currency and
 * PlayerPrefs at once, then sets up three state machines: the button slide, the count (operate)
 * and the flight (recovery). Currency_Update advances all three each frame. Init must run first,
 * because it numbers the steps, fills the candy pool and records the icon position the flight aims
 * at.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_Currency : MyBehaviour
{
    #region System

    public Manager       mag;
    public GameObject    root;
    public GameObject[]  anchor_Left_Objs;
    public GameObject    button_Obj;
    public GameObject    button_Candy_Root;
    public GameObject    button_Candy_Obj;
    public UISprite      button_Candy_Sprite;
    public GameObject    value_Root;
    public GameObject    value_Obj;
    public UILabel       value_Label;
    public GameObject    button_Add__Root;
    public GameObject    recovery_Root;
    public GameObject    recovery_Pivot;
    public GameObject    candy_Prefab;

    #endregion

    #region 開關設置

    // Type
    [System.NonSerialized]
    public int    type;
    /// <summary>
    /// Ids numbered by Init_Array so a kind can be stored and compared as an int.
    /// </summary>
    public  Types types = new Types();

    // Button
    public Button button = new Button();

    // Operate
    public Operate operate = new Operate();

    // Recovery
    public Recovery  recovery = new Recovery();
    /// <summary>
    /// Pool of flying candies, filled with 50 by Init and grown by Recovery_Candy when one gain
    /// needs more; it never shrinks, and entries past recovery.number are kept inactive.
    /// </summary>
    public List<Candys> candys = new List<Candys>();

    // Layout
    public _Layout _layout = new _Layout();

    #endregion

    #region 類別

    public class Types
    {
        public int standard;
        public int recovery;
    }
    /// <summary>
    /// active means a slide is running, while is_Enable means the bar was opened through Enable (or
    /// counted as open by Change), which keeps the button up once a count ends.
    /// </summary>
    public class Button
    {
        // Condition
        public bool active;
        public bool is_Enable;

        // Timer
        public int   step;
        public float timer;

        // Other
        public Steps           steps    = new Steps();
        public Time            time     = new Time();
        public Position        position = new Position();
        public AnimationCurve  animation;

        public class Steps
        {
            public int _in;
            public int _out;
        }
        public class Time
        {
            public readonly float move = 0.2f;
            public readonly float stay = 3f;
        }
        /// <summary>
        /// Y of the button: -6 at rest and 8 outside; a slide between them takes 0.2 s.
        /// </summary>
        public class Position
        {
            public readonly float standard = -6f;
            public readonly float outside = 8f;
        }
    }
    /// <summary>
    /// Counts the shown number from value.start to value.end over time seconds, then waits
    /// time_Interval seconds before the button may slide out.
    /// </summary>
    public class Operate
    {
        // Condition
        public bool active;

        // Timer
        public int step;
        public float timer;

        // Value
        public float time;
        public float time_Interval;

        // Animation
        public AnimationCurve animation;

        // Type
        public Value             value    = new Value();
        public Steps             steps    = new Steps();
        public Times             times    = new Times();
        public Increase          increase = new Increase();
        public Candy             candy    = new Candy();

        public class Value
        {
            public int start;
            public int end;
        }

        public class Steps
        {
            public int operate;
            public int interval;
        }
        public class Times
        {
            public readonly float per_Value = 0.005f;   // 1 candy = 0.005f sec
            public readonly float interval = 3f;
        }

        /// <summary>
        /// Timing of the candy-icon pulse that Operate_Update triggers while counting up; 0.12 s is
        /// also the length of one pulse.
        /// </summary>
        public class Increase
        {
            // Condition
            public bool active;

            // Timer
            public float timer;

            // value
            public readonly float time = 0.12f;
        }
        public class Candy
        {
            // Condition
            public bool active;

            // Timer
            public float timer;

            // Other
            public AnimationCurve scale_Anim;
            public AnimationCurve alpha_Anim;

            // Type
            public Scale scale = new Scale();

            public class Scale
            {
                public readonly float min = 1f;
                public readonly float max = 2f;
            }
        }
    }

    /// <summary>
    /// Candy flight for a gain: candies spread out over 0.2 s, hold for 1 s, then fly to the icon
    /// over 0.4 s.
    /// </summary>
    public class Recovery
    {        
        // Condition
        public bool active;

        // Value
        public int number;

        // Timer
        public int step;
        public float timer;
        public float time;

        // Value
        public readonly int init_Candy_Number = 50;
        /// <summary>
        /// A gain of 5 or less uses 20 candies and one of 2400 or more uses 100; gains in between
        /// are scaled in Recovery_Candy.
        /// </summary>
        public readonly int value_Candy_Min   = 5;
        public readonly int value_Candy_Max   = 2400;
        public readonly int candy_min        = 20;
        public readonly int candy_Max        = 100;

        // Type
        public Position position = new Position();
        public Scale    scale    = new Scale();
        public Steps    steps    = new Steps();
        public Times    times    = new Times();

        public class Position
        {
            public Vector2  pivot;
            public float    x;
            public float    y;
            public float    offset;      // 偏移速度: 當偏移越大時，金幣出現位置分散會導致回收路徑也會不一樣

            // Type
            public _Offset _offset = new _Offset();

            /// <summary>
            /// The spread lies between 0.4 and 0.8 and sets the scatter half-size as screen size
            /// times offset times 0.5.
            /// </summary>
            public class _Offset
            {
                public readonly float min = 0.4f;
                public readonly float max = 0.8f;
            }
        }
        public class Scale
        {
            public readonly float min = 1f;
            public readonly float max = 1.5f;
        }
        public class Steps
        {
            public int    appear;
            public int    interval;
            public int    recovery;
        }
        public class Times
        {
            public readonly float appear      = 0.2f;
            public readonly float interval    = 1f;
            public readonly float recovery    = 0.4f;
        }
    }

    /// <summary>
    /// position is the scattered point the candy flies to and leaves from; both curves are rebuilt
    /// for each leg of the flight.
    /// </summary>
    public class Candys
    {
        public bool                 active;
        public GameObject           obj;
        public UISprite             sprite;

        // Animation
        public AnimationCurve       position_X_Anim;
        public AnimationCurve       position_Y_Anim;

        // Type
        public Position position = new Position();

        public class Position
        {
            public float x;
            public float y;
        }

    }

    /// <summary>
    /// X offsets for the default layout; Enable multiplies each by Global.layout.direction, so a
    /// negative direction mirrors them.
    /// </summary>
    public class _Layout
    {
        // Type
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public float root        =  40f;
            public float candy       = -20f;
            public float value       =  14.5f;
            public float button      =  23.75f;
        }
    }
    #endregion

    #region 初始設置

    public void Init()
    {
        // Step numbers must exist before any update compares steps, and the pool must exist before
        // Recovery_Candy indexes it.
        Init_Array();
        Init_Instantiate();

        // Default
        False(ref button.active);
        False(ref operate.active);
        False(ref recovery.active);

        // Candy
        operate.candy.scale_Anim = AnimationCurve.Linear(0.0f, operate.candy.scale.max, operate.increase.time, operate.candy.scale.min);
        operate.candy.alpha_Anim = AnimationCurve.Linear(0.0f, 1f, operate.increase.time, 0f);

        // Button
        Active(button_Obj, true);
        PosSetY(button_Obj, button.position.standard);

        // Roller
        ParentSet(recovery_Pivot, button_Candy_Root);
        Obj_Reset(recovery_Pivot);
        ParentSet(recovery_Pivot, recovery_Root);
        recovery.position.pivot = new Vector2(recovery_Pivot.PosX(), recovery_Pivot.PosY());

        // Default
        Active(button_Obj, false);
    }
    private void Init_Array()
    {        
        // 類型設置到 Int 所以可以使用值來編號
        int order = -1;
        Order(ref order, ref types.standard);
        Order(ref order, ref types.recovery);


        // Each group restarts the counter at -1. Operate_Update and Recovery_Update move on with
        // step++, so interval must follow operate, and appear, interval and recovery must keep
        // this order.
        order = -1;
        Order(ref order, ref button.steps._in);
        Order(ref order, ref button.steps._out);

        order = -1;
        Order(ref order, ref operate.steps.operate);
        Order(ref order, ref operate.steps.interval);

        order = -1;
        Order(ref order, ref recovery.steps.appear);
        Order(ref order, ref recovery.steps.interval);
        Order(ref order, ref recovery.steps.recovery);
    }
    private void Init_Instantiate()
    {
        for (int i = 0; i < recovery.init_Candy_Number; i++)
        {
            Candy_Instantiate();
        }
    }
    private void Candy_Instantiate()
    {
        // Each pooled candy is made from the prefab, parented under recovery_Root, reset and
        // hidden until Recovery_Candy turns it on.
        Candys candy = new Candys();
        candy.obj    = Instantiate(candy_Prefab);
        candy.sprite = candy.obj.GetComponent<UISprite>();
        candy.obj.name = "Candy";

        ParentSet(candy.obj, recovery_Root);
        Obj_Reset(candy.obj);
        Active(candy.obj, false);

        candys.Add(candy);
    }

    #endregion

    #region 功能部份

    /// <summary>
    /// Changes only the label text, not the stored total.
    /// </summary>
    private void Refresh(int Candy)
    {
        Label_Text(ref value_Label, Candy.Value_Separate());
    }

    public void Change(int Value, bool Check_Button_Active = true)
    {
        // A zero change returns before anything is saved, shown or played.
        if (Value == 0) return;

        // candy keeps the previous total: the label first shows it and the count starts from it,
        // while the new total is already stored.
        int candy = Global.currency.candy;
        Global.currency.candy += Value;
        PlayerPrefs_Save(Global._data_Name.candy, Global.currency.candy);

        Refresh(candy);

        // Candy Button
        Active(button_Candy_Obj, false);


        // Show Candy Button
        if (Check_Button_Active)
        {
            Active(ref button.is_Enable, button_Obj.activeSelf);
        }
        else
        {
            False(ref button.is_Enable);
        }
        if (button.is_Enable == false)
        {
            Button_In();
        }            


        // Candy
        Set(ref operate.step   , operate.steps.operate);
        Set(ref operate.timer, 0.0f);
        Set(ref operate.time_Interval, operate.times.interval);

        // Value
        Set(ref operate.value.start, candy);
        Set(ref operate.value.end  , Global.currency.candy);

        // time
        int distance = 0;
        // If Distance_Value yields 200, the count lasts 200 × 0.005 = 1 s, and the curve gives the
        // shown value for each moment of the timer.
        Distance_Value(ref distance, operate.value.start, operate.value.end);
        Set(ref operate.time, operate.times.per_Value * distance);

        // Animation
        operate.animation = AnimationCurve.Linear(0.0f, operate.value.start, operate.time, operate.value.end);


        // A loss (start above end) starts counting down at once with no pulse. A gain keeps the
        // count off while the candies fly, and Recovery_Update turns it on when they arrive; the
        // pulse timer starts at its full length.
        if (operate.value.start > operate.value.end)
        {
            True(ref operate.active);
            False(ref operate.increase.active);
        }
        else
        {
            // recovery
            False(ref operate.active);
            True(ref operate.increase.active);
            Set(ref operate.increase.timer, operate.increase.time);
            Recovery_Candy(distance);
        }

        // Sound
        mag.sound.Shop();
    }

    /// <summary>
    /// If no count is running, the pulse icon is hidden and the label shows the stored total; a
    /// running count keeps driving the label instead. The button is placed at rest at once, with no
    /// slide.
    /// </summary>
    public void Enable()
    {
        if (!operate.active)
        {
            False(button_Candy_Obj);
            Refresh(Global.currency.candy);
        }
        True(ref button.is_Enable);
        False(ref button.active);
        True(button_Obj);

        PosSetY(button_Obj, button.position.standard);

        // Layout
        int direction = Global.layout.direction;
        PosSetX_Array(anchor_Left_Objs, _Screen.width.Half().Opposite() * direction);
        PosSetX(button_Obj,      _layout.position_X.root   * direction);
        PosSetX(button_Candy_Root,  _layout.position_X.candy  * direction);
        PosSetX(value_Root,      _layout.position_X.value  * direction);
        PosSetX(button_Add__Root,_layout.position_X.button * direction);

        Label_Language_Pivot(ref value_Label, right);
        PosSetX(value_Obj, 0f);
    }
    public void Disable()
    {
        // The button is hidden at once only when neither the count nor the flight is running;
        // otherwise the count's interval step later slides it out.
        False(ref button.is_Enable);

        if (!operate.active && !recovery.active)
        {
            False(ref button.active);
            Active(button_Obj, false);
        }
    }



    #endregion

    #region Button

    /// <summary>
    /// Starts the button at its outside Y and slides it to rest over 0.2 s, with Button_Update
    /// evaluating the curve.
    /// </summary>
    public void Button_In()
    {
        Active(button_Obj, true);
        PosSetY(button_Obj, button.position.outside);

        Set(ref button.step, button.steps._in);
        Set(ref button.timer, 0.0f);
        button.animation = AnimationCurve.Linear(0.0f, button.position.outside, button.time.move, button.position.standard);
        True(ref button.active);
    }
    /// <summary>
    /// The slide always starts from the resting Y, whatever the current position, and Button_Update
    /// hides the object when it ends.
    /// </summary>
    private void Button_Out()
    {
        Set(ref button.step, button.steps._out);
        Set(ref button.timer, 0.0f);
        button.animation = AnimationCurve.Linear(0.0f, button.position.standard, button.time.move, button.position.outside);
        True(ref button.active);
    }

    #endregion

    #region Update

    /// <summary>
    /// Each part acts only while its own active flag is set, so calling this every frame costs
    /// little when idle.
    /// </summary>
    public void Currency_Update()
    {
        // Button
        Button_Update();

        // Candy
        Operate_Update();
        Operate_Increase_Candy_Update();

        // Roller
        Recovery_Update();
    }
    private void Button_Update()
    {
        // Button In/Out
        if (button.active)
        {
            // _in
            if (button.step == button.steps._in)
            {   
                // Over time
                if (Term_Timer(ref button.timer, button.time.move))
                {              
                    // The button snaps to its exact resting Y and the slide stops.
                    PosSetY(button_Obj, button.position.standard);

                    False(ref button.active);
                }
                // Loading
                else
                {
                    PosSetY(button_Obj, button.animation.Evaluate(button.timer));
                }
            }
            else if (button.step == button.steps._out)
            {
                // Over time
                if (Term_Timer(ref button.timer, button.time.move))
                {
                    Active(button_Obj, false);

                    False(ref button.active);
                }
                // Loading
                else
                {
                    PosSetY(button_Obj, button.animation.Evaluate(button.timer));
                }
            }
        }
    }
    private void Operate_Update()
    {
        // Candy
        if (operate.active)
        {
            // operate
            if (operate.step == operate.steps.operate)
            {
                // Over time
                if (Term_Timer(ref operate.timer, operate.time))
                {
                    // The final frame writes value.end exactly, because the (int) cast below
                    // truncates the curve value on earlier frames.
                    Refresh(operate.value.end);


                    // next
                    if (button.is_Enable)
                    {
                        False(ref operate.active);
                    }
                    else
                    {
                        operate.step++;
                    }
                }
                // Loading
                else
                {
                    Refresh((int)operate.animation.Evaluate(operate.timer));
                }


                // Increase
                if (operate.increase.active)
                {
                    if (Term_Timer(ref operate.increase.timer, operate.increase.time))
                    {
                        Operate_Increase_Candy();
                    }
                }
            }
            // interval
            else if (operate.step == operate.steps.interval)
            {
                if (Term_Timer(ref operate.timer, operate.time_Interval))
                {
                    if (!button.is_Enable)
                    {
                        Button_Out();
                    }
                    False(ref operate.active);
                }
            }
        }
    }

    /// <summary>
    /// Shows the icon and restarts its pulse from timer zero.
    /// </summary>
    private void Operate_Increase_Candy()
    {
        Active(button_Candy_Obj, true);
        Zero(ref operate.candy.timer);
        True(ref operate.candy.active);

        // Sound
        mag.sound.Increase();
    }
    private void Operate_Increase_Candy_Update()
    {
        // Show Candy
        if (operate.candy.active)
        {
            // Over time
            if (Term_Timer(ref operate.candy.timer, operate.increase.time))
            {
                // After 0.12 s the icon is made fully transparent and the pulse stops; until then
                // its scale and alpha follow the pulse curves.
                Sprite_Alpha(ref button_Candy_Sprite, 0.0f);
                False(ref operate.candy.active);
            }
            // Loading
            else
            {
                ScaleSet(button_Candy_Obj, operate.candy.scale_Anim.Evaluate(operate.increase.timer));
                Sprite_Alpha(ref button_Candy_Sprite, operate.candy.alpha_Anim.Evaluate(operate.increase.timer));
            }
        }
    }

    private void Recovery_Candy(int Value)
    {
        // 根據Candy的數值生成到指定數量
        if (Value <= recovery.value_Candy_Min)
        {
            Set(ref recovery.number,               recovery.candy_min);
            Set(ref recovery.position.offset, recovery.position._offset.min);
        }
        else if (Value >= recovery.value_Candy_Max)
        {
            Set(ref recovery.number,               recovery.candy_Max);
            Set(ref recovery.position.offset, recovery.position._offset.max);
        }
        else
        {
            // The ratio is taken against the 2400 maximum. A gain of 1200 gives ratio 0.5, so 20 +
            // (int)(80 × 0.5) = 60 candies and a spread of 0.4 + 0.4 × 0.5 = 0.6.
            float ratio = (float)Value / (float)recovery.value_Candy_Max;
            Set(ref recovery.number,               recovery.candy_min + (int)((recovery.candy_Max - recovery.candy_min) * ratio));
            Set(ref recovery.position.offset, recovery.position._offset.min+(recovery.position._offset.max - recovery.position._offset.min) * ratio);
        }


        // With a spread of 0.6, targets fall within ±0.3 of the screen width and height around
        // zero.
        Set(ref recovery.position.x, _Screen.width * recovery.position.offset * 0.5f);
        Set(ref recovery.position.y, _Screen.height * recovery.position.offset * 0.5f);

        // 生成新的 candy
        if (recovery.number > candys.Count)
        {
            int num = recovery.number - candys.Count;
            for (int i = 0; i < num; i++)
            {
                Candy_Instantiate();
            }
        }


        // interval
        Set(ref recovery.step,  recovery.steps.appear);
        Set(ref recovery.timer, 0.0f);
        Set(ref recovery.time,  recovery.times.appear);

        // The first number candies start at zero with a random angle, a random scale from 1 to 1.5
        // and a random target inside the spread. Pooled candies beyond that are hidden if they
        // were still active.
        for (int i = 0; i < candys.Count; i++)
        {
            // On
            if (i < recovery.number)
            {
                Active(candys[i].obj, true);
                PosZero(candys[i].obj);
                AngleSet(candys[i].obj, UnityEngine.Random.Range(0.0f, 360.0f));
                float scale = UnityEngine.Random.Range(recovery.scale.min, recovery.scale.max);
                ScaleSet(candys[i].obj, scale);
                Set(ref candys[i].position.x, UnityEngine.Random.Range(recovery.position.x.Opposite(), recovery.position.x));
                Set(ref candys[i].position.y, UnityEngine.Random.Range( recovery.position.y.Opposite(), recovery.position.y));

                candys[i].position_X_Anim = AnimationCurve.Linear(0.0f, 0.0f, recovery.time, candys[i].position.x);
                candys[i].position_Y_Anim = AnimationCurve.Linear(0.0f, 0.0f, recovery.time, candys[i].position.y);

                Active(ref candys[i].active, true);
            }
            // Off
            else if (candys[i].active)
            {
                Active(ref candys[i].active, false);
                Active(candys[i].obj, false);
            }
        }

        True(ref recovery.active);
    }
    private void Recovery_Update()
    {
        if (recovery.active)
        {
            // appear
            if(recovery.step == recovery.steps.appear)
            {
                // Over time
                if (Term_Timer(ref recovery.timer, recovery.time))
                {
                    // At the end of the spread, candies snap to their targets, and step++ moves to
                    // the 1 s hold.
                    for (int i = 0; i < recovery.number; i++)
                    {
                        PosSet(candys[i].obj, candys[i].position.x, candys[i].position.y);
                    }

                    recovery.step++;
                    Set(ref recovery.time, recovery.times.interval);
                }
                // Loading
                else
                {
                    for (int i = 0; i < recovery.number; i++)
                    {
                        PosSet(candys[i].obj, candys[i].position_X_Anim.Evaluate(recovery.timer),
                                              candys[i].position_Y_Anim.Evaluate(recovery.timer));
                    }
                }
            }
            // interval
            else if (recovery.step == recovery.steps.interval)
            {
                // Over time
                if (Term_Timer_Step(ref recovery.step, ref recovery.timer, recovery.time))
                {
                    Set(ref recovery.time, recovery.times.recovery);
                    float x = recovery.position.pivot.x;
                    if (Term_Language_Align_Right()) x = x.Opposite();
                    for (int i = 0; i < recovery.number; i++)
                    {
                        candys[i].position_X_Anim = AnimationCurve.Linear(0.0f, candys[i].position.x, recovery.times.recovery, x);
                        candys[i].position_Y_Anim = AnimationCurve.Linear(0.0f, candys[i].position.y, recovery.times.recovery, recovery.position.pivot.y);
                    }
                }
            }
            // recovery
            else if(recovery.step == recovery.steps.recovery)
            {
                // Over time
                if (Term_Timer(ref recovery.timer, recovery.time))
                {
                    for (int i = 0; i < recovery.number; i++)
                    {                        
                        // Clear
                        False(ref candys[i].active);
                        Active(candys[i].obj, false);
                    }

                    False(ref recovery.active);

                    // On arrival all candies are hidden, and the count starts only if the button
                    // object is active.
                    if (button_Obj.active)
                    {
                        True(ref operate.active);
                    }
                }
                // Loading
                else
                {
                    for (int i = 0; i < recovery.number; i++)
                    {
                        PosSet(candys[i].obj, candys[i].position_X_Anim.Evaluate(recovery.timer),
                                              candys[i].position_Y_Anim.Evaluate(recovery.timer));
                    }
                }
            }
        }
    }
    #endregion
}
