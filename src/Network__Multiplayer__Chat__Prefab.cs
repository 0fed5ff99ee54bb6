/*
 * Lays out the chat panel for the current reading direction. Init reads Global.layout.direction
 * once and multiplies every horizontal offset from _layout by it, so a sign change mirrors the
 * whole panel. Icons and the pen are also given direction as their X scale, so they face the other
 * way. Top and bottom anchors are pinned to plus and minus half the anchor height whatever the
 * direction is.
 */
using UnityEngine;

public class Network__Multiplayer__Chat__Prefab : MyBehaviour
{
    public GameObject[] anchor__Top__Roots;
    public GameObject[] anchor__Bottom__Roots;
    public GameObject[] anchor__Right__Roots;
    
    public GameObject button__Close__Root;

    public GameObject  middle__Root;
    public GameObject      middle__Pivot;
    public GameObject  message__Pivot__Root;
        public BoxCollider message__Pivot__Collider;

    public GameObject  no_Message__Root;
        public GameObject[] no_Message__Text__Objs;
            public UILabel[] no_Message__Text__Labels;

    public GameObject  slider__Root;
        public GameObject  slider__Button__Root;
            public UISprite    slider__Button__Sprite__Middle__Sprite;
            public GameObject  slider__Button__Sprite__Top__Obj;
            public GameObject  slider__Button__Sprite__Bottom__Obj;
        public UISprite    slider__Bg__Sprite__Middle__Sprite;
        public GameObject  slider__Bg__Sprite__Top__Obj;
        public GameObject  slider__Bg__Sprite__Bottom__Obj;

    public GameObject button__Voice__Root;
        public GameObject button__Voice__Obj;
            public UISprite button__Voice__Sprite;

    public GameObject input_Field__Root;
        public GameObject input_Field__Pivot;
            public GameObject input_Field__Icon__Root;
                public GameObject input_Field__Icon__Obj;
                    public UISprite input_Field__Icon__Sprite;
            public GameObject input_Field__Text__Root;
                public GameObject[] input_Field__Text__Objs;
                    public UILabel[] input_Field__Text__Labels;
        public GameObject input_Field__Pen__Root;

    public GameObject button__Send__Root;
        public GameObject button__Send__Obj;
            public UISprite button__Send__Sprite;

    //Layout.
    public _Layout _layout = new _Layout();
    /// <summary>
    /// These are fixed horizontal offsets in local units for the unmirrored layout. Init multiplies
    /// each by direction, so with a direction of -1 the send button at 99 moves to -99 and the
    /// voice button at -99 moves to 99, and the two swap ends.
    /// </summary>
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float button__Close = -7;
            
            public readonly float slider = -5.5f;
            
            public readonly float button__Voice = -99;

            public Input_Field input_Field = new Input_Field();
            public class Input_Field
            {
                public readonly float pivot = -85;
                public readonly float pen   = 83.5f;
            }
            
            public readonly float button__Send = 99;
        }
    }

    /// <summary>
    /// Only positions, scales and re-pivots objects and reads no message data, so it can run before
    /// any message exists.
    /// </summary>
    public void Init()
    {
        int direction = Global.layout.direction;

        //Top Anchor.
        PosSetY_Array(anchor__Top__Roots   ,             _Screen._anchor.height_Half);
        //Bottom Anchor.
        PosSetY_Array(anchor__Bottom__Roots, _Screen._anchor.height_Half.Opposite ());
        //Right Anchor X.
        PosSetX_Array (anchor__Right__Roots   , _Screen._anchor.width_Half * direction);
        //Button close.
        PosSetX(button__Close__Root, _layout.position_X.button__Close * direction);
        //Slider.
        PosSetX(slider__Root, _layout.position_X.slider * direction);
        //Voice button.
        PosSetX(button__Voice__Root, _layout.position_X.button__Voice * direction);
        ScaleSetX(button__Voice__Obj, direction);
        //Input field.
        PosSetX(input_Field__Pivot, _layout.position_X.input_Field.pivot * direction);
            // Runs after the pivot is placed. The label array is passed by ref, so the helper can
            // replace its contents or the array itself.
            Label_Language_Pivot_Array(input_Field__Text__Objs, ref input_Field__Text__Labels);
        ScaleSetX(input_Field__Icon__Obj, direction);
        PosSetX(input_Field__Pen__Root, _layout.position_X.input_Field.pen  * direction);
        // Unlike the other controls, the pen uses the same object for position and scale, so its X
        // scale flips together with where it is placed.
        ScaleSetX(input_Field__Pen__Root, direction);
        //Send button.
        PosSetX(button__Send__Root, _layout.position_X.button__Send * direction);
        ScaleSetX(button__Send__Obj, direction);
    }
}
