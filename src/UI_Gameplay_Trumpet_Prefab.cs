/*
 * Keeps public references to the trumpet screen's anchors, buttons, tone display and trumpet part
 * sprites, and Init sets the X positions of two of them. Init reads Global.layout.direction on
 * each call, so it should run after that value is set.
 */
using System;
using UnityEngine;

public class UI_Gameplay_Trumpet_Prefab : MyBehaviour {
	public GameObject[] anchor_Top_Objs;
	public GameObject[] anchor_Bottom_Objs;
	public GameObject[] anchor_Left_Objs;
	public GameObject[] anchor_Right_Objs;
	public GameObject anchor_Top_Left_Obj;
	public GameObject anchor_Left_Obj;
	public GameObject button_UI_Obj;
	public UISprite button_UI_Sprite;
	public GameObject button_Music_Obj;
	public UISprite button_Music_Sprite;
	public GameObject button_Sound_Obj;
	public UISprite button_Sound_Sprite;
	public GameObject button_Step_Pivot;
	public GameObject button_Upper_Obj;
	public GameObject button_Upper_Sprite_Obj;
	public GameObject button_Lower_Obj;
	public GameObject button_Lower_Sprite_Obj;
	public GameObject tone_Obj;
	public UISprite tone_Sprite;
	public GameObject trumpet_Root;
	public UISprite[] trumpet_Mouthpiece_Sprites;
	public UISprite[] trumpet_Middle_Sprites;
	public UISprite[] trumpet_Valve_Back_Sprites;
	public UISprite[] trumpet_Valve_Middle_Sprites;
	public UISprite[] trumpet_Valve_Front_Sprites;
	public UISprite[] trumpet_Bell_Sprites;
	public GameObject trumpet_Mouthpiece_Obj;
	public GameObject[] trumpet_Valve_Objs;
	public GameObject[] trumpet_Valve_Pivots;
	public GameObject trumpet_Bell_Pivot;
	/// <summary>
	/// Holds fixed layout numbers that Init scales by direction.
	/// </summary>
	public _Layout _layout = new _Layout();
	public void Init() {
		// Both X positions are multiplied by this direction, so one layout value serves either
		// orientation; a direction of -1 flips both signs.
		int _direction = Global.layout.direction;
		PosSetX(anchor_Top_Left_Obj,MyExtension.Opposite(MyExtension.Half(_Screen.width))*_direction);
		PosSetX(button_UI_Obj,_layout.position_X.button_UI*_direction);
	}

	public class _Layout {
		public Position_X position_X = new Position_X();
		public class Position_X {
			/// <summary>
			/// Readonly, so this X offset stays 15; with direction -1 Init places the button at
			/// -15.
			/// </summary>
			public readonly float button_UI = 15;
		}
	}
}
