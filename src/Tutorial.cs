/*
 * Runs a guided tutorial as one long chain of integer states, stepped each frame through _Update.
 * Init numbers every state in script order, builds the overlay prefab and hides most of the
 * gameplay HUD. State_Update then runs whichever timer, text-typing, bounce or shake handler
 * matches the current state. When that handler finishes it calls State_End, which sets up the next
 * step, mostly by state ++. Public Input_ and Term_Lock_ methods let other UI code report the
 * player's taps, which either move the chain on early or are refused while the tutorial waits for
 * something else.
 */
using UnityEngine;
using UnityEngine.Advertisements;
//         ====================================================================================================
//        ||  Tutorial
//         ====================================================================================================
public class Tutorial : MyBehaviour
{
    // ===========================   Object   =============================
    public Manager mag;
    /// <summary>
    /// Overlay prefab that Instantiate places under mag.ui.root; its Tutorial__Prefab component
    /// becomes cls.
    /// </summary>
    public GameObject prefab;
    /// <summary>
    /// Instance of prefab. _Destory checks it against null before removing it, which lets End,
    /// End_Move_Out_Run and Init_Disable all call _Destory.
    /// </summary>
    private GameObject obj;
    [System.NonSerialized]
    public Tutorial__Prefab cls;
    [System.NonSerialized]
    public bool active;
    [System.NonSerialized]
    public int state;
    /// <summary>
    /// Bounce counter and bounce target for State_Text_Spring and State_Text_Spring_Run. With
    /// step_Max 2 the text bounces twice before State_End runs.
    /// </summary>
    private int step, step_Max;
    /// <summary>
    /// Shared timer and duration for whichever timed state is current: plain waits, bounces,
    /// shakes, rotations and slides each set time before they start, so only one of them can run at
    /// once.
    /// </summary>
    private float timer, time;
    // =========================   Class Set   ============================
    public States states = new States();
    /// <summary>
    /// Runtime state of the guide text: the line being shown, how much of it is typed, and the
    /// bounce and shake counters.
    /// </summary>
    public Text text = new Text();
    /// <summary>
    /// Fixed display strings and brackets that State_End feeds into the text.
    /// </summary>
    public _Text _text = new _Text();
    /// <summary>
    /// Curves and flags for the slide, rotation and bounce animations and for the HUD fade-ins.
    /// </summary>
    public Animation animation = new Animation();
    /// <summary>
    /// Durations in seconds for the timed steps and the skip timeouts.
    /// </summary>
    public _Time _time = new _Time();
    /// <summary>
    /// Highlight frame drawn around the object the player should touch.
    /// </summary>
    public Border border = new Border();
    /// <summary>
    /// Animated pointing hand that rests beside a target and repeatedly presses it.
    /// </summary>
    public Hand hand = new Hand();
    /// <summary>
    /// Phase ids and fade length shared by the border and the hand.
    /// </summary>
    public Pointing pointing= new Pointing();
    public _Layout _layout = new _Layout();
    
    // =========================
    //       Class State
    // =========================
    public class States //( Tutorial / States )
    {
        //( 01 Start )
        public int start;
        
        //  02 Welcome
        public Welcome welcome = new Welcome();
        /// <summary>
        /// State ids for the opening: Debut slides the face in, spins and bounces it, then Text.A
        /// and Text.B type the welcome lines one after another.
        /// </summary>
        public class Welcome
        {
            public Debut debut = new Debut();
            /// <summary>
            /// Each field below is only a state id; what order they run in comes from the Order
            /// calls in Init_State_Array, not from the field order here.
            /// </summary>
            public class Debut
            {
                public int move_In;
                public int interval_1;
                public int rotate;
                public int interval_2;
                public int spring;
                public int interval_3;
                public int hand;
                public int shrink;
                public int interval_5;
            }
            
            public Text text = new Text();
            public class Text
            {
                public A a = new A();
                public class A
                {
                    /// <summary>
                    /// interval_ fields are plain timed pauses; the other names are typed lines,
                    /// bounces or shrinks. Which handler each one gets is decided by the
                    /// Term_State_Update_ lists.
                    /// </summary>
                    public int welcome;
                    public int spring;
                    public int interval_1;
                    public int boku_Boku_World;
                    public int interval_2;
                    public int you_Are_Lord;
                    public int interval_3;
                    public int you_Can_Create;
                    public int interval_4;
                    public int shrink;
                    public int face;
                    public int interval_5;
                }
                public B b = new B();
                /// <summary>
                /// Second welcome block, entered after the face from Text.A has been erased.
                /// </summary>
                public class B
                {
                    public int shrink;
                    public int come_On;
                    public int interval_1;
                    public int open_The_Power;
                    public int interval_2;
                }
            }
        }
        
        //  03 Control
        public Control control = new Control();
        /// <summary>
        /// Basic-controls chapter: a title card, four practice steps for move, jump, fly and
        /// action, then a praise sequence.
        /// </summary>
        public class Control
        {
            public Title title = new Title();
            /// <summary>
            /// Title card pattern reused by every chapter: erase, empty title bracket bounce,
            /// shake, type the title, erase, switch back to plain brackets.
            /// </summary>
            public class Title
            {
                public int shrink_1;
                public int bracket_Title;
                public int interval_1;
                public int shake;
                public int interval_2;
                public int title;
                public int interval_3;
                public int shrink_2;
                public int interval_4;
            }
            
            public Move move = new Move();
            /// <summary>
            /// stay_ states wait for the player's input; if the skip timeout runs out first,
            /// State_End performs the step for them.
            /// </summary>
            public class Move
            {
                public int text;
                public int stay_Right;
                public int interval_1;
                public int stay_Left;
                public int interval_2;
                public int shrink;
                public int interval_3;
            }
            
            public Jump jump = new Jump();
            public class Jump
            {
                public int text;
                public int stay;
                public int interval_1;
                public int shrink;
                public int interval_2;
            }
            
            public Fly fly = new Fly();
            public class Fly
            {
                public int text;
                public int stay;
                public int interval_1;
                public int shrink;
                public int interval_2;
            }
            
            public Action action = new Action();
            public class Action
            {
                public int text;
                public int stay;
                public int interval_1;
                public int shrink;
                public int interval_2;
            }
            
            public End end = new End();
            /// <summary>
            /// Praise sequence shared in shape by the Build, Dressing and Save chapters: face,
            /// praise line with a bounce, a linking word, then the next chapter's lead-in.
            /// </summary>
            public class End
            {
                public int face;
                public int interval_1;
                public int shrink_1;
                public int lord_Clever;
                public int spring;
                public int interval_2;
                public int shrink_2;
                public int then;
                public int interval_3;
                public int open_Create_Power;
                public int interval_4;
            }
        }
        
        //  04 Build
        public Build build = new Build();
        /// <summary>
        /// Building chapter: open the tile menu, pick an item, place a block, remove a block with
        /// the eraser and press the backward button.
        /// </summary>
        public class Build
        {
            public Title title = new Title();
            public class Title
            {
                public int shrink_1;
                public int bracket_Title;
                public int interval_1;
                public int shake;
                public int interval_2;
                public int title;
                public int interval_3;
                public int shrink_2;
                public int interval_4;
            }
            
            public Menu menu = new Menu();
            public class Menu
            {
                public int text;
                public int stay;
            }
            
            public Select select = new Select();
            public class Select
            {
                public int interval;
                public int text;
                public int stay;
            }
            
            public _Build _build = new _Build();
            public class _Build
            {
                public int interval_1;
                public int text;
                public int stay;
                public int interval_2;
                public int shrink;
                public int interval_3;
            }
            
            public Remove remove = new Remove();
            /// <summary>
            /// Two separate waits: stay_Eraser for tapping the eraser button, stay_Remove for
            /// tapping a block once the eraser is on.
            /// </summary>
            public class Remove
            {
                public int text;
                public int stay_Eraser;
                public int interval_1;
                public int stay_Remove;
                public int interval_2;
                public int shrink;
                public int interval_3;
            }
            
            public Backward backward = new Backward();
            public class Backward
            {
                public int text;
                public int stay;
                public int interval_1;
                public int shrink;
                public int interval_2;
            }
            
            public End end = new End();
            public class End
            {
                public int face;
                public int interval_1;
                public int shrink_1;
                public int lord_Clever;
                public int spring;
                public int interval_2;
                public int shrink_2;
                public int then;
                public int interval_3;
                public int change_Image;
                public int interval_4;
            }
        }
        
        //  05 Dressing
        public Dressing dressing = new Dressing();
        /// <summary>
        /// Dressing chapter: open the dressing menu, pick items, then close the menu to return to
        /// the game.
        /// </summary>
        public class Dressing
        {
            public Title title = new Title();
            public class Title
            {
                public int shrink_1;
                public int bracket_Title;
                public int interval_1;
                public int shake;
                public int interval_2;
                public int title;
                public int interval_3;
                public int shrink_2;
                public int interval_4;
            }
            
            public Menu menu = new Menu();
            public class Menu
            {
                public int text;
                public int stay;
            }
            
            public Select select = new Select();
            public class Select
            {
                public int interval_1;
                public int text;
                public int stay;
                public int interval_2;
                public int shrink;
                public int interval_3;
            }
            
            public Back_Game back_Game = new Back_Game();
            /// <summary>
            /// The stay here has a 300 s timeout, much longer than the 15 s of most waits.
            /// </summary>
            public class Back_Game
            {
                public int text;
                public int stay;
                public int interval;
            }
            
            public End end = new End();
            public class End
            {
                public int face;
                public int interval_1;
                public int shrink_1;
                public int looks_Nice;
                public int spring;
                public int interval_2;
                public int shrink_2;
                public int final;
                public int interval_3;
                public int store_World;
                public int interval_4;
            }
        }
        
        //  06 Save
        public Save save = new Save();
        /// <summary>
        /// Saving chapter: open the menu, tap world, tap save, choose a slot, confirm, then close
        /// three menu levels.
        /// </summary>
        public class Save
        {
            /// <summary>
            /// Waiting state entered directly by Input_Save_Tap_Ok or Input_Save_Tap_Yes. No
            /// Term_State_Update_ list contains it, so it leaves only when Save_Success is called.
            /// </summary>
            public int saving;
            
            public Title title = new Title();
            public class Title
            {
                public int shrink_1;
                public int bracket_Title;
                public int interval_1;
                public int shake;
                public int interval_2;
                public int title;
                public int interval_3;
                public int shrink_2;
                public int interval_4;
            }
            
            public Menu menu = new Menu();
            public class Menu
            {
                public int text;
                public int stay;
            }
            
            public Tap_World tap_World = new Tap_World();
            public class Tap_World
            {
                public int interval;
                public int text;
                public int stay;
            }
            
            public Tap_Save tap_Save = new Tap_Save();
            public class Tap_Save
            {
                public int interval;
                public int text;
                public int stay;
            }
            
            public Select_Slot select_Slot = new Select_Slot();
            public class Select_Slot
            {
                public int interval;
                public int text;
                public int stay;
            }
            
            public Tap_Ok tap_Ok = new Tap_Ok();
            public class Tap_Ok
            {
                public int interval;
                public int text;
                public int stay;
            }
            
            public Tap_Yes tap_Yes = new Tap_Yes();
            public class Tap_Yes
            {
                public int interval;
                public int text;
                public int stay;
            }
            
            public Back_Game back_Game = new Back_Game();
            /// <summary>
            /// Three closes in a row; Input_Save_Back_Game moves stay_1 to stay_2 to stay_3, and
            /// the third close ends the chapter.
            /// </summary>
            public class Back_Game
            {
                public int interval_1;
                public int text;
                public int stay_1;
                public int stay_2;
                public int stay_3;
                public int interval_2;
            }
            
            public End end = new End();
            public class End
            {
                public int face;
                public int interval_1;
                public int shrink_1;
                public int lord_Clever;
                public int spring;
                public int interval_2;
                public int have_Learned;
                public int interval_3;
                public int shrink_2;
                public int from_Now_On;
                public int interval_4;
                public int explore_By_Own;
                public int interval_5;
                public int shrink_3;
                public int interval_6;
                public int guide_End;
                public int interval_7;
            }
        }
        
        //  07 End
        public End end = new End();
        /// <summary>
        /// Closing chapter: candy gift (passed over when the tutorial was already finished once),
        /// farewell lines, then the face spins, bounces and slides off the screen.
        /// </summary>
        public class End
        {
            public Candy candy = new Candy();
            public class Candy
            {
                public int shrink_1;
                public int interval_1;
                public int face;
                public int interval_2;
                public int shrink_2;
                public int give_Candy;
                public int interval_3;
                public int use_To_Buy;
                public int interval_4;
                public int shrink_3;
            }
            
            public Text text = new Text();
            public class Text
            {
                public int interval_1;
                public int lets_Go;
                public int interval_2;
                public int build_Own_World;
                public int interval_3;
                public int go_Ahead;
                public int spring;
                public int interval_4;
            }
            
            public Face face = new Face();
            public class Face
            {
                public int shrink;
                public int face;
                public int interval_1;
                public int rotate;
                public int interval_2;
                public int spring;
                public int interval_3;
                public int move_Out;
                /// <summary>
                /// Held while End_UI_On_Update fades the HUD in; End then moves state one past it.
                /// </summary>
                public int ui_On;
            }
        }
    }
    
    // =========================
    //          Class Text
    // =========================
    public class Text
    {
        /// <summary>
        /// Vertical position of the text object, set once in Init_Enable to the screen height
        /// divided by 3.5.
        /// </summary>
        public float position_Y;
        /// <summary>
        /// is_Language is stored by Text_Stretch so Text_Display_Transform can apply the language
        /// spacing rule when the line completes; is_Sound is set by State_Text_Spring to play a
        /// sound on each bounce.
        /// </summary>
        public bool is_Language, is_Sound;
        /// <summary>
        /// Alpha given to the text background sprite once in Init_Enable.
        /// </summary>
        public readonly float bg_Alpha = 0.75f;
        
        public Id id = new Id();
        public class Id
        {
            /// <summary>
            /// Indices into cls.text_Labels, assigned by Init_Common_Array; Text_Outline changes
            /// only the label at front.
            /// </summary>
            public int front, back;
        }
        
        public Scale scale = new Scale();
        public class Scale
        {
            /// <summary>
            /// Scale for text_Pivot: large (1) for titles and faces, small (0.8) for the longer
            /// instruction and story lines.
            /// </summary>
            public readonly float large = 1;
            public readonly float small = 0.8f;
        }
        
        public Outline outline = new Outline();
        public class Outline
        {
            /// <summary>
            /// Type ids for Text_Outline: standard sets the front label's effect distance to zero,
            /// thick to one unit on both axes.
            /// </summary>
            public int standard, thick;
        }
        
        public Font_Size font_Size = new Font_Size();
        public class Font_Size
        {
            /// <summary>
            /// Applied to every label in Init_Enable: 100 when the Japanese Hiragana setting is
            /// chosen, 120 for every other language.
            /// </summary>
            public readonly int standard = 120;
            public readonly int japanese_Hiragana = 100;
        }
        
        public Bracket bracket = new Bracket();
        public class Bracket
        {
            /// <summary>
            /// Strings wrapped around the displayed text, copied from _text by Text_Bracket.
            /// </summary>
            public string left, right;
            public Type type = new Type();
            public class Type
            {
                /// <summary>
                /// Type ids for Text_Bracket, assigned by Init_Common_Array.
                /// </summary>
                public int standard, title;
            }
        }
        
        public _String _string = new _String();
        public class _String
        {
            /// <summary>
            /// full is the whole current line; display is what the labels show after the brackets,
            /// separators and typed-so-far prefix are applied.
            /// </summary>
            public string full, display;
        }
        
        public Transform transform = new Transform();
        public class Transform
        {
            /// <summary>
            /// Either +1 (stretch) or -1 (shrink). Text_Transform_Run adds it to step on every
            /// tick, so it is both the direction and the step size.
            /// </summary>
            public int type;
            /// <summary>
            /// Number of characters of full currently shown.
            /// </summary>
            public int step;
            public _Type _type = new _Type();
            public class _Type
            {
                /// <summary>
                /// Plain fields rather than readonly; Text_Stretch and Text_Shrink copy them into
                /// type.
                /// </summary>
                public int stretch = 1, shrink = -1;
            }
            public Times times = new Times();
            public class Times
            {
                /// <summary>
                /// Seconds per character for the current language. Init_Enable copies them from
                /// standard and halves them for languages other than Chinese, Japanese and Korean:
                /// fast goes from 0.075 to 0.0375 and slow from 0.1 to 0.05.
                /// </summary>
                public float fast, slow;
                public Standard standard = new Standard();
                public class Standard
                {
                    public readonly float fast = 0.075f, slow = 0.1f;
                }
                /// <summary>
                /// The halving factor Init_Enable applies to both per-character times.
                /// </summary>
                public float english_Ratio = 0.5f;
            }
            /// <summary>
            /// Typing tick timer and tick length, separate from the main timer.
            /// </summary>
            public float timer, time;
        }
        
        public Shake shake = new Shake();
        public class Shake
        {
            /// <summary>
            /// step cycles 0 to 3 every time_Shake (0.05 s) to jolt the text by position_Offset
            /// (0.75 units); the whole shake lasts time (1.5 s).
            /// </summary>
            public int step;
            public float timer_Shake;
            public float time = 1.5f;
            public float time_Shake = 0.05f;
            public float position_Offset = 0.75f;
        }
        
        public Spring spring = new Spring();
        public class Spring
        {
            /// <summary>
            /// Bounce that runs beside the state chain through Text_Spring_Update, so success
            /// feedback can play while state already sits in the next wait.
            /// </summary>
            public bool active;
            public int step;
            public float timer;
        }
    }
    
    // =========================
    //         Class _Text
    // =========================
    public class _Text
    {
        public Face face = new Face();
        public class Face
        {
            /// <summary>
            /// hand is shown by State_Face_Hand and again just before End_Move_Out; standard is the
            /// plain face used between chapters.
            /// </summary>
            public string standard = "^_^";
            public string hand = "( ^_^ )";
        }
        
        public Bracket bracket = new Bracket();
        public class Bracket
        {
            /// <summary>
            /// standard brackets frame instruction lines; title brackets frame chapter titles.
            /// </summary>
            public Standard standard = new Standard();
            public class Standard
            {
                public string left = "(";
                public string right = ")";
            }
            
            public Title title = new Title();
            public class Title
            {
                public string left = "【";
                public string right = "】";
            }
        }
        
        /// <summary>
        /// Lines shared by several chapters' end sequences.
        /// </summary>
        public string title = "主人";
        public string praise = "主人真聰明！";
        public string then = "接下來";
        public string back_To_Game = "回到遊戲";
        
        /// <summary>
        /// Story lines for the opening, chosen by State_End in the order _1 to _4, then B's _1 and
        /// _2.
        /// </summary>
        public Welcome welcome = new Welcome();
        public class Welcome
        {
            public A a = new A();
            public class A
            {
                public string _1 = "歡迎光臨";
                public string _2 = "這裡是 BOKU BOKU 的世界";
                public string _3 = "你是這裡的主人";
                public string _4 = "能夠任意創造世界";
            }
            
            public B b = new B();
            public class B
            {
                public string _1 = "來吧！";
                public string _2 = "開啟這股神奇力量！";
            }
        }
        
        /// <summary>
        /// Title, four control prompts and the lead-in to the building chapter.
        /// </summary>
        public Control control = new Control();
        public class Control
        {
            public string title = "基本操作";
            public string move = "移動";
            public string jump = "跳躍";
            public string fly = "飛行";
            public string action = "動作";
            public string end = "開啟創造之力！";
        }
            
        public Build build = new Build();
        public class Build
        {
            public string title = "創造世界";
            public string menu = "打開磚塊選單";
            public string select = "選擇磚塊";
            public string build = "創建磚塊";
            public string remove = "刪除磚塊";
            public string backward = "返回";
            public string end = "試試換個形象吧！";
        }
            
        /// <summary>
        /// Lines for the dressing chapter, used under the dressing states.
        /// </summary>
        public Image image = new Image();
        public class Image
        {
            public string title = "更換形象";
            public string menu = "打開形象選單";
            public string select = "選擇形象物品";
            public string praise = "主人真好看！";
            public string final = "最後";
            public string end = "我們來學習保存世界";
        }
            
