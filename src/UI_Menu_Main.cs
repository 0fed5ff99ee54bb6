/*
 * Builds and drives the main menu and the shop menu on top of the shared menu controller reached
 * through mag.ui.menu, and answers the confirm dialogs for rating, homepage, tutorial and quit.
 * Init must run first: it gives each button an index in call order, sizes the button arrays from
 * the final count, and fills in sprite names and texts, which Main_ and Shop later pass to the
 * controller's slot setters. The main menu is paged, so Main__Setup, Main__Refresh and
 * Main__Input__Page share _main.page and _main.page_Max. Each confirm Yes handler stops recording
 * and related media, then starts the action at once in single mode or hands it to the multiplayer
 * disconnect flow with a matching state.
 */
using UnityEngine;

public class UI_Menu_Main : MyBehaviour {
	/// <summary>
	/// Route to every other UI, sound and game system; every method here goes through it, so it
	/// must be assigned before Init runs.
	/// </summary>
	public Manager mag;

	public _Main _main = new _Main();
	/// <summary>
	/// Main menu data: the button array built in Main__Init, the current page and page count, and
	/// per-button index, sprite name and label tables whose field names match, so each button's
	/// three entries line up.
	/// </summary>
	public class _Main {
		public UI_Menu.Button[] buttons;
		public int		page 	 = 1;
		/// <summary>
		/// Default only; Main__Init overwrites it with the result of Page_Max_Set, which takes the
		/// button count and the on-screen slot objects.
		/// </summary>
		public int		page_Max = 3;

		public Button			button = new Button();
		public class Button {
			public _Id			_id				= new _Id();
			/// <summary>
			/// Button indexes, filled by the Order calls in Main__Init and used to index
			/// _main.buttons.
			/// </summary>
			public class _Id {
				public int		world;
				public int		shop;
				public int		profile;
				public int		task;
				public int		setting;
				public int		rate_It;
				public int		download;
				public int		message;
				public int		contact;
				public int		about;
				public int		homepage;
				public int		tutorial;
				public int		quit;
				/// <summary>
				/// Not a button: it is ordered after all the others and then used as the length of
				/// _main.buttons, so it bounds the slot check in Main__Refresh.
				/// </summary>
				public int		number;
			}
			public _Sprite_Name	_sprite_Name	= new _Sprite_Name();
			public class _Sprite_Name {
				public string	world			= "UI_Menu_Main_World";
				public string	shop			= "UI_Menu_Main_Shop";
				public string	profile			= "UI_Menu_Main_Profile";
				public string	task			= "UI_Menu_Main_Task";
				public string	setting			= "UI_Menu_Main_Setting";
				public string	rate_It			= "UI_Menu_Main_Rate_It";
				public string	download		= "UI_Menu_Main_Download";
				public string	message			= "UI_Menu_Main_Message";
				public string	contact			= "UI_Menu_Main_Mail";
				public string	about			= "UI_Menu_Main_Information";
				public string	homepage		= "UI_Menu_Main_Homepage";
				public string	tutorial		= "UI_Menu_Main_Tutorial";
				public string	quit			= "UI_Menu_Main_Quit";
			}
			public _Text		_text			= new _Text();
			public class _Text {
				public string	world			= "WORLD";
				public string	shop			= "SHOP";
				public string	profile			= "PROFILE";
				public string	task			= "TASK";
				public string	setting			= "SETTING";
				public string	rate_It			= "RATE IT";
				public string	download		= "DOWNLOAD";
				public string	message			= "MESSAGE";
				public string	contact			= "CONTACT";
				public string	about			= "CREDITS";
				public string	homepage		= "HOMEPAGE";
				public string	tutorial		= "TUTORIAL";
				public string	quit			= "QUIT";
			}
		}

		public _Text _text		= new _Text();
		public class _Text {
			public string	title				= "MAIN MENU";
		}
	}

