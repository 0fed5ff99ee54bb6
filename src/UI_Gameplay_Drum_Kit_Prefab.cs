/*
 * Holds the references of the spawned drum kit: anchor groups, setting buttons, and for each piece
 * its collider, its pivot and, for the drums, its layered objects and sprites. The drum kit
 * controller reads and drives all of these. Init is called by that controller after the anchor
 * groups are placed, and it mirrors the left-side items by the global layout direction.
 */
using UnityEngine;

public class UI_Gameplay_Drum_Kit_Prefab : MyBehaviour
{
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
    public GameObject button_UI_Obj;
    public UISprite button_UI_Sprite;
    public GameObject button_Music_Obj;
    public UISprite button_Music_Sprite;
    public GameObject button_Sound_Obj;
    public UISprite button_Sound_Sprite;
    public GameObject hi_Hats_Collider_Obj;
    public GameObject hi_Hats_Pivot;
    public GameObject cymbal_Crash_Collider_Obj;
    public GameObject cymbal_Crash_Pivot;
    public GameObject tom_Snare_Collider_Obj;
    public GameObject tom_Snare_Pivot;
    public GameObject[] tom_Snare_Objs;
    public UISprite[] tom_Snare_Sprites;
    public GameObject bass_Collider_Obj;
    public GameObject bass_Pivot;
    public GameObject[] bass_Objs;
    public UISprite[] bass_Sprites;
    public GameObject tom_Small_Collider_Obj;
    public GameObject tom_Small_Pivot;
    public GameObject[] tom_Small_Objs;
    public UISprite[] tom_Small_Sprites;
    public GameObject tom_Medium_Collider_Obj;
    public GameObject tom_Medium_Pivot;
    public GameObject[] tom_Medium_Objs;
    public UISprite[] tom_Medium_Sprites;
    public GameObject tom_Floor_Collider_Obj;
    public GameObject tom_Floor_Pivot;
    public GameObject tom_Floor_Front_Standard;
    public UISprite[] tom_Floor_Front_Sprites;
    public GameObject tom_Floor_Front_Wood;
    public GameObject cymbal_Ride_Collider_Obj;
    public GameObject cymbal_Ride_Pivot;
    public GameObject[] leaf_Objs;

    /// <summary>
    /// Fixed layout values that Init uses.
    /// </summary>
    public _Layout _layout = new _Layout();
    #region Class - _Layout
    public class _Layout
    {
        public Position_X position_X = new Position_X();

        #region Class - Position_X - 1st
        public class Position_X
        {
            /// <summary>
            /// Horizontal offset of the UI button before it is multiplied by the layout direction.
            /// </summary>
            public readonly float button_UI = 15;
        }
        #endregion
    }
    #endregion

    #region Init
    /// <summary>
    /// Has to run after the controller places the anchor groups, because it sets the left anchors'
    /// X again and so overrides that earlier value.
    /// </summary>
    public void Init()
    {
        int layout_Direction = Global.layout.direction;

        // The screen width is passed through Half and Opposite and then scaled by the direction,
        // so flipping the direction moves the left anchor group to the other side.
        MyBehaviour.PosSetX_Array(anchor_Left_Objs, MyExtension.Opposite(MyExtension.Half(_Screen.width)) * layout_Direction);
        // For a direction of -1 the button sits at X -15, and for 1 at 15.
        MyBehaviour.PosSetX(button_UI_Obj, _layout.position_X.button_UI * layout_Direction);
    }
    #endregion
}
