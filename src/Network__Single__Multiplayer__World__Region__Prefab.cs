/*
 * Lays out the region picker. The caption is moved and pivoted, and the flags are split into two
 * halves that reuse the same X slots, placed flag_Interval apart from a start offset.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Region__Prefab : MyBehaviour
{
    public GameObject text_Root;
    public GameObject[] text_Objs;
    public UILabel[] text_Labels;

    public GameObject cursor_Obj;
    public GameObject[] region_Objs;
    public UISprite[] region_Sprites;

    public _Layout _layout = new _Layout();

    public void Init()
    {
        int direction = Global.layout.direction;
        PosSetX(text_Root, _layout.position_X.text * direction);
        Label_Language_Pivot_Array(text_Objs, ref text_Labels);
        int half = region_Objs.Length / 2;
        // With 14 flags, half is 7 and half / 2 is 3 by integer division, so init is 3 times
        // Opposite() of 22, times direction. Flags n and n + 7 get the same X.
        float init = half / 2 * _layout.position_X.flag_Interval.Opposite() * direction;
        for (int n = 0; n < region_Objs.Length; n++)
        {
            int count = n;
            if (count >= half)
            {
                count -= half;
            }
            float position = init + (_layout.position_X.flag_Interval * count * direction);
            PosSetX(region_Objs[n], position);
        }
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public readonly float text = -75;
            public readonly float flag_Interval = 22;
        }
    }
}