	public _Shop _shop = new _Shop();
	/// <summary>
	/// Shop data: one unpaged set of three buttons shown in the button_3 layout, with the same id,
	/// sprite name and text tables as the main menu.
	/// </summary>
	public class _Shop {
		public UI_Menu.Button[] buttons;
		public string	title			= "SHOP";

		public Button			button	= new Button();
		public class Button {
			public _Id			_id				= new _Id();
			public class _Id {
				public int		get_Candys;
				public int		unlock_Tile;
				public int		unlock_Dressing;
				public int		number;
			}
			public _Sprite_Name	_sprite_Name	= new _Sprite_Name();
			public class _Sprite_Name {
				public string	get_Candys		= "UI_Menu_Shop_Get_Candys";
				public string	unlock_Tile		= "UI_Menu_Shop_Unlock_Tiles";
				public string	unlock_Dressing	= "UI_Menu_Shop_Unlock_Images";
			}
			public _Text		_text			= new _Text();
			public class _Text {
				public string	get_Candys		= "GET CANDYS";
				public string	unlock_Tile		= "UNLOCK TILES";
				public string	unlock_Dressing	= "UNLOCK IMAGES";
			}
		}
	}

	public _Rate_It _rate_It = new _Rate_It();
	/// <summary>
	/// Confirm dialog texts for rating; the homepage, tutorial and quit classes below follow the
	/// same shape.
	/// </summary>
	public class _Rate_It {
		public Messages messages = new Messages();
		public class Messages {
			public Confirm confirm = new Confirm();
			public class Confirm {
				public string title		= "RATE IT?";
				public string content	= "IF LIKE BOKU BOKU, GIVE 5 STAR PLEASE!";
			}
		}
	}

	public _Homepage _homepage = new _Homepage();
	public class _Homepage {
		public Messages messages = new Messages();
		public class Messages {
			public Confirm confirm = new Confirm();
			public class Confirm {
				public string title		= "GO TO HOMEPAGE?";
				public string content	= "ARE YOU SURE TO GO TO HOMEPAGE?";
			}
		}
	}

	public _Tutorial _tutorial = new _Tutorial();
	public class _Tutorial {
		public Messages messages = new Messages();
		public class Messages {
			public Confirm confirm	= new Confirm();
			public class Confirm {
				public string title		= "TUTORIAL?";
				public string content	= "ARE YOU SURE TO REPEAT TUTORIAL?";
			}
			/// <summary>
			/// Replaces the confirm content once the tutorial begins; see Tutorial__Start.
			/// </summary>
			public string confirmed		= "GOING TO TUTORIAL.";
		}
	}

	public _Quit _quit = new _Quit();
	public class _Quit {
		public Messages messages = new Messages();
		public class Messages {
			public Confirm confirm	= new Confirm();
			public class Confirm {
				public string title		= "QUIT?";
				public string content	= "BACK TO TITLE SCREEN?";
			}
			public string confirmed		= "GOING TO TITLE";
		}
	}

	/// <summary>
	/// Must run before Main_ or Shop, since both index into the button arrays built by Main__Init
	/// and Shop__Init.
	/// </summary>
	public void Init () {
		Main__Init();
		Shop__Init();

		// Unlock
		mag.ui.menu.unlock.Init();

		// Profile
		mag.ui.menu.profile.Init();

		// Task
		mag.ui.menu.task.Init();
	}

