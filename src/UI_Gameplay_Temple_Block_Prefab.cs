/*
 * Holds the prefab's references, which UI_Gameplay_Temple_Block tints, positions and animates.
 * When Init runs, two layout positions are mirrored by the global layout direction.
 */
using UnityEngine;

public class UI_Gameplay_Temple_Block_Prefab : MyBehaviour
{
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;
    public GameObject anchor_Top_Left_Obj;

    public GameObject button_UI_Obj;
    public UISprite button_UI_Sprite;
    public GameObject button_Music_Obj;
    public UISprite button_Music_Sprite;
    public GameObject button_Sound_Obj;
    public UISprite button_Sound_Sprite;

    public GameObject block_Obj;
    public UISprite[] block_1_Sprites;
    public UISprite[] block_2_Sprites;
    public UISprite[] block_3_Sprites;
    public UISprite[] block_4_Sprites;
    public GameObject[] block_Collider_Objs;

    public UISprite[] base_1_Sprites;
    public UISprite[] base_2_Sprites;
    public UISprite[] base_3_Sprites;
    public UISprite[] base_4_Sprites;

    public GameObject bell_Obj;
    public GameObject bell_Bottom_Obj;
    public UISprite[] bell_1_Sprites;
    public UISprite[] bell_2_Sprites;
    public UISprite[] bell_3_Sprites;
    public GameObject[] bell_Collider_Objs;

    public _Layout _layout = new _Layout();
    public class _Layout
    {
        public Position_X position_X = new Position_X();
        public class Position_X
        {
            public readonly float button_UI = 15;
        }
    }

    /// <summary>
    /// Places the top left anchor at the Opposite of half the screen width and the UI button at 15,
    /// both multiplied by Global.layout.direction. With direction 1 the button sits at x 15.
    /// </summary>
    public void Init()
    {
        // Layout.
        int direction = Global.layout.direction;
        PosSetX(anchor_Top_Left_Obj, Pos_X: _Screen.width.Half().Opposite() * direction);

        PosSetX(button_UI_Obj, Pos_X: _layout.position_X.button_UI * direction);
    }
}
