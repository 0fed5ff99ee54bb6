/*
 * Shows the conversations stored on the device as a paged list, and one conversation as a chat
 * that scrolls by dragging. The list builds its rows from account.local.messages, newest
 * conversation first, and picking a row starts the chat, which remembers which screen opened it so
 * Back returns there. The chat makes one view per message, marks them read and saves, asks the
 * server for the other user's last online time, and sends new messages in the background, marking
 * each one sent or failed. Messages that arrive later go through Receive, which stores them and
 * shows them only when their conversation is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The conversations kept on this device, newest first, with each one's unread count; a close
/// button deletes one.
/// </summary>
public class Network__Account__Message_List : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// Kept across visits; _Start resets it only when the list is opened from the main menu.
	/// </summary>
	int page = 1;
	/// <summary>
	/// Rebuilt by Users__Set on every Refresh; Input__User and Input__User__Close index it by page
	/// and slot.
	/// </summary>
	List<Network__Account__Manager.___User> users = new List<Network__Account__Manager.___User>();

	public _From _from = new _From();
	public class _From
	{
		public int main, back;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "MESSAGE";
		public string none = "No messages yet.";
	}

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _from.main);
		Order(ref n, ref _from.back);
	}

	public void _Start(int From)
	{
		if (From == _from.main)
		{
			One(ref page);
		}
		Refresh();
		account.Check__Time__Menu();
		mag.sound.Tap();
	}

	void Refresh()
	{
		Users__Set();
		// The page is taken back from User_List__Menu, which is given the number of users.
		Set(ref page, account.User_List__Menu(_State.network.account.message.list, _text.title, page, users.Count));
		mag.ui.gameplay.Enable(false);
		account.User_List__Rows(page, users, _text.none, Refresh__Row);
	}

	/// <summary>
	/// Users__Set keeps only users with at least one message, so the last index read here always
	/// exists.
	/// </summary>
	void Refresh__Row(int Row, Network__Account__Manager.___User User)
	{
		List<Network__Account__Manager.___Message> messages = account.Messages__Of(User.boku_Id);
		Network__Account__Manager.___Message last = messages[messages.Count - 1];
		account.User_List__Set(Row, User, last.date, last.text, account.Message__Unread(User.boku_Id), true);
	}

	/// <summary>
	/// Everyone with messages: the friend's record where there is one, newest message first.
	/// </summary>
	void Users__Set()
	{
		users.Clear();
		foreach (KeyValuePair<string, List<Network__Account__Manager.___Message>> pair in account.local.messages)
		{
			// Empty conversations are skipped, because Refresh__Row and Last_Date read their last
			// message.
			if (pair.Value.Count > 0)
			{
				Network__Account__Manager.___User user = account.User__Find(account.local.friends, pair.Key);
				// A sender who is not in the friend list gets a new user whose id also serves as
				// name and custom name.
				if (user == null)
				{
					account.User__New(ref user);
					Set(ref user.boku_Id, pair.Key);
					Set(ref user.user_Name, pair.Key);
					Set(ref user.custom_Name, pair.Key);
				}
				users.Add(user);
			}
		}
		// Comparing b before a, ordinally, puts the greater last-date string first.
		users.Sort((a, b) => string.CompareOrdinal(Last_Date(b), Last_Date(a)));
	}

	string Last_Date(Network__Account__Manager.___User User)
	{
		List<Network__Account__Manager.___Message> messages = account.Messages__Of(User.boku_Id);
		return messages[messages.Count - 1].date;
	}

	public void Back()
	{
		account.User_List__Back();
	}

	public void Input__Page(int Toggle)
	{
		page += Toggle;
		Refresh();
		mag.sound.Tap();
	}

	public void Input__User(int Slot)
	{
		if (account.User_List__Select(page, Slot, users))
		{
			account.message_Chat._Start(account.user_Select, account.message_Chat._from.message_List);
		}
	}

	public void Input__User__Close(int Slot)
	{
		// The slot is mapped to a list index through the page; a slot past the list does nothing.
		int id = mag.ui.menu.Slot_To_Id(page, account._user_List.cls.user__Roots, Slot);
		if (id < users.Count)
		{
			// The whole conversation is removed from local storage, then saved, the unread prompt
			// updated and the list redrawn.
			account.local.messages.Remove(users[id].boku_Id);
			account.Messages__Save();
			account.Prompt__Message__Refresh();
			Refresh();
			mag.sound.Tap();
		}
	}
}

/// <summary>
/// A conversation with one user: the messages (scrolled by dragging), the user's online state
/// (message__network_state), and sending (message__send) with a retry on the ones that failed.
/// </summary>
public class Network__Account__Message_Chat : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	public GameObject prefab;
	GameObject obj;
	/// <summary>
	/// Destory sets it to null; coroutines check it before touching the view, since a reply can
	/// arrive after the chat has closed.
	/// </summary>
	[NonSerialized] public Network__Account__Message_Chat__Prefab cls;

	/// <summary>
	/// One message's view (it carries a Network__Account__Message__Prefab).
	/// </summary>
	public GameObject message_Prefab;

	public class Message
	{
		public Network__Account__Manager.___Message data;
		public GameObject obj;
		public Network__Account__Message__Prefab cls;
	}
	/// <summary>
	/// One entry per shown message in stored order, newest last; its index is the Id used by
	/// Input__Message__Retry and by the display min and max.
	/// </summary>
	[NonSerialized] public List<Message> messages = new List<Message>();

	Network__Account__Manager.___User user;
	/// <summary>
	/// Screen to return to; kept when a screen comes back with _from.back.
	/// </summary>
	int from;
	string input_Text = string.Empty;

	public _From _from = new _From();
	public class _From
	{
		public int message_List, friend_Profile, friend_Verify, back;
	}

	public _Message _message = new _Message();
	public class _Message
	{
		public Display display = new Display();
		public class Display
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int min, max;
			}
		}
		public Input input = new Input();
		public class Input
		{
			/// <summary>
			/// Drag state: the scroll at touch start plus how far the touch has moved gives the new
			/// scroll.
			/// </summary>
			public bool active;
			public float start_Y;
			public float start_Scroll;
		}
		/// <summary>
		/// How far the list has moved up from the newest message; 0 puts the newest at the bottom
		/// of the view.
		/// </summary>
		public float scroll;
		/// <summary>
		/// Longest message kept from the keyboard, passed to Text__Clean.
		/// </summary>
		public readonly int length = 100;
	}

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		/// <summary>
		/// A message's height, the height of the part of the screen that shows them, and how far
		/// a message sits from the middle toward its sender's side.
		/// </summary>
		public readonly float message_Height = 24f;
		public readonly float view_Height = 192f;
		public readonly float side = 30f;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string input = "Write a message";
		public string sending = "...";
		public string fail = "Not sent";
	}

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _from.message_List);
		Order(ref n, ref _from.friend_Profile);
		Order(ref n, ref _from.friend_Verify);
		Order(ref n, ref _from.back);
	}

	public void _Start(Network__Account__Manager.___User User, int From)
	{
		// _from.back keeps the caller stored earlier, so Back still reaches the list, profile or
		// request screen that first opened the chat.
		if (From != _from.back)
		{
			Set(ref from, From);
		}
		user = User;
		account.user_Select = User;
		// Any previous chat view and message objects are removed before the new view is made.
		Destory();
		if (account.Term__View__Instantiate(ref obj, prefab, "Message_Chat"))
		{
			cls = obj.GetComponent<Network__Account__Message_Chat__Prefab>();
			cls.Init();
		}
		mag.ui.message.Disable(_State.network.account.message.chat.main, true);
		mag.ui.menu.Enable(mag.ui.menu._id.account.message_Interface);
		Active(mag.ui.menu.common, false);
		account.Check__Time__Menu();

		account.Portrait__Show(ref cls.portrait__Pivot, ref cls.portrait__Obj, ref cls.portrait__Cls, user.portrait);
		Active(cls.portrait__Reject__Root, user.is_Reject);
		Language_Set(cls.name__Text__Objs, ref cls.name__Text__Labels, user.custom_Name, @dynamic);
		Network_State__Set(string.Empty);
		Input__Refresh();

		// Opens at the newest message; every stored message is marked read, then saved, and the
		// unread prompt is updated.
		Zero(ref _message.scroll);
		foreach (Network__Account__Manager.___Message data in account.Messages__Of(user.boku_Id))
		{
			True(ref data.is_Read);
			Message__Add(data);
		}
		Messages__Refresh();
		account.Messages__Save();
		account.Prompt__Message__Refresh();
		// The online state starts empty and grey until this reply fills it.
		StartCoroutine(Network_State_());
		mag.sound.Tap();
	}

	/// <summary>
	/// Destroys each message view, clears the list and the drag, and drops the chat view; cls
	/// becomes null.
	/// </summary>
	void Destory()
	{
		for (int i = 0; i < messages.Count; i++)
		{
			if (messages[i].obj != null)
			{
				Destroy(messages[i].obj);
			}
		}
		messages.Clear();
		False(ref _message.input.active);
		account.View__Destory(ref obj);
		cls = null;
	}

	public void Back()
	{
		Destory();
		if (from == _from.friend_Profile)
		{
			account.friend_Profile.Main(account.friend_Profile._from.friend_List);
		}
		else if (from == _from.friend_Verify)
		{
			account.friend_Verify.List(account.friend_Verify._list._from.back);
		}
		else
		{
			account.message_List._Start(account.message_List._from.back);
		}
	}

	public void Input__Portrait()
	{
		// Only a friend has a profile to open.
		if (account.local.Term__User__In__Friend_List(user.boku_Id))
		{
			Destory();
			account.friend_Profile.Main(account.friend_Profile._from.message_Chat);
		}
	}

	public void Input__More()
	{
		if (account.local.Term__User__In__Friend_List(user.boku_Id))
		{
			Destory();
			account.friend_Profile.Main(account.friend_Profile._from.message_Chat);
			account.friend_Profile.Main__Input__More();
		}
	}

	// Network state

	IEnumerator Network_State_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", user.boku_Id);
		WWW m_Post = new WWW(_Path.url.server.account.message.network_State, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();
		// lines[1] holds the last online date; the reply is dropped if the chat closed meanwhile.
		if (cls != null && account.Term__Reply(lines, account._reply.success) && lines.Length > 1)
		{
			user.date_Last_Online = account.DateTime__MySql_To_Array(lines[1]);
			Network_State__Set(account.Last_Online__Text(user.date_Last_Online));
		}
	}

	void Network_State__Set(string Text)
	{
		// The dot is green only when the text equals the detail screen's online text; the empty
		// text set at start gives grey.
		bool is_Online = Text == account._user_Detail._text.online;
		Sprite_Color(ref cls.network_State__Sprite, is_Online ? _Palette._green.a._3 : _Palette._grey._50);
		Language_Set(cls.network_State__Text__Objs, ref cls.network_State__Text__Labels, Text, @dynamic);
	}

	// Input

	public void Input__Input_Field()
	{
		account.Keyboard__Open(Input__Keyboard, input_Text, TouchScreenKeyboardType.Default);
	}

	void Input__Keyboard(string Text)
	{
		// The text is cut to _message.length, and the field is redrawn only while the chat is
		// open.
		Set(ref input_Text, account.Text__Clean(Text, _message.length));
		if (cls != null)
		{
			Input__Refresh();
		}
	}

	void Input__Refresh()
	{
		Language_Set(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, input_Text.Length > 0 ? input_Text : _text.input, @dynamic);
	}

	public void Input__Send()
	{
		// Whitespace-only input sends nothing.
		if (input_Text.Trim().Length > 0)
		{
			Network__Account__Manager.___Message data = new Network__Account__Manager.___Message();
			True(ref data.is_Self);
			True(ref data.is_Read);
			Set(ref data.text, input_Text);
			Set(ref data.date, account.DateTime__System_To_MySql());
			Set(ref data.state, account._message_State.sending);
			// The message joins the stored conversation at once in the sending state, so it shows
			// before the reply and stays available for retry if sending fails.
			account.Messages__Of(user.boku_Id).Add(data);
			Message__Add(data);
			Zero(ref _message.scroll);
			Messages__Refresh();
			Set(ref input_Text, string.Empty);
			Input__Refresh();
			StartCoroutine(Send_(data));
			mag.sound.Tap();
		}
	}

	public void Input__Message__Retry(int Id)
	{
		// Id indexes messages; only a failed message is resent, and it reuses the same data, so
		// its stored state updates in place.
		if (messages[Id].data.state == account._message_State.fail)
		{
			Set(ref messages[Id].data.state, account._message_State.sending);
			Message__Refresh(messages[Id], Id);
			StartCoroutine(Send_(messages[Id].data));
			mag.sound.Tap();
		}
	}

	IEnumerator Send_(Network__Account__Manager.___Message Data)
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", user.boku_Id);
		m_Form.AddField("Post__Message", Data.text);
		WWW m_Post = new WWW(_Path.url.server.account.message.send, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		// A success reply marks it sent and anything else, no reply included, marks it failed; it
		// is saved either way and redrawn only while the chat is open.
		Set(ref Data.state, account.Term__Reply(lines, account._reply.success) ? account._message_State.sent : account._message_State.fail);
		account.Messages__Save();
		if (cls != null)
		{
			Messages__Refresh();
		}
	}

	/// <summary>
	/// A message that the poll brought: shown at once when its conversation is open.
	/// </summary>
	public void Receive(string Sender, Network__Account__Manager.___Message Data)
	{
		// Always stored in the sender's conversation; it is shown and marked read only when that
		// conversation is the open chat screen, and otherwise stays unread.
		account.Messages__Of(Sender).Add(Data);
		if (cls != null && user != null && user.boku_Id == Sender && mag.main.Term__State(_State.network.account.message.chat.main))
		{
			True(ref Data.is_Read);
			Message__Add(Data);
			Messages__Refresh();
		}
	}

	// Messages

	void Message__Add(Network__Account__Manager.___Message Data)
	{
		Message message = new Message();
		message.data = Data;
		// Each view is placed under the middle pivot; Messages__Refresh then positions it.
		ObjInstantiate(ref message.obj, message_Prefab, cls.middle__Pivot, "Message");
		message.cls = message.obj.GetComponent<Network__Account__Message__Prefab>();
		messages.Add(message);
	}

	/// <summary>
	/// Places the messages from the newest (at the bottom) up, by the scroll, and shows the ones
	/// in view.
	/// </summary>
	void Messages__Refresh()
	{
		// top is the highest the scroll may go: 10 messages at 24 in a 192 view give max(0, 240 -
		// 192) = 48, and 8 or fewer give 0.
		float top = Math.Max(0f, messages.Count * _layout.message_Height - _layout.view_Height);
		Check_Target_Inside(ref _message.scroll, _message.scroll, 0f, top);
		// min starts above any index and max below, so when nothing is in view they stay crossed
		// and Term__Message__Display__Refresh returns false.
		Set(ref _message.display._id.min, messages.Count);
		Set(ref _message.display._id.max, -1);
		for (int i = 0; i < messages.Count; i++)
		{
			// With 10 messages and scroll 0, the newest (i = 9) sits at y 0 and i = 2 at 168, both
			// shown, while i = 1 at 192 is out of view. y is shifted down by half the view height,
			// so y 0 lands at -96.
			float y = (messages.Count - 1 - i) * _layout.message_Height - _message.scroll;
			bool is_Show = y >= 0f && y < _layout.view_Height;
			Active(messages[i].obj, is_Show);
			if (is_Show)
			{
				Set(ref _message.display._id.min, Math.Min(_message.display._id.min, i));
				Set(ref _message.display._id.max, Math.Max(_message.display._id.max, i));
				PosSetY(messages[i].obj, y - MyExtension.Half(_layout.view_Height));
				Message__Refresh(messages[i], i);
			}
		}
	}

	void Message__Refresh(Message Message_, int Id)
	{
		Network__Account__Message__Prefab m = Message_.cls;
		// Own messages sit on one side and others on the opposite one, both flipped by
		// Global.layout.direction; the arrow is mirrored to match.
		int direction = Message_.data.is_Self ? 1 : -1;
		PosSetX(m.root, _layout.side * direction * Global.layout.direction);
		ScaleSetX(m.bg__Arrow__Pivot, direction);
		Label_Text(ref m.content__Text__Label, Message_.data.text);
		string date = Message_.data.date;
		// While sending or after failing, the date label shows that state instead of the date, and
		// the retry button shows only on failure.
		if (Message_.data.state == account._message_State.sending)
		{
			Set(ref date, _text.sending);
		}
		else if (Message_.data.state == account._message_State.fail)
		{
			Set(ref date, _text.fail);
		}
		Label_Text(ref m.content__Date__Text__Label, date);
		Active(m.content__Button__Retry__Root, Message_.data.state == account._message_State.fail);
	}

	/// <summary>
	/// True when some message is in view (display min..max hold valid ids).
	/// </summary>
	public bool Term__Message__Display__Refresh()
	{
		return _message.display._id.min <= _message.display._id.max && _message.display._id.max < messages.Count;
	}

	public void Message__Input__Began(float Y)
	{
		True(ref _message.input.active);
		Set(ref _message.input.start_Y, Y);
		Set(ref _message.input.start_Scroll, _message.scroll);
	}

	public void Message__Input__Stationary(float Y)
	{
		// A touch that started at 100 and is now at 130, from scroll 0, gives scroll 30, which
		// moves older messages into view; Messages__Refresh bounds it by 0 and top.
		Set(ref _message.scroll, _message.input.start_Scroll + (Y - _message.input.start_Y));
		Messages__Refresh();
	}

	/// <summary>
	/// The drag ends with the touch.
	/// </summary>
	public void Scroll__Update()
	{
		// Ends the drag once no finger is on the screen.
		if (_message.input.active && Input.touchCount == 0)
		{
			False(ref _message.input.active);
		}
	}
}
