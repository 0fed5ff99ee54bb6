/*
 * Spreads the contact buttons evenly in one row, 24 units apart, with the row centred and its
 * order following the layout direction.
 */
using UnityEngine;

public class UI_Menu_Contact_Prefab : MyBehaviour
{
	public GameObject[] text_Objs;
	public UILabel[] text_Labels;
	public GameObject[] button_Objs;
	public GameObject[] button_Icon_Objs;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button_Interval = 24;
		}
	}

	public void Init()
	{
		int direction = Global.layout.direction;

		// The first button starts at Opposite() of half the row span. For 3 buttons that span half
		// is (3 - 1) / 2 * 24 = 24. Each later button is one more interval times the direction
		// further on.
		float position_Base		= (((button_Objs.Length - 1f) / 2f) * _layout.position_X.button_Interval).Opposite() * direction;

		for (int i = 0; i < button_Objs.Length; i++)
		{
			// The computed position is applied to the button's local X here.
			float position = position_Base + ((_layout.position_X.button_Interval * i) * direction);
			PosSetX(button_Objs[i], position);
		}
	}
}
