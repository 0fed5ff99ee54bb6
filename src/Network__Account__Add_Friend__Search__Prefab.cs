/*
 * Mirrors the friend-search panel to match the current layout direction. Init reads the integer
 * Global.layout.direction once and multiplies each X offset in the nested _Layout classes by it.
 * It then places the input field, search button, message, board halves and the name and ID rows at
 * the results. The portrait pivot and gender icon are flipped by scaling them on X with the same
 * value instead of being moved. Each text row's label array is passed by ref to
 * Label_Language_Pivot_Array, so that helper may replace it.
 */
using System;
using UnityEngine;

public class Network__Account__Add_Friend__Search__Prefab : MyBehaviour
{
    public GameObject input_Field__Root;
    public GameObject input_Field__Text__Root;
    public GameObject[] input_Field__Text__Objs;
    public UILabel[] input_Field__Text__Labels;
    public GameObject input_Field__Icon__Root;
    public GameObject input_Field__Icon__Pivot;
    public UISprite input_Field__Icon__Sprite;
    public GameObject button__Search__Root;
    public GameObject button__Search__Obj;
    public UISprite button__Search__Sprite;
    public GameObject message__Root;
    public GameObject[] message__Text__Objs;
    public UILabel[] message__Text__Labels;
    public GameObject board__Root;
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;
    public GameObject portrait__Pivot;
    /// <summary>
    /// Public but excluded from Unity serialization, so it is not saved with the prefab and stays
    /// null after load until runtime code assigns it.
    /// </summary>
    [NonSerialized]
    public GameObject portrait__Obj;
    [NonSerialized]
    public Portrait__Prefab portrait__Cls;
    public GameObject name__Root;
    public GameObject[] name__Text__Objs;
    public UILabel[] name__Text__Labels;
    public GameObject name__Gender__Root;
    public GameObject name__Gender__Obj;
    public UISprite name__Gender__Sprite;
    public GameObject boku_Id__Root;
    public GameObject[] boku_Id__Text__Objs;
    public UILabel[] boku_Id__Text__Labels;
    public GameObject button__Add_Friend__Root;
    public GameObject[] button__Add_Friend__Text__Objs;
    public UILabel[] button__Add_Friend__Text__Labels;
    /// <summary>
    /// Unity does not serialize readonly fields, so every offset in _Layout comes from these
    /// initializers and cannot be tuned per prefab in the inspector.
    /// </summary>
    public _Layout _layout = new _Layout();
    public void Init()
    {
        // One sign factor for every offset: with direction 1 the input field root lands at x =
        // -8.5 and its text at -50.5; with -1 they land at 8.5 and 50.5.
        int num = Global.layout.direction;
		// Input Field
		MyBehaviour.PosSetX(input_Field__Root, _layout.position_X.input_Field.root * ((float)num));
		MyBehaviour.PosSetX(input_Field__Text__Root, _layout.position_X.input_Field.text * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(input_Field__Text__Objs, ref input_Field__Text__Labels, -1, 0f);
        // Button - Search
        MyBehaviour.PosSetX(button__Search__Root, _layout.position_X.button__Search * ((float)num));
		// Message
		MyBehaviour.PosSetX(message__Root, _layout.position_X.message * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(message__Text__Objs, ref message__Text__Labels, -1, 0f);
		// Board
		MyBehaviour.PosSetX(board__Left__Root, _layout.position_X.board.left * ((float)num));
		MyBehaviour.PosSetX(board__Right__Root, _layout.position_X.board.right * ((float)num));
		// Portrait
		MyBehaviour.ScaleSetX(portrait__Pivot, (float)num);
        // Name
        MyBehaviour.PosSetX(name__Root, _layout.position_X.board.text.root * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(name__Text__Objs, ref name__Text__Labels, -1, 0f);
        MyBehaviour.ScaleSetX(name__Gender__Obj, (float)num);
        // Boku_Id
        MyBehaviour.PosSetX(boku_Id__Root, _layout.position_X.board.text.root * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(boku_Id__Text__Objs, ref boku_Id__Text__Labels, -1, 0f);
    }
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public Input_Field input_Field = new Input_Field();
            public readonly float button__Search = 59.5f;
            public readonly float message = -65f;
            public Board board = new Board();
            public class Input_Field
            {
                public readonly float root = -8.5f;
                public readonly float text = -50.5f;
            }
            public class Board
            {
                public readonly float left = -56f;
                public readonly float right = 8.5f;
                public Text text = new Text();
                public class Text
                {
                    public readonly float root = -50.5f;
                }
            }
        }
    }
}
