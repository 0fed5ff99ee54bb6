using UnityEngine;

/// <summary>
/// Calculator panel opened from a calculator tile: a close button, the display and the keys, whose
/// order follows UI_Gameplay_Calculator's key ids (0 to 9, point, add, subtract, multiply, divide,
/// equal, clear).
/// </summary>
public class UI_Gameplay_Calculator_Prefab : MyBehaviour
{
	public GameObject anchor_Top_Obj;

	public GameObject button_Close_Obj;

	public UISprite[] body_Sprites;

	public GameObject display_Obj;
	public UILabel display_Label;

	public GameObject[] key_Objs;
	public UISprite[] key_Sprites;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button_Close = 91.5f;
		}
	}

	public void Init()
	{
		PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);

		int direction = Global.layout.direction;

		// Close Button
		PosSetX(button_Close_Obj, _layout.position_X.button_Close * direction);
	}
}
