/*
 * Positions the unlock tile menu along X: it places the page buttons, then spaces the slot objects
 * evenly in the global layout direction.
 */
using UnityEngine;


public class UI_Menu_Unlock_Tile_Prefab : MyBehaviour {
	public GameObject[]			text_Objs;
	public UILabel[]			text_Labels;

	public GameObject			slot_Root;
	public GameObject[]			slot_Objs;
	public UISprite[]			slot_Border_Sprites;
	public UISprite[]			slot_Bg_Sprites;

	/// <summary>
	/// Unity skips NonSerialized fields, so these arrays are never filled from scene or prefab
	/// data.
	/// </summary>
	[System.NonSerialized]
	public GameObject[]			slot_Sprite_Roots;
	[System.NonSerialized]
	public Tile__Prefab[]		slot_Sprites;

	public GameObject[]			button__Page__Roots;
	public GameObject[]			button__Page__Objs;

	public _Layout				_layout = new _Layout();

	public class _Layout {
		public Position_X		position_X = new Position_X();

		public class Position_X {
			public readonly int	page = 69;
			public readonly int	button_Interval = 17;
		}
	}

	public void Init() {
		int direction = Global.layout.direction;

		// Position_X - Page Button.
		Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);

		// Position_X - Set.
		float beingX = (slot_Objs.Length / 2 * _layout.position_X.button_Interval).Opposite() * direction;

		// Integer halving gives 4 and 5 slots the same start value, 2 * 17 = 34, before Opposite
		// and direction apply; slot i then sits 17 * i * direction from it.
		for (int i=0; i<slot_Objs.Length; i++) {
			float posX = beingX + _layout.position_X.button_Interval * i * direction;
			MyBehaviour.PosSetX(slot_Objs[i], posX);
		}
	}
}
