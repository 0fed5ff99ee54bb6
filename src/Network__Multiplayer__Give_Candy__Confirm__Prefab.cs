/*
 * Positions the two player images, the arrow and the candy amount of the give-candy confirmation
 * for the current reading direction. Init puts the local player's image at the negated image
 * offset and the guest's at the positive one, so with direction -1 they trade sides. It flips each
 * image root and the arrow by using direction as their X scale.
 */
using System;
using UnityEngine;

public class Network__Multiplayer__Give_Candy__Confirm__Prefab : MyBehaviour
{
    public GameObject[] player_Roots;
        public GameObject[] image_Roots;
            public GameObject[] image_Pivots;
                   /// <summary>
                   /// These are left out of serialization, so the image references are filled at
                   /// runtime and are not stored with the prefab.
                   /// </summary>
                   [NonSerialized] public GameObject[] image_Objs;
                   [NonSerialized] public Player__Image[] images;
        public UISprite[] color_Sprites;
    public GameObject arrow_Sprite_Obj;
    public UILabel[] name_Labels;


    public GameObject candy_Root;
        public GameObject candy_Candy_Obj;
        public GameObject candy_Label_Obj;
            public UILabel candy_Label;

    //Layout.
    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float image = 59.5f;
            
            public readonly float arrow = 2;

            public Candy candy = new Candy();
            public class Candy
            {
                public readonly float root  = 2f;
                public readonly float candy = -8f;
            }
        }
    }

    public void Init()
    {
        int direction = Global.layout.direction;

        //My image.
        PosSetX   (player_Roots[0], _layout.position_X.image.Opposite() * direction);
        ScaleSetX (  image_Roots[0], direction);
        //Guest image.
        PosSetX   (player_Roots[1], _layout.position_X.image * direction);
        ScaleSetX (  image_Roots[1], direction);
        //Arrow.
        PosSetX(arrow_Sprite_Obj, _layout.position_X.arrow * direction);
        ScaleSetX(arrow_Sprite_Obj, direction);
        //Candy.
        PosSetX(candy_Root, _layout.position_X.candy.root * direction);
            // The candy icon's -8 is multiplied by the same direction as its root's 2, so both
            // mirror together.
            PosSetX(candy_Candy_Obj, _layout.position_X.candy.candy * direction);
        Label_Language_Pivot(candy_Label_Obj, ref candy_Label);
    }
}
