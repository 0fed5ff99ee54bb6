/*
 * Holds the references to the interface panels, initialises them in two phases, and updates them
 * from _Update in a fixed order: loading screen, fade, gameplay, currency, note, disconnect check,
 * effects. It also runs shared pieces of its own. These are a full-screen black fade whose end
 * triggers a level load or a step of the playback sequence, a tinted overlay drawn at chosen
 * depths, and a note popup that grows, waits and fades. It also handles the mobile keyboard, the
 * disconnect message, and a helper object that converts positions between objects. Init_First must
 * run before _Update, because it numbers the fade states that Fade_Update compares against.
 */
using UnityEngine;

public class UI_Manager : MyBehaviour
{
    // Reference
    public Manager mag;

    public UI_Gameplay gameplay;
    public UI_Menu menu;

    public UI_Language language;
    public UI_Loading loading;
    public UI_Message message;
    public UI_Currency currency;

    public UI_Chat chat;
    public UI_Voice voice;

    public UI_Item_Slot item_Slot;

    public UI_Effect eff;

    public UI_Texture texture;

    public GameObject root;
    public GameObject gameplay_Control;

    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;

    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;

    public GameObject positor;

    public UILabel measure__Chat__Text__Label;
    public UILabel measure__Chat__Date__Label;

    /// <summary>
    /// Assigned by Keyboard__Open on mobile; while it is null, Term__Keyboard__Inputted returns
    /// false.
    /// </summary>
    public TouchScreenKeyboard keyboard;

    public GameObject fade_Root;
    public UISprite fade_Sprite;

    public GameObject color_Root;
    public UISprite color_Sprite;

    public GameObject note_Root;

    public UISprite note_Sprite;

    public GameObject[] note_Text_Objs;
    public UILabel[] note_Text_Labels;

    public GameObject debug_Root;
    public UILabel debug_Label;

    // First
    public Button button = new Button();

    public class Button
    {
        public Alpha alpha = new Alpha();

        public class Alpha
        {
            public readonly float on = 0.9f;
            public readonly float off = 0.5f;
        }
    }

    // Reference
    public Fade fade = new Fade();

    public class Fade
    {
        // First
        public Speeds speeds = new Speeds();

        public class Speeds
        {
            /// <summary>
            /// Speeds offered for tutorial and quit fades; Fade_Update adds speed times direction
            /// to the fade alpha.
            /// </summary>
            public readonly float tutorial = 2;
            public readonly float quit = 2;
        }

        // Second
        public States states = new States();

        /// <summary>
        /// Init_Fade numbers all six states from one shared counter, so tutorial, quit and the four
        /// playback states are distinct and fade.state can be compared against any of them.
        /// </summary>
        public class States
        {
            public int tutorial;
            public int quit;
            public Playback playback = new Playback();

            public class Playback
            {
                public int start_Out;
                public int start_In;
                public int end_Out;
                public int end_In;
            }
        }

        // Set
        public bool is_Active;

        /// <summary>
        /// direction is MyBehaviour.forward to fade to black or MyBehaviour.backward to fade out of
        /// it. state chooses the action run when the fade ends.
        /// </summary>
        public int direction;
        public float speed;

        public int state;
    }

    public _Color color = new _Color();

    public class _Color
    {
        public Depth depth = new Depth();
        public Alpha alpha = new Alpha();

        /// <summary>
        /// menu has no initializer, so its depth is 0; message sits at 90 and texture at 190.
        /// </summary>
        public class Depth
        {
            public readonly int menu;
            public readonly int message = 90;
            public readonly int texture = 190;
        }

        public class Alpha
        {
            public readonly float menu = 0.8f;
            public readonly float message_Chat = 0.9f;
        }
    }

    public _Note _note = new _Note();

    public class _Note
    {
        public Times times = new Times();

        public class Times
        {
            public readonly float standard = 2;
            public readonly float _short = 1;
        }

        // Set
        public bool is_Active;

        /// <summary>
        /// 0 while the note scales in, 1 while it waits for time, and any later value while it
        /// fades out.
        /// </summary>
        public int step;

        public float timer;
        /// <summary>
        /// How long the note stays at full size; standard and _short are the durations offered.
        /// </summary>
        public float time;

        // Reference
        public readonly float scale_Speed = 5;

        /// <summary>
        /// Starting alpha of the note background; the text starts at 1.
        /// </summary>
        public readonly float alpha = 0.75f;
        public readonly float alpha_Speed = 2;
    }

    public _Candys _candys = new _Candys();

    public class _Candys
    {
        public Texts texts = new Texts();

        public class Texts
        {
            /// <summary>
            /// The text contains a [Number] token; not_Ready has the same wording as failed.
            /// </summary>
            public string get = "GAINED [Number] CANDIES!";

