/*
 * Lays out a guest's profile card for the current reading direction. The player image is on one
 * side, and on the other is a column with the name, status, add-friend and detail parts plus the
 * kick and give-candy buttons. Init multiplies each horizontal offset by Global.layout.direction,
 * so a negative direction mirrors the card. It also uses direction as the X scale on the image
 * root and the button backgrounds, so they flip as well.
 */
using System;
using UnityEngine;

public class Network__Multiplayer__Guest__Profile__Prefab : MyBehaviour
{
    //Image.
    public GameObject image_Root;
        public GameObject image_Pivot;
            /// <summary>
            /// These are excluded from serialization, so the guest image object and its component
            /// are assigned at runtime and are not saved with the prefab.
            /// </summary>
            [NonSerialized] public GameObject image_Obj;
            [NonSerialized] public Player__Image image;
    //Info and button.
    public GameObject right_Root;
        public GameObject name_Root;
            public GameObject[] name_Text_Objs;
                public UILabel[] name_Text_Labels;
        public GameObject status_Root;
            public UISprite status_Sprite;
        /// <summary>
        /// Init does not reposition the add-friend and detail parts, so they keep their prefab
        /// positions.
        /// </summary>
        public GameObject add_Friend_Root;
            public GameObject[] add_Friend_Text_Objs;
                public UILabel[] add_Friend_Text_Labels;
            public UISprite[] add_Friend_Bg_Sprites;
        public GameObject detail_Root;
            public GameObject[] detail_Text_Objs;
                public UILabel[] detail_Text_Labels;
        public GameObject button_Kick_Obj;
            public GameObject button_Kick_Icon_Obj;
            public GameObject button_Kick_Text_Root;
                public GameObject[] button_Kick_Text_Objs;
                    public UILabel[] button_Kick_Text_Labels;
            public GameObject button_Kick_Bg_Obj;
        public GameObject button_Give_Candy_Obj;
            public GameObject button_Give_Candy_Icon_Obj;
            public GameObject button_Give_Candy_Text_Root;
                public GameObject[] button_Give_Candy_Text_Objs;
                    public UILabel[] button_Give_Candy_Text_Labels;
            public GameObject button_Give_Candy_Bg_Obj;

    //Layout.
    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float image = -58.5f;
            public readonly float right = 26;
            public Board board   = new Board();
            public class Board
            {
                public readonly float name   = -43;
                public readonly float status = 40.5f;
            }
            /// <summary>
            /// Both buttons share these offsets: kick is at -27 and give candy at +27, times
            /// direction. Inside each button the icon is at -14 and the text at 7.5.
            /// </summary>
            public Button button = new Button();
            public class Button
            {
                public readonly float root = 27;
                public readonly float icon = -14;
                public readonly float text = 7.5f;
            }
        }
    }

    public void Init()
    {
        int direction = Global.layout.direction;

        //Image.
        PosSetX  (image_Root, _layout.position_X.image * direction);
        // Scales the root, so the whole image subtree flips horizontally when direction is
        // negative.
        ScaleSetX(image_Root, direction);
        //Right.
        PosSetX(right_Root, _layout.position_X.right * direction);
            //Name.
            PosSetX(name_Root, _layout.position_X.board.name * direction);
                Label_Language_Pivot_Array(name_Text_Objs, ref name_Text_Labels);
            //Status.
            PosSetX(status_Root, _layout.position_X.board.status * direction);
            //Button kick.
            PosSetX(button_Kick_Obj, _layout.position_X.button.root.Opposite () * direction);
                PosSetX(button_Kick_Icon_Obj, _layout.position_X.button.icon * direction);
                PosSetX(button_Kick_Text_Root, _layout.position_X.button.text * direction);
                // Only the background is flipped. The icon and text keep their scale and are
                // mirrored by position alone, so the text is not drawn reversed.
                ScaleSetX(button_Kick_Bg_Obj, direction);
            //Button give candy.
            PosSetX(button_Give_Candy_Obj, _layout.position_X.button.root * direction);
                PosSetX(button_Give_Candy_Icon_Obj, _layout.position_X.button.icon * direction);
                PosSetX(button_Give_Candy_Text_Root, _layout.position_X.button.text * direction);
                ScaleSetX(button_Give_Candy_Bg_Obj, direction);
    }
}
