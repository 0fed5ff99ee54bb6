using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The account on the game's web server (mag.account): sign up, login, friends, the blacklist and
/// messages. Each screen is a part of its own; this class holds what they share: the signed-in
/// user's record and lists (local), the user record layout, the shared views (input fields, user
/// list, user detail, portrait), the date conversions, the requests' common form and the polls
/// for new messages and friend requests.
/// Init once the menus are ready; _Update every frame (the polls, the keyboard, the chat scroll).
/// </summary>
public class Network__Account__Manager : MyBehaviour
{
	public Manager mag;

	// Screens
	public Network__Account__Offline offline;
	public Network__Account__Login login;
	public Network__Account__Sign_Up sign_Up;
	public Network__Account__Reset_Password reset_Password;
	public Network__Account__Change_Password change_Password;
	public Network__Account__Main main;
	public Network__Account__My_Account my_Account;
	public Network__Account__Add_Friend add_Friend;
	public Network__Account__Friend_Verify friend_Verify;
	public Network__Account__Friend_List friend_List;
	public Network__Account__Friend_Profile friend_Profile;
	public Network__Account__Blacklist blacklist;
	public Network__Account__Message_List message_List;
	public Network__Account__Message_Chat message_Chat;
	public Network__Account__Portrait_Edit portrait_Edit;

	/// <summary>
	/// A portrait (it carries a Portrait__Prefab); every screen that shows a user makes one.
	/// </summary>
	public GameObject portrait_Prefab;

	// ================================================================================
	// Users

	/// <summary>
	/// One user as the screens show it: the signed-in user, a friend, a blacklisted user, a friend
	/// request, a search result or a guest.
	/// </summary>
	[Serializable]
	public class ___User
	{
		public string boku_Id = string.Empty;
		public int[] date_Register;
		public int[] date_Last_Online;
		public int[] portrait;
		public string user_Name = string.Empty;
		public int gender;
		public Birthday birthday = new Birthday();
		[Serializable]
		public class Birthday
		{
			public int year, month, day;
		}
		public string introduce = string.Empty;
		/// <summary>
		/// The name that the signed-in user gave this friend (the user name until renamed).
		/// </summary>
		public string custom_Name = string.Empty;
		public int[] date_Update;
		/// <summary>
		/// The signed-in user takes no messages from this friend.
		/// </summary>
		public bool is_Reject;
		/// <summary>
		/// A friend request's message.
		/// </summary>
		public string content = string.Empty;
	}

	public ___User user_Select = new ___User();

