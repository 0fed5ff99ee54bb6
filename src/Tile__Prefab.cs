/*
 * Gathers the per-depth GameObject and UISprite arrays filled in the inspector into the jagged
 * arrays objs and sprites, indexed by the _Tile.depth values, and hides the color marker after
 * setting its sprite depth.
 */
using UnityEngine;

public class Tile__Prefab : MyBehaviour
{
    // All depth
    public GameObject[] obj;
    public GameObject[][] objs;
    public UISprite[][] sprites;

    // Each depth
    public GameObject[] back_Objs;
    public UISprite[] back_Sprites;
    public GameObject[] middle_Objs;
    public UISprite[] middle_Sprites;
    public GameObject[] front_Objs;
    public UISprite[] front_Sprites;
    public GameObject[] text_Objs;
    public UISprite[] text_Sprites;
    public GameObject[] wire_1_Objs;
    public UISprite[] wire_1_Sprites;
    public GameObject[] wire_2_Objs;
    public UISprite[] wire_2_Sprites;

    // String
    public GameObject string_Obj;
    public UILabel string_Label;

    // Color
    public GameObject color_Obj;
    public UISprite color_Sprite;

    public void Init()
    {
        // All depth
        objs = new GameObject[_Tile.depth.number][];
        sprites = new UISprite[_Tile.depth.number][];

        // Each Depth
        Init_Set(_Tile.depth.back, ref back_Objs, ref back_Sprites);
        Init_Set(_Tile.depth.middle, ref middle_Objs, ref middle_Sprites);
        Init_Set(_Tile.depth.front, ref front_Objs, ref front_Sprites);
        Init_Set(_Tile.depth.text, ref text_Objs, ref text_Sprites);
        Init_Set(_Tile.depth.wire._1, ref wire_1_Objs, ref wire_1_Sprites);
        Init_Set(_Tile.depth.wire._2, ref wire_2_Objs, ref wire_2_Sprites);

        Active(color_Obj, false);
        Sprite_Depth(ref color_Sprite, _Sprite.depth.toggle_Mode.tile_Color);
    }
    void Init_Set(int Depth, ref GameObject[] Objs, ref UISprite[] Sprites)
    {
        // Both lengths come from Objs, so each Sprites array must be at least as long as its Objs
        // array. Entries stay paired by index.
        objs[Depth] = new GameObject[Objs.Length];
        sprites[Depth] = new UISprite[Objs.Length];

        for (int i = 0; i < objs[Depth].Length; i++)
        {
            objs[Depth][i] = Objs[i];
            sprites[Depth][i] = Sprites[i];
        }
        // The ref parameters clear the per-depth fields themselves, so after Init only objs and
        // sprites hold these references and a second Init call would find null arrays.
        Objs = null;
        Sprites = null;
    }
}