        /// <summary>
        /// Prompts for each tap in the saving chapter, plus its closing lines.
        /// </summary>
        public Save save = new Save();
        public class Save
        {
            public string title = "保存世界";
            public string menu = "打開選單";
            public string world = "點選「世界」";
            public string save = "點選「保存」";
            public string slot = "選擇保存位置";
            public string ok = "點選「確定」";
            public string yes = "點選「是」";
            
            public End end = new End();
            public class End
            {
                public string _1 = "基本都學會了";
                public string _2 = "接下來的";
                public string _3 = "就靠主人去探索了";
                public string _4 = "教學結束";
            }
        }
            
        /// <summary>
        /// Farewell lines; candy lines appear only when the candy gift is given.
        /// </summary>
        public End end = new End();
        public class End
        {
            public Candy candy = new Candy();
            public class Candy
            {
                public string _1 = "Give you some candys.";
                public string _2 = "Use to buy blocks and items.";
            }
            
            public Text text = new Text();
            public class Text
            {
                public string _1 = "Let's Go!";
                public string _2 = "Build your own world.";
                public string _3 = "Go ahead!";
            }
        }
        
        /// <summary>
        /// Title and body passed to mag.ui.message.Confirm by Input_Skip_Confirm.
        /// </summary>
        public Skip skip = new Skip();
        public class Skip
        {
            public Confirm confirm = new Confirm();
            public class Confirm
            {
                public string title = "Skip?";
                public string content = "Are you sure to skip the tutorial?";
            }
        }
    }
    
    // =========================
    //       Class Animation
    // =========================
    public class Animation
    {
        /// <summary>
        /// Timer for the HUD fade-ins. Build_Menu_Stay, Build_Backward_Stay, Save_Menu_Stay and
        /// End_UI_On each reset it before raising their own flag.
        /// </summary>
        public float timer, time;
        /// <summary>
        /// Off-screen x, multiplied by the layout direction, that the text slides in from at the
        /// start and out to at the end.
        /// </summary>
        public readonly float position_X_Outside = 125;
        /// <summary>
        /// Peak height of a bounce, reached halfway through _time.spring.
        /// </summary>
        public readonly float position_Y_Spring = 3;
        /// <summary>
        /// Bounce count for the face at the start and end; every other bounce uses 1.
        /// </summary>
        public readonly int spring_Number_Face = 2;
        /// <summary>
        /// Curves rebuilt by each step that uses them and evaluated against the matching timer.
        /// </summary>
        public AnimationCurve position_X_Anim, position_Y_Anim, angle_Anim, alpha_Anim;
        /// <summary>
        /// Flags that switch on the four HUD fades; each fade clears its own flag when finished,
        /// and End clears the menu and end ones.
        /// </summary>
        public bool is_UI_Tile_Menu, is_UI_Build_Record, is_UI_Menu, is_UI_Guide_End;
        /// <summary>
        /// Target alpha for the backward button fade, chosen in Build_Backward_Stay from the tile
        /// record step.
        /// </summary>
        public float build_Backward_Button_Alpha;
    }
    
    // =========================
    //          Class Time
    // =========================
    public class _Time
    {
        /// <summary>
        /// start is the wait before the face appears; move_In and move_Out are slide lengths;
        /// rotate, spring and give_Candy are the spin, per-bounce and post-gift times.
        /// </summary>
        public readonly float start = 4;
        public readonly float move_In = 3;
        public readonly float rotate = 0.5f;
        public readonly float spring = 0.2f;
        public readonly float shake = 0.5f;
        public readonly float give_Candy = 6;
        public readonly float move_Out = 1.5f;
        
        public Interval interval = new Interval();
        /// <summary>
        /// Pause lengths passed to State_Interval: 2.5, 2, 1 and 0.5 seconds.
        /// </summary>
        public class Interval
        {
            public readonly float _long = 2.5f;
            public readonly float normal = 2;
            public readonly float _short = 1;
            public readonly float moment = 0.5f;
        }
        
        public Skip_Input skip_Input = new Skip_Input();
        /// <summary>
        /// How long a stay_ state waits for the player before State_End does the step for them: 15
        /// seconds by default, 60 for the jump and fly steps, and 15 and 300 for the dressing
        /// select and back-to-game steps.
        /// </summary>
        public class Skip_Input
        {
            public readonly float standard = 15;
            
            public Control control = new Control();
            public class Control
            {
                public readonly float fly = 60;
            }

            public Dressing dressing = new Dressing();
            public class Dressing
            {
                public readonly float select = 15;
                public readonly float back_Game = 300;
            }
        }
    }
    
    // =========================
    //         Class Border
    // =========================
    public class Border
    {
        /// <summary>
        /// active means a fade is running in Border_Update; display means the border should be on
        /// screen, which Input_Skip_Confirm_No reads to decide whether to show border_Root again.
        /// </summary>
        public bool active, display;
        /// <summary>
        /// Starting scale of a fade-in; Border_In shrinks the frame from 1.5 to 1 over the fade.
        /// </summary>
        public readonly float scale = 1.5f;
        /// <summary>
        /// One of pointing.states: fading in, resting, or fading out.
        /// </summary>
        public int state;
        public float timer;
        /// <summary>
        /// Rebuilt by Border_In and Border_Out before each fade.
        /// </summary>
        public AnimationCurve scale_Anim, alpha_Anim;
        
        public Rect_21 rect_21 = new Rect_21();
        /// <summary>
        /// Each Rect_ class pairs a border sprite name with its size; the Border_Set_ methods apply
        /// the sprite and resize it to width by height.
        /// </summary>
        public class Rect_21
        {
            public readonly string sprite_Name = "Guide_Border_21_21";
            public readonly int width = 21;
            public readonly int height = 21;
        }
        
        public Rect_22 rect_22 = new Rect_22();
        public class Rect_22
        {
            public readonly string sprite_Name = "Guide_Border_22_22";
            public readonly int width = 22;
            public readonly int height = 22;
        }
        
        public Rect_23 rect_23 = new Rect_23();
        public class Rect_23
        {
            public readonly string sprite_Name = "Guide_Border_23_23";
            public readonly int width = 23;
            public readonly int height = 23;
        }
        
        public Rect_24 rect_24 = new Rect_24();
        public class Rect_24
        {
            public readonly string sprite_Name = "Guide_Border_24_24";
            public readonly int width = 24;
            public readonly int height = 24;
        }
        
        public Rect_26 rect_26 = new Rect_26();
        public class Rect_26
        {
            public readonly string sprite_Name = "Guide_Border_26_26";
            public readonly int width = 26;
            public readonly int height = 26;
        }
        
        public Rect_38_22 rect_38_22 = new Rect_38_22();
        public class Rect_38_22
        {
            public readonly string sprite_Name = "Guide_Border_38_22";
            public readonly int width = 38;
            public readonly int height = 22;
        }
        
        public Rect_60_30 rect_60_30 = new Rect_60_30();
        public class Rect_60_30
        {
            public readonly string sprite_Name = "Guide_Border_60_30";
            public readonly int width = 60;
            public readonly int height = 30;
        }
        
        public Rect_70_26 rect_70_26 = new Rect_70_26();
        public class Rect_70_26
        {
            public readonly string sprite_Name = "Guide_Border_70_26";
            public readonly int width = 70;
            public readonly int height = 26;
        }
        
        public Rect_70_30 rect_70_30 = new Rect_70_30();
        public class Rect_70_30
        {
            public readonly string sprite_Name = "Guide_Border_70_30";
            public readonly int width = 70;
            public readonly int height = 30;
        }
        
        public Rect_80_28 rect_80_28 = new Rect_80_28();
        public class Rect_80_28
        {
            public readonly string sprite_Name = "Guide_Border_80_28";
            public readonly int width = 80;
            public readonly int height = 28;
        }
        
        public Rect_98_54 rect_98_54 = new Rect_98_54();
        public class Rect_98_54
        {
            public readonly string sprite_Name = "Guide_Border_98_54";
            public readonly int width = 98;
            public readonly int height = 54;
        }
    }
    
    // =========================
    //          Class Hand
    // =========================
    public class Hand
    {
        /// <summary>
        /// True from Hand_In until Hand_Stop, including the whole looping stay phase and the
        /// fade-out; Input_Skip_Confirm_No reads it.
        /// </summary>
        public bool active;
        /// <summary>
        /// One of pointing.states; in stay, Hand_Update chooses the tap pattern from the tutorial
        /// state.
        /// </summary>
        public int state;
        /// <summary>
        /// step, timer and time drive the looping tap patterns, while timer_Alpha drives the fades,
        /// so a fade and a tap loop keep separate clocks.
        /// </summary>
        public int step;
        public float timer;
        public float time;
        public AnimationCurve position_X_Anim, position_Y_Anim, alpha_Anim;
        public float timer_Alpha;
        
        public Position position = new Position();
        /// <summary>
        /// main is the target's coordinate on the tap axis and offset the resting coordinate a few
        /// units away; every tap animates between the two.
        /// </summary>
        public class Position
        {
            public X x = new X();
            public class X
            {
                public float main, offset;
            }
            
            public Y y = new Y();
            public class Y
            {
                public float main, offset;
            }
        }
        
        public Times times = new Times(); 
        /// <summary>
        /// Per-step lengths for the tap loops: 1 s rest, 0.1 s move in, 2 s hold for press
        /// gestures, 0.3 s move back.
        /// </summary>
        public class Times
        {
            public readonly float waiting = 1;
            public readonly float action = 0.1f;
            public readonly float press = 2;
            public readonly float up = 0.3f;
        }
        
        public Up up = new Up(); 
        /// <summary>
        /// Setup for str_Up: nudge 1 unit up from the target, rest 6 units higher still, and rotate
        /// the hand 180 degrees.
        /// </summary>
        public class Up
        {
            public readonly float angle = 180;
            
            public Position position = new Position();
            public class Position
            {
                public readonly Vector2 start = new Vector2(0, 1);
                public readonly float offset_Y = 6;
            }
        }
        
        public Down down = new Down();
        /// <summary>
        /// Setup for str_Down: nudge 1 unit down, rest 6 units lower, rotation 0.
        /// </summary>
        public class Down
        {
            public readonly float angle = 0;
            
            public Position position = new Position();
            public class Position
            {
                public readonly Vector2 start = new Vector2(0, -1);
                public readonly float offset_Y = -6;
            }
        }
        
        public Left left = new Left();
        /// <summary>
        /// Setup for str_Left: nudge 1 unit left, rest 6 further left, rotation 270.
        /// </summary>
        public class Left
        {
            public readonly float angle = 270;
            
            public Position position = new Position();
            public class Position
            {
                public readonly Vector2 start = new Vector2(-1, 0);
                public readonly float offset_X = -6;
            }
        }
        
        public Right right = new Right();
        /// <summary>
        /// Setup for str_Right: nudge 1 unit right, rest 6 further right, rotation 90.
        /// </summary>
        public class Right
        {
            public readonly float angle = 90;
            
            public Position position = new Position();
            public class Position
            {
                public readonly Vector2 start = new Vector2(1, 0);
                public readonly float offset_X = 6;
            }
        }
        
        public Build build = new Build();
        /// <summary>
        /// Where the hand points when asking for a block to be placed; x is multiplied by the
        /// layout direction, and Hand_Build_Run also shows the mirrored x.
        /// </summary>
        public class Build
        {
            public Position position = new Position();
            public class Position
            {
                public readonly float x = 44, y = 8;
            }
        }
        
        public Remove remove = new Remove();
        /// <summary>
        /// Same x as Build but 8 units lower, used for the block-removal step.
        /// </summary>
        public class Remove
        {
            public Position position = new Position();
            public class Position
            {
                public readonly float x = 44, y = -8;
            }
        }
    }
    
    // =========================
    //        Class Pointing
    // =========================
    public class Pointing
    {
        public States states = new States();
        /// <summary>
        /// Phase ids for the border and hand: fading in, resting, fading out; numbered by
        /// Init_Common_Array.
        /// </summary>
        public class States
        {
            public int _in;
            public int stay;
            public int _out;
        }
        
        /// <summary>
        /// Fade length in seconds for the border, the hand and all HUD fade-ins.
        /// </summary>
        public readonly float time_Fade = 0.75f;
    }

    // =========================
    //        Class _Layout
    // =========================
    public class _Layout
    {
        /// <summary>
        /// Skip button x, multiplied by the layout direction in Instantiate.
        /// </summary>
        public readonly float skip_Button_Position_X = -15f;
    }

    // =========================
    //            Init
    // =========================
    public void Init()
    {
        // Starts the tutorial when Term_Tutorial allows it, otherwise makes sure it is inactive
        // and its overlay removed.
        if(Term_Tutorial() == true)
        {
            Init_Enable();
        }
        else
        {
            Init_Disable();
        }
    }
    
