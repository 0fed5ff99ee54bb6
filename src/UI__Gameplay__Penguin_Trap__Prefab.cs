using UnityEngine;
using System;

public class UI__Gameplay__Penguin_Trap__Prefab : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public GameObject               anchor__Top__Root                           = null;
    public GameObject               anchor__Bottom__Root                        = null;
    public GameObject               anchor__Left__Root                          = null;
    public GameObject               anchor__Right__Root                         = null;

    public GameObject               top__Right__Pivot                           = null;
    public GameObject               button__Close__Root                         = null;

    public GameObject               button__Reset__Root                         = null;
    public GameObject               button__Reset__Icon__Pivot                  = null;
    public GameObject               button__Reset__Icon__Obj                    = null;
    public UISprite                 button__Reset__Main__Sprite                 = null;

    public GameObject               wheel__Root                                 = null;
    public GameObject[]             wheel__Hand__Pivots                         = null;
    public GameObject               wheel__Input__Pivot                         = null;

    public GameObject               platform__Pivot                             = null;
    public GameObject               penguin__Pivot                              = null;
    public GameObject               penguin__Main__Root                         = null;
    public GameObject               penguin__Main__Angle                        = null;
    public UISprite                 penguin__Main__Sprite                       = null;
    public GameObject               penguin__Shadow__Root                       = null;
    public UISprite                 penguin__Shadow__Sprite                     = null;

    /// <summary>
    /// Template cloned by Init__Ice_Cube__Instantiate. Its root must carry a
    /// UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab component, because the row setup reads that
    /// component's root and sprite.
    /// </summary>
    public GameObject               ice_Cube__Prefab                            = null;
    /// <summary>
    /// Filled at runtime by Init rather than in the inspector; NonSerialized keeps Unity from
    /// saving it with the object.
    /// </summary>
    [NonSerialized]
    public UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab[] ice_Cubes             = null;
    /// <summary>
    /// One pivot per row. Init uses row indices 0 to 10, so this array needs at least 11 entries.
    /// </summary>
    public GameObject[]             ice_Cube__Pivots                            = null;

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        //***************************************************************************************************************************
        //레이아웃에 따른 좌표 초기화.
        //***************************************************************************************************************************
        PosSetY( anchor__Top__Root,         _Screen._anchor.height_Half );
        PosSetY( anchor__Bottom__Root,      MyExtension.Opposite( _Screen._anchor.height_Half ) );
        // D is applied to every horizontal placement below, so a negative direction flips the sign
        // of the left/right anchor X, the pivot X values and the reset icon's X scale.
        int                         D                       = Global.layout.direction;
        PosSetX( anchor__Left__Root,        MyExtension.Opposite( _Screen._anchor.width_Half ) * D );
        PosSetX( anchor__Right__Root,       _Screen._anchor.width_Half * D );
        PosSetX( top__Right__Pivot,         _layout.position_X.top_Right__Pivot * D );
        ScaleSetX( button__Reset__Icon__Obj,                            D );
        PosSetX( wheel__Root,               _layout.position_X.wheel * D );

        //***************************************************************************************************************************
        //구성요소 초기화.
        //***************************************************************************************************************************
        Init__Ice_Cube__Instantiate();
        {
            int                     I                       = 0;
            int                     Line                    = 0;
            // The eleven rows hold 2, 3, 4, 3, 4, 5, 4, 3, 4, 3 and 2 cubes, 37 in total. That
            // equals _ice_Cube.number, so every instantiated cube gets a row.
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._2 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._3 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._4 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._3 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._4 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._5 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._4 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._3 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._4 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._3 );
            Init__Ice_Cube__Set_Line( Line++, ref I, _ice_Cube.pivot.ice_Cube__Number._2 );
        }
    }

    private void                    Init__Ice_Cube__Instantiate()
    {
        // The array length comes from _ice_Cube.number (37). Each clone is created here with no
        // parent and only gets its row pivot and position in Init__Ice_Cube__Set_Line.
        ice_Cubes                                               = new UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab[_ice_Cube.number];
        for( int I = 0; I < ice_Cubes.Length; I++ )
        {
            GameObject              Obj                         = Instantiate( ice_Cube__Prefab );
            Obj.name                                            = "Ice_Cube";
            ice_Cubes[I]                                        = Obj.GetComponent<UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab>();
        }
    }

    private void                    Init__Ice_Cube__Set_Line( int Line, ref int I, int Number )
    {
        // Start X for the row is (Number - 1) times Half(Opposite(position_Interval)). Each cube
        // then adds position_Interval * J, so neighbouring cubes sit 30 apart; a 5-cube row uses 4
        // times that factor as its first X.
        float                       Position                    = ( Number - 1 ) * MyExtension.Half( MyExtension.Opposite( _ice_Cube.position_Interval ) );
        for( int J = 0; J < Number; J++ )
        {
            if( ice_Cubes.Length > I )
            {
                ParentSet( ice_Cubes[I].root,                       ice_Cube__Pivots[Line] );
                // The reset runs after ParentSet and before the X position is written, so the X
                // set below is the last placement change for the cube.
                Obj_Reset( ice_Cubes[I].root );
                float               P                           = Position + ( _ice_Cube.position_Interval * J );
                PosSetX( ice_Cubes[I].root, P );
                // Depth grows by sprite_Depth_Interval per row: row 0 gets 10, row 5 gets 60 and
                // row 10 gets 110. Every cube in a row shares one depth value.
                int                 D                           = _ice_Cube.sprite_Depth_Interval * ( Line + 1 );
                Sprite_Depth( ref ice_Cubes[I].sprite, D );

                I                                                   = I + 1;
            }
            else
            {
                return;
            }
        }
    }












//***************************************************************************************************************************
//구타입
//***************************************************************************************************************************
    public class _Layout
    {
        public class Position_X
        {
            /// <summary>
            /// Both values are multiplied by Global.layout.direction in Init before they are used.
            /// </summary>
            public readonly float   top_Right__Pivot            = -15.5f;
            public readonly float   wheel                       = 22.5f;
        }
        public Position_X               position_X              = new Position_X();
    }

    public class _Ice_Cube
    {
        /// <summary>
        /// Must stay equal to the sum of the row counts in Init (37). Otherwise extra clones are
        /// left without a row pivot, or rows stop early for lack of cubes.
        /// </summary>
        public readonly int             number                  = 37;
        public class Pivot
        {
            public class Ice_Cube__Number
            {
                public readonly int _2                                  = 2;
                public readonly int _3                                  = 3;
                public readonly int _4                                  = 4;
                public readonly int _5                                  = 5;
            }
            public Ice_Cube__Number         ice_Cube__Number            = new Ice_Cube__Number();
        }
        public Pivot                    pivot                           = new Pivot();
        /// <summary>
        /// Spacing between neighbouring cubes along X; it is also scaled into each row's start
        /// offset.
        /// </summary>
        public readonly float           position_Interval               = 30;
        /// <summary>
        /// Depth step per row; row index + 1 is multiplied by it.
        /// </summary>
        public readonly int             sprite_Depth_Interval           = 10;
    }

    /// <summary>
    /// Each component gets its own instances of these constant holders.
    /// </summary>
    public _Layout                  _layout                     = new _Layout();
    public _Ice_Cube                _ice_Cube                   = new _Ice_Cube();
}