            public string skipped = "VIDEO WAS SKIPPED.";
            public string failed = "CAN NOT SHOW THE VIDEO.";

            public string not_Ready = "CAN NOT SHOW THE VIDEO.";
        }
    }

    public _Disconnect _disconnect = new _Disconnect();

    public class _Disconnect
    {
        // First
        public _Text _text = new _Text();

        public class _Text
        {
            public Server_Disconnected server_Disconnected = new Server_Disconnected();

            public class Server_Disconnected
            {
                public string title = "LEADER DISCONNECTED";
                public string content = "LEADER PLAYER IS DISCONNECTED";
            }

            public Self_Disconnected self_Disconnected = new Self_Disconnected();

            public class Self_Disconnected
            {
                public string title = "YOU DISCONNECTED";
                public string content = "YOU ARE DISCONNECTED";
            }

            public Kick kick = new Kick();

            public class Kick
            {
                public string title = "KICKED";
                public string content = "YOU ARE KICKED BY LEADER";
            }
        }

        // Set
        public bool is_True;

        /// <summary>
        /// Read by Disconnected__Update: server_Disconnected takes precedence over kick, and all
        /// three flags are cleared after one handling.
        /// </summary>
        public bool server_Disconnected;
        public bool kick;
    }

    public void Init_First()
    {
        Active(root);
        Active(gameplay.root);
        Active(gameplay.main_Root);

        Active(menu.root, false);

        Active(message.root, false);

        Active(currency.root);

        Active(color_Root, false);

        // Top and bottom anchors go to plus and minus half the anchor height; left and right
        // anchors go to plus and minus half the anchor width.
        PosSetY_Array(anchor_Top_Objs, _Screen._anchor.height_Half);
        PosSetY_Array(anchor_Bottom_Objs, _Screen._anchor.height_Half.Opposite());

        // The control's Y shifts by how far the anchor height exceeds the standard height, times
        // offset_Rate taken through Opposite. When the heights match, rate is 0 and the control
        // sits at its standard Y.
        float rate = (_Screen._anchor.height - _Screen._height.standard) * gameplay.control.position_Y.offset_Rate.Opposite();
        PosSetY(gameplay_Control, gameplay.control.position_Y.standard + rate);

        PosSetX_Array(anchor_Left_Objs, _Screen._anchor.width_Half.Opposite());
        PosSetX_Array(anchor_Right_Objs, _Screen._anchor.width_Half);

        // The sub-panels are initialised first; gameplay and menu come last in this phase.
        item_Slot.Init();
        Init_Fade();
        message.Init();
        Init_Note();
        currency.Init();

        chat.Init();
        voice.Init();

        eff.Init();

        texture.Init();

        gameplay.Init_First();
        menu.Init_First();
    }

    public void Init_Second()
    {
        // Language setup runs first in the second phase, before gameplay and menu finish
        // initialising.
        language.Setup(true);

        gameplay.Init_Second();
        menu.Init_Second();
    }

    public void _Update()
    {
        loading.UpDate();

        Fade_Update();

        gameplay._Update();

        currency.Currency_Update();

        Note_Update();

        Disconnected__Update();

        eff._Update();
    }

    // Keyboard
    public void Keyboard__Open(int State, TouchScreenKeyboardType Type, string Text = "")
    {
        // Only on mobile: the current main state is saved as the previous one before State is set.
        // The native keyboard then opens with Text prefilled and autocorrection, multiline, secure
        // and alert all off. On other platforms nothing changes.
        if (Term_Platform_Mobile())
        {
            mag.main.State__Prev__Set__Main();
            mag.main.State__Set(State);

            keyboard = TouchScreenKeyboard.Open(Text, Type, false, false, false, false);
        }
    }

    public bool Term__Keyboard__Inputted()
    {
        if (keyboard != null)
        {
            // Input counts only if something is left after String_Special_Character_Remove; text
            // made only of removed characters reports false.
            string text = String_Special_Character_Remove(keyboard.text, false);

            if (text.Length > 0) { return true; }
        }

        return false;               
    }

    // Fade
    void Init_Fade()
    {
        // One counter runs through tutorial, quit and the playback states so all six stay
        // distinct. The fade then starts inactive with state start_In.
        int order = -1;

        Order(ref order, ref fade.states.tutorial);
        Order(ref order, ref fade.states.quit);

        Order(ref order, ref fade.states.playback.start_Out);
        Order(ref order, ref fade.states.playback.start_In);
        Order(ref order, ref fade.states.playback.end_Out);
        Order(ref order, ref fade.states.playback.end_In);

        False(ref fade.is_Active);

        // Playback
        Set(ref fade.state, fade.states.playback.start_In);
    }

