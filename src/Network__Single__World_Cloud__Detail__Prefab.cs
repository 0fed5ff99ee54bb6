using UnityEngine;

/// <summary>
/// The world cloud's detail page, shared by share and download: the world's snapshot (tapped to
/// zoom), its title (tapped to edit while sharing), size, date and sharer, and the like button with
/// its count (download only).
/// </summary>
public class Network__Single__World_Cloud__Detail__Prefab : MyBehaviour
{
    public GameObject snapshot__Root;
    public GameObject snapshot__Texture__Obj;
    public UITexture snapshot__Texture;
    public GameObject snapshot__Zoom__Root;

    public GameObject title__Root;
    public GameObject title_Input_Obj;
    public GameObject title__Label__Obj;
    public UILabel title__Label;
    public GameObject title__Pen__Obj;

    public GameObject info__Root;
    public GameObject world_Size__Label__Obj;
    public UILabel world_Size__Label;
    public GameObject date__Label__Obj;
    public UILabel date__Label;
    public GameObject user_Name__Label__Obj;
    public UILabel user_Name__Label;

    public GameObject button__Rate__Root;
    public UISprite button__Rate__Sprite;
    public GameObject rate__Label__Obj;
    public UILabel rate__Label;

    public _Layout _layout = new _Layout();

    public void Init()
    {
        int direction = Global.layout.direction;
        PosSetX(snapshot__Root, _layout.position_X.snapshot * direction);
        PosSetX(snapshot__Zoom__Root, _layout.position_X.snapshot_Zoom * direction);
        PosSetX(title__Root, _layout.position_X.board * direction);
        Label_Language_Pivot(title__Label__Obj, ref title__Label);
        PosSetX(title__Pen__Obj, _layout.position_X.title_Pen * direction);
        // The pen is mirrored with the reading direction, as the room name's pen is.
        ScaleSetX(title__Pen__Obj, direction);
        PosSetX(info__Root, _layout.position_X.board * direction);
        Label_Language_Pivot(world_Size__Label__Obj, ref world_Size__Label);
        Label_Language_Pivot(date__Label__Obj, ref date__Label);
        Label_Language_Pivot(user_Name__Label__Obj, ref user_Name__Label);
        PosSetX(button__Rate__Root, _layout.position_X.button__Rate * direction);
        Label_Language_Pivot(rate__Label__Obj, ref rate__Label);
    }

    public class _Layout
    {
        public Position_X position_X = new Position_X();

        public class Position_X
        {
            public readonly float snapshot = -45;
            public readonly float snapshot_Zoom = -12;
            public readonly float board = 10;
            public readonly float title_Pen = 74;
            public readonly float button__Rate = 60;
        }
    }
}
