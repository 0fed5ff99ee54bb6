/*
 * Drives the portrait editing screen, with a working copy `portrait_Id` holding one value per
 * portrait part. A type panel chooses which part is being edited: a shape page and a color page,
 * each with its own remembered slot in `type.selects`. An item panel pages through the values for
 * that part. Tapping an item either applies it to the working copy or, for a locked dressing,
 * opens a purchase flow paid in candy. On OK the copy is compared with `_Portrait.id`; if they
 * differ it is written locally and to PlayerPrefs, and sent to the server when logged in. `Init`
 * must run before `_Start`, because `Init` fills the page indices and slot arrays that layout and
 * refresh index into.
 */
using System.Collections;
using UnityEngine;

public class Network__Account__Portrait_Edit : MyBehaviour {
	// ================================================================================
	// 変数（クラス）

	
	// 呼出
	public Manager mag;                                                   // マネージャークラス

	// アカウント操作
	public Network__Account__Manager account;
	
	
	// 自身
	public Network__Account__Portrait__Edit__Prefab cls;                      // プレハブクラス



	// ================================================================================
	// 変数（配列）

	public int[] portrait_Id;



	// ================================================================================
	// 変数（構造体）

	
	// タイプ
	public Type type = new Type();

	/// <summary>
	/// State of the type panel. `page` is the 0-based index of the page on show, `_page` holds the
	/// page indices, and `_id` holds the slot index of each part within its page.
	/// </summary>
	[System.Serializable]
	public class Type {
		public int page;


		/// <summary>
		/// One remembered slot per type page, indexed by `_page.shape` or `_page._color`, so
		/// switching pages keeps each page's own selection.
		/// </summary>
		public int[] selects;


		public _Page _page = new _Page();
		[System.Serializable]
		public class _Page {
			public int shape;
			public int _color;
			public int number;
		}


		public _Id _id = new _Id();
		[System.Serializable]
		public class _Id {
			public Shape shape = new Shape();
			[System.Serializable]
			public class Shape {
				public int face;
				public int head;
				public int hat;
			}

			public _Color _color = new _Color();
			[System.Serializable]
			public class _Color {
				public int head;
				public int hair;
				public int eyeball;
				public int eyelid;
				public int nose;
				public int mouth;
				public int background;
			}
		}
		

		/// <summary>
		/// Starting slot on the shape page, copied into `selects` in `Init__Type__Parameter`. It
		/// must be a valid slot index on that page, because `Type__Refresh` indexes
		/// `type__Slot__Roots` with it.
		/// </summary>
		public int init_Select_Shape_Type = 2;
	}


	// アイテム
	public Network__Account__Portrait_Edit.Item item = new Item();

	/// <summary>
	/// State of the item panel. `page.select` is 1-based and `page.number` is the page count.
	/// `slot_Id` is the last tapped slot, later used for the unlock effect position. `buy_Id` and
	/// `buy_Price` keep the pending purchase across the confirm dialogs.
	/// </summary>
	[System.Serializable]
	public class Item {
		public Page page = new Page();
		[System.Serializable]
		public class Page {
			public int select;
			public int number;
		}


		public int slot_Id;


		public int buy_Id;
		public int buy_Price;
	}


	
	// ================================================================================
	// 初期化

	
	// 全体初期化
	public void Init() {
		// Must come first: it fills the `_page` indices and allocates `portrait_Id` and `selects`,
		// and `Init__Type__Object` and `Init__Layout` (through `Item__Page__Set`) read all of
		// them.
		Init__Type__Parameter();                // タイプ：パラメータ
		Init__Type__Object();                   // タイプ：オブジェクト
		Init__Item__Cursor();                   // アイテム：カーソル
		Init__Portrait();                       // ポートレート
		Init__Slot__Instantiate();              // スロット：インスタンス化
		mag.ui.item_Slot.Bg_Color(ref cls.item__Slot__Bg__Sprites);                                                 // アイテム：スロット：背景色変更
		PosSet_Array(cls.item__Slot__Lock__Objs, mag.ui.item_Slot.lock_Position, 0);                                // アイテム：スロット：ロック画像位置変更
		Init__Layout();                         // 配置
	}

