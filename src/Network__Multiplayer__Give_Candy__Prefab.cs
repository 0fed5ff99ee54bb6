/*
 * Lays out the give-candy dialog for the current reading direction. The dialog has a text block
 * with the recipient's name and the current, given and remaining candy amounts, with a numeric
 * keyboard beside it. Init multiplies each horizontal offset from _layout by
 * Global.layout.direction, so a negative direction mirrors the dialog, and it re-pivots each
 * localized label after its root is placed. Value labels are handled differently from their
 * titles: they get the side offset only when direction equals right, and otherwise sit at 0.
 */
using UnityEngine;

public class Network__Multiplayer__Give_Candy__Prefab : MyBehaviour
{
    //Text.
    public GameObject text_Root;
        public GameObject give_Candy_To_Text_Root;
                public GameObject[] give_Candy_To_Text_Objs;
                    public UILabel[] give_Candy_To_Text_Labels;
                public GameObject guest_Name_Root;
                    public GameObject guest_Name_Obj;
                        public UILabel guest_Name_Label;
        public GameObject[] value_Objs;
        public GameObject current_Candy_Obj;
        public GameObject current_Text_Root;
            public GameObject[] current_Text_Objs;
                public UILabel[] current_Text_Labels;
            public GameObject current_Value_Root;
                public GameObject current_Value_Obj;
                    public UILabel current_Value_Label;
        public GameObject give_Text_Root;
            public GameObject[] give_Text_Objs;
                public UILabel[] give_Text_Labels;
            public GameObject give_Value_Root;
                public GameObject give_Value_Obj;
                    public UILabel give_Value_Label;
        public GameObject remain_Text_Root;
            public GameObject[] remain_Text_Objs;
                public UILabel[] remain_Text_Labels;
            public GameObject remain_Value_Root;
                public GameObject remain_Value_Obj;
                    public UILabel remain_Value_Label;
        
    //Keyboard
    public GameObject keyboard_Root;

        /// <summary>
        /// Holds the entered amount as a single label; unlike the other texts, it has no
        /// per-language object array.
        /// </summary>
        public UILabel keyboard_Value_Label;

        public GameObject keyboard_Clear_Obj;
            public UISprite keyboard_Clear_Sprite;
            public GameObject keyboard_Clear_Text_Obj;
                public GameObject[] keyboard_Clear_Text_Objs;
                    public UILabel[] keyboard_Clear_Text_Labels;

        public GameObject keyboard_Back_Obj;
            public UISprite keyboard_Back_Sprite;
            public GameObject keyboard_Back_Icon_Obj;
                public UISprite keyboard_Back_Icon_Sprite;
        
        public GameObject[] keyboard_Number_Objs;
                public UISprite[] keyboard_Number_Sprites;
            public GameObject[] keyboard_Number_Text_Objs;
                public UILabel[] keyboard_Number_Text_Labels;
            /// <summary>
            /// These extra object arrays belong to the number keys with these suffixes; Init does
            /// not touch any of them.
            /// </summary>
            public GameObject[] keyboard_Number_1_Objs;
            public GameObject[] keyboard_Number_2_Objs;
            public GameObject[] keyboard_Number_4_Objs;
            public GameObject[] keyboard_Number_5_Objs;
        
        public GameObject  keyboard_Ok_Obj;
            public UISprite keyboard_Ok_Sprite;
            public GameObject keyboard_Ok_Text_Obj;
                public GameObject[] keyboard_Ok_Text_Objs;
                    public UILabel[] keyboard_Ok_Text_Labels;

    //Layout.
    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public Text text = new Text();
            public class Text
            {
                /// <summary>
                /// These are offsets inside the text block. Titles sit at the negated side offset
                /// (-33.5 before direction) and values at +33.5. The candy icon sits at -42.5, and
                /// the remain title has its own -29.5.
                /// </summary>
                public readonly float root   = -37.5f;
                public readonly float side   =  33.5f;
                public readonly float candy  = -42.5f;
                public readonly float remain = -29.5f;
            }
            
            public Keyboard keyboard = new Keyboard();
            public class Keyboard
            {
                /// <summary>
                /// The keyboard sits at 45.5, on the other side from the text root at -37.5, so at
                /// direction 1 their centres are 83 units apart.
                /// </summary>
                public readonly float root = 45.5f;
            }
        }
    }

        public void Init()
    {
        int direction = Global.layout.direction;

        //Text.
        PosSetX(text_Root, _layout.position_X.text.root * direction);
            // The heading and the guest name both use the negated side offset, so with direction 1
            // each goes to -33.5 and with -1 each goes to 33.5.
            PosSetX(give_Candy_To_Text_Root, _layout.position_X.text.side.Opposite () * direction);
                Label_Language_Pivot_Array(give_Candy_To_Text_Objs, 
                            ref give_Candy_To_Text_Labels);
            PosSetX(guest_Name_Root, _layout.position_X.text.side.Opposite () * direction);
                Label_Language_Pivot(guest_Name_Obj, ref guest_Name_Label);

            PosSetX(current_Candy_Obj, _layout.position_X.text.candy * direction);

            PosSetX(current_Text_Root, _layout.position_X.text.side.Opposite () * direction);
                Label_Language_Pivot_Array(current_Text_Objs, 
                            ref current_Text_Labels);
                // Only when direction equals right is the value moved to side times direction.
                // Otherwise it is reset to 0, so in the mirrored layout it sits at its parent's
                // origin and not at -33.5.
                if(direction == right) PosSetX(current_Value_Root, _layout.position_X.text.side * direction);
                else              PosSetX(current_Value_Root, 0);
            PosSetX(give_Text_Root, _layout.position_X.text.side.Opposite () * direction);
                Label_Language_Pivot_Array(give_Text_Objs, 
                            ref give_Text_Labels);
                if(direction == right) PosSetX(give_Value_Root, _layout.position_X.text.side * direction);
                else              PosSetX(give_Value_Root, 0);

            // The remain title uses its own -29.5 offset instead of the negated side offset that
            // the other titles use.
            PosSetX(remain_Text_Root, _layout.position_X.text.remain * direction);
                Label_Language_Pivot_Array(remain_Text_Objs, 
                            ref remain_Text_Labels);
                if(direction == right) PosSetX(remain_Value_Root, _layout.position_X.text.side * direction);
                else              PosSetX(remain_Value_Root, 0);
        //Keyboard.
        PosSetX(keyboard_Root , _layout.position_X.keyboard.root * direction);
    }
}
