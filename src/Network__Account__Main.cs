/*
 * Runs two signed-in account screens: a paged menu of eight labelled buttons, and the user's own
 * detail pages, where the introduction and email can be edited. Init must run before either screen
 * opens, because it hands out the button and row ids that every later lookup indexes with. Menu
 * and Detail take Is_First to decide whether the page goes back to 1; screens that return here
 * pass false. Edits post a form through the shared account manager, and local or global account
 * data is written only after the reply reports success.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The account menu while signed in: messages, friends, friend requests, add friend, blacklist,
/// my account, password and log out, three buttons a page.
/// </summary>
public class Network__Account__Main : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// Holds the current page across visits, so a return through Menu(false) lands on the page the
	/// user left.
	/// </summary>
	public _Menu _menu = new _Menu();
	public class _Menu
	{
		public int page = 1;
		public int page_Max;
		public UI_Menu.Button[] buttons;
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				/// <summary>
				/// Init fills these ids in declaration order from one counter; number is ordered
				/// last and is the count given to Button__New, so a new button has to be ordered
				/// before it.
				/// </summary>
				public int message, friend_List, friend_Verify, add_Friend, blacklist, my_Account, change_Password, logout, number;
			}
			/// <summary>
			/// Each button's sprite and label are read by matching field name in Init and written
			/// into _menu.buttons through Button__Set.
			/// </summary>
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public readonly string message = "UI_Menu_Network_Account_Message";
				public readonly string friend_List = "UI_Menu_Network_Account_Friend_List";
				public readonly string friend_Verify = "UI_Menu_Network_Account_Friend_Verify";
				public readonly string add_Friend = "UI_Menu_Network_Account_Add_Friend";
				public readonly string blacklist = "UI_Menu_Network_Account_Blacklist";
				public readonly string my_Account = "UI_Menu_Network_Account_My_Account";
				public readonly string change_Password = "UI_Menu_Network_Account_Change_Password";
				public readonly string logout = "UI_Menu_Network_Account_Logout";
			}
			public Text text = new Text();
			public class Text
			{
				public string message = "MESSAGE";
				public string friend_List = "FRIENDS";
				public string friend_Verify = "FRIEND REQUESTS";
				public string add_Friend = "ADD FRIEND";
				public string blacklist = "BLACKLIST";
				public string my_Account = "MY ACCOUNT";
				public string change_Password = "PASSWORD";
				public string logout = "LOG OUT";
			}
		}
		public string title = "COMMUNICATION";
	}

	/// <summary>
	/// Title and question for the confirm dialog opened by Input__Logout.
	/// </summary>
	public _Logout _logout = new _Logout();
	public class _Logout
	{
		public string title = "LOG OUT";
		public string content = "Really log out?";
	}

	/// <summary>
	/// Must run before Menu, since Button__Set indexes _menu.buttons, which exists only after
	/// Button__New, and page_Max comes from the button count and the number of button slots on a
	/// page.
	/// </summary>
	public void Init()
	{
		_Menu.Button._Id i = _menu.button._id;
		// n starts at -1 and is shared by every Order call below, so the order of these lines is
		// the order of the buttons across the pages.
		int n = -1;
		Order(ref n, ref i.message);
		Order(ref n, ref i.friend_List);
		Order(ref n, ref i.friend_Verify);
		Order(ref n, ref i.add_Friend);
		Order(ref n, ref i.blacklist);
		Order(ref n, ref i.my_Account);
		Order(ref n, ref i.change_Password);
		Order(ref n, ref i.logout);
		Order(ref n, ref i.number);
		mag.ui.menu.Button__New(ref _menu.buttons, i.number);
		Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(i.number, mag.ui.menu.button_3_Button_Objs));

		_Menu.Button.Sprite_Name s = _menu.button.sprite_Name;
		_Menu.Button.Text t = _menu.button.text;
		Button__Set(i.message, s.message, t.message);
		Button__Set(i.friend_List, s.friend_List, t.friend_List);
		Button__Set(i.friend_Verify, s.friend_Verify, t.friend_Verify);
		Button__Set(i.add_Friend, s.add_Friend, t.add_Friend);
		Button__Set(i.blacklist, s.blacklist, t.blacklist);
		Button__Set(i.my_Account, s.my_Account, t.my_Account);
		Button__Set(i.change_Password, s.change_Password, t.change_Password);
		Button__Set(i.logout, s.logout, t.logout);
	}

	/// <summary>
	/// Id has to be below the length Button__New gave the array; an id ordered after number would
	/// index past it.
	/// </summary>
	void Button__Set(int Id, string Sprite_Name, string Text)
	{
		Set(ref _menu.buttons[Id].sprite_Name, Sprite_Name);
		Set(ref _menu.buttons[Id].text, Text);
	}

	/// <summary>
	/// Is_First opens on page 1; back from a screen keeps the page.
	/// </summary>
	public void Menu(bool Is_First)
	{
		// Any list, detail or input view left by the screen the user came back from is torn down
		// first, because this menu is reachable from all of them.
		account.Input_Field__Destory();
		account.User_List__Destory();
		account.User_Detail__Destory();
		if (Is_First)
		{
			One(ref _menu.page);
		}
		mag.ui.message.Disable(_State.network.account.main, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_3);
		mag.ui.menu.Button_Close(mag.ui.menu._close.close);
		mag.ui.menu.Title(_menu.title);
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		// Check__Time__Menu runs before Menu__Refresh, which reads the message and friend-request
		// prompt values.
		account.Check__Time__Menu();
		Menu__Refresh();
		mag.sound.Tap();
	}

	public void Menu__Refresh()
	{
		// Each of the page's button slots is mapped to a button id through the current page.
		mag.ui.menu.Page_Check(_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);
		mag.ui.menu.Button_3_Layout_Button_3();
		for (int a = 0; a < mag.ui.menu.button_3_Button_Objs.Length; a++)
		{
			int id = mag.ui.menu.Slot_To_Id(_menu.page, mag.ui.menu.button_3_Button_Objs, a);
			// A slot whose id is at or past the button count has no button and is hidden; with
			// eight buttons, a slot that maps to id 8 shows nothing.
			if (id < _menu.buttons.Length)
			{
				mag.ui.menu.Button_3__Set(a, _menu.buttons, id);
				mag.ui.menu.Button_3__On(a);
				if (id == _menu.button._id.message)
				{
					// Only the message and friend-request buttons carry a prompt, fed from the
					// account manager's checks.
					mag.ui.menu.Button_3__Prompt(a, account._check__Message.prompt);
				}
				else if (id == _menu.button._id.friend_Verify)
				{
					mag.ui.menu.Button_3__Prompt(a, account._check__Friend_Verify.prompt);
				}
				else
				{
					// Hides a prompt that the slot may still show from a message or request button
					// on another page.
					Active(mag.ui.menu.button_3_Prompt_Objs[a], false);
				}
			}
			else
			{
				Active(mag.ui.menu.button_3_Button_Objs[a], false);
			}
		}
	}

	public void Menu__Back()
	{
		account.Close();
	}

	/// <summary>
	/// Toggle is added to the page as given, and Menu__Refresh passes the result and page_Max to
	/// Page_Check.
	/// </summary>
	public void Input__Menu__Page(int Toggle)
	{
		_menu.page += Toggle;
		Menu__Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Only opens the confirm dialog; the answer comes back through Logout__Confirm__Yes or
	/// Logout__Confirm__No.
	/// </summary>
	public void Input__Logout()
	{
		mag.ui.message.Confirm(_State.network.account.logout.confirm, _logout.title, _logout.content);
		mag.sound.Tap();
	}

	/// <summary>
	/// Logs out before the signed-out menu opens, so that menu is built on the logged-out account.
	/// </summary>
	public void Logout__Confirm__Yes()
	{
		account.Logout();
		account.offline.Menu();
	}

	/// <summary>
	/// false keeps the page the user was on when they chose log out.
	/// </summary>
	public void Logout__Confirm__No()
	{
		Menu(false);
	}
}

/// <summary>
/// The signed-in user's own detail, with the edits: profile (the game's profile screen), email,
/// introduction and portrait.
/// </summary>
public class Network__Account__My_Account : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// Working copy of the email being edited; account.local.email changes only after the server
	/// accepts it.
	/// </summary>
	string email = string.Empty;

	public _Detail _detail = new _Detail();
	public class _Detail
	{
		public int page = 1;
		public Line line = new Line();
		public class Line
		{
			public _Id _id = new _Id();
			public class _Id
			{
				/// <summary>
				/// Row ids for each detail page; Init restarts the counter for each page, so the
				/// ids repeat across pages and index the rows and edit buttons of whichever page is
				/// shown.
				/// </summary>
				public int boku_Id, user_Name, gender;
				public int birthday, email, register_Date;
				public int introduce;
			}
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "MY ACCOUNT";
		public string portrait = "PORTRAIT";
		public string edit_Email = "EMAIL";
		public string ok = "OK";
		public string email__Rule = "name@example.com";
		public string fail__Title = "EMAIL NOT SAVED";
		public string fail__Content = "The server did not take this email.";
	}

	/// <summary>
	/// Longest introduction kept from the keyboard, passed to Text__Clean.
	/// </summary>
	public readonly int introduce__Length = 120;

	public void Init()
	{
		_Detail.Line._Id i = _detail.line._id;
		int n = -1;
		Order(ref n, ref i.boku_Id);
		Order(ref n, ref i.user_Name);
		Order(ref n, ref i.gender);
		// The counter is reset so each page numbers its own rows: page 1 holds id, name and
		// gender, page 2 birthday, email and register date, page 3 the introduction.
		n = -1;
		Order(ref n, ref i.birthday);
		Order(ref n, ref i.email);
		Order(ref n, ref i.register_Date);
		n = -1;
		Order(ref n, ref i.introduce);
	}

	/// <summary>
	/// Is_First opens on page 1; back from an edit keeps the page.
	/// </summary>
	public void Detail(bool Is_First)
	{
		if (Is_First)
		{
			One(ref _detail.page);
		}
		account.User_Detail__Menu(_State.network.account.my_Account.detail, _text.title);
		// The portrait edit button is turned on for the user's own detail.
		Active(account._user_Detail.cls.button__Portrait__Edit__Root, true);
		Language_Set(account._user_Detail.cls.button__Portrait__Edit__Text__Objs, ref account._user_Detail.cls.button__Portrait__Edit__Text__Labels, _text.portrait);
		Detail__Refresh();
		mag.sound.Tap();
	}

	void Detail__Refresh()
	{
		Network__Account__User_Detail__Prefab cls = account._user_Detail.cls;
		_Detail.Line._Id i = _detail.line._id;
		Network__Account__Manager._User_Detail._Text t = account._user_Detail._text;
		account.Portrait__Refresh(ref cls.portrait__Cls, _Portrait.id);
		Active(cls.portrait__Reject__Root, false);
		mag.ui.menu.Page_Set(_detail.page);
		mag.ui.menu.Page_Button_Check(_detail.page, account._user_Detail.page_Max, cls.button__Page__Roots);
		// Every row and edit button is hidden first, and the current page then turns on only its
		// own, so nothing carries over from another page.
		Actives(cls.line__Roots, false);
		Actives(cls.button__Edit__Roots, false);
		Active(cls.gender__Root, false);
		if (_detail.page == 1)
		{
			account.User_Detail__Line(i.boku_Id, t.boku_Id, Global.account.boku_Id);
			account.User_Detail__Line(i.user_Name, t.user_Name, Global.account.user_Name);
			// The gender row gets empty text; the gender itself is shown by User_Detail__Gender.
			account.User_Detail__Line(i.gender, t.gender, string.Empty);
			account.User_Detail__Gender(i.gender, Global.account.gender);
			Active(cls.button__Edit__Roots[i.user_Name], true);
			Active(cls.button__Edit__Roots[i.gender], true);
		}
		else if (_detail.page == 2)
		{
			account.User_Detail__Line(i.birthday, t.birthday, string.Empty);
			account.User_Detail__Content__Date(i.birthday, Global.account.birthday.year, Global.account.birthday.month, Global.account.birthday.day);
			account.User_Detail__Line(i.email, t.email, account.local.email);
			account.User_Detail__Line(i.register_Date, t.register_Date, string.Empty);
			// The register date is an int array read with the year, month and day ids of
			// account._dateTime.
			int[] date = account.local.self.date_Register;
			account.User_Detail__Content__Date(i.register_Date, date[account._dateTime._id.year], date[account._dateTime._id.month], date[account._dateTime._id.day]);
			Active(cls.button__Edit__Roots[i.birthday], true);
			Active(cls.button__Edit__Roots[i.email], true);
		}
		else
		{
			account.User_Detail__Line(i.introduce, t._introduce.title, string.Empty);
			account.User_Detail__Content(i.introduce, Global.account.introduce, account._user_Detail._layout.overflow.clamp_Content, @dynamic);
			Active(cls.button__Edit__Roots[i.introduce], true);
		}
	}

	public void Detail__Back()
	{
		account.User_Detail__Destory();
		account.main.Menu(false);
	}

	public void Detail__Input__Page(int Toggle)
	{
		_detail.page += Toggle;
		Detail__Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// The detail view is destroyed before the portrait editor takes over.
	/// </summary>
	public void Detail__To__Portrait()
	{
		account.User_Detail__Destory();
		account.portrait_Edit._Start();
	}

	/// <summary>
	/// Name, gender and birthday are the game's profile; its screen uploads them on the way back.
	/// </summary>
	public void Detail__Input__Edit__Profile()
	{
		// The detail view is destroyed before the profile screen opens, and that screen is told it
		// came from my account.
		account.User_Detail__Destory();
		mag.ui.menu.profile._Start(mag.ui.menu.profile._from.my_Account);
	}

	public void Detail__Input__Edit__Introduce()
	{
		account.Keyboard__Open(Introduce__Keyboard, Global.account.introduce, TouchScreenKeyboardType.Default);
	}

	void Introduce__Keyboard(string Text)
	{
		// The text is cleaned and cut to introduce__Length; an unchanged introduction sends
		// nothing.
		string introduce = account.Text__Clean(Text, introduce__Length);
		if (introduce != Global.account.introduce)
		{
			StartCoroutine(Introduce_(introduce));
		}
	}

	IEnumerator Introduce_(string Introduce)
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__Introduce", Introduce);
		WWW m_Post = new WWW(_Path.url.server.account.edit.introduce, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// Global and local copies are written only on a success reply. The page is redrawn only if
		// the detail screen is still open, since the reply can arrive after the user has left.
		if (account.Term__Reply(lines, account._reply.success))
		{
			Set(ref Global.account.introduce, Introduce);
			Set(ref account.local.self.introduce, Introduce);
			if (mag.main.Term__State(_State.network.account.my_Account.detail))
			{
				Detail__Refresh();
			}
		}
	}

	public void Detail__Input__Edit__Email()
	{
		// The edit starts from the saved email.
		Set(ref email, account.local.email);
		Edit_Email();
	}

	public void Edit_Email()
	{
		account.User_Detail__Destory();
		account.Input_Field__Menu(_State.network.account.my_Account.edit_Email.entry, _text.title, _text.ok, 1);
		Edit_Email__Refresh();
		mag.sound.Tap();
	}

	void Edit_Email__Refresh()
	{
		// A valid email clears the field's message and is passed to Input_Field__Bottom as true;
		// an invalid one shows the rule text instead.
		account.Input_Field__Set(0, _text.edit_Email, email, false);
		account.Input_Field__Message(0, Term__Email(email) ? string.Empty : _text.email__Rule);
		account.Input_Field__Bottom(Term__Email(email));
	}

	/// <summary>
	/// Something @ something . something.
	/// </summary>
	public static bool Term__Email(string Email)
	{
		// IndexOf gives -1 when there is no '@', which fails at > 0.
		int at = Email.IndexOf('@');
		return at > 0 && Email.LastIndexOf('.') > at + 1 && !Email.EndsWith(".") && Email.IndexOf(' ') < 0;
	}

	public void Edit_Email__Back()
	{
		account.Input_Field__Destory();
		Detail(false);
	}

	public void Edit_Email__Input__Input_Field()
	{
		account.Keyboard__Open(Email__Keyboard, email, TouchScreenKeyboardType.ASCIICapable);
	}

	void Email__Keyboard(string Text)
	{
		// Trimmed after cleaning, so surrounding spaces do not break the no-space rule in
		// Term__Email; the length cap is the reset-password email length.
		Set(ref email, account.Text__Clean(Text, account.reset_Password._email.length_Max).Trim());
		Edit_Email__Refresh();
	}

	public void Edit_Email__Input__Ok()
	{
		// An invalid email does nothing here; the field already shows the rule text.
		if (Term__Email(email))
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Email_());
			mag.sound.Tap();
		}
	}

	IEnumerator Email_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__Email", email);
		WWW m_Post = new WWW(_Path.url.server.account.edit.email, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// Success saves the email and returns to the detail, null lines (no usable reply) go to
		// the network failure handler, and any other reply shows the not-saved dialog.
		if (account.Term__Reply(lines, account._reply.success))
		{
			Set(ref account.local.email, email);
			account.Local__Save();
			account.Input_Field__Destory();
			Detail(false);
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.my_Account.edit_Email.upload.fail);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.my_Account.edit_Email.upload.fail, _text.fail__Title, _text.fail__Content, account._text.ok);
		}
	}

	/// <summary>
	/// The edit reopens with the rejected email still in the working field, so the user can correct
	/// it.
	/// </summary>
	public void Edit_Email__Upload__Fail__Input__Ok()
	{
		Edit_Email();
	}
}
