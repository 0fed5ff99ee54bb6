/*
 * Shows incoming chat lines as a short stack of rows that fade in, stay, fade out and slide down
 * as newer lines arrive. Add shifts the stored messages one slot toward the end of the array and
 * puts the new one in slot 0. It then calls Refresh to redraw text and alpha, and Movement to
 * restart the slide. _Update must be called every frame to advance the slide and each row's fade
 * steps. Init must run once before Add or _Update, because it builds the message array, the step
 * numbers and the curves those methods use.
 */
using UnityEngine;

public class UI_Chat : MyBehaviour
{
    // System
    #region System
    public Manager mag;

    // Game Object
    public GameObject root;
    /// <summary>
    /// Row objects by index, with index 0 the newest message and higher indices older ones;
    /// message_Labels and messages share this indexing, so message_Labels needs at least as many
    /// entries.
    /// </summary>
    public GameObject[] message_Objs;

    // Component
    public UILabel[]  message_Labels;

    // Other
    private Messages[] messages;
    private AnimationCurve anim_Alpha_Appear;
    private AnimationCurve anim_Alpha_Disappear;
    /// <summary>
    /// Vertical spacing between rows, and also the distance each row slides during the movement
    /// animation.
    /// </summary>
    private readonly float position_Y_Offset = 8.0f;
    #endregion
    // Setting
    #region Setting
    public _Step     _step     = new _Step();
    public _Time     _time     = new _Time();
    public _Movement _movement = new _Movement();
    public _BB_Code  _bb_Code  = new _BB_Code();

    /// <summary>
    /// step holds one of the _Step values and timer counts the time spent in that step; only active
    /// entries are drawn and updated.
    /// </summary>
    public class Messages
    {
        // Condition
        public bool   active;

        // Value
        public string name;
        public int    gender;
        public string content;
        public int    step;
        public float  timer;
    }
    /// <summary>
    /// The values are not set here but by Init_Step, and they must differ for the step checks in
    /// Refresh and _Update to tell the phases apart.
    /// </summary>
    public class _Step
    {
        // Value
        public int appear;
        public int stay;
        public int disappear;
    }
    /// <summary>
    /// Seconds per phase: a message fades in over 0.25 s, stays 10 s and fades out over 0.5 s,
    /// about 10.75 s on screen in all.
    /// </summary>
    public class _Time
    {
        // Time
        public readonly float appear       = 0.25f;
        public readonly float stay         = 10f;
        public readonly float disappear    = 0.5f;
    }
    public class _Movement
    {
        // Condition
        public bool    active;

        // Timer
        public float timer;

        // Other
        public AnimationCurve anim;
    }
    /// <summary>
    /// Colour codes put before the sender's name; Refresh picks one by gender id.
    /// </summary>
    public class _BB_Code
    {
        public readonly string male    = "[00b7ee]";
        public readonly string female  = "[ea68a2]";
        public readonly string unknown = "[f39800]";
    }
    #endregion
    // Initial
    #region Initial
    public void Init()
    {
        // Init_Message must come before Clear, which walks the messages array it creates.
        Init_Message();
        Init_Step();
        Init_Animation();

        // Default
        Clear();
    }
    private void Init_Message()
    {
        this.messages = new Messages[message_Objs.Length];

        for (int i = 0; i < this.messages.Length; i++)
        {
            this.messages[i] = new Messages();
        }
    }
    private void Init_Step()
    {        
        // Init_Step numbers the steps from one shared counter; the order appear, stay, disappear
        // is the order in which _Update moves a row through them.
        int order = -1;
        Order(ref order, ref _step.appear);
        Order(ref order, ref _step.stay);
        Order(ref order, ref _step.disappear);
    }
    private void Init_Animation()
    {
        // Alpha rises 0 to 1 over 0.25 s and falls 1 to 0 over 0.5 s, and the slide adds 0 to 8
        // units over 0.5 s, the same length as a fade-out.
        this.anim_Alpha_Appear      = AnimationCurve.Linear(0.0f, 0.0f, _time.appear,     1.0f);
        this.anim_Alpha_Disappear   = AnimationCurve.Linear(0.0f, 1.0f, _time.disappear,  0.0f);
        _movement.anim              = AnimationCurve.Linear(0.0f, 0.0f, _time.disappear,  this.position_Y_Offset);
    }
    /// <summary>
    /// Marks every entry inactive, stops the slide and hides root; the next Add turns root back on
    /// through Refresh.
    /// </summary>
    public  void Clear()
    {
        for (int i = 0; i < this.messages.Length; i++)
        {
            False(ref this.messages[i].active);
        }

        False(ref _movement.active);

        Active(root, false);
    }
    #endregion
    // Interaction
    #region Interaction

