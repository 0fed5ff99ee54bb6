/*
 * Lays out the world cloud browse page for the reading direction. Init reads
 * Global.layout.direction once and multiplies most fixed X positions in _layout by it, so the page
 * mirrors when that value is -1. It places the three world slots, the page buttons, the search
 * button and keyword, the date filters and the sort button this way, and sets the label pivots.
 * Positions change only when Init runs.
 */
using UnityEngine;

/// <summary>
/// The world cloud's browse page: three shared worlds a page (snapshot, title and likes, each
/// snapshot with a zoom button and colliders that open its detail), the page buttons, the keyword
/// search, the day/month/year filters and the sort by likes.
/// </summary>
public class Network__Single__World_Cloud__Browse__Prefab : MyBehaviour
{
    public GameObject[] world__Roots;
    public GameObject[] snapshot__Texture__Objs;
    public UITexture[] snapshot__Textures;
    public GameObject[] snapshot__Zoom__Roots;
    public GameObject[] snapshot__Colliders_1;
    public GameObject[] snapshot__Colliders_2;
    public GameObject[] snapshot__Colliders_3;
    public GameObject[] title__Label__Objs;
    public UILabel[] title__Labels;
    public GameObject[] rate__Label__Objs;
    public UILabel[] rate__Labels;

    public GameObject[] button__Page__Roots;
    public GameObject[] button__Page__Objs;

    public GameObject button__Search__Root;
    public GameObject button__Search__Obj;
    public GameObject keyword__Label__Obj;
    public UILabel keyword__Label;

    public GameObject button_Day_Obj;
    public UISprite button_Day_Sprite;
    public UILabel button_Day_Label;
    public GameObject button_Month_Obj;
    public UISprite button_Month_Sprite;
    public UILabel button_Month_Label;
    public GameObject button_Year_Obj;
    public UISprite button_Year_Sprite;
    public UILabel button_Year_Label;
    public GameObject button__Sort__Rate__Root;
    public UISprite button__Sort__Rate__Sprite;
    public UILabel button__Sort__Rate__Label;

    public GameObject message__Label__Obj;
    public UILabel message__Label;

    public _Layout _layout = new _Layout();

    public void Init()
    {
        int direction = Global.layout.direction;
        // The three worlds stand in a row, the first on the reading side.
        for (int n = 0; n < world__Roots.Length; n++)
        {
            // Slot n sits at (-56 + 56 × n) × direction, giving -56, 0 and 56 when direction is 1,
            // and 56, 0 and -56 when it is -1. The loop is bounded by world__Roots.Length, so the
            // title and rate arrays must be at least as long.
            PosSetX(world__Roots[n], (_layout.position_X.world_Start + _layout.position_X.world_Interval * n) * direction);
            Label_Language_Pivot(title__Label__Objs[n], ref title__Labels[n]);
            Label_Language_Pivot(rate__Label__Objs[n], ref rate__Labels[n]);
        }
        Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);
        PosSetX(button__Search__Root, _layout.position_X.search * direction);
        // Scaling X by the direction mirrors the search button's graphic when the direction is -1.
        ScaleSetX(button__Search__Obj, direction);
        // The keyword label gets its X from the pivot helper, not from PosSetX.
        Label_Language_Pivot(keyword__Label__Obj, ref keyword__Label, -1, _layout.position_X.keyword);
        // Day, month and year stand 24 apart, at -20, 4 and 28 before mirroring.
        PosSetX(button_Day_Obj, _layout.position_X.day * direction);
        PosSetX(button_Month_Obj, _layout.position_X.month * direction);
        PosSetX(button_Year_Obj, _layout.position_X.year * direction);
        PosSetX(button__Sort__Rate__Root, _layout.position_X.sort_Rate * direction);
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            /// <summary>
            /// Local X offsets for direction 1. Init multiplies them by the direction, except page,
            /// which goes to Layout_Page_Button unchanged.
            /// </summary>
            public readonly float world_Start = -56;
            public readonly float world_Interval = 56;
            public readonly float page = 79;
            public readonly float search = 78.5f;
            public readonly float keyword = -59.5f;
            public readonly float day = -20;
            public readonly float month = 4;
            public readonly float year = 28;
            public readonly float sort_Rate = 56;
        }
    }
}
