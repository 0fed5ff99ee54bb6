/*
 * Drives a table-game screen and the shared reset-button logic. _Start stores the table position,
 * sets the main state, hides the normal gameplay UI and starts voice chat; Close restores the
 * gameplay UI and closes voice. The Button_Reset__ methods work on a caller-owned _Button_Reset,
 * icon pivot and sprite. They move it through six states whose numeric ids Button_Reset__Init
 * assigns once via Order. Callers call the press and standby-to-confirm entry points on input and
 * the three Update methods every frame. Term__Receive and Term__Setup__Start are checks callers
 * use to filter incoming messages and to decide whether setup may start.
 */
using UnityEngine;
using System;

public class UI__Gameplay__Table_Game : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public Manager                  mag                         = null;
    /// <summary>
    /// Voice component started and closed together with this screen.
    /// </summary>
    public UI__Gameplay__Table_Game__Voice voice                = null;
    /// <summary>
    /// Table coordinates given to _Start; Term__Receive and the voice component compare incoming
    /// positions against them.
    /// </summary>
    [NonSerialized]
    public Vector2                  position;

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        // Must run before any Button_Reset__ call, so that the state ids are assigned.
        Button_Reset__Init();
    }

    /// <summary>
    /// Position is stored first, then the main state is set. voice.Start only shows its UI in a
    /// multiplayer world.
    /// </summary>
    public void                     _Start( Vector2 Position, int State )
    {
        Set( ref position, Position );
        mag.main.State__Set( State );
        mag.ui.gameplay.Enable( false );
        voice.Start();
        mag.ui.Color__Menu();
    }

    public void                     Close()
    {
        // Hides the gameplay message, restores the gameplay UI and closes voice; the tap sound
        // plays last.
        mag.ui.message.Disable( _State.gameplay.active, false );
        mag.ui.gameplay.Enable( true );
        voice.Close();
        mag.sound.Tap();
    }

    /// <summary>
    /// Countdown values for a ready phase: a timer starting at 0 and a time of 1.0.
    /// </summary>
    public class __State
    {
        public class Ready
        {
            public float                timer                       = 0;
            public readonly float       time                        = 1.0f;
        }
        public Ready                ready                       = new Ready();
    }
    public __State                  __state                     = new __State();

    /// <summary>
    /// Per-button runtime data owned by the caller: current state id, a timer counting toward time
    /// for the current phase, the base sprite name, the two state colors and the RGB curves used
    /// during a color fade.
    /// </summary>
    public class _Button_Reset
    {
        public int                      state                       = 0;
        public float                    timer                       = 0;
        public float                    time                        = 0;
        /// <summary>
        /// Base name only; the Up or Down suffix is appended each time the sprite is refreshed.
        /// </summary>
        public string                   sprite_Name                 = null;

        public class _Color
        {
            public Color                    standby                     = default( Color );
            public Color                    confirm                     = default( Color );
        }
        public _Color                   _color                      = new _Color();

        public class Animation
        {
            public AnimationCurve           r                           = null;
            public AnimationCurve           g                           = null;
            public AnimationCurve           b                           = null;
        }
        public Animation                animation                   = new Animation();
    }

    /// <summary>
    /// Shared constants: state ids (filled by Button_Reset__Init), phase durations in seconds and
    /// the pressed icon offset.
    /// </summary>
    public class __Button_Reset
    {
        public class _State
        {
            public int      standby_To_Confirm                  = 0;
            public int      confirm_To_Standby                  = 0;

            public class Standby
            {
                public int  idle                                    = 0;
                public int  press                                   = 0;
            }
            public Standby  standby                             = new Standby();

            public class Confirm
            {
                public int  idle                                    = 0;
                public int  press                                   = 0;
            }
            public Confirm  confirm                             = new Confirm();
        }
        public _State                   _state                      = new _State();

        public class _Time
        {
            /// <summary>
            /// How long the pressed look is held before the next state.
            /// </summary>
            public readonly float   press                           = 0.2f;
            /// <summary>
            /// How long the confirm state waits for a second press before fading back to standby.
            /// </summary>
            public readonly float   confirm                         = 2.0f;
            /// <summary>
            /// Length of each color fade; it is also the end time of the RGB curves.
            /// </summary>
            public readonly float   color_Change                    = 0.5f;
        }
        public _Time                    _time                       = new _Time();

        /// <summary>
        /// Icon pivot Y while pressed; idle and fading states put the icon back at 0.
        /// </summary>
        public readonly float           icon_Press_Position         = -1;
    }
    /// <summary>
    /// Sets a button's two colors and base sprite name. It does not change the state or the sprite,
    /// so a Standby_Idle call is still needed to show the button.
    /// </summary>
    public void                     Button_Reset__Init_( ref _Button_Reset Button_Reset_, Color Color_1, Color Color_2, string Sprite_Name )
    {
        Set( ref Button_Reset_._color.standby,                          Color_1 );
        Set( ref Button_Reset_._color.confirm,                          Color_2 );
        Set( ref Button_Reset_.sprite_Name,                             Sprite_Name );
    }

    /// <summary>
    /// Ends a press once the timer reaches _time.press. A press from standby opens the confirm
    /// phase; a press during confirm returns to standby idle.
    /// </summary>
    public void                     Button_Reset__Update__Press( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        if( Button_Reset_.state == __button_Reset._state.standby.press || Button_Reset_.state == __button_Reset._state.confirm.press )
        {
            if( Term_Timer( ref Button_Reset_.timer, Button_Reset_.time ) )
            {
                if( Button_Reset_.state == __button_Reset._state.standby.press )
                {
                    Button_Reset__Confirm_Idle( ref Button_Reset_, Icon__Pivot, ref Sprite );
                }
                else
                {
                    Button_Reset__Standby_Idle( ref Button_Reset_, Icon__Pivot, ref Sprite );
                }
            }
        }
    }

    /// <summary>
    /// If confirm.idle lasts its 2.0 seconds without another press, the button fades back to the
    /// standby color.
    /// </summary>
    public void                     Button_Reset__Update__Confirm( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        // The && keeps Term_Timer from being called in any state other than confirm.idle.
        if( Button_Reset_.state == __button_Reset._state.confirm.idle && Term_Timer( ref Button_Reset_.timer, Button_Reset_.time ) )
        {
            Button_Reset__Confirm_To_Standby( ref Button_Reset_, Icon__Pivot, ref Sprite );
        }
    }

    /// <summary>
    /// Runs a fade. While the timer is below time, each channel is read from its curve at the
    /// current timer; for example, red fading from 1 to 0 over 0.5 s reads 0.5 at timer 0.25. When
    /// the timer expires, the button lands in the idle state of the fade's target.
    /// </summary>
    public void                     Button_Reset__Update__Color_Change( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        if( Button_Reset_.state == __button_Reset._state.standby_To_Confirm || Button_Reset_.state == __button_Reset._state.confirm_To_Standby )
        {
            if( Term_Timer( ref Button_Reset_.timer, Button_Reset_.time ) )
            {
                if( Button_Reset_.state == __button_Reset._state.standby_To_Confirm )
                {
                    Button_Reset__Confirm_Idle( ref Button_Reset_, Icon__Pivot, ref Sprite );
                }
                else
                {
                    Button_Reset__Standby_Idle( ref Button_Reset_, Icon__Pivot, ref Sprite );
                }
            }
            else
            {
                // Alpha is fixed at 1; only RGB is animated.
                Sprite_Color( ref Sprite, new Color( Button_Reset_.animation.r.Evaluate( Button_Reset_.timer ), Button_Reset_.animation.g.Evaluate( Button_Reset_.timer ), Button_Reset_.animation.b.Evaluate( Button_Reset_.timer ), 1 ) );
            }
        }
    }

    /// <summary>
    /// Order receives a counter starting at -1 and each state field in turn, in the order listed.
    /// All six fields start at 0, and the update methods tell states apart only by these values, so
    /// this must run before any button is used.
    /// </summary>
    private void                    Button_Reset__Init()
    {
        int                         O                           = -1;
        Order( ref O,               ref __button_Reset._state.standby.idle );
        Order( ref O,               ref __button_Reset._state.standby.press );
        Order( ref O,               ref __button_Reset._state.confirm.idle );
        Order( ref O,               ref __button_Reset._state.confirm.press );
        Order( ref O,               ref __button_Reset._state.standby_To_Confirm );
        Order( ref O,               ref __button_Reset._state.confirm_To_Standby );
    }

    /// <summary>
    /// Common state change: store State, switch the sprite to the base name plus suffix, apply the
    /// color and set the icon Y (0 unless given).
    /// </summary>
    private void                    Button_Reset__Set( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, string Sprite_Name, Color Color_, float Position_Y = 0 )
    {
        Set( ref Button_Reset_.state,                                   State );
        Sprite_Refresh( ref Sprite,                                     Button_Reset_.sprite_Name + Sprite_Name );
        Sprite_Color( ref Sprite,                                       Color_ );
        PosSetY(                                                        Icon__Pivot,                                    Position_Y );
    }

    /// <summary>
    /// Idle look: Up sprite, icon at Y 0.
    /// </summary>
    private void                    Button_Reset__Standard( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, Color Color_ )
    {
        Button_Reset__Set( ref Button_Reset_, Icon__Pivot, ref Sprite, State, str_Up, Color_ );
    }

    /// <summary>
    /// Pressed look: Down sprite and icon at -1. It also restarts the timer with _time.press so
    /// that Update__Press can end the press.
    /// </summary>
    private void                    Button_Reset__Press( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, Color Color_ )
    {
        Button_Reset__Set( ref Button_Reset_, Icon__Pivot, ref Sprite, State, str_Down, Color_, __button_Reset.icon_Press_Position );
        Zero( ref Button_Reset_.timer );
        Set( ref Button_Reset_.time, __button_Reset._time.press );
    }

    /// <summary>
    /// Standby idle keeps the standby color and does not reset the timer, because no Update method
    /// checks standby.idle.
    /// </summary>
    public void                     Button_Reset__Standby_Idle( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        Button_Reset__Standard( ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.standby.idle, Button_Reset_._color.standby );
    }

    /// <summary>
    /// Entry point for the first tap; the pressed sprite keeps the standby color.
    /// </summary>
    public void                     Button_Reset__Standby_Press( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        Button_Reset__Press( ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.standby.press, Button_Reset_._color.standby );
    }

    /// <summary>
    /// Opens the confirm window with the confirm color and a fresh 2.0 second timer that
    /// Update__Confirm checks.
    /// </summary>
    public void                     Button_Reset__Confirm_Idle( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        Button_Reset__Standard( ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.confirm.idle, Button_Reset_._color.confirm );
        Zero( ref Button_Reset_.timer );
        Set( ref Button_Reset_.time, __button_Reset._time.confirm );
    }

    /// <summary>
    /// Second tap inside the confirm window; after the press time, Update__Press returns the button
    /// to standby idle.
    /// </summary>
    public void                     Button_Reset__Confirm_Press( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        Button_Reset__Press( ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.confirm.press, Button_Reset_._color.confirm );
    }

    /// <summary>
    /// Fades from the current sprite color to the confirm color; Update__Color_Change then lands in
    /// confirm.idle.
    /// </summary>
    public void                     Button_Reset__Standby_To_Confirm( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        Button_Reset__Color_Change( ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.standby_To_Confirm, Button_Reset_._color.confirm );
    }

    /// <summary>
    /// Only reached from Update__Confirm when the confirm window expires.
    /// </summary>
    private void                    Button_Reset__Confirm_To_Standby( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite )
    {
        Button_Reset__Color_Change( ref Button_Reset_, Icon__Pivot, ref Sprite, __button_Reset._state.confirm_To_Standby, Button_Reset_._color.standby );
    }

    /// <summary>
    /// The curves start from Sprite.color as it is now, so a fade started during another fade
    /// begins from the partly faded color. The color itself is only changed by the per-frame
    /// evaluation in Update__Color_Change.
    /// </summary>
    private void                    Button_Reset__Color_Change( ref _Button_Reset Button_Reset_, GameObject Icon__Pivot, ref UISprite Sprite, int State, Color Color_ )
    {
        Set( ref Button_Reset_.state,                                   State );
        Sprite_Refresh( ref Sprite,                                     Button_Reset_.sprite_Name + str_Up );
        PosSetY( Icon__Pivot,                                           0 );
        Zero( ref Button_Reset_.timer );
        Set( ref Button_Reset_.time,                                    __button_Reset._time.color_Change );
        // AnimationCurve.Linear maps time 0 to the start channel and the fade time just stored
        // (0.5) to the target channel, so time must be set before these lines.
        Button_Reset_.animation.r                                       = AnimationCurve.Linear( 0, Sprite.color.r, Button_Reset_.time, Color_.r );
        Button_Reset_.animation.g                                       = AnimationCurve.Linear( 0, Sprite.color.g, Button_Reset_.time, Color_.g );
        Button_Reset_.animation.b                                       = AnimationCurve.Linear( 0, Sprite.color.b, Button_Reset_.time, Color_.b );
    }

    /// <summary>
    /// True only when the main state matches State and the stored table position equals Position
    /// under Vector2 ==. The voice component compares truncated integers instead.
    /// </summary>
    public bool                     Term__Receive( int State, Vector2 Position )
    {
        if( mag.main.Term__State( State ) && position == Position )
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// True in single mode or when there is no guest; false only when not in single mode and a
    /// guest is present.
    /// </summary>
    public bool                     Term__Setup__Start() //게임 시작 시 1.
    {
        if( mag.multi.Term_Single_Mode() )
        {
            return true;
        }
        else if( !mag.guest.Term_Have_Guest() )
        {
            return true;
        }
        else
        {
            return false;
        }
    }

//***************************************************************************************************************************
//구타입
//***************************************************************************************************************************
    public __Button_Reset           __button_Reset              = new __Button_Reset();
}
