/*
 * Holds the scene references for a piano gameplay panel: anchor groups for each screen edge, the
 * UI, music and sound buttons with their sprites, a step pivot, upper and lower buttons, a tone
 * sprite and the key objects. Init calls Actives on the key labels and then places the top-left
 * anchor and the UI button along x, using the global layout direction.
 */
using System;
using UnityEngine;

public class UI_Gameplay_Piano_Prefab : MyBehaviour
{
    public GameObject[] anchor_Top_Objs;
    public GameObject[] anchor_Bottom_Objs;
    public GameObject[] anchor_Left_Objs;
    public GameObject[] anchor_Right_Objs;

    public GameObject anchor_Top_Left_Obj;
    public GameObject anchor_Left_Obj;
    
    public GameObject      button_UI_Obj;
    public UISprite        button_UI_Sprite;
    public GameObject      button_Music_Obj;
    public UISprite        button_Music_Sprite;
    public GameObject      button_Sound_Obj;
    public UISprite        button_Sound_Sprite;

    public GameObject      button_Step_Pivot;

    public GameObject      button_Upper_Obj;
    public GameObject      button_Upper_Sprite_Obj;
    public GameObject      button_Lower_Obj;
    public GameObject      button_Lower_Sprite_Obj;

    public GameObject      tone_Obj;
    public UISprite        tone_Sprite;

    public GameObject[]    key_Objs;
    public GameObject[]    key_White_Objs;
    public GameObject[]    key_Black_Objs;
    public GameObject[]    key_White_Sprite_Objs;
    public UISprite[]      key_Black_Sprites;
    public GameObject[]    key_Text_Objs;

    public _Layout        _layout = new _Layout();

    public void Init()
    {
        Actives(key_Text_Objs);

        // Both x positions below are multiplied by this value, so a change of layout direction
        // moves the anchor and the button together.
        int Direction = Global.layout.direction;

        PosSetX(anchor_Top_Left_Obj , Half(_Screen.width).Opposite() * Direction);
        PosSetX(button_UI_Obj       , _layout.position_X.button_UI    * Direction);
    }

    public class _Layout
    {
        public Position_X         position_X  = new Position_X();

        public class Position_X
        {
            /// <summary>
            /// This is the UI button's x offset before the direction multiply: for a direction of 1
            /// the button sits at 15, and for a direction of -1 at -15.
            /// </summary>
            public readonly float     button_UI           = 15;
        }
    }
}
