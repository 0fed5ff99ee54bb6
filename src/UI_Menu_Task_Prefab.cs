/*
 * Prepares the task menu in two stages. First it hands each text group (content, status, reward)
 * to Language_Combine with the row count. Then it places every part by Global.layout.direction:
 * the page buttons through Layout_Page_Button with 79, and the icons, content, status, reward
 * buttons and candy parts at fixed X offsets. The reward backgrounds only get their X scale set.
 */
using UnityEngine;

public class UI_Menu_Task_Prefab : MyBehaviour
{
	public GameObject[] page__Button__Roots;
	public GameObject[] page__Button__Objs;

	public GameObject[] objs;

	// Icon
	public GameObject[] icon_Objs;
	public UISprite[] icon_Sprites;

	// Text (Main)
	public GameObject[] content_Text_Roots;
	
	public GameObject[][] content_Text_Objs;
	public UILabel[][] content_Text_Labels;

	public GameObject[] content_Text_Bitmap_Objs;
	public UILabel[] content_Text_Bitmap_Labels;

	public GameObject[] content_Text_Dynamic_Objs;
	public UILabel[] content_Text_Dynamic_Labels;
	
	// Text (Status)
	public GameObject[] status_Text_Roots;

	public GameObject[][] status_Text_Objs;
	public UILabel[][] status_Text_Labels;

	public GameObject[] status_Text_Bitmap_Objs;
	public UILabel[] status_Text_Bitmap_Labels;

	public GameObject[] status_Text_Dynamic_Objs;
	public UILabel[] status_Text_Dynamic_Labels;

	// Reward

	public GameObject[] reward_Button_Objs;
	public UISprite[] reward_Sprites;

	public GameObject[] reward_Text_Roots;

	public GameObject[][] reward_Text_Objs;
	public UILabel[][] reward_Text_Labels;

	public GameObject[] reward_Text_Bitmap_Objs;
	public UILabel[] reward_Text_Bitmap_Labels;

	public GameObject[] reward_Text_Dynamic_Objs;
	public UILabel[] reward_Text_Dynamic_Labels;

	public GameObject[] reward_Candy_Objs;
	public GameObject[] reward_Candy_Sprite_Objs;

	public GameObject[] reward_Candy_Label_Objs;
	public UILabel[] reward_Candy_Labels;

	public GameObject[] reward_Bg_Objs;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button_Page = 79f;

			public readonly float icon = -57f;
			public readonly float text = -43f;
			public readonly float status = 33f;

			public Reward reward = new Reward();
			public class Reward
			{
				public readonly float root = 49;

				public Candy candy = new Candy();
				public class Candy
				{
					public readonly float root = 1.5f;
					public readonly float sprite = -8;
				}
			}
		}
	}

	public void Init()
	{
		// Each call passes the jagged arrays and their flat Bitmap and Dynamic sources by ref,
		// with objs.Length as the row count. Label_Language_Pivot_Array_Array later reads
		// content_Text_Objs and status_Text_Objs, which Unity does not serialize, so these calls
		// must come before the layout steps.
		Language_Combine(
			ref content_Text_Objs,
			ref content_Text_Labels,
			ref content_Text_Bitmap_Objs,
			ref content_Text_Bitmap_Labels,
			ref content_Text_Dynamic_Objs,
			ref content_Text_Dynamic_Labels,
			objs.Length);

		Language_Combine(
			ref status_Text_Objs,
			ref status_Text_Labels,
			ref status_Text_Bitmap_Objs,
			ref status_Text_Bitmap_Labels,
			ref status_Text_Dynamic_Objs,
			ref status_Text_Dynamic_Labels,
			objs.Length);

		Language_Combine(
			ref reward_Text_Objs,
			ref reward_Text_Labels,
			ref reward_Text_Bitmap_Objs,
			ref reward_Text_Bitmap_Labels,
			ref reward_Text_Dynamic_Objs,
			ref reward_Text_Dynamic_Labels,
			objs.Length);

		int direction = Global.layout.direction;

		// The page-button offset goes in unscaled. Every other X offset below is multiplied by the
		// direction first.
		Layout_Page_Button(page__Button__Roots, page__Button__Objs,		_layout.position_X.button_Page);

		PosSetX_Array(icon_Objs,			_layout.position_X.icon			* direction);

		// Content
		PosSetX_Array(content_Text_Roots,	_layout.position_X.text			* direction);
		Label_Language_Pivot_Array_Array(content_Text_Objs, ref content_Text_Labels, -1, 0);

		// Status
		PosSetX_Array(status_Text_Roots,	_layout.position_X.status		* direction);
		// Status labels get right as the first pivot argument, where the content and candy label
		// calls pass -1.
		Label_Language_Pivot_Array_Array(status_Text_Objs, ref status_Text_Labels, right, 0);

		// Reward
		PosSetX_Array(reward_Button_Objs,			_layout.position_X.reward.root			* direction);

		PosSetX_Array(reward_Candy_Objs,			_layout.position_X.reward.candy.root	* direction);
		PosSetX_Array(reward_Candy_Sprite_Objs,		_layout.position_X.reward.candy.sprite	* direction);
		Label_Language_Pivot_Array(reward_Candy_Label_Objs, ref reward_Candy_Labels, -1, 0);

		// The reward backgrounds take the direction as their X scale, so a direction of -1 gives
		// them a scale of -1. Their position is left as it is.
		ScaleSetX_Array(reward_Bg_Objs,								direction);
	}
}
