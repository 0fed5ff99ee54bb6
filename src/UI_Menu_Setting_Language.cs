/*
 * Builds and runs the language selection page of the settings menu, showing the selectable
 * languages four to a page. Init must run before anything else: Init_Id gives every language a
 * button id, and Init_Button uses those ids to size the button array and fill it with display
 * names. _Start then creates the prefab, prepares the shared menu frame, opens the page holding
 * the current language and draws it through Refresh. Page and button input arrive through
 * Input_Page and Input_Button. Two if-chains translate between button ids and global language ids,
 * and page, page_Max and cls are shared by all these steps.
 */
using UnityEngine;
/// <summary>
/// The menu component for this page; mag is the shared manager through which menu, message,
/// language and sound calls are made, and prefab is the template cloned once per opening of the
/// page.
/// </summary>
public class UI_Menu_Setting_Language : MyBehaviour { public Manager mag; public GameObject prefab;
	/// <summary>
	/// obj holds the live clone of prefab and stays null until Instantiate runs; cls is the
	/// component read from that clone, and it holds the slot objects and labels Refresh writes
	/// into.
	/// </summary>
	GameObject obj; [System.NonSerialized] public UI_Menu_Setting_Language_Prefab cls;

	/// <summary>
	/// Number of pages, filled once by Init_Button from the language count and the page size.
	/// </summary>
	int page_Max;
	/// <summary>
	/// Current page, counted from 1; Start_Page replaces it with the page of the current language
	/// each time the menu opens.
	/// </summary>
	int page = 1;
	/// <summary>
	/// Four slots per page, so slot s on page p shows the language whose id lies in that page's
	/// block of four. buttons holds one entry per language id, not per slot.
	/// </summary>
	const int button_Number = 4; public Buttons[] buttons;
	/// <summary>
	/// Header text passed to the menu frame on opening and again after a language change.
	/// </summary>
	[System.NonSerialized] public string title =                           "LANGUAGE";
	/// <summary>
	/// Button ids for each language, filled by Init_Id. The field order here is only for reading;
	/// the call order in Init_Id is what sets the ids.
	/// </summary>
	public _Id _id = new _Id(); public class _Id {
		public int arabic;
		public int chinese_Simplified;
		public int chinese_Traditional;
		public int chinese_Traditional__Hong_Kong;
		public int czech;
		public int danish;
		public int dutch;
		public int english;
		public int finnish;
		public int french;
		public int german;
		public int greek;
		public int hebrew;
		public int hindi;
		public int indonesian;
		public int italian;
		public int japanese__Kanji;
		public int japanese__Hiragana;
		public int korean;
		public int malaysian;
		public int norwegian;
		public int polish;
		public int portuguese__Brazil;
		public int portuguese__Portugal;
		public int russian;
		public int spanish__Latin_America;
		public int spanish__Spain;
		public int swedish;
		public int thai;
		public int turkish;
		public int ukranian;
		public int vietnamese;
		/// <summary>
		/// Not a language: set last in Init_Id, it serves as the count of language ids, sizing
		/// buttons and marking slots past the end as empty.
		/// </summary>
		public int number;
	}
	/// <summary>
	/// Per-language data; text is the name shown on that language's button.
	/// </summary>
	public class Buttons {
		public string text;
	}

