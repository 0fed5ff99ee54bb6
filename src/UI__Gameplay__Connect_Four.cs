/*
 * Runs a connect four table game on the gameplay screen. _Start builds the board from the prefab,
 * tints it by tile, clears it and, when table_Game.Term__Setup__Start returns false, asks the
 * other players for their board. Each frame the touch code calls Piece__Input__Update__Start, then
 * Piece__Input__Stationary while the first touch still holds the piece; _Update runs after them,
 * releases a piece whose keep flag stayed false and moves the falling pieces down. slots holds the
 * board's state and slot_Objs the landed objects: a slot is written when its fall starts, its
 * object only when the fall lands. Received messages act only when table_Game.Term__Receive
 * accepts them, and mirror the local moves: pick and keep show another player's piece, slot starts
 * its fall, drop and reset remove pieces.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Connect four table game. A piece is taken from one of the two piles by a touch, follows it, and
/// on release falls into the lowest free slot of the column it is over (or goes back when it is
/// over none). The two-step reset button empties the board. The pieces other players hold are
/// shown where they hold them; every change is sent through multi.passage.
/// </summary>
public class UI__Gameplay__Connect_Four : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public Manager                  mag                         = null;
    /// <summary>
    /// Shared table-game logic: start and close, the reset button's states, and the check that a
    /// received message is for this table.
    /// </summary>
    public UI__Gameplay__Table_Game table_Game                  = null;

    public GameObject               prefab                      = null;
    /// <summary>
    /// The screen made from prefab; _Destroy only acts while it is set.
    /// </summary>
    private GameObject              obj                         = null;
    [NonSerialized]
    public UI__Gameplay__Connect_Four__Prefab cls               = null;

    /// <summary>
    /// The piece type in each slot [column, row from the bottom], or _board.empty.
    /// </summary>
    [NonSerialized]
    public int[,]                   slots                       = null;
    /// <summary>
    /// Landed piece objects, parallel to slots; an entry stays null while its piece is still
    /// falling.
    /// </summary>
    [NonSerialized]
    public GameObject[,]            slot_Objs                   = null;

    /// <summary>
    /// take is the piece held by this player's first touch: keep is set by each frame's touch, so
    /// a frame without it is the release, which _Update acts on.
    /// </summary>
    public class _Piece
    {
        public class Take
        {
            /// <summary>
            /// True from the pile touch until the release in _Update.
            /// </summary>
            public bool                     active                      = false;
            public bool                     keep                        = false;
            public int                      type                        = 0;
            /// <summary>
            /// The last UI position of the touch; Piece__Release picks the column from it.
            /// </summary>
            public Vector2                  position;
            public GameObject               obj                         = null;
            /// <summary>
            /// Counts towards send_Time between keep messages.
            /// </summary>
            public float                    timer                       = 0;
        }
        public Take                     take                        = new Take();
    }
    public _Piece                   _piece                      = new _Piece();

    /// <summary>
    /// A piece falling to slot [i, j].
    /// </summary>
    public class _Fall
    {
        public int                      type;
        public int                      i;
        public int                      j;
        /// <summary>
        /// Grows each frame by gravity, so the fall speeds up.
        /// </summary>
        public float                    speed;
        public GameObject               obj;
    }
    [NonSerialized]
    public List<_Fall>              falls                       = new List<_Fall>();

    /// <summary>
    /// A piece another player holds, by their network name.
    /// </summary>
    public class _Other
    {
        /// <summary>
        /// The sender name the Receive methods get, so one player has at most one held piece here.
        /// </summary>
        public string                   name;
        public GameObject               obj;
    }
    [NonSerialized]
    public List<_Other>             others                      = new List<_Other>();

    /// <summary>
    /// The reset button's state, only changed through table_Game's Button_Reset functions.
    /// </summary>
    public UI__Gameplay__Table_Game._Button_Reset _button_Reset = new UI__Gameplay__Table_Game._Button_Reset();

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        // Init must run before _Start: Board__Clear and Row__Free index these arrays, 7 columns by
        // 6 rows.
        slots                                                   = new int[_board.column, _board.row];
        slot_Objs                                               = new GameObject[_board.column, _board.row];
        for( int I = 0; I < _board.column; I++ )
        {
            for( int J = 0; J < _board.row; J++ )
            {
                Set( ref slots[I, J],   _board.empty );
            }
        }
    }

    /// <summary>
    /// Tile_Id is the board tile's id, which gives the board its colour.
    /// </summary>
    public void                     _Start( Vector2 Position, int Tile_Id )
    {
        // table_Game starts first, then the screen is made, since Setup and the reset button use
        // cls.
        table_Game._Start( Position, _State.gameplay.connect_Four );
        Instantiate();
        Setup( Tile_Id );

        table_Game.Button_Reset__Init_( ref _button_Reset, _reset.standby, _reset.confirm, _reset.sprite_Name );
        table_Game.Button_Reset__Standby_Idle( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );

        // Close leaves slots as they were, so this empties what an earlier game left.
        Board__Clear();

        if( !table_Game.Term__Setup__Start() )
        {
            // The answer comes back to Receive__Ready__Send with the other player's board.
            mag.multi.passage.Connect_Four__Ready__Request( Position );
        }
        mag.sound.Tap();
    }

    private void                    Instantiate()
    {
        if( Term__ObjInstantiate( ref obj, prefab, mag.ui.gameplay.root, "Connect_Four" ) )
        {
            // cls is only fetched and initialised when Term__ObjInstantiate returns true.
            cls                                                 = obj.GetComponent<UI__Gameplay__Connect_Four__Prefab>();
            cls.Init();
        }
    }

    private void                    Setup( int Tile_Id )
    {
        // Any other tile id keeps the board's prefab colours.
        if( Tile_Id == _Tile.id.shop.table_Game.connect_Four.blue )
        {
            Sprite_Color_Array( ref cls.board__Sprites, _Palette._blue.a._3 );
        }
        else if( Tile_Id == _Tile.id.shop.table_Game.connect_Four.red )
        {
            Sprite_Color_Array( ref cls.board__Sprites, _Palette._red._3 );
        }
        else if( Tile_Id == _Tile.id.shop.table_Game.connect_Four.brown )
        {
            Sprite_Color_Array( ref cls.board__Sprites, _Palette._brown.b._3 );
        }
    }

    private void                    _Destroy()
    {
        if( obj != null )
        {
            // The pieces are under cls.piece__Root, so they go with it.
            Destroy( cls );
            Destroy( obj );
        }
    }

    public void                     Close()
    {
        // The held piece, falls and others are dropped before their objects go with the screen, so
        // no list keeps a destroyed piece.
        False( ref _piece.take.active );
        falls.Clear();
        others.Clear();
        _Destroy();
        table_Game.Close();
    }

    /// <summary>
    /// Call every frame while the state is gameplay.connect_Four, after the touches are read.
    /// </summary>
    public void                     _Update()
    {
        // Before _Start has made the screen there is nothing to update.
        if( cls == null )
        {
            return;
        }

        // The reset button's press, confirm and colour steps run every frame, whichever state it
        // is in.
        table_Game.Button_Reset__Update__Press( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );
        table_Game.Button_Reset__Update__Confirm( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );
        table_Game.Button_Reset__Update__Color_Change( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );

        // keep is cleared before the frame's touches and only set back by
        // Piece__Input__Stationary, so a frame without the touch leaves it false and the piece is
        // released. Input__Pieces sets it, so the frame of the take is never a release.
        if( _piece.take.active && !_piece.take.keep )
        {
            Piece__Release();
        }

        Fall__Update();
    }

    // ------------------------------------------------------------------ Input

    public void                     Input__Button_Reset()
    {
        // Two presses: the first, from standby, turns the button to confirm; a second, while
        // confirming or turning to it, clears the board and tells the others.
        if( _button_Reset.state == table_Game.__button_Reset._state.confirm.idle || _button_Reset.state == table_Game.__button_Reset._state.standby_To_Confirm )
        {
            table_Game.Button_Reset__Confirm_Press( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );

            Board__Clear();
            mag.multi.passage.Connect_Four__Reset( table_Game.position );
        }
        else if( _button_Reset.state == table_Game.__button_Reset._state.standby.idle || _button_Reset.state == table_Game.__button_Reset._state.confirm_To_Standby )
        {
            table_Game.Button_Reset__Standby_Press( ref _button_Reset, cls.button__Reset__Icon__Pivot, ref cls.button__Reset__Main__Sprite );
        }
        mag.sound.Tap();
    }

    /// <summary>
    /// Type is the pile touched; UI_Position the touch in the screen's UI space.
    /// </summary>
    public void                     Input__Pieces( int Type, Vector2 UI_Position )
    {
        // One piece at a time: touching a pile while holding one does nothing, not even a sound.
        if( !_piece.take.active )
        {
            True( ref _piece.take.active );
            True( ref _piece.take.keep );
            Set( ref _piece.take.type,      Type );
            Set( ref _piece.take.position,  UI_Position );
            // The first keep message is sent one send_Time after the take; the pick message below
            // covers the start.
            Zero( ref _piece.take.timer );
            _piece.take.obj                                     = Piece__New( Type, UI_Position );

            mag.multi.passage.Connect_Four__Piece__Pick( table_Game.position, Type, UI_Position );
            mag.sound.Tap();
        }
    }

    /// <summary>
    /// Before the touches of a frame: the piece is not held yet.
    /// </summary>
    public void                     Piece__Input__Update__Start()
    {
        False( ref _piece.take.keep );
    }

    /// <summary>
    /// The first touch still holds the piece: it follows, and the others see it every send_Time.
    /// </summary>
    public void                     Piece__Input__Stationary( Vector2 UI_Position )
    {
        True( ref _piece.take.keep );
        Set( ref _piece.take.position,  UI_Position );
        PosSet( _piece.take.obj,        UI_Position );

        if( Term_Timer( ref _piece.take.timer, __piece.send_Time ) )
        {
            mag.multi.passage.Connect_Four__Piece__Keep( table_Game.position, _piece.take.type, UI_Position );
        }
    }

    /// <summary>
    /// Over a column with room the piece falls into it; anywhere else it goes back to its pile.
    /// </summary>
    private void                    Piece__Release()
    {
        False( ref _piece.take.active );

        // A -1 column gives -1 at once, so Row__Free never gets an index out of range.
        int                         I                           = Column( _piece.take.position );
        int                         J                           = I >= 0 ? Row__Free( I ) : -1;

        if( J >= 0 )
        {
            // Sent with the release position, so a player who never saw the pick can make the
            // piece there.
            mag.multi.passage.Connect_Four__Piece__Fall__Slot( table_Game.position, _piece.take.type, _piece.take.position, I, J );
            Fall__Start( _piece.take.type, _piece.take.obj, I, J );
        }
        else
        {
            // No column or a full one: the piece is removed here and on the other players'
            // screens.
            Destroy( _piece.take.obj );
            mag.multi.passage.Connect_Four__Piece__Fall__Drop( table_Game.position );
            mag.sound.Tap();
        }
        // The object now belongs to the fall, or is gone.
        _piece.take.obj                                         = null;
    }

    // ------------------------------------------------------------------ Board

    private GameObject              Piece__New( int Type, Vector2 Position )
    {
        GameObject                  Piece                       = null;
        // Under piece__Root, so the piece goes when the screen is destroyed.
        ObjInstantiate( ref Piece,  cls.piece__Prefab, cls.piece__Root, "Piece" );
        PosSet( Piece,              Position );

        UISprite                    Sprite                      = Piece.GetComponent<UISprite>();
        // Type indexes sprite_Names: 0 is red, 1 yellow.
        Sprite_Refresh( ref Sprite, __piece.sprite_Names[Type] );
        return Piece;
    }

    /// <summary>
    /// Slot [i, j]'s place in the UI space, j counted from the bottom row.
    /// </summary>
    private Vector2                 Slot__Position( int I, int J )
    {
        // With origin -36 and interval 12, slot [0, 0] is at (-36, -36) from the board root and
        // [6, 5] at (36, 24); row 6, one above the top, is at y 36.
        return cls.board__Root.PosXY() + new Vector2( _board.origin_X + ( I * _board.interval ), _board.origin_Y + ( J * _board.interval ) );
    }

    /// <summary>
    /// The column a UI point is over, above the board's bottom edge; -1 when none.
    /// </summary>
    private int                     Column( Vector2 Position )
    {
        Vector2                     Bottom_Left                 = Slot__Position( 0, 0 );
        float                       Half                        = MyExtension.Half( _board.interval );
        // Below half an interval under the bottom row is off the board; there is no top limit, so
        // a point above the board still picks a column.
        if( Position.y < Bottom_Left.y - Half )
        {
            return -1;
        }

        // Columns are interval-wide bands around the slot centres. With the board root at 0, the
        // left edge is -42: x -30 gives floor(12 / 12) = 1, column 1; x -43 gives floor(-1 / 12) =
        // -1, none.
        int                         I                           = Mathf.FloorToInt( ( Position.x - ( Bottom_Left.x - Half ) ) / _board.interval );
        if( I < 0 || I >= _board.column )
        {
            return -1;
        }
        return I;
    }

    private int                     Row__Free( int I )
    {
        // Rows fill from the bottom, so the first empty one is where a piece lands; a full column
        // of 6 gives -1.
        for( int J = 0; J < _board.row; J++ )
        {
            if( slots[I, J] == _board.empty )
            {
                return J;
            }
        }
        return -1;
    }

    /// <summary>
    /// The slot is taken at once, so a second piece can't fall into it; the piece drops from above
    /// its column.
    /// </summary>
    private void                    Fall__Start( int Type, GameObject Piece, int I, int J )
    {
        // Taken before the fall lands, so Row__Free and a received fall already see it as full.
        Set( ref slots[I, J],       Type );

        _Fall                       Fall                        = new _Fall();
        Fall.type                                               = Type;
        Fall.i                                                  = I;
        Fall.j                                                  = J;
        Fall.speed                                              = 0;
        Fall.obj                                                = Piece;

        Vector2                     Top                         = Slot__Position( I, _board.row );
        // The fall starts above the top row at the column's x; a piece held higher keeps its
        // height, a lower one is lifted to it.
        float                       Y                           = Piece.PosY() > Top.y ? Piece.PosY() : Top.y;
        PosSet( Piece,              Top.x, Y );

        falls.Add( Fall );
    }

    private void                    Fall__Update()
    {
        // Backwards, so RemoveAt leaves the entries still to visit at their indexes.
        for( int F = falls.Count - 1; F >= 0; F-- )
        {
            _Fall                       Fall                        = falls[F];
            Fall.speed                                              += __piece.gravity.TiMe();
            Vector2                     Target                      = Slot__Position( Fall.i, Fall.j );
            float                       Y                           = Fall.obj.PosY() - Fall.speed.TiMe();

            // A step past the slot snaps to its centre, and only then does the slot get its
            // object.
            if( Y <= Target.y )
            {
                PosSet( Fall.obj,       Target );
                slot_Objs[Fall.i, Fall.j]                       = Fall.obj;
                falls.RemoveAt( F );
                mag.sound.Ball();
            }
            else
            {
                PosSetY( Fall.obj,      Y );
            }
        }
    }

    private void                    Board__Clear()
    {
        // Falling pieces aren't in slot_Objs yet, so they are destroyed here.
        for( int F = 0; F < falls.Count; F++ )
        {
            Destroy( falls[F].obj );
        }
        falls.Clear();

        for( int I = 0; I < _board.column; I++ )
        {
            for( int J = 0; J < _board.row; J++ )
            {
                Set( ref slots[I, J],   _board.empty );
                if( slot_Objs[I, J] != null )
                {
                    Destroy( slot_Objs[I, J] );
                    slot_Objs[I, J]                             = null;
                }
            }
        }
    }

    /// <summary>
    /// One character a slot, columns inside rows from the bottom: the piece type plus one, or 0.
    /// </summary>
    private string                  Slot_Data()
    {
        // 42 characters, row 0 first: a slot of type 0 is '1', type 1 is '2', empty (-1) is '0'. A
        // red piece in [3, 0] alone gives '0001000' and then 35 zeros.
        System.Text.StringBuilder   Data                        = new System.Text.StringBuilder();
        for( int J = 0; J < _board.row; J++ )
        {
            for( int I = 0; I < _board.column; I++ )
            {
                Data.Append( ( slots[I, J] + 1 ).ToString() );
            }
        }
        return Data.ToString();
    }

    private void                    Slot_Data__Set( string Data )
    {
        // The received board replaces this one, falls in progress included.
        Board__Clear();
        for( int J = 0; J < _board.row; J++ )
        {
            for( int I = 0; I < _board.column; I++ )
            {
                // Same order as Slot_Data: [3, 0] is character 3, [0, 1] character 7.
                int                         N                           = ( J * _board.column ) + I;
                // A shorter string leaves the rest of the slots empty.
                if( N < Data.Length )
                {
                    // '0' gives -1, the empty value, and is skipped; '1' gives 0.
                    int                         Type                        = ( Data[N] - '0' ) - 1;
                    if( Type != _board.empty )
                    {
                        Set( ref slots[I, J],   Type );
                        slot_Objs[I, J]                             = Piece__New( Type, Slot__Position( I, J ) );
                    }
                }
            }
        }
    }

    // ------------------------------------------------------------------ Others' pieces

    private void                    Other__Set( string Name, int Type, Vector2 Position )
    {
        // Later pick or keep messages from the same sender only move the piece; their Type is not
        // used again.
        for( int O = 0; O < others.Count; O++ )
        {
            if( others[O].name == Name )
            {
                PosSet( others[O].obj,  Position );
                return;
            }
        }
        _Other                      Other                       = new _Other();
        Other.name                                              = Name;
        Other.obj                                               = Piece__New( Type, Position );
        others.Add( Other );
    }

    /// <summary>
    /// Takes the other's piece off the list; Keep_Obj leaves its object for a fall.
    /// </summary>
    private GameObject              Other__Remove( string Name, bool Keep_Obj )
    {
        for( int O = 0; O < others.Count; O++ )
        {
            if( others[O].name == Name )
            {
                GameObject                  Piece                       = others[O].obj;
                others.RemoveAt( O );
                // The object leaves the list but stays, for the fall that takes it over.
                if( Keep_Obj )
                {
                    return Piece;
                }
                Destroy( Piece );
                return null;
            }
        }
        return null;
    }

    // ------------------------------------------------------------------ Receive

    public void                     Receive__Ready__Request( string Sender, Vector2 Position )
    {
        if( table_Game.Term__Receive( _State.gameplay.connect_Four, Position ) )
        {
            // Only the asking player gets the board.
            mag.multi.passage.Connect_Four__Ready__Send( Sender, Slot_Data() );
        }
    }

    public void                     Receive__Ready__Send( string Slot_Data_ )
    {
        // Only the state and the screen are checked here, not the table's position.
        if( mag.main.Term__State( _State.gameplay.connect_Four ) && cls != null )
        {
            Slot_Data__Set( Slot_Data_ );
        }
    }

    public void                     Receive__Piece__Pick( string Sender, Vector2 Position, int Type, Vector2 Piece_Position )
    {
        if( table_Game.Term__Receive( _State.gameplay.connect_Four, Position ) )
        {
            Other__Set( Sender, Type, Piece_Position );
        }
    }

    public void                     Receive__Piece__Keep( string Sender, Vector2 Position, int Type, Vector2 Piece_Position )
    {
        if( table_Game.Term__Receive( _State.gameplay.connect_Four, Position ) )
        {
            Other__Set( Sender, Type, Piece_Position );
        }
    }

    public void                     Receive__Piece__Fall__Drop( string Sender, Vector2 Position )
    {
        if( table_Game.Term__Receive( _State.gameplay.connect_Four, Position ) )
        {
            Other__Remove( Sender, false );
        }
    }

    public void                     Receive__Piece__Fall__Slot( string Sender, Vector2 Position, int Type, Vector2 Piece_Position, int I, int J )
    {
        if( table_Game.Term__Receive( _State.gameplay.connect_Four, Position ) )
        {
            GameObject                  Piece                       = Other__Remove( Sender, true );
            // Without an earlier pick or keep the piece is made at the release position.
            if( Piece == null )
            {
                Piece                                               = Piece__New( Type, Piece_Position );
            }

            // The sender's board can differ from this one, so an out-of-range or taken slot drops
            // the piece instead of stacking it.
            if( I >= 0 && I < _board.column && J >= 0 && J < _board.row && slots[I, J] == _board.empty )
            {
                Fall__Start( Type, Piece, I, J );
            }
            else
            {
                Destroy( Piece );
            }
        }
    }

    public void                     Receive__Reset( Vector2 Position )
    {
        if( table_Game.Term__Receive( _State.gameplay.connect_Four, Position ) )
        {
            // Only the board is cleared; this player's reset button keeps its state.
            Board__Clear();
        }
    }

//***************************************************************************************************************************
//구타입
//***************************************************************************************************************************
    public class __Board
    {
        /// <summary>
        /// 7 columns by 6 rows; Slot_Data's one character a slot depends on piece types staying
        /// below 9.
        /// </summary>
        public readonly int             column                  = 7;
        public readonly int             row                     = 6;
        public readonly int             empty                   = -1;
        /// <summary>
        /// Distance between slot centres, and the bottom-left slot's centre from board__Root.
        /// </summary>
        public readonly float           interval                = 12;
        public readonly float           origin_X                = -36;
        public readonly float           origin_Y                = -36;
    }
    public class __Piece
    {
        public readonly string[]        sprite_Names            = new string[] { "UI_Gameplay_Connect_Four_Piece_Red", "UI_Gameplay_Connect_Four_Piece_Yellow" };
        /// <summary>
        /// Seconds between keep messages while a piece is held.
        /// </summary>
        public readonly float           send_Time               = 0.1f;
        /// <summary>
        /// Speed gained each second by a falling piece, in UI units a second.
        /// </summary>
        public readonly float           gravity                 = 600;
    }
    public class __Reset
    {
        /// <summary>
        /// The reset button's colours in standby and confirm, passed to Button_Reset__Init_ in
        /// _Start.
        /// </summary>
        public Color                    standby                 = _Palette._blue.a._2;
        public Color                    confirm                 = _Palette._red._2;
        public readonly string          sprite_Name             = "UI_Gameplay_Table_Game_Reset";
    }

    public __Board                  _board                      = new __Board();
    public __Piece                  __piece                     = new __Piece();
    public __Reset                  _reset                      = new __Reset();
}
