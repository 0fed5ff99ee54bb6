/*
 * Builds the unlock-dressing slot grid from three flat lists and lays it out. Init_Object runs
 * first. It sizes three jagged arrays (slot objects, icon sprites, background sprites) by page
 * from mag.ui.menu.dressing.type_Slot_Objs, copies the shape, handheld and colour lists into their
 * rows, and then nulls those lists. Each Init_Type method then centres its page's slots in a row,
 * 17 apart and mirrored by the layout direction, and sizes that page's background to fit.
 */
using UnityEngine;

public class UI_Menu_Unlock_Dressing_Prefab : MyBehaviour
{
	/// <summary>
	/// Supplies the page indices and the per-page slot counts. It must be assigned before Init,
	/// since Init_Object reads it first.
	/// </summary>
	public Manager mag;

	public GameObject[] text_Objs;
	public UILabel[] text_Labels;

	// Button

	public GameObject slot_Root;
	public GameObject[] page_Objs;
	public UISprite[] page_Bg_Sprites;

	/// <summary>
	/// Filled by Init_Object with one row per page, indexed by the mag.ui.menu.dressing.type._page
	/// values. Unity does not serialize these arrays, so they hold nothing until Init runs.
	/// </summary>
	public GameObject[][] slot_Objs;
	public GameObject[] slot_Shape_Objs;
	public GameObject[] slot_Handheld_Objs;
	public GameObject[] slot_Color_Objs;

	public UISprite[][] slot_Icon_Sprites;
	public UISprite[] slot_Icon_Shape_Sprites;
	public UISprite[] slot_Icon_Handheld_Sprites;
	public UISprite[] slot_Icon_Color_Sprites;

	public UISprite[][] slot_Bg_Sprites;
	public UISprite[] slot_Bg_Shape_Sprites;
	public UISprite[] slot_Bg_Handheld_Sprites;
	public UISprite[] slot_Bg_Color_Sprites;

	public UISprite[] slot_Color_Sprites;

	// Button (Page)

	public GameObject[] button__Page__Roots;
	public GameObject[] button__Page__Objs;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			/// <summary>
			/// The page buttons' offset, passed to Layout_Page_Button without the direction.
			/// </summary>
			public readonly int page = 69;