	// Main
	// Main Init
	private void Main__Init () {
		// Button id
		int id = -1;
		// The call order fixes each button's index and so its slot order on screen; number is
		// ordered last and then passed to Button__New as the array length, so a new button must be
		// ordered before it or it will fall outside the array.
		Order(ref id, ref _main.button._id.world);
		Order(ref id, ref _main.button._id.shop);
		Order(ref id, ref _main.button._id.profile);
		Order(ref id, ref _main.button._id.task);
		Order(ref id, ref _main.button._id.setting);
		Order(ref id, ref _main.button._id.rate_It);
		Order(ref id, ref _main.button._id.download);
		Order(ref id, ref _main.button._id.message);
		Order(ref id, ref _main.button._id.contact);
		Order(ref id, ref _main.button._id.about);
		Order(ref id, ref _main.button._id.homepage);
		Order(ref id, ref _main.button._id.tutorial);
		Order(ref id, ref _main.button._id.quit);
		Order(ref id, ref _main.button._id.number);

		// Buttons New
		mag.ui.menu.Button__New(ref _main.buttons, _main.button._id.number);

		// Page Max Set
		Set(ref _main.page_Max, mag.ui.menu.Page_Max_Set(_main.button._id.number, mag.ui.menu.button_1_Button_Objs));

		// Buttons set sprite name
		Set(ref _main.buttons[_main.button._id.world].sprite_Name,		_main.button._sprite_Name.world);
		Set(ref _main.buttons[_main.button._id.shop].sprite_Name,		_main.button._sprite_Name.shop);
		Set(ref _main.buttons[_main.button._id.profile].sprite_Name,	_main.button._sprite_Name.profile);
		Set(ref _main.buttons[_main.button._id.task].sprite_Name,		_main.button._sprite_Name.task);
		Set(ref _main.buttons[_main.button._id.setting].sprite_Name,	_main.button._sprite_Name.setting);
		Set(ref _main.buttons[_main.button._id.rate_It].sprite_Name,	_main.button._sprite_Name.rate_It);
		Set(ref _main.buttons[_main.button._id.download].sprite_Name,	_main.button._sprite_Name.download);
		Set(ref _main.buttons[_main.button._id.message].sprite_Name,	_main.button._sprite_Name.message);
		Set(ref _main.buttons[_main.button._id.contact].sprite_Name,	_main.button._sprite_Name.contact);
		Set(ref _main.buttons[_main.button._id.about].sprite_Name,		_main.button._sprite_Name.about);
		Set(ref _main.buttons[_main.button._id.homepage].sprite_Name,	_main.button._sprite_Name.homepage);
		Set(ref _main.buttons[_main.button._id.tutorial].sprite_Name,	_main.button._sprite_Name.tutorial);
		Set(ref _main.buttons[_main.button._id.quit].sprite_Name,		_main.button._sprite_Name.quit);

		// Init Text
		Main__Init__Text();
	}

	// Init Text
	public void Main__Init__Text () {
		// Needs _main.buttons from Main__Init; it only rewrites the text of existing entries, so
		// it can run again without rebuilding the array.
		Set(ref _main.buttons[_main.button._id.world].text,		_main.button._text.world);
		Set(ref _main.buttons[_main.button._id.shop].text,		_main.button._text.shop);
		Set(ref _main.buttons[_main.button._id.profile].text,	_main.button._text.profile);
		Set(ref _main.buttons[_main.button._id.task].text,		_main.button._text.task);
		Set(ref _main.buttons[_main.button._id.setting].text,	_main.button._text.setting);
		Set(ref _main.buttons[_main.button._id.rate_It].text,	_main.button._text.rate_It);
		Set(ref _main.buttons[_main.button._id.download].text,	_main.button._text.download);
		Set(ref _main.buttons[_main.button._id.message].text,	_main.button._text.message);
		Set(ref _main.buttons[_main.button._id.contact].text,	_main.button._text.contact);
		Set(ref _main.buttons[_main.button._id.about].text,		_main.button._text.about);
		Set(ref _main.buttons[_main.button._id.homepage].text,	_main.button._text.homepage);
		Set(ref _main.buttons[_main.button._id.tutorial].text,	_main.button._text.tutorial);
		Set(ref _main.buttons[_main.button._id.quit].text,		_main.button._text.quit);
	}

	// Function
	public void Main_ (bool Page_Reset = false) {
		// Transit
		mag.ui.message.Disable(_State.menu.main, true);
		// Hides the gameplay UI and switches the shared menu to the paged button_1 layout before
		// the slots are filled.
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_1);

