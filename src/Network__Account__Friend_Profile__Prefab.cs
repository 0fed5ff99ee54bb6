/*
 * Sets up a friend profile panel. Init first builds the per-button label arrays with
 * Language_Combine and a per-button table of background sprites. It then places the board, reject
 * marker, name and ID rows by multiplying _Layout offsets with the integer
 * Global.layout.direction. The portrait and gender icon are mirrored by scaling them on X. The
 * sprite table is filled row by row from the three inspector arrays through Init__Button__Sprite,
 * which needs the rows allocated first.
 */
using System;
using UnityEngine;

public class Network__Account__Friend_Profile__Prefab : MyBehaviour
{
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;
    public GameObject portrait__Pivot;
    [NonSerialized]
    public GameObject portrait__Obj;
    [NonSerialized]
    public Portrait__Prefab portrait__Cls;
    public GameObject portrait__Reject__Root;
    public GameObject name__Root;
    public GameObject[] name__Text__Objs;
    public UILabel[] name__Text__Labels;
    public GameObject name__Gender__Root;
    public GameObject name__Gender__Obj;
    public UISprite name__Gender__Sprite;
    public GameObject boku_Id__Root;
    public GameObject[] boku_Id__Text__Objs;
    public UILabel[] boku_Id__Text__Labels;
    public GameObject[] button__Roots;
    /// <summary>
    /// Unity does not serialize jagged arrays, so these start unset from the inspector and are
    /// handed by ref to Language_Combine in Init, with button__Roots.Length as the count.
    /// </summary>
    public GameObject[][] button__Text__Objs;
    public UILabel[][] button__Text__Labels;
    public GameObject[] button__Text__Bitmap__Objs;
    public UILabel[] button__Text__Bitmap__Labels;
    public GameObject[] button__Text__Dynamic__Objs;
    public UILabel[] button__Text__Dynamic__Labels;
    public UISprite[][] button__Bg__Sprites;
    public UISprite[] button_1__Bg__Sprites;
    public UISprite[] button_2__Bg__Sprites;
    public UISprite[] button_3__Bg__Sprites;
    public _Layout _layout = new _Layout();
    public void Init()
    {
		// Button (Language)
		MyBehaviour.Language_Combine(ref button__Text__Objs, ref button__Text__Labels, ref button__Text__Bitmap__Objs, ref button__Text__Bitmap__Labels, ref button__Text__Dynamic__Objs, ref button__Text__Dynamic__Labels, button__Roots.Length);
        // Button (Sprites)
        button__Bg__Sprites = new UISprite[button__Roots.Length][];
        for (int i = 0; i < button__Roots.Length; i++)
        {
            button__Bg__Sprites[i] = new UISprite[button_1__Bg__Sprites.Length];
        }
        // Ids 0 to 2 are fixed, so button__Roots needs at least three entries or indexing a
        // missing row throws; any rows past index 2 stay filled with nulls.
        Init__Button__Sprite(0, button_1__Bg__Sprites);
        Init__Button__Sprite(1, button_2__Bg__Sprites);
        Init__Button__Sprite(2, button_3__Bg__Sprites);
        int num = Global.layout.direction;
        // Board
        MyBehaviour.PosSetX(board__Left__Root, _layout.position_X.board.left * ((float)num));
        MyBehaviour.PosSetX(board__Right__Root, _layout.position_X.board.right * ((float)num));
        // Portrait
        MyBehaviour.ScaleSetX(portrait__Pivot, (float)num);
        // The reject marker is moved rather than scaled: 5.5 becomes -5.5 when direction is -1.
        MyBehaviour.PosSetX(portrait__Reject__Root, _layout.position_X.board.portrait.reject * ((float)num));
        // Name
        MyBehaviour.PosSetX(name__Root, _layout.position_X.board.text.root * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(name__Text__Objs, ref name__Text__Labels, -1, 0f);
        MyBehaviour.ScaleSetX(name__Gender__Obj, (float)num);
        // Boku_Id
        MyBehaviour.PosSetX(boku_Id__Root, _layout.position_X.board.text.root * ((float)num));
		MyBehaviour.Label_Language_Pivot_Array(boku_Id__Text__Objs, ref boku_Id__Text__Labels, -1, 0f);
    }
    private void Init__Button__Sprite(int Id, UISprite[] Sprites)
    {
        // Copies as many sprites as the row holds. A source shorter than button_1__Bg__Sprites
        // throws IndexOutOfRangeException, and extra entries are ignored: with 2 slots and 3
        // sprites in button_3, the third is dropped.
        for (int a = 0; a < button__Bg__Sprites[Id].Length; a++)
        {
            button__Bg__Sprites[Id][a] = Sprites[a];
        }
    }
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public Board board = new Board();
            public class Board
            {
                public readonly float left = -56f;
                public readonly float right = 8.5f;
                public Portrait portrait = new Portrait();
                public Text text = new Text();
                public Name name = new Name();
                public class Portrait
                {
                    public readonly float reject = 5.5f;
                }
                public class Text
                {
                    public readonly float root = -50.5f;
                }
                public class Name
                {
                    public Gender gender = new Gender();
                    public class Gender
                    {
                        public readonly float interval = 5f;
                        public readonly float offset = 2.5f;
                    }
                }
            }
        }
    }
}
