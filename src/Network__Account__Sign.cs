/*
 * Drives the account screens for signing in and out: a two-button offline menu, then the login,
 * sign-up, password-reset and change-password flows, all built on the shared input-field screen of
 * Network__Account__Manager. Each flow keeps its typed text in private fields and opens the
 * keyboard with a callback that cleans the text and calls a Refresh method. Refresh redraws the
 * fields and enables the bottom button only when the input passes its check. That button starts a
 * coroutine that posts a WWWForm and splits the reply into lines: success moves on, a null reply
 * goes to Network_Fail, and any other reply shows an OK message whose handler returns to an
 * earlier step. Sign_Up's length limits, rule texts and Term__Password are reused by the other
 * flows.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The account menu while signed out: log in or sign up.
/// </summary>
public class Network__Account__Offline : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// Holds the ids, sprite names and labels of the offline menu's two buttons; the ids are filled
	/// in by Init.
	/// </summary>
	public _Menu _menu = new _Menu();
	public class _Menu
	{
		public UI_Menu.Button[] buttons;
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int login, sign_Up, number;
			}
			public Sprite_Name sprite_Name = new Sprite_Name();
			public class Sprite_Name
			{
				public readonly string login = "UI_Menu_Network_Account_Login";
				public readonly string sign_Up = "UI_Menu_Network_Account_Sign_Up";
			}
			public Text text = new Text();
			public class Text
			{
				public string login = "LOG IN";
				public string sign_Up = "SIGN UP";
			}
		}
		public string title = "ACCOUNT";
	}

	public void Init()
	{
		// Order takes every id from this one counter, which starts at -1, in call order. number is
		// ordered last and is then passed to Button__New as the button count, so a new button's id
		// has to be ordered before it.
		int n = -1;
		Order(ref n, ref _menu.button._id.login);
		Order(ref n, ref _menu.button._id.sign_Up);
		Order(ref n, ref _menu.button._id.number);
		// Button__New fills _menu.buttons before the Set calls index into it by id, so Init must
		// run before Menu, which hands this same array to Button_2_Set_Array.
		mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);
		Set(ref _menu.buttons[_menu.button._id.login].sprite_Name, _menu.button.sprite_Name.login);
		Set(ref _menu.buttons[_menu.button._id.sign_Up].sprite_Name, _menu.button.sprite_Name.sign_Up);
		Set(ref _menu.buttons[_menu.button._id.login].text, _menu.button.text.login);
		Set(ref _menu.buttons[_menu.button._id.sign_Up].text, _menu.button.text.sign_Up);
	}

	public void Menu()
	{
		// The login and sign-up Back handlers come here, so input fields left over from those
		// screens are removed first.
		account.Input_Field__Destory();
		mag.ui.message.Disable(_State.network.account.offline, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_2);
		mag.ui.menu.Button_Close(mag.ui.menu._close.close);
		mag.ui.menu.Title(_menu.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		mag.ui.menu.Button_2_Layout_Button_2();
		mag.ui.menu.Button_2_Set_Array(_menu.buttons, _menu.button._id.number);
		account.Check__Time__Menu();
		mag.sound.Tap();
	}

	public void Close()
	{
		// Closing is handed to the account manager's Close.
		account.Close();
	}
}

/// <summary>
/// Log in: the boku id, then the password (login__submit). A wrong password gets the fail
/// message; the password screen leads to the password reset.
/// </summary>
public class Network__Account__Login : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// boku_Id is public because the reset-password flow posts it as the id whose password is
	/// reset. password stays private and is cleared after a successful login or on Back.
	/// </summary>
	public string boku_Id = string.Empty;
	string password = string.Empty;

	public _Boku_Id _boku_Id = new _Boku_Id();
	public class _Boku_Id
	{
		public _Id _id = new _Id();
		public class _Id
		{
			/// <summary>
			/// This class has no Init, so this id keeps whatever value it is given from outside,
			/// zero by default.
			/// </summary>
			public int boku_Id;
		}
	}
	public _Password _password = new _Password();
	public class _Password
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int password;
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "LOG IN";
		public string boku_Id = "BOKU ID";
		public string password = "PASSWORD";
		public string forget_Password = "Forgot the password?";
		public string next = "NEXT";
		public string login = "LOG IN";
		public string fail__Title = "LOG IN FAILED";
		public string fail__Content = "The boku id or the password is wrong.";
	}

	public void Boku_Id()
	{
		// The last argument, 1, matches the single field that Boku_Id__Refresh fills in; the
		// two-field password screens pass 2.
		account.Input_Field__Menu(_State.network.account.login.boku_Id.entry, _text.title, _text.next, 1);
		Boku_Id__Refresh();
		mag.sound.Tap();
	}

	void Boku_Id__Refresh()
	{
		account.Input_Field__Set(_boku_Id._id.boku_Id, _text.boku_Id, boku_Id, false);
		// Login only needs a non-empty id to enable NEXT; the character rules of Term__Boku_Id are
		// checked only during sign-up.
		account.Input_Field__Bottom(boku_Id.Length > 0);
	}

	public void Boku_Id__Back()
	{
		account.offline.Menu();
	}

	public void Boku_Id__Input__Input_Field()
	{
		// The keyboard opens with the current id, so the user edits it. The password keyboards
		// open empty, so each entry replaces the whole password.
		account.Keyboard__Open(Boku_Id__Keyboard, boku_Id, TouchScreenKeyboardType.ASCIICapable);
	}

	void Boku_Id__Keyboard(string Text)
	{
		// The limit is sign_Up's length_Max, so login accepts no more than sign-up allows;
		// changing it there changes both flows.
		Set(ref boku_Id, account.Text__Clean(Text, account.sign_Up._boku_Id.length_Max));
		Boku_Id__Refresh();
	}

	public void Boku_Id__Input__Next()
	{
		if (boku_Id.Length > 0)
		{
			Password();
		}
	}

	public void Password()
	{
		account.Input_Field__Menu(_State.network.account.login.password.entry, _text.title, _text.login, 1);
		// Only the password step turns on the forgotten-password button, and its label goes
		// through Language_Set.
		Active(account._input_Field.cls.button__Forget_Password__Root, true);
		Language_Set(account._input_Field.cls.button__Forget_Password__Text__Objs, ref account._input_Field.cls.button__Forget_Password__Text__Labels, _text.forget_Password);
		Password__Refresh();
		mag.sound.Tap();
	}

	void Password__Refresh()
	{
		account.Input_Field__Set(_password._id.password, _text.password, password, true);
		account.Input_Field__Bottom(password.Length > 0);
	}

	public void Password__Back()
	{
		// The password is dropped on Back, so the user does not see it again when returning to
		// this step.
		Set(ref password, string.Empty);
		Boku_Id();
	}

	public void Password__Input__Input_Field()
	{
		account.Keyboard__Open(Password__Keyboard, string.Empty, TouchScreenKeyboardType.ASCIICapable);
	}

	void Password__Keyboard(string Text)
	{
		Set(ref password, account.Text__Clean(Text, account.sign_Up._password.length_Max));
		Password__Refresh();
	}

	public void Password__Input__Forget_Password()
	{
		account.reset_Password.Email();
	}

	public void Password__Input__Login()
	{
		// This is the same condition that enables the bottom button in Password__Refresh, so a tap
		// on a disabled button does nothing.
		if (password.Length > 0)
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Login_());
			mag.sound.Tap();
		}
	}

	IEnumerator Login_()
	{
		// Form__New starts the form with the typed boku id. The password goes under
		// Post__Password, the same key that sign-up and change-password use.
		WWWForm m_Form = account.Form__New(boku_Id);
		m_Form.AddField("Post__Password", password);
		WWW m_Post = new WWW(_Path.url.server.account.login.submit, m_Form);
		yield return m_Post;
		// The reply lines are read before Dispose releases the request. A null result is treated
		// below as a failed connection.
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// A success reply must carry a second line. With three lines the call is Login(lines[1],
		// lines[2]); with two, the call is Login(lines[1], string.Empty).
		if (account.Term__Reply(lines, account._reply.success) && lines.Length > 1)
		{
			Set(ref password, string.Empty);
			account.Login(lines[1], lines.Length > 2 ? lines[2] : string.Empty);
			account.Input_Field__Destory();
			// main.Menu gets true here and after sign-up, but false after a password change.
			account.main.Menu(true);
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.login._login.fail);
		}
		else
		{
			// Any other reply, including a success with only one line, shows the fail message. Its
			// OK handler, Login__Fail__Input__Ok, reopens the password screen with the typed
			// password still held.
			mag.ui.message.OK(_State.network.account.login._login.fail, _text.fail__Title, _text.fail__Content, account._text.ok);
		}
	}

	public void Login__Fail__Input__Ok()
	{
		Password();
	}
}

/// <summary>
/// Sign up: a free boku id (sign_up__id_check), then the password twice (sign_up__submit, with
/// the game's profile as the new user's).
/// </summary>
public class Network__Account__Sign_Up : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// These values live only here. boku_Id is cleared when the welcome message is confirmed; the
	/// passwords are cleared as soon as sign-up succeeds, or on Back.
	/// </summary>
	string boku_Id = string.Empty;
	string password = string.Empty;
	string repeat = string.Empty;

	public _Boku_Id _boku_Id = new _Boku_Id();
	public class _Boku_Id
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int boku_Id;
		}
		/// <summary>
		/// Both limits are inclusive, so lengths 4 through 16 pass. The password limits are also
		/// read by login, reset and change-password.
		/// </summary>
		public readonly int length_Min = 4;
		public readonly int length_Max = 16;
	}
	public _Password _password = new _Password();
	public class _Password
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int password, repeat;
		}
		public readonly int length_Min = 4;
		public readonly int length_Max = 16;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "SIGN UP";
		public string boku_Id = "BOKU ID";
		public string password = "PASSWORD";
		public string repeat = "REPEAT";
		public string next = "NEXT";
		public string sign_Up = "SIGN UP";
		public string boku_Id__Rule = "4 to 16 letters, digits or _";
		public string password__Rule = "4 to 16 characters";
		public string password__Differ = "The two passwords differ.";
		public string success__Title = "WELCOME";
		public string success__Content = "Your account is ready.";
		public string same_Id__Title = "BOKU ID TAKEN";
		public string same_Id__Content = "Someone already has this boku id.";
		public string fail__Title = "SIGN UP FAILED";
		public string fail__Content = "The account could not be made.";
	}

	public void Init()
	{
		// Only the password pair is ordered, from a counter starting at -1, so password comes
		// before repeat on the two-field screen.
		int n = -1;
		Order(ref n, ref _password._id.password);
		Order(ref n, ref _password._id.repeat);
	}

	/// <summary>
	/// A boku id is 4 to 16 letters, digits or underscores.
	/// </summary>
	public bool Term__Boku_Id(string Id)
	{
		// "ab_1" passes; "abc" fails on length; "ab-1" fails on the dash. Characters are compared
		// by code, so only ASCII letters and digits count and accented letters fail.
		if (Id.Length < _boku_Id.length_Min || Id.Length > _boku_Id.length_Max)
		{
			return false;
		}
		foreach (char c in Id)
		{
			if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_'))
			{
				return false;
			}
		}
		return true;
	}

	public bool Term__Password(string Password)
	{
		// Only the length is checked; any characters are allowed.
		return Password.Length >= _password.length_Min && Password.Length <= _password.length_Max;
	}

	public void Boku_Id()
	{
		account.Input_Field__Menu(_State.network.account.sign_Up.boku_Id.entry, _text.title, _text.next, 1);
		Boku_Id__Refresh();
		mag.sound.Tap();
	}

	void Boku_Id__Refresh()
	{
		account.Input_Field__Set(_boku_Id._id.boku_Id, _text.boku_Id, boku_Id, false);
		// The rule text shows whenever the id fails Term__Boku_Id, including while it is still
		// empty, and the same check decides whether NEXT is enabled.
		account.Input_Field__Message(_boku_Id._id.boku_Id, Term__Boku_Id(boku_Id) ? string.Empty : _text.boku_Id__Rule);
		account.Input_Field__Bottom(Term__Boku_Id(boku_Id));
	}

	public void Boku_Id__Back()
	{
		account.offline.Menu();
	}

	public void Boku_Id__Input__Input_Field()
	{
		account.Keyboard__Open(Boku_Id__Keyboard, boku_Id, TouchScreenKeyboardType.ASCIICapable);
	}

	void Boku_Id__Keyboard(string Text)
	{
		Set(ref boku_Id, account.Text__Clean(Text, _boku_Id.length_Max));
		Boku_Id__Refresh();
	}

	public void Boku_Id__Input__Next()
	{
		// NEXT asks the server whether the id is free before the password step, so a taken id is
		// caught before any password is typed.
		if (Term__Boku_Id(boku_Id))
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Id_Check_());
			mag.sound.Tap();
		}
	}

	IEnumerator Id_Check_()
	{
		WWWForm m_Form = account.Form__New(boku_Id);
		WWW m_Post = new WWW(_Path.url.server.account.sign_Up.id_Check, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// A none reply means no user has this id, so the flow moves on. exist shows the taken
		// message, whose OK handler returns to the id screen. A null reply goes to Network_Fail.
		// Any other reply shows the fail title with the id rule text.
		if (account.Term__Reply(lines, account._reply.none))
		{
			Password();
		}
		else if (account.Term__Reply(lines, account._reply.exist))
		{
			mag.ui.message.OK(_State.network.account.sign_Up._sign_Up.same_Id, _text.same_Id__Title, _text.same_Id__Content, account._text.ok);
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.sign_Up._sign_Up.same_Id);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.sign_Up._sign_Up.same_Id, _text.fail__Title, _text.boku_Id__Rule, account._text.ok);
		}
	}

	public void Password()
	{
		// There are two fields here, password and repeat, and the bottom button reads SIGN UP.
		account.Input_Field__Menu(_State.network.account.sign_Up.password.entry, _text.title, _text.sign_Up, 2);
		Password__Refresh();
		mag.sound.Tap();
	}

	void Password__Refresh()
	{
		account.Input_Field__Set(_password._id.password, _text.password, password, true);
		account.Input_Field__Set(_password._id.repeat, _text.repeat, repeat, true);
		account.Input_Field__Message(_password._id.password, Term__Password(password) ? string.Empty : _text.password__Rule);
		// The mismatch note waits until something is typed in repeat. For example, password abcd
		// with repeat abc shows the note and keeps SIGN UP off; repeat abcd clears the note, and
		// since abcd passes Term__Password, the button turns on.
		account.Input_Field__Message(_password._id.repeat, repeat.Length > 0 && repeat != password ? _text.password__Differ : string.Empty);
		account.Input_Field__Bottom(Term__Password(password) && repeat == password);
	}

	public void Password__Back()
	{
		Set(ref password, string.Empty);
		Set(ref repeat, string.Empty);
		Boku_Id();
	}

	public void Password__Input__Input_Field__Password()
	{
		// Both password keyboards open empty, so each entry replaces its field rather than editing
		// it.
		account.Keyboard__Open(Password__Keyboard, string.Empty, TouchScreenKeyboardType.ASCIICapable);
	}

	void Password__Keyboard(string Text)
	{
		Set(ref password, account.Text__Clean(Text, _password.length_Max));
		Password__Refresh();
	}

	public void Password__Input__Input_Field__Repeat()
	{
		account.Keyboard__Open(Repeat__Keyboard, string.Empty, TouchScreenKeyboardType.ASCIICapable);
	}

	void Repeat__Keyboard(string Text)
	{
		Set(ref repeat, account.Text__Clean(Text, _password.length_Max));
		Password__Refresh();
	}

	public void Password__Input__Sign_Up()
	{
		// This repeats Password__Refresh's condition, so a disabled button cannot start the
		// request.
		if (Term__Password(password) && repeat == password)
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Sign_Up_());
			mag.sound.Tap();
		}
	}

	IEnumerator Sign_Up_()
	{
		// Gender starts as the database's unknown value and is replaced only for the male or
		// female id, so any other id is sent as unknown.
		string gender = account._gender.database.unknown;
		if (Global.account.gender == _User.gender._id.male)
		{
			Set(ref gender, account._gender.database.male);
		}
		else if (Global.account.gender == _User.gender._id.female)
		{
			Set(ref gender, account._gender.database.female);
		}

		// The new account takes the local profile from Global.account and the current portrait id
		// as a string, along with the id and password.
		WWWForm m_Form = account.Form__New(boku_Id);
		m_Form.AddField("Post__Password", password);
		m_Form.AddField("Post__Name", Global.account.user_Name);
		m_Form.AddField("Post__Gender", gender);
		m_Form.AddField("Post__Birthday_Year", Global.account.birthday.year);
		m_Form.AddField("Post__Birthday_Month", Global.account.birthday.month);
		m_Form.AddField("Post__Birthday_Day", Global.account.birthday.day);
		m_Form.AddField("Post__Portrait", _Portrait.Id_To_String(_Portrait.id));
		WWW m_Post = new WWW(_Path.url.server.account.sign_Up.sign_Up, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// Success with a second line logs in at once, passing that line and an empty second
		// argument. The passwords are cleared now; the boku id is cleared only when the welcome
		// message is confirmed.
		if (account.Term__Reply(lines, account._reply.success) && lines.Length > 1)
		{
			Set(ref password, string.Empty);
			Set(ref repeat, string.Empty);
			account.Login(lines[1], string.Empty);
			mag.ui.message.OK(_State.network.account.sign_Up._sign_Up.success, _text.success__Title, _text.success__Content, account._text.ok);
		}
		else if (account.Term__Reply(lines, account._reply.same_Id))
		{
			// A same_Id reply can come even after Id_Check_ passed. Its OK handler returns to the
			// id screen with the passwords still held.
			mag.ui.message.OK(_State.network.account.sign_Up._sign_Up.same_Id, _text.same_Id__Title, _text.same_Id__Content, account._text.ok);
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.sign_Up._sign_Up.fail);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.sign_Up._sign_Up.fail, _text.fail__Title, _text.fail__Content, account._text.ok);
		}
	}

	public void Sign_Up__Success__Input__Ok()
	{
		Set(ref boku_Id, string.Empty);
		account.Input_Field__Destory();
		account.main.Menu(true);
	}

	public void Sign_Up__Same_Id__Input__Ok()
	{
		Boku_Id();
	}

	public void Sign_Up__Fail__Input__Ok()
	{
		// A failure returns to the password step with both typed passwords still held.
		Password();
	}
}

/// <summary>
/// A new password for the boku id given on the login screen, sent to the account's email
/// (login__reset_password).
/// </summary>
public class Network__Account__Reset_Password : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// The email is cleaned with a limit of 64 and trimmed before it is stored.
	/// </summary>
	string email = string.Empty;

	public _Email _email = new _Email();
	public class _Email
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int email;
		}
		public readonly int length_Max = 64;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "RESET PASSWORD";
		public string email = "EMAIL";
		public string reset = "RESET";
		public string confirm__Title = "RESET PASSWORD";
		public string confirm__Content = "Send a new password to [Email] ?";
		public string success__Title = "PASSWORD SENT";
		public string success__Content = "A new password was sent to your email.";
		public string fail__Title = "RESET FAILED";
		public string fail__Content = "This email is not the account's.";
	}

	public void Email()
	{
		account.Input_Field__Menu(_State.network.account.reset_Password.email.entry, _text.title, _text.reset, 1);
		Refresh();
		mag.sound.Tap();
	}

	void Refresh()
	{
		account.Input_Field__Set(_email._id.email, _text.email, email, false);
		account.Input_Field__Bottom(email.Length > 0);
	}

	public void Back()
	{
		// Back and success both return to login's password step, where this flow starts.
		account.login.Password();
	}

	public void Input__Input_Field()
	{
		account.Keyboard__Open(Keyboard, email, TouchScreenKeyboardType.ASCIICapable);
	}

	void Keyboard(string Text)
	{
		// Trim removes leading and trailing whitespace after cleaning, so surrounding spaces never
		// reach the server.
		Set(ref email, account.Text__Clean(Text, _email.length_Max).Trim());
		Refresh();
	}

	public void Input__Reset()
	{
		if (email.Length > 0)
		{
			// The confirm text gets the typed email in place of [Email]. The request is sent only
			// from Reset__Confirm__Input__Yes.
			mag.ui.message.Confirm(_State.network.account.reset_Password.reset.confirm, _text.confirm__Title, _text.confirm__Content.Replace("[Email]", email), @dynamic);
			mag.sound.Tap();
		}
	}

	public void Reset__Confirm__Input__No()
	{
		Email();
	}

	public void Reset__Confirm__Input__Yes()
	{
		mag.ui.message.Progress(account._text.connecting, false);
		StartCoroutine(Reset_());
		mag.sound.Tap();
	}

	IEnumerator Reset_()
	{
		// The id comes from login's public boku_Id, so the reset targets the id typed on the login
		// screen.
		WWWForm m_Form = account.Form__New(account.login.boku_Id);
		m_Form.AddField("Post__Email", email);
		WWW m_Post = new WWW(_Path.url.server.account.login.reset_Password, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// Unlike login, a success here needs no extra reply line.
		if (account.Term__Reply(lines, account._reply.success))
		{
			mag.ui.message.OK(_State.network.account.reset_Password.reset.success, _text.success__Title, _text.success__Content, account._text.ok);
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.reset_Password.reset.fail);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.reset_Password.reset.fail, _text.fail__Title, _text.fail__Content, account._text.ok);
		}
	}

	public void Reset__Success__Input__Ok()
	{
		account.login.Password();
	}

	public void Reset__Fail__Input__Ok()
	{
		Email();
	}
}

/// <summary>
/// The signed-in user's password: the old one (password__check), then the new one twice
/// (password__change).
/// </summary>
public class Network__Account__Change_Password : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// All three are cleared on a fresh entry and after success. Old_Password(true) keeps them for
	/// the back and retry paths.
	/// </summary>
	string old_Password = string.Empty;
	string new_Password = string.Empty;
	string repeat = string.Empty;

	public _Old_Password _old_Password = new _Old_Password();
	public class _Old_Password
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int old_Password;
		}
	}
	public _New_Password _new_Password = new _New_Password();
	public class _New_Password
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int new_Password, repeat;
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "CHANGE PASSWORD";
		public string old_Password = "OLD";
		public string new_Password = "NEW";
		public string repeat = "REPEAT";
		public string next = "NEXT";
		public string ok = "OK";
		public string check_Fail__Title = "WRONG PASSWORD";
		public string check_Fail__Content = "The password is not right.";
		public string success__Title = "PASSWORD CHANGED";
		public string success__Content = "Your new password is set.";
		public string fail__Title = "CHANGE FAILED";
		public string fail__Content = "The password was not changed.";
	}

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _new_Password._id.new_Password);
		Order(ref n, ref _new_Password._id.repeat);
	}

	/// <summary>
	/// The old password's screen; Is_Keep keeps what was typed (back from a later step).
	/// </summary>
	public void Old_Password(bool Is_Keep)
	{
		if (!Is_Keep)
		{
			Set(ref old_Password, string.Empty);
			Set(ref new_Password, string.Empty);
			Set(ref repeat, string.Empty);
		}
		account.Input_Field__Menu(_State.network.account.change_Password.old_Password.entry, _text.title, _text.next, 1);
		Old_Password__Refresh();
		mag.sound.Tap();
	}

	void Old_Password__Refresh()
	{
		account.Input_Field__Set(_old_Password._id.old_Password, _text.old_Password, old_Password, true);
		account.Input_Field__Bottom(old_Password.Length > 0);
	}

	public void Old_Password__Back()
	{
		// Back from the first step leaves the flow: the input fields are removed before
		// main.Menu(false).
		account.Input_Field__Destory();
		account.main.Menu(false);
	}

	public void Old_Password__Input__Input_Field()
	{
		account.Keyboard__Open(Old_Password__Keyboard, string.Empty, TouchScreenKeyboardType.ASCIICapable);
	}

	void Old_Password__Keyboard(string Text)
	{
		// The limit is sign-up's password length_Max, shared with login.
		Set(ref old_Password, account.Text__Clean(Text, account.sign_Up._password.length_Max));
		Old_Password__Refresh();
	}

	public void Old_Password__Input__Next()
	{
		if (old_Password.Length > 0)
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Check_());
			mag.sound.Tap();
		}
	}

	IEnumerator Check_()
	{
		// Form__New is called without an id here, unlike login and sign-up. The old password is
		// checked on its own before the new one is asked for.
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__Password", old_Password);
		WWW m_Post = new WWW(_Path.url.server.account.change_Password.check, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			// old_Password stays set, because Change_ sends it again.
			New_Password();
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.change_Password.old_Password.check__Fail);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.change_Password.old_Password.check__Fail, _text.check_Fail__Title, _text.check_Fail__Content, account._text.ok);
		}
	}

	public void Old_Password__Check__Fail__Input__Ok()
	{
		Old_Password(true);
	}

	void New_Password()
	{
		// The bottom button reads OK on a two-field screen, with new password and repeat ordered
		// in Init.
		account.Input_Field__Menu(_State.network.account.change_Password.new_Password.entry, _text.title, _text.ok, 2);
		New_Password__Refresh();
		mag.sound.Tap();
	}

	void New_Password__Refresh()
	{
		account.Input_Field__Set(_new_Password._id.new_Password, _text.new_Password, new_Password, true);
		account.Input_Field__Set(_new_Password._id.repeat, _text.repeat, repeat, true);
		// This reuses sign-up's Term__Password and texts, so the new password follows the same
		// 4-to-16 rule and shows the same notes.
		account.Input_Field__Message(_new_Password._id.new_Password, account.sign_Up.Term__Password(new_Password) ? string.Empty : account.sign_Up._text.password__Rule);
		account.Input_Field__Message(_new_Password._id.repeat, repeat.Length > 0 && repeat != new_Password ? account.sign_Up._text.password__Differ : string.Empty);
		account.Input_Field__Bottom(account.sign_Up.Term__Password(new_Password) && repeat == new_Password);
	}

	public void New_Password__Back()
	{
		// Back keeps everything typed, including the old password.
		Old_Password(true);
	}

	public void New_Password__Input__Input_Field__New_Password()
	{
		account.Keyboard__Open(New_Password__Keyboard, string.Empty, TouchScreenKeyboardType.ASCIICapable);
	}

	void New_Password__Keyboard(string Text)
	{
		Set(ref new_Password, account.Text__Clean(Text, account.sign_Up._password.length_Max));
		New_Password__Refresh();
	}

	public void New_Password__Input__Input_Field__Repeat()
	{
		account.Keyboard__Open(Repeat__Keyboard, string.Empty, TouchScreenKeyboardType.ASCIICapable);
	}

	void Repeat__Keyboard(string Text)
	{
		Set(ref repeat, account.Text__Clean(Text, account.sign_Up._password.length_Max));
		New_Password__Refresh();
	}

	public void New_Password__Input__Ok()
	{
		if (account.sign_Up.Term__Password(new_Password) && repeat == new_Password)
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Change_());
			mag.sound.Tap();
		}
	}

	IEnumerator Change_()
	{
		WWWForm m_Form = account.Form__New();
		// The old password is sent again together with the new one, so the change request carries
		// both.
		m_Form.AddField("Post__Password", old_Password);
		m_Form.AddField("Post__Password_New", new_Password);
		WWW m_Post = new WWW(_Path.url.server.account.change_Password.change, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			// Everything is cleared on success; the OK handler then leaves for the main menu.
			Set(ref old_Password, string.Empty);
			Set(ref new_Password, string.Empty);
			Set(ref repeat, string.Empty);
			mag.ui.message.OK(_State.network.account.change_Password.change.success, _text.success__Title, _text.success__Content, account._text.ok);
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.change_Password.change.fail);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.change_Password.change.fail, _text.fail__Title, _text.fail__Content, account._text.ok);
		}
	}

	public void Change__Success__Input__Ok()
	{
		account.Input_Field__Destory();
		account.main.Menu(false);
	}

	public void Change__Fail__Input__Ok()
	{
		// A failure returns to the new-password screen with the typed passwords kept.
		New_Password();
	}
}