    public void Fade_Set(int Direction, float Speed, int State)
    {
        Active(fade_Root);
        Sprite_Color(ref fade_Sprite, Color.black);

        Set(ref fade.direction, Direction);

        // Forward fades restart from transparent. Backward fades keep the current alpha, so they
        // continue from where a forward fade stopped, usually fully black.
        if (fade.direction == MyBehaviour.forward) { Sprite_Alpha(ref fade_Sprite, 0); }

       Set(ref fade.speed, Speed);

        Set(ref fade.state, State);

        True(ref fade.is_Active);
    }

    void Fade_Update()
    {
        if (fade.is_Active)
        {
            // Alpha moves by speed scaled through TiMe in the sign of direction, then is clamped
            // at 1 or 0 once the end is reached.
            Sprite_Alpha_Add(ref fade_Sprite, fade.speed.TiMe() * fade.direction);

            bool end = false;

            if (fade.direction == MyBehaviour.forward)
            {
                if (fade_Sprite.alpha >= 1)
                {
                    Sprite_Alpha(ref fade_Sprite, 1);

                    // is_Active is cleared before the end actions, so a Fade_Set called from them
                    // starts a new fade that stays active.
                    False(ref fade.is_Active);
                    True(ref end);
                }
            }

            else if (fade.direction == MyBehaviour.backward && fade_Sprite.alpha <= 0)
            {
                Sprite_Alpha(ref fade_Sprite, 0);

                False(ref fade.is_Active);
                True(ref end);
            }

            // End
            if (end)
            {
                // Playback runs as a chain. start_Out fades to black, enables playback and fades
                // back under start_In, whose end sets the playback state to build. end_Out
                // likewise disables playback and fades back under end_In, whose end returns the
                // main state to gameplay active. Garbage collection is forced right after each
                // fade to black.
                if (fade.state == fade.states.tutorial)
                {
                    // Marks the tutorial as a review before the main level is loaded.
                    True(ref Global.tutorial.is_Review);

                    Global.Application_Load_Level(Global._application_Level.main);
                }

                else if (fade.state == fade.states.quit) { Global.Application_Load_Level(Global._application_Level.title); }

                // Playback
                else if (fade.state == fade.states.playback.start_Out)
                {
                    Fade_Set(MyBehaviour.backward, gameplay.playback.fade_Speed, fade.states.playback.start_In);
                    gameplay.playback.Enable();

                    System.GC.Collect();
                }

                else if (fade.state == fade.states.playback.start_In)
                {
                    Set(ref gameplay.playback.state, gameplay.playback.__state.build);
                }

                else if (fade.state == fade.states.playback.end_Out)
                {
                    Fade_Set(MyBehaviour.backward, gameplay.playback.fade_Speed, fade.states.playback.end_In);
                    gameplay.playback.Disable();

                    System.GC.Collect();
                }

                else if (fade.state == fade.states.playback.end_In)
                {
                    Set(ref mag.main.state, _State.gameplay.active);
                }
            }
        }
    }

    // Color
    void Color_(int Depth, Color Color_, float Alpha)
    {
        // All Color__ calls reconfigure this one overlay sprite, so only one overlay look shows at
        // a time.
        Active(color_Root);

        Sprite_Depth(ref color_Sprite, Depth);

        Sprite_Color(ref color_Sprite, Color_);
        Sprite_Alpha(ref color_Sprite, Alpha);
    }

    public void Color__Menu() { Color_(color.depth.menu, Color.black, color.alpha.menu); }
    /// <summary>
    /// The message and texture overlays are black at their own depths but use alpha.menu, 0.8.
    /// </summary>
    public void Color__Message() { Color_(color.depth.message, Color.black, color.alpha.menu); }

    public void Color__Texture() { Color_(color.depth.texture, Color.black, color.alpha.menu); }

    /// <summary>
    /// Take_Photo covers the menu depth with opaque white; Chat uses white at message_Chat, 0.9.
    /// </summary>
    public void Color__Take_Photo() { Color_(color.depth.menu, Color.white, 1); }

    public void Color__Chat() { Color_(color.depth.menu, Color.white, color.alpha.message_Chat); }

    // Note
    void Init_Note()
    {
        // note_Text_Labels is indexed by font type, so it needs entries at both the bitmap and
        // dynamic indices.
        Sprite_Depth(ref note_Sprite, _Sprite.depth.note.bg);

        Label_Depth(ref note_Text_Labels[_Language.font_Type.bitmap], _Sprite.depth.note.text.bitmap);
        Label_Depth(ref note_Text_Labels[_Language.font_Type.dynamic], _Sprite.depth.note.text.@dynamic);
    }

