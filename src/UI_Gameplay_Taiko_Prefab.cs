/*
 * Holds the references to the taiko drum prefab's parts: edge anchor groups, the UI, music and
 * sound buttons, the collider, the pivot that hit shakes move, and the side, surface, ring, centre
 * circle and soul sprites with their roots. UI_Gameplay_Taiko sets the sprites and then calls
 * Init. Init places the top-left anchor at the Opposite of half the screen width and the UI button
 * at its x offset, both multiplied by the global layout direction.
 */
using UnityEngine;

public class UI_Gameplay_Taiko_Prefab : MyBehaviour
{
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;

    public GameObject anchor_Top_Left_Obj;
        
    public GameObject      button_UI_Obj;
    public UISprite        button_UI_Sprite;
    public GameObject      button_Music_Obj;
    public UISprite        button_Music_Sprite;
    public GameObject      button_Sound_Obj;
    public UISprite        button_Sound_Sprite;

    public GameObject      Collider_Obj;
    public GameObject      pivot;
    
    public  UISprite[]      side_Sprites;
    public  UISprite[]      surface_Sprites;
    public  GameObject      ring_Root;
    public  UISprite[]      ring_Sprites;
    public  GameObject      middle_Circle_Root;
    public  UISprite        middle_Circle_Sprite;
    public  GameObject      soul_Root;
    public  UISprite        soul_Sprite;

    public _Layout        _layout = new _Layout();

    public void Init()
    {
        int Direction = Global.layout.direction;

        PosSetX(anchor_Top_Left_Obj , Half(_Screen.width).Opposite() * Direction);

        PosSetX(button_UI_Obj    , _layout.position_X.button_UI    * Direction);
    }

    public class _Layout
    {
        public Position_X         position_X  = new Position_X();

        public class Position_X
        {
            public readonly float     button_UI           = 15;
        }
    }
}
