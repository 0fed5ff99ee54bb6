/*
 * Runs one crocodile dentist table for this player and keeps it matched with the others at the
 * same table position. The game's whole state is the open or close value in state plus one pressed
 * flag per tooth, and every change goes through Open, Tooth__Press or Bite, which redraw the
 * screen. Local presses decide the bite themselves and then tell the others through
 * mag.multi.passage; the Receive methods replay those same steps. Init must run before _Start or
 * any message, because it numbers the states and allocates tooths.
 */
using UnityEngine;
using System;

/// <summary>
/// Crocodile dentist table game. Players press the crocodile's teeth one by one; one of the teeth
/// still up bites, which shuts the mouth. Tapping the shut crocodile opens it again with every
/// tooth up. Each press has a one-in-(teeth still up) chance to bite, which is the same as one
/// hidden tooth, and needs no secret shared between players: the presser decides and tells the
/// others through multi.passage.
/// </summary>
public class UI__Gameplay__Crocodile_Dentist : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public Manager                  mag                         = null;
    /// <summary>
    /// Every Receive method except the ready reply acts only when table_Game.Term__Receive accepts
    /// this game's state and the sender's Position.
    /// </summary>
    public UI__Gameplay__Table_Game table_Game                  = null;

    public GameObject               prefab                      = null;
    private GameObject              obj                         = null;
    [NonSerialized]
    public UI__Gameplay__Crocodile_Dentist__Prefab cls          = null;

    public class _Tooth
    {
        public bool                     pressed                     = false;
    }
    /// <summary>
    /// One entry per tooth; cls.crocodile__Tooth__Roots holds as many.
    /// </summary>
    [NonSerialized]
    public _Tooth[]                 tooths                      = null;

    /// <summary>
    /// open while the game is played, close after a bite. The ids are sent to other players.
    /// </summary>
    [NonSerialized]
    public int                      state                       = 0;
    public class __State
    {
        public int                      open                        = 0;
        public int                      close                       = 0;
    }
    public __State                  __state                     = new __State();

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        // The open and close ids are numbered in this order, so they differ; before Init both are
        // 0, so open and close cannot be told apart.
        int                         O                           = -1;
        Order( ref O,               ref __state.open );
        Order( ref O,               ref __state.close );

        // The array is sized by _tooth.number (12), not by the prefab; Refresh stops at whichever
        // of tooths and cls.crocodile__Tooth__Pivots is shorter.
        tooths                                                  = new _Tooth[_tooth.number];
        for( int I = 0; I < tooths.Length; I++ )
        {
            tooths[I]                                           = new _Tooth();
        }
    }

    /// <summary>
    /// Opens the table at Position. Alone it starts a fresh game; with guests it also asks the
    /// others for the game they already play there.
    /// </summary>
    public void                     _Start( Vector2 Position )
    {
        // Open sets the state and raises every tooth; because Instantiate has already set cls, its
        // Refresh draws at once.
        table_Game._Start( Position, _State.gameplay.crocodile_Dentist );
        Instantiate();
        Open();

        // The reply arrives in Receive__Ready__Send__Open and overwrites this fresh game with the
        // teeth the others already pressed.
        if( !table_Game.Term__Setup__Start() )
        {
            mag.multi.passage.Crocodile_Dentist__Ready__Request( Position );
        }
        mag.sound.Tap();
    }

    private void                    Instantiate()
    {
        if( Term__ObjInstantiate( ref obj, prefab, mag.ui.gameplay.root, "Crocodile_Dentist" ) )
        {
            cls                                                 = obj.GetComponent<UI__Gameplay__Crocodile_Dentist__Prefab>();
            cls.Init();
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

    // ------------------------------------------------------------------ Input

    public void                     Input__Tooth( int Id )
    {
        // A press is ignored while the mouth is shut, on a tooth already down, or for an Id past
        // the array.
        if( state == __state.open && Id < tooths.Length && !tooths[Id].pressed )
        {
            // Zero out of (teeth still up) bites.
            if( UnityEngine.Random.Range( 0, Tooth__Up__Number() ) == 0 )
            {
                // Random.Range with ints excludes its upper bound: with 4 teeth up it returns 0 to
                // 3, so 1 in 4 bites; with one tooth up Range(0, 1) is always 0, so the last tooth
                // always bites.
                Tooth__Press( Id );
                Bite();
                // The tooth and the bite go in one message, so receivers press and bite together
                // in Receive__To_Close.
                mag.multi.passage.Crocodile_Dentist__To_Close( table_Game.position, Id );
            }
            else
            {
                Tooth__Press( Id );
                // The others only press this tooth; the bite was already decided here.
                mag.multi.passage.Crocodile_Dentist__Tooth__Press( table_Game.position, Id );
            }
        }
    }

    /// <summary>
    /// The shut crocodile opens again with all its teeth up, here and for the others.
    /// </summary>
    public void                     Input__Crocodile()
    {
        if( state == __state.close )
        {
            // Open runs before the send, so the message carries __state.open.
            Open();
            mag.multi.passage.Crocodile_Dentist__State( table_Game.position, state );
            mag.sound.Tap();
        }
    }

    // ------------------------------------------------------------------ Game

    private int                     Tooth__Up__Number()
    {
        // Input__Tooth calls this only after checking that the chosen tooth is up, so the count is
        // at least 1 there and Random.Range never gets an empty range.
        int                         N                           = 0;
        for( int I = 0; I < tooths.Length; I++ )
        {
            if( !tooths[I].pressed ) N++;
        }
        return N;
    }

    private void                    Open()
    {
        Set( ref state,             __state.open );
        for( int I = 0; I < tooths.Length; I++ )
        {
            False( ref tooths[I].pressed );
        }
        Refresh();
    }

    private void                    Tooth__Press( int Id )
    {
        // Received ids pass through here too, so an out-of-range id is dropped instead of indexing
        // past the array.
        if( Id >= 0 && Id < tooths.Length )
        {
            True( ref tooths[Id].pressed );
            Refresh();
            // Every press taps; a bite also plays the heavy sound.
            mag.sound.Tap();
        }
    }

    private void                    Bite()
    {
        Set( ref state,             __state.close );
        Refresh();
        mag.sound.Heavy();
    }

    private void                    Refresh()
    {
        // State can change while no screen exists, such as for a message received without a
        // prefab; the values still change but nothing is drawn.
        if( cls == null )
        {
            return;
        }

        for( int I = 0; I < tooths.Length && I < cls.crocodile__Tooth__Pivots.Length; I++ )
        {
            if( tooths[I].pressed )
            {
                PosSetY( cls.crocodile__Tooth__Pivots[I],       _tooth.press_Position );
            }
            else
            {
                PosSetY( cls.crocodile__Tooth__Pivots[I],       0 );
            }
        }

        if( state == __state.close )
        {
            AngleSet( cls.crocodile__Head__Pivot,               _head.close_Angle );
            // The head sprite name is the base name plus the _Close or _Open suffix.
            Sprite_Refresh( ref cls.crocodile__Head__Sprite,    _head.sprite_Name + _head.close );
        }
        else
        {
            AngleZero( cls.crocodile__Head__Pivot );
            Sprite_Refresh( ref cls.crocodile__Head__Sprite,    _head.sprite_Name + _head.open );
        }
    }

    // ------------------------------------------------------------------ Receive

    /// <summary>
    /// Someone opened the same table: an open game is sent to them alone.
    /// </summary>
    public void                     Receive__Ready__Request( string Sender, Vector2 Position )
    {
        // Only an open game is shared; if this table is shut, nothing is sent and the requester
        // keeps the fresh game from its own _Start.
        if( table_Game.Term__Receive( _State.gameplay.crocodile_Dentist, Position ) && state == __state.open )
        {
            bool[]                      Presseds                    = new bool[tooths.Length];
            for( int I = 0; I < tooths.Length; I++ )
            {
                Set( ref Presseds[I],   tooths[I].pressed );
            }
            // Only the pressed flags are sent, to Sender alone; the receiver sets open itself.
            mag.multi.passage.Crocodile_Dentist__Ready__Send__Open( Sender, Presseds );
        }
    }

    public void                     Receive__Ready__Send__Open( bool[] Tooth_Presseds )
    {
        // This reply is checked against the screen state only, not the table position.
        if( mag.main.Term__State( _State.gameplay.crocodile_Dentist ) )
        {
            Set( ref state,             __state.open );
            // Copies up to the shorter of the two arrays, so extra or missing entries from the
            // sender are ignored.
            for( int I = 0; I < tooths.Length && I < Tooth_Presseds.Length; I++ )
            {
                Set( ref tooths[I].pressed, Tooth_Presseds[I] );
            }
            Refresh();
        }
    }

    public void                     Receive__State( Vector2 Position, int State )
    {
        if( table_Game.Term__Receive( _State.gameplay.crocodile_Dentist, Position ) )
        {
            // Any value other than open is treated as a bite; Bite here presses no tooth.
            if( State == __state.open )
            {
                Open();
            }
            else
            {
                Bite();
            }
        }
    }

    public void                     Receive__Tooth__Press( Vector2 Position, int Tooth_Id )
    {
        if( table_Game.Term__Receive( _State.gameplay.crocodile_Dentist, Position ) )
        {
            Tooth__Press( Tooth_Id );
        }
    }

    public void                     Receive__To_Close( Vector2 Position, int Tooth_Id )
    {
        if( table_Game.Term__Receive( _State.gameplay.crocodile_Dentist, Position ) )
        {
            // The tooth is pressed before the bite so that it is drawn down in the shut mouth.
            Tooth__Press( Tooth_Id );
            Bite();
        }
    }

//***************************************************************************************************************************
//구타입
//***************************************************************************************************************************
    public class __Tooth
    {
        /// <summary>
        /// Number of teeth; Init sizes tooths from it.
        /// </summary>
        public readonly int             number                  = 12;
        /// <summary>
        /// Y a pressed tooth sinks to.
        /// </summary>
        public readonly float           press_Position          = -3;
    }
    public class __Head
    {
        /// <summary>
        /// Angle the head pivot turns to while shut; AngleZero restores it when open.
        /// </summary>
        public readonly float           close_Angle             = -20;
        public readonly string          sprite_Name             = "UI_Gameplay_Crocodile_Dentist_Head";
        public readonly string          open                    = "_Open";
        public readonly string          close                   = "_Close";
    }

    public __Tooth                  _tooth                      = new __Tooth();
    public __Head                   _head                       = new __Head();
}