    /// <summary>
    /// Restarts the note at scale 0 and step 0, with background alpha 0.75 and text alpha 1,
    /// replacing any note already showing.
    /// </summary>
    public void Note(string Text, float Time)
    {
        Zero(ref _note.step);

        Set(ref _note.time, Time);

        Active(note_Root);

        ScaleSet(note_Root, 0);

        Sprite_Alpha(ref note_Sprite, _note.alpha);

        Language_Set(note_Text_Objs, ref note_Text_Labels, Text);
        Note_Text_Alpha(1);

        True(ref _note.is_Active);
    }

    public void Note_Update()
    {
        if (_note.is_Active)
        {
            // In
            if (_note.step == 0)
            {
                // Scale grows by scale_Speed through TiMe on each call. The step moves to 1 only
                // when the next scale would reach 1; the scale is then set to exactly 1 and the
                // wait timer is zeroed.
                float next = note_Root.ScaleX() + _note.scale_Speed.TiMe();

                if (next < 1) { ScaleSet(note_Root, next); }

                else
                {
                    ScaleSet(note_Root, 1);

                    _note.step++;

                    Zero(ref _note.timer);
                }
            }

            else if (_note.step == 1)
            {
                // Term_Timer_Step is given the step itself, so it is what moves the note from
                // waiting to fading after _note.time.
                Term_Timer_Step(ref _note.step, ref _note.timer, _note.time, true);
            }

            // Out
            else
            {
                // The background's decrease is scaled by its starting alpha, 0.75, while the
                // text's is not. The text level is read from label 0 and written to all labels.
                Sprite_Alpha(ref note_Sprite, note_Sprite.alpha - (_note.alpha.TiMe() * _note.alpha_Speed));

                Note_Text_Alpha(note_Text_Labels[0].alpha - _note.alpha_Speed.TiMe());

                // Only the background's alpha ends the note; the root is then hidden.
                if (note_Sprite.alpha <= 0)
                {
                    False(ref _note.is_Active);

                    Active(note_Root, false);
                }
            }
        }
    }

    void Note_Text_Alpha(float Alpha)
    {
        Label_Alpha_Array(ref note_Text_Labels, Alpha);
    }

    void Disconnected__Update()
    {
        // Runs only while the main state is gameplay active, so a disconnect flagged at another
        // time waits until then.
        if (mag.main.Term__State(_State.gameplay.active) && _disconnect.is_True)
        {
            if (mag.multi.Term_Multiplay_Mode())
            {
                mag.multi.Disconnect_Set();

                // server_Disconnected is checked first, so with both flags set the
                // leader-disconnected message is shown. With neither flag set, no message is
                // shown, although Disconnect_Set still runs in multiplayer.
                if (_disconnect.server_Disconnected) { message.OK(_State.network.multiplayer.client.disconnect.message, _disconnect._text.server_Disconnected.title, _disconnect._text.server_Disconnected.content, message.common.texts.ok); }

                else if (_disconnect.kick) { message.OK(_State.network.multiplayer.client.disconnect.message, _disconnect._text.kick.title, _disconnect._text.kick.content, message.common.texts.ok); }
            }

            // Flags are cleared whether or not a message was shown, so each disconnect is handled
            // once.
            False(ref _disconnect.is_True);
            False(ref _disconnect.server_Disconnected);
            False(ref _disconnect.kick);
        }
    }

    // Page Counter
    public void Page_Text_Set(ref UILabel Label, int Page, int Page_Max)
    {
        // Right-aligned languages show the maximum first with a backslash, so page 2 of 5 reads 5
        // \ 2; other languages read 2 / 5.
        if (Term_Language_Align_Right()) { Label_Text(ref Label, Page_Max.ToString() + " \\ " + Page.ToString()); }

        else { Label_Text(ref Label, Page.ToString() + " / " + Page_Max.ToString()); }
    }

    public Vector2 Positor(GameObject Object_1, GameObject Object_2)
    {
        // Vector2.zero places positor at Object_1's own origin.
        return Positor(Object_1, Vector2.zero, Object_2);
    }

    public Vector2 Positor(GameObject Object_1, Vector2 Position, GameObject Object_2)
    {
        // positor is parented under Object_1, reset and placed at Position there, then moved under
        // Object_2, where its position is read. Afterwards it goes back under the default camera
        // root.
        ParentSet(positor, Object_1);
        Obj_Reset(positor);
        
        PosSet(positor, Position);

        ParentSet(positor, Object_2);

        Vector2 result = positor.PosXY();

        ParentSet(positor, mag.camera.root_Objs[mag.camera._id._default]);

        return result;
    }

    // Debug
    public void Debug(string Text)
    {
        True(debug_Root);
        
        // New text is prepended, so the label lists the latest message first.
        string txt = Text + str_Newline;

        txt += debug_Label.text;
        
        Label_Text(ref debug_Label, txt);
    }
}