    // Other
    public void Add(string Name, int Gender, string Content)
    {
        // When pop-up chat is off in the global multiplayer settings, the message is dropped
        // without being stored.
        if (!Global.setting.multiplayer.chat_Pop) return;


        // end is the second-last slot, because the last slot only receives data. Walking from end
        // down to 0 copies each entry one slot down before the slot above overwrites it. With four
        // rows, end is 2, and slots 2, 1 and 0 move to 3, 2 and 1.
        int end = (this.messages.Length - 1) - 1;
        for (int i = end; i >= 0; i--)
        {
            if (this.messages[i].active)
            {
                // Down
                int down = i + 1;
                True(ref this.messages[down].active);
                Set(ref this.messages[down].name,    this.messages[i].name);
                Set(ref this.messages[down].gender,  this.messages[i].gender);
                Set(ref this.messages[down].content, this.messages[i].content);
                Set(ref this.messages[down].step,    this.messages[i].step);
                Set(ref this.messages[down].timer,   this.messages[i].timer);

                // Disappear
                if (i == end)
                {
                    // The message pushed into the last slot is forced into its fade-out from the
                    // start, unless it is already fading, in which case its timer carries on.
                    if(this.messages[down].step != _step.disappear)
                    { 
                        Set(ref this.messages[down].step,  _step.disappear);
                        Zero(ref this.messages[down].timer);                    
                    }
                }
            }
        }

        // message
        Zero(ref end);
        True(ref this.messages[end].active);
        Set(ref this.messages[end].name,    Name);
        Set(ref this.messages[end].gender,  Gender);
        Set(ref this.messages[end].content, Content);
        Set(ref this.messages[end].step,    _step.appear);
        Zero(ref this.messages[end].timer);

        // Refresh
        Refresh();
        Movement();
    }

    private  void Refresh()
    {
        // root
        Active(root, true);

        for (int i = 0; i < message_Objs.Length; i++)
        {
            if (this.messages[i].active)
            {
                // Game Object
                Active(message_Objs[i], true);

                // Gender
                string gender = string.Empty;
                // A gender value matching none of the three ids leaves the prefix empty, so the
                // name keeps the label's default colour.
                if (this.messages[i].gender == _User.gender._id.male)
                {
                    Set(ref gender, _bb_Code.male);
                }
                else if (this.messages[i].gender == _User.gender._id.female)
                {
                    Set(ref gender, _bb_Code.female);
                }
                else if (this.messages[i].gender == _User.gender._id.unknown)
                {
                    Set(ref gender, _bb_Code.unknown);
                }

                // message
                Label_Text(ref message_Labels[i], gender + this.messages[i].name + " :" + str_BBCode_End + str_Spacebar + this.messages[i].content);

                // Alpha
                float alpha = 0.0f;
                // Alpha is rebuilt from step and timer because a shifted message now sits on
                // another row's label; a message copied mid fade-in gets the alpha its timer
                // gives.
                if (this.messages[i].step == _step.appear)
                {
                    Set(ref alpha, this.anim_Alpha_Appear.Evaluate(this.messages[i].timer));
                }
                else if (this.messages[i].step == _step.stay)
                {
                    Set(ref alpha, 1.0f);
                }
                else if (this.messages[i].step == _step.disappear)
                {
                    Set(ref alpha, this.anim_Alpha_Disappear.Evaluate(this.messages[i].timer));
                }
                Label_Alpha(ref message_Labels[i], alpha);
            }
            else
            {
                Active(message_Objs[i], false);
            }
        }
    }
    private void Movement()
    {
        // Start value
        PosSetY(message_Objs[0], 0.0f);
        for (int i = 1; i < message_Objs.Length; i++)
        {
            PosSetY(message_Objs[i], position_Y_Offset * (i - 1));
        }

        // Go
        True(ref _movement.active);
        Zero(ref _movement.timer);
    }

    // Update
    public void _Update()
    {
        // Movement
        if (_movement.active)
        {
            // Over time
            if (Term_Timer(ref _movement.timer, _time.disappear))
            {
                // End value
                for (int i = 1; i < message_Objs.Length; i++)
                {
                    if (this.messages[i].active)
                    {
                        PosSetY(message_Objs[i], position_Y_Offset * i);
                    }
                }

                // Clear data
                False(ref _movement.active);
            }
            // Loading
            else
            {
                float anim = _movement.anim.Evaluate(_movement.timer);

                // Y
                for (int i = 1; i < message_Objs.Length; i++)
                {
                    if (this.messages[i].active)
                    {
                        float start = position_Y_Offset * (i - 1);
                        PosSetY(message_Objs[i], start + anim);
                    }
                }
            }
        }


        // Message
        for (int i = 0; i < message_Objs.Length; i++)
        {
            if (this.messages[i].active)
            {
                // appear
                if (this.messages[i].step == _step.appear)
                {
                    // Over time
                    if (Term_Timer_Step(ref this.messages[i].step, ref this.messages[i].timer, _time.appear))
                    {
                        Label_Alpha(ref this.message_Labels[i], 1.0f);
                    }
                    // Loading
                    else
                    {
                        Label_Alpha(ref this.message_Labels[i], this.anim_Alpha_Appear.Evaluate(this.messages[i].timer));
                    }
                }
                // stay
                else if (this.messages[i].step == _step.stay)
                {
                    Term_Timer_Step(ref this.messages[i].step, ref this.messages[i].timer, _time.stay);
                }
                // disappear
                else if (this.messages[i].step == _step.disappear)
                {
                    // Over time
                    if (Term_Timer(ref this.messages[i].timer, _time.disappear))
                    {
                        // Clear data
                        False(ref this.messages[i].active);
                        Active(message_Objs[i], false);
                    }
                    // Loading
                    else
                    {
                        Label_Alpha(ref this.message_Labels[i], this.anim_Alpha_Disappear.Evaluate(this.messages[i].timer));
                    }
                }
            }
        }
    }
    #endregion
}
