using UnityEngine;

/// <summary>
/// Connect four screen: the board, the two piles the pieces are taken from (indexed by piece
/// type), the root the pieces are drawn under, and the piece each one is made from. Init mirrors
/// the layout for the current direction.
/// </summary>
public class UI__Gameplay__Connect_Four__Prefab : MyBehaviour
{
//***************************************************************************************************************************
//구성
//***************************************************************************************************************************
    public GameObject               anchor__Top__Root                           = null;

    public GameObject               top__Right__Pivot                           = null;
    public GameObject               button__Close__Root                         = null;

    public GameObject               button__Reset__Root                         = null;
    public GameObject               button__Reset__Icon__Pivot                  = null;
    public GameObject               button__Reset__Icon__Obj                    = null;
    public UISprite                 button__Reset__Main__Sprite                 = null;

    public GameObject               board__Root                                 = null;
    public UISprite[]               board__Sprites                              = null;

    public GameObject[]             pieces__Roots                               = null;

    public GameObject               piece__Root                                 = null;
    public GameObject               piece__Prefab                               = null;

//***************************************************************************************************************************
//구현
//***************************************************************************************************************************
    public void                     Init()
    {
        PosSetY( anchor__Top__Root,         _Screen._anchor.height_Half );
        int                         D                       = Global.layout.direction;
        PosSetX( top__Right__Pivot,         _layout.position_X.top_Right__Pivot * D );
        // Scaling X by D flips the reset icon so it faces the right way in a mirrored layout.
        ScaleSetX( button__Reset__Icon__Obj,                            D );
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