		// Menu Button Back / Close
		mag.ui.menu.Button_Close(mag.ui.menu._close.close);

		// Title Screen Feedback
		mag.ui.menu.Title(_main._text.title);

		// Bottom Reset
		mag.ui.menu.Bottom_Disable();

		// Button Roots
		Active(mag.ui.menu.item_Page_Root, false);

		// Setup
		Main__Setup(Page_Reset);

		// Sound
		mag.sound.Tap();
	}

	/// <summary>
	/// With Page_Reset false, _main.page keeps its current value, so the menu reopens on the page
	/// it was left on; with true, One resets it before the layout is rebuilt.
	/// </summary>
	private void Main__Setup (bool Page_Reset) {
		// State
		if (Page_Reset) {
			One(ref _main.page);
		}
		mag.ui.menu.Page_Layout();

		// Refresh
		Main__Refresh();
	}

	/// <summary>
	/// Fills every slot object for the current page: Slot_To_Id turns page and slot into a button
	/// id, and a slot whose id lies past the last button is hidden, as happens on a final page the
	/// buttons do not fill.
	/// </summary>
	private void Main__Refresh () {
		// Button Page Roots
		mag.ui.menu.Page_Check(_main.page, _main.page_Max, mag.ui.menu.button_1__Button__Page__Roots);

		// Button
		for (int i=0; i<mag.ui.menu.button_1_Button_Objs.Length; i++) {
			int id = mag.ui.menu.Slot_To_Id(_main.page, mag.ui.menu.button_1_Button_Objs, i);
			// Ids at or above buttons.Length have no button, so the slot object is switched off
			// instead of indexing out of range.
			if (id < _main.buttons.Length) {
				// Button set
				mag.ui.menu.Button_1__Set(i, _main.buttons, id);

				// Check task
				if (id == _main.button._id.task) {
					// Only the task button shows a prompt; every other filled slot has its prompt
					// switched off, because slots are reused across pages and could still show the
					// task count from an earlier page.
					Main__Refresh__Task(i);
				} else {
					Active(mag.ui.menu.button_1_Prompt_Objs[i], false);
				}
			} else {
				Active(mag.ui.menu.button_1_Button_Objs[i], false);
			}
		}
	}

	/// <summary>
	/// Id is the slot index, not a button id. Counts tasks that are completed but not yet rewarded;
	/// e.g. with three tasks where two are completed and one of those is rewarded, the prompt gets
	/// 1.
	/// </summary>
	private void Main__Refresh__Task (int Id) {
		// Amount
		int i = 0;
		for (int j=0; j<_Task.tasks.Length; j++) {
			if (_Task.tasks[j].completed && !_Task.tasks[j].rewarded) {
				i ++;
			}
		}
		mag.ui.menu.Button_1__Prompt(Id, i);
	}

	// Input
	public void Main__Input__Page (int Toggle) {
		// Toggle is added as given, e.g. -1 on page 2 gives page 1; Main__Refresh then passes the
		// new page with page_Max to Page_Check.
		_main.page += Toggle;
		Main__Refresh();

		// Sound
		mag.sound.Tap();
	}

	// Shop
	// Shop Init
	private void Shop__Init () {
		// Button id
		int id = -1;
		// As in Main__Init, call order sets the indexes and number, ordered last, sizes
		// _shop.buttons.
		Order(ref id, ref _shop.button._id.get_Candys);
		Order(ref id, ref _shop.button._id.unlock_Tile);
		Order(ref id, ref _shop.button._id.unlock_Dressing);
		Order(ref id, ref _shop.button._id.number);

		// Buttons New
		mag.ui.menu.Button__New(ref _shop.buttons, _shop.button._id.number);

		// Buttons set sprite name
		Set(ref _shop.buttons[_shop.button._id.get_Candys].sprite_Name,		_shop.button._sprite_Name.get_Candys);
		Set(ref _shop.buttons[_shop.button._id.unlock_Tile].sprite_Name,	_shop.button._sprite_Name.unlock_Tile);
		Set(ref _shop.buttons[_shop.button._id.unlock_Dressing].sprite_Name,_shop.button._sprite_Name.unlock_Dressing);

		// Init Text
		Shop__Init__Text();
	}

	// Init Text
	public void Shop__Init__Text () {
		Set(ref _shop.buttons[_shop.button._id.get_Candys].text,	_shop.button._text.get_Candys);
		Set(ref _shop.buttons[_shop.button._id.unlock_Tile].text,	_shop.button._text.unlock_Tile);
		Set(ref _shop.buttons[_shop.button._id.unlock_Dressing].text,_shop.button._text.unlock_Dressing);
	}

	// Function
	public void Shop () {
		// Transit
		mag.ui.message.Disable(_State.menu.shop, true);
		mag.ui.currency.Enable();
		// Shows the currency display and the button_3 layout; the close button is put in back mode
		// here, where Main_ uses close mode.
		mag.ui.menu.Enable(mag.ui.menu._id.button_3);

		// Menu Button Back / Close
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);

		// Title Screen Feedback
		mag.ui.menu.Title(_shop.title);

		// Page Reset
		mag.ui.menu.Page_Disable();

		// Bottom Reset
		mag.ui.menu.Bottom_Disable();

		// Button Roots
		Active(mag.ui.menu.item_Page_Root, false);

		// Setup
		Shop__Setup();

		// Sound
		mag.sound.Tap();
	}

	/// <summary>
	/// The shop has no paging, so all of its page roots are hidden and slot i maps straight to shop
	/// button i; with three buttons, a fourth or later slot object is switched off.
	/// </summary>
	private void Shop__Setup () {
		// Button Page Roots
		Actives(mag.ui.menu.button_3__Button__Page__Roots, false);

		// Layout
		mag.ui.menu.Button_3_Layout_Button_3();

		// Button
		for (int i=0; i<mag.ui.menu.button_3_Button_Objs.Length; i++) {
			if (_shop.buttons.Length > i) {
				// Button set
				mag.ui.menu.Button_3__Set(i, _shop.buttons, i);
				mag.ui.menu.Button_3__On(i);
				Active(mag.ui.menu.button_3_Prompt_Objs[i], false);
			} else {
				Active(mag.ui.menu.button_3_Button_Objs[i], false);
			}
		}
	}

	// Rate it
	public void Rate_It__Confirm () {
		// Confirm
		mag.ui.message.Confirm(_State.menu.rate_It_Confirm, _rate_It.messages.confirm.title, _rate_It.messages.confirm.content);

		// Sound
		mag.sound.Tap();
	}

	// Input
	public void Rate_It__Confirm__Input__Yes () {
		// Closes any video recording first, so this happens in both branches below.
		mag.ui.gameplay.video.Check__Record__Close();

		// Sound
		mag.sound.Tap();

		// In single mode the rating starts at once; otherwise Rate_It__Start is not called here,
		// and the disconnect flow receives the rate_It state.
		if (mag.multi.Term_Single_Mode()) {
			Rate_It__Start();
		} else {
			mag.multi.Disconnect_Initiative(mag.multi._disconnect.states.rate_It);
		}
	}

	public void Rate_It__Confirm__Input__No () {
		// Message Disable
		mag.ui.message.Disable(_State.menu.main, true);

		// Sound
		mag.sound.Tap();
	}

	/// <summary>
	/// Closes the dialog back to the main menu state, opens the download URL, then passes the
	/// rate_It task id and its saved-data name to _Task.Completed__Check.
	/// </summary>
	public void Rate_It__Start () {
		// Message Disable
		mag.ui.message.Disable(_State.menu.main, true);

		// Open URL
		Application.OpenURL(_Path.url.download);

		// Task
		_Task.Completed__Check(_Task._id.rate_It, Global._data_Name.task.completed.rate_It);
	}

	// Homepage
	public void Homepage__Confirm () {
		// Confirm
		mag.ui.message.Confirm(_State.menu.homepage_Confirm, _homepage.messages.confirm.title, _homepage.messages.confirm.content);

		// Sound
		mag.sound.Tap();
	}

	// Input
	public void Homepage__Confirm__Input__Yes () {
		// As with rating, recording is closed before branching, so it happens whether or not a
		// disconnect is needed.
		mag.ui.gameplay.video.Check__Record__Close();

		// Sound
		mag.sound.Tap();

		if (mag.multi.Term_Single_Mode()) {
			Homepage__Start();
		} else {
			mag.multi.Disconnect_Initiative(mag.multi._disconnect.states.homepage);
		}
	}

	public void Homepage__Confirm__Input__No () {
		// Message Disable
		mag.ui.message.Disable(_State.menu.main, true);

		// Sound
		mag.sound.Tap();
	}

	/// <summary>
	/// Picks the homepage URL for the current language setting; Japanese is tested through
	/// Term_Language_Japanese instead of an id compare, and any language not listed falls back to
	/// the English page.
	/// </summary>
	public void Homepage__Start () {
		// Message Disable
		mag.ui.message.Disable(_State.menu.main, true);

		// Start Homepage
		string url = string.Empty;
		if (Global.setting.language == _Language.type.chinese_Simplified.id) {
			Set(ref url, _Path.url.homepage.chinese_Simplified);
		} else if (Global.setting.language == _Language.type.chinese_Traditional.id) {
			Set(ref url, _Path.url.homepage.chinese_Traditional_TW);
		} else if (Global.setting.language == _Language.type.chinese_Traditional__Hong_Kong.id) {
			Set(ref url, _Path.url.homepage.chinese_Traditional_HK);
		} else if (Global.setting.language == _Language.type.danish.id) {
			Set(ref url, _Path.url.homepage.danish);
		} else if (Global.setting.language == _Language.type.dutch.id) {
			Set(ref url, _Path.url.homepage.dutch);
		} else if (Global.setting.language == _Language.type.english.id) {
			Set(ref url, _Path.url.homepage.english);
		} else if (Global.setting.language == _Language.type.finnish.id) {
			Set(ref url, _Path.url.homepage.finnish);
		} else if (Global.setting.language == _Language.type.french.id) {
			Set(ref url, _Path.url.homepage.french);
		} else if (Global.setting.language == _Language.type.german.id) {
			Set(ref url, _Path.url.homepage.german);
		} else if (Global.setting.language == _Language.type.greek.id) {
			Set(ref url, _Path.url.homepage.greek);
		} else if (Global.setting.language == _Language.type.indonesian.id) {
			Set(ref url, _Path.url.homepage.indonesian);
		} else if (Global.setting.language == _Language.type.italian.id) {
			Set(ref url, _Path.url.homepage.italian);
		} else if (Term_Language_Japanese()) {
			Set(ref url, _Path.url.homepage.japanese);
		} else if (Global.setting.language == _Language.type.korean.id) {
			Set(ref url, _Path.url.homepage.korean);
		} else if (Global.setting.language == _Language.type.malaysian.id) {
			Set(ref url, _Path.url.homepage.malaysian);
		} else if (Global.setting.language == _Language.type.norwegian.id) {
			Set(ref url, _Path.url.homepage.norwegian);
		} else if (Global.setting.language == _Language.type.portuguese__Brazil.id) {
			Set(ref url, _Path.url.homepage.portuguese_Brazil);
		} else if (Global.setting.language == _Language.type.portuguese__Portugal.id) {
			Set(ref url, _Path.url.homepage.portuguese_Portugal);
		} else if (Global.setting.language == _Language.type.russian.id) {
			Set(ref url, _Path.url.homepage.russian);
		} else if (Global.setting.language == _Language.type.spanish__Latin_America.id) {
			Set(ref url, _Path.url.homepage.spanish_Latin_America);
		} else if (Global.setting.language == _Language.type.spanish__Spain.id) {
			Set(ref url, _Path.url.homepage.spanish_Spain);
		} else if (Global.setting.language == _Language.type.swedish.id) {
			Set(ref url, _Path.url.homepage.swedish);
		} else if (Global.setting.language == _Language.type.thai.id) {
			Set(ref url, _Path.url.homepage.thai);
		} else if (Global.setting.language == _Language.type.turkish.id) {
			Set(ref url, _Path.url.homepage.turkish);
		} else if (Global.setting.language == _Language.type.vietnamese.id) {
			Set(ref url, _Path.url.homepage.vietnamese);
		} else {
			Set(ref url, _Path.url.homepage.english);
		}
		Application.OpenURL(url);
	}

	// Tutorial
	public void Tutorial__Confirm () {
		// Confirm
		mag.ui.message.Confirm(_State.menu._tutorial.confirm, _tutorial.messages.confirm.title, _tutorial.messages.confirm.content);

		// Sound
		mag.sound.Tap();
	}

	// Input
	// Confirm
	public void Tutorial__Confirm__Input__Yes () {
		// Recording, camera and gameplay music are all stopped before branching, so they end
		// whether the tutorial starts now or through the disconnect flow.
		mag.ui.gameplay.video.Check__Record__Close();

		mag.bg.camera.Check__Camera__Close();

		// Sound
		mag.sound.Tap();
		mag.sound.Bgm__Gameplay__Stop();

		if (mag.multi.Term_Single_Mode()) {
			Tutorial__Start();
		} else {
			mag.multi.Disconnect_Initiative(mag.multi._disconnect.states.tutorial);
		}
	}

	public void Tutorial__Confirm__Input__No () {
		// Message Disable
		mag.ui.message.Disable(_State.menu.main, true);

		// Sound
		mag.sound.Tap();
	}

	// Start Tutorial
	public void Tutorial__Start () {
		// Confirmed
		mag.ui.message.Text_Content(_tutorial.messages.confirmed);
		// The message stays open with the confirmed text while its buttons are hidden, so the
		// dialog cannot be answered again during the fade; the state is set to the tutorial fade
		// before the fade itself starts.
		Active(mag.ui.message.button_Root, false);
		mag.main.State__Set(_State.menu._tutorial.fade);

		// Start Tutorial Animation
		mag.ui.Fade_Set(forward, mag.ui.fade.speeds.tutorial, mag.ui.fade.states.tutorial);
	}

	// Quit
	public void Quit__Confirm () {
		// Confirm
		mag.ui.message.Confirm(_State.menu._quit.confirm, _quit.messages.confirm.title, _quit.messages.confirm.content);

		// Sound
		mag.sound.Tap();
	}

	// Input
	// Confirm
	public void Quit__Confirm__Input__Yes () {
		// Same ordering as the tutorial: media is stopped before branching, so both paths leave
		// with recording, camera and music closed.
		mag.ui.gameplay.video.Check__Record__Close();
		mag.bg.camera.Check__Camera__Close();

		// Sound
		mag.sound.Tap();
		mag.sound.Bgm__Gameplay__Stop();

		if (mag.multi.Term_Single_Mode()) {
			Quit__Start();
		} else {
			mag.multi.Disconnect_Initiative(mag.multi._disconnect.states.quit);
		}
	}

	public void Quit__Confirm__Input__No () {
		// Message Disable
		mag.ui.message.Disable(_State.menu.main, true);

		// Sound
		mag.sound.Tap();
	}

	// Start Quit
	public void Quit__Start () {
		// Confirmed
		mag.ui.message.Text_Content(_quit.messages.confirmed);
		// Same sequence as Tutorial__Start, with the quit fade state, fade speed and fade state.
		Active(mag.ui.message.button_Root, false);
		mag.main.State__Set(_State.menu._quit.fade);

		// Start Quit Animation
		mag.ui.Fade_Set(forward, mag.ui.fade.speeds.quit, mag.ui.fade.states.quit);
	}
}
