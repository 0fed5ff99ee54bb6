using UnityEngine;

/// <summary>
/// Crocodile dentist screen: the crocodile (tapped to open its mouth again), its head that shuts
/// when it bites, and its teeth, each with a collider root and a pivot that sinks when pressed.
/// Init mirrors the layout for the current direction.
/// </summary>
public class UI__Gameplay__Crocodile_Dentist__Prefab : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public GameObject               anchor__Top__Root                           = null;

    public GameObject               top__Right__Pivot                           = null;
    public GameObject               button__Close__Root                         = null;

    public GameObject               crocodile__Root                             = null;
    public GameObject               crocodile__Head__Pivot                      = null;
    public UISprite                 crocodile__Head__Sprite                     = null;

    public GameObject[]             crocodile__Tooth__Roots                     = null;
    public GameObject[]             crocodile__Tooth__Pivots                    = null;
    public UISprite[]               crocodile__Tooth__Sprites                   = null;

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        PosSetY( anchor__Top__Root,         _Screen._anchor.height_Half );
        PosSetX( top__Right__Pivot,         _layout.position_X.top_Right__Pivot * Global.layout.direction );
    }

//***************************************************************************************************************************
//구타입
//***************************************************************************************************************************
    public class _Layout
    {
        public class Position_X
        {
            /// <summary>
            /// Offset for the right-hand layout. Init multiplies it by the layout direction.
            /// </summary>
            public readonly float   top_Right__Pivot            = -15.5f;
        }
        public Position_X               position_X              = new Position_X();
    }

    public _Layout                  _layout                     = new _Layout();
}