    /// <summary>
    /// Prepares a fresh run: ids, state, overlay, text style and hidden HUD. The order of the first
    /// steps matters, as each depends on the one before.
    /// </summary>
    private void Init_Enable()
    {
        // Text, outline, bracket and pointing ids come first; Text_Bracket, Text_Outline,
        // Border_In and Hand_In compare against them.
        Init_Common_Array();
        
        // Must run before the next line reads states.start, since every state id is zero until
        // then.
        Init_State_Array();
        
        Set(ref state, states.start);
        Zero(ref step);
        Zero(ref timer);

        // Builds the overlay; every cls line below depends on it.
        Instantiate();
        
        // The text stays hidden through the states.start wait; Start_Interval_End shows it.
        Active(cls.text_Obj, false);
        // For a screen height of 700 this puts the text at y 200.
        text.position_Y = _Screen.height / 3.5f;
        PosSetY(cls.text_Obj, text.position_Y);
        Set(ref text.transform.times.fast, text.transform.times.standard.fast);
        Set(ref text.transform.times.slow, text.transform.times.standard.slow);
        // Halves both per-character times unless the language is Chinese, Japanese or Korean, so
        // the slow rate of 0.1 s per character becomes 0.05 s.
        if(Term_Language_Chinese() == false && Term_Language_Japanese() == false && Term_Language_Korean() == false)
        {
            text.transform.times.fast = text.transform.times.fast * text.transform.times.english_Ratio;
            text.transform.times.slow = text.transform.times.slow * text.transform.times.english_Ratio;
        }
        // Hiragana text gets the smaller font size on every label; every other language gets the
        // standard size.
        if(Global.setting.language == _Language.type.japanese__Hiragana.id)
        {
            for(int i = 0; i < cls.text_Labels.Length; i ++)
            {
                cls.text_Labels[i].fontSize = text.font_Size.japanese_Hiragana;
            }
        }
        else
        {
            for(int i = 0; i < cls.text_Labels.Length; i ++)
            {
                cls.text_Labels[i].fontSize = text.font_Size.standard;
            }
        }
        // Background starts hidden; the menu-opening Input_ methods show it and later ones hide it
        // again.
        Active(cls.text_Bg_Obj, false);
        Sprite_Alpha(ref cls.text_Bg_Sprite, text.bg_Alpha);
        
        Active(cls.border_Root, false);
        Active(cls.hand_Obj, false);
        
        // The first state is a plain wait of _time.start (4 s) before anything appears.
        Set(ref time, _time.start);
        True(ref active);
        
        // Hides the gameplay HUD so pieces can be brought back one chapter at a time; End_UI_On
        // and End turn them all back on.
        mag.ui.gameplay.Top_Left_Enable(false);
        Active(mag.ui.gameplay.coord_Obj, false);
        Active(mag.ui.gameplay.storage.button_Root, false);
        Active(mag.ui.gameplay.button_Zoom_Root, false);
        Active(mag.ui.gameplay.button_Menu_Obj, false);
        Active(mag.ui.gameplay.clock_Root, false);
        Active(mag.ui.gameplay.battery_Obj, false);
        Active(mag.ui.gameplay.toolbar.root, false);
        Active(mag.ui.gameplay.button_Shovel_Root, false);
        Active(mag.ui.gameplay.button_Network_Obj, false);
        // Shovel stays off until Build_Build_Stay, End or a debug init turns it on.
        False(ref mag.ui.gameplay._shovel.is_Active);
        
        One(ref Global._data.page.save);
        // Close button depth starts at standard; Dressing_Back_Game_Stay and Save_Back_Game_Stay
        // raise it to the guide depth, and later steps put it back.
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.standard);
    }
    
    /// <summary>
    /// Creates the overlay and lays it out for the screen anchors and layout direction.
    /// </summary>
    private void Instantiate()
    {
        // cls is wired up only when Term__ObjInstantiate reports success.
        if(Term__ObjInstantiate(ref obj, prefab, mag.ui.root, "Tutorial") == true)
        {
            cls = obj.GetComponent<Tutorial__Prefab>();
            Sprite_Depth(ref cls.text_Bg_Sprite, _Sprite.depth.tutorial.text.bg);
            // The two labels get the tutorial text depths in reverse order: label 0 takes the
            // second depth and label 1 the first.
            Label_Depth(ref cls.text_Labels[0], _Sprite.depth.tutorial.text.texts[1]);
            Label_Depth(ref cls.text_Labels[1], _Sprite.depth.tutorial.text.texts[0]);
            // Bottom-anchored objects go to minus half the anchor height.
            PosSetY_Array(cls.anchor_Bottom_Objs, MyExtension.Opposite(_Screen._anchor.height_Half));
            int layout_Direction = Global.layout.direction;
            // The layout direction mirrors the right-anchored objects and the skip button; with a
            // direction of -1 the skip button sits at x 15 and its sprite is flipped on x.
            PosSetX_Array(cls.anchor_Right_Objs, _Screen._anchor.width_Half * layout_Direction);
            PosSetX(cls.skip_Button_Obj, _layout.skip_Button_Position_X * layout_Direction);
            ScaleSetX(cls.skip_Button_Sprite_Obj, layout_Direction);
            Active(cls.skip_Root, true);
            // The skip root is shown but its sprite alpha starts at 0.
            Sprite_Alpha(ref cls.skip_Button_Sprite, 0);
        }
    }
    
    /// <summary>
    /// Removes the overlay: the component first, then its game object.
    /// </summary>
    private void _Destory()
    {
        if(obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }
    
    // ======================
    //       Debug Init
    // ======================
    private void Init_Debug()
    {
        // Debug entry that shows the text at x 0 and jumps straight to the end chapter.
        Active(cls.text_Obj, true);
        PosSetX(cls.text_Obj, 0);
        Init_Debug_End();
    }
    
    /// <summary>
    /// Debug jump to any state, presenting its title bracket with one bounce.
    /// </summary>
    private void Init_Debug_State(int State)
    {
        Set(ref state, State);
        State_Text_Bracket_Title();
    }
    
    /// <summary>
    /// Debug jump into the building chapter with the toolbar rebuilt: grass in the first slot,
    /// empty tiles in the rest, saved as a new block-slot file at the auto-save path.
    /// </summary>
    private void Init_Debug_Build(int State)
    {
        True(ref mag.ui.gameplay._shovel.is_Active);
        mag.ui.gameplay.Top_Left_Enable(true);
        Active(mag.ui.gameplay.toolbar.root, true);
        Set(ref mag.ui.gameplay.toolbar.slot.id.select, mag.ui.gameplay.toolbar.slot.id._null);
        Set(ref mag.ui.gameplay.toolbar.slots[0].tile_id, _Tile.id.nature.element.land.plane.grass.light);
        for(int i = 1; i < mag.ui.gameplay.toolbar.slots.Length; i ++)
        {
            Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
        }
        string file_Path = mag.data.File__Path__Block_Slot(mag.data._key.id.auto_Save);
        mag.data.File__Save__Block_Slot__New(file_Path);
        mag.ui.gameplay.toolbar.Refresh();
        // The state is set after the toolbar is ready, then the title bracket and its bounce run
        // from it.
        Set(ref state, State);
        
        State_Text_Bracket_Title();
        Active(cls.text_Bg_Obj, false);
    }
    
    /// <summary>
    /// Debug jump to the candy step, turning on the HUD pieces that earlier chapters would have
    /// revealed.
    /// </summary>
    private void Init_Debug_End()
    {
        True(ref mag.ui.gameplay._shovel.is_Active);
        mag.ui.gameplay.Top_Left_Enable(true);
        Active(mag.ui.gameplay.button_Menu_Obj, true);
        Active(mag.ui.gameplay.toolbar.root, true);
        Set(ref mag.ui.gameplay.toolbar.slot.id.select, mag.ui.gameplay.toolbar.slot.id._null);
        Set(ref mag.ui.gameplay.toolbar.slots[0].tile_id, _Tile.id.nature.element.land.plane.grass.light);
        for(int i = 1; i < mag.ui.gameplay.toolbar.slots.Length; i ++)
        {
            Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
        }
        string file_Path = mag.data.File__Path__Block_Slot(mag.data._key.id.auto_Save);
        mag.data.File__Save__Block_Slot__New(file_Path);
        mag.ui.gameplay.toolbar.Refresh();
        
        // State_Interval below adds one, so the next wait ends at end.candy.interval_1 after a
        // normal 2 s.
        Set(ref state, states.end.candy.shrink_1);
        Text_Bracket(text.bracket.type.standard);
        Text_String("");
        Text_Display_Full();
        Text_Scale(text.scale.large);
        Text_Outline(text.outline.standard);
        State_Interval(_time.interval.normal);
        Active(cls.text_Bg_Obj, false);
    }
    
    // ===========================
    //        Init Common
    // ===========================
    private void Init_Common_Array()
    {
        // Each group restarts its counter at -1 so Order numbers the group from its own start;
        // these ids are compared only inside their group.
        int n = -1;
        Order(ref n, ref text.id.front);
        Order(ref n, ref text.id.back);
        
        n = -1;
        Order(ref n, ref text.outline.standard);
        Order(ref n, ref text.outline.thick);
        
        n = -1;
        Order(ref n, ref text.bracket.type.standard);
        Order(ref n, ref text.bracket.type.title);

        n = -1;
        Order(ref n, ref pointing.states._in);
        Order(ref n, ref pointing.states.stay);
        Order(ref n, ref pointing.states._out);
    }
    
    // ==============================
    //        Init State Array
    // ==============================
    private void Init_State_Array()
    {
        // One counter runs through every chapter, so each state id is unique and the listing order
        // is the script order. state ++ in the State_ helpers moves to the next entry here, and
        // comparisons such as state < states.build.menu.stay in the Term_Lock methods test
        // progress along it. A new state must be added at the right place in this list.
        int n = -1;
        
        //1. Start
        Order(ref n, ref states.start);
        // Debut states follow states.start directly; Start_Interval_End still sets move_In by name
        // rather than relying on that.
        Order(ref n, ref states.welcome.debut.move_In);
        Order(ref n, ref states.welcome.debut.interval_1);
        Order(ref n, ref states.welcome.debut.rotate);
        Order(ref n, ref states.welcome.debut.interval_2);
        Order(ref n, ref states.welcome.debut.spring);
        Order(ref n, ref states.welcome.debut.interval_3);
        Order(ref n, ref states.welcome.debut.hand);
        Order(ref n, ref states.welcome.debut.shrink);
        Order(ref n, ref states.welcome.debut.interval_5);
        //2. Welcome
        Order(ref n, ref states.welcome.text.a.welcome);
        // A welcome line's bounce must follow it, because State_Text_Spring reaches it with state
        // ++.
        Order(ref n, ref states.welcome.text.a.spring);
        Order(ref n, ref states.welcome.text.a.interval_1);
        Order(ref n, ref states.welcome.text.a.boku_Boku_World);
        Order(ref n, ref states.welcome.text.a.interval_2);
        Order(ref n, ref states.welcome.text.a.you_Are_Lord);
        Order(ref n, ref states.welcome.text.a.interval_3);
        Order(ref n, ref states.welcome.text.a.you_Can_Create);
        Order(ref n, ref states.welcome.text.a.interval_4);
        Order(ref n, ref states.welcome.text.a.shrink);
        Order(ref n, ref states.welcome.text.a.face);
        Order(ref n, ref states.welcome.text.a.interval_5);
        Order(ref n, ref states.welcome.text.b.shrink);
        Order(ref n, ref states.welcome.text.b.come_On);
        Order(ref n, ref states.welcome.text.b.interval_1);
        Order(ref n, ref states.welcome.text.b.open_The_Power);
        Order(ref n, ref states.welcome.text.b.interval_2);
        //3. Control
        Order(ref n, ref states.control.title.shrink_1);
        // bracket_Title must follow shrink_1, since State_Text_Bracket_Title reaches it through
        // State_Text_Spring's state ++.
        Order(ref n, ref states.control.title.bracket_Title);
        Order(ref n, ref states.control.title.interval_1);
        Order(ref n, ref states.control.title.shake);
        Order(ref n, ref states.control.title.interval_2);
        Order(ref n, ref states.control.title.title);
        Order(ref n, ref states.control.title.interval_3);
        Order(ref n, ref states.control.title.shrink_2);
        Order(ref n, ref states.control.title.interval_4);
        Order(ref n, ref states.control.move.text);
        // stay_Right then interval_1 then stay_Left: the hand and border move between the two move
        // buttons inside this run.
        Order(ref n, ref states.control.move.stay_Right);
        Order(ref n, ref states.control.move.interval_1);
        Order(ref n, ref states.control.move.stay_Left);
        Order(ref n, ref states.control.move.interval_2);
        Order(ref n, ref states.control.move.shrink);
        Order(ref n, ref states.control.move.interval_3);
        Order(ref n, ref states.control.jump.text);
        Order(ref n, ref states.control.jump.stay);
        Order(ref n, ref states.control.jump.interval_1);
        Order(ref n, ref states.control.jump.shrink);
        Order(ref n, ref states.control.jump.interval_2);
        Order(ref n, ref states.control.fly.text);
        Order(ref n, ref states.control.fly.stay);
        Order(ref n, ref states.control.fly.interval_1);
        Order(ref n, ref states.control.fly.shrink);
        Order(ref n, ref states.control.fly.interval_2);
        Order(ref n, ref states.control.action.text);
        Order(ref n, ref states.control.action.stay);
        Order(ref n, ref states.control.action.interval_1);
        Order(ref n, ref states.control.action.shrink);
        Order(ref n, ref states.control.action.interval_2);
        Order(ref n, ref states.control.end.face);
        Order(ref n, ref states.control.end.interval_1);
        Order(ref n, ref states.control.end.shrink_1);
        Order(ref n, ref states.control.end.lord_Clever);
        Order(ref n, ref states.control.end.spring);
        Order(ref n, ref states.control.end.interval_2);
        Order(ref n, ref states.control.end.shrink_2);
        Order(ref n, ref states.control.end.then);
        Order(ref n, ref states.control.end.interval_3);
        Order(ref n, ref states.control.end.open_Create_Power);
        Order(ref n, ref states.control.end.interval_4);
        //4. Build
        Order(ref n, ref states.build.title.shrink_1);
        Order(ref n, ref states.build.title.bracket_Title);
        Order(ref n, ref states.build.title.interval_1);
        Order(ref n, ref states.build.title.shake);
        Order(ref n, ref states.build.title.interval_2);
        Order(ref n, ref states.build.title.title);
        Order(ref n, ref states.build.title.interval_3);
        Order(ref n, ref states.build.title.shrink_2);
        Order(ref n, ref states.build.title.interval_4);
        Order(ref n, ref states.build.menu.text);
        Order(ref n, ref states.build.menu.stay);
        Order(ref n, ref states.build.select.interval);
        Order(ref n, ref states.build.select.text);
        Order(ref n, ref states.build.select.stay);
        Order(ref n, ref states.build._build.interval_1);
        Order(ref n, ref states.build._build.text);
        Order(ref n, ref states.build._build.stay);
        Order(ref n, ref states.build._build.interval_2);
        Order(ref n, ref states.build._build.shrink);
        Order(ref n, ref states.build._build.interval_3);
        Order(ref n, ref states.build.remove.text);
        Order(ref n, ref states.build.remove.stay_Eraser);
        Order(ref n, ref states.build.remove.interval_1);
        Order(ref n, ref states.build.remove.stay_Remove);
        Order(ref n, ref states.build.remove.interval_2);
        Order(ref n, ref states.build.remove.shrink);
        Order(ref n, ref states.build.remove.interval_3);
        Order(ref n, ref states.build.backward.text);
        Order(ref n, ref states.build.backward.stay);
        Order(ref n, ref states.build.backward.interval_1);
        Order(ref n, ref states.build.backward.shrink);
        Order(ref n, ref states.build.backward.interval_2);
        Order(ref n, ref states.build.end.face);
        Order(ref n, ref states.build.end.interval_1);
        Order(ref n, ref states.build.end.shrink_1);
        Order(ref n, ref states.build.end.lord_Clever);
        Order(ref n, ref states.build.end.spring);
        Order(ref n, ref states.build.end.interval_2);
        Order(ref n, ref states.build.end.shrink_2);
        Order(ref n, ref states.build.end.then);
        Order(ref n, ref states.build.end.interval_3);
        Order(ref n, ref states.build.end.change_Image);
        Order(ref n, ref states.build.end.interval_4);
        //5. Dressing
        Order(ref n, ref states.dressing.title.shrink_1);
        Order(ref n, ref states.dressing.title.bracket_Title);
        Order(ref n, ref states.dressing.title.interval_1);
        Order(ref n, ref states.dressing.title.shake);
        Order(ref n, ref states.dressing.title.interval_2);
        Order(ref n, ref states.dressing.title.title);
        Order(ref n, ref states.dressing.title.interval_3);
        Order(ref n, ref states.dressing.title.shrink_2);
        Order(ref n, ref states.dressing.title.interval_4);
        Order(ref n, ref states.dressing.menu.text);
        Order(ref n, ref states.dressing.menu.stay);
        Order(ref n, ref states.dressing.select.interval_1);
        Order(ref n, ref states.dressing.select.text);
        Order(ref n, ref states.dressing.select.stay);
        Order(ref n, ref states.dressing.select.interval_2);
        Order(ref n, ref states.dressing.select.shrink);
        Order(ref n, ref states.dressing.select.interval_3);
        Order(ref n, ref states.dressing.back_Game.text);
        Order(ref n, ref states.dressing.back_Game.stay);
        Order(ref n, ref states.dressing.back_Game.interval);
        Order(ref n, ref states.dressing.end.face);
        Order(ref n, ref states.dressing.end.interval_1);
        Order(ref n, ref states.dressing.end.shrink_1);
        Order(ref n, ref states.dressing.end.looks_Nice);
        Order(ref n, ref states.dressing.end.spring);
        Order(ref n, ref states.dressing.end.interval_2);
        Order(ref n, ref states.dressing.end.shrink_2);
        Order(ref n, ref states.dressing.end.final);
        Order(ref n, ref states.dressing.end.interval_3);
        Order(ref n, ref states.dressing.end.store_World);
        Order(ref n, ref states.dressing.end.interval_4);
        //6. Save
        Order(ref n, ref states.save.title.shrink_1);
        Order(ref n, ref states.save.title.bracket_Title);
        Order(ref n, ref states.save.title.interval_1);
        Order(ref n, ref states.save.title.shake);
        Order(ref n, ref states.save.title.interval_2);
        Order(ref n, ref states.save.title.title);
        Order(ref n, ref states.save.title.interval_3);
        Order(ref n, ref states.save.title.shrink_2);
        Order(ref n, ref states.save.title.interval_4);
        Order(ref n, ref states.save.menu.text);
        Order(ref n, ref states.save.menu.stay);
        Order(ref n, ref states.save.tap_World.interval);
        Order(ref n, ref states.save.tap_World.text);
        Order(ref n, ref states.save.tap_World.stay);
        Order(ref n, ref states.save.tap_Save.interval);
        Order(ref n, ref states.save.tap_Save.text);
        Order(ref n, ref states.save.tap_Save.stay);
        Order(ref n, ref states.save.select_Slot.interval);
        Order(ref n, ref states.save.select_Slot.text);
        Order(ref n, ref states.save.select_Slot.stay);
        Order(ref n, ref states.save.tap_Ok.interval);
        Order(ref n, ref states.save.tap_Ok.text);
        Order(ref n, ref states.save.tap_Ok.stay);
        Order(ref n, ref states.save.tap_Yes.interval);
        Order(ref n, ref states.save.tap_Yes.text);
        Order(ref n, ref states.save.tap_Yes.stay);
        // saving sits between tap_Yes.stay and back_Game.interval_1, so Save_Success's state ++
        // leaves it for the back-to-game steps.
        Order(ref n, ref states.save.saving);
        Order(ref n, ref states.save.back_Game.interval_1);
        Order(ref n, ref states.save.back_Game.text);
        // The three stays must stay consecutive; Input_Save_Back_Game moves between them with a
        // bare state ++.
        Order(ref n, ref states.save.back_Game.stay_1);
        Order(ref n, ref states.save.back_Game.stay_2);
        Order(ref n, ref states.save.back_Game.stay_3);
        Order(ref n, ref states.save.back_Game.interval_2);
        Order(ref n, ref states.save.end.face);
        Order(ref n, ref states.save.end.interval_1);
        Order(ref n, ref states.save.end.shrink_1);
        Order(ref n, ref states.save.end.lord_Clever);
        Order(ref n, ref states.save.end.spring);
        Order(ref n, ref states.save.end.interval_2);
        Order(ref n, ref states.save.end.have_Learned);
        Order(ref n, ref states.save.end.interval_3);
        Order(ref n, ref states.save.end.shrink_2);
        Order(ref n, ref states.save.end.from_Now_On);
        Order(ref n, ref states.save.end.interval_4);
        Order(ref n, ref states.save.end.explore_By_Own);
        Order(ref n, ref states.save.end.interval_5);
        Order(ref n, ref states.save.end.shrink_3);
        Order(ref n, ref states.save.end.interval_6);
        Order(ref n, ref states.save.end.guide_End);
        Order(ref n, ref states.save.end.interval_7);
        //7. End
        Order(ref n, ref states.end.candy.shrink_1);
        // end.text.interval_1 comes straight after candy.shrink_3; State_End relies on that when
        // it skips the candy steps with a -1 offset.
        Order(ref n, ref states.end.candy.interval_1);
        Order(ref n, ref states.end.candy.face);
        Order(ref n, ref states.end.candy.interval_2);
        Order(ref n, ref states.end.candy.shrink_2);
        Order(ref n, ref states.end.candy.give_Candy);
        Order(ref n, ref states.end.candy.interval_3);
        Order(ref n, ref states.end.candy.use_To_Buy);
        Order(ref n, ref states.end.candy.interval_4);
        Order(ref n, ref states.end.candy.shrink_3);
        Order(ref n, ref states.end.text.interval_1);
        Order(ref n, ref states.end.text.lets_Go);
        Order(ref n, ref states.end.text.interval_2);
        Order(ref n, ref states.end.text.build_Own_World);
        Order(ref n, ref states.end.text.interval_3);
        Order(ref n, ref states.end.text.go_Ahead);
        Order(ref n, ref states.end.text.spring);
        Order(ref n, ref states.end.text.interval_4);
        Order(ref n, ref states.end.face.shrink);
        Order(ref n, ref states.end.face.face);
        Order(ref n, ref states.end.face.interval_1);
        Order(ref n, ref states.end.face.rotate);
        Order(ref n, ref states.end.face.interval_2);
        Order(ref n, ref states.end.face.spring);
        Order(ref n, ref states.end.face.interval_3);
        Order(ref n, ref states.end.face.move_Out);
        // Last id. End_UI_On enters it and End moves state one beyond it.
        Order(ref n, ref states.end.face.ui_On);
    }
    
    // ============================
    //         Init Disable
    // ============================
    private void Init_Disable()
    {
        // Inactive path: no state runs, any overlay is removed and the close button depth is
        // reset.
        False(ref active);
        _Destory();
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.standard);
    }
    
    // =========================
    //          Update
    // =========================
    public void _Update()
    {
        // Does nothing while the tutorial is inactive or the skip dialog is open, so every timer
        // and fade pauses during the dialog.
        if(Term_Update() == true)
        {
            // The state step runs first, then the border and hand overlays, then the separate text
            // bounce and the four HUD fade-ins.
            State_Update();
            Border_Update();
            Hand_Update();
            
            Text_Spring_Update();
            Build_Menu_Appear_Update();
            Build_Backward_Appear_Update();
            Save_Menu_Appear_Update();
            End_UI_On_Update();
        }
    }
    
    /// <summary>
    /// True only while active and the main state is not the tutorial skip confirm state.
    /// </summary>
    private bool Term_Update()
    {
        if(active == true && mag.main.state != _State.gameplay.tutorial_Skip_Confirm)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    // ========================
    //       Timer Run
    // ========================
    private void Timer_Run()
    {
        // For plain wait states: once Term_Timer reports the current time has elapsed, State_End
        // sets up the next step.
        if(Term_Timer(ref timer, time, true) == true)
        {
            State_End();
        }
    }
    
    // ===========================
    //      Text
    // ===========================
    private void Text_Bracket(int Type = 0)
    {
        // Copies the bracket pair for the given type; any other Type leaves the brackets
        // unchanged.
        if(Type == text.bracket.type.standard)
        {
            Set(ref text.bracket.left, _text.bracket.standard.left);
            Set(ref text.bracket.right, _text.bracket.standard.right);
        }
        else if(Type == text.bracket.type.title)
        {
            Set(ref text.bracket.left, _text.bracket.title.left);
            Set(ref text.bracket.right, _text.bracket.title.right);
        }
    }
    
    private void Text_String(string Content)
    {
        Set(ref text._string.full, Content);
    }
    
    /// <summary>
    /// Draws the whole line at once: left bracket, separator, the full line after
    /// String_Language_Fix, the trailing separator rule, right bracket. An empty line shows just
    /// the brackets with separators between them.
    /// </summary>
    private void Text_Display_Full(bool Is_Language = false)
    {
        Set(ref text._string.display, text.bracket.left + str_Spacebar);
        text._string.display += String_Language_Fix(text._string.full);
        Text_Display_Language(ref text._string.display, Is_Language);
        text._string.display += text.bracket.right;
        Label_Texts(ref cls.text_Labels, text._string.display);
    }
    
    /// <summary>
    /// Draws one frame of typing or erasing, then ends the state once the line is complete or fully
    /// erased.
    /// </summary>
    private void Text_Display_Transform()
    {
        Set(ref text._string.display, text.bracket.left + str_Spacebar);
        // step <= 0 shows an empty slot; a step inside the line shows its first step characters
        // plus a separator; a step at or past the length shows the whole line with the language
        // spacing rule and stops the typing sound.
        if(text.transform.step <= 0)
        {
            text._string.display += str_Spacebar;
        }
        else if(MyExtension.Inside(text.transform.step, 0, text._string.full.Length) == true)
        {
            // For a 9-character line at step 3, the labels show the first 3 characters between the
            // brackets.
            text._string.display += String_Language_Fix(text._string.full.Substring(0, text.transform.step)) + str_Spacebar;
        }
        else if(text.transform.step >= text._string.full.Length)
        {
            text._string.display += String_Language_Fix(text._string.full);
            Text_Display_Language(ref text._string.display, text.is_Language);
            mag.sound.Text__Stop();
        }
        text._string.display += text.bracket.right;
        Label_Texts(ref cls.text_Labels, text._string.display);

        // A stretch ends when step reaches the length; a shrink ends only when step goes below
        // zero, so it draws one empty frame at step 0 first. An empty line ends at once either
        // way: stretch starts at 1, which is at least 0, and shrink starts at -1.
        if(text.transform.step < 0 || text.transform.step >= text._string.full.Length)
        {
            State_End();
        }
    }
    
    /// <summary>
    /// Adds the trailing separator in every case except Is_Language true under a Chinese
    /// Simplified, Traditional or Hong Kong setting, where the line ends flush against the right
    /// bracket.
    /// </summary>
    private void Text_Display_Language(ref string String, bool Is_Language)
    {
        if(Is_Language == true)
        {
            if
            (
                Global.setting.language != _Language.type.chinese_Simplified.id &&
                Global.setting.language != _Language.type.chinese_Traditional.id &&
                Global.setting.language != _Language.type.chinese_Traditional__Hong_Kong.id
            )
            {
                String += str_Spacebar;
            }
        }
        else
        {
            String += str_Spacebar;
        }
    }
    
    /// <summary>
    /// Starts typing at one character; Text_Transform_Run then adds one character per Time seconds.
    /// A 9-character line at 0.0375 s per character reaches full length after 8 ticks, about 0.3 s.
    /// </summary>
    private void Text_Stretch(float Time, bool Is_Language = false)
    {
        Set(ref text.transform.type, text.transform._type.stretch);
        Zero(ref text.transform.timer);
        Set(ref text.transform.time, Time);
        One(ref text.transform.step);
        Active(ref text.is_Language, Is_Language);
        Text_Display_Transform();
    }
    
    /// <summary>
    /// Starts erasing at one character short of the full line and removes one per tick; a
    /// 9-character line shows 8, 7 and so on down to 0, then ends at -1.
    /// </summary>
    private void Text_Shrink(float Time)
    {
        Set(ref text.transform.type, text.transform._type.shrink);
        Zero(ref text.transform.timer);
        Set(ref text.transform.time, Time);
        Set(ref text.transform.step, text._string.full.Length - 1);
        Text_Display_Transform();
    }
    
    /// <summary>
    /// Each elapsed tick moves step by the transform type and redraws.
    /// </summary>
    private void Text_Transform_Run()
    {
        if(Term_Timer(ref text.transform.timer, text.transform.time, true) == true)
        {
            text.transform.step += text.transform.type;
            Text_Display_Transform();
        }
    }
    
    /// <summary>
    /// Separate bounce used as feedback: the state chain keeps moving while Text_Spring_Update
    /// animates text_Pivot.
    /// </summary>
    private void Text_Spring()
    {
        True(ref text.spring.active);
        Zero(ref text.spring.timer);
        // The pivot is reset first so a bounce already under way starts again from rest.
        PosSetY(cls.text_Pivot, 0);
        // Rises from 0 to position_Y_Spring at half of _time.spring and returns to 0 at its end: 3
        // units at 0.1 s, back to 0 at 0.2 s.
        animation.position_Y_Anim = new AnimationCurve(
            new Keyframe(0, 0),
            new Keyframe(MyExtension.Half(_time.spring), animation.position_Y_Spring), 
            new Keyframe(_time.spring, 0));
    }
    
    private void Text_Spring_Update()
    {
        if(text.spring.active == true)
        {
            // When the bounce time is up the pivot snaps back to 0 and the bounce stops.
            if(Term_Timer(ref text.spring.timer, _time.spring, true) == true)
            {
                False(ref text.spring.active);
                PosSetY(cls.text_Pivot, 0);
            }
            else
            {
                PosSetY(cls.text_Pivot, animation.position_Y_Anim.Evaluate(text.spring.timer));
            }
        }
    }
    
    private void Text_Scale(float Scale)
    {
        ScaleSet(cls.text_Pivot, Scale);
    }
    
    /// <summary>
    /// Any other Type leaves the front label's outline unchanged.
    /// </summary>
    private void Text_Outline(int Type = 0)
    {
        if(Type == text.outline.standard)
        {
            cls.text_Labels[text.id.front].effectDistance = Vector2.zero;
        }
        else if(Type == text.outline.thick)
        {
            cls.text_Labels[text.id.front].effectDistance = Vector2.one;
        }
    }
    
    // ============================
    //         State Update
    // ============================
    private void State_Update()
    {
        // Exactly one branch runs per frame. Wait, typing, bounce and shake states are recognised
        // through the Term_State_Update_ lists; the two slide and two rotate states are checked by
        // name. A state in none of these, such as save.saving or end.face.ui_On, waits for an
        // outside call or a HUD fade to move it on.
        if(Term_State_Update_Timer() == true)
        {
            Timer_Run();
        }
        else if(Term_State_Update_Transform() == true)
        {
            Text_Transform_Run();
        }
        else if(Term_State_Update_Spring() == true)
        {
            State_Text_Spring_Run();
        }
        else if(Term_State_Update_Shake() == true)
        {
            State_Text_Shake_Run();
        }
        
        else if(state == states.welcome.debut.move_In)
        {
            Welcome_Debut_Move_In_Run();
        }
        else if(state == states.welcome.debut.rotate)
        {
            Welcome_Debut_Rotate_Run();
        }
        else if(state == states.end.face.rotate)
        {
            End_Rotate_Run();
        }
        else if(state == states.end.face.move_Out)
        {
            End_Move_Out_Run();
        }
    }
    
    //      State Term
    private bool Term_State_Update_Timer()
    {
        // Plain waits: every interval_ state plus the stay_ states, whose time is the skip timeout
        // set by the _Stay methods. When a stay_ wait runs out, State_End performs the expected
        // action itself. debut.hand belongs here because State_Face_Hand waits through
        // State_Interval.
        if
        (
            state == states.start || 
            state == states.welcome.debut.interval_1 || state == states.welcome.debut.interval_2 || state == states.welcome.debut.interval_3 || state == states.welcome.debut.hand || state == states.welcome.debut.interval_5 || 
            state == states.welcome.text.a.interval_1 || state == states.welcome.text.a.interval_2 || state == states.welcome.text.a.interval_3 || state == states.welcome.text.a.interval_4 || state == states.welcome.text.a.interval_5 || 
            state == states.welcome.text.b.interval_1 || state == states.welcome.text.b.interval_2 || 
            state == states.control.title.interval_1 || state == states.control.title.interval_2 || state == states.control.title.interval_3 || state == states.control.title.interval_4 || 
            state == states.control.move.stay_Right || state == states.control.move.interval_1 || state == states.control.move.stay_Left || state == states.control.move.interval_2 || state == states.control.move.interval_3 || 
            state == states.control.jump.stay || state == states.control.jump.interval_1 || state == states.control.jump.interval_2 || 
            state == states.control.fly.stay || state == states.control.fly.interval_1 || state == states.control.fly.interval_2 || 
            state == states.control.action.stay || state == states.control.action.interval_1 || state == states.control.action.interval_2 || 
            state == states.control.end.interval_1 || state == states.control.end.interval_2 || state == states.control.end.interval_3 || state == states.control.end.interval_4 || 
            state == states.build.title.interval_1 || state == states.build.title.interval_2 || state == states.build.title.interval_3 || state == states.build.title.interval_4 || 
            state == states.build.menu.stay || 
            state == states.build.select.interval || state == states.build.select.stay || 
            state == states.build._build.interval_1 || state == states.build._build.stay || state == states.build._build.interval_2 || state == states.build._build.interval_3 || 
            state == states.build.remove.stay_Eraser || state == states.build.remove.interval_1 || state == states.build.remove.stay_Remove || state == states.build.remove.interval_2 || state == states.build.remove.interval_3 || 
            state == states.build.backward.stay || state == states.build.backward.interval_1 || state == states.build.backward.interval_2 || 
            state == states.build.end.interval_1 || state == states.build.end.interval_2 || state == states.build.end.interval_3 || state == states.build.end.interval_4 || 
            state == states.dressing.title.interval_1 || state == states.dressing.title.interval_2 || state == states.dressing.title.interval_3 || state == states.dressing.title.interval_4 || 
            state == states.dressing.menu.stay || 
            state == states.dressing.select.interval_1 || state == states.dressing.select.stay || state == states.dressing.select.interval_2 || state == states.dressing.select.interval_3 || 
            state == states.dressing.back_Game.stay || state == states.dressing.back_Game.interval || 
            state == states.dressing.end.interval_1 || state == states.dressing.end.interval_2 || state == states.dressing.end.interval_3 || state == states.dressing.end.interval_4 || 
            state == states.save.title.interval_1 || state == states.save.title.interval_2 || state == states.save.title.interval_3 || state == states.save.title.interval_4 || 
            state == states.save.menu.stay || 
            state == states.save.tap_World.interval || state == states.save.tap_World.stay || 
            state == states.save.tap_Save.interval || state == states.save.tap_Save.stay || 
            state == states.save.select_Slot.interval || state == states.save.select_Slot.stay || 
            state == states.save.tap_Ok.interval || state == states.save.tap_Ok.stay || 
            state == states.save.tap_Yes.interval || state == states.save.tap_Yes.stay || 
            state == states.save.back_Game.interval_1 || state == states.save.back_Game.stay_1 || state == states.save.back_Game.stay_2 || state == states.save.back_Game.stay_3 || state == states.save.back_Game.interval_2 || 
            state == states.save.end.interval_1 || state == states.save.end.interval_2 || state == states.save.end.interval_3 || state == states.save.end.interval_4 || state == states.save.end.interval_5 || state == states.save.end.interval_6 || state == states.save.end.interval_7 || 
            state == states.end.candy.interval_1 || state == states.end.candy.interval_2 || state == states.end.candy.interval_3 || state == states.end.candy.interval_4 || 
            state == states.end.text.interval_1 || state == states.end.text.interval_2 || state == states.end.text.interval_3 || state == states.end.text.interval_4 || 
            state == states.end.face.interval_1 || state == states.end.face.interval_2 || state == states.end.face.interval_3
        )
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    private bool Term_State_Update_Transform()
    {
        // States in which text is typed or erased; each is entered through State_Text_Stretch or
        // State_Text_Shrink and ends through Text_Display_Transform.
        if
        (
            state == states.welcome.debut.shrink || 
            state == states.welcome.text.a.welcome || state == states.welcome.text.a.boku_Boku_World || state == states.welcome.text.a.you_Are_Lord || state == states.welcome.text.a.you_Can_Create || state == states.welcome.text.a.shrink || state == states.welcome.text.a.face || 
            state == states.welcome.text.b.shrink || state == states.welcome.text.b.come_On || state == states.welcome.text.b.open_The_Power || 
            state == states.control.title.shrink_1 || state == states.control.title.title || state == states.control.title.shrink_2 || 
            state == states.control.move.text || state == states.control.move.shrink || 
            state == states.control.jump.text || state == states.control.jump.shrink || 
            state == states.control.fly.text || state == states.control.fly.shrink || 
            state == states.control.action.text || state == states.control.action.shrink || 
            state == states.control.end.face || state == states.control.end.shrink_1 || state == states.control.end.lord_Clever || state == states.control.end.shrink_2 || state == states.control.end.then || state == states.control.end.open_Create_Power || 
            state == states.build.title.shrink_1 || state == states.build.title.title || state == states.build.title.shrink_2 || 
            state == states.build.menu.text || 
            state == states.build.select.text || 
            state == states.build._build.text || state == states.build._build.shrink || 
            state == states.build.remove.text || state == states.build.remove.shrink || 
            state == states.build.backward.text || state == states.build.backward.shrink || 
            state == states.build.end.face || state == states.build.end.shrink_1 || state == states.build.end.lord_Clever || state == states.build.end.shrink_2 || state == states.build.end.then || state == states.build.end.change_Image || 
            state == states.dressing.title.shrink_1 || state == states.dressing.title.title || state == states.dressing.title.shrink_2 || 
            state == states.dressing.menu.text || 
            state == states.dressing.select.text || state == states.dressing.select.shrink || 
            state == states.dressing.back_Game.text || 
            state == states.dressing.end.face || state == states.dressing.end.shrink_1 || state == states.dressing.end.looks_Nice || state == states.dressing.end.shrink_2 || state == states.dressing.end.final || state == states.dressing.end.store_World || 
            state == states.save.title.shrink_1 || state == states.save.title.title || state == states.save.title.shrink_2 || 
            state == states.save.menu.text || 
            state == states.save.tap_World.text || 
            state == states.save.tap_Save.text || 
            state == states.save.select_Slot.text || 
            state == states.save.tap_Ok.text || 
            state == states.save.tap_Yes.text || 
            state == states.save.back_Game.text || 
            state == states.save.end.face || state == states.save.end.shrink_1 || state == states.save.end.lord_Clever || state == states.save.end.have_Learned || state == states.save.end.shrink_2 || state == states.save.end.from_Now_On || state == states.save.end.explore_By_Own || state == states.save.end.shrink_3 || state == states.save.end.guide_End || 
            state == states.end.candy.shrink_1 || state == states.end.candy.face || state == states.end.candy.shrink_2 || state == states.end.candy.give_Candy || state == states.end.candy.use_To_Buy || state == states.end.candy.shrink_3 || 
            state == states.end.text.lets_Go || state == states.end.text.build_Own_World || state == states.end.text.go_Ahead || 
            state == states.end.face.shrink || state == states.end.face.face 
        )
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    private bool Term_State_Update_Spring()
    {
        // States entered through State_Text_Spring, including every title bracket_Title, which
        // State_Text_Bracket_Title enters with one bounce.
        if
        (
            state == states.welcome.debut.spring || 
            state == states.welcome.text.a.spring || 
            state == states.control.title.bracket_Title || state == states.control.end.spring || 
            state == states.build.title.bracket_Title || state == states.build.end.spring || 
            state == states.dressing.title.bracket_Title || state == states.dressing.end.spring || 
            state == states.save.title.bracket_Title || state == states.save.end.spring || 
            state == states.end.text.spring || 
            state == states.end.face.spring
        )
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    
    private bool Term_State_Update_Shake()
    {
        // The title shake state of each of the four chapters.
        if
        (
            state == states.control.title.shake || 
            state == states.build.title.shake || 
            state == states.dressing.title.shake || 
            state == states.save.title.shake
        )
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    //      State
    private void State_End()
    {
        // Sets up what follows the state that just finished. Most branches call State_Interval,
        // State_Text_Stretch, State_Text_Shrink, State_Text_Spring or State_Text_Shake, each of
        // which first does state ++, so the branch for state X prepares X+1. The exceptions set
        // state directly, advance inside their own run methods, or hand over to an Input_ method.
        if(state == states.start)
        {
            // Leaves the start wait; the face appears off-screen and begins to slide in.
            Start_Interval_End();
        }
        else if(state == states.welcome.debut.interval_1)
        {
            Welcome_Debut_Rotate();
        }
        else if(state == states.welcome.debut.interval_2)
        {
            // The face bounces twice with the action sound on each bounce.
            State_Text_Spring(animation.spring_Number_Face, true);
        }
        else if(state == states.welcome.debut.spring)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.welcome.debut.interval_3)
        {
            // Swaps to the hand face and waits a normal interval.
            State_Face_Hand();
        }
        else if(state == states.welcome.debut.hand)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.welcome.debut.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.welcome.debut.interval_5)
        {
            Text_Outline(text.outline.standard);
            // The outline returns to standard after the thick face, then the first welcome line is
            // typed.
            State_Text_Stretch(_text.welcome.a._1, text.transform.times.slow, true);
        }
        else if(state == states.welcome.text.a.welcome)
        {
            State_Text_Spring(1);
        }
        else if(state == states.welcome.text.a.spring)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.welcome.text.a.interval_1)
        {
            // Longer story lines use the small scale; the face at the end of this block switches
            // back to large.
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.welcome.a._2, text.transform.times.fast, true);
        }
        else if(state == states.welcome.text.a.boku_Boku_World)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.welcome.text.a.interval_2)
        {
            State_Text_Stretch(_text.welcome.a._3, text.transform.times.fast, true);
        }
        else if(state == states.welcome.text.a.you_Are_Lord)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.welcome.text.a.interval_3)
        {
            State_Text_Stretch(_text.welcome.a._4, text.transform.times.fast, true);
        }
        else if(state == states.welcome.text.a.you_Can_Create)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.welcome.text.a.interval_4)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.welcome.text.a.shrink)
        {
            // Faces are shown large with the thick outline.
            Text_Scale(text.scale.large);
            Text_Outline(text.outline.thick);
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.welcome.text.a.face)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.welcome.text.a.interval_5)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.welcome.text.b.shrink)
        {
            Text_Outline(text.outline.standard);
            // The fourth argument turns on the language spacing rule for this line.
            State_Text_Stretch(_text.welcome.b._1, text.transform.times.fast, true, true);
        }
        else if(state == states.welcome.text.b.come_On)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.welcome.text.b.interval_1)
        {
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.welcome.b._2, text.transform.times.fast, true, true);
        }
        else if(state == states.welcome.text.b.open_The_Power)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.welcome.text.b.interval_2)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.control.title.shrink_1)
        {
            // Chapter title: an empty title bracket bounces once, then shakes, then the title is
            // typed in.
            State_Text_Bracket_Title();
        }
        else if(state == states.control.title.bracket_Title)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.control.title.interval_1)
        {
            State_Text_Shake();
        }
        else if(state == states.control.title.shake)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.control.title.interval_2)
        {
            State_Text_Stretch(_text.control.title, text.transform.times.slow, true);
        }
        else if(state == states.control.title.title)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.control.title.interval_3)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.control.title.shrink_2)
        {
            // After a title the brackets go back to standard with an empty line and a normal wait
            // before the first instruction.
            Text_Bracket(text.bracket.type.standard);
            Text_String("");
            Text_Display_Full();
            State_Interval(_time.interval.normal);
        }
        else if(state == states.control.title.interval_4)
        {
            State_Text_Stretch(_text.control.move, text.transform.times.slow, true);
        }
        else if(state == states.control.move.text)
        {
            // The move prompt is typed, so the 15 s wait for a right-move press begins with the
            // border and hand shown.
            Control_Move_Right_Stay();
        }
        else if(state == states.control.move.stay_Right)
        {
            // Right move timed out: the same feedback as Input_Control_Move_Right without the
            // success sound; the border stays for the left-move step.
            Control_Move_Right_Skip();
        }
        else if(state == states.control.move.interval_1)
        {
            Control_Move_Left_Stay();
        }
        else if(state == states.control.move.stay_Left)
        {
            // Left move timed out: the same steps as a real left press, without the success sound.
            Input_Control_Common();
        }
        else if(state == states.control.move.interval_2)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.control.move.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.control.move.interval_3)
        {
            State_Text_Stretch(_text.control.jump, text.transform.times.slow, true);
        }
        else if(state == states.control.jump.text)
        {
            Control_Jump_Fly_Stay();
        }
        else if(state == states.control.jump.stay)
        {
            Input_Control_Common();
        }
        else if(state == states.control.jump.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.control.jump.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.control.jump.interval_2)
        {
            State_Text_Stretch(_text.control.fly, text.transform.times.slow, true);
        }
        else if(state == states.control.fly.text)
        {
            Control_Jump_Fly_Stay();
        }
        else if(state == states.control.fly.stay)
        {
            Input_Control_Common();
        }
        else if(state == states.control.fly.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.control.fly.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.control.fly.interval_2)
        {
            State_Text_Stretch(_text.control.action, text.transform.times.slow, true);
        }
        else if(state == states.control.action.text)
        {
            Control_Action_Stay();
        }
        else if(state == states.control.action.stay)
        {
            Input_Control_Common();
        }
        else if(state == states.control.action.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.control.action.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.control.action.interval_2)
        {
            Text_Outline(text.outline.thick);
            // Thick outline for the face that opens the praise sequence.
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.control.end.face)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.control.end.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.control.end.shrink_1)
        {
            Text_Outline(text.outline.standard);
            // Praise line with the language spacing rule, followed by a single bounce.
            State_Text_Stretch(_text.praise, text.transform.times.fast, true, true);
        }
        else if(state == states.control.end.lord_Clever)
        {
            State_Text_Spring(1);
        }
        else if(state == states.control.end.spring)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.control.end.interval_2)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.control.end.shrink_2)
        {
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.then, text.transform.times.slow, true);
        }
        else if(state == states.control.end.then)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.control.end.interval_3)
        {
            State_Text_Stretch(_text.control.end, text.transform.times.fast, true, true);
        }
        else if(state == states.control.end.open_Create_Power)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.control.end.interval_4)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.build.title.shrink_1)
        {
            // The building chapter's title card, in the same pattern as the control chapter.
            State_Text_Bracket_Title();
        }
        else if(state == states.build.title.bracket_Title)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.build.title.interval_1)
        {
            State_Text_Shake();
        }
        else if(state == states.build.title.shake)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.build.title.interval_2)
        {
            State_Text_Stretch(_text.build.title, text.transform.times.slow, true);
        }
        else if(state == states.build.title.title)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.build.title.interval_3)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.build.title.shrink_2)
        {
            Text_Bracket(text.bracket.type.standard);
            Text_String("");
            Text_Display_Full();
            State_Interval(_time.interval.normal);
        }
        else if(state == states.build.title.interval_4)
        {
            State_Text_Stretch(_text.build.menu, text.transform.times.slow, true);
        }
        else if(state == states.build.menu.text)
        {
            // Menu prompt typed: the toolbar is reset and faded in and the first slot is pointed
            // at.
            Build_Menu_Stay();
        }
        else if(state == states.build.menu.stay)
        {
            // Timed out: advance as if the first slot had been tapped, then open the tile menu for
            // the player.
            Build_Menu_Skip();
        }
        else if(state == states.build.select.interval)
        {
            State_Text_Stretch(_text.build.select, text.transform.times.slow, true);
        }
        else if(state == states.build.select.text)
        {
            Build_Select_Stay();
        }
        else if(state == states.build.select.stay)
        {
            // Timed out: advance and pick the first tile item for the player.
            Build_Select_Skip();
        }
        else if(state == states.build._build.interval_1)
        {
            State_Text_Stretch(_text.build.build, text.transform.times.slow, true);
        }
        else if(state == states.build._build.text)
        {
            Build_Build_Stay();
        }
        else if(state == states.build._build.stay)
        {
            // Timed out: the same feedback as a placed block, without the success sound.
            Build_Build_Skip();
        }
        else if(state == states.build._build.interval_2)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.build._build.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.build._build.interval_3)
        {
            State_Text_Stretch(_text.build.remove, text.transform.times.slow, true);
        }
        else if(state == states.build.remove.text)
        {
            Build_Remove_Eraser_Stay();
        }
        else if(state == states.build.remove.stay_Eraser)
        {
            // Timed out: advance and turn on the toolbar eraser for the player.
            Build_Remove_Eraser_Skip();
        }
        else if(state == states.build.remove.interval_1)
        {
            Build_Remove_Remove_Stay();
        }
        else if(state == states.build.remove.stay_Remove)
        {
            Build_Remove_Remove_Skip();
        }
        else if(state == states.build.remove.interval_2)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.build.remove.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.build.remove.interval_3)
        {
            State_Text_Stretch(_text.build.backward, text.transform.times.slow, true);
        }
        else if(state == states.build.backward.text)
        {
            Build_Backward_Stay();
        }
        else if(state == states.build.backward.stay)
        {
            // Timed out: the same feedback as Input_Build_Backward, without the success sound.
            Build_Backward_Skip();
        }
        else if(state == states.build.backward.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.build.backward.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.build.backward.interval_2)
        {
            Text_Outline(text.outline.thick);
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.build.end.face)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.build.end.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.build.end.shrink_1)
        {
            Text_Outline(text.outline.standard);
            State_Text_Stretch(_text.praise, text.transform.times.fast, true, true);
        }
        else if(state == states.build.end.lord_Clever)
        {
            State_Text_Spring(1);
        }
        else if(state == states.build.end.spring)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.build.end.interval_2)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.build.end.shrink_2)
        {
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.then, text.transform.times.slow, true);
        }
        else if(state == states.build.end.then)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.build.end.interval_3)
        {
            State_Text_Stretch(_text.build.end, text.transform.times.fast, true, true);
        }
        else if(state == states.build.end.change_Image)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.build.end.interval_4)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.dressing.title.shrink_1)
        {
            State_Text_Bracket_Title();
        }
        else if(state == states.dressing.title.bracket_Title)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.dressing.title.interval_1)
        {
            State_Text_Shake();
        }
        else if(state == states.dressing.title.shake)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.dressing.title.interval_2)
        {
            State_Text_Stretch(_text.image.title, text.transform.times.slow, true);
        }
        else if(state == states.dressing.title.title)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.dressing.title.interval_3)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.dressing.title.shrink_2)
        {
            Text_Bracket(text.bracket.type.standard);
            Text_String("");
            Text_Display_Full();
            State_Interval(_time.interval.normal);
        }
        else if(state == states.dressing.title.interval_4)
        {
            State_Text_Stretch(_text.image.menu, text.transform.times.slow, true);
        }
        else if(state == states.dressing.menu.text)
        {
            Dressing_Menu_Stay();
        }
        else if(state == states.dressing.menu.stay)
        {
            // Timed out: advance and start the dressing menu for the player.
            Dressing_Menu_Skip();
        }
        else if(state == states.dressing.select.interval_1)
        {
            State_Text_Stretch(_text.image.select, text.transform.times.slow, true);
        }
        else if(state == states.dressing.select.text)
        {
            Dressing_Select_Stay();
        }
        else if(state == states.dressing.select.stay)
        {
            // Timed out: does what an item pick would do, but only if the state is still
            // select.stay.
            Dressing_Select_Skip();
        }
        else if(state == states.dressing.select.interval_2)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.dressing.select.shrink)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.dressing.select.interval_3)
        {
            State_Text_Stretch(_text.back_To_Game, text.transform.times.slow, true);
        }
        else if(state == states.dressing.back_Game.text)
        {
            Dressing_Back_Game_Stay();
        }
        else if(state == states.dressing.back_Game.stay)
        {
            // Timed out: advance and close the menu for the player.
            Dressing_Back_Game_Skip();
        }
        else if(state == states.dressing.back_Game.interval)
        {
            Text_Outline(text.outline.thick);
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.dressing.end.face)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.dressing.end.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.dressing.end.shrink_1)
        {
            Text_Outline(text.outline.standard);
            State_Text_Stretch(_text.image.praise, text.transform.times.fast, true, true);
        }
        else if(state == states.dressing.end.looks_Nice)
        {
            State_Text_Spring(1);
        }
        else if(state == states.dressing.end.spring)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.dressing.end.interval_2)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.dressing.end.shrink_2)
        {
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.image.final, text.transform.times.slow, true);
        }
        else if(state == states.dressing.end.final)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.dressing.end.interval_3)
        {
            State_Text_Stretch(_text.image.end, text.transform.times.fast, true);
        }
        else if(state == states.dressing.end.store_World)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.dressing.end.interval_4)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.save.title.shrink_1)
        {
            State_Text_Bracket_Title();
        }
        else if(state == states.save.title.bracket_Title)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.save.title.interval_1)
        {
            State_Text_Shake();
        }
        else if(state == states.save.title.shake)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.save.title.interval_2)
        {
            State_Text_Stretch(_text.save.title, text.transform.times.slow, true);
        }
        else if(state == states.save.title.title)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.save.title.interval_3)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.save.title.shrink_2)
        {
            Text_Bracket(text.bracket.type.standard);
            Text_String("");
            Text_Display_Full();
            State_Interval(_time.interval.normal);
        }
        else if(state == states.save.title.interval_4)
        {
            State_Text_Stretch(_text.save.menu, text.transform.times.slow, true);
        }
        else if(state == states.save.menu.text)
        {
            Save_Menu_Stay();
        }
        else if(state == states.save.menu.stay)
        {
            // Timed out: advance and open the main menu for the player.
            Save_Menu_Skip();
        }
        else if(state == states.save.tap_World.interval)
        {
            State_Text_Stretch(_text.save.world, text.transform.times.slow, true);
        }
        else if(state == states.save.tap_World.text)
        {
            Save_Tap_World_Stay();
        }
        else if(state == states.save.tap_World.stay)
        {
            Save_Tap_World_Skip();
        }
        else if(state == states.save.tap_Save.interval)
        {
            State_Text_Stretch(_text.save.save, text.transform.times.slow, true);
        }
        else if(state == states.save.tap_Save.text)
        {
            Save_Tap_Save_Stay();
        }
        else if(state == states.save.tap_Save.stay)
        {
            Save_Tap_Save_Skip();
        }
        else if(state == states.save.select_Slot.interval)
        {
            State_Text_Stretch(_text.save.slot, text.transform.times.slow, true);
        }
        else if(state == states.save.select_Slot.text)
        {
            Save_Select_Slot_Stay();
        }
        else if(state == states.save.select_Slot.stay)
        {
            Save_Select_Slot_Skip();
        }
        else if(state == states.save.tap_Ok.interval)
        {
            State_Text_Stretch(_text.save.ok, text.transform.times.slow, true);
        }
        else if(state == states.save.tap_Ok.text)
        {
            Save_Tap_Ok_Stay();
        }
        else if(state == states.save.tap_Ok.stay)
        {
            // Timed out on the confirm button: goes straight through save.saving to the
            // back-to-game steps, passing over the tap_Yes steps.
            Save_Tap_Ok_Skip();
        }
        else if(state == states.save.tap_Yes.interval)
        {
            State_Text_Stretch(_text.save.yes, text.transform.times.slow, true);
        }
        else if(state == states.save.tap_Yes.text)
        {
            Save_Tap_Yes_Stay();
        }
        else if(state == states.save.tap_Yes.stay)
        {
            Save_Tap_Yes_Skip();
        }
        else if(state == states.save.back_Game.interval_1)
        {
            State_Text_Stretch(_text.back_To_Game, text.transform.times.slow, true);
        }
        else if(state == states.save.back_Game.text)
        {
            Save_Back_Game_Stay();
        }
        else if(state == states.save.back_Game.stay_1)
        {
            // The three close stays each have their own timeout handler, since each closes a
            // different menu level.
            Save_Back_Game_Stay_1_Skip();
        }
        else if(state == states.save.back_Game.stay_2)
        {
            Save_Back_Game_Stay_2_Skip();
        }
        else if(state == states.save.back_Game.stay_3)
        {
            Save_Back_Game_Stay_3_Skip();
        }
        else if(state == states.save.back_Game.interval_2)
        {
            Text_Outline(text.outline.thick);
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.save.end.face)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.save.end.interval_1)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.save.end.shrink_1)
        {
            Text_Outline(text.outline.standard);
            State_Text_Stretch(_text.praise, text.transform.times.fast, true, true);
        }
        else if(state == states.save.end.lord_Clever)
        {
            State_Text_Spring(1);
        }
        else if(state == states.save.end.spring)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.save.end.interval_2)
        {
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.save.end._1, text.transform.times.fast, true);
        }
        else if(state == states.save.end.have_Learned)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.save.end.interval_3)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.save.end.shrink_2)
        {
            State_Text_Stretch(_text.save.end._2, text.transform.times.fast, true);
        }
        else if(state == states.save.end.from_Now_On)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.save.end.interval_4)
        {
            State_Text_Stretch(_text.save.end._3, text.transform.times.fast, true);
        }
        else if(state == states.save.end.explore_By_Own)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.save.end.interval_5)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.save.end.shrink_3)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.save.end.interval_6)
        {
            Text_Scale(text.scale.large);
            Text_Outline(text.outline.standard);
            // The chapter's closing line is shown large in title brackets.
            Text_Bracket(text.bracket.type.title);
            State_Text_Stretch(_text.save.end._4, text.transform.times.slow, true);
        }
        else if(state == states.save.end.guide_End)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.save.end.interval_7)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.end.candy.shrink_1)
        {
            Text_Bracket(text.bracket.type.standard);
            Text_String("");
            Text_Display_Full();
            // A player who has already finished once is set to end.text.interval_1 - 1, so
            // State_Interval's state ++ lands on end.text.interval_1 and the candy steps are
            // passed over. With candy.shrink_1 at 200, the candy steps run to 209 and
            // text.interval_1 is 210; state becomes 209 here and 210 below.
            if(Global.tutorial.is_Finished == true)
            {
                Set(ref state, states.end.text.interval_1 - 1);
            }
            State_Interval(_time.interval.normal);
        }
        else if(state == states.end.candy.interval_1)
        {
            Text_Outline(text.outline.thick);
            Text_Bracket(text.bracket.type.standard);
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.end.candy.face)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.end.candy.interval_2)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.end.candy.shrink_2)
        {
            Text_Outline(text.outline.standard);
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.end.candy._1, text.transform.times.fast, true);
        }
        else if(state == states.end.candy.give_Candy)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.end.candy.interval_3)
        {
            State_Text_Stretch(_text.end.candy._2, text.transform.times.fast, true);
        }
        else if(state == states.end.candy.use_To_Buy)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.end.candy.interval_4)
        {
            State_Text_Shrink(text.transform.times.fast);
        }
        else if(state == states.end.candy.shrink_3)
        {
            // Gives the candy and waits 6 s.
            End_Give_Candy();
        }
        else if(state == states.end.text.interval_1)
        {
            Text_Outline(text.outline.standard);
            Text_Bracket(text.bracket.type.standard);
            Text_Scale(text.scale.small);
            State_Text_Stretch(_text.end.text._1, text.transform.times.fast, true, true);
        }
        else if(state == states.end.text.lets_Go)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.end.text.interval_2)
        {
            State_Text_Stretch(_text.end.text._2, text.transform.times.fast, true);
        }
        else if(state == states.end.text.build_Own_World)
        {
            State_Interval(_time.interval.normal);
        }
        else if(state == states.end.text.interval_3)
        {
            State_Text_Stretch(_text.end.text._3, text.transform.times.fast, true, true);
        }
        else if(state == states.end.text.go_Ahead)
        {
            State_Text_Spring(1);
        }
        else if(state == states.end.text.spring)
        {
            State_Interval(_time.interval._long);
        }
        else if(state == states.end.text.interval_4)
        {
            State_Text_Shrink(text.transform.times.slow);
        }
        else if(state == states.end.face.shrink)
        {
            Text_Outline(text.outline.thick);
            Text_Scale(text.scale.large);
            State_Text_Stretch(_text.face.standard, text.transform.times.slow, true);
        }
        else if(state == states.end.face.face)
        {
            State_Interval(_time.interval.moment);
        }
        else if(state == states.end.face.interval_1)
        {
            // The face spins once before its last bounce.
            End_Rotate();
        }
        else if(state == states.end.face.interval_2)
        {
            State_Text_Spring(animation.spring_Number_Face, true);
        }
        else if(state == states.end.face.spring)
        {
            State_Interval(_time.interval._short);
        }
        else if(state == states.end.face.interval_3)
        {
            // The hand face is written straight to the labels, without brackets, then the text
            // slides off-screen.
            Label_Texts(ref cls.text_Labels, _text.face.hand);
            End_Move_Out();
        }
    }
    
    /// <summary>
    /// Moves to the next state and starts a plain wait of Time seconds; that next state has to be
    /// in the wait list or have its own handler for the wait to be counted.
    /// </summary>
    private void State_Interval(float Time)
    {
        state ++;
        Zero(ref timer);
        Set(ref time, Time);
    }
    
    /// <summary>
    /// Moves to the next state and sets up Step bounces of _time.spring each. Step 2 gives two 0.2
    /// s bounces, 0.4 s in all, and with Is_Sound the action sound plays at the start and again
    /// when the second bounce begins.
    /// </summary>
    private void State_Text_Spring(int Step = 1, bool Is_Sound = false)
    {
        state ++;
        Zero(ref step);
        Set(ref step_Max, Step);
        Zero(ref timer);
        Set(ref time, _time.spring);
        animation.position_Y_Anim = new AnimationCurve(
            new Keyframe(0, 0),
            new Keyframe(MyExtension.Half(time), animation.position_Y_Spring), 
            new Keyframe(time, 0));
        Active(ref text.is_Sound, Is_Sound);
        
        if(text.is_Sound == true)
        {
            mag.sound.Tutorial__Action();
        }
    }
    
    /// <summary>
    /// Term_Timer_Step counts finished bounces; once step reaches step_Max the pivot is reset and
    /// State_End runs, otherwise the sound repeats for the next bounce.
    /// </summary>
    private void State_Text_Spring_Run()
    {
        if(Term_Timer_Step(ref step, ref timer, time, true) == true)
        {
            if(step >= step_Max)
            {
                PosSetY(cls.text_Pivot, 0);
                State_End();
            }
            else
            {
                if(text.is_Sound == true)
                {
                    mag.sound.Tutorial__Action();
                }
            }
        }
        else
        {
            // Between bounce ends, the pivot follows the curve at the current timer.
            PosSetY(cls.text_Pivot, animation.position_Y_Anim.Evaluate(timer));
        }
    }
    
    /// <summary>
    /// Order matters: state ++ first, then the line is stored and drawn at one character, then the
    /// typing sound starts; Text_Display_Transform stops that sound when the line completes.
    /// </summary>
    private void State_Text_Stretch(string String, float Time, bool Is_Sound, bool Is_Language = false)
    {
        state ++;
        Text_String(String);
        Text_Stretch(Time, Is_Language);
        if(Is_Sound == true)
        {
            mag.sound.Text();
        }
    }
    
    /// <summary>
    /// Erases the current line; the line stored in text._string.full is reused.
    /// </summary>
    private void State_Text_Shrink(float Time)
    {
        state ++;
        Text_Shrink(Time);
    }
    
    /// <summary>
    /// Shows an empty title bracket at large scale and bounces it once. It does not add to state
    /// itself; State_Text_Spring does, moving from title.shrink_1 to title.bracket_Title.
    /// </summary>
    private void State_Text_Bracket_Title()
    {
        Text_Scale(text.scale.large);
        Text_Outline(text.outline.standard);
        Text_Bracket(text.bracket.type.title);
        Text_String("");
        Text_Display_Full();
        State_Text_Spring(1);
        // The only sound for the title bounce, since State_Text_Spring is called without Is_Sound.
        mag.sound.Tutorial__Action();
    }
    
    /// <summary>
    /// Starts a 1.5 s shake with its own 0.05 s jolt timer, and the shake sound.
    /// </summary>
    private void State_Text_Shake()
    {
        state ++;
        Zero(ref text.shake.step);
        Zero(ref text.shake.timer_Shake);
        Zero(ref timer);
        Set(ref time, text.shake.time);
        mag.sound.Tutorial__Shake();
    }
    
    private void State_Text_Shake_Run()
    {
        // Every 0.05 s the pivot moves to the next of four offsets, looping 0 to 3: 0.75 left,
        // 0.75 right, 0.75 down, 0.75 up.
        if(Term_Timer_Step_Loop(ref text.shake.step, 0, 3, ref text.shake.timer_Shake, text.shake.time_Shake, true) == true)
        {
            if(text.shake.step == 0)
            {
                PosSet(cls.text_Pivot, MyExtension.Opposite(text.shake.position_Offset), 0);
            }
            else if(text.shake.step == 1)
            {
                PosSet(cls.text_Pivot, text.shake.position_Offset, 0);
            }
            else if(text.shake.step == 2)
            {
                PosSet(cls.text_Pivot, 0, MyExtension.Opposite(text.shake.position_Offset));
            }
            else if(text.shake.step == 3)
            {
                PosSet(cls.text_Pivot, 0, text.shake.position_Offset);
            }
        }
        // Checked every frame beside the jolts: when 1.5 s is up the pivot is centred, State_End
        // sets up the next step and the shake sound stops.
        if(Term_Timer(ref timer, time, true) == true)
        {
            PosSet(cls.text_Pivot, 0, 0);
            State_End();
            mag.sound.Tutorial__Shake__Stop();
        }
    }
    
    /// <summary>
    /// Shows the hand face straight on the labels, then waits a normal interval.
    /// </summary>
    private void State_Face_Hand()
    {
        Label_Texts(ref cls.text_Labels, _text.face.hand);
        State_Interval(_time.interval.normal);
    }
    
    /// <summary>
    /// Leaves states.start by setting state by name rather than by state ++.
    /// </summary>
    private void Start_Interval_End()
    {
        Set(ref state, states.welcome.debut.move_In);

        Active(cls.text_Obj, true);
        Active(cls.text_Bg_Obj, false);
        int layout_Direction = Global.layout.direction;
        // Places the text off-screen at 125 times the layout direction.
        PosSetX(cls.text_Obj, animation.position_X_Outside * layout_Direction);
        Text_Scale(text.scale.large);
        Text_Outline(text.outline.thick);
        Text_Bracket(0);
        Text_String(_text.face.standard);
        Text_Display_Full();
        
        Zero(ref timer);
        Set(ref time, _time.move_In);
        // Linear slide from the current x at time 0 to x 0 after move_In seconds (3 s).
        animation.position_X_Anim = AnimationCurve.Linear(0, MyExtension.PosX(cls.text_Obj), time, 0);
        mag.sound.Tutorial__Move();
    }
    
    /// <summary>
    /// Slides the face in; when done, pins x to 0, moves to debut.interval_1 with a 2 s wait and
    /// stops the move sound.
    /// </summary>
    private void Welcome_Debut_Move_In_Run()
    {
        if(Term_Timer(ref timer, time, true) == true)
        {
            PosSetX(cls.text_Obj, 0);
            state ++;
            Set(ref time, _time.interval.normal);
            mag.sound.Tutorial__Move__Stop();
        }
        else
        {
            PosSetX(cls.text_Obj, animation.position_X_Anim.Evaluate(timer));
        }
    }
    
    /// <summary>
    /// One full turn: the angle goes linearly from 360 to 0 over 0.5 s.
    /// </summary>
    private void Welcome_Debut_Rotate()
    {
        state ++;
        Set(ref time, _time.rotate);
        animation.angle_Anim = AnimationCurve.Linear(0, 360, time, 0);
        mag.sound.Tutorial__Action();
    }
    
    /// <summary>
    /// At the end the angle is set to 0 and the state moves on to debut.interval_2 with a 0.5 s
    /// wait.
    /// </summary>
    private void Welcome_Debut_Rotate_Run()
    {
        if(Term_Timer(ref timer, time, true) == true)
        {
            AngleSet(cls.text_Pivot, 0);
            state ++;
            Set(ref time, _time.interval.moment);
        }
        else
        {
            AngleSet(cls.text_Pivot, animation.angle_Anim.Evaluate(timer));
        }
    }
    
    /// <summary>
    /// Starts the 15 s wait for a right-move press, frames the whole control pad with a 38 by 22
    /// border and places the hand to the right of the right button, pressing towards it.
    /// </summary>
    private void Control_Move_Right_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.gameplay.control_Pivot, border.rect_38_22.sprite_Name, border.rect_38_22.width, border.rect_38_22.height);
        Hand_Set_Object(mag.ui.gameplay.button_Right_Pivot, str_Right);
    }
    
    /// <summary>
    /// Timeout path for the right move; see the matching State_End branch.
    /// </summary>
    private void Control_Move_Right_Skip()
    {
        Text_Spring();
        Hand_Out();
        State_Interval(_time.interval._short);
    }
    
    /// <summary>
    /// The border from the previous step stays; the hand moves to the left button and presses down
    /// on it from above.
    /// </summary>
    private void Control_Move_Left_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Hand_Set_Object(mag.ui.gameplay.button_Left_Pivot, str_Up);
    }
    
    /// <summary>
    /// Jump and fly both wait 60 s, with a 24 by 24 border and the hand above the jump button.
    /// </summary>
    private void Control_Jump_Fly_Stay()
    {
        State_Interval(_time.skip_Input.control.fly);
        
        Border_Set_Object(mag.ui.gameplay.button_Jump, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
        Hand_Set_Object(mag.ui.gameplay.button_Jump, str_Up);
    }
    
    /// <summary>
    /// 15 s wait with a 24 by 24 border and the hand above the action button.
    /// </summary>
    private void Control_Action_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.gameplay.button_Action, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
        Hand_Set_Object(mag.ui.gameplay.button_Action, str_Up);
    }
    
    /// <summary>
    /// Clears every toolbar slot and the selection, writes a new block-slot file at the auto-save
    /// path, shows the toolbar and refreshes it before pointing at the first slot.
    /// </summary>
    private void Build_Menu_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        //Instantiate Tile Slots
        Set(ref mag.ui.gameplay.toolbar.slot.id.select, mag.ui.gameplay.toolbar.slot.id._null);
        for(int i = 0; i < mag.ui.gameplay.toolbar.slots.Length; i ++)
        {
            Set(ref mag.ui.gameplay.toolbar.slots[i].tile_id, _Tile.id.empty);
        }
        string file_Path = mag.data.File__Path__Block_Slot(mag.data._key.id.auto_Save);
        mag.data.File__Save__Block_Slot__New(file_Path);
        True(mag.ui.gameplay.toolbar.root);
        mag.ui.gameplay.toolbar.Refresh();
        
        //Button Disappear
        Sprite_Alphas(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, 0, 0, 0);
        // Toolbar sprites start invisible so Build_Menu_Appear_Update can fade them in over 0.75
        // s.
        Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, 0);
        Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, 0);
        Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, 0);
        
        //Button UI Appear - Alpha Animation
        Zero(ref animation.timer);
        // The fade curve runs from 0 to 1; each sprite multiplies it by its own target alpha.
        Set(ref animation.time, pointing.time_Fade);
        animation.alpha_Anim = AnimationCurve.Linear(0, 0, animation.time, 1);
        True(ref animation.is_UI_Tile_Menu);
        
        Border_Set_Object(mag.ui.gameplay.toolbar.slot_Objs[0], border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
        Hand_Set_Object(mag.ui.gameplay.toolbar.slot_Objs[0], str_Up);
    }
    
    /// <summary>
    /// Each sprite fades towards its own target: slot backgrounds and the bar background to
    /// alpha.off, the dressing and eraser buttons to alpha.on. At 0.375 s the curve gives 0.5, so
    /// every sprite is at half its target; at the end each is set to its exact target.
    /// </summary>
    private void Build_Menu_Appear_Update()
    {
        if(animation.is_UI_Tile_Menu == true)
        {
            if(Term_Timer(ref animation.timer, animation.time, true) == true)
            {
                //Appear End
                Sprite_Alphas(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, mag.ui.button.alpha.off, 0, 0);
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, mag.ui.button.alpha.on);
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, mag.ui.button.alpha.on);
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, mag.ui.button.alpha.off);
                False(ref animation.is_UI_Tile_Menu);
            }
            else
            {
                Sprite_Alphas(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off, 0, 0);
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
                Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
            }
        }
    }
    
    /// <summary>
    /// Input_Build_Menu moves to the next state and removes border and hand; the tile menu is then
    /// opened by this code.
    /// </summary>
    private void Build_Menu_Skip()
    {
        Input_Build_Menu();
        
        mag.ui.menu.tile.Open(0);
    }

    /// <summary>
    /// 15 s wait with a 26 by 26 border and the hand below the first tile item.
    /// </summary>
    private void Build_Select_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.menu.tile.item_Slot_Objs[0], border.rect_26.sprite_Name, border.rect_26.width, border.rect_26.height);
        Hand_Set_Object(mag.ui.menu.tile.item_Slot_Objs[0], str_Down);
    }

    /// <summary>
    /// Input_Build_Select moves on and removes border and hand; the first item is then chosen
    /// through the tile menu.
    /// </summary>
    private void Build_Select_Skip()
    {
        Input_Build_Select();
        
        mag.ui.menu.tile.Input_Item_Set(0);
    }
    
    /// <summary>
    /// Turns the shovel on before asking for a block, and points at 44 times the layout direction,
    /// y 8, with no border.
    /// </summary>
    private void Build_Build_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        True(ref mag.ui.gameplay._shovel.is_Active);
        int layout_Direction = Global.layout.direction;
        // With direction 1 the hand rests at y 2 and taps up to y 8, since str_Down subtracts 6.
        Hand_Set_Position(new Vector2(hand.build.position.x * layout_Direction, hand.build.position.y), str_Down);
    }
    
    private void Build_Build_Skip()
    {
        Text_Spring();
        Hand_Out();
        State_Interval(_time.interval._short);
    }
    
    /// <summary>
    /// 15 s wait with a 24 by 24 border and the hand above the eraser button.
    /// </summary>
    private void Build_Remove_Eraser_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.gameplay.toolbar.button_Eraser_Obj, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
        Hand_Set_Object(mag.ui.gameplay.toolbar.button_Eraser_Obj, str_Up);
    }

    /// <summary>
    /// Input_Build_Remove_Eraser acts only in stay_Eraser, which holds here; the toolbar's Eraser
    /// is then called.
    /// </summary>
    private void Build_Remove_Eraser_Skip()
    {
        Input_Build_Remove_Eraser();

        mag.ui.gameplay.toolbar.Eraser();
    }

    /// <summary>
    /// Points at 44 times the layout direction, y -8, with no border, for the removal tap.
    /// </summary>
    private void Build_Remove_Remove_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        int layout_Direction = Global.layout.direction;
        Hand_Set_Position(new Vector2(hand.remove.position.x * layout_Direction, hand.remove.position.y), str_Down);
    }

    private void Build_Remove_Remove_Skip()
    {
        Text_Spring();
        Hand_Out();
        State_Interval(_time.interval._short);
    }
    
    /// <summary>
    /// Reveals the top-left buttons with backward and forward sprites at 0, then fades them in
    /// before pointing at the backward button.
    /// </summary>
    private void Build_Backward_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        mag.ui.gameplay.Top_Left_Enable(true);
        Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, 0);
        Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, 0);
        Zero(ref animation.timer);
        Set(ref animation.time, pointing.time_Fade);
        // The backward button fades to alpha.off when the tile record step is below 1, and to
        // alpha.on otherwise.
        if(mag.tile.record.step < 1)
        {
            Set(ref animation.build_Backward_Button_Alpha, mag.ui.button.alpha.off);
        }
        else
        {
            Set(ref animation.build_Backward_Button_Alpha, mag.ui.button.alpha.on);
        }
        animation.alpha_Anim = AnimationCurve.Linear(0, 0, animation.time, 1);
        True(ref animation.is_UI_Build_Record);
        
        Border_Set_Object(mag.ui.gameplay.button_Backward_Root, border.rect_22.sprite_Name, border.rect_22.width, border.rect_22.height);
        Hand_Set_Object(mag.ui.gameplay.button_Backward_Root, str_Down);
    }
    
    /// <summary>
    /// Fades backward to the target picked in Build_Backward_Stay and forward to alpha.off, then
    /// clears its flag.
    /// </summary>
    private void Build_Backward_Appear_Update()
    {
        if(animation.is_UI_Build_Record == true)
        {
            if(Term_Timer(ref animation.timer, animation.time, true) == true)
            {
                Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, animation.build_Backward_Button_Alpha);
                Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, mag.ui.button.alpha.off);
                False(ref animation.is_UI_Build_Record);
            }
            else
            {
                Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * animation.build_Backward_Button_Alpha);
                Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
            }
        }
    }
    
    /// <summary>
    /// Unlike the other timeout paths of this chapter, the border is faded out as well.
    /// </summary>
    private void Build_Backward_Skip()
    {
        Text_Spring();
        Border_Out();
        Hand_Out();
        State_Interval(_time.interval._short);
    }
    
    /// <summary>
    /// 15 s wait with a 24 by 24 border and the hand above the dressing button.
    /// </summary>
    private void Dressing_Menu_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.gameplay.toolbar.button_Dressing_Obj, border.rect_24.sprite_Name, border.rect_24.width, border.rect_24.height);
        Hand_Set_Object(mag.ui.gameplay.toolbar.button_Dressing_Obj, str_Up);
    }

    /// <summary>
    /// Input_Dressing_Menu moves on and removes border and hand; the dressing menu is then started.
    /// </summary>
    private void Dressing_Menu_Skip()
    {
        Input_Dressing_Menu();
        
        mag.ui.menu.dressing._Start();
    }

    /// <summary>
    /// Border only, placed under cls.pivot at item_Root's position, with no hand; the player may
    /// pick items until the 15 s timeout or Input_Dressing_Select.
    /// </summary>
    private void Dressing_Select_Stay()
    {
        State_Interval(_time.skip_Input.dressing.select);
        
        //Items
        Border_Set_Position((Vector2)MyExtension.Pos(mag.ui.menu.dressing.item_Root), border.rect_98_54.sprite_Name, border.rect_98_54.width, border.rect_98_54.height);
    }

    private void Dressing_Select_Skip()
    {
        Input_Dressing_Select();
    }
    
    /// <summary>
    /// Waits up to 300 s. The menu close sprite is raised to the guide depth while it is pointed
    /// at; Input_Dressing_Back_Game puts it back.
    /// </summary>
    private void Dressing_Back_Game_Stay()
    {
        State_Interval(_time.skip_Input.dressing.back_Game);
        
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.guide);
        Border_Set_Object(mag.ui.menu.close_Obj, border.rect_23.sprite_Name, border.rect_23.width, border.rect_23.height);
        Hand_Set_Object(mag.ui.menu.close_Obj, str_Down);
    }

    /// <summary>
    /// Input_Dressing_Back_Game moves on and restores the close depth, then the menu is closed.
    /// </summary>
    private void Dressing_Back_Game_Skip()
    {
        Input_Dressing_Back_Game();
        mag.ui.menu.Close();
    }
    
    /// <summary>
    /// Shows the menu button at alpha 0, fades it in, and points at it with a 22 by 22 border.
    /// </summary>
    private void Save_Menu_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Active(mag.ui.gameplay.button_Menu_Obj, true);
        Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, 0);
        Zero(ref animation.timer);
        Set(ref animation.time, pointing.time_Fade);
        animation.alpha_Anim = AnimationCurve.Linear(0, 0, animation.time, 1);
        Active(ref animation.is_UI_Menu, true);
        
        Border_Set_Object(mag.ui.gameplay.button_Menu_Obj, border.rect_22.sprite_Name, border.rect_22.width, border.rect_22.height);
        Hand_Set_Object(mag.ui.gameplay.button_Menu_Obj, str_Up);
    }
    
    /// <summary>
    /// Fades the menu button to alpha.on, then clears its flag.
    /// </summary>
    private void Save_Menu_Appear_Update()
    {
        if(animation.is_UI_Menu == true)
        {
            if(Term_Timer(ref animation.timer, animation.time, true) == true)
            {
                Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, mag.ui.button.alpha.on);
                False(ref animation.is_UI_Menu);
            }
            else
            {
                Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
            }
        }
    }
    
    /// <summary>
    /// Input_Save_Menu moves on and removes border and hand; the main menu is then opened.
    /// </summary>
    private void Save_Menu_Skip()
    {
        Input_Save_Menu();
        
        mag.ui.menu.main.Main_(true);
    }

    /// <summary>
    /// 15 s wait with a 70 by 26 border and the hand below the first main menu button.
    /// </summary>
    private void Save_Tap_World_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.menu.button_1_Button_Objs[0], border.rect_70_26.sprite_Name, border.rect_70_26.width, border.rect_70_26.height);
        Hand_Set_Object(mag.ui.menu.button_1_Button_Objs[0], str_Down);
    }

    private void Save_Tap_World_Skip()
    {
        Input_Save_Tap_World();
        
        mag.ui.menu.world.Main_Menu();
    }

    /// <summary>
    /// 15 s wait with an 80 by 28 border on the second entry of button_2_Button_Objs.
    /// </summary>
    private void Save_Tap_Save_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.menu.button_2_Button_Objs[1], border.rect_80_28.sprite_Name, border.rect_80_28.width, border.rect_80_28.height);
        Hand_Set_Object(mag.ui.menu.button_2_Button_Objs[1], str_Down);
    }

    private void Save_Tap_Save_Skip()
    {
        Input_Save_Tap_Save();
        
        mag.ui.menu.world.Save();
    }
    
    /// <summary>
    /// 15 s wait with a 21 by 21 border on the first data slot.
    /// </summary>
    private void Save_Select_Slot_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.menu.world.data_Slot_Objs[0], border.rect_21.sprite_Name, border.rect_21.width, border.rect_21.height);
        Hand_Set_Object(mag.ui.menu.world.data_Slot_Objs[0], str_Down);
    }

    private void Save_Select_Slot_Skip()
    {
        Input_Save_Select_Slot();
        
        mag.ui.menu.world.Input_Data_Slot(0);
    }

    /// <summary>
    /// 15 s wait with a 70 by 30 border and the hand above the menu's bottom button.
    /// </summary>
    private void Save_Tap_Ok_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.menu.button_Bottom, border.rect_70_30.sprite_Name, border.rect_70_30.width, border.rect_70_30.height);
        Hand_Set_Object(mag.ui.menu.button_Bottom, str_Up);
    }

    /// <summary>
    /// Calls Input_Save_Tap_Yes, which sets state to save.saving, then Save_Success moves it to
    /// back_Game.interval_1 with a normal wait.
    /// </summary>
    private void Save_Tap_Ok_Skip()
    {
        Input_Save_Tap_Yes();
        Save_Success();
    }

    /// <summary>
    /// 15 s wait with a 60 by 30 border and the hand below the message's yes button.
    /// </summary>
    private void Save_Tap_Yes_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Border_Set_Object(mag.ui.message.button_Yes, border.rect_60_30.sprite_Name, border.rect_60_30.width, border.rect_60_30.height);
        Hand_Set_Object(mag.ui.message.button_Yes, str_Down);
    }

    /// <summary>
    /// Advances through save.saving the same way, then calls the world menu's
    /// Input_Save_Confirm_No.
    /// </summary>
    private void Save_Tap_Yes_Skip()
    {
        Input_Save_Tap_Yes();
        Save_Success();
        
        mag.ui.menu.world.Input_Save_Confirm_No();
    }
    
    /// <summary>
    /// Public way out of save.saving: while active, state ++ gives back_Game.interval_1 with a
    /// normal wait. Inactive calls do nothing.
    /// </summary>
    public void Save_Success()
    {
        if(active == true)
        {
            State_Interval(_time.interval.normal);
        }
    }
    
    /// <summary>
    /// 15 s wait on the close button, raised to the guide depth while it is pointed at.
    /// </summary>
    private void Save_Back_Game_Stay()
    {
        State_Interval(_time.skip_Input.standard);
        
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.guide);
        Border_Set_Object(mag.ui.menu.close_Obj, border.rect_23.sprite_Name, border.rect_23.width, border.rect_23.height);
        Hand_Set_Object(mag.ui.menu.close_Obj, str_Down);
    }

    /// <summary>
    /// Timeout for the first close: moves to stay_2 with a fresh 15 s wait and calls the world
    /// menu's Main_Menu.
    /// </summary>
    private void Save_Back_Game_Stay_1_Skip()
    {
        State_Interval(_time.skip_Input.standard);
        
        mag.ui.menu.world.Main_Menu();
    }
    
    /// <summary>
    /// Timeout for the second close: moves to stay_3 with a fresh 15 s wait and calls the main
    /// menu's Main_ with false.
    /// </summary>
    private void Save_Back_Game_Stay_2_Skip()
    {
        State_Interval(_time.skip_Input.standard);
        
        mag.ui.menu.main.Main_(false);
    }
    
    /// <summary>
    /// Timeout for the third close: Input_Save_Back_Game ends the chapter, then the menu is closed.
    /// </summary>
    private void Save_Back_Game_Stay_3_Skip()
    {
        Input_Save_Back_Game();
        mag.ui.menu.Close();
    }

    /// <summary>
    /// Gives the candy, then waits _time.give_Candy (6 s).
    /// </summary>
    private void End_Give_Candy()
    {
        End_Give_Candy_();
        State_Interval(_time.give_Candy);
    }

    private void End_Give_Candy_()
    {
        // Adds the tutorial candy gift to the currency, then stores the finished flag as true
        // through PlayerPrefs_Save_Bool. Once it is true, State_End passes over the candy steps
        // and Input_Skip_Confirm_Yes gives no second gift.
        mag.ui.currency.Change(Global.candy.gift.tutorial, true);
        PlayerPrefs_Save_Bool(Global._data_Name.tutorial.is_Finished, ref Global.tutorial.is_Finished, true);
    }
    
    /// <summary>
    /// Same spin as the opening: 360 to 0 degrees over 0.5 s.
    /// </summary>
    private void End_Rotate()
    {
        state ++;
        Set(ref time, _time.rotate);
        animation.angle_Anim = AnimationCurve.Linear(0, 360, time, 0);
        mag.sound.Tutorial__Action();
    }
    
    /// <summary>
    /// At the end the angle is set to 0 and the state moves on to face.interval_2 with a 0.5 s
    /// wait.
    /// </summary>
    private void End_Rotate_Run()
    {
        if(Term_Timer(ref timer, time, true) == true)
        {
            AngleSet(cls.text_Pivot, 0);
            state ++;
            Set(ref time, _time.interval.moment);
        }
        else
        {
            AngleSet(cls.text_Pivot, animation.angle_Anim.Evaluate(timer));
        }
    }
    
    /// <summary>
    /// Slides from the current x to 125 times the layout direction over move_Out (1.5 s).
    /// </summary>
    private void End_Move_Out()
    {
        state ++;
        
        Zero(ref timer);
        Set(ref time, _time.move_Out);
        int layout_Direction = Global.layout.direction;
        animation.position_X_Anim = AnimationCurve.Linear(0, MyExtension.PosX(cls.text_Obj), time, animation.position_X_Outside * layout_Direction);
        mag.sound.Tutorial__Move();
    }
    
    private void End_Move_Out_Run()
    {
        // When off-screen, removes the overlay before turning the HUD back on; from here on only
        // mag's UI objects are touched.
        if(Term_Timer(ref timer, time, true) == true)
        {
            _Destory();
            
            //Enable UI
            End_UI_On();
            
            mag.sound.Tutorial__Move__Stop();
        }
        else
        {
            PosSetX(cls.text_Obj, animation.position_X_Anim.Evaluate(timer));
        }
    }
    
    private void End_UI_On()
    {
        // Moves to end.face.ui_On, which no State_Update branch handles, so the state holds while
        // End_UI_On_Update runs.
        state ++;   //End
        
        //UI Active
        Active(mag.ui.gameplay.coord_Obj, true);
        // Re-enabled HUD pieces start at alpha 0 and fade in over 0.75 s.
        Active(mag.ui.gameplay.storage.button_Root, true);
        Active(mag.ui.gameplay.button_Zoom_Root, true);
        Active(mag.ui.gameplay.clock_Root, true);
        Active(mag.ui.gameplay.battery_Obj, true);
        Active(mag.ui.gameplay.button_Shovel_Root, true);
        Active(mag.ui.gameplay.button_Network_Obj, true);
        
        //UI Alpha
        Label_Alpha(ref mag.ui.gameplay.coord_Label, 0);
        Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, 0);
        Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, 0);
        Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, 0);
        Label_Alpha(ref mag.ui.gameplay.clock_Label, 0);
        Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, 0);
        Sprite_Alpha(ref mag.ui.gameplay.button_Shovel_Sprite, 0);
        Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, 0);
        // The close button depth is set back to standard here as well as in End.
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.standard);
        
        //Alpha Animation
        Zero(ref animation.timer);
        Set(ref animation.time, pointing.time_Fade);
        animation.alpha_Anim = AnimationCurve.Linear(0, 0, animation.time, 1);
        True(ref animation.is_UI_Guide_End);
    }
    
    private void End_UI_On_Update()
    {
        if(animation.is_UI_Guide_End == true)
        {
            // Coordinates, clock and battery fade to alpha.off and the other pieces to alpha.on;
            // when the fade is done, End finishes the tutorial.
            if(Term_Timer(ref animation.timer, animation.time, true) == true)
            {
                //Appear End
                End();
            }
            else
            {
                Label_Alpha(ref mag.ui.gameplay.coord_Label, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
                Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
                Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
                Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
                Label_Alpha(ref mag.ui.gameplay.clock_Label, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
                Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.off);
                Sprite_Alpha(ref mag.ui.gameplay.button_Shovel_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
                Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, animation.alpha_Anim.Evaluate(animation.timer) * mag.ui.button.alpha.on);
            }
        }
    }
    
    /// <summary>
    /// Shared by the normal finish and Input_Skip_Confirm_Yes, so it sets every HUD piece straight
    /// to its final state instead of relying on earlier steps: toolbar, top-left buttons, menu
    /// button and the rest all shown at their target alphas.
    /// </summary>
    private void End()
    {
        _Destory();
            
        //Tile Slots
        True(mag.ui.gameplay.toolbar.root);
        // The toolbar is refreshed before its sprites are set, as in Build_Menu_Stay.
        mag.ui.gameplay.toolbar.Refresh();
        
        //UI Alpha
        Sprite_Alphas(ref mag.ui.gameplay.toolbar.slot_Bg_Sprites, mag.ui.button.alpha.off, 0, 0);
        Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Dressing_Sprite, mag.ui.button.alpha.on);
        Sprite_Alpha(ref mag.ui.gameplay.toolbar.button_Eraser_Sprite, mag.ui.button.alpha.on);
        Sprite_Alpha(ref mag.ui.gameplay.toolbar.bg_Sprite, mag.ui.button.alpha.off);
        mag.ui.gameplay.Top_Left_Enable(true);
        True(mag.ui.gameplay.button_Menu_Obj);
        Sprite_Alpha(ref mag.ui.gameplay.button_Menu_Sprite, mag.ui.button.alpha.on);
        True(mag.ui.gameplay.coord_Obj);
        True(mag.ui.gameplay.storage.button_Root);
        True(mag.ui.gameplay.button_Zoom_Root);
        True(mag.ui.gameplay.clock_Root);
        True(mag.ui.gameplay.battery_Obj);
        True(mag.ui.gameplay.button_Shovel_Root);
        True(mag.ui.gameplay.button_Network_Obj);
        Label_Alpha(ref mag.ui.gameplay.coord_Label, mag.ui.button.alpha.off);
        Sprite_Alpha(ref mag.ui.gameplay.storage.button_Sprite, mag.ui.button.alpha.on);
        Sprite_Alpha(ref mag.ui.gameplay.button_Zoom_Sprite, mag.ui.button.alpha.on);
        Label_Alpha(ref mag.ui.gameplay.button_Zoom_Label, mag.ui.button.alpha.on);
        Label_Alpha(ref mag.ui.gameplay.clock_Label, mag.ui.button.alpha.off);
        Sprite_Alpha(ref mag.ui.gameplay.battery_Sprite, mag.ui.button.alpha.off);
        Sprite_Alpha(ref mag.ui.gameplay.button_Shovel_Sprite, mag.ui.button.alpha.on);
        Sprite_Alpha(ref mag.ui.gameplay.button_Network_Sprite, mag.ui.button.alpha.on);
        // Pending menu and end fades are cleared; once active is false below, _Update stops
        // calling any fade at all.
        False(ref animation.is_UI_Menu);
        False(ref animation.is_UI_Guide_End);
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.standard);
        
        //Tutorial End
        state ++;
        // Clearing active blocks every later Input_ call and makes Term_Lock return true.
        False(ref active);
        True(ref mag.ui.gameplay._shovel.is_Active);
        // Starts the free-candy interval once the tutorial is over.
        mag.ui.gameplay.free_Candy.Interval__Start();
    }
    
    // =========================
    //          Border
    // =========================
    private void Border_Set_Position(Vector2 Position, string Sprite_Name, int Width, int Height)
    {
        // Places the border under cls.pivot at an explicit position, for targets that are an area
        // rather than a single button.
        True(cls.border_Root);
        ParentSet(cls.border_Root, cls.pivot);
        PosSet(cls.border_Root, Position);
        
        Sprite_Refresh(ref cls.border_Sprite, Sprite_Name);
        Sprite_Size(ref cls.border_Sprite, Width, Height);
        
        Border_In();
    }
    
    /// <summary>
    /// Parents the border to the target, resets it there with Obj_Reset, then moves it under
    /// cls.root; this sequence lines the border up with the target while keeping it in the
    /// overlay's own hierarchy.
    /// </summary>
    private void Border_Set_Object(GameObject Object, string Sprite_Name, int Width, int Height)
    {
        True(cls.border_Root);
        ParentSet(cls.border_Root, Object);
        Obj_Reset(cls.border_Root);
        ParentSet(cls.border_Root, cls.root);
        
        Sprite_Refresh(ref cls.border_Sprite, Sprite_Name);
        Sprite_Size(ref cls.border_Sprite, Width, Height);
        
        Border_In();
    }
    
    /// <summary>
    /// Starts a fade-in: scale from 1.5 to 1 and alpha from 0 to 1 over 0.75 s, handled by
    /// Border_Update.
    /// </summary>
    private void Border_In()
    {
        True(cls.border_Root);
        ScaleSet(cls.border_Obj, border.scale);
        Sprite_Alpha(ref cls.border_Sprite, 0);
        border.scale_Anim = AnimationCurve.Linear(0, border.scale, pointing.time_Fade, 1);
        border.alpha_Anim = AnimationCurve.Linear(0, 0, pointing.time_Fade, 1);
        Set(ref border.state, pointing.states._in);
        Zero(ref border.timer);
        
        True(ref border.active);
        True(ref border.display);
    }
    
    /// <summary>
    /// Fades from the border's current alpha, so an interrupted fade-in does not jump; display
    /// stays true until Border_Stop.
    /// </summary>
    private void Border_Out()
    {
        True(cls.border_Root);
        border.alpha_Anim = AnimationCurve.Linear(0, cls.border_Sprite.alpha, pointing.time_Fade, 0);
        Set(ref border.state, pointing.states._out);
        Zero(ref border.timer);
        
        True(ref border.active);
    }
    
    /// <summary>
    /// Hides the border at once, used when a menu opens over the target.
    /// </summary>
    private void Border_Stop()
    {
        False(cls.border_Root);
        False(ref border.active);
        False(ref border.display);
    }
    
    private void Border_Update()
    {
        if(border.active == true)
        {
            // In _in the fade finishes at scale 1 and alpha 1, then stay with active off, so
            // updates stop until the next fade.
            if(border.state == pointing.states._in)
            {
                if(Term_Timer(ref border.timer, pointing.time_Fade, true) == true)
                {
                    Set(ref border.state, pointing.states.stay);
                    ScaleSet(cls.border_Obj, 1);
                    Sprite_Alpha(ref cls.border_Sprite, 1);
                    False(ref border.active);
                }
                else
                {
                    ScaleSet(cls.border_Obj, border.scale_Anim.Evaluate(border.timer));
                    Sprite_Alpha(ref cls.border_Sprite, border.alpha_Anim.Evaluate(border.timer));
                }
            }
            else if(border.state == pointing.states._out)
            {
                // When the fade-out is done the border is hidden and both flags cleared.
                if(Term_Timer(ref border.timer, pointing.time_Fade, true) == true)
                {
                    Border_Stop();
                }
                else
                {
                    Sprite_Alpha(ref cls.border_Sprite, border.alpha_Anim.Evaluate(border.timer));
                }
            }
        }
    }
    
    // =========================
    //            Hand
    // =========================
    private void Hand_Set_Position(Vector2 Position, string Direction)
    {
        // For spots without an object: puts the hand under cls.root at Position. Unlike
        // Hand_Set_Object there is no 1-unit nudge, only the 6-unit offset on the tap axis and the
        // rotation.
        Active(cls.hand_Obj, true);
        ParentSet(cls.hand_Obj, cls.root);
        PosSet(cls.hand_Obj, Position);
        
        if(Direction == str_Up)
        {
            // For str_Down at (44, 8), main y is 8, offset y is 8 - 6 = 2 and the angle is 0, so
            // each tap moves from y 2 to y 8.
            Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
            Set(ref hand.position.y.offset, hand.position.y.main + hand.up.position.offset_Y);
            PosSetY(cls.hand_Obj, hand.position.y.offset);
            AngleSet(cls.hand_Pivot, hand.up.angle);
        }
        else if(Direction == str_Down)
        {
            Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
            Set(ref hand.position.y.offset, hand.position.y.main + hand.down.position.offset_Y);
            PosSetY(cls.hand_Obj, hand.position.y.offset);
            AngleSet(cls.hand_Pivot, hand.down.angle);
        }
        else if(Direction == str_Left)
        {
            Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
            Set(ref hand.position.x.offset, hand.position.x.main + hand.left.position.offset_X);
            PosSetX(cls.hand_Obj, hand.position.x.offset);
            AngleSet(cls.hand_Pivot, hand.left.angle);
        }
        else if(Direction == str_Right)
        {
            Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
            Set(ref hand.position.x.offset, hand.position.x.main + hand.right.position.offset_X);
            PosSetX(cls.hand_Obj, hand.position.x.offset);
            AngleSet(cls.hand_Pivot, hand.right.angle);
        }
        
        // Any other Direction leaves the hand where it was placed, with no offset or angle change.
        // The tap loop starts at step 0 with a 1 s rest.
        Zero(ref hand.step);
        Zero(ref hand.timer);
        Set(ref hand.time, hand.times.waiting);
        
        Hand_In();
    }
    
    /// <summary>
    /// Lines the hand up with Object the same way Border_Set_Object does, then applies the
    /// direction setup.
    /// </summary>
    private void Hand_Set_Object(GameObject Object, string Direction)
    {
        Active(cls.hand_Obj, true);
        ParentSet(cls.hand_Obj, Object);
        Obj_Reset(cls.hand_Obj);
        ParentSet(cls.hand_Obj, cls.root);
        
        if(Direction == str_Up)
        {
            // For str_Up the hand is nudged 1 unit up from the target; main is that y and offset
            // is 6 above it, so it rests there and taps down to main.
            PosAdd(cls.hand_Obj, hand.up.position.start);
            Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
            Set(ref hand.position.y.offset, hand.position.y.main + hand.up.position.offset_Y);
            PosSetY(cls.hand_Obj, hand.position.y.offset);
            AngleSet(cls.hand_Pivot, hand.up.angle);
        }
        else if(Direction == str_Down)
        {
            PosAdd(cls.hand_Obj, hand.down.position.start);
            Set(ref hand.position.y.main, MyExtension.PosY(cls.hand_Obj));
            Set(ref hand.position.y.offset, hand.position.y.main + hand.down.position.offset_Y);
            PosSetY(cls.hand_Obj, hand.position.y.offset);
            AngleSet(cls.hand_Pivot, hand.down.angle);
        }
        else if(Direction == str_Left)
        {
            PosAdd(cls.hand_Obj, hand.left.position.start);
            Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
            Set(ref hand.position.x.offset, hand.position.x.main + hand.left.position.offset_X);
            PosSetX(cls.hand_Obj, hand.position.x.offset);
            AngleSet(cls.hand_Pivot, hand.left.angle);
        }
        else if(Direction == str_Right)
        {
            PosAdd(cls.hand_Obj, hand.right.position.start);
            Set(ref hand.position.x.main, MyExtension.PosX(cls.hand_Obj));
            Set(ref hand.position.x.offset, hand.position.x.main + hand.right.position.offset_X);
            PosSetX(cls.hand_Obj, hand.position.x.offset);
            AngleSet(cls.hand_Pivot, hand.right.angle);
        }
        
        Set(ref hand.step, 0);
        Set(ref hand.timer, 0);
        Set(ref hand.time, hand.times.waiting);
        
        Hand_In();
    }
    
    /// <summary>
    /// Fades the hand in from 0 to 1 over 0.75 s on timer_Alpha; the tap loop has its own timer.
    /// </summary>
    private void Hand_In()
    {
        True(cls.hand_Obj);
        Sprite_Alpha(ref cls.hand_Sprite, 0);
        hand.alpha_Anim = AnimationCurve.Linear(0, 0, pointing.time_Fade, 1);
        Set(ref hand.state, pointing.states._in);
        Zero(ref hand.timer_Alpha);
        
        True(ref hand.active);
    }
    
    /// <summary>
    /// Fades from the current alpha to 0; hand.active stays true until Hand_Stop.
    /// </summary>
    private void Hand_Out()
    {
        Active(cls.hand_Obj, true);
        hand.alpha_Anim = AnimationCurve.Linear(0, cls.hand_Sprite.alpha, pointing.time_Fade, 0);
        Set(ref hand.state, pointing.states._out);
        Set(ref hand.timer_Alpha, 0);
        
        True(ref hand.active);
    }
    
    /// <summary>
    /// Hides the hand at once and stops its updates.
    /// </summary>
    private void Hand_Stop()
    {
        False(cls.hand_Obj);
        False(ref hand.active);
    }
    
    private void Hand_Update()
    {
        if(hand.active == true)
        {
            // In _in, fades in and then enters stay. In stay, the tap pattern is chosen from the
            // tutorial state: press-and-hold for the control steps, Hand_Build_Run for placing and
            // removing, Hand_Tap_Vertical for button taps. A stay with an unlisted state leaves
            // the hand still.
            if(hand.state == pointing.states._in)
            {
                if(Term_Timer(ref hand.timer_Alpha, pointing.time_Fade, true) == true)
                {
                    Set(ref hand.state, pointing.states.stay);
                    Sprite_Alpha(ref cls.hand_Sprite, 1);
                }
                else
                {
                    Sprite_Alpha(ref cls.hand_Sprite, hand.alpha_Anim.Evaluate(hand.timer_Alpha));
                }
            }
            else if(hand.state == pointing.states.stay)
            {
                if(state == states.control.move.stay_Right)
                {
                    Hand_Control_Move_Right_Run();
                }
                else if(state == states.control.move.stay_Left)
                {
                    Hand_Control_Move_Left_Run();
                }
                else if(state == states.control.jump.stay)
                {
                    Hand_Control_Jump_Run();
                }
                else if(state == states.control.fly.stay)
                {
                    Hand_Control_Fly_Run();
                }
                else if(state == states.control.action.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.build.menu.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.build.select.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.build._build.stay)
                {
                    Hand_Build_Run();
                }
                else if(state == states.build.remove.stay_Eraser)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.build.remove.stay_Remove)
                {
                    Hand_Build_Run();
                }
                else if(state == states.build.backward.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.dressing.menu.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.dressing.back_Game.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.menu.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.tap_World.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.tap_Save.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.select_Slot.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.tap_Ok.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.tap_Yes.stay)
                {
                    Hand_Tap_Vertical();
                }
                else if(state == states.save.back_Game.stay_1 || state == states.save.back_Game.stay_2 || state == states.save.back_Game.stay_3)
                {
                    Hand_Tap_Vertical();
                }
            }
            else if(hand.state == pointing.states._out)
            {
                // When the fade-out is done the hand is hidden and stops updating.
                if(Term_Timer(ref hand.timer_Alpha, pointing.time_Fade, true) == true)
                {
                    Hand_Stop();
                }
                else
                {
                    Sprite_Alpha(ref cls.hand_Sprite, hand.alpha_Anim.Evaluate(hand.timer_Alpha));
                }
            }
        }
    }
    
    /// <summary>
    /// Loops steps 0 to 2: rest 1 s at offset, move to main in 0.1 s, return in 0.3 s; a full tap
    /// takes 1.4 s.
    /// </summary>
    private void Hand_Tap_Vertical()
    {
        if(Term_Timer_Step_Loop(ref hand.step, 0, 2, ref hand.timer, hand.time, true) == true)
        {
            if(hand.step == 0)
            {
                Set(ref hand.time, hand.times.waiting);
                PosSetY(cls.hand_Obj, hand.position.y.offset);
            }
            else if(hand.step == 1)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.offset, hand.time, hand.position.y.main);
            }
            else if(hand.step == 2)
            {
                Set(ref hand.time, hand.times.up);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.main, hand.time, hand.position.y.offset);
            }
        }
        else if(hand.step == 1 || hand.step == 2)
        {
            // Only the two moving steps read the curve; step 0 holds still.
            PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
        }
    }
    
    /// <summary>
    /// Horizontal cycle with a held press: rest 1 s, move in 0.1 s, hold 2 s at main, move back in
    /// 0.3 s, 3.4 s in all.
    /// </summary>
    private void Hand_Control_Move_Right_Run()
    {
        if(Term_Timer_Step_Loop(ref hand.step, 0, 3, ref hand.timer, hand.time, true) == true)
        {
            if(hand.step == 0)
            {
                Set(ref hand.time, hand.times.waiting);
                PosSetX(cls.hand_Obj, hand.position.x.offset);
            }
            else if(hand.step == 1)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_X_Anim = AnimationCurve.Linear(0, hand.position.x.offset, hand.time, hand.position.x.main);
            }
            else if(hand.step == 2)
            {
                Set(ref hand.time, hand.times.press);
                PosSetX(cls.hand_Obj, hand.position.x.main);
            }
            else if(hand.step == 3)
            {
                Set(ref hand.time, hand.times.up);
                hand.position_X_Anim = AnimationCurve.Linear(0, hand.position.x.main, hand.time, hand.position.x.offset);
            }
        }
        else if(hand.step == 1 || hand.step == 3)
        {
            PosSetX(cls.hand_Obj, hand.position_X_Anim.Evaluate(hand.timer));
        }
    }
    
    /// <summary>
    /// The same four-step cycle as the right move, but on y.
    /// </summary>
    private void Hand_Control_Move_Left_Run()
    {
        if(Term_Timer_Step_Loop(ref hand.step, 0, 3, ref hand.timer, hand.time, true) == true)
        {
            if(hand.step == 0)
            {
                Set(ref hand.time, hand.times.waiting);
                PosSetY(cls.hand_Obj, hand.position.y.offset);
            }
            else if(hand.step == 1)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.offset, hand.time, hand.position.y.main);
            }
            else if(hand.step == 2)
            {
                Set(ref hand.time, hand.times.press);
                PosSetY(cls.hand_Obj, hand.position.y.main);
            }
            else if(hand.step == 3)
            {
                Set(ref hand.time, hand.times.up);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.main, hand.time, hand.position.y.offset);
            }
        }
        else if(hand.step == 1 || hand.step == 3)
        {
            PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
        }
    }
    /// <summary>
    /// Same steps and timings as Hand_Control_Move_Left_Run.
    /// </summary>
    private void Hand_Control_Jump_Run()
    {
        if(Term_Timer_Step_Loop(ref hand.step, 0, 3, ref hand.timer, hand.time, true) == true)
        {
            if(hand.step == 0)
            {
                Set(ref hand.time, hand.times.waiting);
                PosSetY(cls.hand_Obj, hand.position.y.offset);
            }
            else if(hand.step == 1)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.offset, hand.time, hand.position.y.main);
            }
            else if(hand.step == 2)
            {
                Set(ref hand.time, hand.times.press);
                PosSetY(cls.hand_Obj, hand.position.y.main);
            }
            else if(hand.step == 3)
            {
                Set(ref hand.time, hand.times.up);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.main, hand.time, hand.position.y.offset);
            }
        }
        else if(hand.step == 1 || hand.step == 3)
        {
            PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
        }
    }
    
    /// <summary>
    /// Double tap then hold: rest 1 s, in 0.1 s, out 0.1 s, in 0.1 s, hold 2 s, out 0.3 s, 3.6 s a
    /// cycle.
    /// </summary>
    private void Hand_Control_Fly_Run()
    {
        if(Term_Timer_Step_Loop(ref hand.step, 0, 5, ref hand.timer, hand.time, true) == true)
        {
            if(hand.step == 0)
            {
                Set(ref hand.time, hand.times.waiting);
                PosSetY(cls.hand_Obj, hand.position.y.offset);
            }
            else if(hand.step == 1 || hand.step == 3)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.offset, hand.time, hand.position.y.main);
            }
            else if(hand.step == 2)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.main, hand.time, hand.position.y.offset);
            }
            else if(hand.step == 4)
            {
                Set(ref hand.time, hand.times.press);
                PosSetY(cls.hand_Obj, hand.position.y.main);
            }
            else if(hand.step == 5)
            {
                Set(ref hand.time, hand.times.up);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.main, hand.time, hand.position.y.offset);
            }
        }
        else if(hand.step == 1 || hand.step == 2 || hand.step == 3 || hand.step == 5)
        {
            PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
        }
    }
    
    /// <summary>
    /// An 18-step cycle showing two taps on each side. Steps 0 to 5 tap twice at +x, 6 rests, 7
    /// fades out, 8 jumps to the mirrored x and fades in, 9 to 14 tap twice there, 15 rests, 16
    /// fades out and 17 jumps back and fades in. With direction 1 the taps alternate between x 44
    /// and x -44.
    /// </summary>
    private void Hand_Build_Run()
    {
        if(Term_Timer_Step_Loop(ref hand.step, 0, 17, ref hand.timer, hand.time, true) == true)
        {
            if(hand.step == 0 || hand.step == 3 || hand.step == 6 || hand.step == 9 || hand.step == 12 || hand.step == 15)
            {
                Set(ref hand.time, hand.times.waiting);
                PosSetY(cls.hand_Obj, hand.position.y.offset);
                // Rest steps force the alpha back to 1 after a fade-in.
                Sprite_Alpha(ref cls.hand_Sprite, 1);
            }
            else if(hand.step == 1 || hand.step == 4 || hand.step == 10 || hand.step == 13)
            {
                Set(ref hand.time, hand.times.action);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.offset, hand.time, hand.position.y.main);
            }
            else if(hand.step == 2 || hand.step == 5 || hand.step == 11 || hand.step == 14)
            {
                Set(ref hand.time, hand.times.up);
                hand.position_Y_Anim = AnimationCurve.Linear(0, hand.position.y.main, hand.time, hand.position.y.offset);
            }
            else if(hand.step == 7 || hand.step == 16)
            {
                Set(ref hand.time, pointing.time_Fade);
                hand.alpha_Anim = AnimationCurve.Linear(0, cls.hand_Sprite.alpha, hand.time, 0);
            }
            else if(hand.step == 8)
            {
                int layout_Direction = Global.layout.direction;
                PosSetX(cls.hand_Obj, MyExtension.Opposite(hand.build.position.x) * layout_Direction);
                Sprite_Alpha(ref cls.hand_Sprite, 0);
                Set(ref hand.time, pointing.time_Fade);
                hand.alpha_Anim = AnimationCurve.Linear(0, 0, pointing.time_Fade, 1);
            }
            else if(hand.step == 17)
            {
                int layout_Direction = Global.layout.direction;
                PosSetX(cls.hand_Obj, hand.build.position.x * layout_Direction);
                Sprite_Alpha(ref cls.hand_Sprite, 0);
                Set(ref hand.time, pointing.time_Fade);
                hand.alpha_Anim = AnimationCurve.Linear(0, 0, pointing.time_Fade, 1);
            }
        }
        else if(hand.step == 1 || hand.step == 2 || hand.step == 4 || hand.step == 5 || hand.step == 10 || hand.step == 11 || hand.step == 13 || hand.step == 14)
        {
            // Tap steps move on y along the current curve.
            PosSetY(cls.hand_Obj, hand.position_Y_Anim.Evaluate(hand.timer));
        }
        else if(hand.step == 7 || hand.step == 8 || hand.step == 16 || hand.step == 17)
        {
            // Fade steps change only the alpha.
            Sprite_Alpha(ref cls.hand_Sprite, hand.alpha_Anim.Evaluate(hand.timer));
        }
    }
    
    // =========================
    //          Input
    // =========================
    public void Input_Control_Move_Right()
    {
        // Called when the player moves right; counts only in stay_Right. The border is left for
        // the left-move step that follows.
        if(active == true && state == states.control.move.stay_Right)
        {
            Text_Spring();
            Hand_Out();
            State_Interval(_time.interval._short);
            mag.sound.Success();
        }
    }
    
    /// <summary>
    /// Counts only in stay_Left; the border is faded out with the hand.
    /// </summary>
    public void Input_Control_Move_Left()
    {
        if(active == true && state == states.control.move.stay_Left)
        {
            Input_Control_Common();
            mag.sound.Success();
        }
    }
    
    public void Input_Control_Jump()
    {
        if(active == true && state == states.control.jump.stay)
        {
            Input_Control_Common();
            mag.sound.Success();
        }
    }
    
    public void Input_Control_Fly()
    {
        if(active == true && state == states.control.fly.stay)
        {
            Input_Control_Common();
            mag.sound.Success();
        }
    }
    
    public void Input_Control_Action()
    {
        if(active == true && state == states.control.action.stay)
        {
            Input_Control_Common();
            mag.sound.Success();
        }
    }
    
    /// <summary>
    /// Success feedback for the control steps: bounce, border and hand fade-out, then a 1 s wait.
    /// </summary>
    private void Input_Control_Common()
    {
        Text_Spring();
        Border_Out();
        Hand_Out();
        State_Interval(_time.interval._short);
    }
    
    /// <summary>
    /// Called both on a real tap, through Term_Lock_Input_Toolbar_Slot, and on timeout by
    /// Build_Menu_Skip, with no state check of its own. Shows the text background, blanks the line,
    /// removes border and hand at once and hides the skip button while the tile menu is open;
    /// Input_Build_Select shows it again.
    /// </summary>
    public void Input_Build_Menu()
    {
        Active(cls.text_Bg_Obj, true);
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
        
        Active(cls.skip_Root, false);
    }

    /// <summary>
    /// Hides the text background again and brings the skip button back once an item is chosen.
    /// </summary>
    public void Input_Build_Select()
    {
        Active(cls.text_Bg_Obj, false);
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
        
        Active(cls.skip_Root, true);
    }
    
    /// <summary>
    /// Counts only in _build.stay; the hand fades out but no border is shown at this step.
    /// </summary>
    public void Input_Build_Build()
    {
        if(active == true && state == states.build._build.stay)
        {
            Text_Spring();
            Hand_Out();
            State_Interval(_time.interval._short);
            mag.sound.Success();
        }
    }
    
    /// <summary>
    /// Counts only in stay_Eraser and plays no success sound.
    /// </summary>
    public void Input_Build_Remove_Eraser()
    {
        if(active == true && state == states.build.remove.stay_Eraser)
        {
            Text_Spring();
            Border_Out();
            Hand_Out();
            State_Interval(_time.interval._short);
        }
    }

    public void Input_Build_Remove_Remove()
    {
        if(active == true && state == states.build.remove.stay_Remove)
        {
            Text_Spring();
            Hand_Out();
            State_Interval(_time.interval._short);
            mag.sound.Success();
        }
    }
    
    public void Input_Build_Backward()
    {
        if(active == true && state == states.build.backward.stay)
        {
            Text_Spring();
            Border_Out();
            Hand_Out();
            State_Interval(_time.interval._short);
            mag.sound.Success();
        }
    }
    
    /// <summary>
    /// Same steps as Input_Build_Menu, for the dressing menu.
    /// </summary>
    public void Input_Dressing_Menu()
    {
        Active(cls.text_Bg_Obj, true);
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
        
        Active(cls.skip_Root, false);
    }
    
    /// <summary>
    /// Counts only in select.stay: bounce and border fade-out, then a 2.5 s wait.
    /// </summary>
    public void Input_Dressing_Select()
    {
        if(active == true && state == states.dressing.select.stay)
        {
            Text_Spring();
            Border_Out();
            State_Interval(_time.interval._long);
        }
    }
    
    /// <summary>
    /// Hides the text background, shows the skip button again and restores the close depth after a
    /// normal wait.
    /// </summary>
    public void Input_Dressing_Back_Game()
    {
        Active(cls.text_Bg_Obj, false);
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval.normal);
        
        Active(cls.skip_Root, true);
        Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.standard);
    }
    
    /// <summary>
    /// Same steps as Input_Build_Menu, for the main menu.
    /// </summary>
    public void Input_Save_Menu()
    {
        Active(cls.text_Bg_Obj, true);
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
        
        Active(cls.skip_Root, false);
    }
    
    /// <summary>
    /// Blanks the line, removes border and hand, and moves on after 1 s; the text background and
    /// skip button are left as they are.
    /// </summary>
    public void Input_Save_Tap_World()
    {
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
    }
    
    public void Input_Save_Tap_Save()
    {
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
    }
    
    public void Input_Save_Select_Slot()
    {
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        State_Interval(_time.interval._short);
    }

    /// <summary>
    /// Shared blank-and-remove steps, then a branch on whether the chosen slot already holds a
    /// world.
    /// </summary>
    public void Input_Save_Tap_Ok()
    {
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        // If it does, move on to the tap_Yes steps; otherwise go straight to save.saving and wait
        // for Save_Success.
        if(mag.ui.menu.world.Slot__Exist__Check(mag.ui.menu.world.worlds.slot.id_Select) == true)
        {
            State_Interval(_time.interval._short);
        }
        else
        {
            Set(ref state, states.save.saving);
        }
    }

    /// <summary>
    /// Sets save.saving by name, so it works from either the tap_Ok or tap_Yes steps.
    /// </summary>
    public void Input_Save_Tap_Yes()
    {
        //Text
        Text_String("");
        Text_Display_Full();
        //Border
        Border_Stop();
        //Hand
        Hand_Stop();
        
        Set(ref state, states.save.saving);
    }
    
    public void Input_Save_Back_Game()
    {
        // The first two closes only step the state, so the hand and border keep pointing at the
        // close button; the third ends the chapter with a normal wait, shows the skip button and
        // restores the close depth.
        if(state == states.save.back_Game.stay_1 || state == states.save.back_Game.stay_2)
        {
            state ++;
        }
        else if(state == states.save.back_Game.stay_3)
        {
            Active(cls.text_Bg_Obj, false);
            //Text
            Text_String("");
            Text_Display_Full();
            //Border
            Border_Stop();
            //Hand
            Hand_Stop();
            
            State_Interval(_time.interval.normal);
            
            Active(cls.skip_Root, true);
            Sprite_Depth(ref mag.ui.menu.close_Sprite, mag.ui.menu._close.sprite_Depth.standard);
        }
    }
    
    /// <summary>
    /// Hides the overlay and opens the confirm dialog in the tutorial_Skip_Confirm state, which
    /// Term_Update treats as a pause.
    /// </summary>
    public void Input_Skip_Confirm()
    {
        Active(cls.pivot, false);
        Active(cls.skip_Root, false);
        Active(cls.border_Root, false);
        Active(cls.hand_Obj, false);
        mag.ui.message.Confirm(_State.gameplay.tutorial_Skip_Confirm, _text.skip.confirm.title, _text.skip.confirm.content, -1);
        mag.sound.Tap();
    }

    /// <summary>
    /// Closes the dialog, ends the tutorial as if finished, gives the candy only if it was never
    /// given, and stops the three tutorial sounds that may still be playing.
    /// </summary>
    public void Input_Skip_Confirm_Yes()
    {
        mag.ui.message.Disable(_State.gameplay.active);
        End();
        if(Global.tutorial.is_Finished == false)
        {
            End_Give_Candy_();
        }
        mag.sound.Text__Stop();
        mag.sound.Tutorial__Shake__Stop();
        mag.sound.Tutorial__Move__Stop();
        mag.sound.Tap();
    }
    
    /// <summary>
    /// Restores what Input_Skip_Confirm hid, but only the border and hand that were on screen,
    /// judged by border.display and hand.active.
    /// </summary>
    public void Input_Skip_Confirm_No()
    {
        mag.ui.message.Disable(_State.gameplay.active);
        Active(cls.pivot, true);
        Active(cls.skip_Root, true);
        if(border.display == true)
        {
            Active(cls.border_Root, true);
        }
        if(hand.active == true)
        {
            Active(cls.hand_Obj, true);
        }
        mag.sound.Tap();
    }
    
    /// <summary>
    /// True in single-player mode when the tutorial is unfinished or the review flag is set.
    /// </summary>
    public bool Term_Tutorial()
    {
        if(mag.multi.Term_Single_Mode() == true)
        {
            if(Global.tutorial.is_Finished == false || Global.tutorial.is_Review == true)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// False while the tutorial runs, true otherwise.
    /// </summary>
    public bool Term_Lock()
    {
        if(active == true)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// While active, false unless the shape page's selection is the head id; true when inactive.
    /// </summary>
    public bool Term_Lock_Dressing()
    {
        if(active == true && mag.ui.menu.dressing.type.selects[mag.ui.menu.dressing.type._page.shape] != mag.ui.menu.dressing.type._id.shape.head)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    
    /// <summary>
    /// Pattern shared by the Term_Lock_Input_ methods: inactive gives true; active in the expected
    /// wait state moves the tutorial on through the matching Input_ method and gives true; active
    /// in any other state gives false.
    /// </summary>
    public bool Term_Lock_Input_Button_Menu()
    {
        if(active == true)
        {
            if(state == states.save.menu.stay)
            {
                Input_Save_Menu();
            }
            else
            {
                return false;
            }
        }
        
        return true;
    }

    public bool Term_Lock_Input_Toolbar_Dressing()
    {
        if(active == true)
        {
            if(state == states.dressing.menu.stay)
            {
                Input_Dressing_Menu();
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Only the first slot is considered: in build.menu.stay it advances, before that state it
    /// gives false, and after it gives true. Any other slot gives false while active.
    /// </summary>
    public bool Term_Lock_Input_Toolbar_Slot(GameObject Hit_Object)
    {
        if(active == true)
        {
            if(Hit_Object == mag.ui.gameplay.toolbar.slot_Objs[0])
            {
                if(state == states.build.menu.stay)
                {
                    Input_Build_Menu();
                }
                else if(state < states.build.menu.stay)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// In stay_Eraser it advances, before it gives false, and after it gives true.
    /// </summary>
    public bool Term_Lock_Input_Toolbar_Eraser()
    {
        if(active == true)
        {
            if(state == states.build.remove.stay_Eraser)
            {
                Input_Build_Remove_Eraser();
            }
            else if(state < states.build.remove.stay_Eraser)
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Needs both the select state and the first tile item to advance.
    /// </summary>
    public bool Term_Lock_Input_Menu_Tile(GameObject Hit_Object)
    {
        if(active == true)
        {
            if(state == states.build.select.stay && Hit_Object == mag.ui.menu.tile.item_Slot_Objs[0])
            {
                Input_Build_Select();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    public bool Term_Lock_Input_Menu_Dressing_Close()
    {
        if(active == true)
        {
            if(state == states.dressing.back_Game.stay)
            {
                Input_Dressing_Back_Game();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Reversed pattern: true only while active and the hit is entry 1 to 5 of
    /// button_1_Button_Objs; false otherwise, including when inactive.
    /// </summary>
    public bool Term_Lock_Input_Main_Menu_Buttons(GameObject Hit_Object)
    {
        if(active == true)
        {
            if
            (
                Hit_Object == mag.ui.menu.button_1_Button_Objs[1] || 
                Hit_Object == mag.ui.menu.button_1_Button_Objs[2] || 
                Hit_Object == mag.ui.menu.button_1_Button_Objs[3] || 
                Hit_Object == mag.ui.menu.button_1_Button_Objs[4] || 
                Hit_Object == mag.ui.menu.button_1_Button_Objs[5]
            )
            {
                return true;
            }
        }
        return false;
    }
    
    public bool Term_Lock_Input_Main_Menu_World()
    {
        if(active == true)
        {
            if(state == states.save.tap_World.stay)
            {
                Input_Save_Tap_World();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The third close, from the main menu.
    /// </summary>
    public bool Term_Lock_Input_Main_Menu_Close()
    {
        if(active == true)
        {
            if(state == states.save.back_Game.stay_3)
            {
                Input_Save_Back_Game();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The second close, from the world menu.
    /// </summary>
    public bool Term_Lock_Input_Menu_World_Close()
    {
        if(active == true)
        {
            if(state == states.save.back_Game.stay_2)
            {
                Input_Save_Back_Game();
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    
    public bool Term_Lock_Input_Menu_World_Save()
    {
        if(active == true)
        {
            if(state == states.save.tap_Save.stay)
            {
                Input_Save_Tap_Save();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The first close, from the world save screen.
    /// </summary>
    public bool Term_Lock_Input_Menu_World_Save_Close()
    {
        if(active == true)
        {
            if(state == states.save.back_Game.stay_1)
            {
                Input_Save_Back_Game();
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Needs both the slot state and the first data slot to advance.
    /// </summary>
    public bool Term_Lock_Input_Menu_World_Save_Slot(GameObject Hit_Object)
    {
        if(active == true)
        {
            if(state == states.save.select_Slot.stay && Hit_Object == mag.ui.menu.world.data_Slot_Objs[0])
            {
                Input_Save_Select_Slot();
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    
    public bool Term_Lock_Input_Menu_World_Save_Ok()
    {
        if(active == true)
        {
            if(state == states.save.tap_Ok.stay)
            {
                Input_Save_Tap_Ok();
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    
    public bool Term_Lock_Input_Menu_World_Save_Confirm_Yes()
    {
        if(active == true)
        {
            if(state == states.save.tap_Yes.stay)
            {
                Input_Save_Tap_Yes();
            }
            else
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// In tap_Yes.stay the no button also advances: Input_Save_Tap_Yes sets save.saving, then
    /// Save_Success moves on to back_Game.interval_1.
    /// </summary>
    public bool Term_Lock_Input_Menu_World_Save_Confirm_No()
    {
        if(active == true)
        {
            if(state == states.save.tap_Yes.stay)
            {
                Input_Save_Tap_Yes();
                Save_Success();
            }
            else
            {
                return false;
            }
        }
        return true;
    }
}
