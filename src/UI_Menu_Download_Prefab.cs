/*
 * Puts the app icon and the store badge at the same 35.5 offset, with Opposite() applied to the
 * icon's. Both are multiplied by the layout direction, so a direction of -1 mirrors both
 * positions.
 */
using UnityEngine;

public class UI_Menu_Download_Prefab : MyBehaviour
{
	public GameObject app_Icon_Obj;
	public GameObject[] app_Icon_Text_Objs;
	public UILabel[] app_Icon_Text_Labels;

	public GameObject app_Store_Obj;
	public GameObject[] app_Store_Text_Objs;
	public UILabel[] app_Store_Text_Labels;

	public UISprite qr_Code__Sprite;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float content = 35.5f;
		}
	}

	public void Init()
	{
		int direction = Global.layout.direction;

		PosSetX(app_Icon_Obj, _layout.position_X.content.Opposite()	* direction);
		PosSetX(app_Store_Obj, _layout.position_X.content			* direction);
	}
}
