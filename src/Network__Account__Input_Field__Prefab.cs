/*
 * Prepares a form of labelled input rows, each with a title, colon, field and message, plus a
 * forgotten-password button. Init first hands each group's jagged text arrays, with their bitmap
 * and dynamic arrays, to Language_Combine, sized by that group's root count. Only afterwards does
 * it apply Label_Language_Pivot_Array_Array to the same jagged arrays. Positions come from _Layout
 * offsets multiplied by the integer Global.layout.direction, with PosSetX_Array giving every
 * element of a group one shared X.
 */
using UnityEngine;

public class Network__Account__Input_Field__Prefab : MyBehaviour
{
    public GameObject[] title__Roots;
    public GameObject[] title__Text__Roots;
    /// <summary>
    /// Unity does not serialize jagged arrays, so these start unset from the inspector and are
    /// given to Language_Combine by ref in Init.
    /// </summary>
    public GameObject[][] title__Text__Objs;
    public UILabel[][] title__Text__Labels;
    public GameObject[] title__Text__Bitmap__Objs;
    public UILabel[] title__Text__Bitmap__Labels;
    public GameObject[] title__Text__Dynamic__Objs;
    public UILabel[] title__Text__Dynamic__Labels;
    public GameObject[] colon__Objs;
    public GameObject[] input_Field__Roots;
    public GameObject[] input_Field__Text__Roots;
    public GameObject[][] input_Field__Text__Objs;
    public UILabel[][] input_Field__Text__Labels;
    public GameObject[] input_Field__Text__Bitmap__Objs;
    public UILabel[] input_Field__Text__Bitmap__Labels;
    public GameObject[] input_Field__Text__Dynamic__Objs;
    public UILabel[] input_Field__Text__Dynamic__Labels;
    public GameObject[] input_Field__Icon__Roots;
    public GameObject[] input_Field__Icon__Pivots;
    public UISprite[] input_Field__Icon__Sprites;
    public GameObject[] message__Roots;
    public GameObject[][] message__Text__Objs;
    public UILabel[][] message__Text__Labels;
    public GameObject[] message__Text__Bitmap__Objs;
    public UILabel[] message__Text__Bitmap__Labels;
    public GameObject[] message__Text__Dynamic__Objs;
    public UILabel[] message__Text__Dynamic__Labels;
    public GameObject button__Forget_Password__Root;
    public GameObject[] button__Forget_Password__Text__Objs;
    public UILabel[] button__Forget_Password__Text__Labels;
    public _Layout _layout = new _Layout();
    public void Init()
    {
		// Title
		MyBehaviour.Language_Combine(ref title__Text__Objs, ref title__Text__Labels, ref title__Text__Bitmap__Objs, ref title__Text__Bitmap__Labels, ref title__Text__Dynamic__Objs, ref title__Text__Dynamic__Labels, title__Roots.Length);
		// Input Field
		MyBehaviour.Language_Combine(ref input_Field__Text__Objs, ref input_Field__Text__Labels, ref input_Field__Text__Bitmap__Objs, ref input_Field__Text__Bitmap__Labels, ref input_Field__Text__Dynamic__Objs, ref input_Field__Text__Dynamic__Labels, input_Field__Roots.Length);
		// Message
		MyBehaviour.Language_Combine(ref message__Text__Objs, ref message__Text__Labels, ref message__Text__Bitmap__Objs, ref message__Text__Bitmap__Labels, ref message__Text__Dynamic__Objs, ref message__Text__Dynamic__Labels, message__Roots.Length);
        // Read after the language step and applied to each offset: with direction -1 titles sit at
        // 75, colons at 35.5 and messages at 52.
        int num = Global.layout.direction;
        // Title
        MyBehaviour.PosSetX_Array(title__Text__Roots, _layout.position_X.title * ((float)num));
		// Must stay after the Language_Combine calls, because it takes the jagged arrays those
		// calls received by ref and so sees whatever they assigned.
		MyBehaviour.Label_Language_Pivot_Array_Array(title__Text__Objs, ref title__Text__Labels, -1, 0f);
        // Colon
        MyBehaviour.PosSetX_Array(colon__Objs, _layout.position_X.colon * ((float)num));
        // Input_Field
        MyBehaviour.PosSetX_Array(input_Field__Roots, _layout.position_X.input_Field.root * ((float)num));
        MyBehaviour.PosSetX_Array(input_Field__Text__Roots, _layout.position_X.input_Field.text * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array_Array(input_Field__Text__Objs, ref input_Field__Text__Labels, -1, 0f);
        // At direction 1 the icon sits at 43.5 while the field text sits at -46, which puts them
        // on opposite sides of the field.
        MyBehaviour.PosSetX_Array(input_Field__Icon__Roots, _layout.position_X.input_Field.icon * ((float)num));
        // Message
        MyBehaviour.PosSetX_Array(message__Roots, _layout.position_X.message * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array_Array(message__Text__Objs, ref message__Text__Labels, -1, 0f);
        // Button_1 (Forget_Password)
        MyBehaviour.PosSetX(button__Forget_Password__Root, _layout.position_X.button__Forget_Password * ((float)num));
    }
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float title = -75f;
            public readonly float colon = -35.5f;
            public Input_Field input_Field = new Input_Field();
            public readonly float message = -52f;
            public readonly float button__Forget_Password = 23f;
            public class Input_Field
            {
                /// <summary>
                /// The same 23 as button__Forget_Password, so the field roots and that button line
                /// up in X.
                /// </summary>
                public readonly float root = 23f;
                public readonly float text = -46f;
                public readonly float icon = 43.5f;
            }
        }
    }
}
