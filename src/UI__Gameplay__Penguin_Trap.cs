/*
 * Runs one player's copy of the penguin trap table game. It builds the prefab, keeps its own model
 * of every ice cube, the wheel and a play or end state, and redraws the prefab from that model.
 * Local input changes the model and then sends the same change through mag.multi.passage. The
 * Receive__ methods apply incoming changes through the same private setters once
 * table_Game.Term__Receive accepts them, so both paths redraw alike. _Start must come first,
 * because it creates cls and ice_Cubes, and each frame's touch calls sit between
 * Ice_Cube__Input__Update__Start and Ice_Cube__Input__Update__End.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Penguin trap table game. A penguin stands on the middle of a platform of ice cubes; players
/// knock cubes with taps (each tap takes some of a cube's strength, a cube at none drops) and spin
/// the wheel to see how many knocks to make. When the cube under the penguin drops, the penguin
/// falls and the game ends; the two-step reset button lays a new platform. Every change is sent to
/// the others at the same table through multi.passage.
/// </summary>
public class UI__Gameplay__Penguin_Trap : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public Manager                  mag                         = null;
    public UI__Gameplay__Table_Game table_Game                  = null;

    public GameObject               prefab                      = null;
    /// <summary>
    /// The instance made from prefab; cls is its component, and _Destroy removes both only when
    /// this is set.
    /// </summary>
    private GameObject              obj                         = null;
    [NonSerialized]
    public UI__Gameplay__Penguin_Trap__Prefab cls               = null;

    /// <summary>
    /// hp runs from 1 to 0; angle is the cube's tilt from its knocks. pressed holds while a touch
    /// stays on the cube, keep marks it held this frame, effect_Timer counts down its shake.
    /// </summary>
    public class _Ice_Cube
    {
        /// <summary>
        /// Starts at 1 on a new platform; a knock that would take it to 0 or below drops the cube,
        /// and Ice_Cube__Drop stores exactly 0.
        /// </summary>
        public float                    hp                          = 1;
        public float                    angle                       = 0;
        /// <summary>
        /// Once true, Input__Ice_Cube__Began ignores the cube; only Ice_Cube__Set, laying a
        /// platform from text, clears it again.
        /// </summary>
        public bool                     dropped                     = false;
        public bool                     pressed                     = false;
        /// <summary>
        /// Cleared for every cube at the start of each frame's touches and set again by Began or
        /// Stationary; End releases any pressed cube left without it.
        /// </summary>
        public bool                     keep                        = false;
        public float                    effect_Timer                = 0;
    }
    [NonSerialized]
    public _Ice_Cube[]              ice_Cubes                   = null;

    /// <summary>
    /// play while the penguin stands, end after it fell. The ids are sent to other players.
    /// </summary>
    [NonSerialized]
    public int                      state                       = 0;
    /// <summary>
    /// Both ids hold 0 until Init gives them their values.
    /// </summary>
    public class __State
    {
        public int                      play                        = 0;
        public int                      end                         = 0;
    }
    public __State                  __state                     = new __State();

    /// <summary>
    /// The wheel turns for time seconds from speed (degrees a second) down to rest.
    /// </summary>
    public class _Wheel
    {
        /// <summary>
        /// True from Wheel__Rotate until the spin's timer runs out, or until a received angle stops
        /// it; Input__Wheel refuses a new spin meanwhile.
        /// </summary>
        public bool                     active                      = false;
        public float                    angle                       = 0;
        public float                    speed                       = 0;
        public float                    timer                       = 0;
        public float                    time                        = 0;
    }
    public _Wheel                   _wheel                      = new _Wheel();

    /// <summary>
    /// The two-step reset button's state, driven only through table_Game's Button_Reset methods
    /// with the colours and sprite from _reset.
    /// </summary>
    public UI__Gameplay__Table_Game._Button_Reset _button_Reset = new UI__Gameplay__Table_Game._Button_Reset();

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        // One counter, starting at -1, is passed to Order for play and then end; these ids travel
        // in Ready__Send, so every player must assign them in this same order.
        int                         O                           = -1;
        Order( ref O,               ref __state.play );
        Order( ref O,               ref __state.end );
    }

    public void                     _Start( Vector2 Position )
    {
        table_Game._Start( Position, _State.gameplay.penguin_Trap );
        // Must come before the steps below, which read cls and ice_Cubes.
        Instantiate();

        // The reset button is given its standby and confirm colours and sprite, then shown in its
        // standby look.
        table_Game.Button_Reset__Init_( ref _button_Reset, _reset.standby, _reset.confirm, _reset.sprite_Name );
        table_Game.Button_Reset__Standby_Idle( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );

        False( ref _wheel.active );
        // Ice_Cube__New needs ice_Cubes from Instantiate to know the count; Ice_Cube__Set lays
        // that platform and puts the penguin back in play.
        Ice_Cube__Set( Ice_Cube__New() );

        // When Term__Setup__Start returns false, the players at Position are asked for their
        // running game, and Receive__Ready__Send later overwrites the platform just laid.
        if( !table_Game.Term__Setup__Start() )
        {
            mag.multi.passage.Penguin_Trap__Ready__Request( Position );
        }
        mag.sound.Tap();
    }

    private void                    Instantiate()
    {
        // The model array is sized from the prefab's cube list, so index Id names the same cube in
        // the model, in the prefab and in every message.
        if( Term__ObjInstantiate( ref obj, prefab, mag.ui.gameplay.root, "Penguin_Trap" ) )
        {
            cls                                                 = obj.GetComponent<UI__Gameplay__Penguin_Trap__Prefab>();
            cls.Init();

            ice_Cubes                                           = new _Ice_Cube[cls.ice_Cubes.Length];
            for( int I = 0; I < ice_Cubes.Length; I++ )
            {
                ice_Cubes[I]                                    = new _Ice_Cube();
            }
        }
    }

    private void                    _Destroy()
    {
        if( obj != null )
        {
            Destroy( cls );
            Destroy( obj );
        }
    }

    public void                     Close()
    {
        _Destroy();
        table_Game.Close();
    }

    /// <summary>
    /// Call every frame while the state is gameplay.penguin_Trap.
    /// </summary>
    public void                     _Update()
    {
        // Does nothing before _Start has made the prefab.
        if( cls == null )
        {
            return;
        }

        // The reset button is stepped every frame through press, confirm and colour change, in
        // this order.
        table_Game.Button_Reset__Update__Press( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );
        table_Game.Button_Reset__Update__Confirm( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );
        table_Game.Button_Reset__Update__Color_Change( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );

        Wheel__Update();
        // Relies on the cls check above, since ice_Cubes is made together with cls.
        Ice_Cube__Effect__Update();
    }

    // ------------------------------------------------------------------ Input

    /// <summary>
    /// First press arms the button; a second press within its confirm time lays a new platform.
    /// </summary>
    public void                     Input__Button_Reset()
    {
        // In the confirm-side states the press counts as the second one: a new platform is made
        // here, laid, and its text sent, so every player lays the same random tilts.
        if( _button_Reset.state == table_Game.__button_Reset._state.confirm.idle || _button_Reset.state == table_Game.__button_Reset._state.standby_To_Confirm )
        {
            table_Game.Button_Reset__Confirm_Press( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );

            string                      Data                        = Ice_Cube__New();
            Ice_Cube__Set( Data );
            mag.multi.passage.Penguin_Trap__State__Start( table_Game.position, Data );
        }
        else if( _button_Reset.state == table_Game.__button_Reset._state.standby.idle || _button_Reset.state == table_Game.__button_Reset._state.confirm_To_Standby )
        {
            // In the standby-side states the press arms the button; in any other state only the
            // tap sound plays.
            table_Game.Button_Reset__Standby_Press( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );
        }
        mag.sound.Tap();
    }

    public void                     Input__Wheel()
    {
        if( !_wheel.active )
        {
            // Time and speed are drawn once here and sent, so every player runs the same spin; for
            // example time 2 and speed 720 start the wheel at 720 degrees a second.
            float                       Time_                       = UnityEngine.Random.Range( __wheel.time.min, __wheel.time.max );
            float                       Speed                       = UnityEngine.Random.Range( __wheel.speed.min, __wheel.speed.max );
            Wheel__Rotate( Time_, Speed );
            mag.multi.passage.Penguin_Trap__Wheel__Rotate( table_Game.position, Time_, Speed );
            mag.sound.Tap();
        }
    }

    /// <summary>
    /// A knock: the cube shakes, loses strength and drops at none.
    /// </summary>
    public void                     Input__Ice_Cube__Began( int Id )
    {
        // Knocks are ignored once the penguin has fallen or when the cube has already dropped.
        if( state == __state.play && !ice_Cubes[Id].dropped )
        {
            True( ref ice_Cubes[Id].pressed );
            True( ref ice_Cubes[Id].keep );

            // The shake is shown and sent before the outcome of the knock.
            Ice_Cube__Effect( Id );
            mag.multi.passage.Penguin_Trap__Ice_Cube__Input_Effect( table_Game.position, Id );

            // Each knock takes 0.2 to 0.5, so a whole cube survives its first knock; for example
            // knocks of 0.3, 0.4 and 0.35 leave 0.7, then 0.3, then -0.05, which drops it.
            float                       Hp                          = ice_Cubes[Id].hp - UnityEngine.Random.Range( _ice_Cube.hit.min, _ice_Cube.hit.max );
            float                       Angle                       = ice_Cubes[Id].angle + UnityEngine.Random.Range( MyExtension.Opposite( _ice_Cube.hit_Angle ), _ice_Cube.hit_Angle );
            // Only a drop can bring the penguin down, so Penguin__Check runs only on this branch
            // and only on the knocking player's side, which then sends the end.
            if( Hp <= 0 )
            {
                Ice_Cube__Drop( Id, Angle );
                mag.multi.passage.Penguin_Trap__Ice_Cube__Drop( table_Game.position, Id, Angle );
                Penguin__Check();
            }
            else
            {
                // Hp and angle go out as final values, so receivers apply them without drawing
                // their own random numbers.
                Ice_Cube__Hit( Id, Hp, Angle );
                mag.multi.passage.Penguin_Trap__Ice_Cube__Hit( table_Game.position, Id, Hp, Angle );
            }
        }
    }

    /// <summary>
    /// A touch still on the cube keeps it pressed down.
    /// </summary>
    public void                     Input__Ice_Cube__Stationary( int Id )
    {
        // Only a cube this touch pressed with Began stays held; a touch that slides onto another
        // cube does not press it.
        if( ice_Cubes[Id].pressed )
        {
            True( ref ice_Cubes[Id].keep );
        }
    }

    /// <summary>
    /// Before the touches of a frame: nothing is held yet.
    /// </summary>
    public void                     Ice_Cube__Input__Update__Start()
    {
        // Touch handling can arrive before _Start has made the array.
        if( ice_Cubes == null ) return;
        for( int I = 0; I < ice_Cubes.Length; I++ )
        {
            False( ref ice_Cubes[I].keep );
        }
    }

    /// <summary>
    /// After the touches of a frame: a cube no touch held comes back up.
    /// </summary>
    public void                     Ice_Cube__Input__Update__End()
    {
        if( ice_Cubes == null ) return;
        for( int I = 0; I < ice_Cubes.Length; I++ )
        {
            // A cube pressed but not held this frame rises again; a dropped cube was already
            // unpressed by Ice_Cube__Drop.
            if( ice_Cubes[I].pressed && !ice_Cubes[I].keep )
            {
                False( ref ice_Cubes[I].pressed );
                Ice_Cube__Refresh( I );
            }
        }
    }

    // ------------------------------------------------------------------ Ice cubes

    /// <summary>
    /// A new platform: every cube whole, each with a small random tilt.
    /// </summary>
    private string                  Ice_Cube__New()
    {
        // Each cube becomes hp, angle and Bool__To__String(dropped) joined by partition.value, and
        // the cubes are joined by partition.cube in index order.
        List<string>                Cubes                       = new List<string>();
        for( int I = 0; I < ice_Cubes.Length; I++ )
        {
            float                       Angle                       = UnityEngine.Random.Range( MyExtension.Opposite( _ice_Cube.start_Angle ), _ice_Cube.start_Angle );
            Cubes.Add( Ice_Cube__Data( 1, Angle, false ) );
        }
        return String_Merge( Cubes, _ice_Cube.partition.cube );
    }

    private string                  Ice_Cube__Data( float Hp, float Angle, bool Dropped )
    {
        return Hp.ToString() + _ice_Cube.partition.value + Angle.ToString() + _ice_Cube.partition.value + Bool__To__String( Dropped );
    }

    /// <summary>
    /// Snapshot of the current model in the same text form as Ice_Cube__New, sent in reply to a
    /// ready request.
    /// </summary>
    private string                  Ice_Cube__Data()
    {
        List<string>                Cubes                       = new List<string>();
        for( int I = 0; I < ice_Cubes.Length; I++ )
        {
            Cubes.Add( Ice_Cube__Data( ice_Cubes[I].hp, ice_Cubes[I].angle, ice_Cubes[I].dropped ) );
        }
        return String_Merge( Cubes, _ice_Cube.partition.cube );
    }

    /// <summary>
    /// Lays the platform from Data; the penguin stands again.
    /// </summary>
    private void                    Ice_Cube__Set( string Data )
    {
        // Splits on the first character of each partition; the loop stops at the shorter of the
        // model and the text, so cubes past the end of a short text keep their old values.
        string[]                    Cubes                       = String_Resolve( Data, _ice_Cube.partition.cube[0] );
        for( int I = 0; I < ice_Cubes.Length && I < Cubes.Length; I++ )
        {
            string[]                    Values                      = String_Resolve( Cubes[I], _ice_Cube.partition.value[0] );
            Set( ref ice_Cubes[I].hp,       String__To__Float( Values[0] ) );
            Set( ref ice_Cubes[I].angle,    String__To__Float( Values[1] ) );
            Set( ref ice_Cubes[I].dropped,  String__To__Bool( Values[2] ) );
            // Clearing pressed and the shake lets a cube held under a finger rise with the new
            // platform.
            False( ref ice_Cubes[I].pressed );
            Zero( ref ice_Cubes[I].effect_Timer );
            Ice_Cube__Refresh( I );
        }
        // Always puts the game back in play, whatever the text says about the middle cube;
        // Receive__Ready__Send sets the sender's state afterwards.
        Penguin__Set( __state.play );
    }

    /// <summary>
    /// Shared by the local knock and Receive__Ice_Cube__Hit, so both sides redraw from the same
    /// absolute values.
    /// </summary>
    private void                    Ice_Cube__Hit( int Id, float Hp, float Angle )
    {
        Set( ref ice_Cubes[Id].hp,      Hp );
        Set( ref ice_Cubes[Id].angle,   Angle );
        Ice_Cube__Refresh( Id );
        mag.sound.Tap();
    }

    /// <summary>
    /// Unpressing here keeps Ice_Cube__Input__Update__End from redrawing the hidden cube.
    /// </summary>
    private void                    Ice_Cube__Drop( int Id, float Angle )
    {
        Zero( ref ice_Cubes[Id].hp );
        Set( ref ice_Cubes[Id].angle,   Angle );
        True( ref ice_Cubes[Id].dropped );
        False( ref ice_Cubes[Id].pressed );
        Ice_Cube__Refresh( Id );
        mag.sound.Tile__Remove();
    }

    private void                    Ice_Cube__Effect( int Id )
    {
        // Starts the shake, which Ice_Cube__Effect__Update counts down from effect_Time.
        Set( ref ice_Cubes[Id].effect_Timer, _ice_Cube.effect_Time );
        Ice_Cube__Refresh( Id );
    }

    private void                    Ice_Cube__Effect__Update()
    {
        for( int I = 0; I < ice_Cubes.Length; I++ )
        {
            if( ice_Cubes[I].effect_Timer > 0 )
            {
                ice_Cubes[I].effect_Timer                       -= Time.deltaTime;
                // At or below zero the timer is set to exactly 0 and the cube redrawn, so it rises
                // unless a finger still presses it.
                if( ice_Cubes[I].effect_Timer <= 0 )
                {
                    Zero( ref ice_Cubes[I].effect_Timer );
                    Ice_Cube__Refresh( I );
                }
            }
        }
    }

    /// <summary>
    /// A dropped cube is hidden; a pressed or shaking one sinks; the tilt shows its knocks and the
    /// sprite fades with its strength.
    /// </summary>
    private void                    Ice_Cube__Refresh( int Id )
    {
        UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab Cube      = cls.ice_Cubes[Id];
        Active( Cube.root,          !ice_Cubes[Id].dropped );

        // Sinks to press_Position while either a touch holds the cube or its shake is running.
        if( ice_Cubes[Id].pressed || ice_Cubes[Id].effect_Timer > 0 )
        {
            PosSetY( Cube.pivot,        _ice_Cube.press_Position );
        }
        else
        {
            PosSetY( Cube.pivot,        0 );
        }
        AngleSet( Cube.pivot,           ice_Cubes[Id].angle );
        // Alpha runs from alpha_Min at hp 0 to 1 at hp 1; for example hp 0.5 gives 0.4 + 0.6 * 0.5
        // = 0.7.
        Sprite_Alpha( ref Cube.sprite,  _ice_Cube.alpha_Min + ( ( 1 - _ice_Cube.alpha_Min ) * ice_Cubes[Id].hp ) );
    }

    // ------------------------------------------------------------------ Penguin

    /// <summary>
    /// The penguin stands on the middle cube; when it has dropped, the penguin falls.
    /// </summary>
    private void                    Penguin__Check()
    {
        int                         Id                          = Penguin__Cube();
        // Only the move from play to end happens here, so the end is sent once however many cubes
        // drop afterwards.
        if( state == __state.play && ice_Cubes[Id].dropped )
        {
            Penguin__Set( __state.end );
            mag.multi.passage.Penguin_Trap__State__End( table_Game.position );
        }
    }

    /// <summary>
    /// The rows are laid symmetrically (the prefab's 2,3,4,3,4,5,4,3,4,3,2), so the middle cube of
    /// the 5-cube row is the middle index: 18 of 37.
    /// </summary>
    private int                     Penguin__Cube()
    {
        // Integer division; with an even count this would give the lower of the two middle
        // indexes.
        return ( ice_Cubes.Length - 1 ) / 2;
    }

    private void                    Penguin__Set( int State )
    {
        Set( ref state,             State );
        if( state == __state.end )
        {
            // The fallen penguin sinks to fall_Position, turns to fall_Angle and loses its shadow;
            // the play branch puts all three back.
            PosSetY( cls.penguin__Pivot,            _penguin.fall_Position );
            AngleSet( cls.penguin__Main__Angle,     _penguin.fall_Angle );
            Active( cls.penguin__Shadow__Root,      false );
            mag.sound.Heavy();
        }
        else
        {
            PosSetY( cls.penguin__Pivot,            0 );
            AngleZero( cls.penguin__Main__Angle );
            Active( cls.penguin__Shadow__Root,      true );
        }
    }

    // ------------------------------------------------------------------ Wheel

    private void                    Wheel__Rotate( float Time_, float Speed )
    {
        // The timer restarts, so a new spin, local or received, replaces any spin still running.
        True( ref _wheel.active );
        Zero( ref _wheel.timer );
        Set( ref _wheel.time,       Time_ );
        Set( ref _wheel.speed,      Speed );
    }

    /// <summary>
    /// The speed falls off evenly to rest at time; the one who spun sends the angle it stopped at,
    /// so every wheel ends the same.
    /// </summary>
    private void                    Wheel__Update()
    {
        if( _wheel.active )
        {
            // Rate goes from 1 at the start to 0 at time; for example half way through, speed 720
            // turns the wheel at a rate of 360, scaled by TiMe.
            float                       Rate                        = 1 - ( _wheel.timer / _wheel.time );
            // Once the timer passes time the rate stays at 0 instead of turning the wheel
            // backwards.
            if( Rate < 0 ) Rate = 0;
            Wheel__Angle__Set( _wheel.angle + ( _wheel.speed * Rate ).TiMe() );

            // Every player whose wheel finishes here sends its angle; Receive__Wheel__Angle stops
            // the wheel and overwrites the angle with the one received.
            if( Term_Timer( ref _wheel.timer, _wheel.time, false ) )
            {
                False( ref _wheel.active );
                mag.multi.passage.Penguin_Trap__Wheel__Angle( table_Game.position, _wheel.angle );
            }
        }
    }

    private void                    Wheel__Angle__Set( float Angle )
    {
        float                       A                           = Angle;
        // The stored angle is wrapped by Value_Loop with 360 before it is kept, and each hand is
        // turned to the Opposite of it.
        Value_Loop( ref A,          360 );
        Set( ref _wheel.angle,      A );
        for( int I = 0; I < cls.wheel__Hand__Pivots.Length; I++ )
        {
            AngleSet( cls.wheel__Hand__Pivots[I], MyExtension.Opposite( _wheel.angle ) );
        }
    }

    // ------------------------------------------------------------------ Receive

    public void                     Receive__Ready__Request( string Sender, Vector2 Position )
    {
        // Replies only to Sender, with the state id, the cube text and the wheel angle.
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            mag.multi.passage.Penguin_Trap__Ready__Send( Sender, state, Ice_Cube__Data(), _wheel.angle );
        }
    }

    public void                     Receive__Ready__Send( int State, string Ice_Cube_Data, float Wheel_Angle )
    {
        // Carries no position, so it is taken whenever this player is in the penguin trap with a
        // prefab made.
        if( mag.main.Term__State( _State.gameplay.penguin_Trap ) && cls != null )
        {
            // Order matters: Ice_Cube__Set forces play, and Penguin__Set then applies the sender's
            // state.
            Ice_Cube__Set( Ice_Cube_Data );
            Penguin__Set( State );
            // The wheel is stopped and set to the sender's resting angle rather than spun.
            False( ref _wheel.active );
            Wheel__Angle__Set( Wheel_Angle );
        }
    }

    public void                     Receive__State__Start( Vector2 Position, string Ice_Cube_Data )
    {
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            Ice_Cube__Set( Ice_Cube_Data );
        }
    }

    public void                     Receive__State__End( Vector2 Position )
    {
        // Only a game still in play falls, so the fall and its sound are not repeated when this
        // player already saw the drop.
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) && state == __state.play )
        {
            Penguin__Set( __state.end );
        }
    }

    public void                     Receive__Ice_Cube__Input_Effect( Vector2 Position, int Id )
    {
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            Ice_Cube__Effect( Id );
        }
    }

    public void                     Receive__Ice_Cube__Hit( Vector2 Position, int Id, float Hp, float Angle )
    {
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            Ice_Cube__Hit( Id, Hp, Angle );
        }
    }

    public void                     Receive__Ice_Cube__Drop( Vector2 Position, int Id, float Angle )
    {
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            Ice_Cube__Drop( Id, Angle );
        }
    }

    public void                     Receive__Wheel__Rotate( Vector2 Position, float Time_, float Speed )
    {
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            Wheel__Rotate( Time_, Speed );
        }
    }

    public void                     Receive__Wheel__Angle( Vector2 Position, float Angle )
    {
        if( table_Game.Term__Receive( _State.gameplay.penguin_Trap, Position ) )
        {
            // Stopping the wheel first keeps Wheel__Update from going on turning past the angle
            // received.
            False( ref _wheel.active );
            Wheel__Angle__Set( Angle );
        }
    }

//***************************************************************************************************************************
//구타입
//***************************************************************************************************************************
    public class __Ice_Cube
    {
        public class Hit
        {
            /// <summary>
            /// Strength a knock takes, drawn between min and max; hp runs from 1 to 0.
            /// </summary>
            public readonly float       min                     = 0.2f;
            public readonly float       max                     = 0.5f;
        }
        public Hit                      hit                     = new Hit();
        /// <summary>
        /// Largest tilt a knock adds, and the largest a new cube starts with, in degrees.
        /// </summary>
        public readonly float           hit_Angle               = 6;
        public readonly float           start_Angle             = 2;
        /// <summary>
        /// How far a pressed or shaking cube's pivot sinks along Y.
        /// </summary>
        public readonly float           press_Position          = -2;
        /// <summary>
        /// Seconds, counted down with Time.deltaTime.
        /// </summary>
        public readonly float           effect_Time             = 0.15f;
        /// <summary>
        /// Alpha of a cube at hp 0; Ice_Cube__Refresh raises it in proportion to hp.
        /// </summary>
        public readonly float           alpha_Min               = 0.4f;

        /// <summary>
        /// The platform's text: cubes apart by cube, a cube's hp, angle and dropped by value. Neither
        /// is the packet's own partition.
        /// </summary>
        public class Partition
        {
            /// <summary>
            /// Only the first character of each is used to split, and the two must differ for
            /// Ice_Cube__Set to tell cubes from values.
            /// </summary>
            public readonly string      cube                    = "/";
            public readonly string      value                   = ",";
        }
        public Partition                partition               = new Partition();
    }
    public class __Wheel
    {
        public class Range
        {
            public float                min;
            public float                max;
            public Range( float Min, float Max ) { min = Min; max = Max; }
        }
        /// <summary>
        /// Seconds a spin lasts, drawn between min and max.
        /// </summary>
        public Range                    time                    = new Range( 1.5f, 3.0f );
        /// <summary>
        /// Starting speed of a spin in degrees a second, drawn between min and max.
        /// </summary>
        public Range                    speed                   = new Range( 540, 1080 );
    }
    public class __Penguin
    {
        /// <summary>
        /// Y of the penguin's pivot once it has fallen, against 0 while it stands.
        /// </summary>
        public readonly float           fall_Position           = -40;
        public readonly float           fall_Angle              = 90;
    }
    public class __Reset
    {
        public Color                    standby                 = _Palette._blue.a._2;
        public Color                    confirm                 = _Palette._red._2;
        public readonly string          sprite_Name             = "UI_Gameplay_Table_Game_Reset";
    }

    public __Ice_Cube               _ice_Cube                   = new __Ice_Cube();
    public __Wheel                  __wheel                     = new __Wheel();
    public __Penguin                _penguin                    = new __Penguin();
    public __Reset                  _reset                      = new __Reset();
}