	/// <summary>
	/// The signed-in user: the record, the email, and the lists that the server sent.
	/// </summary>
	public Local local = new Local();
	public class Local
	{
		/// <summary>
		/// The order of a user record's fields, in the server's answers (one record a line, the
		/// fields split by '¦') and in the strings that User__Set__From_Local reads.
		/// </summary>
		public __User __user = new __User();
		public class __User
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int boku_Id, date_register, date_last_online, portrait, user_Name, gender;
				public Birthday birthday = new Birthday();
				public class Birthday
				{
					public int year, month, day;
				}
				public int introduce, custom_Name, date_Update, reject, content;
				public int number;
			}
		}

		public ___User self = new ___User();
		public string email = string.Empty;
		public List<___User> friends = new List<___User>();
		public List<___User> blacklists = new List<___User>();
		public List<___User> verifies = new List<___User>();

		/// <summary>
		/// The messages, by the friend's boku id, oldest first.
		/// </summary>
		public Dictionary<string, List<___Message>> messages = new Dictionary<string, List<___Message>>();

		public bool Term__User__In__Friend_List(string Boku_Id)
		{
			for (int i = 0; i < friends.Count; i++)
			{
				if (friends[i].boku_Id == Boku_Id)
				{
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// One message of a conversation.
	/// </summary>
	public class ___Message
	{
		public bool is_Self;
		public string text = string.Empty;
		public string date = string.Empty;
		public int state;
		public bool is_Read;
	}
	public _Message_State _message_State = new _Message_State();
	public class _Message_State
	{
		public int sent, sending, fail;
	}

	// ================================================================================
	// Conversions

	public _DateTime _dateTime = new _DateTime();
	public class _DateTime
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int year, month, day, hour, minute, second, number;
		}
		public readonly string format = "yyyy-MM-dd HH:mm:ss";
	}

	/// <summary>
	/// Gender as the server's user table keeps it.
	/// </summary>
	public _Gender _gender = new _Gender();
	public class _Gender
	{
		public Database database = new Database();
		public class Database
		{
			public string male = "Male";
			public string female = "Female";
			public string unknown = "Unknown";
		}
	}

	// ================================================================================
	// Polls

	public _Check _check__Message = new _Check();
	public _Check _check__Friend_Verify = new _Check();
	public class _Check
	{
		/// <summary>
		/// How many are waiting (unread messages, friend requests).
		/// </summary>
		public int prompt;
		/// <summary>
		/// Seconds between two checks now (the gameplay or the menu interval), and the time since
		/// the last one.
		/// </summary>
		public float time = 10f;
		public float timer;
		public bool active;
		public _Time _time = new _Time();
		public class _Time
		{
			public readonly float gameplay = 10f;
			public readonly float menu = 3f;
		}
	}

	// ================================================================================
	// Shared views

	[Serializable]
	public class _Input_Field
	{
		public GameObject prefab;
		[NonSerialized] public GameObject obj;
		[NonSerialized] public Network__Account__Input_Field__Prefab cls;
		public readonly char mask = '*';
	}
	public _Input_Field _input_Field = new _Input_Field();

	[Serializable]
	public class _User_List
	{
		public GameObject prefab;
		[NonSerialized] public GameObject obj;
		[NonSerialized] public Network__Account__User_List__Prefab cls;
	}
	public _User_List _user_List = new _User_List();

	[Serializable]
	public class _User_Detail
	{
		public GameObject prefab;
		[NonSerialized] public GameObject obj;
		[NonSerialized] public Network__Account__User_Detail__Prefab cls;
		public int page_Max = 3;

		public Line line = new Line();
		public class Line
		{
			public _Id _id = new _Id();
			public class _Id
			{
				/// <summary>
				/// Rows on another user's pages: boku id, name and gender on page 1; birthday, last
				/// online and register date on page 2; the introduction on page 3.
				/// </summary>
				public Other other = new Other();
				public class Other
				{
					public int boku_Id, user_Name, gender;
					public int birthday, last_Online, register_date;
					public int introduce;
				}
			}
		}

		public _Text _text = new _Text();
		public class _Text
		{
			public string boku_Id = "BOKU ID";
			public string user_Name = "NAME";
			public string gender = "GENDER";
			public string birthday = "BIRTHDAY";
			public string last_Online = "LAST ONLINE";
			public string register_Date = "REGISTERED";
			public string email = "EMAIL";
			public string online = "Online";
			public string unknown_Date = "????/??/??";
			public _Introduce _introduce = new _Introduce();
			public class _Introduce
			{
				public string title = "INTRODUCE";
			}
		}

		public _Layout _layout = new _Layout();
		public class _Layout
		{
			public Overflow overflow = new Overflow();
			public class Overflow
			{
				/// <summary>
				/// Characters that a detail row shows before it is cut.
				/// </summary>
				public int clamp_Content = 60;
			}
		}
	}
	public _User_Detail _user_Detail = new _User_Detail();

	// ================================================================================
	// Requests

	/// <summary>
	/// The first line of every answer of the web server.
	/// </summary>
	public _Reply _reply = new _Reply();
	public class _Reply
	{
		public readonly string success = "Success";
		public readonly string fail = "Fail";
		public readonly string same_Id = "Same_Id";
		public readonly string exist = "Exist";
		public readonly string none = "None";
	}

	/// <summary>
	/// Seconds within which a user's last online time counts as online.
	/// </summary>
	public readonly float online_Time = 60f;

	public _Text _text = new _Text();
	public class _Text
	{
		public string connecting = "Connecting...";
		public string ok = "OK";
		public string network_Fail__Title = "NETWORK ERROR";
		public string network_Fail__Content = "Could not reach the server.";
	}

	/// <summary>
	/// The on-screen keyboard that an account screen opened, and who takes its text.
	/// </summary>
	Action<string> keyboard__Done;
	int keyboard__State;

	// ================================================================================
	// Init

	public void Init()
	{
		Init__User();
		Init__DateTime();
		Init__Message_State();
		Init__User_Detail();

		_Portrait.Init();
		offline.Init();
		sign_Up.Init();
		change_Password.Init();
		main.Init();
		my_Account.Init();
		add_Friend.Init();
		friend_Verify.Init();
		friend_List.Init();
		friend_Profile.Init();
		blacklist.Init();
		message_List.Init();
		message_Chat.Init();
		portrait_Edit.Init();

		Local__Load();
	}

	void Init__User()
	{
		Local.__User._Id i = local.__user._id;
		int n = -1;
		Order(ref n, ref i.boku_Id);
		Order(ref n, ref i.date_register);
		Order(ref n, ref i.date_last_online);
		Order(ref n, ref i.portrait);
		Order(ref n, ref i.user_Name);
		Order(ref n, ref i.gender);
		Order(ref n, ref i.birthday.year);
		Order(ref n, ref i.birthday.month);
		Order(ref n, ref i.birthday.day);
		Order(ref n, ref i.introduce);
		Order(ref n, ref i.custom_Name);
		Order(ref n, ref i.date_Update);
		Order(ref n, ref i.reject);
		Order(ref n, ref i.content);
		// number stays last: it is the record's field count.
		Order(ref n, ref i.number);
	}

	void Init__DateTime()
	{
		int n = -1;
		Order(ref n, ref _dateTime._id.year);
		Order(ref n, ref _dateTime._id.month);
		Order(ref n, ref _dateTime._id.day);
		Order(ref n, ref _dateTime._id.hour);
		Order(ref n, ref _dateTime._id.minute);
		Order(ref n, ref _dateTime._id.second);
		Order(ref n, ref _dateTime._id.number);
	}

	void Init__Message_State()
	{
		int n = -1;
		Order(ref n, ref _message_State.sent);
		Order(ref n, ref _message_State.sending);
		Order(ref n, ref _message_State.fail);
	}

	void Init__User_Detail()
	{
		// Three rows a page; each id is its row on its page.
		_User_Detail.Line._Id.Other o = _user_Detail.line._id.other;
		int n = -1;
		Order(ref n, ref o.boku_Id);
		Order(ref n, ref o.user_Name);
		Order(ref n, ref o.gender);
		n = -1;
		Order(ref n, ref o.birthday);
		Order(ref n, ref o.last_Online);
		Order(ref n, ref o.register_date);
		n = -1;
		Order(ref n, ref o.introduce);
	}

	// ================================================================================
	// Start

	/// <summary>
	/// The communication button of the network menu: the account's main menu when signed in, else
	/// the login / sign up menu.
	/// </summary>
	public void _Start()
	{
		if (Global.account.is_Logined)
		{
			main.Menu(true);
			StartCoroutine(User_Update_());
		}
		else
		{
			offline.Menu();
		}
	}

	/// <summary>
	/// What waits for the signed-in user: unread messages and friend requests.
	/// </summary>
	public int Communication__Prompt()
	{
		return _check__Message.prompt + _check__Friend_Verify.prompt;
	}

	// ================================================================================
	// Update

	public void _Update()
	{
		Keyboard__Update();
		message_Chat.Scroll__Update();

		if (Global.account.is_Logined)
		{
			if (Term__Check(_check__Message))
			{
				StartCoroutine(Check__Message_());
			}
			if (Term__Check(_check__Friend_Verify))
			{
				StartCoroutine(Check__Friend_Verify_());
			}
		}
	}

	bool Term__Check(_Check Check)
	{
		if (Check.active)
		{
			return false;
		}
		Check.timer += Time.deltaTime;
		if (Check.timer >= Check.time)
		{
			Zero(ref Check.timer);
			True(ref Check.active);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The account's screens poll more often than gameplay does.
	/// </summary>
	public void Check__Time__Menu()
	{
		Set(ref _check__Message.time, _check__Message._time.menu);
		Set(ref _check__Friend_Verify.time, _check__Friend_Verify._time.menu);
	}

	IEnumerator Check__Message_()
	{
		WWW m_Post = new WWW(_Path.url.server.account._update.last_Online, Form__New());
		yield return m_Post;
		m_Post.Dispose();

		m_Post = new WWW(_Path.url.server.account._update.check.message, Form__New());
		yield return m_Post;
		string[] lines = Reply__Lines(m_Post);
		m_Post.Dispose();
		if (Global.account.is_Logined && Term__Reply(lines, _reply.success))
		{
			// One line a message: sender ¦ date ¦ text.
			for (int i = 1; i < lines.Length; i++)
			{
				string[] datas = String_Resolve(lines[i]);
				if (datas.Length >= 3)
				{
					___Message message = new ___Message();
					Set(ref message.text, datas[2]);
					Set(ref message.date, datas[1]);
					Set(ref message.state, _message_State.sent);
					message_Chat.Receive(datas[0], message);
				}
			}
			if (lines.Length > 1)
			{
				Messages__Save();
			}
			Prompt__Message__Refresh();
		}
		False(ref _check__Message.active);
	}

	IEnumerator Check__Friend_Verify_()
	{
		// Requests sent to the signed-in user.
		WWW m_Post = new WWW(_Path.url.server.account._update.check.friend_Verify.request, Form__New());
		yield return m_Post;
		string[] lines = Reply__Lines(m_Post);
		m_Post.Dispose();
		if (Global.account.is_Logined && Term__Reply(lines, _reply.success))
		{
			Users__Set(local.verifies, lines, 1);
			if (_check__Friend_Verify.prompt != local.verifies.Count)
			{
				Set(ref _check__Friend_Verify.prompt, local.verifies.Count);
				Prompt__Refresh();
			}
		}

		// Requests of the signed-in user that the other side took: the friend list has changed.
		m_Post = new WWW(_Path.url.server.account._update.check.friend_Verify.pass.download, Form__New());
		yield return m_Post;
		lines = Reply__Lines(m_Post);
		m_Post.Dispose();
		if (Global.account.is_Logined && Term__Reply(lines, _reply.success) && lines.Length > 1)
		{
			yield return StartCoroutine(Friend_List__Download_());

			m_Post = new WWW(_Path.url.server.account._update.check.friend_Verify.pass.upload, Form__New());
			yield return m_Post;
			m_Post.Dispose();
		}
		False(ref _check__Friend_Verify.active);
	}

	public void Prompt__Message__Refresh()
	{
		int count = 0;
		foreach (KeyValuePair<string, List<___Message>> pair in local.messages)
		{
			count += Message__Unread(pair.Key);
		}
		if (_check__Message.prompt != count)
		{
			Set(ref _check__Message.prompt, count);
			Prompt__Refresh();
		}
	}

	public int Message__Unread(string Boku_Id)
	{
		int count = 0;
		List<___Message> list;
		if (local.messages.TryGetValue(Boku_Id, out list))
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (!list[i].is_Read)
				{
					count++;
				}
			}
		}
		return count;
	}

	/// <summary>
	/// Shows the new counts where they are on screen: the gameplay badge or the account menu.
	/// </summary>
	void Prompt__Refresh()
	{
		if (mag.main.Term__State(_State.gameplay.active))
		{
			mag.ui.gameplay.Network__Refresh();
		}
		else if (mag.main.Term__State(_State.network.account.main))
		{
			main.Menu__Refresh();
		}
	}

	// ================================================================================
	// Requests

	/// <summary>
	/// A request's form: the server's login and table, and the signed-in user's boku id.
	/// </summary>
	public WWWForm Form__New()
	{
		return Form__New(Global.account.boku_Id);
	}

	/// <summary>
	/// The same for a user not signed in yet (sign up, login, password reset).
	/// </summary>
	public WWWForm Form__New(string Self_Id)
	{
		WWWForm m_Form = new WWWForm();
		m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
		m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
		m_Form.AddField("Post__Login__Password", mag.network._server.login.password);
		m_Form.AddField("Post__Database__User", mag.network._server.database.user);
		m_Form.AddField("Post__Table__User", mag.network._server.table.user);
		m_Form.AddField("Post__Self_ID", Self_Id);
		return m_Form;
	}

	/// <summary>
	/// The answer's lines, or null when the request failed.
	/// </summary>
	public string[] Reply__Lines(WWW Post)
	{
		if (Post.error != null)
		{
			return null;
		}
		return Post.text.Replace("\r", string.Empty).TrimEnd('\n').Split('\n');
	}

	public bool Term__Reply(string[] Lines, string Reply)
	{
		return Lines != null && Lines.Length > 0 && Lines[0] == Reply;
	}

	/// <summary>
	/// The server could not be reached: an OK message that returns to the given state.
	/// </summary>
	public void Network_Fail(int State)
	{
		mag.ui.message.OK(State, _text.network_Fail__Title, _text.network_Fail__Content, _text.ok);
	}

	/// <summary>
	/// Fills a list from answer lines (one user record a line) from line Start on.
	/// </summary>
	public void Users__Set(List<___User> Users, string[] Lines, int Start)
	{
		Users.Clear();
		for (int i = Start; i < Lines.Length; i++)
		{
			if (Lines[i].Length > 0)
			{
				___User user = new ___User();
				User__Set__From_Local(ref user, String_Resolve(Lines[i]));
				Users.Add(user);
			}
		}
	}

	/// <summary>
	/// The friends and the blacklist, from the server.
	/// </summary>
	public IEnumerator Friend_List__Download_()
	{
		WWW m_Post = new WWW(_Path.url.server.account.friend_List.download, Form__New());
		yield return m_Post;
		string[] lines = Reply__Lines(m_Post);
		m_Post.Dispose();
		if (Term__Reply(lines, _reply.success))
		{
			// "Friend" lines, then a "Blacklist" line, then the blacklisted users.
			int split = Array.IndexOf(lines, "Blacklist");
			if (split < 0)
			{
				split = lines.Length;
			}
			string[] friends = new string[split];
			Array.Copy(lines, friends, split);
			Users__Set(local.friends, friends, 1);
			Users__Set(local.blacklists, lines, split + 1);
		}
	}

	IEnumerator User_Update_()
	{
		WWW m_Post = new WWW(_Path.url.server.account.user_Update, Form__New());
		yield return m_Post;
		string[] lines = Reply__Lines(m_Post);
		m_Post.Dispose();
		if (Term__Reply(lines, _reply.success) && lines.Length > 1)
		{
			User__Set__From_Local(ref local.self, String_Resolve(lines[1]));
			if (lines.Length > 2)
			{
				Set(ref local.email, lines[2]);
			}
			Local__Save();
		}
	}

	// ================================================================================
	// Login

	/// <summary>
	/// Signs in with the record (and email) that the server sent: the game's profile becomes the
	/// account's.
	/// </summary>
	public void Login(string Record, string Email)
	{
		User__Set__From_Local(ref local.self, String_Resolve(Record));
		Set(ref local.email, Email);
		Login__Global();
		Local__Save();
		Messages__Load();
		Prompt__Message__Refresh();

		// The first checks run at once.
		Set(ref _check__Message.timer, _check__Message.time);
		Set(ref _check__Friend_Verify.timer, _check__Friend_Verify.time);
		StartCoroutine(Friend_List__Download_());
	}

	void Login__Global()
	{
		___User u = local.self;
		True(ref Global.account.is_Logined);
		Set(ref Global.account.boku_Id, u.boku_Id);
		Set(ref Global.account.register_Date, DateTime__Array_To_MySql(u.date_Register));
		Set(ref Global.account.introduce, u.introduce);
		PlayerPrefs_Save(Global._data_Name.account.user_Name, ref Global.account.user_Name, u.user_Name);
		PlayerPrefs_Save(Global._data_Name.account.gender, ref Global.account.gender, u.gender);
		PlayerPrefs_Save(Global._data_Name.account.birthday.year, ref Global.account.birthday.year, u.birthday.year);
		PlayerPrefs_Save(Global._data_Name.account.birthday.month, ref Global.account.birthday.month, u.birthday.month);
		PlayerPrefs_Save(Global._data_Name.account.birthday.day, ref Global.account.birthday.day, u.birthday.day);
		if (u.portrait != null)
		{
			Sets(ref _Portrait.id, u.portrait);
			Global.account.portrait = _Portrait.Id_To_String(u.portrait);
			PlayerPrefs_Save(Global._data_Name.account.portrait, Global.account.portrait);
		}
		mag.player.Name_Refresh();
	}

	public void Logout()
	{
		False(ref Global.account.is_Logined);
		Set(ref Global.account.boku_Id, string.Empty);
		Set(ref Global.account.register_Date, string.Empty);
		User__New(ref local.self);
		Set(ref local.email, string.Empty);
		local.friends.Clear();
		local.blacklists.Clear();
		local.verifies.Clear();
		local.messages.Clear();
		Zero(ref _check__Message.prompt);
		Zero(ref _check__Friend_Verify.prompt);
		File_Delete(Local__Path());
	}

	string Local__Path()
	{
		return _Path.local.account + "/User" + str_Txt;
	}

	/// <summary>
	/// The sign-in is kept in the account folder (the record, then the email), so that the next
	/// start is still signed in.
	/// </summary>
	public void Local__Save()
	{
		File_Write_Text(Local__Path(), User__To__Record(local.self) + str_Newline + local.email);
	}

	void Local__Load()
	{
		if (File_Exist(Local__Path()))
		{
			string[] lines = File_Read_Text(Local__Path()).Split('\n');
			User__Set__From_Local(ref local.self, String_Resolve(lines[0]));
			if (lines.Length > 1)
			{
				Set(ref local.email, lines[1]);
			}
			if (local.self.boku_Id.Length > 0)
			{
				True(ref Global.account.is_Logined);
				Set(ref Global.account.boku_Id, local.self.boku_Id);
				Set(ref Global.account.register_Date, DateTime__Array_To_MySql(local.self.date_Register));
				Set(ref Global.account.introduce, local.self.introduce);
				Messages__Load();
				Prompt__Message__Refresh();
				StartCoroutine(Friend_List__Download_());
			}
		}
	}

	// ================================================================================
	// Messages kept on this device

	string Messages__Path()
	{
		return _Path.local.account + "/Message__" + Global.account.boku_Id + str_Txt;
	}

	/// <summary>
	/// One line a message: friend ¦ from self ¦ date ¦ state ¦ read ¦ text.
	/// </summary>
	public void Messages__Save()
	{
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, List<___Message>> pair in local.messages)
		{
			foreach (___Message m in pair.Value)
			{
				lines.Add(String_Merge(new string[] { pair.Key, Bool__To__String(m.is_Self), m.date, m.state.ToString(), Bool__To__String(m.is_Read), m.text }));
			}
		}
		File_Write_Text(Messages__Path(), string.Join(str_Newline, lines.ToArray()));
	}

	void Messages__Load()
	{
		local.messages.Clear();
		if (!File_Exist(Messages__Path()))
		{
			return;
		}
		foreach (string line in File_Read_Text(Messages__Path()).Split('\n'))
		{
			string[] datas = String_Resolve(line);
			if (datas.Length >= 6)
			{
				___Message m = new ___Message();
				Set(ref m.is_Self, String__To__Bool(datas[1]));
				Set(ref m.date, datas[2]);
				Set(ref m.state, String__To__Int(datas[3]));
				Set(ref m.is_Read, String__To__Bool(datas[4]));
				Set(ref m.text, datas[5]);
				Messages__Of(datas[0]).Add(m);
			}
		}
	}

	public List<___Message> Messages__Of(string Boku_Id)
	{
		List<___Message> list;
		if (!local.messages.TryGetValue(Boku_Id, out list))
		{
			list = new List<___Message>();
			local.messages[Boku_Id] = list;
		}
		return list;
	}

	// ================================================================================
	// Users

	public void User__New(ref ___User User)
	{
		User = new ___User();
		User.date_Register = new int[_dateTime._id.number];
		User.date_Last_Online = new int[_dateTime._id.number];
		User.date_Update = new int[_dateTime._id.number];
		User.portrait = new int[_Portrait._type.number];
		Set(ref User.gender, _User.gender._id.unknown);
	}

	/// <summary>
	/// Sets a user from a record's strings (in local.__user._id order). A field left null or
	/// missing keeps its empty value.
	/// </summary>
	public void User__Set__From_Local(ref ___User User, string[] Datas)
	{
		User__New(ref User);
		Local.__User._Id i = local.__user._id;
		Set(ref User.boku_Id, Data(Datas, i.boku_Id));
		User.date_Register = DateTime__MySql_To_Array(Data(Datas, i.date_register));
		User.date_Last_Online = DateTime__MySql_To_Array(Data(Datas, i.date_last_online));
		if (Data(Datas, i.portrait).Length > 0)
		{
			User.portrait = _Portrait.String_To_Id(Data(Datas, i.portrait));
		}
		Set(ref User.user_Name, Data(Datas, i.user_Name));
		Set(ref User.gender, _User.Gender__String_To_Id(Data(Datas, i.gender)));
		Set(ref User.birthday.year, String__To__Int(Data(Datas, i.birthday.year)));
		Set(ref User.birthday.month, String__To__Int(Data(Datas, i.birthday.month)));
		Set(ref User.birthday.day, String__To__Int(Data(Datas, i.birthday.day)));
		Set(ref User.introduce, Data(Datas, i.introduce));
		Set(ref User.custom_Name, Data(Datas, i.custom_Name));
		if (User.custom_Name.Length == 0)
		{
			Set(ref User.custom_Name, User.user_Name.Length > 0 ? User.user_Name : User.boku_Id);
		}
		User.date_Update = DateTime__MySql_To_Array(Data(Datas, i.date_Update));
		Set(ref User.is_Reject, Data(Datas, i.reject) == Bool__To__String(true));
		Set(ref User.content, Data(Datas, i.content));
	}

	string Data(string[] Datas, int Id)
	{
		if (Datas == null || Id >= Datas.Length || Datas[Id] == null)
		{
			return string.Empty;
		}
		return Datas[Id];
	}

	public string User__To__Record(___User User)
	{
		Local.__User._Id i = local.__user._id;
		string[] datas = new string[i.number];
		datas[i.boku_Id] = User.boku_Id;
		datas[i.date_register] = DateTime__Array_To_MySql(User.date_Register);
		datas[i.date_last_online] = DateTime__Array_To_MySql(User.date_Last_Online);
		datas[i.portrait] = _Portrait.Id_To_String(User.portrait);
		datas[i.user_Name] = User.user_Name;
		datas[i.gender] = _User.Gender__Id_To_String(User.gender);
		datas[i.birthday.year] = User.birthday.year.ToString();
		datas[i.birthday.month] = User.birthday.month.ToString();
		datas[i.birthday.day] = User.birthday.day.ToString();
		datas[i.introduce] = User.introduce;
		datas[i.custom_Name] = User.custom_Name;
		datas[i.date_Update] = DateTime__Array_To_MySql(User.date_Update);
		datas[i.reject] = Bool__To__String(User.is_Reject);
		datas[i.content] = User.content;
		return String_Merge(datas);
	}

	public ___User User__Find(List<___User> Users, string Boku_Id)
	{
		for (int i = 0; i < Users.Count; i++)
		{
			if (Users[i].boku_Id == Boku_Id)
			{
				return Users[i];
			}
		}
		return null;
	}

	// ================================================================================
	// Date and time

	public string DateTime__System_To_MySql()
	{
		return DateTime.Now.ToString(_dateTime.format);
	}

	public int[] DateTime__System_To_Array()
	{
		return DateTime__MySql_To_Array(DateTime__System_To_MySql());
	}

	public string DateTime__Array_To_MySql(int[] Array_)
	{
		if (Array_ == null || Array_.Length < _dateTime._id.number)
		{
			return string.Empty;
		}
		return string.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}",
			Array_[_dateTime._id.year], Array_[_dateTime._id.month], Array_[_dateTime._id.day],
			Array_[_dateTime._id.hour], Array_[_dateTime._id.minute], Array_[_dateTime._id.second]);
	}

	/// <summary>
	/// "yyyy-MM-dd HH:mm:ss" to its six numbers; what does not read stays 0.
	/// </summary>
	public int[] DateTime__MySql_To_Array(string MySql)
	{
		int[] result = new int[_dateTime._id.number];
		if (MySql == null)
		{
			return result;
		}
		string[] parts = MySql.Split(new char[] { '-', ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < parts.Length && i < result.Length; i++)
		{
			int.TryParse(parts[i], out result[i]);
		}
		return result;
	}

	/// <summary>
	/// Seconds since the date (a large number when it is empty).
	/// </summary>
	public double DateTime__Seconds_Since(int[] Array_)
	{
		DateTime date;
		if (!DateTime.TryParseExact(DateTime__Array_To_MySql(Array_), _dateTime.format, null, System.Globalization.DateTimeStyles.None, out date))
		{
			return double.MaxValue;
		}
		return (DateTime.Now - date).TotalSeconds;
	}

	public string Date__Text(int Year, int Month, int Day)
	{
		if (Year == 0 && Month == 0 && Day == 0)
		{
			return _user_Detail._text.unknown_Date;
		}
		return string.Format("{0:0000}/{1:00}/{2:00}", Year, Month, Day);
	}

	public string DateTime__Text(int[] Array_)
	{
		if (Array_ == null || Array_[_dateTime._id.year] == 0)
		{
			return _user_Detail._text.unknown_Date;
		}
		return Date__Text(Array_[_dateTime._id.year], Array_[_dateTime._id.month], Array_[_dateTime._id.day])
			+ string.Format(" {0:00}:{1:00}", Array_[_dateTime._id.hour], Array_[_dateTime._id.minute]);
	}

	/// <summary>
	/// "Online" within a minute of the user's last check, else the time it was.
	/// </summary>
	public string Last_Online__Text(int[] Array_)
	{
		if (DateTime__Seconds_Since(Array_) <= online_Time)
		{
			return _user_Detail._text.online;
		}
		return DateTime__Text(Array_);
	}

	// ================================================================================
	// Portrait

	public void Portrait__Instantiate(ref GameObject Parent, ref GameObject Obj, ref Portrait__Prefab Cls)
	{
		ObjInstantiate(ref Obj, portrait_Prefab, Parent, "Portrait");
		Cls = Obj.GetComponent<Portrait__Prefab>();
	}

	/// <summary>
	/// Draws a portrait (ids by _Portrait._type): the head's dressing parts and the background
	/// colour.
	/// </summary>
	public void Portrait__Refresh(ref Portrait__Prefab Cls, int[] Ids)
	{
		int[] dressing_Id = new int[_Dressing._type.number];
		for (int t = 0; t < Ids.Length; t++)
		{
			if (_Portrait.Term__Type_Dressing(t))
			{
				Set(ref dressing_Id[portrait_Edit.Portrait_Type__To__Dressing_Type(t)], Ids[t]);
			}
		}
		Active(Cls.head__Root, true);
		mag.character.sprite.Menu__Head__Refresh(ref Cls.head, dressing_Id);
		Sprite_Color(ref Cls.bg__Sprite, _Portrait._color_Backgrounds[Ids[_Portrait._type._color.background]].color);
	}

	/// <summary>
	/// A view's portrait: made on first use under its pivot, then drawn.
	/// </summary>
	public void Portrait__Show(ref GameObject Pivot, ref GameObject Obj, ref Portrait__Prefab Cls, int[] Ids)
	{
		if (Obj == null)
		{
			Portrait__Instantiate(ref Pivot, ref Obj, ref Cls);
		}
		Portrait__Refresh(ref Cls, Ids);
	}

	// ================================================================================
	// Keyboard

	/// <summary>
	/// Opens the on-screen keyboard for an account screen; Done takes the text when it closes.
	/// </summary>
	public void Keyboard__Open(Action<string> Done, string Text, TouchScreenKeyboardType Type)
	{
		if (Term_Platform_Mobile())
		{
			keyboard__Done = Done;
			Set(ref keyboard__State, mag.main.state);
			mag.ui.keyboard = TouchScreenKeyboard.Open(Text, Type, false, false, false, false);
		}
		mag.sound.Tap();
	}

	void Keyboard__Update()
	{
		if (keyboard__Done != null && mag.ui.keyboard != null && mag.ui.keyboard.done)
		{
			Action<string> done = keyboard__Done;
			keyboard__Done = null;
			// The text goes to the screen that opened the keyboard, if it is still there.
			if (mag.main.state == keyboard__State)
			{
				done(mag.ui.keyboard.text == null ? string.Empty : mag.ui.keyboard.text);
			}
		}
	}

	/// <summary>
	/// Typed text without the characters that the server's answers use as separators, cut to a
	/// length.
	/// </summary>
	public string Text__Clean(string Text, int Length)
	{
		string text = String_Special_Character_Remove(Text, false);
		String_Crop_Tail(ref text, Length);
		return text;
	}

	// ================================================================================
	// Input field view

	public void Input_Field__Instantiate()
	{
		if (mag.ui.menu.Term__Instantiate(ref _input_Field.obj, _input_Field.prefab, "Input_Field"))
		{
			_input_Field.cls = _input_Field.obj.GetComponent<Network__Account__Input_Field__Prefab>();
			_input_Field.cls.Init();
		}
	}

	public void Input_Field__Destory()
	{
		if (_input_Field.obj != null)
		{
			Destroy(_input_Field.obj);
			_input_Field.obj = null;
			_input_Field.cls = null;
		}
	}

	/// <summary>
	/// An input form: the menu's page for it, its title and bottom button, and Number rows.
	/// </summary>
	public void Input_Field__Menu(int State, string Title, string Bottom, int Number)
	{
		mag.ui.message.Disable(State, true);
		User_List__Destory();
		User_Detail__Destory();
		Input_Field__Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.account.input_Field);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(Title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom(0f, Bottom);
		Active(mag.ui.menu.item_Page_Root, false);
		for (int i = 0; i < _input_Field.cls.input_Field__Roots.Length; i++)
		{
			Active(_input_Field.cls.title__Roots[i], i < Number);
			Active(_input_Field.cls.input_Field__Roots[i], i < Number);
			Active(_input_Field.cls.message__Roots[i], false);
		}
		Active(_input_Field.cls.button__Forget_Password__Root, false);
	}

	/// <summary>
	/// One row: its title and its text (shown as stars for a password).
	/// </summary>
	public void Input_Field__Set(int Id, string Title, string Text, bool Is_Password)
	{
		Network__Account__Input_Field__Prefab cls = _input_Field.cls;
		Language_Set(cls.title__Text__Objs[Id], ref cls.title__Text__Labels[Id], Title);
		string shown = Is_Password ? new string(_input_Field.mask, Text.Length) : Text;
		Language_Set(cls.input_Field__Text__Objs[Id], ref cls.input_Field__Text__Labels[Id], shown, @dynamic);
	}

	/// <summary>
	/// A note under a row (empty hides it).
	/// </summary>
	public void Input_Field__Message(int Id, string Text)
	{
		Network__Account__Input_Field__Prefab cls = _input_Field.cls;
		Active(cls.message__Roots[Id], Text.Length > 0);
		Language_Set(cls.message__Text__Objs[Id], ref cls.message__Text__Labels[Id], Text);
	}

	public void Input_Field__Bottom(bool Is_On)
	{
		if (Is_On)
		{
			mag.ui.menu.Bottom_Button_On();
		}
		else
		{
			mag.ui.menu.Bottom_Button_Off();
		}
	}

	// ================================================================================
	// User list view

	public void User_List__Instantiate()
	{
		if (mag.ui.menu.Term__Instantiate(ref _user_List.obj, _user_List.prefab, "User_List"))
		{
			_user_List.cls = _user_List.obj.GetComponent<Network__Account__User_List__Prefab>();
			_user_List.cls.Init();
		}
	}

	public void User_List__Destory()
	{
		if (_user_List.obj != null)
		{
			Destroy(_user_List.obj);
			_user_List.obj = null;
			_user_List.cls = null;
		}
	}

	/// <summary>
	/// A list screen: the menu's page for the list, its title, and the page count for Number users.
	/// Returns the page (kept within the pages).
	/// </summary>
	public int User_List__Menu(int State, string Title, int Page, int Number)
	{
		mag.ui.message.Disable(State, true);
		Input_Field__Destory();
		User_Detail__Destory();
		User_List__Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.account.user_List);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(Title);
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		return User_List__Page(Page, Number);
	}

	public int User_List__Page(int Page, int Number)
	{
		Network__Account__User_List__Prefab cls = _user_List.cls;
		int page_Max = mag.ui.menu.Page_Max_Set(Number, cls.user__Roots);
		int page = Page;
		Check_Target_Inside(ref page, Page, 1, page_Max);
		mag.ui.menu.Page_Check(page, page_Max, cls.button__Page__Roots);
		Label_Text(ref cls.user_Number__Text__Label, Number.ToString());
		Active(cls.keyword__Root, false);
		Active(cls.button__Search__Root, false);
		Active(cls.message__Root, Number == 0);
		for (int i = 0; i < cls.user__Roots.Length; i++)
		{
			Active(cls.user__Roots[i], mag.ui.menu.Slot_To_Id(page, cls.user__Roots, i) < Number);
		}
		return page;
	}

	/// <summary>
	/// One row of the list: the user's portrait and name, a time, a line of content, a count and
	/// the close button.
	/// </summary>
	public void User_List__Set(int Row, ___User User, string Time, string Content, int Prompt, bool Is_Close)
	{
		Network__Account__User_List__Prefab cls = _user_List.cls;
		Portrait__Show(ref cls.user__Portrait__Pivots[Row], ref cls.user__Portrait__Objs[Row], ref cls.user__Portrait__Clss[Row], User.portrait);
		Active(cls.user__Portrait__Prompt__Roots[Row], Prompt > 0);
		Label_Text(ref cls.user__Portrait__Prompt__Labels[Row], Prompt.ToString());
		Active(cls.user__Portrait__Reject__Roots[Row], User.is_Reject);
		Language_Set(cls.user__Name__Text__Objs[Row], ref cls.user__Name__Text__Labels[Row], User.custom_Name, @dynamic);
		Language_Set(cls.user__Time__Text__Objs[Row], ref cls.user__Time__Text__Labels[Row], Time, @dynamic);
		Language_Set(cls.user__Content__Text__Objs[Row], ref cls.user__Content__Text__Labels[Row], Content, @dynamic);
		Active(cls.user__Close__Roots[Row], Is_Close);
	}

	public void User_List__Message(string Text)
	{
		Language_Set(_user_List.cls.message__Text__Objs, ref _user_List.cls.message__Text__Labels, Text);
	}

	/// <summary>
	/// The list's message (None, shown when it is empty), then a row for each of the Users on the
	/// page: Row fills row i with its user.
	/// </summary>
	public void User_List__Rows(int Page, List<___User> Users, string None, Action<int, ___User> Row)
	{
		User_List__Message(None);
		Network__Account__User_List__Prefab cls = _user_List.cls;
		for (int i = 0; i < cls.user__Roots.Length; i++)
		{
			int id = mag.ui.menu.Slot_To_Id(Page, cls.user__Roots, i);
			if (id < Users.Count)
			{
				Row(i, Users[id]);
			}
		}
	}

	/// <summary>
	/// A tap on row Slot: true when it holds one of the Users, who becomes user_Select, and the
	/// list is closed.
	/// </summary>
	public bool User_List__Select(int Page, int Slot, List<___User> Users)
	{
		int id = mag.ui.menu.Slot_To_Id(Page, _user_List.cls.user__Roots, Slot);
		if (id < Users.Count)
		{
			user_Select = Users[id];
			User_List__Destory();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Back from a list: the account menu.
	/// </summary>
	public void User_List__Back()
	{
		User_List__Destory();
		main.Menu(false);
	}

	// ================================================================================
	// User detail view

	public void User_Detail__Instantiate()
	{
		if (mag.ui.menu.Term__Instantiate(ref _user_Detail.obj, _user_Detail.prefab, "User_Detail"))
		{
			_user_Detail.cls = _user_Detail.obj.GetComponent<Network__Account__User_Detail__Prefab>();
			_user_Detail.cls.Init();
			Portrait__Instantiate(ref _user_Detail.cls.portrait__Pivot, ref _user_Detail.cls.portrait__Obj, ref _user_Detail.cls.portrait__Cls);
		}
	}

	public void User_Detail__Destory()
	{
		if (_user_Detail.obj != null)
		{
			Destroy(_user_Detail.obj);
			_user_Detail.obj = null;
			_user_Detail.cls = null;
		}
	}

	/// <summary>
	/// A detail screen: the menu's page for it and its title, the rows hidden until a page fills
	/// them.
	/// </summary>
	public void User_Detail__Menu(int State, string Title)
	{
		mag.ui.message.Disable(State, true);
		Input_Field__Destory();
		User_List__Destory();
		User_Detail__Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.account.user_Detail);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(Title);
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
		Active(_user_Detail.cls.portrait__Unknown__Obj, false);
		Active(_user_Detail.cls.button__Portrait__Edit__Root, false);
	}

	/// <summary>
	/// user_Select's detail from its first page, on a screen whose own view is gone.
	/// </summary>
	public void User_Detail__Start(int State, string Title, ref int Page)
	{
		One(ref Page);
		User_Detail__Menu(State, Title);
		User_Detail__Other(user_Select, Page, false);
		mag.sound.Tap();
	}

	/// <summary>
	/// The page button of user_Select's detail.
	/// </summary>
	public void User_Detail__Page(ref int Page, int Toggle)
	{
		Page += Toggle;
		User_Detail__Other(user_Select, Page, false);
		mag.sound.Tap();
	}

	/// <summary>
	/// A page of another user's detail (a friend, a request, a search result, a blacklisted user).
	/// </summary>
	public void User_Detail__Other(___User User, int Page, bool Is_Last_Online)
	{
		Network__Account__User_Detail__Prefab cls = _user_Detail.cls;
		_User_Detail.Line._Id.Other o = _user_Detail.line._id.other;
		_User_Detail._Text t = _user_Detail._text;
		Portrait__Refresh(ref cls.portrait__Cls, User.portrait);
		Active(cls.portrait__Reject__Root, User.is_Reject);
		mag.ui.menu.Page_Set(Page);
		mag.ui.menu.Page_Button_Check(Page, _user_Detail.page_Max, cls.button__Page__Roots);
		Actives(cls.line__Roots, false);
		Actives(cls.button__Edit__Roots, false);
		Active(cls.gender__Root, false);
		if (Page == 1)
		{
			User_Detail__Line(o.boku_Id, t.boku_Id, User.boku_Id);
			User_Detail__Line(o.user_Name, t.user_Name, User.custom_Name);
			User_Detail__Line(o.gender, t.gender, string.Empty);
			User_Detail__Gender(o.gender, User.gender);
		}
		else if (Page == 2)
		{
			User_Detail__Line(o.birthday, t.birthday, string.Empty);
			User_Detail__Content__Date(o.birthday, User.birthday.year, User.birthday.month, User.birthday.day);
			if (Is_Last_Online)
			{
				User_Detail__Line(o.last_Online, t.last_Online, Last_Online__Text(User.date_Last_Online));
			}
			User_Detail__Line(o.register_date, t.register_Date, string.Empty);
			User_Detail__Content__Date(o.register_date, User.date_Register[_dateTime._id.year], User.date_Register[_dateTime._id.month], User.date_Register[_dateTime._id.day]);
		}
		else
		{
			User_Detail__Line(o.introduce, t._introduce.title, string.Empty);
			User_Detail__Content(o.introduce, User.introduce, _user_Detail._layout.overflow.clamp_Content, @dynamic);
		}
	}

	public void User_Detail__Line(int Line, string Title, string Content)
	{
		Network__Account__User_Detail__Prefab cls = _user_Detail.cls;
		Active(cls.line__Roots[Line], true);
		Language_Set(cls.title__Text__Objs[Line], ref cls.title__Text__Labels[Line], Title);
		Language_Set(cls.content__Text__Objs[Line], ref cls.content__Text__Labels[Line], Content, @dynamic);
	}

	/// <summary>
	/// The gender icon, on the row's content.
	/// </summary>
	public void User_Detail__Gender(int Line, int Gender)
	{
		Network__Account__User_Detail__Prefab cls = _user_Detail.cls;
		Active(cls.gender__Root, true);
		PosSetY(cls.gender__Root, cls.line__Roots[Line].PosY());
		Sprite_Refresh(ref cls.gender__Sprite, Gender__Sprite_Name(Gender) + str_On);
		Language_Set(cls.content__Text__Objs[Line], ref cls.content__Text__Labels[Line], _User.Gender__Id_To_String(Gender), @dynamic);
	}

	public void User_Detail__Content__Date(int Line, int Year, int Month, int Day)
	{
		Network__Account__User_Detail__Prefab cls = _user_Detail.cls;
		Language_Set(cls.content__Text__Objs[Line], ref cls.content__Text__Labels[Line], Date__Text(Year, Month, Day), @dynamic);
	}

	public void User_Detail__Content__DateTime(int Line, int[] Array_)
	{
		Network__Account__User_Detail__Prefab cls = _user_Detail.cls;
		Language_Set(cls.content__Text__Objs[Line], ref cls.content__Text__Labels[Line], DateTime__Text(Array_), @dynamic);
	}

	/// <summary>
	/// A row's text, cut to Clamp characters.
	/// </summary>
	public void User_Detail__Content(int Line, string Text, int Clamp, int Type)
	{
		Network__Account__User_Detail__Prefab cls = _user_Detail.cls;
		string text = Text;
		String_Crop_Tail(ref text, Clamp);
		Language_Set(cls.content__Text__Objs[Line], ref cls.content__Text__Labels[Line], text, Type);
	}

	/// <summary>
	/// The gender icon's sprite name (without its on/off ending).
	/// </summary>
	string Gender__Sprite_Name(int Gender)
	{
		UI_Menu_Profile._Gender.Sprite_Name names = mag.ui.menu.profile._gender.sprite_Name;
		string sprite_Name = names.unknown;
		if (Gender == _User.gender._id.male)
		{
			Set(ref sprite_Name, names.male);
		}
		else if (Gender == _User.gender._id.female)
		{
			Set(ref sprite_Name, names.female);
		}
		return sprite_Name;
	}

	/// <summary>
	/// A board of one user (portrait, name with gender icon, boku id) on a screen's own view.
	/// </summary>
	public void Board__Set(___User User, ref GameObject Pivot, ref GameObject Obj, ref Portrait__Prefab Cls, GameObject[] Name_Objs, ref UILabel[] Name_Labels, ref UISprite Gender_Sprite, GameObject[] Id_Objs, ref UILabel[] Id_Labels)
	{
		Portrait__Show(ref Pivot, ref Obj, ref Cls, User.portrait);
		Language_Set(Name_Objs, ref Name_Labels, User.custom_Name, @dynamic);
		Sprite_Refresh(ref Gender_Sprite, Gender__Sprite_Name(User.gender) + str_On);
		Language_Set(Id_Objs, ref Id_Labels, _user_Detail._text.boku_Id + str_Colon + str_Spacebar + User.boku_Id, @dynamic);
	}

	/// <summary>
	/// Makes (or keeps) a screen's own view under the menu.
	/// </summary>
	public bool Term__View__Instantiate(ref GameObject Obj, GameObject Prefab, string Name)
	{
		Input_Field__Destory();
		User_List__Destory();
		User_Detail__Destory();
		return mag.ui.menu.Term__Instantiate(ref Obj, Prefab, Name);
	}

	/// <summary>
	/// A screen's own view: the menu's page Menu_Id for it and its title, with no pages and no
	/// bottom button.
	/// </summary>
	public void View__Menu(int Menu_Id, string Title)
	{
		mag.ui.menu.Enable(Menu_Id);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(Title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);
	}

	public void View__Destory(ref GameObject Obj)
	{
		if (Obj != null)
		{
			Destroy(Obj);
			Obj = null;
		}
	}

	/// <summary>
	/// Leaves the account's screens for gameplay.
	/// </summary>
	public void Close()
	{
		Input_Field__Destory();
		User_List__Destory();
		User_Detail__Destory();
		mag.ui.menu.Close();
	}
}