	/// <summary>
	/// Init_Id must come first, because Init_Button indexes and sizes everything by the ids it
	/// assigns.
	/// </summary>
	public void Init () {
		Init_Id();
		Init_Button();
	}
	/// <summary>
	/// Hands each id field, in a fixed sequence, to Order along with one running counter that
	/// starts at -1. The sequence alone decides each language's id, and so its page and slot. A new
	/// language must be added before _id.number, so number stays the final value and keeps serving
	/// as the count, and it also needs matching lines in Init_Button and in both mapping chains.
	/// </summary>
	void Init_Id () {
		int a = -1;
		Order(ref a, ref _id.arabic);
		Order(ref a, ref _id.chinese_Simplified);
		Order(ref a, ref _id.chinese_Traditional);
		Order(ref a, ref _id.chinese_Traditional__Hong_Kong);
		Order(ref a, ref _id.czech);
		Order(ref a, ref _id.danish);
		Order(ref a, ref _id.dutch);
		Order(ref a, ref _id.english);
		Order(ref a, ref _id.finnish);
		Order(ref a, ref _id.french);
		Order(ref a, ref _id.german);
		Order(ref a, ref _id.greek);
		Order(ref a, ref _id.hebrew);
		Order(ref a, ref _id.hindi);
		Order(ref a, ref _id.indonesian);
		Order(ref a, ref _id.italian);
		Order(ref a, ref _id.japanese__Kanji);
		Order(ref a, ref _id.japanese__Hiragana);
		Order(ref a, ref _id.korean);
		Order(ref a, ref _id.malaysian);
		Order(ref a, ref _id.norwegian);
		Order(ref a, ref _id.polish);
		Order(ref a, ref _id.portuguese__Brazil);
		Order(ref a, ref _id.portuguese__Portugal);
		Order(ref a, ref _id.russian);
		Order(ref a, ref _id.spanish__Latin_America);
		Order(ref a, ref _id.spanish__Spain);
		Order(ref a, ref _id.swedish);
		Order(ref a, ref _id.thai);
		Order(ref a, ref _id.turkish);
		Order(ref a, ref _id.ukranian);
		Order(ref a, ref _id.vietnamese);
		Order(ref a, ref _id.number);
	}
	/// <summary>
	/// Fills page_Max and the display name of each language button; it must run after Init_Id.
	/// </summary>
	void Init_Button () {
		// The page count is derived from the language count and the four slots per page.
		Set(ref page_Max, mag.ui.menu.Page_Max_Set(_id.number, button_Number));

		// One entry per language id, each created up front so the Set calls below always have an
		// object to write into.
		buttons = new Buttons[_id.number]; for (int i = 0; i < buttons.Length; i++) { buttons[i] = new Buttons(); }
		// Every name is read from the text table row picked by this menu text type, indexed by
		// that language's own text id. The table key names drop the double underscore used in the
		// _id fields, as in japanese_Kanji against japanese__Kanji.
		int setting_Language = _Language.text.type._menu._setting.language;
		     Set(ref buttons[_id.arabic]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.arabic                         ]);
		     Set(ref buttons[_id.chinese_Simplified]              .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.chinese_Simplified             ]);
		     Set(ref buttons[_id.chinese_Traditional]             .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.chinese_Traditional            ]);
		     Set(ref buttons[_id.chinese_Traditional__Hong_Kong] .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.chinese_Traditional__Hong_Kong]);
		     Set(ref buttons[_id.czech]                           .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.czech                          ]);
		     Set(ref buttons[_id.danish]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.danish                         ]);
		     Set(ref buttons[_id.dutch]                           .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.dutch                          ]);
		     Set(ref buttons[_id.english]                         .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.english                        ]);
		     Set(ref buttons[_id.finnish]                         .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.finnish                        ]);
		     Set(ref buttons[_id.french]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.french                         ]);
		     Set(ref buttons[_id.german]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.german                         ]);
		     Set(ref buttons[_id.greek]                           .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.greek                          ]);
		     Set(ref buttons[_id.hebrew]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.hebrew                         ]);
		     Set(ref buttons[_id.hindi]                           .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.hindi                          ]);
		     Set(ref buttons[_id.indonesian]                      .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.indonesian                     ]);
		     Set(ref buttons[_id.italian]                         .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.italian                        ]);
		     Set(ref buttons[_id.japanese__Kanji]                 .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.japanese_Kanji                ]);
		     Set(ref buttons[_id.japanese__Hiragana]              .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.japanese_Hiragana             ]);
		     Set(ref buttons[_id.korean]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.korean                         ]);
		     Set(ref buttons[_id.malaysian]                       .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.malaysian                      ]);
		     Set(ref buttons[_id.norwegian]                       .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.norwegian                      ]);
		     Set(ref buttons[_id.polish]                          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.polish                         ]);
		     Set(ref buttons[_id.portuguese__Brazil]              .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.portuguese_Brazil             ]);
		     Set(ref buttons[_id.portuguese__Portugal]            .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.portuguese_Portugal           ]);
		     Set(ref buttons[_id.russian]                         .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.russian                        ]);
		     Set(ref buttons[_id.spanish__Latin_America]          .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.spanish_Latin_America         ]);
		     Set(ref buttons[_id.spanish__Spain]                  .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.spanish_Spain                 ]);
		     Set(ref buttons[_id.swedish]                         .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.swedish                        ]);
		     Set(ref buttons[_id.thai]                            .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.thai                           ]);
		     Set(ref buttons[_id.turkish]                         .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.turkish                        ]);
		     Set(ref buttons[_id.ukranian]                        .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.ukranian                       ]);
		     Set(ref buttons[_id.vietnamese]                      .text, _Language.texts[setting_Language][_Language.text.id.menu._setting._language.vietnamese                     ]);
	}
	////////
	public void _Start () {
		// Turns off the message tied to this menu state before the page is shown.
		mag.ui.message.Disable(_State.menu._setting.language, true);

		Instantiate();
		// The shared menu frame is then set for this page: back-style close button, this title, no
		// bottom bar, and the item page root hidden.
		mag.ui.menu.Enable(mag.ui.menu._id.setting_Language);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(title);
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		Layout();
		Start_Page();
		Refresh();

		mag.sound.Tap();
	}
	/// <summary>
	/// Picks the page holding the current language by integer division of its button id by the page
	/// size. For id 9 with four slots per page: 9 / 4 = 2, plus 1 gives page 3, which holds ids 8
	/// to 11. Ids 0 to 3 all land on page 1.
	/// </summary>
	void Start_Page () {
		int setting = 1 + Language_Global_To_Setting() / button_Number; Set(ref page, setting);
	}
	/// <summary>
	/// Clones the prefab only when no clone exists yet, so repeated opens reuse a live one.
	/// </summary>
	void Instantiate () {
		if (obj == null) {
			GameObject clone = Instantiate<GameObject>(prefab);
			obj = clone;
			obj.name = "Setting_Language";
			// Places the clone under the menu root, then resets it so it sits in its default spot
			// within that parent.
			ParentSet(obj, mag.ui.menu.root);
			Obj_Reset(obj);

			cls = obj.GetComponent<UI_Menu_Setting_Language_Prefab>();
			// Language_Combine works on the label arrays for plain, bitmap and dynamic text across
			// all slots, with the slot count taken from button_Objs, so that Refresh can later
			// pick a variant for each slot.
			Language_Combine(ref cls.button_Text_Objs, ref cls.button_Text_Labels, ref cls.button_Text_Bitmap_Objs, ref cls.button_Text_Bitmap_Labels, ref cls.button_Text_Dynamic_Objs, ref cls.button_Text_Dynamic_Labels, cls.button_Objs.Length);
		}
	}
	/// <summary>
	/// Tears down the clone and its component when one exists. Unity's overloaded null check treats
	/// destroyed objects as null, so a later Instantiate builds a fresh copy.
	/// </summary>
	public void _Destory () {
		if (obj != null) {
			Destroy(cls);
			Destroy(obj);
		}
	}
	////////
	public void Back () {
		_Destory();
		mag.ui.menu.setting.Main_();
	}
	/// <summary>
	/// Closes the whole menu instead of going back a level, also after destroying this page's
	/// objects.
	/// </summary>
	public void Close () {
		_Destory();
		mag.ui.menu.Close();
	}
	////////
	void Layout () {
		mag.ui.menu.Button_Close_Layout();
		mag.ui.menu.Page_Layout();
		int direction = Global.layout.direction;
		Layout_Page_Button(cls.page__Button__Roots, cls.page__Button__Objs, mag.ui.menu.page.button.position_X);
	}
	/// <summary>
	/// Redraws the current page: it shows the page number, lets Page_Check update the page buttons,
	/// then fills each slot.
	/// </summary>
	void Refresh () {
		mag.ui.menu.Page_Set(page);
		mag.ui.menu.Page_Check(page, page_Max, cls.page__Button__Roots);

		for (int i = 0; i < cls.button_Objs.Length; i++) {
			// Maps slot i on this page to a language id. Any id at or past _id.number means the
			// slot has nothing to show, for example the unused slots on a last page that is not
			// full, so it is hidden.
			int button = mag.ui.menu.Slot_To_Id(page, cls.button_Objs, i);

			if (button < _id.number) {
				Active(cls.button_Objs[i], true);

				// English names use the bitmap text variant and every other name uses the dynamic
				// one. Language_Active shows the chosen variant for the slot, and the text then
				// goes into the label of that same variant.
				int language = 0;
				if (button == _id.english) {
					Set(ref language, bitmap);
				} else {
					Set(ref language, dynamic);
				}
				Language_Active(cls.button_Text_Objs[i], ref cls.button_Text_Labels[i], language);
				// Only the Arabic and Hebrew names pass through String_Language_Fix before
				// display; every other name is shown as stored.
				if (button == _id.arabic || button == _id.hebrew) {
					Label_Text(ref cls.button_Text_Labels[i][language], String_Language_Fix(buttons[button].text));
				} else {
					Label_Text(ref cls.button_Text_Labels[i][language],                 buttons[button].text );
				}
			} else {
				Active(cls.button_Objs[i], false);
			}
		}
	}
	////////
	public void Input_Page (int Toggle) {
		page += Toggle;
		Refresh();

		mag.sound.Tap();
	}
	/// <summary>
	/// Handles a tap on slot Id of the current page. Nothing is saved or reapplied when the tapped
	/// language is already the current one, but the tap sound plays either way.
	/// </summary>
	public void Input_Button (int Id) {
		// The slot is turned into a global language id by Language_Button_To_Global, which reads
		// the current page.
		int language = Language_Button_To_Global(Id);

		if (language != Global.setting.language) {
			// The choice is stored under the language setting key in its data-name form, not as
			// the numeric id, before the in-memory setting changes.
			PlayerPrefs_Save(Global._data_Name.setting.language, _Language.Id__To__Data_Name(language));
			Set(ref Global.setting.language, language);

			        // The new language is applied, the UI language is set up again, and the title
			        // and layout are redone, since text set under the old language may differ
			        // under the new one.
			        _Language.Set(   Global.setting.language);
			mag.ui.language.Setup(true);
			mag.ui.menu.Title(title);
			Layout();
		}
		mag.sound.Tap();
	}
	/// <summary>
	/// Maps the stored global language to its button id, testing each language in turn. Any value
	/// that matches none of them falls back to the English button, so Start_Page always gets a
	/// valid id.
	/// </summary>
	int Language_Global_To_Setting () {
		int button = 0;
		                                                                                                                                  if (Global.setting.language == _Language.type.arabic                        .id) { Set(ref button, _id.arabic                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.chinese_Simplified            .id) { Set(ref button, _id.chinese_Simplified            ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.chinese_Traditional           .id) { Set(ref button, _id.chinese_Traditional           ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.chinese_Traditional__Hong_Kong.id) { Set(ref button, _id.chinese_Traditional__Hong_Kong); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.czech                         .id) { Set(ref button, _id.czech                         ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.danish                        .id) { Set(ref button, _id.danish                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.dutch                         .id) { Set(ref button, _id.dutch                         ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.english                       .id) { Set(ref button, _id.english                       ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.finnish                       .id) { Set(ref button, _id.finnish                       ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.french                        .id) { Set(ref button, _id.french                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.german                        .id) { Set(ref button, _id.german                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.greek                         .id) { Set(ref button, _id.greek                         ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.hebrew                        .id) { Set(ref button, _id.hebrew                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.hindi                         .id) { Set(ref button, _id.hindi                         ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.indonesian                    .id) { Set(ref button, _id.indonesian                    ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.italian                       .id) { Set(ref button, _id.italian                       ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.japanese__Kanji               .id) { Set(ref button, _id.japanese__Kanji               ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.japanese__Hiragana            .id) { Set(ref button, _id.japanese__Hiragana            ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.korean                        .id) { Set(ref button, _id.korean                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.malaysian                     .id) { Set(ref button, _id.malaysian                     ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.norwegian                     .id) { Set(ref button, _id.norwegian                     ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.polish                        .id) { Set(ref button, _id.polish                        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.portuguese__Brazil            .id) { Set(ref button, _id.portuguese__Brazil            ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.portuguese__Portugal          .id) { Set(ref button, _id.portuguese__Portugal          ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.russian                       .id) { Set(ref button, _id.russian                       ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.spanish__Latin_America        .id) { Set(ref button, _id.spanish__Latin_America        ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.spanish__Spain                .id) { Set(ref button, _id.spanish__Spain                ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.swedish                       .id) { Set(ref button, _id.swedish                       ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.thai                          .id) { Set(ref button, _id.thai                          ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.turkish                       .id) { Set(ref button, _id.turkish                       ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.ukranian                      .id) { Set(ref button, _id.ukranian                      ); }
		                                                            else                                                                  if (Global.setting.language == _Language.type.vietnamese                    .id) { Set(ref button, _id.vietnamese                    ); }
		                                                            else                                                                                                                                                                         { Set(ref button, _id.english                       ); }
		
		return button;
	}
	/// <summary>
	/// Converts a tapped slot on the current page into a global language id. Here Slot_To_Id takes
	/// button_Number as the page size, where Refresh passes the slot objects.
	/// </summary>
	int Language_Button_To_Global (int Button) {
		int language = 0;
		int  button  = mag.ui.menu.Slot_To_Id(page, button_Number, Button);
		                                                                                                                      // Each button id is matched to its _Language.type
		                                                                                                                      // id. An id that matches no language falls back to
		                                                                                                                      // English, so the caller always gets a real language
		                                                                                                                      // id.
		                                                                                                                      if (button == _id.arabic                        ) { Set(ref language, _Language.type.arabic                        .id); }
		                                                else                                                                  if (button == _id.chinese_Simplified            ) { Set(ref language, _Language.type.chinese_Simplified            .id); }
		                                                else                                                                  if (button == _id.chinese_Traditional           ) { Set(ref language, _Language.type.chinese_Traditional           .id); }
		                                                else                                                                  if (button == _id.chinese_Traditional__Hong_Kong) { Set(ref language, _Language.type.chinese_Traditional__Hong_Kong.id); }
		                                                else                                                                  if (button == _id.czech                         ) { Set(ref language, _Language.type.czech                         .id); }
		                                                else                                                                  if (button == _id.danish                        ) { Set(ref language, _Language.type.danish                        .id); }
		                                                else                                                                  if (button == _id.dutch                         ) { Set(ref language, _Language.type.dutch                         .id); }
		                                                else                                                                  if (button == _id.english                       ) { Set(ref language, _Language.type.english                       .id); }
		                                                else                                                                  if (button == _id.finnish                       ) { Set(ref language, _Language.type.finnish                       .id); }
		                                                else                                                                  if (button == _id.french                        ) { Set(ref language, _Language.type.french                        .id); }
		                                                else                                                                  if (button == _id.german                        ) { Set(ref language, _Language.type.german                        .id); }
		                                                else                                                                  if (button == _id.greek                         ) { Set(ref language, _Language.type.greek                         .id); }
		                                                else                                                                  if (button == _id.hebrew                        ) { Set(ref language, _Language.type.hebrew                        .id); }
		                                                else                                                                  if (button == _id.hindi                         ) { Set(ref language, _Language.type.hindi                         .id); }
		                                                else                                                                  if (button == _id.indonesian                    ) { Set(ref language, _Language.type.indonesian                    .id); }
		                                                else                                                                  if (button == _id.italian                       ) { Set(ref language, _Language.type.italian                       .id); }
		                                                else                                                                  if (button == _id.japanese__Kanji               ) { Set(ref language, _Language.type.japanese__Kanji               .id); }
		                                                else                                                                  if (button == _id.japanese__Hiragana            ) { Set(ref language, _Language.type.japanese__Hiragana            .id); }
		                                                else                                                                  if (button == _id.korean                        ) { Set(ref language, _Language.type.korean                        .id); }
		                                                else                                                                  if (button == _id.malaysian                     ) { Set(ref language, _Language.type.malaysian                     .id); }
		                                                else                                                                  if (button == _id.norwegian                     ) { Set(ref language, _Language.type.norwegian                     .id); }
		                                                else                                                                  if (button == _id.polish                        ) { Set(ref language, _Language.type.polish                        .id); }
		                                                else                                                                  if (button == _id.portuguese__Brazil            ) { Set(ref language, _Language.type.portuguese__Brazil            .id); }
		                                                else                                                                  if (button == _id.portuguese__Portugal          ) { Set(ref language, _Language.type.portuguese__Portugal          .id); }
		                                                else                                                                  if (button == _id.russian                       ) { Set(ref language, _Language.type.russian                       .id); }
		                                                else                                                                  if (button == _id.spanish__Latin_America        ) { Set(ref language, _Language.type.spanish__Latin_America        .id); }
		                                                else                                                                  if (button == _id.spanish__Spain                ) { Set(ref language, _Language.type.spanish__Spain                .id); }
		                                                else                                                                  if (button == _id.swedish                       ) { Set(ref language, _Language.type.swedish                       .id); }
		                                                else                                                                  if (button == _id.thai                          ) { Set(ref language, _Language.type.thai                          .id); }
		                                                else                                                                  if (button == _id.turkish                       ) { Set(ref language, _Language.type.turkish                       .id); }
		                                                else                                                                  if (button == _id.ukranian                      ) { Set(ref language, _Language.type.ukranian                      .id); }
		                                                else                                                                  if (button == _id.vietnamese                    ) { Set(ref language, _Language.type.vietnamese                    .id); }
		                                                else                                                                                                                    { Set(ref language, _Language.type.english                       .id); }
		
		// Input_Button compares this value with Global.setting.language to decide whether a change
		// happened.
		return language;
	}
}
