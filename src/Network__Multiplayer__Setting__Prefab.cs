/*
 * Holds references and fixed horizontal offsets for one multiplayer setting row, which has a text
 * label and a toggle with an icon and a label. It has no Init, so the offsets in _layout take
 * effect only where other code reads them.
 */
using UnityEngine;

public class Network__Multiplayer__Setting__Prefab : MonoBehaviour
{
    //Text.
    public GameObject   text_Root;
        public GameObject[] text_Objs;
            public UILabel[] text_Labels;
    //Toggle.
    public GameObject     toggle_Icon_Obj;
    public GameObject     toggle_Text_Root;
        public GameObject[] toggle_Text_Objs;
            public UILabel[] toggle_Text_Labels;
    public GameObject  toggle_Obj;
        public GameObject  toggle_Sprite_Obj;
            public UISprite    toggle_Sprite;

    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float text = -75;

            public Toggle toggle = new Toggle();
            public class Toggle
            {
                public readonly float icon = -67;
                public readonly float text = -54;
                /// <summary>
                /// The toggle itself sits on the opposite side, at 66.5.
                /// </summary>
                public readonly float toggle = 66.5f;
            }
        }
    }
}
