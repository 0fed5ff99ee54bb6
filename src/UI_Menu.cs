/*
 * Drives a Unity menu screen built from NGUI widgets. It shows one page of many at a time,
 * switches the currency bar, title, page counter, close button and bottom button, and lays out
 * reusable row widgets (buttons, toggles, choices, sliders) that mirror on X through
 * Global.layout.direction. The order of calls matters: Init_First assigns the page ids,
 * initialises the sub-menus, then merges each widget kind's bitmap and dynamic text arrays;
 * Init_Second finishes the dressing menu. Enable(Id) then opens a page. Close commits dressing
 * edits to the player, saves and refreshes the sprite once if anything changed, and hands control
 * back to gameplay.
 */
using UnityEngine;

/// <summary>
/// Every sub-menu field is reached elsewhere through mag.ui.menu, and Term__Instantiate creates
/// objects against that same root. Every layout method multiplies its X offsets by
/// Global.layout.direction, so one set of constants serves both text directions.
/// </summary>
public class UI_Menu : MyBehaviour {
	public Manager mag;
	public UI_Menu_Tile tile;
	public UI_Menu_Dressing dressing;
	public UI_Menu_Main main;
	public UI_Menu_World world;
	public UI_Menu_Get_Candy get_Candy;
	public UI_Menu_Setting setting;
	public UI_Menu_Unlock unlock;
	public UI_Menu_Profile profile;
	public UI_Menu_Task task;
	public UI_Menu_Download download;
	public UI_Menu_Message message;
	public UI_Menu_Contact contact;
	public UI_Menu_About about;
	/// <summary>
	/// Enable switches this on and Close switches it off; it is the visibility switch for the whole
	/// menu.
	/// </summary>
	public GameObject root;
	public GameObject common;
	/// <summary>
	/// Indexed by the ids held in _id: Enable(Id) shows objs[Id] and hides every other entry. The
	/// order of this array must match the order of the Order calls in Init_Array_Id.
	/// </summary>
	public GameObject[] objs;
	public GameObject close_Obj, close_Sprite_Obj;
	public UISprite close_Sprite; // Close Button
	public GameObject close_Bg_Obj;
	public GameObject title_Root;
	public GameObject[] title_Text_Objs;
	public UILabel[] title_Text_Labels;
	public GameObject menu_Page_Root;
	public UILabel menu_Page_Label;
	public GameObject top_Slot;
	public GameObject button_Bottom;
	public GameObject[] button_Bottom_Text_Objs;
	public UILabel[] button_Bottom_Text_Labels;
	public UISprite button_Bottom_Sprite;
	public GameObject bottom_Bg;
	public GameObject item_Page_Root;
	public UILabel item_Page_Label; // Page
	public GameObject[] item__Page__Button__Double__Roots;
	public GameObject[] item__Page__Button__Double__Objs;
	// Button 1
	public GameObject[] button_1__Button__Page__Roots, button_1__Button__Page__Objs;
	public GameObject[] button_1_Button_Objs; // Buttons
	public GameObject[] button_1_Button_Left_Objs, button_1_Button_Right_Objs; // Buttons
	public GameObject[] button_1_Button_Icon_Objs; // Icon
	public UISprite[] button_1_Button_Icon_Sprites;
	public GameObject[] button_1_Button_Text_Roots; // Text
	/// <summary>
	/// Built at start-up by Language_Combine in Init_Button_1 from the bitmap and dynamic arrays
	/// below. The first index is the row and the second is the font variant. The same pattern holds
	/// for the other jagged Text_Objs and Text_Labels fields.
	/// </summary>
	public GameObject[][] button_1_Button_Text_Objs;
	public UILabel[][] button_1_Button_Text_Labels;
	public GameObject[] button_1_Button_Text_Bitmap_Objs, button_1_Button_Text_Dynamic_Objs;
	public UILabel[] button_1_Button_Text_Bitmap_Labels, button_1_Button_Text_Dynamic_Labels;
	public GameObject[] button_1_Button_Bg_Sprite_Objs;
	public GameObject[] button_1_Prompt_Objs; // Prompt
	public UILabel[] button_1_Prompt_Labels;
	// Button 2
	public GameObject[] button_2_Button_Objs; // Buttons
	public GameObject[] button_2_Button_Left_Objs, button_2_Button_Right_Objs; // Buttons
	public GameObject[] button_2_Button_Icon_Objs; // Icon
	public UISprite[] button_2_Button_Icon_Sprites;
	public GameObject[] button_2_Button_Text_Roots; // Text
	public GameObject[][] button_2_Button_Text_Objs;
	public UILabel[][] button_2_Button_Text_Labels;
	public GameObject[] button_2_Button_Text_Bitmap_Objs, button_2_Button_Text_Dynamic_Objs;
	public UILabel[] button_2_Button_Text_Bitmap_Labels, button_2_Button_Text_Dynamic_Labels;
	public GameObject[] button_2_Button_Bg_Objs;
	// Button 3
	public GameObject[] button_3__Button__Page__Roots, button_3__Button__Page__Objs;
	public GameObject[] button_3_Button_Objs; // Buttons
	public GameObject[] button_3_Button_Icon_Objs; // Icon
	public UISprite[] button_3_Button_Icon_Sprites;
	public GameObject[] button_3_Button_Text_Roots; // Text
	public GameObject[][] button_3_Button_Text_Objs;
	public UILabel[][] button_3_Button_Text_Labels;
	public GameObject[] button_3_Button_Text_Bitmap_Objs, button_3_Button_Text_Dynamic_Objs;
	public UILabel[] button_3_Button_Text_Bitmap_Labels, button_3_Button_Text_Dynamic_Labels;
	public GameObject[] button_3_Button_Bg_Objs;
	public UISprite[] button_3_Button_Bg_Sprites;
	public GameObject[] button_3_Prompt_Objs; // Prompt
	public UILabel[] button_3_Prompt_Labels;
	// Button 4
	public GameObject[] button_4__Button__Page__Roots, button_4__Button__Page__Objs;
	public GameObject button_4_Cursor;
	public GameObject[] button_4_Button_Objs; // Button
	public GameObject[][] button_4_Button_Text_Objs; // Text
	public UILabel[][] button_4_Button_Text_Labels;
	public GameObject[] button_4_Button_Text_Bitmap_Objs, button_4_Button_Text_Dynamic_Objs;
	public UILabel[] button_4_Button_Text_Bitmap_Labels, button_4_Button_Text_Dynamic_Labels;
	public GameObject[] button_4_Button_Left_Objs, button_4_Button_Right_Objs; // Buttons
	// Toggle 1
	public GameObject[] toggle_1_Objs; // Root
	public GameObject[] toggle_1_Icon_Objs; // Icon
	public UISprite[] toggle_1_Icon_Sprites;
	public GameObject[] toggle_1_Text_Roots; // Text
	public GameObject[][] toggle_1_Text_Objs;
	public UILabel[][] toggle_1_Text_Labels;
	public GameObject[] toggle_1_Text_Bitmap_Objs, toggle_1_Text_Dynamic_Objs;
	public UILabel[] toggle_1_Text_Bitmap_Labels, toggle_1_Text_Dynamic_Labels;
	public GameObject[] toggle_1_Button_Roots, toggle_1_Button_Objs; // Button
	public UISprite[] toggle_1_Button_Sprites;
	public GameObject toggle_1_Message_Root;
	public GameObject[] toggle_1_Message_Text_Objs; // Message
	public UILabel[] toggle_1_Message_Text_Labels;
	public GameObject[] toggle_1_Left_Objs, toggle_1_Right_Objs; // Buttons
	// Toggle 2
	public GameObject[] toggle_2_Objs; // Root
	public GameObject[] toggle_2_Icon_Objs; // Icon
	public UISprite[] toggle_2_Icon_Sprites;
	public GameObject[] toggle_2_Text_Roots; // Text
	public GameObject[][] toggle_2_Text_Objs;
	public UILabel[][] toggle_2_Text_Labels;
	public GameObject[] toggle_2_Text_Bitmap_Objs, toggle_2_Text_Dynamic_Objs;
	public UILabel[] toggle_2_Text_Bitmap_Labels, toggle_2_Text_Dynamic_Labels;
	public GameObject[] toggle_2_Button_Roots, toggle_2_Button_Objs; // Button
	public UISprite[] toggle_2_Button_Sprites;
	public GameObject toggle_2_Message_Root;
	public GameObject[] toggle_2_Message_Objs; // Message
	public UILabel[] toggle_2_Message_Labels;
	// Choice
	public GameObject[] choice_Objs; // Root
	public GameObject[] choice_Icon_Objs; // Icon
	public UISprite[] choice_Icon_Sprites;
	public GameObject[] choice_Text_Roots; // Text
	public GameObject[][] choice_Text_Objs;
	public UILabel[][] choice_Text_Labels;
	/// <summary>
	/// Filled by Init_Choice as [row][slot], from choice_Slot_1_* and choice_Slot_2_*, which are
	/// set to null afterwards.
	/// </summary>
	public GameObject[][] choice_Slot_Objs; // Slots
	public UISprite[][] choice_Slot_Sprites;
	public GameObject[] choice_Slot_Text_Roots;
	/// <summary>
	/// Indexed as [row][slot][font variant], with the variant picked by bitmap or dynamic.
	/// </summary>
	public GameObject[][][] choice_Slot_Text_Objs; // Text
	public UILabel[][][] choice_Slot_Text_Labels;
	public GameObject[] choice_Text_Bitmap_Objs, choice_Text_Dynamic_Objs;
	public UILabel[] choice_Text_Bitmap_Labels, choice_Text_Dynamic_Labels;
	public GameObject[] choice_Slot_1_Objs; // Slot 1
	public UISprite[] choice_Slot_1_Sprites;
	public GameObject[] choice_Slot_1_Text_Bitmap_Objs, choice_Slot_1_Text_Dynamic_Objs;
	public UILabel[] choice_Slot_1_Text_Bitmap_Labels, choice_Slot_1_Text_Dynamic_Labels;
	public GameObject[] choice_Slot_2_Objs; // Slot 2
	public UISprite[] choice_Slot_2_Sprites;
	public GameObject[] choice_Slot_2_Text_Bitmap_Objs, choice_Slot_2_Text_Dynamic_Objs;
	public UILabel[] choice_Slot_2_Text_Bitmap_Labels, choice_Slot_2_Text_Dynamic_Labels;
	// Slider
	public GameObject[] slider_Objs;
	public GameObject[] slider_Icon_Objs;
	public UISprite[] slider_Icon_Sprites;
	public GameObject[] slider_Text_Roots;
	public GameObject[][] slider_Text_Objs;
	public UILabel[][] slider_Text_Labels;
	public GameObject[] slider_Text_Bitmap_Objs, slider_Text_Dynamic_Objs;
	public UILabel[] slider_Text_Bitmap_Labels, slider_Text_Dynamic_Labels;
	public GameObject[] slider_Bar_Objs;
	public GameObject[] slider_Button_Objs;
	public GameObject[] slider_Line_Left_Objs;
	public UISprite[] slider_Line_Left_Sprites;
	public GameObject[] slider_Line_Right_Objs;
	public UISprite[] slider_Line_Right_Sprites;
	/// <summary>
	/// These nested-class instances hold fixed offsets, sprite names and runtime state. Apart from
	/// _slider.step_Width and the id fields filled by Init_Array_Id and Init_Array_Close, the
	/// methods here only read them.
	/// </summary>
	public _Button_1 _button_1 = new _Button_1();
	public _Button_2 _button_2 = new _Button_2();
	public _Button_3 _button_3 = new _Button_3();
	public _Button_4 _button_4 = new _Button_4();
	public _Toggle_1 _toggle_1 = new _Toggle_1();
	public _Toggle_2 _toggle_2 = new _Toggle_2();
	public _Choice _choice = new _Choice();
	public _Slider _slider = new _Slider();
	public _Id _id = new _Id();
	public _Close _close = new _Close();
	public _Menu_Page _menu_Page = new _Menu_Page();
	public Page page = new Page();
	public Item_Page item_Page = new Item_Page();
	public _Button _button = new _Button();
	public Button_3 button_3 = new Button_3();
	public Image image = new Image();
	public Layout layout = new Layout();
	// Button_1 //
	private void Init_Button_1 () {
		// The last argument is the row count, so every button_1 array must have at least
		// button_1_Button_Objs.Length entries.
		Language_Combine(ref button_1_Button_Text_Objs, ref button_1_Button_Text_Labels, ref button_1_Button_Text_Bitmap_Objs, ref button_1_Button_Text_Bitmap_Labels, ref button_1_Button_Text_Dynamic_Objs, ref button_1_Button_Text_Dynamic_Labels, button_1_Button_Objs.Length);
	}
	public void Button_1_Disable () {
		Actives(button_1_Button_Objs, false);
	}
	public void Button_1_Layout () {
		// A row's left and right halves sit at mirrored offsets. With button = 35 the left objects
		// go to 35.Opposite() * Direction and the right ones to 35 * Direction; backgrounds are
		// X-scaled by Direction so they flip along with them.
		int Direction = Global.layout.direction;
		Layout_Page_Button(button_1__Button__Page__Roots, button_1__Button__Page__Objs, page.button.position_X);
		PosSetX_Array(button_1_Button_Left_Objs, _button_1.position_X.button.Opposite() * Direction);
		PosSetX_Array(button_1_Button_Right_Objs, _button_1.position_X.button * Direction);
		for (int i = 0; i < button_1_Button_Objs.Length; i ++) {
			PosSetX(button_1_Button_Icon_Objs[i], _button_1.position_X.icon * Direction);
			PosSetX(button_1_Button_Text_Roots[i], _button_1.position_X.text * Direction);
			ScaleSetX(button_1_Button_Bg_Sprite_Objs[i], Direction);
			PosSetX(button_1_Prompt_Objs[i], _button_1.position_X.prompt * Direction);
		}
	}
	/// <summary>
	/// Button_Id is the visible row and Id indexes Buttons, so one Buttons array can be paged
	/// through a fixed set of rows. Only the row's active state, icon and text are touched.
	/// </summary>
	public void Button_1__Set (int Button_Id, Button[] Buttons, int Id) {
		Active(button_1_Button_Objs[Button_Id], true);
		Sprite_Refresh(ref button_1_Button_Icon_Sprites[Button_Id], Buttons[Id].sprite_Name);
		Language_Set(button_1_Button_Text_Objs[Button_Id], ref button_1_Button_Text_Labels[Button_Id], Buttons[Id].text);
	}
	public void Button_1__Prompt__Disable () {
		Actives(button_1_Prompt_Objs, false);
	}
	/// <summary>
	/// The badge shows at most one digit. Count 12 is capped to 9 and shown as "9"; Count 0 or a
	/// negative Count hides the badge. The check uses Count, not the capped Number, so the cap
	/// never affects visibility.
	/// </summary>
	public void Button_1__Prompt (int Id, int Count) {
		int Number = Count;
		if (Number > 9) {
			Set(ref Number, 9);
		}
		if (Count > 0) {
			Active(button_1_Prompt_Objs[Id], true);
			Label_Text(ref button_1_Prompt_Labels[Id], Number.ToString());
		}
		else {
			Active(button_1_Prompt_Objs[Id], false);
		}
	}
	/// <summary>
	/// Id is reduced to a row index with Button__To__Button_Id, so with 5 rows Id 13 is compared
	/// against row 3. A negative Id gives a negative remainder and an out-of-range index.
	/// </summary>
	public bool Term__Button_1__Hit_Object (GameObject Hit_Object, int Page, int Id) {
		int Button_Id = Button__To__Button_Id(button_1_Button_Objs, Id);
		if (Hit_Object == button_1_Button_Objs[Button_Id]) {
			return true;
		}
		return false;
	}
	// Button_2 //
	private void Init_Button_2 () {
		Language_Combine(ref button_2_Button_Text_Objs, ref button_2_Button_Text_Labels, ref button_2_Button_Text_Bitmap_Objs, ref button_2_Button_Text_Bitmap_Labels, ref button_2_Button_Text_Dynamic_Objs, ref button_2_Button_Text_Dynamic_Labels, button_2_Button_Objs.Length);
	}
	/// <summary>
	/// Shows every row. Rows whose index is below Length.Half() get offset_4 (15) on Y and the rest
	/// get its Opposite(), which splits the rows into two groups. Horizontal placement is then
	/// applied.
	/// </summary>
	public void Button_2_Layout_Button_4 () {
		for (int i = 0; i < button_2_Button_Objs.Length; i ++) {
			Active(button_2_Button_Objs[i], true);
			if (i < button_2_Button_Objs.Length.Half()) {
				PosSetY(button_2_Button_Objs[i], _button_2.position_Y.offset_4);
			}
			else {
				PosSetY(button_2_Button_Objs[i], _button_2.position_Y.offset_4.Opposite());
			}
		}
		Button_2_Layout_Horizontal();
	}
	/// <summary>
	/// Only the rows below Length.Half() are shown, at offset_2 (5) on Y. The rest are deactivated,
	/// so a later Button_2_Set on one of them makes it visible again.
	/// </summary>
	public void Button_2_Layout_Button_2 () {
		for (int i = 0; i < button_2_Button_Objs.Length; i ++) {
			if (i < button_2_Button_Objs.Length.Half()) {
				Active(button_2_Button_Objs[i], true);
				PosSetY(button_2_Button_Objs[i], _button_2.position_Y.offset_2);
			}
			else {
				Active(button_2_Button_Objs[i], false);
			}
		}
		Button_2_Layout_Horizontal();
	}
	private void Button_2_Layout_Horizontal () {
		int Direction = Global.layout.direction;
		PosSetX_Array(button_2_Button_Left_Objs, _button_2.position_X.button.Opposite() * Direction);
		PosSetX_Array(button_2_Button_Right_Objs, _button_2.position_X.button * Direction);
		for (int i = 0; i < button_2_Button_Objs.Length; i ++) {
			PosSetX(button_2_Button_Icon_Objs[i], _button_2.position_X.icon * Direction);
			PosSetX(button_2_Button_Text_Roots[i], _button_2.position_X.text * Direction);
			ScaleSetX(button_2_Button_Bg_Objs[i], Direction);
		}
	}
	/// <summary>
	/// Fills only the first Number rows, so Buttons must hold at least min(Number, row count)
	/// entries. Rows at or beyond Number keep whatever active state the layout gave them.
	/// </summary>
	public void Button_2_Set_Array (Button[] Buttons, int Number) {
		for (int i = 0; i < button_2_Button_Objs.Length; i ++) {
			if (i < Number) {
				Button_2_Set(i, Buttons[i].sprite_Name, Buttons[i].text);
			}
		}
	}
	public void Button_2_Set (int Button_Id, string Sprite_Name, string Text) {
		Active(button_2_Button_Objs[Button_Id], true);
		Sprite_Refresh(ref button_2_Button_Icon_Sprites[Button_Id], Sprite_Name);
		Language_Set(button_2_Button_Text_Objs[Button_Id], ref button_2_Button_Text_Labels[Button_Id], Text);
	}
	// Button_3 //
	private void Init_Button_3 () {
		Language_Combine(ref button_3_Button_Text_Objs, ref button_3_Button_Text_Labels, ref button_3_Button_Text_Bitmap_Objs, ref button_3_Button_Text_Bitmap_Labels, ref button_3_Button_Text_Dynamic_Objs, ref button_3_Button_Text_Dynamic_Labels, button_3_Button_Objs.Length);
	}
	/// <summary>
	/// Indexes 0 to 2 directly, so there must be at least three button_3 rows. The middle row sits
	/// at 0 and the outer rows at ±offset_3 (22). Row 2 is not reactivated here after
	/// Button_3_Layout_Button_2 hid it; that happens through Button_3__Set.
	/// </summary>
	public void Button_3_Layout_Button_3 () {
		PosSetY(button_3_Button_Objs[0], _button_3.position_Y.offset_3);
		PosSetY(button_3_Button_Objs[1], 0f);
		PosSetY(button_3_Button_Objs[2], _button_3.position_Y.offset_3.Opposite());
		Button_3_Layout_Horizontal();
	}
	/// <summary>
	/// Moves rows 0 and 1 to ±offset_2 (13) and hides row 2.
	/// </summary>
	public void Button_3_Layout_Button_2 () {
		PosSetY(button_3_Button_Objs[0], _button_3.position_Y.offset_2);
		PosSetY(button_3_Button_Objs[1], _button_3.position_Y.offset_2.Opposite());
		Active(button_3_Button_Objs[2], false);
		Button_3_Layout_Horizontal();
	}
	private void Button_3_Layout_Horizontal () {
		int Direction = Global.layout.direction;
		Layout_Page_Button(button_3__Button__Page__Roots, button_3__Button__Page__Objs, page.button.position_X);
		for (int i = 0; i < button_3_Button_Objs.Length; i ++) {
			PosSetX(button_3_Button_Icon_Objs[i], _button_3.position_X.icon * Direction);
			PosSetX(button_3_Button_Text_Roots[i], _button_3.position_X.text * Direction);
			ScaleSetX(button_3_Button_Bg_Objs[i], Direction);
			PosSetX(button_3_Prompt_Objs[i], _button_3.position_X.prompt * Direction);
		}
	}
	public void Button_3_Set_Array (Button[] Buttons, int Number) {
		for (int i = 0; i < button_3_Button_Objs.Length; i ++) {
			if (i < Number) {
				Button_3__Set(i, Buttons, i);
			}
		}
	}
	public void Button_3__Set (int Button_Id, Button[] Buttons, int Id) {
		Active(button_3_Button_Objs[Button_Id], true);
		Sprite_Refresh(ref button_3_Button_Icon_Sprites[Button_Id], Buttons[Id].sprite_Name);
		Language_Set(button_3_Button_Text_Objs[Button_Id], ref button_3_Button_Text_Labels[Button_Id], Buttons[Id].text);
	}
	/// <summary>
	/// The selected row gets the on background with black text. Any other row gets the off
	/// background with palette brown text.
	/// </summary>
	public void Button_3__Refresh (int Id, bool Bool) {
		if (Bool) {
			Button_3__On(Id);
		}
		else {
			Button_3__Off(Id);
		}
	}
	public void Button_3__On (int Id) {
		Sprite_Refresh(ref button_3_Button_Bg_Sprites[Id], button_3.sprite_Names._on);
		Language_Color(ref button_3_Button_Text_Labels[Id], Color.black);
	}
	public void Button_3__Off (int Id) {
		Sprite_Refresh(ref button_3_Button_Bg_Sprites[Id], button_3.sprite_Names._off);
		Language_Color(ref button_3_Button_Text_Labels[Id], _Palette._brown.b._2);
	}
	public void Button_3__Prompt__Disable () {
		Actives(button_3_Prompt_Objs, false);
	}
	/// <summary>
	/// Shares the cap-at-9 rule of Button_1__Prompt: Count 15 shows "9" and Count 0 hides the
	/// badge.
	/// </summary>
	public void Button_3__Prompt (int Id, int Count) {
		int Number = Count;
		if (Number > 9) {
			Set(ref Number, 9);
		}
		if (Count > 0) {
			Active(button_3_Prompt_Objs[Id], true);
			Label_Text(ref button_3_Prompt_Labels[Id], Number.ToString());
		}
		else {
			Active(button_3_Prompt_Objs[Id], false);
		}
	}
	public bool Term__Button_3__Hit_Object (GameObject Hit_Object, int Page, int Id) {
		int Button_Id = Button__To__Button_Id(button_3_Button_Objs, Id);
		if (Hit_Object == button_3_Button_Objs[Button_Id]) {
			return true;
		}
		return false;
	}
	// Button_4 //
	public void Button_4_Layout () {
		int Direction = Global.layout.direction;
		Layout_Page_Button(button_4__Button__Page__Roots, button_4__Button__Page__Objs, page.button.position_X);
		PosSetX_Array(button_4_Button_Left_Objs, _button_4.position_X.button.Opposite() * Direction);
		PosSetX_Array(button_4_Button_Right_Objs, _button_4.position_X.button * Direction);
	}
	private void Init_Button_4 () {
		Language_Combine(ref button_4_Button_Text_Objs, ref button_4_Button_Text_Labels, ref button_4_Button_Text_Bitmap_Objs, ref button_4_Button_Text_Bitmap_Labels, ref button_4_Button_Text_Dynamic_Objs, ref button_4_Button_Text_Dynamic_Labels, button_4_Button_Objs.Length);
	}
	/// <summary>
	/// Shows or hides every Button_4 row at once. Button_4_Text also activates the single row it
	/// writes to.
	/// </summary>
	public void Button_4_Enable (bool Enable) {
		Actives(button_4_Button_Objs, Enable);
	}
	public void Button_4_Text (int Id, string Text) {
		Active(button_4_Button_Objs[Id], true);
		// Button_4 text is always drawn with the dynamic font.
		Language_Set(button_4_Button_Text_Objs[Id], ref button_4_Button_Text_Labels[Id], Text, dynamic);
	}
	// Toggle
	public void Toggle_Refresh (ref UISprite Sprite, bool Value) {
		if (Value) {
			Sprite_Refresh(ref Sprite, _button.toggle.sprite_Name.on);
		}
		else {
			Sprite_Refresh(ref Sprite, _button.toggle.sprite_Name.off);
		}
	}
	// Toggle_1 //
	private void Init_Toggle_1 () {
		Language_Combine(ref toggle_1_Text_Objs, ref toggle_1_Text_Labels, ref toggle_1_Text_Bitmap_Objs, ref toggle_1_Text_Bitmap_Labels, ref toggle_1_Text_Dynamic_Objs, ref toggle_1_Text_Dynamic_Labels, toggle_1_Objs.Length);
	}
	public void Toggle_1_Layout () {
		int Direction = Global.layout.direction;
		// Left objects go to button.Opposite() and right objects to button (40), both times
		// Direction. Pivots of the text labels are then chosen by Label_Language_Pivot_Array_Array
		// so the text keeps its alignment when mirrored.
		PosSetX_Array(toggle_1_Left_Objs, (_toggle_1.position_X.button).Opposite() * Direction);
		PosSetX_Array(toggle_1_Right_Objs, _toggle_1.position_X.button * Direction);
		PosSetX_Array(toggle_1_Icon_Objs, _toggle_1.position_X.icon * Direction);
		PosSetX_Array(toggle_1_Text_Roots, _toggle_1.position_X.text * Direction);
		Label_Language_Pivot_Array_Array(toggle_1_Text_Objs, ref toggle_1_Text_Labels);
		PosSetX_Array(toggle_1_Button_Roots, _toggle_1.position_X.toggle * Direction);
		ScaleSetX_Array(toggle_1_Button_Objs, Direction);
	}
	// Toggle_2 //
	private void Init_Toggle_2 () {
		Language_Combine(ref toggle_2_Text_Objs, ref toggle_2_Text_Labels, ref toggle_2_Text_Bitmap_Objs, ref toggle_2_Text_Bitmap_Labels, ref toggle_2_Text_Dynamic_Objs, ref toggle_2_Text_Dynamic_Labels, toggle_2_Objs.Length);
	}
	public void Toggle_2_Layout () {
		int Direction = Global.layout.direction;
		PosSetX_Array(toggle_2_Icon_Objs, _toggle_2.position_X.icon * Direction);
		PosSetX_Array(toggle_2_Text_Roots, _toggle_2.position_X.text * Direction);
		Label_Language_Pivot_Array_Array(toggle_2_Text_Objs, ref toggle_2_Text_Labels);
		PosSetX_Array(toggle_2_Button_Roots, _toggle_2.position_X.toggle * Direction);
		ScaleSetX_Array(toggle_2_Button_Objs, Direction);
		PosSetX(toggle_2_Message_Root, _toggle_2.position_X.message * Direction);
		// When Direction equals right, the message labels are Justified and pivot TopLeft;
		// otherwise they are right-aligned with pivot TopRight. The labels are then zeroed on X
		// inside their root, which has already been placed at message * Direction.
		for (int i = 0; i < toggle_2_Message_Labels.Length; i ++) {
			if (Direction == right) {
				toggle_2_Message_Labels[i].alignment = NGUIText.Alignment.Justified;
				toggle_2_Message_Labels[i].pivot = UIWidget.Pivot.TopLeft;
			}
			else {
				toggle_2_Message_Labels[i].alignment = NGUIText.Alignment.Right;
				toggle_2_Message_Labels[i].pivot = UIWidget.Pivot.TopRight;
			}
		}
		PosSetX_Array(toggle_2_Message_Objs, 0f);
	}
	// Choice //
	private void Init_Choice () {
		// Language_Combine runs first because it reads choice_Text_Bitmap_* and
		// choice_Text_Dynamic_*, which are set to null at the end of this method.
		Language_Combine(ref choice_Text_Objs, ref choice_Text_Labels, ref choice_Text_Bitmap_Objs, ref choice_Text_Bitmap_Labels, ref choice_Text_Dynamic_Objs, ref choice_Text_Dynamic_Labels, choice_Objs.Length);
		choice_Slot_Objs = new GameObject[choice_Objs.Length][];
		choice_Slot_Sprites = new UISprite[choice_Objs.Length][];
		choice_Slot_Text_Objs = new GameObject[choice_Objs.Length][][];
		choice_Slot_Text_Labels = new UILabel[choice_Objs.Length][][];
		// Each row gets slot_Number slots, but slots 0 and 1 are filled by hand, so slot_Number
		// must be at least 2. Each slot's text is a two-entry array indexed by the bitmap and
		// dynamic constants.
		for (int i = 0; i < choice_Objs.Length; i ++) {
			choice_Slot_Objs[i] = new GameObject[_choice.slot_Number];
			choice_Slot_Objs[i][0] = choice_Slot_1_Objs[i];
			choice_Slot_Objs[i][1] = choice_Slot_2_Objs[i];
			choice_Slot_Sprites[i] = new UISprite[_choice.slot_Number];
			choice_Slot_Sprites[i][0] = choice_Slot_1_Sprites[i];
			choice_Slot_Sprites[i][1] = choice_Slot_2_Sprites[i];
			choice_Slot_Text_Objs[i] = new GameObject[_choice.slot_Number][];
			choice_Slot_Text_Labels[i] = new UILabel[_choice.slot_Number][];
			for (int k = 0; k < choice_Slot_Text_Objs[i].Length; k ++) {
				choice_Slot_Text_Objs[i][k] = new GameObject[2];
				choice_Slot_Text_Labels[i][k] = new UILabel[2];
			}
			// 0
			choice_Slot_Text_Objs[i][0][bitmap] = choice_Slot_1_Text_Bitmap_Objs[i];
			choice_Slot_Text_Labels[i][0][bitmap] = choice_Slot_1_Text_Bitmap_Labels[i];
			choice_Slot_Text_Objs[i][0][dynamic] = choice_Slot_1_Text_Dynamic_Objs[i];
			choice_Slot_Text_Labels[i][0][dynamic] = choice_Slot_1_Text_Dynamic_Labels[i];
			// 1
			choice_Slot_Text_Objs[i][1][bitmap] = choice_Slot_2_Text_Bitmap_Objs[i];
			choice_Slot_Text_Labels[i][1][bitmap] = choice_Slot_2_Text_Bitmap_Labels[i];
			choice_Slot_Text_Objs[i][1][dynamic] = choice_Slot_2_Text_Dynamic_Objs[i];
			choice_Slot_Text_Labels[i][1][dynamic] = choice_Slot_2_Text_Dynamic_Labels[i];
		}
		// From here on only the combined jagged arrays are valid. Init_Choice must therefore run
		// once; a second call would read these nulled arrays.
		choice_Text_Bitmap_Objs = null;
		choice_Text_Bitmap_Labels = null;
		choice_Text_Dynamic_Objs = null;
		choice_Text_Dynamic_Labels = null;
		choice_Slot_1_Objs = null;
		choice_Slot_1_Sprites = null;
		choice_Slot_1_Text_Bitmap_Objs = null;
		choice_Slot_1_Text_Bitmap_Labels = null;
		choice_Slot_1_Text_Dynamic_Objs = null;
		choice_Slot_1_Text_Dynamic_Labels = null;
		choice_Slot_2_Objs = null;
		choice_Slot_2_Sprites = null;
		choice_Slot_2_Text_Bitmap_Objs = null;
		choice_Slot_2_Text_Bitmap_Labels = null;
		choice_Slot_2_Text_Dynamic_Objs = null;
		choice_Slot_2_Text_Dynamic_Labels = null;
	}
	public void Choice_Layout () {
		int Direction = Global.layout.direction;
		PosSetX_Array(choice_Icon_Objs, _choice.position_X.icon * Direction);
		PosSetX_Array(choice_Text_Roots, _choice.position_X.text * Direction);
		Label_Language_Pivot_Array_Array(choice_Text_Objs, ref choice_Text_Labels);
		for (int i = 0; i < choice_Objs.Length; i ++) {
			// Both slots of a row move together: choice_1 at 9.5 and choice_2 at 45.5, times
			// Direction.
			PosSetX(choice_Slot_Objs[i][0], _choice.position_X.choice_1 * Direction);
			PosSetX(choice_Slot_Objs[i][1], _choice.position_X.choice_2 * Direction);
		}
		PosSetX_Array(choice_Slot_Text_Roots, _choice.position_X.choice_Text * Direction);
		// The slot texts are [row][slot][variant], so the pivot helper runs once per row over that
		// row's slot-by-variant arrays.
		for (int i = 0; i < choice_Slot_Text_Objs.Length; i ++) {
			Label_Language_Pivot_Array_Array(choice_Slot_Text_Objs[i], ref choice_Slot_Text_Labels[i]);
		}
	}
	// Slider //
	private void Init_Slider () {
		Language_Combine(ref slider_Text_Objs, ref slider_Text_Labels, ref slider_Text_Bitmap_Objs, ref slider_Text_Bitmap_Labels, ref slider_Text_Dynamic_Objs, ref slider_Text_Dynamic_Labels, slider_Objs.Length);
		// With width 92 and step 10, step_Width is 9.2 units per step.
		_slider.step_Width = _slider.width / _slider.step;
	}
	public void Slider_Layout () {
		int Direction = Global.layout.direction;
		PosSetX_Array(slider_Icon_Objs, _slider.position_X.icon * Direction);
		PosSetX_Array(slider_Text_Roots, _slider.position_X.text * Direction);
		Label_Language_Pivot_Array_Array(slider_Text_Objs, ref slider_Text_Labels);
		PosSetX_Array(slider_Bar_Objs, _slider.position_X.slider.root * Direction);
		// The two line sprites meet at the slider button. In the right direction the left line
		// pivots Left and the right line pivots Right; the other direction swaps them, so X
		// scaling in Slider_Refresh grows each line from its outer end.
		for (int i = 0; i < slider_Line_Left_Sprites.Length; i ++) {
			if (Direction == right) {
				slider_Line_Left_Sprites[i].pivot = UIWidget.Pivot.Left;
				slider_Line_Right_Sprites[i].pivot = UIWidget.Pivot.Right;
			}
			else {
				slider_Line_Left_Sprites[i].pivot = UIWidget.Pivot.Right;
				slider_Line_Right_Sprites[i].pivot = UIWidget.Pivot.Left;
			}
		}
		PosSetX_Array(slider_Line_Left_Objs, _slider.position_X.slider.side.Opposite() * Direction);
		PosSetX_Array(slider_Line_Right_Objs, _slider.position_X.slider.side * Direction);
	}
	/// <summary>
	/// Value is measured in steps out of _slider.step (10). For Value 3, Percentage is 0.3 and the
	/// button sits 27.6 (92 * 0.3) past the start value width.Half().Opposite(), times Direction.
	/// The left line is scaled to 0.3 and the right one to 0.7. Values outside 0 to 10 are not
	/// clamped.
	/// </summary>
	public void Slider_Refresh (int Id, int Value) {
		int Direction = Global.layout.direction;
		float Percentage = (float)Value / _slider.step;
		float Position_X = (_slider.width.Half().Opposite() + (_slider.width * Percentage)) * Direction;
		PosSetX(slider_Button_Objs[Id], Position_X);
		ScaleSetX(slider_Line_Left_Objs[Id], Percentage);
		ScaleSetX(slider_Line_Right_Objs[Id], 1f - Percentage);
	}
	// Initialize //
	public void Init_First () {
		// Ids must be assigned before any sub-menu Init, because the sub-menus may read them. The
		// Language_Combine steps for the element rows come last.
		Init_Array_Id();
		Init_Array_Close();
		// These sub-menus are reached through mag.ui.menu, which is not necessarily this
		// instance's own field. Dressing only gets its first phase here; Init_Second runs the
		// second one.
		mag.ui.menu.tile.Init();
		mag.ui.menu.dressing.Init__First();
		mag.ui.menu.main.Init();
		mag.ui.menu.get_Candy.Init();
		mag.ui.menu.world.Init();
		mag.ui.menu.setting.Init();
		contact.Init();
		mag.multi.Init();
		mag.account.Init();
		// The widget Init methods only merge text arrays and compute step_Width, so they do not
		// depend on the sub-menu Init calls above.
		Init_Button_1();
		Init_Button_2();
		Init_Button_3();
		Init_Button_4();
		Init_Toggle_1();
		Init_Toggle_2();
		Init_Choice();
		Init_Slider();
	}
	private void Init_Array_Id () {
		// Each Order call receives the same running counter by reference, starting at -1, so the
		// id each field gets depends on its place in this sequence. Inserting or reordering a line
		// shifts every id after it and must be matched in objs.
		int Number = -1;
		Order(ref Number, ref _id.tile);
		Order(ref Number, ref _id.dressing);
		Order(ref Number, ref _id.button_1);
		Order(ref Number, ref _id.button_2);
		Order(ref Number, ref _id.button_3);
		Order(ref Number, ref _id.button_4);
		Order(ref Number, ref _id.toggle_1);
		Order(ref Number, ref _id.toggle_2);
		Order(ref Number, ref _id.choice);
		Order(ref Number, ref _id.slider);
		Order(ref Number, ref _id.data);
		Order(ref Number, ref _id.world_New.main);
		Order(ref Number, ref _id.world_New.terrain);
		Order(ref Number, ref _id.world_New.geology);
		Order(ref Number, ref _id.world_Size);
		Order(ref Number, ref _id.get_Candys);
		Order(ref Number, ref _id.portrait);
		Order(ref Number, ref _id.photo);
		Order(ref Number, ref _id.task);
		Order(ref Number, ref _id.setting_Language);
		Order(ref Number, ref _id.unlock_Menu);
		Order(ref Number, ref _id.unlock_Type);
		Order(ref Number, ref _id.profile);
		Order(ref Number, ref _id.stats);
		Order(ref Number, ref _id.download);
		Order(ref Number, ref _id.message);
		Order(ref Number, ref _id.contact);
		Order(ref Number, ref _id.about);
		// Account
		Order(ref Number, ref _id.chat);
		Order(ref Number, ref _id.guest_Profile);
		Order(ref Number, ref _id.give_Candy);
		Order(ref Number, ref _id.give_Candy_Confirm);
		Order(ref Number, ref _id.account.add_Friend.search);
		Order(ref Number, ref _id.account.add_Friend.submit);
		Order(ref Number, ref _id.account.blacklist);
		Order(ref Number, ref _id.account.friend_Profile);
		Order(ref Number, ref _id.account.friend_Verify);
		Order(ref Number, ref _id.account.friend_Verify_Success);
		Order(ref Number, ref _id.account.input_Field);
		Order(ref Number, ref _id.account.message_Interface);
		Order(ref Number, ref _id.account.user_Detail);
		Order(ref Number, ref _id.account.user_List);
		// Multiplayer
		Order(ref Number, ref _id.multiplayer.setting);
		Order(ref Number, ref _id.multiplayer.room);
		Order(ref Number, ref _id.multiplayer.world.region);
		Order(ref Number, ref _id.multiplayer.world.create.room_Name);
		Order(ref Number, ref _id.multiplayer.world.create.type);
		Order(ref Number, ref _id.world_Cloud.detail);
		Order(ref Number, ref _id.world_Cloud.browse);
	}
	private void Init_Array_Close () {
		// Gives close and back distinct values from their own counter; Button_Close compares State
		// against _close.close.
		int Number = -1;
		Order(ref Number, ref _close.close);
		Order(ref Number, ref _close.back);
	}
	public void Init_Second () {
		mag.ui.menu.dressing.Init__Second();
	}
	// Enable/ Disable //
	public void Enable (int Id) {
		// Hides the free candy element and shows the menu root, then activates only objs[Id]. An
		// Id outside the array leaves every page hidden.
		mag.ui.gameplay.free_Candy.Disable();
		True(root);
		for (int i = 0; i < objs.Length; i ++) {
			if (i == Id) {
				True(objs[i]);
			}
			else {
				False(objs[i]);
			}
		}
		mag.ui.Color__Menu();
		// The currency bar shows for the shop and world save, load and delete states, and for the
		// candy, tile, dressing, portrait and unlock pages. Every other page hides it.
		if (mag.main.Term__State(_State.menu.shop) ||
			mag.main.Term__State(_State.menu._world.save) ||
			mag.main.Term__State(_State.menu._world.load) ||
			mag.main.Term__State(_State.menu._world.delete) ||
			Id == _id.get_Candys ||
			Id == _id.tile ||
			Id == _id.dressing ||
			Id == _id.portrait ||
			Id == _id.unlock_Menu ||
			Id == _id.unlock_Type) {
			mag.ui.currency.Enable();
		}
		else {
			mag.ui.currency.Disable();
		}
		// Tile, dressing and portrait use the top slot instead of a title, a close-style button
		// and no bottom button.
		if (Id == _id.tile ||
			Id == _id.dressing ||
			Id == _id.portrait) {
			Button_Close(_close.close);
			Top_Slot_Set();
			Bottom_Disable();
		}
		// Button_1 rows are mirrored again each time that page opens, so a direction change made
		// while the menu was closed still takes effect.
		if (Id == _id.button_1) {
			Button_1_Layout();
		}
	}
	public bool Term__Instantiate (ref GameObject Object, GameObject Prefab, string Name = "Prefab") {
		// Forwards to Term__ObjInstantiate with the menu root and returns its result unchanged.
		if (Term__ObjInstantiate(ref Object, Prefab, mag.ui.menu.root, Name)) {
			return true;
		}
		return false;
	}
	// Close Button //
	public void Button_Close (int State) {
		// Any State other than _close.close, including _close.back, gets the back sprite.
		if (State == _close.close) {
			Sprite_Refresh(ref close_Sprite, _close.sprite_Name.close);
		}
		else {
			Sprite_Refresh(ref close_Sprite, _close.sprite_Name.back);
		}
		Button_Close_Layout();
	}
	public void Button_Close_Layout () {
		int Direction = Global.layout.direction;
		PosSetX(close_Obj, _close.obj_Position_X * Direction);
		ScaleSetX(close_Sprite_Obj, Direction);
		PosSetX(close_Bg_Obj, _close.bg_Position_X * Direction);
	}
	public void Close () {
		// Dressing edits live in mag.ui.menu.dressing.dressing_Id while the menu is open. They are
		// copied to the player only here, and only for the types Term_Dressing_Changed accepts.
		if (mag.main.Term__State(_State.menu.dressing)) {
			bool Change = false;
			// Set dressing //
			for (int i = 0; i < mag.player.dressing_Id.Length; i ++) {
				if (Term_Dressing_Changed(i)) {
					True(ref Change);
					Set(ref mag.player.dressing_Id[i], mag.ui.menu.dressing.dressing_Id[i]);
					// A changed handheld item clears the held tile and hand ids, so the player
					// does not keep holding the old handheld's content.
					if (i == _Dressing._type.handheld) {
						Set(ref mag.player.handheld_Tile_Id, _Tile.id.empty);
						Set(ref mag.player.handheld_Hand_Id, _Dressing._id.handheld.empty.standard);
					}
					// Each changed type is reported separately through mag.multi.passage, while
					// saving and sprite refreshing happen once below, after the loop.
					mag.multi.passage.Dressing_Change_Self(i, mag.player.dressing_Id[i]);
				}
			}
			if (Change) {
				mag.data.Save__Dressing();
				mag.player.sprite.Image_State_Refresh(mag.player.state);
				mag.player.sprite.Sprite_Name_Set(true);
				mag.player.sprite.Refresh();
				mag.player.sprite.Hat_Trilinear_Refresh();
				mag.player._state.standard.ground._static.Idle__Animation__Refresh();
			}
		}
		// The rest runs whether or not the dressing state was active: the menu and currency are
		// hidden, message and friend verify checks switch to their gameplay intervals, and
		// gameplay UI comes back.
		Active(root, false);
		mag.ui.currency.Disable();
		mag.ui.message.Disable(_State.gameplay.active, false);
		// Set check message time to gameplay //
		Set(ref mag.account._check__Message.time, mag.account._check__Message._time.gameplay);
		// Set check friend verify time to gameplay //
		Set(ref mag.account._check__Friend_Verify.time, mag.account._check__Friend_Verify._time.gameplay);
		mag.ui.gameplay.Enable();
		mag.ui.gameplay.Check_Active();
		mag.sound.Tap();
	}
	/// <summary>
	/// Returns false when the menu's id equals the player's. For the handheld type it also returns
	/// false while player.objects has a script_Id or object_Id other than -1. In that case Close
	/// skips the type, so the menu's handheld pick is not applied.
	/// </summary>
	private bool Term_Dressing_Changed (int Type) {
		if (mag.player.dressing_Id[Type] == mag.ui.menu.dressing.dressing_Id[Type]) {
			return false;
		}
		if (Type == _Dressing._type.handheld) {
			if (mag.player.objects.script_Id != -1 || mag.player.objects.object_Id != -1) {
				return false;
			}
		}
		return true;
	}
	// Title //
	public void Title (string Text, int Type = -1) {
		Active(top_Slot, false);
		Active(title_Root, true);
		if (Type == _Language.font_Type.setting) {
			Language_Set(title_Text_Objs, ref title_Text_Labels, Text);
		}
		else if (Type == _Language.font_Type.bitmap) {
			Language_Set(title_Text_Objs, ref title_Text_Labels, Text, _Language.font_Type.bitmap);
		}
		else if (Type == _Language.font_Type.dynamic) {
			Language_Set(title_Text_Objs, ref title_Text_Labels, Text, _Language.font_Type.dynamic);
		}
	}
	private void Title_Disable () {
		Active(title_Root, false);
	}
	// Page //
	public void Page_Layout () {
		// Unlike the other layout methods, this one mirrors according to Term_Language_Align_Right
		// rather than Global.layout.direction: -80.5 becomes its Opposite() for right-aligned
		// languages.
		if (Term_Language_Align_Right()) {
			PosSetX(menu_Page_Root, _menu_Page.position_X.Opposite());
		}
		else {
			PosSetX(menu_Page_Root, _menu_Page.position_X);
		}
	}
	public void Page_Set (int Page) {
		Active(menu_Page_Root, true);
		Label_Text(ref menu_Page_Label, Page.ToString());
	}
	public void Page_Disable () {
		Active(menu_Page_Root, false);
	}
	// Top Slot //
	public void Top_Slot_Set () {
		Title_Disable();
		Page_Disable();
		Active(top_Slot, true);
	}
	/// <summary>
	/// A single page (Page_Max 1 or less) hides the page number. Page_Button_Check then hides both
	/// arrows, because Page 1 is neither above 1 nor below 1.
	/// </summary>
	public void Page_Check (int Page, int Page_Max, GameObject[] Buttons) {
		if (Page_Max <= 1) {
			Page_Disable();
		}
		else {
			Page_Set(Page);
		}
		Page_Button_Check(Page, Page_Max, Buttons);
	}
	// Bottom //
	public void Bottom (float Position, string Text) {
		int Direction = Global.layout.direction;
		Active(button_Bottom, true);
		Active(bottom_Bg, true);
		PosSetX(button_Bottom, Position * Direction);
		Language_Set(button_Bottom_Text_Objs, ref button_Bottom_Text_Labels, Text);
	}
	public void Bottom_Disable () {
		Active(button_Bottom, false);
		Active(bottom_Bg, false);
	}
	/// <summary>
	/// Language_Type is passed through to Language_Color; -1 is its default here.
	/// </summary>
	public void Bottom_Button_On (int Language_Type = -1) {
		Language_Color(ref button_Bottom_Text_Labels, _Palette._orange.b._1, Language_Type);
		Sprite_Refresh(ref button_Bottom_Sprite, _button.bottom.sprite_Name.on);
	}
	public void Bottom_Button_Off (int Language_Type = -1) {
		Language_Color(ref button_Bottom_Text_Labels, _Palette._brown.b._1, Language_Type);
		Sprite_Refresh(ref button_Bottom_Sprite, _button.bottom.sprite_Name.off);
	}
	/// <summary>
	/// Replaces the caller's array with Number new Button objects, so no entry is null. Number 0
	/// gives an empty array; a negative Number throws OverflowException.
	/// </summary>
	public void Button__New (ref Button[] Buttons, int Number) {
		Buttons = new Button[Number];
		for (int i = 0; i < Buttons.Length; i ++) {
			Buttons[i] = new Button();
		}
	}
	/// <summary>
	/// Maps an item id to a row by remainder: Id 13 with 5 rows gives 3. An empty array causes
	/// DivideByZeroException.
	/// </summary>
	public int Button__To__Button_Id (GameObject[] Buttons, int Id) {
		return Id %Buttons.Length;
	}
	// Item Page //
	public void Item_Page_Setup (float Position, bool Is_Page_Double = true) {
		// The double page buttons are only shown when Is_Page_Double is true, but both pairs are
		// positioned either way.
		int Direction = Global.layout.direction;
		Active(item_Page_Root, true);
		PosSetX(item_Page_Root, Position * Direction);
		Active(item__Page__Button__Double__Roots[page_Prev], Is_Page_Double);
		Active(item__Page__Button__Double__Roots[page_Next], Is_Page_Double);
		Layout_Page_Button(item__Page__Button__Double__Roots, item__Page__Button__Double__Objs, item_Page.position_X);
	}
	/// <summary>
	/// Pages are 1-based. Page 1 hides previous and Page_Number hides next in both the single and
	/// the double set, so a one-page list hides all four. The checks use equality, so a Page_Select
	/// above Page_Number still shows next.
	/// </summary>
	public void Item_Page_Active (int Page_Select, int Page_Number, GameObject[] Pages, GameObject[] Pages_Double) {
		if (Page_Select == 1) {
			Active(Pages[page_Prev], false);
			Active(Pages_Double[page_Prev], false);
		}
		else {
			Active(Pages[page_Prev], true);
			Active(Pages_Double[page_Prev], true);
		}
		if (Page_Select == Page_Number) {
			Active(Pages[page_Next], false);
			Active(Pages_Double[page_Next], false);
		}
		else {
			Active(Pages[page_Next], true);
			Active(Pages_Double[page_Next], true);
		}
	}
	public void Item_Page_Set (int Page, int Page_Max) {
		// Formatting of the page text is left to mag.ui.Page_Text_Set.
		mag.ui.Page_Text_Set(ref item_Page_Label, Page, Page_Max);
	}
	/// <summary>
	/// Previous shows only for Page above 1 and next only for Page below Page_Max. Buttons must
	/// hold the page_Prev and page_Next indices.
	/// </summary>
	public void Page_Button_Check (int Page, int Page_Max, GameObject[] Buttons) {
		// Previous
		if (Page > 1) {
			Active(Buttons[page_Prev], true);
		}
		else {
			Active(Buttons[page_Prev], false);
		}
		// Next
		if (Page < Page_Max) {
			Active(Buttons[page_Next], true);
		}
		else {
			Active(Buttons[page_Next], false);
		}
	}
	// Page
	public int Page_Max_Set (int Item_Number, GameObject[] Slots) {
		// Rounds up without floating point. With 25 items and 10 slots: 1 + 24 / 10 = 3. With 20
		// items: 1 + 19 / 10 = 2. Zero items gives 1 + (-1 / 10) = 1, because integer division
		// truncates toward zero. An empty Slots array throws DivideByZeroException.
		return 1 + ((Item_Number - 1) / Slots.Length);
	}
	public int Page_Max_Set (int Item_Number, int Button_Number) {
		return 1 + ((Item_Number - 1) / Button_Number);
	}
	/// <summary>
	/// Turns a 1-based page and a slot offset into an item index: page 2, 10 slots, offset 3 gives
	/// 13. Page 1 gives the offset itself.
	/// </summary>
	public int Slot_To_Id (int Page, int Slots_Length, int Offset) {
		return ((Page -1) * Slots_Length) + Offset;
	}
	public int Slot_To_Id (int Page, GameObject[] Slots, int Offset) {
		return ((Page -1) * Slots.Length) + Offset;
	}
	/// <summary>
	/// Local X offsets for Button_1 rows, mirrored by Direction in Button_1_Layout; button is the
	/// distance of each half from the centre.
	/// </summary>
	public class _Button_1 {
		public Position_X position_X = new Position_X();
		public class Position_X {
			public readonly float
				button = 35f,
				icon = -22f,
				text = 7.5f,
				prompt = 28f;
		}
	}
	public class _Button_2 {
		public Position_X position_X = new Position_X();
		public Position_Y position_Y = new Position_Y();
		public class Position_X {
			public readonly float button = 41f;
			public readonly float icon = -26f;
			public readonly float text = 8.5f;
		}
		/// <summary>
		/// Y offsets for the two Button_2 layouts; the lower group uses the Opposite() of the same
		/// value.
		/// </summary>
		public class Position_Y {
			public readonly float offset_4 = 15f;
			public readonly float offset_2 = 5f;
		}
	}
	public class _Button_3 {
		public Position_X position_X = new Position_X();
		public Position_Y position_Y = new Position_Y();
		public class Position_X {
			public readonly float icon = -57f;
			public readonly float text = 7.5f;
			public readonly float prompt = 63f;
		}
		public class Position_Y {
			public readonly float offset_3 = 22f;
			public readonly float offset_2 = 13f;
		}
	}
	public class _Button_4 {
		public Position_X position_X = new Position_X();
		public class Position_X {
			public readonly float button = 35f;
		}
	}
	public class _Toggle_1 {
		public Position_X position_X = new Position_X();
		public class Position_X {
			public readonly float
				button = 40f,
				icon = -27f,
				text = -14f,
				toggle = 26.5f;
		}
	}
	public class _Toggle_2 {
		public Position_X position_X = new Position_X();
		public class Position_X {
			public readonly float
				icon = -67f,
				text = -54f,
				toggle = 66.5f,
				message = -54f;
		}
	}
	/// <summary>
	/// slot_Number sizes the per-row slot arrays in Init_Choice, which fills indexes 0 and 1
	/// explicitly.
	/// </summary>
	public class _Choice {
		public readonly int slot_Number = 2;
		public string sprite_Name = "UI_Menu_Choice";
		public Position_X position_X = new Position_X();
		public class Position_X {
			public readonly float
				icon = -67f,
				text = -54f,
				choice_1 = 9.5f,
				choice_2 = 45.5f,
				choice_Text = 9.5f;
		}
	}
	/// <summary>
	/// step is the number of slider steps and width the bar length in local units. step_Width stays
	/// 0 until Init_Slider sets it to width / step.
	/// </summary>
	public class _Slider {
		public readonly float
			step = 10f,
			width = 92f;
		public float step_Width;
		public Position_X position_X = new Position_X();
		public class Position_X {
			public readonly float
				icon = -67f,
				text = -54f;
			/// <summary>
			/// root places the whole bar and side places the two line ends, at ±46 times Direction,
			/// which is half of width 92.
			/// </summary>
			public Slider slider = new Slider();
			public class Slider {
				public readonly float
					root = 27f,
					side = 46f;
			}
		}
	}
	/// <summary>
	/// All ids are 0 until Init_Array_Id runs. They identify menu pages, index objs and are
	/// compared against Enable's Id.
	/// </summary>
	public class _Id {
		public int
			tile,
			dressing,
			button_1, button_2, button_3, button_4,
			toggle_1, toggle_2,
			choice, slider,
			data,
			world_Size,
			get_Candys,
			portrait,
			photo,
			task,
			setting_Language,
			unlock_Menu, unlock_Type,
			profile, stats,
			download,
			message,
			contact, about,
			chat, guest_Profile, give_Candy, give_Candy_Confirm;
		public World_New world_New = new World_New();
		public Account account = new Account();
		public Multiplayer multiplayer = new Multiplayer();
		public World_Cloud world_Cloud = new World_Cloud();
		public class World_New {
			public int main, terrain, geology;
		}
		public class Account {
			public int blacklist, friend_Profile, friend_Verify, friend_Verify_Success, input_Field, message_Interface, user_Detail, user_List;
			public Add_Friend add_Friend = new Add_Friend();
			public class Add_Friend {
				public int search, submit;
			}
		}
		public class Multiplayer {
			public int setting;
			public int room;
			public World world = new World();
			public class World {
				public int region;
				public Create create = new Create();
				public class Create {
					public int room_Name, type;
				}
			}
		}
		public class World_Cloud {
			public int detail, browse;
		}
	}
	/// <summary>
	/// close and back are filled by Init_Array_Close and used as the two states of Button_Close.
	/// The positions are mirrored by Direction in Button_Close_Layout.
	/// </summary>
	public class _Close {
		public int close, back;
		public float
			obj_Position_X = 91.5f,
			bg_Position_X = -6.5f;
		public Sprite_Name sprite_Name = new Sprite_Name();
		public class Sprite_Name {
			public readonly string
				close = "UI_Menu_Close",
				back = "UI_Menu_Back";
		}
		public Sprite_Depth sprite_Depth = new Sprite_Depth();
		public class Sprite_Depth {
			public readonly int
				standard = 7,
				guide = 401;
		}
	}
	public class _Menu_Page {
		public float position_X = -80.5f;
	}
	/// <summary>
	/// Page.Button is a separate nested type from UI_Menu.Button below. Its position_X feeds
	/// Layout_Page_Button for the Button_1, Button_3 and Button_4 page buttons.
	/// </summary>
	public class Page {
		public readonly int double_Toggle = 5;
		public Button button = new Button();
		public class Button {
			public float position_X = 79f;
		}
	}
	public class Item_Page {
		public float position_X = 24f;
	}
	/// <summary>
	/// One entry per menu item: the icon sprite name and text that Button_1__Set,
	/// Button_2_Set_Array and Button_3__Set copy into a row.
	/// </summary>
	public class Button {
		public string sprite_Name;
		public string text;
	}
	/// <summary>
	/// Shared sprite names and offsets for the close, bottom, toggle and adjust buttons.
	/// Toggle_Refresh reads toggle and the Bottom_Button methods read bottom.
	/// </summary>
	public class _Button {
		public Close close = new Close();
		public class Close {
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name {
				public string
					close = "UI_Menu_Close",
					back = "UI_Menu_Back";
			}
		}
		public Bottom bottom = new Bottom();
		public class Bottom {
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name {
				public string
					on = "UI_Menu_Bottom_Button_On",
					off = "UI_Menu_Bottom_Button_Off";
			}
			public Position_X position_X = new Position_X();
			public class Position_X {
				public readonly float
					side = 45f;
			}
		}
		public Toggle toggle = new Toggle();
		public class Toggle {
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name {
				public string
					on = "UI_Menu_Toggle_On",
					off = "UI_Menu_Toggle_Off";
			}
		}
		public Adjust adjust = new Adjust();
		public class Adjust {
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name {
				public string
					decrease = "UI_Menu_Button_Decrease",
					increase = "UI_Menu_Button_Increase";
			}
		}
	}
	/// <summary>
	/// On and off background sprites for Button_3 rows, chosen by Button_3__Refresh.
	/// </summary>
	public class Button_3 {
		public Sprite_Names sprite_Names = new Sprite_Names();
		public class Sprite_Names {
			public string
				_on = "UI_Menu_Button_C_On",
				_off = "UI_Menu_Button_C_Off";
		}
	}
	/// <summary>
	/// Mutable state with no initial values: the blink step and timer, the face direction and
	/// sprite indexes. No method here changes it.
	/// </summary>
	public class Image {
		public Blink blink = new Blink();
		public class Blink {
			public int step;
			public float timer;
		}
		public Face face = new Face();
		public class Face {
			public int direction;
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name {
				public int
					eyes,
					nose,
					beard,
					mouth;
			}
		}
	}
	/// <summary>
	/// Fixed integer slot spacing and Y offset; no method here reads them.
	/// </summary>
	public class Layout {
		public Slot slot = new Slot();
		public class Slot {
			public readonly int
				position_X_Interval = 17,
				position_Y = 12;
		}
	}
}
