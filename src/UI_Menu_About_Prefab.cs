/*
 * Lays out the About menu. The page buttons go to Layout_Page_Button with the raw 79 offset. The
 * version icon's -35 X is multiplied by the layout direction. The version text labels go to
 * Label_Language_Pivot_Array with -1, 0.
 */
using UnityEngine;

public class UI_Menu_About_Prefab : MyBehaviour
{
	public GameObject[] page__Button__Roots;
	public GameObject[] page__Button__Objs;
	public GameObject[] page_Objs;
	public GameObject version_Icon_Obj;
	public GameObject[] version_Text_Obj;
	public UILabel[] version_Text_Label;
	public GameObject[] credits_Text_Objs;
	public UILabel[] credits_Text_Labels;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button_Page = 79f;
			public readonly float app_Icon = -35f;
		}
	}

	public void Init()
	{
		int direction = Global.layout.direction;

		Layout_Page_Button(page__Button__Roots, page__Button__Objs,	_layout.position_X.button_Page);

		PosSetX(version_Icon_Obj, _layout.position_X.app_Icon * direction);

		Label_Language_Pivot_Array(version_Text_Obj, ref version_Text_Label, -1, 0);
	}
}