	// タイプ：パラメータ
	void Init__Type__Parameter() {
		// Sized to the number of portrait types and left at zeros until `Setup` copies
		// `_Portrait.id` into it, so the `Item__Page__Set` call during `Init` sees zeros.
		portrait_Id = new int[_Portrait._type.number];


		// 初期化順序
		int ord = -1;
		// Page indices share one counter starting from -1. `_page.number` is ordered last and
		// later used as the length of `selects`, which is indexed by `shape` and `_color`, so it
		// must stay after them.
		Order(ref ord, ref type._page.shape);
		Order(ref ord, ref type._page._color);
		Order(ref ord, ref type._page.number);


		// 表示時のセレクト位置
		ord = -1;
		// The counter is reset before each page's group, so the slot indices on the color page are
		// numbered independently of the shape page.
		Set(ref ord, -1);
		Order(ref ord, ref type._id.shape.face);
		Order(ref ord, ref type._id.shape.head);
		Order(ref ord, ref type._id.shape.hat);
		Set(ref ord, -1);
		Order(ref ord, ref type._id._color.head);
		Order(ref ord, ref type._id._color.hair);
		Order(ref ord, ref type._id._color.eyeball);
		Order(ref ord, ref type._id._color.eyelid);
		Order(ref ord, ref type._id._color.nose);
		Order(ref ord, ref type._id._color.mouth);
		Order(ref ord, ref type._id._color.background);


		// 各タイプの選択があるかどうか
		type.selects = new int[type._page.number];


		// 表示時のセレクト位置
		Set(ref type.selects[type._page.shape], type.init_Select_Shape_Type);
		// The color page starts with its select cleared, while the shape page starts at
		// `init_Select_Shape_Type`.
		Zero(ref type.selects[type._page._color]);
	}


	// タイプ：ゲームオブジェクト
	void Init__Type__Object() {
		// Builds a jagged array indexed `[page][slot]`. The outer length comes from
		// `type__Page__Roots`, which must be longer than both the shape and color page indices.
		cls.type__Slot__Roots = new GameObject[cls.type__Page__Roots.Length][];


		cls.type__Slot__Roots[type._page.shape] = new GameObject[cls.type__Slot__Page__Shape__Roots.Length];
		cls.type__Slot__Roots[type._page._color] = new GameObject[cls.type__Slot__Page__Color__Roots.Length];
		
		
		for (int t1 = 0; t1 < cls.type__Slot__Roots[type._page.shape].Length; t1++) {
			cls.type__Slot__Roots[type._page.shape][t1] = cls.type__Slot__Page__Shape__Roots[t1];
		}
		for (int t1 = 0; t1 < cls.type__Slot__Roots[type._page._color].Length; t1++) {
			cls.type__Slot__Roots[type._page._color][t1] = cls.type__Slot__Page__Color__Roots[t1];
		}

		// The source arrays are released after copying, so this method can run only once: a second
		// call would hit a null `.Length`.
		cls.type__Slot__Page__Shape__Roots = null;					// 不要なので解放
		cls.type__Slot__Page__Color__Roots = null;                  // 不要なので解放
	}
	
	
	// アイテム：カーソル
	void Init__Item__Cursor() {
		Sprite_Depth(ref cls.item__Cursor__Sprite, _Sprite.depth.menu.dressing.cursor);
	}
	
	
	// インスタンス化
	void Init__Slot__Instantiate() {
		// Slot objects and slot classes are parallel to `item__Slot__Roots`. The border and
		// background sprite arrays must be at least as long, since they are indexed by the same
		// `t1`.
		cls.item__Slot__Objs = new GameObject[cls.item__Slot__Roots.Length];
		cls.item__Slot__Clss = new UI_Dressing_Slot[cls.item__Slot__Roots.Length];

		for (int t1 = 0; t1 < cls.item__Slot__Roots.Length; t1++) {
			mag.ui.item_Slot.Dressing_Instantiate(
				cls.item__Slot__Roots[t1],
				ref cls.item__Slot__Objs[t1],
				ref cls.item__Slot__Clss[t1],
				cls.item__Slot__Border__Sprites[t1],
				cls.item__Slot__Bg__Sprites[t1],
				_Sprite.depth.menu.dressing.slot.start
			);
		}
	}

	// 配置
	void Init__Layout() {
		// Slots split into two rows by Y. With 8 slots, slots 0–3 (`t1 + 1 <= 4`) take
		// `position_Y` and 4–7 take the mirrored value. With 7 slots, `7 / 2 = 3`, so 0–2 go on
		// top and 3–6 below. Roots beyond the slot count are hidden.
		int number = mag.ui.menu.dressing.item.slot_Number;                         // スロット総数
		for (int t1 = 0; t1 < cls.item__Slot__Roots.Length; t1++) {
			if (t1 < number) {
				float y = 0f;                                                               // Y 位置
				if (t1 + 1 <= number / 2) {
					Set(ref y, mag.ui.menu.layout.slot.position_Y);
				}
				else {
					Set(ref y, MyExtension.Opposite(mag.ui.menu.layout.slot.position_Y));
				}
				PosSetY(cls.item__Slot__Roots[t1], y);
			}
			else {
				Active(cls.item__Slot__Roots[t1], false);
			}
		}


		// アイテム：ページ
		Item__Page__Set();
	}


	
	// ================================================================================
	// 開始

