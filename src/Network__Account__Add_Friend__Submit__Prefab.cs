/*
 * Lays out the add-friend submit panel for the current layout direction. Init multiplies each
 * offset from _Layout by the integer Global.layout.direction and sets the X of the left and right
 * halves, the name and ID rows and the input field text. It then mirrors the portrait pivot and
 * gender icon by scaling them on X with that value. The name, ID and input-field label arrays go
 * by ref to Label_Language_Pivot_Array, which may replace them.
 */
using System;
using UnityEngine;

public class Network__Account__Add_Friend__Submit__Prefab : MyBehaviour
{
    public GameObject left__Root;
    public GameObject right__Root;
    public GameObject portrait__Pivot;
    /// <summary>
    /// Not serialized by Unity, so it is null after the prefab loads until runtime code sets it.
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
    public GameObject input_Field__Root;
    public GameObject input_Field__Text__Root;
    public GameObject[] input_Field__Text__Objs;
    public UILabel[] input_Field__Text__Labels;
    public GameObject button__Submit__Root;
    public GameObject[] button__Submit__Text__Objs;
    public UILabel[] button__Submit__Text__Labels;
    public GameObject message__Root;
    public GameObject[] message__Text__Objs;
    public UILabel[] message__Text__Labels;
    public _Layout _layout = new _Layout();
    public void Init()
    {
        int num = Global.layout.direction;
        // Left
        MyBehaviour.PosSetX(left__Root, _layout.position_X.left * ((float)num));
        // Right
        MyBehaviour.PosSetX(right__Root, _layout.position_X.right * ((float)num));
        // Portrait
        MyBehaviour.ScaleSetX(portrait__Pivot, (float)num);
        // Name
        MyBehaviour.PosSetX(name__Root, _layout.position_X.text.root * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(name__Text__Objs, ref name__Text__Labels, -1, 0f);
        MyBehaviour.ScaleSetX(name__Gender__Obj, (float)num);
        // Boku_Id
        MyBehaviour.PosSetX(boku_Id__Root, _layout.position_X.text.root * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(boku_Id__Text__Objs, ref boku_Id__Text__Labels, -1, 0f);
		// Input Field
		MyBehaviour.PosSetX(input_Field__Text__Root, _layout.position_X.input_Field.text * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(input_Field__Text__Objs, ref input_Field__Text__Labels, -1, 0f);
    }
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float left = -56f;
            public readonly float right = 8.5f;
            public Text text = new Text();
            public Input_Field input_Field = new Input_Field();
            public class Text
            {
                public readonly float root = -50.5f;
            }
            public class Input_Field
            {
                public readonly float text = -44.5f;
            }
        }
    }
}