			/// <summary>
			/// The slot spacing. It also sets the background size: the width is 17 per slot plus 1
			/// and the height is 17 plus 1.
			/// </summary>
			public readonly int button_Interval = 17;
		}
	}

	public void Init()
	{
		Init_Object();

		int direction = Global.layout.direction;

		Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.page);

		Init_Type_Shape		(direction);
		Init_Type_Handheld	(direction);
		Init_Type_Color		(direction);
	}

	/// <summary>
	/// After this method the flat shape, handheld and colour lists are null, so it can run only
	/// once per instance. A second call would throw in the copy loops. Later code must reach the
	/// slots through slot_Objs, slot_Icon_Sprites and slot_Bg_Sprites.
	/// </summary>
	private void Init_Object()
	{
		// Each row length is copied from that page's entry in type_Slot_Objs. The flat lists must
		// hold at least that many items, or the copy loops below index past their end.
		slot_Objs = new GameObject[mag.ui.menu.dressing.type_Slot_Objs.Length][];
		slot_Objs[mag.ui.menu.dressing.type._page.shape]	= new GameObject[mag.ui.menu.dressing.type_Slot_Objs[(int)mag.ui.menu.dressing.type._page.shape].Length];
		slot_Objs[mag.ui.menu.dressing.type._page.handheld]	= new GameObject[mag.ui.menu.dressing.type_Slot_Objs[(int)mag.ui.menu.dressing.type._page.handheld].Length];
		slot_Objs[mag.ui.menu.dressing.type._page._color]	= new GameObject[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type._page._color].Length];

		slot_Icon_Sprites = new UISprite[mag.ui.menu.dressing.type_Slot_Objs.Length][];
		slot_Icon_Sprites[mag.ui.menu.dressing.type._page.shape]	= new UISprite[mag.ui.menu.dressing.type_Slot_Objs[(int)mag.ui.menu.dressing.type._page.shape].Length];
		slot_Icon_Sprites[mag.ui.menu.dressing.type._page.handheld]	= new UISprite[mag.ui.menu.dressing.type_Slot_Objs[(int)mag.ui.menu.dressing.type._page.handheld].Length];
		slot_Icon_Sprites[mag.ui.menu.dressing.type._page._color]	= new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type._page._color].Length];

		slot_Bg_Sprites = new UISprite[mag.ui.menu.dressing.type_Slot_Objs.Length][];
		slot_Bg_Sprites[mag.ui.menu.dressing.type._page.shape]		= new UISprite[mag.ui.menu.dressing.type_Slot_Objs[(int)mag.ui.menu.dressing.type._page.shape].Length];
		slot_Bg_Sprites[mag.ui.menu.dressing.type._page.handheld]	= new UISprite[mag.ui.menu.dressing.type_Slot_Objs[(int)mag.ui.menu.dressing.type._page.handheld].Length];
		slot_Bg_Sprites[mag.ui.menu.dressing.type._page._color]		= new UISprite[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type._page._color].Length];

		// Shape

		for (int i = 0; i < slot_Objs[mag.ui.menu.dressing.type._page.shape].Length; i++)
		{
			// The loops are bounded by the jagged row length taken from type_Slot_Objs, not by the
			// flat list's own length.
			slot_Objs[mag.ui.menu.dressing.type._page.shape][i] = slot_Shape_Objs[i];

			slot_Icon_Sprites[mag.ui.menu.dressing.type._page.shape][i] = slot_Icon_Shape_Sprites[i];

			slot_Bg_Sprites[mag.ui.menu.dressing.type._page.shape][i] = slot_Bg_Shape_Sprites[i];
		}

		// Handheld

		for (int i = 0; i < slot_Objs[mag.ui.menu.dressing.type._page.handheld].Length; i++)
		{
			slot_Objs[mag.ui.menu.dressing.type._page.handheld][i] = slot_Handheld_Objs[i];

			slot_Icon_Sprites[mag.ui.menu.dressing.type._page.handheld][i] = slot_Icon_Handheld_Sprites[i];

			slot_Bg_Sprites[mag.ui.menu.dressing.type._page.handheld][i] = slot_Bg_Handheld_Sprites[i];
		}

		// Color

		for (int i = 0; i < slot_Objs[mag.ui.menu.dressing.type._page._color].Length; i++)
		{
			slot_Objs[mag.ui.menu.dressing.type._page._color][i] = slot_Color_Objs[i];

			slot_Icon_Sprites[mag.ui.menu.dressing.type._page._color][i] = slot_Icon_Color_Sprites[i];

			slot_Bg_Sprites[mag.ui.menu.dressing.type._page._color][i] = slot_Bg_Color_Sprites[i];
		}

		// Clear Temporary Arrays

		slot_Shape_Objs = null;
		slot_Icon_Shape_Sprites = null;
		slot_Bg_Shape_Sprites = null;

		slot_Handheld_Objs = null;
		slot_Icon_Handheld_Sprites = null;
		slot_Bg_Handheld_Sprites = null;

		slot_Color_Objs = null;
		slot_Icon_Color_Sprites = null;
		slot_Bg_Color_Sprites = null;
	}

	private void Init_Type_Shape(int Direction)
	{
		// With 5 slots, half the span is (5 - 1) / 2 * 17 = 34. Opposite() of that times the
		// direction is the first slot's X, and each later slot sits 17 times the direction further
		// on, 68 units from first to last.
		float position_Base = (((slot_Objs[mag.ui.menu.dressing.type._page.shape].Length - 1f) / 2f) * _layout.position_X.button_Interval).Opposite() * Direction;

		for (int i = 0; i < slot_Objs[mag.ui.menu.dressing.type._page.shape].Length; i++)
		{
			float position = position_Base + ((_layout.position_X.button_Interval * i) * Direction);

			PosSetX(slot_Objs[mag.ui.menu.dressing.type._page.shape][i], position);
		}

		// Both factors are ints, so the width is exact. For example, 5 slots give 5 * 17 + 1 = 86,
		// and the height is 18.
		int page_Bg_Width	= (int)((slot_Objs[mag.ui.menu.dressing.type._page.shape].Length * _layout.position_X.button_Interval) + 1);
		int page_Bg_Height	= (int)(_layout.position_X.button_Interval + 1);
		// page_Bg_Sprites is indexed by the same page value as slot_Objs, so it needs entries at
		// the shape, handheld and colour indices.
		Sprite_Size(ref page_Bg_Sprites[mag.ui.menu.dressing.type._page.shape], page_Bg_Width, page_Bg_Height);
	}

	/// <summary>
	/// Same steps as Init_Type_Shape, applied to the handheld page's slots and background.
	/// </summary>
	private void Init_Type_Handheld(int Direction)
	{
		float position_Base = (((slot_Objs[mag.ui.menu.dressing.type._page.handheld].Length - 1f) / 2f) * _layout.position_X.button_Interval).Opposite() * Direction;

		for (int i = 0; i < slot_Objs[mag.ui.menu.dressing.type._page.handheld].Length; i++)
		{
			float position = position_Base + ((_layout.position_X.button_Interval * i) * Direction);

			PosSetX(slot_Objs[mag.ui.menu.dressing.type._page.handheld][i], position);
		}

		int page_Bg_Width	= (int)((slot_Objs[mag.ui.menu.dressing.type._page.handheld].Length * _layout.position_X.button_Interval) + 1);
		int page_Bg_Height	= (int)(_layout.position_X.button_Interval + 1);
		Sprite_Size(ref page_Bg_Sprites[mag.ui.menu.dressing.type._page.handheld], page_Bg_Width, page_Bg_Height);
	}

	/// <summary>
	/// Same steps as Init_Type_Shape, applied to the colour page's slots and background.
	/// </summary>
	private void Init_Type_Color(int Direction)
	{
		float position_Base = (((slot_Objs[mag.ui.menu.dressing.type._page._color].Length - 1f) / 2f) * _layout.position_X.button_Interval).Opposite() * Direction;

		for (int i = 0; i < slot_Objs[mag.ui.menu.dressing.type._page._color].Length; i++)
		{
			float position = position_Base + ((_layout.position_X.button_Interval * i) * Direction);

			PosSetX(slot_Objs[mag.ui.menu.dressing.type._page._color][i], position);
		}

		int page_Bg_Width	= (int)((slot_Objs[mag.ui.menu.dressing.type._page._color].Length * _layout.position_X.button_Interval) + 1);
		int page_Bg_Height	= (int)(_layout.position_X.button_Interval + 1);
		Sprite_Size(ref page_Bg_Sprites[mag.ui.menu.dressing.type._page._color], page_Bg_Width, page_Bg_Height);
	}
}