	// 開始
	public void _Start() {
		// メッセージ
		mag.ui.message.Disable(_State.network.account.my_Account.edit_Portrait.edit);              // メッセージ：無効化


		// メニュー
		mag.ui.menu.Enable(mag.ui.menu._id.portrait);                                               // メニュー：有効化
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);                                          // メニュー：閉じる
		mag.ui.menu.Item_Page_Setup(mag.ui.menu.dressing._layout.item.position_X.panel, true);     // メニュー：アイテム：ページ：初期化
		
		
		// セットアップ
		Setup();
		
		
		// 効果音
		mag.sound.Tap();
	}

	// セットアップ
	void Setup() {
		// パラメータ
		Sets(ref portrait_Id, _Portrait.id);


		// 配置
		Layout();


		// 更新
		Portrait__Refresh();
		// Unlike `Refresh`, `Panel__Refresh` does not call `Item__Page__Set`, so the item page
		// shown is whatever the last `Item__Page__Set` call computed.
		Panel__Refresh();
	}


	// 配置
	void Layout() {
		// Every X position and X scale below is multiplied by this value, which mirrors the whole
		// screen for the other layout side.
		int direction = Global.layout.direction;                        // レイアウト向き（ 1 : 右、-1 : 左 ）


		Layout__Type(direction);                                        // タイプ
		Layout__Portrait(direction);                                    // ポートレート
		Layout__Item(direction);                                        // アイテム
	}

	// タイプ
	void Layout__Type(int Direction) {

		// タイプ：ページ：ボタン
		Layout__Type__Page__Button(Direction);


		// 各タイプ
		Layout__Type_(type._page.shape, Direction);
		Layout__Type_(type._page._color, Direction);
	}

	// タイプ：ページ：ボタン
	void Layout__Type__Page__Button(int Direction) {
		// Previous and next buttons sit on opposite sides of the type panel. Their X scales are
		// set in opposite directions so the arrow graphics face outward.
		PosSetX(cls.type__Button__Page__Roots[page_Prev], MyExtension.Opposite(mag.ui.menu.dressing._layout.type.page_Position_X) * Direction);
		ScaleSetX(cls.type__Button__Page__Objs[page_Prev], Direction);
		PosSetX(cls.type__Button__Page__Roots[page_Next], mag.ui.menu.dressing._layout.type.page_Position_X * Direction);
		ScaleSetX(cls.type__Button__Page__Objs[page_Next], MyExtension.Opposite(Direction));
	}

	// 各タイプ
	void Layout__Type_(int Type_Page, int Direction) {
		int interval = mag.ui.menu.dressing._layout.position_X_Interval;                                        // スロット位置間隔


		// スロット位置
		float pos_X = MyExtension.Half(cls.type__Slot__Roots[Type_Page].Length - 1) * MyExtension.Opposite(interval) * Direction;       // 開始位置
		for (int t1 = 0; t1 < cls.type__Slot__Roots[Type_Page].Length; t1++) {
			float t2 = pos_X + interval * t1 * Direction;
			PosSetX(cls.type__Slot__Roots[Type_Page][t1], t2);
		}


		// ページ背景画像
		int t3 = cls.type__Slot__Roots[Type_Page].Length * interval + 1;                                        // 長さ
		int t4 = interval + 1;                                                                                  // 高さ
		Sprite_Size(ref cls.type__Slot__Page__Bg__Sprites[Type_Page], t3, t4);
	}
	
	
	// ポートレート
	void Layout__Portrait(int Direction) {
		PosSetX(cls.portrait__Root, mag.ui.menu.dressing._layout.image.position_X * Direction);                                    // 位置
		ScaleSetX(cls.portrait__Scale, Direction);                                                                                  // 拡縮
	}

	// アイテム
	void Layout__Item(int Direction) {
		// アイテム
		PosSetX(cls.item__Root, mag.ui.menu.dressing._layout.item.position_X.panel * Direction);                                    // 位置


		// ページ
		PosSetX(cls.item__Button__Page__Roots[page_Prev], MyExtension.Opposite(mag.ui.menu.dressing._layout.item.position_X.page_Button) * Direction);
		ScaleSetX(cls.item__Button__Page__Objs[page_Prev], Direction);
		PosSetX(cls.item__Button__Page__Roots[page_Next], mag.ui.menu.dressing._layout.item.position_X.page_Button * Direction);
		ScaleSetX(cls.item__Button__Page__Objs[page_Next], MyExtension.Opposite(Direction));


		// スロット
		int size = mag.ui.menu.dressing.item.slot_Number;                           // スロットサイズ
		float interval = mag.ui.menu.dressing._layout.position_X_Interval;          // 間隔
		// Slots are laid out as two rows of `size / 2` columns. An index in the second half wraps
		// back by `size / 2`: with 8 slots, slot 5 gets column 1, the same X as slot 1, and
		// `Init__Layout` has already put it on the lower row.
		float pos_X = MyExtension.Half(size / 2 - 1) * MyExtension.Opposite(interval) * Direction;          // 開始位置
		for (int t1 = 0; t1 < cls.item__Slot__Roots.Length; t1++) {
			if (t1 < size) {
				int id = t1;                                                               // スロット
				if (id >= size / 2) {
					id -= size / 2;
				}
				float t2 = pos_X + interval * id * Direction;
				PosSetX(cls.item__Slot__Roots[t1], t2);
			}
			else {
				Active(cls.item__Slot__Roots[t1], false);
			}
		}
	}


	
	// ================================================================================
	// 更新

	// 更新
	void Refresh() {
		// タイプ
		Type__Refresh();


		// アイテム
		Item__Page__Set();
		Item__Refresh();
	}

	// パネル
	void Panel__Refresh() {
		// タイプ
		Type__Refresh();


		// アイテム
		Item__Refresh();
	}

	// ポートレート：インスタンス化
	void Init__Portrait() {
		account.Portrait__Instantiate(ref cls.portrait__Scale, ref cls.portrait__Obj, ref cls.portrait__Cls);
	}

	// ポートレート：更新
	void Portrait__Refresh() {
		account.Portrait__Refresh(ref cls.portrait__Cls, portrait_Id);
	}


	// タイプ：更新
	void Type__Refresh() {
		// ページボタン
		int page_Default = type.page + 1;
		// Converts the 0-based `type.page` into the 1-based page number passed with the page
		// count.
		mag.ui.menu.Page_Button_Check(page_Default, type._page.number, cls.type__Button__Page__Roots);


		// ページ
		for (int t1 = 0; t1 < cls.type__Page__Roots.Length; t1++) {
			if (t1 == type.page) {
				Active(cls.type__Page__Roots[t1], true);
			}
			else {
				Active(cls.type__Page__Roots[t1], false);
			}
		}


		// カーソル
		Active(cls.type__Cursor__Root, true);                                                                               // 有効化
		// The cursor is reparented under the selected slot of the current page. `selects[page]`
		// must therefore be within that page's slot array.
		ParentSet(cls.type__Cursor__Root, cls.type__Slot__Roots[type.page][type.selects[type.page]]);                       // カーソルを現在の選択タイプの下へ
		Obj_Reset(cls.type__Cursor__Root);                                                                                         // カーソルのリセット
	}
	
	
	// ----------------------------------------
	// 入力

	// ----------------------------------------
	// タイプ

	// ページ
	public void Input__Type__Page(int Toggle) {
		// No bounds check is made here; `type.page` is then used as an index into
		// `type__Page__Roots`, `type__Slot__Roots` and `selects` during `Refresh`.
		type.page += Toggle;
		
		
		// 更新
		Refresh();
		
		
		// 効果音
		mag.sound.Tap();
	}

	// セット
	public void Input__Type__Set(int Slot) {
		// A new part is selected, so the full `Refresh` runs: the item page is recomputed for that
		// part before the item slots redraw.
		Set(ref type.selects[type.page], Slot);                 // 現在選択中のセレクト位置を更新

		
		// 更新
		Refresh();                                              // 更新
		
		
		// 効果音
		mag.sound.Tap();                                        // 効果音再生
	}
	

	// ----------------------------------------
	// 入力

	
	// ----------------------------------------
	// アイテム

	// ページ：セット
	void Item__Page__Set() {
		// Paging for the selected part. `value` is the part's current id and `number` is how many
		// values exist. A dressing takes its count from `_Dressing`; any other part uses the
		// background color count.
		int value = 0;                                                      // 値
		int number = 0;                                                     // 数
		int slot = type.selects[type.page];                                 // 現在のセレクト位置
		int type_Portrait = Type_Select__To__Portrait_Type(type.page, slot);      // セレクト位置のポートレート：タイプ
		Set(ref value, portrait_Id[type_Portrait]);
		if (_Portrait.Term__Type_Dressing(type_Portrait)) {                 // 着替えを扱うか
			int type_Dressing = Portrait_Type__To__Dressing_Type(type_Portrait);            // 着替えのタイプ
			Set(ref number, _Dressing._id.numbers[type_Dressing]);
		}
		else {                                                              // 着替え以外の要素
			Set(ref number, _Portrait._id._color.background.number);            // 背景色の数
		}
		int size = mag.ui.menu.dressing.item.slot_Number;                       // スロットサイズ：アイテム
		// Integer division gives the 1-based page holding the current value. With 8 slots, id 10
		// gives `10 / 8 + 1 = 2`.
		Set(ref item.page.select, value / mag.ui.menu.dressing.item.slot_Number + 1);                     // 表示ページ
		// Page count rounds up. With 8 slots, 20 values give `19 / 8 + 1 = 3` and 16 values give
		// 2. With 0 values, `-1 / 8` truncates to 0, so the count is still 1.
		Set(ref item.page.number, (number - 1) / mag.ui.menu.dressing.item.slot_Number + 1);              // ページ総数
	}

	// 更新
	void Item__Refresh() {
		// ページ
		mag.ui.menu.Item_Page_Set(item.page.select, item.page.number);                                                                  // ページ：セット
		mag.ui.menu.Item_Page_Active(item.page.select, item.page.number, cls.item__Button__Page__Roots, mag.ui.menu.item__Page__Button__Double__Roots);		// ページ：有効化


		// スロット
		Item__Refresh__Slot();                                                          // 更新：スロット
		Item__Refresh__Cursor();                                                        // 更新：カーソル
	}

	// 更新：スロット
	void Item__Refresh__Slot() {
		int slot = type.selects[type.page];                                             // 現在のセレクト位置
		int type_Portrait = Type_Select__To__Portrait_Type(type.page, slot);                     // セレクト位置のポートレート：タイプ
		int type_Dressing = Portrait_Type__To__Dressing_Type(type_Portrait);                     // セレクト位置の着替え：タイプ
		int size = mag.ui.menu.dressing.item.slot_Number;                               // スロットサイズ：アイテム
		// Every item slot on the page is visited. Ids outside 0..count-1 are hidden, which is how
		// a partly filled last page shows fewer slots.
		for (int t1 = size, t2 = 0; t2 < t1; t2++) {
			int id = mag.ui.menu.Slot_To_Id(item.page.select, size, t2);                   // 横軸の段数に応じたアイテム ID
			int value = id;
			int min = 0;                                                                    // 最小値
			int max = 0;                                                                    // 最大値
			if (_Portrait.Term__Type_Dressing(type_Portrait)) {
				Set(ref max, _Dressing._id.numbers[type_Dressing] - 1);                         // 最大値：アイテム数
			}
			else {
				Set(ref max, _Portrait._id._color.background.number - 1);                       // 最大値：背景色数
			}
			if (MyExtension.Inside_Equal(value, min, max)) {
				Active(cls.item__Slot__Roots[t2], true);                                                // 有効化
				mag.ui.item_Slot.Portrait_Set(ref cls.item__Slot__Clss[t2], type.page, slot, value);	// ポートレート：セット
				if (_Portrait.Term__Type_Dressing(type_Portrait)) {
					// Only locked dressings show the currency icon and price. Background colors
					// never show a price.
					if (!_Dressing._commons[type_Dressing][value].unlock) {
						Active(cls.item__Slot__Currency__Objs[t2], true);
						Label_Text(ref cls.item__Slot__Price__Labels[t2], _Dressing._commons[type_Dressing][value].price.ToString());
					}
					else {
						Active(cls.item__Slot__Currency__Objs[t2], false);
					}
				}
				else {
					Active(cls.item__Slot__Currency__Objs[t2], false);
				}
			}
			else {
				Active(cls.item__Slot__Roots[t2], false);                                           // 無効化
			}
		}
	}

	// 更新：カーソル
	void Item__Refresh__Cursor() {
		int size = mag.ui.menu.dressing.item.slot_Number;                                                                   // アイテム：スロット数
		// The current value's id range on the page. With 8 slots on page 2, that is ids 8 to 15. A
		// current id of 10 falls inside and puts the cursor on slot `10 % 8 = 2`. Any id off this
		// page hides the cursor.
		int page_Start_Id = (item.page.select - 1) * size;                                                                  // ページ開始 ID
		int page_End_Id = page_Start_Id + size - 1;                                                                        // ページ終了 ID
		int portrait_Id_Value = -1;                                                                                         // 本体のポートレート ID
		int slot = type.selects[type.page];                                                                                 // 現在のセレクト位置
		int type_Portrait = Type_Select__To__Portrait_Type(type.page, slot);                                                      // セレクト位置のポートレート：タイプ
		Set(ref portrait_Id_Value, portrait_Id[type_Portrait]);
		if (MyExtension.Inside_Equal(portrait_Id_Value, page_Start_Id, page_End_Id)) {                                      // 選択中のアイテムが現在のページの表示対象かどうか
			int t1 = portrait_Id_Value % size;                                                                              // 本体のポートレート ID を、スロット数に収まる値にする
			Active(cls.item__Cursor__Root, true);                                                                           // カーソル：有効化
			ParentSet(cls.item__Cursor__Root, cls.item__Slot__Roots[t1]);                                                   // 選択中スロットの親子付け
			PosZero(cls.item__Cursor__Root);                                                                                // 位置リセット
		}
		else {
			Active(cls.item__Cursor__Root, false);                                                                          // カーソル：無効化
		}
	}

	/// <summary>
	/// A tapped item either starts a purchase (locked dressing) or replaces the part's value in the
	/// working copy. Only the portrait and item panel redraw; nothing is saved until OK. The slot
	/// is remembered first so a later purchase can place its effect there.
	/// </summary>
	public void Input__Item__Set(int Slot) {
		Set(ref item.slot_Id, Slot);                                                                            // 入力されたスロットの ID
		int size = mag.ui.menu.dressing.item.slot_Number;                                                               // スロット数
		int id = mag.ui.menu.Slot_To_Id(item.page.select, size, Slot);                                                 // ID
		int value = id;                                                                                         // 値
		int slot = type.selects[type.page];                                                                     // 現在のセレクト位置
		int type_Portrait = Type_Select__To__Portrait_Type(type.page, slot);                                              // セレクト位置のポートレート：タイプ
		int type_Dressing = Portrait_Type__To__Dressing_Type(type_Portrait);                                              // セレクト位置の着替え：タイプ
		if (!Term__Input__Item__Set__Buy(type_Portrait, type_Dressing, value)) {
			if (portrait_Id[type_Portrait] != value) {                                                              // 現在の値と入力した値が異なるならばポートレート適用
				Set(ref portrait_Id[type_Portrait], value);
				Portrait__Refresh();
				Item__Refresh();
			}
		}
		else {                                                                                                  // 未解除の着替えならば購入確認
			Buy__Confirm(value);
		}
		
		
		// 効果音
		mag.sound.Tap();                                                                                        // 効果音再生
	}

	// 入力後の処理が購入を対象とするか
	bool Term__Input__Item__Set__Buy(int Portrait_Type, int Dressing_Type, int Id) {
		// Non-dressing parts never need a purchase. The `&&` short-circuits, so `_commons` is not
		// indexed for them, where `Dressing_Type` would only be the fallback 0.
		if (_Portrait.Term__Type_Dressing(Portrait_Type) &&
			!_Dressing._commons[Dressing_Type][Id].unlock) {
			return true;
		}

		return false;
	}


	// ページ
	public void Input__Item__Page(int Toggle) {
		// No clamping here. `Item__Refresh` then uses `item.page.select` as given, unlike the
		// double-step input below, which passes 1 and `item.page.number` as bounds.
		item.page.select += Toggle;
		
		
		// 更新
		Item__Refresh();
		
		
		// 効果音
		mag.sound.Tap();
	}

	// ページ：ダブル
	public void Input__Item__Page__Double(int Toggle) {
		Check_Target_Inside(ref item.page.select, item.page.select + mag.ui.menu.page.double_Toggle * Toggle, 1, item.page.number);
		
		
		// 更新
		Item__Refresh();
		
		
		// 効果音
		mag.sound.Tap();
	}


	// ----------------------------------------
	// 入力

	
	// ----------------------------------------
	// ボタン

	// OK
	public void Input__Button__Ok() {
		// ポートレートの変更を確認
		Portrait__Change__Check();


		// Runs whether or not anything changed; only the save depends on the comparison.
		mag.account.my_Account.Detail(false);                                                   // アカウント：詳細へ
	}

	// ポートレートの変更を確認
	void Portrait__Change__Check() {
		// The first differing element triggers a single save and stops the scan. `_Portrait.id`
		// must be at least as long as `portrait_Id`.
		for (int a = 0; a < portrait_Id.Length; a++) {
			if (portrait_Id[a] != _Portrait.id[a]) {
				Portrait__Change();
				return;
			}
		}
	}

	// ポートレートの変更
	void Portrait__Change() {
		// ローカル
		Sets(ref _Portrait.id, portrait_Id);
		// The working copy becomes the live ids first. The string form is then stored both in
		// `Global.account` and in PlayerPrefs, so local state does not depend on the server call.
		Global.account.portrait = _Portrait.Id_To_String(portrait_Id);
		PlayerPrefs_Save(Global._data_Name.account.portrait, Global.account.portrait);
		
		
		// サーバー
		if (Global.account.is_Logined) {
			// The coroutine handle is stored on the network manager's background slot. The task
			// completion check below runs whether or not the user is logged in.
			mag.network._routine.background = StartCoroutine(Portrait__Change_());
		}


		// タスク
		_Task.Completed__Check(_Task._id.portrait, Global._data_Name.task.completed.portrait);
	}
	/// <summary>
	/// Posts the login and table fields from `mag.network._server`, plus the own id and portrait
	/// string, to the portrait edit URL. The response is not read; the request is only disposed
	/// once finished.
	/// </summary>
	IEnumerator Portrait__Change_() {
		WWWForm m_Form = new WWWForm();
		// ログイン認証
		m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
		m_Form.AddField("Post__Database__User", mag.network._server.database.user);
		m_Form.AddField("Post__Table__User", mag.network._server.table.user);

		// 諸々の情報
		m_Form.AddField("Post__Self_ID", Global.account.boku_Id);
		m_Form.AddField("Post__Portrait", Global.account.portrait);
		
		
		// PHP から取得
		WWW m_Post = new WWW(_Path.url.server.account.edit.portrait, m_Form);
		yield return m_Post;
		m_Post.Dispose();                           // メモリ解放	
	}


	// 購入確認
	public void Buy__Confirm(int Id) {
		// The id is kept in `item` so `Input__Buy` and the "No" path of the candy dialog can reuse
		// it. The price is re-read from `_Dressing._commons` for the current part.
		Set(ref item.buy_Id, Id);
		int slot = type.selects[type.page];                                                                     // 現在のセレクト位置
		int type_Portrait = Type_Select__To__Portrait_Type(type.page, slot);                                              // セレクト位置のポートレート：タイプ
		int type_Dressing = Portrait_Type__To__Dressing_Type(type_Portrait);                                              // セレクト位置の着替え：タイプ
		Set(ref item.buy_Price, _Dressing._commons[type_Dressing][item.buy_Id].price);			// 値段

		mag.ui.message.Buy(_State.network.account.my_Account.edit_Portrait.buy);
	}

	// 購入：ボタン
	public void Input__Buy() {
		// キャンディが足りるかどうか
		if (Global.currency.candy >= item.buy_Price) {                      // 足りる時
			mag.ui.currency.Change(MyExtension.Opposite(item.buy_Price), true);						// 所持数から値段を引く
			int slot = type.selects[type.page];                                                         // 現在のセレクト位置
			int type_Portrait = Type_Select__To__Portrait_Type(type.page, slot);                                  // セレクト位置のポートレート：タイプ
			int type_Dressing = Portrait_Type__To__Dressing_Type(type_Portrait);                                  // セレクト位置の着替え：タイプ
			mag.data.unlock.Dressing(type_Dressing, item.buy_Id, true);									// 解除を保存
			
			
			// メッセージ
			mag.ui.message.Disable(_State.network.account.my_Account.edit_Portrait.edit);           // 無効化
			
			
			// 装着
			Set(ref portrait_Id[type_Portrait], item.buy_Id);
			Portrait__Refresh();
			
			
			// アイテム
			Item__Refresh();
			

			// エフェクト
			Vector2 pos =
				MyExtension.PosXY(cls.item__Root) +
				MyExtension.PosXY(cls.item__Slot__Root) +
				MyExtension.PosXY(cls.item__Slot__Roots[item.slot_Id]);

			// The effect position is the sum of the item panel, slot container and tapped slot
			// local positions, using the `slot_Id` stored by `Input__Item__Set`.
			mag.ui.eff._Set(mag.ui.eff._id.unlock_Slot, pos, 0);

			
			// 効果音
			mag.sound.Tile__Add();
		}
		// 足りない時
		else {
			// Not enough candy: nothing is unlocked or equipped, and `buy_Id` is kept for a return
			// to the purchase dialog.
			Candy_Not_Enough__Confirm();
		}
	}
		
	// 購入：閉じる
	public void Input__Buy__Close() {
		// メッセージ
		mag.ui.message.Disable(_State.network.account.my_Account.edit_Portrait.edit);               // 無効化

		
		// 効果音
		mag.sound.Tap();
	}
	

	// キャンディが足りない
	void Candy_Not_Enough__Confirm() {
		mag.ui.message.Confirm(
			_State.network.account.my_Account.edit_Portrait.candy_Not_Enough,
			mag.ui.message.unlock.texts.candy_Not_Enough.title,
			mag.ui.message.unlock.texts.candy_Not_Enough.content
		);
		
		
		// 効果音
		mag.sound.Tap();
	}
		
	// Yes
	public void Candy_Not_Enough__Confirm__Yes() {
		// Opens the get-candy menu with the portrait-edit-purchase state.
		mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.portrait_Edit_Buy);
		
		
		// 効果音
		mag.sound.Tap();
	}

	// No
	public void Candy_Not_Enough__Confirm__No() {
		// Re-opens the purchase dialog for the stored `buy_Id`, which reloads `buy_Price`.
		Buy__Confirm(item.buy_Id);                     // 購入メッセージへ戻る
		
		
		// 効果音
		mag.sound.Tap();
	}
	
	
	// ----------------------------------------
	// 返還

	// 選択位置：ポートレート：タイプ
	public int Type_Select__To__Portrait_Type(int Page, int Type_Select) {
		// Maps a page and slot to a portrait type. Any page or slot that matches no branch returns
		// 0.
		int value = 0;
		if (Page == type._page.shape) {
			if (Type_Select == type._id.shape.face) {
				Set(ref value, _Portrait._type.face);
			}
			else if (Type_Select == type._id.shape.head) {
				Set(ref value, _Portrait._type.head);
			}
			else if (Type_Select == type._id.shape.hat) {
				Set(ref value, _Portrait._type.hat);
			}
		}
		else if (Page == type._page._color) {
			if (Type_Select == type._id._color.head) {
				Set(ref value, _Portrait._type._color.head);
			}
			else if (Type_Select == type._id._color.hair) {
				Set(ref value, _Portrait._type._color.hair);
			}
			else if (Type_Select == type._id._color.eyeball) {
				Set(ref value, _Portrait._type._color.eyeball);
			}
			else if (Type_Select == type._id._color.eyelid) {
				Set(ref value, _Portrait._type._color.eyelid);
			}
			else if (Type_Select == type._id._color.nose) {
				Set(ref value, _Portrait._type._color.nose);
			}
			else if (Type_Select == type._id._color.mouth) {
				Set(ref value, _Portrait._type._color.mouth);
			}
			else if (Type_Select == type._id._color.background) {
				Set(ref value, _Portrait._type._color.background);
			}
		}

		return value;
	}
	
	// ポートレート：タイプ → 着替え：タイプ
	public int Portrait_Type__To__Dressing_Type(int Portrait_Type) {
		// The background color type has no branch and falls through to 0. Callers only use the
		// result inside branches guarded by `_Portrait.Term__Type_Dressing`.
		int value = 0;
		if (Portrait_Type == _Portrait._type.face) {
			Set(ref value, _Dressing._type.face);
		}
		else if (Portrait_Type == _Portrait._type.head) {
			Set(ref value, _Dressing._type.head);
		}
		else if (Portrait_Type == _Portrait._type.hat) {
			Set(ref value, _Dressing._type.hat);
		}
		else if (Portrait_Type == _Portrait._type._color.head) {
			Set(ref value, _Dressing._type._color.head);
		}
		else if (Portrait_Type == _Portrait._type._color.hair) {
			Set(ref value, _Dressing._type._color.hair);
		}
		else if (Portrait_Type == _Portrait._type._color.eyeball) {
			Set(ref value, _Dressing._type._color.eyeball);
		}
		else if (Portrait_Type == _Portrait._type._color.eyelid) {
			Set(ref value, _Dressing._type._color.eyelid);
		}
		else if (Portrait_Type == _Portrait._type._color.nose) {
			Set(ref value, _Dressing._type._color.nose);
		}
		else if (Portrait_Type == _Portrait._type._color.mouth) {
			Set(ref value, _Dressing._type._color.mouth);
		}

		return value;
	}
}
