/*
 * Lays out one blacklist entry for the current layout direction. Init multiplies the board, name
 * and ID offsets from _Layout by the integer Global.layout.direction and sets those X positions.
 * It also mirrors the portrait pivot and gender icon by scaling them on X with the same value. The
 * name and ID label arrays go by ref to Label_Language_Pivot_Array, which may replace them.
 */
using System;
using UnityEngine;

public class Network__Account__Blacklist__Prefab : MyBehaviour
{
    public GameObject board__Left__Root;
    public GameObject board__Right__Root;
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
    public GameObject button__Relieve__Root;
    public GameObject[] button__Relieve__Text__Objs;
    public UILabel[] button__Relieve__Text__Labels;
    public _Layout _layout = new _Layout();
    public void Init()
    {
        int num = Global.layout.direction;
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
    /// <summary>
    /// Offsets are readonly, which Unity does not serialize, so they are edited here and not on the
    /// prefab.
    /// </summary>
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
                public Text text = new Text();
                public Name name = new Name();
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
